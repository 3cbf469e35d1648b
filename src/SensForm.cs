/*
 * Edits one sensor setting in the ParamForm dialog. Reg and Bit are set before Val so that
 * ValToString can format the value. Register 40804 is a bit mask in which the buttons set or clear
 * only bit Bit.
 */
using System;

namespace TTR01U21
{
	public class SensForm : ParamForm
	{
		private int Bit { get; set; }
		public SensForm(int reg, int bitnum, int val)
		{
			Reg = reg;
			Bit = bitnum;
			switch (reg)
			{
				case 40803: Min = 0; Max = 3; lbMess.Text = "Схема дискретных входов"; break;
				// Min and Max stay 0 here, which is harmless because the overridden buttons never
				// clamp. The caption counts from 1, so bitnum 0 shows "D1".
				case 40804: lbMess.Text = String.Format("Вход D{0}", bitnum + 1); break;
				case 40808: Min = 0; Max = 1; lbMess.Text = "Тип датчиков температуры"; break;
				case 40809:
				case 40810:
				case 40811:
				case 40812:
				case 40813:
				case 40814:
					// Stepping by 10 from 995 gives min(1005, 1000) = 1000.
					Min = -1000; Max = 1000; Stp = 10;
					// Register 40809 shows T1, and 40814 shows T6.
					lbMess.Text = String.Format("Смещение Т{0}, °С", reg - 40808);
					break;
			}
			Val = val;
		}
		protected override string ValToString(int value)
		{
			switch (Reg)
			{
				case 40803: return SensCtrl.NinpToString(value);
				// Only the selected bit is passed, e.g. with Bit 2 the argument is 0 or 4.
				case 40804: return SensCtrl.DinpToString(value & (1 << Bit));
				case 40808: return SensCtrl.TypTToString(value);
				case 40809:
				case 40810:
				case 40811:
				case 40812:
				case 40813:
				case 40814: return SensCtrl.ZeroToString(value);
				default: return "";
			}
		}
		// Значение по умолчанию: все параметры датчиков - нулевые
		public static int DefaultValue(int reg)
		{
			// Returns 0 for every register.
			return 0;
		}
		// Вход 40804: кнопки замыкают и размыкают только свой бит
		protected override void btDown_Click(object sender, EventArgs e)
		{
			// Clears only bit Bit, e.g. Val 6 (binary 110) with Bit 1 becomes 4. Keys and the
			// wheel also reach this override.
			if (Reg == 40804) Val = Val & ~(1 << Bit);
			else base.btDown_Click(sender, e);
		}
		protected override void btUp_Click(object sender, EventArgs e)
		{
			if (Reg == 40804) Val = Val | (1 << Bit);
			else base.btUp_Click(sender, e);
		}
	}
}
