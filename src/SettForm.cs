/*
 * Lets the user edit one numeric register value in a small form. The constructor takes a register
 * number, a configuration code and the current value, and sets the caption, the allowed range and
 * the step. The up and down buttons, the arrow and plus/minus keys and the mouse wheel all go
 * through btUp_Click and btDown_Click. These change Val, and its setter shows the value as text
 * through the SettCtrl formatter for that register. Static helpers pick a per-configuration
 * default table and return one default value or the whole table packed as big-endian 16-bit words.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace TTR01U21
{
	public partial class SettForm : Form
	{
		/// <summary>
		/// Configuration code, cut to its low four bits in the constructor; it picks the caption,
		/// range and formatter for several registers.
		/// </summary>
		private int Con { get; set; }
		private int Reg { get; set; }
		private int Min { get; set; }
		private int Max { get; set; }
		/// <summary>
		/// Step added or subtracted per click, key or wheel notch; 1 except for the weekly
		/// switch-time registers, where it is 256.
		/// </summary>
		private int Stp { get; set; }
		private string BaseName { get; set; }
		private int _val;
		/// <summary>
		/// Current value; every assignment also rewrites lbParam, so the setter needs Reg, Con and
		/// BaseName to be assigned first.
		/// </summary>
		internal int Val
		{
			get { return _val; }
			set
			{
				_val = value;
				string str = "";
				// Each register maps to one SettCtrl formatter; a register with no case leaves the
				// label empty.
				switch (Reg)
				{
					// Con 4 uses a different formatter for the same register, matching the 0..1
					// range the constructor sets for that configuration.
					case 41104: str = (Con == 4) ? SettCtrl.MpppToString(value) :
											   SettCtrl.ModCToString(value);
						break;
					case 41105: str = SettCtrl.KuprToString(value);
						break;
					case 41107: str = SettCtrl.ValuToString(value);
						break;
					case 41108: str = SettCtrl.ValuToString(value);
						break;
					case 41109: str = SettCtrl.ValuToString(value);
						break;
					// Only configuration 2 formats this register through ToffToString, the same
					// one used for registers that can hold -64 after a down step.
					case 41110: str = (Con == 2) ? SettCtrl.ToffToString(value) :
													    SettCtrl.ValuToString(value);
						break;
					case 41113:
					case 41114:
					case 41115:
					case 41116:
						str = SettCtrl.ToffToString(value);
						break;
					case 41117: str = SettCtrl.NTavToString(value);
						break;
					case 41118: str = SettCtrl.ValuToString(value);
						break;
					case 41119:
					case 41120:
					case 41121:
					case 41122:
					case 41123:
					case 41124:
					case 41125:
					case 41126:
					case 41127:
					case 41128:
					case 41129:
					case 41130:
					case 41131:
					case 41132:
					case 41133:
					case 41134:
					case 41135:
					case 41136:
					case 41137:
					case 41138:
					case 41139:
					case 41140:
					case 41141:
					case 41142: str = SettCtrl.ValuToString(value);
						break;
					case 41143:
					case 41144: str = SettCtrl.EnblToString(value);
						break;
					case 41147: str = SettCtrl.ToffToString(value);
						break;
					case 41149: str = SettCtrl.ToffToString(value);
						break;
					case 41151: str = SettCtrl.ModPToString(value, BaseName);
						break;
					case 41152: str = SettCtrl.ValuToString(value);
						break;
					case 41153: str = SettCtrl.ValuToString(value);
						break;
					case 41154: str = SettCtrl.VoffToString(value);
						break;
					case 41155: str = SettCtrl.NrstToString(value);
						break;
					case 41156: str = SettCtrl.ValuToString(value);
						break;
					case 41158: str = SettCtrl.TyppToString(value);
						break;
					case 41161: str = SettCtrl.ValuToString(value);
						break;
					case 41162: str = SettCtrl.ValuToString(value);
						break;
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
					case 41194: str = SettCtrl.WeekToString(value);
						break;
				}
				lbParam.Text = str;
			}
		}
		/// <summary>
		/// Con, BaseName and Reg are set before Val because the Val setter reads all three to
		/// format the label; Min and Max are set after, since the setter does not use them.
		/// </summary>
		public SettForm(int reg, int con, int val, string name, MainForm form)
		{
			InitializeComponent();
			// Example: a code of 18 keeps only its low bits, 18 & 15 = 2, so Con is 2.
			con &= 15;
			Con = con;
			BaseName = name;
			Reg = reg;
			Val = val;
			Stp = 1;
			var str = new StringBuilder();
			// A register or configuration with no matching branch leaves Min and Max at 0 and adds
			// no caption text.
			switch (reg)
			{
				case 41104:
					Min = 0;
					if (con == 4)
					{
						Max = 1;
						str.AppendFormat("Режим клапана");
					}
					else
					{
						Max = 3;
						str.AppendFormat("Режим контура");
					}
					break;
				case 41105:
					Min = 2;
					Max = 20;
					str.AppendFormat("Коэффициент управления, сек/°С");
					break;
				case 41107:
					str.Append("Период управления, ");
					// For configurations other than 1 or 2 only the caption prefix is added, and
					// Min and Max stay 0.
					if (con == 1)
					{
						Min = 1;
						Max = 60;
						str.Append("мин");
					}
					if (con == 2)
					{
						Min = 20;
						Max = 120;
						str.Append("сек");
					}
					break;
				case 41108:
					str.Append("Время хода, сек");
					Min = 20;
					Max = 240;
					break;
				case 41109:
					str.Append("Задающая температура режима НОРМ, °С");
					Min = 10;
					Max = 150;
					break;
				case 41110:
					if (con == 1)
					{
						Min = -10;
						Max = 0;
						str.Append("Смещение задающей температуры в режиме НИЖЕ, °С");
					}
					if (con == 2)
					{
						Min = 10;
						Max = 100;
						str.Append("Задающая температура режима НИЖЕ, °С");
					}
					break;
				case 41113:
					if (con == 2)
					{
						Min = 10;
						Max = 150;
						str.Append("Нижний порог режима ограничения, °С");
					}
					break;
				case 41114:
					if (con == 2)
					{
						Min = 10;
						Max = 150;
						str.Append("Верхний порог режима ограничения, °С");
					}
					break;
				case 41115:
					str.Append("Нижний порог аварии по температуре, °С");
					Min = 10;
					Max = 150;
					break;
				case 41116:
					str.Append("Верхний порог аварии по температуре, °С");
					Min = 10;
					Max = 150;
					break;
				case 41117:
					str.Append("Датчик аварии по температуре");
					Min = 1;
					Max = 6;
					break;
				case 41118:
					str.Append("Смещение температурного графика, °С");
					Min = -10;
					Max = 10;
					break;
				case 41119:
				case 41120:
				case 41121:
				case 41122:
				case 41123:
				case 41124:
				case 41125:
				case 41126:
					// The offset inside an eight-register block picks the caption: 0 is the
					// maximum, 7 the minimum, and 1 to 6 are numbered points; 41122 gives offset
					// 3, so "Точка 3".
					reg -= 41119;
					if (reg == 0)
					{
						str.Append("Максимум температурного графика, °С");
					}
					else if (reg == 7)
					{
						str.Append("Минимум температурного графика, °С");
					}
					else
					{
						str.AppendFormat("Точка {0} температурного графика, °С", reg);
					}
					Min = 10;
					Max = 150;
					break;
				case 41127:
				case 41128:
				case 41129:
				case 41130:
				case 41131:
				case 41132:
				case 41133:
				case 41134:
					reg -= 41127;
					if (reg == 0)
					{
						str.Append("Максимум графика ограничения по обратке, °С");
					}
					else if (reg == 7)
					{
						str.Append("Минимум графика ограничения по обратке, °С");
					}
					else
					{
						str.AppendFormat("Точка {0} графика ограничения по обратке, °С", reg);
					}
					Min = 10;
					Max = 150;
					break;
				case 41135:
				case 41136:
				case 41137:
				case 41138:
				case 41139:
				case 41140:
				case 41141:
				case 41142:
					reg -= 41135;
					if (reg == 0)
					{
						str.Append("Максимум графика ограничения по температуре сети, °С");
					}
					else if (reg == 7)
					{
						str.Append("Минимум графика ограничения по температуре сети, °С");
					}
					else
					{
						str.AppendFormat("Точка {0} графика ограничения по температуре сети, °С", reg);
					}
					Min = 10;
					Max = 150;
					break;
				case 41143:
					str.Append("ВКЛ/ВЫКЛ графика ограничения по обратке");
					Min = 0;
					Max = 1;
					break;
				case 41144:
					str.Append("ВКЛ/ВЫКЛ графика ограничения по температуре сети");
					Min = 0;
					Max = 1;
					break;
				case 41147:
					if (con == 1)
					{
						str.Append("Температура наружного воздуха отключения отопления");
					}
					if (con == 2)
					{
						str.Append("Температура снижения Тгв для включения приоритета ГВС");
					}
					Min = 5;
					Max = 20;
					break;
				case 41149:
					str.Append("Приоритет ГВС");
					Min = 5;
					Max = 20;
					break;
				case 41151:
					str.Append("Режим работы насосов");
					Min = 0;
					// The upper limit depends on Con: 5 for configuration 4, otherwise 6;
					// ModPToString also gets BaseName to format the value.
					Max = (con == 4) ? 5 : 6;
					break;
				case 41152:
					str.Append("Время разгона насоса (ожидания срабатывания АВР), сек.");
					Min = 0;
					Max = 180;
					break;
				case 41153:
					str.Append("Время торможения насоса, сек.");
					Min = 0;
					Max = 60;
					break;
				case 41154:
					str.Append("Период перезапуска, мин");
					Min = 10;
					Max = 240;
					break;
				case 41155:
					str.Append("Максимальное количество перезапусков");
					Min = 1;
					Max = 20;
					break;
				case 41156:
					str.Append("Время работы насоса при прогоне, сек");
					Min = 10;
					Max = 240;
					break;
				case 41158:
					str.Append("Тип датчика подпитки");
					Min = 1;
					Max = 2;
					break;
				case 41161:
					str.Append("Задержка включения насоса, сек");
					Min = 0;
					Max = 60;
					break;
				case 41162:
					str.Append("Ограничение работы насоса, мин");
					Min = 1;
					Max = 60;
					break;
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
				case 41194:
					{
						// The 28 registers give offsets 0 to 27, four per weekday: offset / 4 + 1
						// indexes CurrCtrl.WeekDay, bit 0 picks НОРМ or НИЖЕ and bit 1 picks 1 or
						// 2. Example: 41178 gives offset 11, day index 3, and 11 % 4 = 3, so НИЖЕ
						// 2.
						reg -= 41167;
						string n0 = CurrCtrl.WeekDay[reg / 4 + 1];
						string n1 = ((reg % 4) & 1) == 0 ? "НОРМ" : "НИЖЕ";
						int n2 = ((reg % 4) & 2) == 0 ? 1 : 2;
						str.AppendFormat("Время переключения\r\nна режим\r\nв {0} {1} {2}", n0, n1, n2);
						Min = 0;
						// With a step of 256 the value moves through 0, 256, 512 up to 6144, which
						// is 24 steps.
						Max = 6144;
						Stp = 256;
						break;
					}
			}
			lbMess.Text = str.ToString();
			// The wheel is wired here in code; the key handlers take effect only through event
			// wiring in the designer part.
			this.MouseWheel += new MouseEventHandler(Change_MouseWheel);
		}
		/// <summary>
		/// Configurations 1, 2 and 4 have their own tables, and any other code falls back to
		/// DefTable0. The shared static array itself is returned, so writing into it would change
		/// the defaults for every later call.
		/// </summary>
		private static int[] DefaultTable(int conf)
		{
			int[] r = DefTable0;
			switch (conf)
			{
				case 1: r = DefTable1; break;
				case 2: r = DefTable2; break;
				case 4: r = DefTable4; break;
			}
			return r;
		}
		public static int DefaultValue(int reg, int conf)
		{
			int[] tbl = DefaultTable(conf);
			// Tables are indexed from register 41101, so 41105 reads index 4, which is 5 in
			// DefTable0; each table holds 94 entries, covering registers 41101 to 41194.
			reg -= 41101;
			reg = tbl[reg];
			return reg;
		}
		/// <summary>
		/// Packs the first SettCtrl.NBYTES / 2 table entries into a byte array, two bytes per
		/// entry, so NBYTES / 2 must not exceed the 94 table entries.
		/// </summary>
		internal static byte[] DefaultBytes(int conf, int syst)
		{
			int[] tbl = DefaultTable(conf);
			int n = SettCtrl.NBYTES;
			var arr = new byte[n];
			n /= 2;
			for (int i = 0; i < n; i++)
			{
				int a = tbl[i];
				int j = i * 2;
				// The high byte comes first. Example: -64 becomes 0xFF then 0xC0 (two's
				// complement), and 6144 becomes 0x18 then 0x00.
				arr[j++] = (byte)(a >> 8);
				arr[j] = (byte)a;
			}
			// Byte 33 is the low byte of word 16, which is register 41117, so system 11 replaces
			// its default of 4 with 6, still within that register's 1..6 range.
			if (syst == 11)
			{
				arr[33] = 6;
			}
			return arr;
		}
		/// <summary>
		/// Lowers the value by one step, then applies a limit rule that depends on the register;
		/// any register not listed is held at Min.
		/// </summary>
		private void btDown_Click(object sender, EventArgs e)
		{
			int min = Min;
			int max = Max;
			int v = Val - Stp;
			switch (Reg)
			{
				case 41110:
				case 41113:
				case 41114:
					// In configuration 2, stepping below Min jumps to -64, and further down steps
					// keep it at -64; other configurations stop at Min.
					if (Con == 2 && v < min) v = -64;
					else if (v < min) v = min;
					break;
				case 41115:
				case 41116:
				case 41147:
				case 41149:
					// Stepping below Min always gives -64, and there is no stop at Min on the way
					// down.
					if (v < min) v = -64;
					break;
				case 41154:
				case 41165:
				case 41166:
					// Stepping below Min drops to 0. Example for 41154 with Min 10: 10 becomes 9
					// and is then set to 0.
					if (v < min) v = 0;
					break;
				case 41155:
					// The upper clamp brings the value back into range from 255, which btUp_Click
					// can set: 255 - 1 = 254 is above 20, so the value becomes 20.
					if (v > max) v = max;
					else if (v < min) v = min;
					break;
				default:
					if (v < min) v = min;
					break;
			}
			Val = v;
		}
		/// <summary>
		/// Raises the value by one step and applies the matching upper-side rule; any register not
		/// listed is held at Max.
		/// </summary>
		private void btUp_Click(object sender, EventArgs e)
		{
			int min = Min;
			int max = Max;
			int v = Val + Stp;
			switch (Reg)
			{
				case 41110:
				case 41113:
				case 41114:
					// A value at -64 in configuration 2 goes up to -63, which is below Min, so it
					// lands on Min, for example 10.
					if (Con == 2 && v < min) v = min;
					else if (v > max) v = max;
					break;
				case 41115:
				case 41116:
				case 41147:
				case 41149:
				case 41154:
				case 41165:
				case 41166:
					// A value at -64 or 0 jumps straight to Min when raised, for example 0 to 10
					// for 41154; otherwise it stops at Max.
					if (v < min) v = min;
					else if (v > max) v = max;
					break;
				case 41155:
					// Stepping above Max gives 255, and further up steps keep it at 255.
					if (v > max) v = 255;
					break;
				default:
					if (v > max) v = max;
					break;
			}
			Val = v;
		}
		/// <summary>
		/// Right, Up and plus act as the up button, and Left, Down and minus act as the down
		/// button; marking the key handled stops any further default handling.
		/// </summary>
		private void Change_KeyDown(object sender, KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.Right:
				case Keys.Up:
				case Keys.Add:
					btUp_Click(sender, new EventArgs());
					e.Handled = true;
					break;
				case Keys.Left:
				case Keys.Down:
				case Keys.Subtract:
					btDown_Click(sender, new EventArgs());
					e.Handled = true;
					break;
			}
		}
		/// <summary>
		/// Setting IsInputKey makes WinForms deliver the arrow and plus/minus keys to KeyDown
		/// instead of treating them as navigation keys.
		/// </summary>
		private void Change_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.Left:
				case Keys.Up:
				case Keys.Right:
				case Keys.Down:
				case Keys.Add:
				case Keys.Subtract:
					e.IsInputKey = true;
					break;
			}
		}
		/// <summary>
		/// Each wheel event moves one step whatever its Delta size; a Delta of 0 changes nothing.
		/// </summary>
		private void Change_MouseWheel(object sender, MouseEventArgs e)
		{
			if (e.Delta < 0)
			{
				btDown_Click(this, new EventArgs());
			}
			else
			{
				if (e.Delta > 0)
				{
					btUp_Click(this, new EventArgs());
				}
			}
		}
		/// <summary>
		/// Default values in register order from 41101, 94 per table; index 2 holds the
		/// configuration number, and the last 28 entries are the weekly switch times, all 6144.
		/// </summary>
		static readonly int[] DefTable0 =
		{ 0, 0, 0, 0,
5, 0, 60, 60, 50, -64, 0, 0, -64, -64, -64, -64, 4, 0, 85, 81,
73, 59, 52, 45, 38, 35, 70, 65, 55, 45, 40, 35, 30, 30, 81, 79,
68, 63, 57, 54, 50, 37,
0, 0, 0, 0, -64, 2, 0, 0, 0, 20, 0, 60, 255, 20, 0, 1, 60, 3, 0, 1,
0, 0, 0, 0,
6144, 6144, 6144, 6144, 6144, 6144, 6144, 6144, 6144, 6144,
6144, 6144, 6144, 6144, 6144, 6144, 6144, 6144, 6144, 6144,
6144, 6144, 6144, 6144, 6144, 6144, 6144, 6144 };
		static readonly int[] DefTable1 =
		{ 0, 0, 1, 0,
5, 0, 10, 60, 50, 0, 0, 0, -64, -64, -64, -64, 4, 0, 85, 81,
73, 59, 52, 45, 38, 35, 70, 65, 55, 45, 40, 35, 30, 30, 81, 79,
68, 63, 57, 54, 50, 37,
0, 0, 0, 0, -64, 2, -64, 0, 0, 20, 0, 60, 255, 20, 0, 1, 60, 3, 0,1,
0, 0, 0, 0,
6144, 6144, 6144, 6144, 6144, 6144, 6144, 6144, 6144, 6144,
6144, 6144, 6144, 6144, 6144, 6144, 6144, 6144, 6144, 6144,
6144, 6144, 6144, 6144, 6144, 6144, 6144, 6144 };
		static readonly int[] DefTable2 =
		{ 0, 0, 2, 0,
5, 0, 60, 60, 50, -64, 0, 0, -64, -64, -64, -64, 4, 0, 85, 81,
73, 59, 52, 45, 38, 35, 70, 65, 55, 45, 40, 35, 30, 30, 81, 79,
68, 63, 57, 54, 50, 37,
0, 0, 0, 0, -64, 2, -64, 0, 0, 20, 0, 60, 255, 20, 0, 1, 60, 3, 0,
1, 0, 0, 0, 0,
6144, 6144, 6144, 6144, 6144, 6144, 6144, 6144, 6144, 6144,
6144, 6144, 6144, 6144, 6144, 6144, 6144, 6144, 6144, 6144,
6144, 6144, 6144, 6144, 6144, 6144, 6144, 6144 };
		static readonly int[] DefTable4 =
		{ 0, 0, 4, 0,
5, 0, 60, 60, 50, -64, 0, 0, -64, -64, -64, -64, 4, 0, 85, 81,
73, 59, 52, 45, 38, 35, 70, 65, 55, 45, 40, 35, 30, 30, 81, 79,
68, 63, 57, 54, 50, 37,
0, 0, 0, 0, -64, 2, -64, 0, 0, 20, 0, 60, 255, 20, 0, 1, 60, 3, 0,
1, 0, 0, 0, 0,
6144, 6144, 6144, 6144, 6144, 6144, 6144, 6144, 6144, 6144,
6144, 6144, 6144, 6144, 6144, 6144, 6144, 6144, 6144, 6144,
6144, 6144, 6144, 6144, 6144, 6144, 6144, 6144 };
		static readonly int[] DefTable5 =
		{ 0, 0, 5, 0,
5, 0, 60, 60, 50, -64, 0, 0, -64, -64, -64, -64, 4, 0, 85, 81,
73, 59, 52, 45, 38, 35, 70, 65, 55, 45, 40, 35, 30, 30, 81, 79,
68, 63, 57, 54, 50, 37,
0, 0, 0, 0, -64, 2, -64, 0, 0, 20, 0, 60, 255, 20, 0, 1, 60, 3, 0,
1, 0, 0, 0, 0,
6144, 6144, 6144, 6144, 6144, 6144, 6144, 6144, 6144, 6144,
6144, 6144, 6144, 6144, 6144, 6144, 6144, 6144, 6144, 6144,
6144, 6144, 6144, 6144, 6144, 6144, 6144, 6144 };
	}
}
