using System;
using System.Windows.Forms;

namespace TTR01U21
{
	public partial class CommForm : Form
	{
		private int Reg { get; set; }
		private int Min { get; set; }
		private int Max { get; set; }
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
					case 40603: str = String.Format("{0:D3}", value); break;
					case 40604: str = CommCtrl.BodeToString(value); break;
					case 40605: str = CommCtrl.ModeToString(value); break;
					case 40606: str = value.ToString(); break;
				}
				lbParam.Text = str;
			}
		}
		public CommForm(int reg, int val)
		{
			InitializeComponent();
			Reg = reg;
			Val = val;
			switch (reg)
			{
				case 40603: Min = 1; Max = 247; lbMess.Text = "Адрес Modbus"; break;
				case 40604: Min = 0; Max = 3; lbMess.Text = "Скорость связи, бит/сек"; break;
				case 40605: Min = 0; Max = 1; lbMess.Text = "Режим Modbus"; break;
				case 40606: Min = 1; Max = 10; lbMess.Text = "Пауза пакета, сек"; break;
			}
			this.MouseWheel += new MouseEventHandler(Change_MouseWheel);
		}
		// Значение по умолчанию: как в настройках связи программы
		public static int DefaultValue(int reg)
		{
			switch (reg)
			{
				case 40603: return 247;
				case 40606: return 1;
				default: return 0;
			}
		}
		private void btDown_Click(object sender, EventArgs e)
		{
			Val = Math.Max(Val - 1, Min);
		}
		private void btUp_Click(object sender, EventArgs e)
		{
			Val = Math.Min(Val + 1, Max);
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
