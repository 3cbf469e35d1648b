/*
 * Form whose only code builds its controls through InitializeComponent.
 */
using System.Windows.Forms;

namespace TTR01U21
{
	public partial class RngeForm : Form
	{
		public RngeForm()
		{
			InitializeComponent();
		}
	}
}
