/*
 * Edits one communication setting in the shared ParamForm dialog. The constructor sets Reg, then
 * the range and caption for that register, and only then Val, because the Val setter formats
 * through ValToString, which reads Reg.
 */
using System;

namespace TTR01U21
{
	public class CommForm : ParamForm
	{
		public CommForm(int reg, int val)
		{
			Reg = reg;
			switch (reg)
			{
				case 40603: Min = 1; Max = 247; lbMess.Text = "Адрес Modbus"; break;
				case 40604: Min = 0; Max = 3; lbMess.Text = "Скорость связи, бит/сек"; break;
				case 40605: Min = 0; Max = 1; lbMess.Text = "Режим Modbus"; break;
				// For a register not listed here, Min and Max stay 0, so the up and down buttons
				// pin the value to 0.
				case 40606: Min = 1; Max = 10; lbMess.Text = "Пауза пакета, сек"; break;
			}
			// The initial value is shown as given and is not clamped to Min..Max here.
			Val = val;
		}
		protected override string ValToString(int value)
		{
			switch (Reg)
			{
				// Zero-pads to three digits, e.g. 7 gives "007".
				case 40603: return String.Format("{0:D3}", value);
				case 40604: return CommCtrl.BodeToString(value);
				case 40605: return CommCtrl.ModeToString(value);
				default: return value.ToString();
			}
		}
		// Значение по умолчанию: как в настройках связи программы
		public static int DefaultValue(int reg)
		{
			switch (reg)
			{
				case 40603: return 247;
				case 40606: return 1;
				// Registers 40604, 40605 and any unlisted register default to 0.
				default: return 0;
			}
		}
	}
}
