/*
 * Shows and edits one set of device settings: a discrete-input scheme, six discrete input states,
 * the temperature sensor type and six temperature offsets. Init_Data must run first, because it
 * builds the single-row DataTable that every other method reads. Data enters either from a raw
 * device buffer (From_Bytes) or from a saved table (From_DataTable). Both paths clear the labels,
 * reset the table to one empty row, and then send each value through an Update method that fills
 * the row cell and its label together. A right-click on a tagged label opens a SensForm edit
 * dialog, whose result goes to mainForm.WriteRegister; GetBytes and TextParam export the same row
 * as a byte image and as a text report.
 */
using System;
using System.ComponentModel;
using System.Drawing.Text;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;

namespace TTR01U21
{
    //регион логики работы
    public partial class SensCtrl : UserControl
    {
        //ссылка на главное окно
        MainForm mainForm;
        //таблица с данными
        DataTable dataTable;
        //тег того контрола для которого открывается сообщение
        int ChangeTag;

        //конструктор 
        public SensCtrl()
        {
            InitializeComponent();
        }

        //получение таблицы с данными
        public DataTable Get_DataTable()
        {
            // Returns a copy, so callers can change the result without touching the row this
            // control displays and exports.
            return dataTable.Copy();
        }

        ///1-я строка 
        DataRow ClearData()
        {
            // Keeps the invariant that the table holds exactly one row. Every cell of the new row
            // starts as DBNull, and each `as int?` read later turns that into null.
            dataTable.Rows.Clear();
            DataRow row = dataTable.NewRow();
            dataTable.Rows.Add(row);
            return row;
        }

        //инициализация
        public void Init_Data(MainForm form, string tableName)
        {
            // Column order matters: GetBytes reads columns by index, and column i is register
            // 40801+i. For example Ninp is index 2, so register 40803, and Zer1 is index 8, so
            // register 40809. These match the label Tags.
            dataTable = new DataTable(tableName);
            mainForm = form;
            dataTable.Columns.Add(new DataColumn("Time", typeof(String), null, MappingType.Attribute));
            dataTable.Columns.Add(new DataColumn("Hash", typeof(int), null, MappingType.Attribute));
            //установки дискретных входов
            dataTable.Columns.Add(new DataColumn("Ninp", typeof(int), null, MappingType.Attribute));
            dataTable.Columns.Add(new DataColumn("Dinp", typeof(int), null, MappingType.Attribute));
            //параметры датчиков температуры
            dataTable.Columns.Add(new DataColumn("TypP", typeof(int), null, MappingType.Attribute));
            dataTable.Columns.Add(new DataColumn("Pin1", typeof(int), null, MappingType.Attribute));
            dataTable.Columns.Add(new DataColumn("Pin2", typeof(int), null, MappingType.Attribute));
            dataTable.Columns.Add(new DataColumn("TypT", typeof(int), null, MappingType.Attribute));
            dataTable.Columns.Add(new DataColumn("Zer1", typeof(int), null, MappingType.Attribute));
            dataTable.Columns.Add(new DataColumn("Zer2", typeof(int), null, MappingType.Attribute));
            dataTable.Columns.Add(new DataColumn("Zer3", typeof(int), null, MappingType.Attribute));
            dataTable.Columns.Add(new DataColumn("Zer4", typeof(int), null, MappingType.Attribute));
            dataTable.Columns.Add(new DataColumn("Zer5", typeof(int), null, MappingType.Attribute));
            dataTable.Columns.Add(new DataColumn("Zer6", typeof(int), null, MappingType.Attribute));
            //недоступные параметры
            dataTable.Columns.Add(new DataColumn("RR15", typeof(int), null, MappingType.Attribute));
            dataTable.Columns.Add(new DataColumn("RR16", typeof(int), null, MappingType.Attribute));
            //первая строка
            ClearData();
            ClearView();
        }

        //обновление данных
        public void From_Bytes(bool NotError, byte[] bbb)
        {
            // Clearing comes first, so when NotError is false the view stays blank and the row
            // stays empty.
            ClearView();
            DataRow row = ClearData();
            //вставляем в таблицу значения
            if (NotError)
            {
                // Byte offsets follow the register layout used by GetBytes: register 40801+i sits
                // at offset 2*i. For example TypT (register 40808) is read at offset 14, and Zer1
                // (register 40809) at offset 16.
                ctrlTime.UpdateView(row, TimeCtrl.FromBytes(bbb), bbb[3] & 1);
                UpdateNinp(row, BELE.be2u16(bbb, 4));
                UpdateDinp(row, BELE.be2u16(bbb, 6));
                UpdateTypT(row, BELE.be2u16(bbb, 14));
                // Offsets are read as signed 16-bit values so that negative temperature
                // corrections keep their sign.
                UpdateZero(row, BELE.be2i16(bbb, 16), lbZer1);
                UpdateZero(row, BELE.be2i16(bbb, 18), lbZer2);
                UpdateZero(row, BELE.be2i16(bbb, 20), lbZer3);
                UpdateZero(row, BELE.be2i16(bbb, 22), lbZer4);
                UpdateZero(row, BELE.be2i16(bbb, 24), lbZer5);
                UpdateZero(row, BELE.be2i16(bbb, 26), lbZer6);
            }
        }

        //обновление данных
        public void From_DataTable(DataTable table)
        {
            ClearView();
            DataRow row = ClearData();
            // Only the first row of the source table is used. A DBNull or non-int cell becomes
            // null through `as int?`, so that field is left empty.
            DataRow tableRow = table.Rows[0];
            //вставляем в таблицу значения
            ctrlTime.UpdateView(row, tableRow["Time"] as string, tableRow["Hash"] as int?);
            UpdateNinp(row, tableRow["Ninp"] as int?);
            UpdateDinp(row, tableRow["Dinp"] as int?);
            UpdateTypT(row, tableRow["TypT"] as int?);
            UpdateZero(row, tableRow["Zer1"] as int?, lbZer1);
            UpdateZero(row, tableRow["Zer2"] as int?, lbZer2);
            UpdateZero(row, tableRow["Zer3"] as int?, lbZer3);
            UpdateZero(row, tableRow["Zer4"] as int?, lbZer4);
            UpdateZero(row, tableRow["Zer5"] as int?, lbZer5);
            UpdateZero(row, tableRow["Zer6"] as int?, lbZer6);
        }

        void ClearViewInGb(GroupBox gb)
        {
            // Only labels with a Tag are cleared. Caption labels such as the D1–D6 and ΔT headings
            // have no Tag and keep their text.
            foreach (Control ctrl in gb.Controls)
            {
                if (ctrl is Label)
                {
                    Label lb = ctrl as Label;
                    if (lb.Tag != null)
                    {
                        lb.Text = null;
                    }
                }
            }
        }

        void ClearView()
        {
            ctrlTime.ClearView();
            ClearViewInGb(gbInpt);
            ClearViewInGb(gbTerm);
        }

        //вывод схемы дискретных входов
        void UpdateNinp(DataRow row, int? Ninp)
        {
            if (Ninp.HasValue)
            {
                int value = Ninp.Value;
                row["Ninp"] = value;
                lbNinp.Text = SensCtrl.NinpToString(value);
            }
        }

        //вывод байта дискретных входов
        void UpdateDinp(DataRow row, int? Dinp)
        {
            if (Dinp.HasValue)
            {
                int value = Dinp.Value;
                row["Dinp"] = value;
                // Each mask picks one bit of the input word, bit 0 for D1 through bit 5 (0x20) for
                // D6. DinpToString only tests for zero, so the size of the masked value does not
                // matter.
                lbDin1.Text = SensCtrl.DinpToString(value & 0x1);
                lbDin2.Text = SensCtrl.DinpToString(value & 0x2);
                lbDin3.Text = SensCtrl.DinpToString(value & 0x4);
                lbDin4.Text = SensCtrl.DinpToString(value & 0x8);
                lbDin5.Text = SensCtrl.DinpToString(value & 0x10);
                lbDin6.Text = SensCtrl.DinpToString(value & 0x20);
            }
        }

        //вывод типа термодатчика
        void UpdateTypT(DataRow row, int? Typ)
        {
            if (Typ.HasValue)
            {
                int value = Typ.Value;
                row["TypT"] = value;
                lbTypT.Text = SensCtrl.TypTToString(value);
            }
        }

        //вывод значения смещения температуры
        void UpdateZero(DataRow row, int? Zero, Label lb)
        {
            if (Zero.HasValue)
            {
                int value = Zero.Value;
                // The column name is built from the sixth character of the label's name:
                // "lbZer3"[5] is '3', which gives "Zer3". Renaming a label would break this
                // mapping.
                row["Zer" + lb.Name[5]] = value;
                lb.Text = SensCtrl.ZeroToString(value);
            }
        }
        #region строки для вывода котроллий
        //схема входа
        public static string NinpToString(int d)
        {
            return d.ToString();
        }

        //байт состояния входов на вывод
        public static string DinpToString(int d)
        {
            // Any non-zero argument, including an unshifted mask such as 0x20, returns the closed
            // state.
            if (d == 0)
            {
                return "РАЗМЫК";
            }
            return "ЗАМЫК";
        }

        //тип термодатчика
        public static string TypTToString(int typ)
        {
            StringBuilder sb = new StringBuilder();
            // Codes other than 0 and 1 are shown as "??" rather than causing an error.
            switch (typ)
            {
                case 0:
                    sb.Append("Pt1000");
                    break;
                case 1:
                    sb.Append("Pt500");
                    break;
                default:
                    sb.Append("??");
                    break;
            }
            return sb.ToString();
        }
        
        //поправка температуры
        public static string ZeroToString(int T)
        {
            StringBuilder sb = new StringBuilder();
            // The raw value is in hundredths of a degree. For example 230 becomes 2.3 and is shown
            // as "+2.3", and -150 is shown as "-1.5". Zero gets no sign and is shown as "0.0".
            double dd = T / 100.0;
            if (dd > 0)
            {
                sb.Append('+');
            }
            // The F1 format uses the current culture, so the decimal separator follows the system
            // settings.
            sb.AppendFormat("{0:F1}", dd);
            return sb.ToString();
        }
        #endregion
        #region для контектного меню
        //нажатие кнопки лэйбла
        private void lb_MouseDown(object sender, MouseEventArgs e)
        {
            // A right mouse press raises MouseDown before the shared context menu opens. Storing
            // the Tag here tells change_Click which label the menu was opened on.
            Control ctrl = sender as Control;
            ChangeTag = Convert.ToInt32(ctrl.Tag);
        }

        //действия при нажатии кнопки "Изменить"
        private void change_Click(object sender, EventArgs e)
        {
            int addr = ChangeTag;
            int bitnum = 0;
            string s = "";
            // The six discrete-input tags all map to the shared register 40804, and the thousands
            // digit gives the bit number. For example 43804 becomes address 40804 with bit 2.
            // Every other tag is already its register address.
            switch (addr)
            {
                case 40803: s = "Ninp"; break;
                case 41804:
                    s = "Dinp"; bitnum = 0; addr = 40804;
                    break;
                case 42804:
                    s = "Dinp"; bitnum = 1; addr = 40804;
                    break;
                case 43804:
                    s = "Dinp"; bitnum = 2; addr = 40804;
                    break;
                case 44804:
                    s = "Dinp"; bitnum = 3; addr = 40804;
                    break;
                case 45804:
                    s = "Dinp"; bitnum = 4; addr = 40804;
                    break;
                case 46804:
                    s = "Dinp"; bitnum = 5; addr = 40804;
                    break;
                case 40808: s = "TypT"; break;
                case 40809: s = "Zer1"; break;
                case 40810: s = "Zer2"; break;
                case 40811: s = "Zer3"; break;
                case 40812: s = "Zer4"; break;
                case 40813: s = "Zer5"; break;
                case 40814: s = "Zer6"; break;
            }
            // If the field has no value yet, the dialog starts from SensForm's default for that
            // address. For a discrete input, the whole input word is passed together with bitnum.
            int? val = dataTable.Rows[0][s] as int?;
            SensForm form = new SensForm(addr, bitnum, val.HasValue ? val.Value : SensForm.DefaultValue(addr));
            // The register is written only when the dialog returns Yes. The local table is not
            // changed here.
            if (DialogResult.Yes == form.ShowDialog())
            {
                mainForm.WriteRegister(addr, form.Val);
            }
        }
        #endregion

        #region для конфигурирования

        //количество передаваемых байтов
        internal static int NBYTES = 32;

        //получение таблицы байтов для передачи на прибор
        internal byte[] GetBytes()
        {
            byte[] bb = new byte[SensCtrl.NBYTES];
            {
                int? val;
                for (int i = 0; i < SensCtrl.NBYTES / 2; i++)
                {
                    // Column i is read by position. The string Time column, or any empty cell,
                    // produces null, which is then replaced by the default for register 40801+i.
                    val = dataTable.Rows[0][i] as int?;
                    if (!val.HasValue) val = SensForm.DefaultValue(40801 + i);
                    // Each value is stored high byte first, which matches the offsets From_Bytes
                    // reads. A negative offset such as -150 (0xFF6A) is stored as bytes 0xFF,
                    // 0x6A.
                    bb[i * 2] = (byte)(val >> 8);
                    bb[i * 2 + 1] = (byte)(val);
                }
            }
            return bb;
        }

        //отображение строковых параметров ввода: дискретные входы и датчики температуры
        internal string TextParam(string sConf)
        {
            StringBuilder sb = new StringBuilder();
            DataRow row = dataTable.Rows[0];
            int? val = null;

            // An empty Time cell (DBNull) is printed as an empty string.
            sb.AppendLine("Датчики:                        " + dataTable.Rows[0]["Time"].ToString());
            sb.AppendLine(" Дискретные входы:");
            val = row["Ninp"] as int?;
            if (val.HasValue)
            {
                sb.AppendLine(" -Схема входа:                  " + NinpToString(val.Value));
            }
            val = row["Dinp"] as int?;
            if (val.HasValue)
            {
                sb.AppendLine(" -Вход D1:                      " + DinpToString(val.Value & 0x1));
                sb.AppendLine(" -Вход D2:                      " + DinpToString(val.Value & 0x2));
                sb.AppendLine(" -Вход D3:                      " + DinpToString(val.Value & 0x4));
                sb.AppendLine(" -Вход D4:                      " + DinpToString(val.Value & 0x8));
                sb.AppendLine(" -Вход D5:                      " + DinpToString(val.Value & 0x10));
                sb.AppendLine(" -Вход D6:                      " + DinpToString(val.Value & 0x20));
            }
            // When the configuration string is exactly "ПП", including its quote marks, the
            // temperature sensor section is left out.
            if (sConf != "\"ПП\"")
            {
                sb.AppendLine(" Датчики температуры:");
                val = row["TypT"] as int?;
                if (val.HasValue)
                {
                    sb.AppendLine(" -Тип датчика:                  " + TypTToString(val.Value));
                }
                // Each offset line is added only if its field has a value, so the report lists
                // only fields that were actually loaded.
                val = row["Zer1"] as int?;
                if (val.HasValue)
                {
                    sb.AppendLine(" -Смещение Т1, 'C:              " + ZeroToString(val.Value));
                }
                val = row["Zer2"] as int?;
                if (val.HasValue)
                {
                    sb.AppendLine(" -Смещение Т2, 'C:              " + ZeroToString(val.Value));
                }
                val = row["Zer3"] as int?;
                if (val.HasValue)
                {
                    sb.AppendLine(" -Смещение Т3, 'C:              " + ZeroToString(val.Value));
                }
                val = row["Zer4"] as int?;
                if (val.HasValue)
                {
                    sb.AppendLine(" -Смещение Т4, 'C:              " + ZeroToString(val.Value));
                }
                val = row["Zer5"] as int?;
                if (val.HasValue)
                {
                    sb.AppendLine(" -Смещение Т5, 'C:              " + ZeroToString(val.Value));
                }
                val = row["Zer6"] as int?;
                if (val.HasValue)
                {
                    sb.AppendLine(" -Смещение Т6, 'C:              " + ZeroToString(val.Value));
                }
            }
            return sb.ToString();
        }

        #endregion
    }
}
