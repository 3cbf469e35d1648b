namespace TTR01U21
{
	partial class ChrtCtrl
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Код, автоматически созданный конструктором компонентов

		/// <summary>
		/// Требуемый метод для поддержки конструктора — не изменяйте 
		/// содержимое этого метода с помощью редактора кода.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.context = new System.Windows.Forms.ContextMenuStrip(this.components);
			System.Windows.Forms.ToolStripMenuItem toolStripZoomIn = new System.Windows.Forms.ToolStripMenuItem();
			System.Windows.Forms.ToolStripMenuItem toolStripZoomOut = new System.Windows.Forms.ToolStripMenuItem();
			System.Windows.Forms.ToolStripMenuItem toolStripExpand = new System.Windows.Forms.ToolStripMenuItem();
			System.Windows.Forms.ToolStripMenuItem toolStripLeft = new System.Windows.Forms.ToolStripMenuItem();
			System.Windows.Forms.ToolStripMenuItem toolStripRight = new System.Windows.Forms.ToolStripMenuItem();
			System.Windows.Forms.ToolStripMenuItem toolStripMarker = new System.Windows.Forms.ToolStripMenuItem();
			System.Windows.Forms.ToolStripMenuItem toolStripLegend = new System.Windows.Forms.ToolStripMenuItem();
			this.context.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolStripZoomIn
			// 
			toolStripZoomIn.ForeColor = System.Drawing.Color.Black;
			toolStripZoomIn.Image = global::TTR01U21.Properties.Resources.Zoom_In;
			toolStripZoomIn.Name = "toolStripMenuItem1";
			toolStripZoomIn.Size = new System.Drawing.Size(180, 22);
			toolStripZoomIn.Text = "увеличить \"+\"";
			toolStripZoomIn.Click += new System.EventHandler(this.toolStripZoomIn_Click);
			// 
			// toolStripZoomOut
			// 
			toolStripZoomOut.ForeColor = System.Drawing.Color.Black;
			toolStripZoomOut.Image = global::TTR01U21.Properties.Resources.Zoom_Out;
			toolStripZoomOut.Name = "toolStripMenuItem2";
			toolStripZoomOut.Size = new System.Drawing.Size(180, 22);
			toolStripZoomOut.Text = "уменьшить \"-\"";
			toolStripZoomOut.Click += new System.EventHandler(this.toolStripZoomOut_Click);
			// 
			// toolStripExpand
			// 
			toolStripExpand.ForeColor = System.Drawing.Color.Black;
			toolStripExpand.Image = global::TTR01U21.Properties.Resources.Size_Horz;
			toolStripExpand.Name = "toolStripMenuItem3";
			toolStripExpand.Size = new System.Drawing.Size(180, 22);
			toolStripExpand.Text = "полный размер";
			toolStripExpand.Click += new System.EventHandler(this.toolStripExpand_Click);
			// 
			// toolStripLeft
			// 
			toolStripLeft.ForeColor = System.Drawing.Color.Black;
			toolStripLeft.Image = global::TTR01U21.Properties.Resources.Arrow2_Left;
			toolStripLeft.Name = "toolStripMenuItem4";
			toolStripLeft.Size = new System.Drawing.Size(180, 22);
			toolStripLeft.Text = "влево \"←\"";
			toolStripLeft.Click += new System.EventHandler(this.toolStripLeft_Click);
			// 
			// toolStripRight
			// 
			toolStripRight.ForeColor = System.Drawing.Color.Black;
			toolStripRight.Image = global::TTR01U21.Properties.Resources.Arrow2_Right;
			toolStripRight.Name = "toolStripMenuItem5";
			toolStripRight.Size = new System.Drawing.Size(180, 22);
			toolStripRight.Text = "вправо \"→\"";
			toolStripRight.Click += new System.EventHandler(this.toolStripRight_Click);
			// 
			// toolStripMarker
			// 
			toolStripMarker.ForeColor = System.Drawing.Color.Black;
			toolStripMarker.Image = global::TTR01U21.Properties.Resources.Info;
			toolStripMarker.Name = "toolStripMenuItem6";
			toolStripMarker.Size = new System.Drawing.Size(180, 22);
			toolStripMarker.Text = "маркер \"Enter\" \"↑↓\"";
			toolStripMarker.Click += new System.EventHandler(this.toolStripMarker_Click);
			// 
			// toolStripLegend
			// 
			toolStripLegend.ForeColor = System.Drawing.Color.Black;
			toolStripLegend.Image = global::TTR01U21.Properties.Resources.Ok;
			toolStripLegend.Name = "toolStripMenuItem7";
			toolStripLegend.Size = new System.Drawing.Size(180, 22);
			toolStripLegend.Text = "легенда";
			toolStripLegend.Click += new System.EventHandler(this.toolStripLegend_Click);
			// 
			// context
			// 
			this.context.BackColor = System.Drawing.Color.WhiteSmoke;
			this.context.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            toolStripZoomIn,
            toolStripZoomOut,
            toolStripExpand,
            toolStripLeft,
            toolStripRight,
            toolStripMarker,
            toolStripLegend});
			this.context.Name = "context";
			this.context.Size = new System.Drawing.Size(181, 158);
			// 
			// ChrtCtrl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ContextMenuStrip = this.context;
			this.Name = "ChrtCtrl";
			this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.Chart_PreviewKeyDown);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Chart_MouseMove);
			this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.Chart_MouseDoubleClick);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Chart_MouseDown);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Chart_MouseUp);
			this.SizeChanged += new System.EventHandler(this.ChartControl_SizeChanged);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Chart_KeyDown);
			this.context.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

	}
}
