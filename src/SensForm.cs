using System;
using System.Windows.Forms;

namespace TTR01U21
{
	public partial class SensForm : Form
	{
		private int Reg { get; set; }
		private int Bit { get; set; }
		private int Min { get; set; }
		private int Max { get; set; }
		private int Stp { get; set; }
		private int _val;
		internal int Val
		{
			get { return _val; }
			set
			{
				_val = value;
				string str = "";
				switch (Reg)
				{
					case 40803: str = SensCtrl.NinpToString(value); break;
					case 40804: str = SensCtrl.DinpToString(value & (1 << Bit)); break;
					case 40808: str = SensCtrl.TypTToString(value); break;
					case 40809:
					case 40810:
					case 40811:
					case 40812:
					case 40813:
					case 40814: str = SensCtrl.ZeroToString(value); break;
				}
				lbParam.Text = str;
			}
		}
		public SensForm(int reg, int bitnum, int val)
		{
			InitializeComponent();
			Reg = reg;
			Bit = bitnum;
			Val = val;
			Stp = 1;
			switch (reg)
			{
				case 40803: Min = 0; Max = 3; lbMess.Text = "Схема дискретных входов"; break;
				case 40804: lbMess.Text = String.Format("Вход D{0}", bitnum + 1); break;
				case 40808: Min = 0; Max = 1; lbMess.Text = "Тип датчиков температуры"; break;
				case 40809:
				case 40810:
				case 40811:
				case 40812:
				case 40813:
				case 40814:
					Min = -1000; Max = 1000; Stp = 10;
					lbMess.Text = String.Format("Смещение Т{0}, °С", reg - 40808);
					break;
			}
			this.MouseWheel += new MouseEventHandler(Change_MouseWheel);
		}
		// Значение по умолчанию: все параметры датчиков - нулевые
		public static int DefaultValue(int reg)
		{
			return 0;
		}
		private void btDown_Click(object sender, EventArgs e)
		{
			if (Reg == 40804) Val = Val & ~(1 << Bit);
			else Val = Math.Max(Val - Stp, Min);
		}
		private void btUp_Click(object sender, EventArgs e)
		{
			if (Reg == 40804) Val = Val | (1 << Bit);
			else Val = Math.Min(Val + Stp, Max);
		}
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
		private void Change_MouseWheel(object sender, MouseEventArgs e)
		{
			if (e.Delta < 0) btDown_Click(this, new EventArgs());
			else if (e.Delta > 0) btUp_Click(this, new EventArgs());
		}
	}
}
