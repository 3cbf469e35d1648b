using System.Windows.Forms;

namespace TTR01U21
{
	public partial class InfoForm : Form
	{
		// Текст пользователя (в приборе не больше 80 байт)
		internal string UserText
		{
			get { return tbText.Text; }
			set { tbText.Text = value == null ? "" : value.TrimEnd(); }
		}
		public InfoForm()
		{
			InitializeComponent();
		}
	}
}
