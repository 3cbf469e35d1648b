/*
 * Edits, serializes and prints the parameter page held in dataTable, always working on its row 0,
 * whose columns are named after parameters and also include Conf and Time. Editing is a two-step
 * gesture. lb_MouseDown stores the Tag of the pressed control as a register address in ChangeTag.
 * change_Click then maps that address to a column, opens SettForm with the current or default
 * value, and on confirmation sends the result through mainForm.WriteRegister. GetBytes packs the
 * first 94 columns into a big-endian byte image, and TextParam builds printable text, picking a
 * circuit section from the low byte of Conf and skipping every line whose cell is not an int.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace TTR01U21
{
  public partial class SettCtrl : UserControl
  {
    // Временные константы ---------------------------------------------------
    internal static int NBYTES = 4 * 47;

    // Выдача строковых значений для графических объектов  -------------------
    public static string EnblToString(int enbl)  // Описание режимов контура
    {
      // Any nonzero value counts as enabled; only 0 gives the off text.
      return enbl==0 ? "ВЫКЛ" : "ВКЛ";
    }

    // Выдача строковых значений для корректировок ----------------------------
    public static string TyppToString(int typp)  // Описание датчика подпитки
    {
      // Only the sensor codes 1 and 2 have names; every other code, including 0, prints as "??".
      switch (typp)
      {
        case 1:  return "ДР-Д";
        case 2:  return "ЭКМ";
        default: return "??";
      }
    }

    // Обработка корректировок параметров -------------------------------------
    private void lb_MouseDown(object sender, MouseEventArgs e)
    {
      // The pressed control's Tag holds the register address of the parameter it shows. It is
      // remembered here because change_Click runs without knowing which label was chosen, so this
      // handler must fire before the click for the right parameter to be edited.
      Control lb = sender as Control;
      // Convert.ToInt32 accepts either a numeric string or a boxed number stored in Tag.
      ChangeTag = Convert.ToInt32(lb.Tag);
    }
    
    // Корректировка выбранного параметра -------------------------------------
    private void change_Click(object sender, EventArgs e)
    {
      // Reads the address recorded by the last lb_MouseDown; the switch below turns it into the
      // name of the dataTable column that holds the current value.
      int addr = ChangeTag;
      string name = "";

      // Addresses from 41104 to 41166 map one by one to named columns, and the weekly-program
      // block follows them.
      switch (addr)
      {
        case 41104: name = "ModC"; break;
        case 41105: name = "Kupr"; break;
        case 41106: name = "Kdif"; break;
        case 41107: name = "Tupr"; break;
        case 41108: name = "Thod"; break;
        case 41109: name = "Norm"; break;
        case 41110: name = "Nize"; break;
        case 41111: name = "Tmin"; break;
        case 41112: name = "Tmax"; break;
        case 41113: name = "TrtL"; break;
        case 41114: name = "TrtH"; break;
        case 41115: name = "TavL"; break;
        case 41116: name = "TavH"; break;
        case 41117: name = "Ntav"; break;
        case 41118: name = "Tgrf"; break;
        case 41119: name = "GTp0"; break;
        case 41120: name = "GTp1"; break;
        case 41121: name = "GTp2"; break;
        case 41122: name = "GTp3"; break;
        case 41123: name = "GTp4"; break;
        case 41124: name = "GTp5"; break;
        case 41125: name = "GTp6"; break;
        case 41126: name = "GTp7"; break;
        case 41127: name = "GLp0"; break;
        case 41128: name = "GLp1"; break;
        case 41129: name = "GLp2"; break;
        case 41130: name = "GLp3"; break;
        case 41131: name = "GLp4"; break;
        case 41132: name = "GLp5"; break;
        case 41133: name = "GLp6"; break;
        case 41134: name = "GLp7"; break;
        case 41135: name = "GFp0"; break;
        case 41136: name = "GFp1"; break;
        case 41137: name = "GFp2"; break;
        case 41138: name = "GFp3"; break;
        case 41139: name = "GFp4"; break;
        case 41140: name = "GFp5"; break;
        case 41141: name = "GFp6"; break;
        case 41142: name = "GFp7"; break;
        case 41143: name = "LGen"; break;
        case 41144: name = "FGen"; break;
        case 41147: name = "Toff"; break;
        case 41149: name = "HWpr"; break;
        case 41151: name = "ModP"; break;
        case 41152: name = "Trun"; break;
        case 41153: name = "Tstp"; break;
        case 41154: name = "Trst"; break;
        case 41155: name = "Nrst"; break;
        case 41156: name = "Ttrn"; break;
        case 41158: name = "Typp"; break;
        case 41159: name = "Pppp"; break;
        case 41160: name = "Pdif"; break;
        case 41161: name = "Twpp"; break;
        case 41162: name = "Trpp"; break;
        case 41165: name = "PavL"; break;
        case 41166: name = "PavH"; break;
        case 41167:
        case 41168:
        case 41169:
        case 41170:
        case 41171:
        case 41172:
        case 41173:
        case 41174:
        case 41175:
        case 41176:
        case 41177:
        case 41178:
        case 41179:
        case 41180:
        case 41181:
        case 41182:
        case 41183:
        case 41184:
        case 41185:
        case 41186:
        case 41187:
        case 41188:
        case 41189:
        case 41190:
        case 41191:
        case 41192:
        case 41193:
        // The 28 weekly-program registers share one naming rule: the column index is the distance
        // from 41166, so 41167 gives "Wk01" and 41194 gives "Wk28", with D2 padding single digits
        // to two.
        case 41194: name = String.Format("Wk{0:D2}", addr - 41166); break;
      }

      // The table name selects the register bank below and is also passed to SettForm.
      string page = dataTable.TableName;
      // Conf is read as int? so that an empty or non-int cell becomes null; in that case
      // configuration 1 is assumed, as in GetBytes.
      int?  vconf = dataTable.Rows[0]["Conf"] as int?;
      int   conf  = vconf.HasValue ? vconf.Value : 1;
      // When the current cell is empty, SettForm.DefaultValue supplies the starting value for this
      // address and configuration.
      int?  val   = dataTable.Rows[0][name] as int?;

      // Открываем окно вввода параметра  -------------------------------------
      SettForm sform = new SettForm(addr, conf, val.HasValue ? val.Value : SettForm.DefaultValue(addr, conf), page,mainForm);
      // Only a Yes result writes anything; closing the dialog any other way sends nothing to the
      // device.
      if(DialogResult.Yes == sform.ShowDialog())
      {
        // The SETB page uses the same layout 200 registers higher, so editing address 41104 on
        // SETB writes register 41304; the switch above still used the unshifted address to find
        // the column.
        if(page == "SETB") addr +=200;
        // Only the device register is written here; this method does not update dataTable with the
        // new value.
        mainForm.WriteRegister(addr, sform.Val);
      }
    }

    /// <summary>
    /// Returns NBYTES (188) bytes: two per register for 94 registers, read by column position
    /// rather than by name, so column i of row 0 stands for register 41101 + i.
    /// </summary>
    internal byte[] GetBytes()
    {
      // Uses the same Conf fallback of 1 as change_Click, so the defaults filled in here match
      // those offered in the edit dialog.
      int? vconf = dataTable.Rows[0]["Conf"] as int?;
      int conf   = vconf.HasValue ? vconf.Value : 1;
      byte[] ret = new byte[NBYTES];
      // The bound NBYTES / 2 = 94 gives exactly one 16-bit word per column.
      for (int i = 0; i < NBYTES / 2; i++)
      {
        int? v = dataTable.Rows[0][i] as int?;
        // An empty or non-int cell is replaced by the default for its register, so the image has
        // no gaps; for example column 3 takes DefaultValue(41104, conf).
        if (!v.HasValue)
          v = SettForm.DefaultValue(41101 + i, conf);
        // Big-endian packing: v = 0x1234 gives ret[2i] = 0x12 and ret[2i+1] = 0x34. Bits above 16
        // are dropped by the byte casts, and a negative value such as -1 becomes 0xFF, 0xFF.
        ret[2 * i]     = (byte)(v >> 8);    // Старший байт
        ret[2 * i + 1] = (byte)(v);         // Младший байт
      }
      return ret;
    }
    
    /// <summary>
    /// Returns a short label for the circuit type taken from the low byte of Conf; a missing Conf
    /// yields an empty string and an unknown type yields four spaces.
    /// </summary>
    internal string Get_Conf()
    {
      StringBuilder stb = new StringBuilder();
      int? vconf = dataTable.Rows[0]["Conf"] as int?;
      // Only the low 8 bits choose the type, so Conf 0x1202 gives 2 and the "ГВ" label; the high
      // byte is ignored here.
      if (vconf.HasValue) switch (vconf.Value & 0xff)
        {
          case 0: stb.Append(@"ВЫКЛ"); break;
          case 1: stb.Append("\"CO\""); break;
          case 2: stb.Append(@"""ГВ"""); break;
          case 4: stb.Append(@"""ПП"""); break;
          default: stb.Append(@"    "); break;
        }
      return stb.ToString();
    }
 
    // Формирование текста настроек для печати -------------------------------
    internal string TextParam()
    {
      StringBuilder stb = new StringBuilder();
      // TableName[3] is the fourth character of the page name, for example 'A' for "SETA", so the
      // name must be at least four characters long; the Time cell follows the header text.
      stb.AppendLine("Параметры системы " + dataTable.TableName[3] +
        ":            " + dataTable.Rows[0]["Time"].ToString());
      DataRow row = dataTable.Rows[0];
      int? vconf = row["Conf"] as int?;
      // Types 1, 2 and 4 each get their own section; any other low byte, or a missing Conf, leaves
      // only the header line.
      if (vconf.HasValue) switch ((vconf.Value & 0xff))
      {
      case 1:       // Отопление
          stb.Append(  TextParamSO( row ));
          break;
        case 2:       // ГВС
          stb.Append(TextParamGV(row));
          break;
        case 4:       // Подпитка
          stb.Append(TextParamPP(row));
          break;
      }
      return stb.ToString();
    }

    // Печать параметров контура СО -------------------------------------------
    private string TextParamSO(DataRow row)
    {
      // Builds the heating-circuit report in a fixed order: circuit settings, the T* curve, the
      // two limit curves, the weekly program, the optional pump block and the alarms. Each line
      // appears only when its cell holds an int.
      StringBuilder stb = new StringBuilder();
      int? v;
      stb.AppendLine(@" Параметры контура СО");
      v = row["ModC"] as int?;
      if (v.HasValue) stb.AppendLine(@" -Режим контура:                " + ModCToString(v.Value));
      v = row["Kupr"] as int?;
      if (v.HasValue) stb.AppendLine(@" -Коэфф. упр, c/'С:             " + KuprToString(v.Value));
      v = row["Tupr"] as int?;
      if (v.HasValue) stb.AppendLine(@" -Период. упр, мин:             " + ValuToString(v.Value));
      v = row["Thod"] as int?;
      if (v.HasValue) stb.AppendLine(@" -Полный, ход:                  " + ValuToString(v.Value));
      v = row["Nize"] as int?;
      if (v.HasValue) stb.AppendLine(@" -Темп. ""НИЖЕ"", 'C:             " + ValuToString(v.Value));
      v = row["Toff"] as int?;
      if (v.HasValue) stb.AppendLine(@" -Тнв откл. СО, 'C:             " + ToffToString(v.Value));

      // The GTp0..GTp7 cells form the curve: point 0 is the maximum, points 1..6 follow the T2
      // values printed in their labels, and point 7 is the minimum.
      stb.AppendLine(@" Темп. график Т* = f(T2)");
      v = row["Tgrf"] as int?;
      if (v.HasValue) stb.AppendLine(@" -смещение, 'C:                 " + ValuToString(v.Value));
      v = row["GTp0"] as int?;
      if (v.HasValue) stb.AppendLine(@" -максимум, 'C:                 " + ValuToString(v.Value));
      v = row["GTp1"] as int?;
      if (v.HasValue) stb.AppendLine(@" -Т2 = -25'С, 'C:               " + ValuToString(v.Value));
      v = row["GTp2"] as int?;
      if (v.HasValue) stb.AppendLine(@" -Т2 = -15'С, 'C:               " + ValuToString(v.Value));
      v = row["GTp3"] as int?;
      if (v.HasValue) stb.AppendLine(@" -Т2 =  -5'С, 'C:               " + ValuToString(v.Value));
      v = row["GTp4"] as int?;
      if (v.HasValue) stb.AppendLine(@" -Т2 =   0'С, 'C:               " + ValuToString(v.Value));
      v = row["GTp5"] as int?;
      if (v.HasValue) stb.AppendLine(@" -Т2 =   5'С, 'C:               " + ValuToString(v.Value));
      v = row["GTp6"] as int?;
      if (v.HasValue) stb.AppendLine(@" -Т2 =  10'С, 'C:               " + ValuToString(v.Value));
      v = row["GTp7"] as int?;
      if (v.HasValue) stb.AppendLine(@" -минимум, 'C:                  " + ValuToString(v.Value));

      // The limit curve is labelled against T4 on the SETA page and against T6 on any other page.
      stb.AppendFormat (" График огр.  Т{0} < f(T2)\r\n", dataTable.TableName == "SETA" ? '4' : '6');
      v = row["LGen"] as int?;
      if (v.HasValue) stb.AppendLine(@" -режим:                        " + EnblToString(v.Value));
      v = row["GLp0"] as int?;
      if (v.HasValue) stb.AppendLine(@" -максимум, 'C:                 " + ValuToString(v.Value));
      v = row["GLp1"] as int?;
      if (v.HasValue) stb.AppendLine(@" -Т2 = -25'С, 'C:               " + ValuToString(v.Value));
      v = row["GLp2"] as int?;
      if (v.HasValue) stb.AppendLine(@" -Т2 = -15'С, 'C:               " + ValuToString(v.Value));
      v = row["GLp3"] as int?;
      if (v.HasValue) stb.AppendLine(@" -Т2 =  -5'С, 'C:               " + ValuToString(v.Value));
      v = row["GLp4"] as int?;
      if (v.HasValue) stb.AppendLine(@" -Т2 =   0'С, 'C:               " + ValuToString(v.Value));
      v = row["GLp5"] as int?;
      if (v.HasValue) stb.AppendLine(@" -Т2 =   5'С, 'C:               " + ValuToString(v.Value));
      v = row["GLp6"] as int?;
      if (v.HasValue) stb.AppendLine(@" -Т2 =  10'С, 'C:               " + ValuToString(v.Value));
      v = row["GLp7"] as int?;
      if (v.HasValue) stb.AppendLine(@" -минимум, 'C:                  " + ValuToString(v.Value));

      // Same eight-point layout as above, but against T3, whose labelled points run downward from
      // 120 to 70.
      stb.AppendLine(@" График огр.  Т* < f(T3)");
      v = row["FGen"] as int?;
      if (v.HasValue) stb.AppendLine(@" -режим:                        " + EnblToString(v.Value));
      v = row["GFp0"] as int?;
      if (v.HasValue) stb.AppendLine(@" -максимум, 'C:                 " + ValuToString(v.Value));
      v = row["GFp1"] as int?;
      if (v.HasValue) stb.AppendLine(@" -Т3 = 120'С, 'C:               " + ValuToString(v.Value));
      v = row["GFp2"] as int?;
      if (v.HasValue) stb.AppendLine(@" -Т3 = 100'С, 'C:               " + ValuToString(v.Value));
      v = row["GFp3"] as int?;
      if (v.HasValue) stb.AppendLine(@" -Т3 =  90'С, 'C:               " + ValuToString(v.Value));
      v = row["GFp4"] as int?;
      if (v.HasValue) stb.AppendLine(@" -Т3 =  80'С, 'C:               " + ValuToString(v.Value));
      v = row["GFp5"] as int?;
      if (v.HasValue) stb.AppendLine(@" -Т3 =  75'С, 'C:               " + ValuToString(v.Value));
      v = row["GFp6"] as int?;
      if (v.HasValue) stb.AppendLine(@" -Т3 =  70'С, 'C:               " + ValuToString(v.Value));
      v = row["GFp7"] as int?;
      if (v.HasValue) stb.AppendLine(@" -минимум, 'C:                  " + ValuToString(v.Value));

      stb.Append(TextParamWeek(row));
      // The pump block depends on Conf as a whole; IsPumpEnable receives the full value, not only
      // its low byte.
      v = row["Conf"] as int?;
      if (v.HasValue && IsPumpEnable(v.Value))
        stb.Append(TextParamPump(row));
      stb.Append(TextParamAvar(row));
      return stb.ToString();
      }
      
    /// <summary>
    /// Hot-water report. Unlike TextParamSO it prints Norm and the TrtL/TrtH limits, formats Nize
    /// through ToffToString, and has no curves.
    /// </summary>
    private string TextParamGV(DataRow row)
    {
      StringBuilder stb = new StringBuilder();
      int? v;
      int? vconf;
      vconf = row["Conf"] as int?;
      // A missing Conf is treated as 0 here, so neither the priority line nor the pump block is
      // printed for it.
      int conf = vconf.HasValue ? vconf.Value : 0;
      stb.AppendLine(@" Параметры контура ГВ");
      v = row["ModC"] as int?;
      if (v.HasValue) stb.AppendLine(@" -Режим контура:                " + ModCToString(v.Value));
      v = row["Kupr"] as int?;
      if (v.HasValue) stb.AppendLine(@" -Коэфф. упр, c/'С:             " + KuprToString(v.Value));
      v = row["Tupr"] as int?;
      if (v.HasValue) stb.AppendLine(@" -Период. упр, мин:             " + ValuToString(v.Value));
      v = row["Thod"] as int?;
      if (v.HasValue) stb.AppendLine(@" -Полный, ход:                  " + ValuToString(v.Value));
      v = row["Norm"] as int?;
      if (v.HasValue) stb.AppendLine(@" -Темп. ""НОРМ"", 'C:             " + ValuToString(v.Value));
      v = row["Nize"] as int?;
      if (v.HasValue) stb.AppendLine(@" -Темп. ""НИЖЕ"", 'C:             " + ToffToString(v.Value));
      v = row["TrtL"] as int?;
      if (v.HasValue) stb.AppendLine(@" -Огр. нижн., 'C:               " + ToffToString(v.Value));
      v = row["TrtH"] as int?;
      if (v.HasValue) stb.AppendLine(@" -Огр. верх., 'C:               " + ToffToString(v.Value));


      // The priority line appears only when the part of Conf above the low byte equals 18. For
      // example, Conf 0x1202 (4610) qualifies, since 4610 >> 8 = 18.
      if (((conf >> 8)) == 18)
      {
        v = row["Toff"] as int?;
        if (v.HasValue) stb.AppendLine(@" -Приоритет ГВС, 'C:            " + ToffToString(v.Value));
      }

      stb.Append(TextParamWeek(row));
      // vconf is checked as well because conf already holds the fallback 0.
      if (vconf.HasValue && IsPumpEnable(conf))
        stb.Append(TextParamPump(row));
      stb.Append(TextParamAvar(row));

      return stb.ToString();
      }
      
    /// <summary>
    /// Make-up valve report. It prints its own pump block with Twpp and Trpp instead of calling
    /// TextParamPump, and it adds neither the weekly program nor the alarms.
    /// </summary>
    private string TextParamPP(DataRow row)
    {
      StringBuilder stb = new StringBuilder();
      int? v;
      stb.AppendLine(@" Параметры клапана ПП");
      v = row["ModC"] as int?;
      if (v.HasValue) stb.AppendLine(@" -Режим подпитки:               " + MpppToString(v.Value));
      v = row["Typp"] as int?;
      if (v.HasValue) stb.AppendLine(@" -Датчик подпитки:              " + TyppToString(v.Value));
      stb.AppendLine(@" Параметры упр. насосами");
      v = row["ModP"] as int?;
      if (v.HasValue) stb.AppendLine(@" -Режим насосов:                " + ModPToString(v.Value, dataTable.TableName));
      v = row["Twpp"] as int?;
      if (v.HasValue) stb.AppendLine(@" -Задержка включения, сек:      " + ValuToString(v.Value));
      v = row["Trpp"] as int?;
      if (v.HasValue) stb.AppendLine(@" -Огр. работы, мин:             " + ValuToString(v.Value));
      v = row["Trun"] as int?;
      if (v.HasValue) stb.AppendLine(@" -Время разгона, сек:           " + ValuToString(v.Value));
      v = row["Tstp"] as int?;
      if (v.HasValue) stb.AppendLine(@" -Время тормож., сек:           " + ValuToString(v.Value));
      v = row["Trst"] as int?;
      if (v.HasValue) stb.AppendLine(@" -Перезапуск, мин:              " + VoffToString(v.Value));
      v = row["Nrst"] as int?;
      if (v.HasValue) stb.AppendLine(@" -Кол. перезап.:                " + NrstToString(v.Value));

      return stb.ToString();
    }

    // Печать недельной программы ---------------------------------------------
    private string TextParamWeek(DataRow row)
    {
      // Prints the 28 weekly-program cells as seven days of four entries each, in the order T*(1),
      // T)(1), T*(2), T)(2). Each WkNN here matches register 41166 + NN edited in change_Click.
      StringBuilder stb = new StringBuilder();
      int? v;
      stb.AppendLine(@" Недельная программа");
      v = row["Wk01"] as int?;
      if (v.HasValue) stb.AppendLine(@" -Пн Т*(1):                     " + WeekToString(v.Value));
      v = row["Wk02"] as int?;
      if (v.HasValue) stb.AppendLine(@" -Пн Т)(1):                     " + WeekToString(v.Value));
      v = row["Wk03"] as int?;
      if (v.HasValue) stb.AppendLine(@" -Пн Т*(2):                     " + WeekToString(v.Value));
      v = row["Wk04"] as int?;
      if (v.HasValue) stb.AppendLine(@" -Пн Т)(2):                     " + WeekToString(v.Value));
      v = row["Wk05"] as int?;
      if (v.HasValue) stb.AppendLine(@" -Вт Т*(1):                     " + WeekToString(v.Value));
      v = row["Wk06"] as int?;
      if (v.HasValue) stb.AppendLine(@" -Вт Т)(1):                     " + WeekToString(v.Value));
      v = row["Wk07"] as int?;
      if (v.HasValue) stb.AppendLine(@" -Вт Т*(2):                     " + WeekToString(v.Value));
      v = row["Wk08"] as int?;
      if (v.HasValue) stb.AppendLine(@" -Вт Т)(2):                     " + WeekToString(v.Value));
      v = row["Wk09"] as int?;
      if (v.HasValue) stb.AppendLine(@" -Ср Т*(1):                     " + WeekToString(v.Value));
      v = row["Wk10"] as int?;
      if (v.HasValue) stb.AppendLine(@" -Ср Т)(1):                     " + WeekToString(v.Value));
      v = row["Wk11"] as int?;
      if (v.HasValue) stb.AppendLine(@" -Ср Т*(2):                     " + WeekToString(v.Value));
      v = row["Wk12"] as int?;
      if (v.HasValue) stb.AppendLine(@" -Ср Т)(2):                     " + WeekToString(v.Value));
      v = row["Wk13"] as int?;
      if (v.HasValue) stb.AppendLine(@" -Чт Т*(1):                     " + WeekToString(v.Value));
      v = row["Wk14"] as int?;
      if (v.HasValue) stb.AppendLine(@" -Чт Т)(1):                     " + WeekToString(v.Value));
      v = row["Wk15"] as int?;
      if (v.HasValue) stb.AppendLine(@" -Чт Т*(2):                     " + WeekToString(v.Value));
      v = row["Wk16"] as int?;
      if (v.HasValue) stb.AppendLine(@" -Чт Т)(2):                     " + WeekToString(v.Value));
      v = row["Wk17"] as int?;
      if (v.HasValue) stb.AppendLine(@" -Пт Т*(1):                     " + WeekToString(v.Value));
      v = row["Wk18"] as int?;
      if (v.HasValue) stb.AppendLine(@" -Пт Т)(1):                     " + WeekToString(v.Value));
      v = row["Wk19"] as int?;
      if (v.HasValue) stb.AppendLine(@" -Пт Т*(2):                     " + WeekToString(v.Value));
      v = row["Wk20"] as int?;
      if (v.HasValue) stb.AppendLine(@" -Пт Т)(2):                     " + WeekToString(v.Value));
      v = row["Wk21"] as int?;
      if (v.HasValue) stb.AppendLine(@" -Сб Т*(1):                     " + WeekToString(v.Value));
      v = row["Wk22"] as int?;
      if (v.HasValue) stb.AppendLine(@" -Сб Т)(1):                     " + WeekToString(v.Value));
      v = row["Wk23"] as int?;
      if (v.HasValue) stb.AppendLine(@" -Сб Т*(2):                     " + WeekToString(v.Value));
      v = row["Wk24"] as int?;
      if (v.HasValue) stb.AppendLine(@" -Сб Т)(2):                     " + WeekToString(v.Value));
      v = row["Wk25"] as int?;
      if (v.HasValue) stb.AppendLine(@" -Вс Т*(1):                     " + WeekToString(v.Value));
      v = row["Wk26"] as int?;
      if (v.HasValue) stb.AppendLine(@" -Вс Т)(1):                     " + WeekToString(v.Value));
      v = row["Wk27"] as int?;
      if (v.HasValue) stb.AppendLine(@" -Вс Т*(2):                     " + WeekToString(v.Value));
      v = row["Wk28"] as int?;
      if (v.HasValue) stb.AppendLine(@" -Вс Т)(2):                     " + WeekToString(v.Value));

      return stb.ToString();
    }

    // Печать параметров контура насосов --------------------------------------
    private string TextParamPump(DataRow row)
    {
      // Shared by the heating and hot-water reports, and called only when IsPumpEnable accepts
      // Conf.
      StringBuilder stb = new StringBuilder();
      int? v;
      stb.AppendLine(@" Параметры упр. насосами");
      v = row["ModP"] as int?;
      if (v.HasValue) stb.AppendLine(@" -Режим насосов:                " + ModPToString(v.Value, dataTable.TableName));
      v = row["Trun"] as int?;
      if (v.HasValue) stb.AppendLine(@" -Время разгона, сек:           " + ValuToString(v.Value));
      v = row["Tstp"] as int?;
      if (v.HasValue) stb.AppendLine(@" -Время тормож., сек:           " + ValuToString(v.Value));
      v = row["Trst"] as int?;
      if (v.HasValue) stb.AppendLine(@" -Перезапуск, мин:              " + VoffToString(v.Value));
      v = row["Nrst"] as int?;
      if (v.HasValue) stb.AppendLine(@" -Кол. перезап.:                " + NrstToString(v.Value));
      // Ttrn is printed only in this block, not in the make-up valve report.
      v = row["Ttrn"] as int?;
      if (v.HasValue) stb.AppendLine(@" -Время прогона, сек:           " + ValuToString(v.Value));

      return stb.ToString();
    }
    
    // Печать сигналов аварии -------------------------------------------------
    private string TextParamAvar(DataRow row)
    {
      // Alarm section that closes both circuit reports: the alarm sensor, then the lower and upper
      // alarm thresholds, with the thresholds formatted by ToffToString.
      StringBuilder stb = new StringBuilder();
      int? v;
      stb.AppendLine(@" Сигналы аварии");
      v = row["NTav"] as int?;
      if (v.HasValue) stb.AppendLine(@" -Датчик аварии:                " + NTavToString(v.Value));
      v = row["TavL"] as int?;
      if (v.HasValue) stb.AppendLine(@" -Авария Tнижн:                 " + ToffToString(v.Value));
      v = row["TavH"] as int?;
      if (v.HasValue) stb.AppendLine(@" -Авария Tверх:                 " + ToffToString(v.Value));

      return stb.ToString();
    }
  }
}
