/*
 * Base dialog for stepping one integer value. Buttons, arrow and plus/minus keys and the mouse
 * wheel all call btDown_Click or btUp_Click, which move Val by Stp and clamp it to Min..Max. Every
 * Val assignment refreshes lbParam through the overridable ValToString.
 */
using System;
using System.Windows.Forms;

namespace TTR01U21
{
	// Окно изменения параметра (как SettForm): общее для CommForm и SensForm
	public partial class ParamForm : Form
	{
		protected int Reg { get; set; }
		protected int Min { get; set; }
		protected int Max { get; set; }
		protected int Stp { get; set; }
		private int _val;
		internal int Val
		{
			get { return _val; }
			set
			{
				_val = value;
				// Subclasses must set Reg before the first Val assignment, because their
				// ValToString reads Reg.
				lbParam.Text = ValToString(value);
			}
		}
		public ParamForm()
		{
			InitializeComponent();
			// The default step is 1; subclass constructors run after this and may overwrite it.
			Stp = 1;
			this.MouseWheel += new MouseEventHandler(Change_MouseWheel);
		}
		// Строка значения параметра Reg
		protected virtual string ValToString(int value)
		{
			return value.ToString();
		}
		protected virtual void btDown_Click(object sender, EventArgs e)
		{
			// With Val 5, Stp 10 and Min 0, the result is max(-5, 0) = 0.
			Val = Math.Max(Val - Stp, Min);
		}
		protected virtual void btUp_Click(object sender, EventArgs e)
		{
			Val = Math.Min(Val + Stp, Max);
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
					// Marks these keys as input keys so KeyDown receives them instead of the form
					// using them for focus navigation.
					e.IsInputKey = true;
					break;
			}
		}
		private void Change_MouseWheel(object sender, MouseEventArgs e)
		{
			// Each wheel event moves one step whatever the size of Delta, and a Delta of 0 does
			// nothing.
			if (e.Delta < 0) btDown_Click(this, new EventArgs());
			else if (e.Delta > 0) btUp_Click(this, new EventArgs());
		}
	}
}
