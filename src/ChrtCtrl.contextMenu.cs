/*
 * Routes each context menu item to the matching chart view action; the legend item toggles legend
 * visibility here instead.
 */
using System;
using System.Windows.Forms;

namespace TTR01U21
{
	public partial class ChrtCtrl : UserControl
	{
		#region Обработчики меню 
		private void toolStripZoomIn_Click(object sender, EventArgs e) { ZoomIn(); }
		private void toolStripZoomOut_Click(object sender, EventArgs e) { ZoomOut(); }
		private void toolStripLeft_Click(object sender, EventArgs e) { ShiftLeft(); }
		private void toolStripRight_Click(object sender, EventArgs e) { ShiftRight(); }
		private void toolStripMarker_Click(object sender, EventArgs e) { MarkerSwitch(); }
		private void toolStripExpand_Click(object sender, EventArgs e) { Expand(); }
		private void toolStripLegend_Click(object sender, EventArgs e) 
		{ 
			// Showing the legend again puts it back at its starting corner, wherever it was last
			// dragged.
			IsLegend = !IsLegend;
			if (IsLegend) RectLegend_TopLeft();
			this.Invalidate();
		}
		#endregion
	}
}
