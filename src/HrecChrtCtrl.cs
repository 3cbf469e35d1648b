/*
 * Draws a step chart of eight value series over a time-ordered list of records in a WinForms user
 * control. The view can be zoomed and scrolled, a draggable legend toggles series on and off, and
 * a movable marker shows the values at one record. NewChartData loads and sorts DataTable rows,
 * fills gaps into DataList, and calls MakeChartData, which recomputes the Y range and first X tick
 * before invalidating. OnPaint then renders from that shared state. Xmin and Xmax bound the
 * visible half-open index window that every zoom, shift, marker and draw method reads. Legend
 * clicks are hit-tested against MouseRect, which DrawLegend rebuilds on each paint.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Data;

namespace TTR01U21
{
    public class HrecChrtCtrl : UserControl
    {
        /// <summary>
        /// Sentinel for a missing value. Null database columns are stored as this, and every
        /// drawing and range step skips values that are not greater than it.
        /// </summary>
        private const int TERR = -64;
        /// <summary>
        /// Pixel margins around the plot area, applied in OnPaint. The left and right margins leave
        /// room for Y labels, the bottom one for X labels.
        /// </summary>
        private const int MarginL = 40;
        private const int MarginR = 40;
        private const int MarginT = 5;
        private const int MarginB = 20;

        private System.ComponentModel.IContainer components;
        private ContextMenuStrip context;

        /// <summary>
        /// Parallel per-series arrays indexed 0..7, matching the order of each record's T array.
        /// They hold the visible flag, line colour and legend caption.
        /// </summary>
        bool[] chkBoxs = new bool[8];
        Color[] clrBoxs = new Color[8];
        string[] txtBoxs = new string[8];

        /// <summary>
        /// Records in ascending DT order, with placeholder records inserted where NewChartData
        /// finds gaps, so one index is one X step.
        /// </summary>
        List<HrecChartDataStruct> DataList = new List<HrecChartDataStruct>();

        /// <summary>
        /// Visible window over DataList as a half-open range [Xmin, Xmax).
        /// </summary>
        int Xmin, Xmax;
        /// <summary>
        /// SC is the window width in records. YMax, YMin and YTick come from UpdateYLimits;
        /// StartXTick and EveryXTick come from Update_StartXTick.
        /// </summary>
        int SC, YMax, YMin, YTick, StartXTick, EveryXTick;
        /// <summary>
        /// Pixels per record (CWf) and per Y unit (CHf), recomputed at the start of each OnPaint.
        /// </summary>
        float CWf, CHf;

        /// <summary>
        /// Legend box in control coordinates. It is moved by dragging and reset to its default
        /// corner by RectLegend_TopLeft.
        /// </summary>
        RectangleF RectLegend = new RectangleF(42f, 7f, 304f, 21f);
        bool IsLegendCaptured = false;
        bool IsLegend = true;

        RectangleF ChartPA = new RectangleF();

        Point PointLegendCaptured = new Point();

        /// <summary>
        /// Legend circle bounds by series index. DrawLegend fills this list and UpdateCheckBoxes
        /// reads it, so clicks only work after at least one paint.
        /// </summary>
        List<RectangleF> MouseRect = new List<RectangleF>();

        /// <summary>
        /// DataList index of the marker line. It is only drawn while IsMarkerEnable is set and the
        /// index lies inside the window.
        /// </summary>
        int MarkerX = 0;
        bool IsMarkerEnable = false;
        bool IsMarkerCaptured = false;

        public HrecChrtCtrl()
        {
            for (int i = 0; i < 8; i++)
                chkBoxs[i] = true;

            txtBoxs[0] = "TA"; clrBoxs[0] = Color.Black;
            txtBoxs[1] = "T1"; clrBoxs[1] = Color.Blue;
            txtBoxs[2] = "T2"; clrBoxs[2] = Color.Green;
            txtBoxs[3] = "T3"; clrBoxs[3] = Color.Tomato;
            txtBoxs[4] = "T4"; clrBoxs[4] = Color.Orange;
            txtBoxs[5] = "TB"; clrBoxs[5] = Color.Black;
            txtBoxs[6] = "T5"; clrBoxs[6] = Color.MediumBlue;
            txtBoxs[7] = "T6"; clrBoxs[7] = Color.DarkOrange;

            InitializeComponent();

            // Double buffering with all painting in WM_PAINT stops the chart flickering on the
            // frequent Invalidate calls from dragging and key repeat.
            SetStyle(
                  ControlStyles.UserPaint
                | ControlStyles.SupportsTransparentBackColor
                | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer
                , true);

            // The wheel handler is wired here, next to the designer-style wiring in
            // InitializeComponent.
            MouseWheel += new MouseEventHandler(Chart_MouseWheel);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the context menu, whose items call the same zoom, shift, marker, expand and
        /// legend actions as the keys. It also wires the mouse, key and resize handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.context = new ContextMenuStrip(this.components);
            ToolStripMenuItem tsZoomIn = new ToolStripMenuItem();
            ToolStripMenuItem tsZoomOut = new ToolStripMenuItem();
            ToolStripMenuItem tsExpand = new ToolStripMenuItem();
            ToolStripMenuItem tsLeft = new ToolStripMenuItem();
            ToolStripMenuItem tsRight = new ToolStripMenuItem();
            ToolStripMenuItem tsMarker = new ToolStripMenuItem();
            ToolStripMenuItem tsLegend = new ToolStripMenuItem();
            this.context.SuspendLayout();
            this.SuspendLayout();
            // 
            // context
            // 
            this.context.BackColor = Color.WhiteSmoke;
            this.context.Items.AddRange(new ToolStripItem[] {
                tsZoomIn,
                tsZoomOut,
                tsExpand,
                tsLeft,
                tsRight,
                tsMarker,
                tsLegend});
            this.context.Name = "context";
            this.context.Size = new Size(181, 156);
            // 
            // tsZoomIn
            // 
            tsZoomIn.ForeColor = Color.Black;
            tsZoomIn.Image = TTR01U21.Properties.Resources.Zoom_In;
            tsZoomIn.Name = "toolStripMenuItem1";
            tsZoomIn.Size = new Size(180, 22);
            tsZoomIn.Text = "увеличить \"+\"";
            tsZoomIn.Click += new EventHandler(this.tsZoomIn_Click);
            // 
            // tsZoomOut
            // 
            tsZoomOut.Image = TTR01U21.Properties.Resources.Zoom_Out;
            tsZoomOut.Name = "toolStripMenuItem2";
            tsZoomOut.Size = new Size(180, 22);
            tsZoomOut.Text = "уменьшить\"-\"";
            tsZoomOut.Click += new EventHandler(this.tsZoomOut_Click);
            // 
            // tsExpand
            // 
            tsExpand.ForeColor = Color.Black;
            tsExpand.Image = TTR01U21.Properties.Resources.Size_Horz;
            tsExpand.Name = "toolStripMenuItem3";
            tsExpand.Size = new Size(180, 22);
            tsExpand.Text = "полный размер";
            tsExpand.Click += new EventHandler(this.tsExpand_Click);
            // 
            // tsLeft
            // 
            tsLeft.ForeColor = Color.Black;
            tsLeft.Image = TTR01U21.Properties.Resources.Arrow2_Left;
            tsLeft.Name = "toolStripMenuItem4";
            tsLeft.Size = new Size(180, 22);
            tsLeft.Text = "влево \"←\"";
            tsLeft.Click += new EventHandler(this.tsLeft_Click);
            // 
            // tsRight
            // 
            tsRight.Image = TTR01U21.Properties.Resources.Arrow2_Right;
            tsRight.Name = "toolStripMenuItem5";
            tsRight.Size = new Size(180, 22);
            tsRight.Text = "вправо \"→\"";
            tsRight.Click += new EventHandler(this.tsRight_Click);
            // 
            // tsMarker
            // 
            tsMarker.ForeColor = Color.Black;
            tsMarker.Image = TTR01U21.Properties.Resources.Info;
            tsMarker.Name = "toolStripMenuItem6";
            tsMarker.Size = new Size(180, 22);
            tsMarker.Text = "маркер \"Enter\" \"↑↓\"";
            tsMarker.Click += new EventHandler(this.tsMarker_Click);
            // 
            // tsLegend
            // 
            tsLegend.ForeColor = Color.Black;
            tsLegend.Image = TTR01U21.Properties.Resources.Ok;
            tsLegend.Name = "toolStripMenuItem7";
            tsLegend.Padding = new Padding(0);
            tsLegend.Size = new Size(180, 20);
            tsLegend.Text = "легенда";
            tsLegend.Click += new EventHandler(this.tsLegend_Click);
            // 
            // HrecChrtCtrl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.WhiteSmoke;
            this.ContextMenuStrip = this.context;
            this.ForeColor = Color.Black;
            this.Name = "HrecChrtCtrl";
            this.PreviewKeyDown += new PreviewKeyDownEventHandler(this.Chart_PreviewKeyDown);
            this.MouseMove += new MouseEventHandler(this.Chart_MouseMove);
            this.MouseDoubleClick += new MouseEventHandler(this.Chart_MouseDoubleClick);
            this.MouseDown += new MouseEventHandler(this.Chart_MouseDown);
            this.MouseUp += new MouseEventHandler(this.Chart_MouseUp);
            this.SizeChanged += new EventHandler(this.Chart_SizeChanged);
            this.KeyDown += new KeyEventHandler(this.Chart_KeyDown);
            this.context.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        void SwitchCheckBox(int i)
        {
            chkBoxs[i] = !chkBoxs[i];
        }

        /// <summary>
        /// Packs the visibility flags into a bit mask, with bit i set for series i. For example,
        /// only series 0 and 2 visible gives 1 | 4 = 5.
        /// </summary>
        public int GetChrtChk()
        {
            int V = 0, j = 1;
            for (int i = 0; i < 8; i++)
            {
                if (chkBoxs[i]) V |= j;
                j <<= 1;
            }
            return V;
        }

        /// <summary>
        /// Inverse of GetChrtChk. Only the low eight bits are read, and it does not repaint or
        /// recompute the Y range itself.
        /// </summary>
        public void SetChrtChk(int chk)
        {
            int j = 1;
            for (int i = 0; i < 8; i++)
            {
                chkBoxs[i] = 0 != (chk & j);
                j <<= 1;
            }
        }

        /// <summary>
        /// Resets the window and the marker and legend drag state. The Y range and tick values are
        /// left until MakeChartData recomputes them.
        /// </summary>
        public void ClearData()
        {
            DataList.Clear();

            Xmin = 0;
            Xmax = 0;

            MarkerX = 0;
            IsMarkerEnable = false;

            IsLegendCaptured = false;
            IsMarkerCaptured = false;
        }

        /// <summary>
        /// Comparison for List.Sort that orders records by DT ascending, returning 0 for equal
        /// keys.
        /// </summary>
        public static int CompareHrecChartDataStruct(HrecChartDataStruct sx, HrecChartDataStruct sy)
        {
            int x = sx.DT;
            int y = sy.DT;
            int ret = 0;
            if (x < y) ret = -1;
            if (x > y) ret = 1;
            return ret;
        }

        /// <summary>
        /// Replaces the chart data. Columns that are null or not boxed ints become TERR, and the
        /// "Date" column must be an int or the cast throws.
        /// </summary>
        public void NewChartData(DataTable dTable)
        {
            ClearData();

            List<HrecChartDataStruct> tmpList = new List<HrecChartDataStruct>();

            // Rows are read from last to first, but the Sort below fixes the final order anyway.
            for (int i = dTable.Rows.Count; i > 0; i--)
            {
                DataRow row = dTable.Rows[i - 1];

                int[] t = new int[8];
                t[0] = (row["TAav"] as int?) == null ? TERR : (int)row["TAav"];
                t[1] = (row["T1av"] as int?) == null ? TERR : (int)row["T1av"];
                t[2] = (row["T2av"] as int?) == null ? TERR : (int)row["T2av"];
                t[3] = (row["T3av"] as int?) == null ? TERR : (int)row["T3av"];
                t[4] = (row["T4av"] as int?) == null ? TERR : (int)row["T4av"];
                t[5] = (row["TBav"] as int?) == null ? TERR : (int)row["TBav"];
                t[6] = (row["T5av"] as int?) == null ? TERR : (int)row["T5av"];
                t[7] = (row["T6av"] as int?) == null ? TERR : (int)row["T6av"];

                tmpList.Add(new HrecChartDataStruct((int)row["Date"], t));
            }

            tmpList.Sort(CompareHrecChartDataStruct);

            // h holds the DT expected for the next record. Zero marks that the first record has
            // not been taken yet.
            int h = 0;
            foreach (HrecChartDataStruct s in tmpList)
            {
                if (h == 0)
                {
                    h = s.DT;
                    DataList.Add(new HrecChartDataStruct(h, s.T));
                    h = DTime.IncrementHour(h);
                    continue;
                }
                // Compares DT values with their low 11 bits cleared. While the expected h, masked
                // and raised by 2048, is still at or below the next real record's masked DT, a
                // placeholder record for h is added so gaps show as empty steps.
                while (((h & ~2047) + 2048) <= (s.DT & ~2047))
                {
                    DataList.Add(new HrecChartDataStruct(h));
                    h = DTime.IncrementHour(h);
                }
                // Resynchronises h to the real record's DT, so a duplicate or out-of-step DT does
                // not shift later records.
                h = s.DT;
                DataList.Add(new HrecChartDataStruct(h, s.T));
                h = DTime.IncrementHour(h);
            }
            Xmin = 0;
            Xmax = DataList.Count;

            MakeChartData();
        }

        /// <summary>
        /// Required after any change to Xmin or Xmax, because both the Y limits and the tick start
        /// depend on the window.
        /// </summary>
        private void MakeChartData()
        {
            UpdateYLimits();
            Update_StartXTick();
            Invalidate();
        }

        /// <summary>
        /// Finds the min and max of all visible, valid values in the window, then pads the range by
        /// a step chosen from its spread. For example, min 12 and max 40 give a spread of 28, step
        /// 2, YMin 10 and YMax 42.
        /// </summary>
        private void UpdateYLimits()
        {
            SC = Xmax - Xmin;
            int TMax = -128;
            int TMin = 255;
            // With no visible valid values, TMax stays -128 and TMin 255, so TD is negative and
            // the step becomes 1.
            int TC = TERR;
            for (int i = Xmin; i < Xmax; i++)
            {
                HrecChartDataStruct CH = DataList[i];
                for (int m = 0; m < 8; m++)
                {
                    TC = CH.T[m];

                    if (TC > TERR && chkBoxs[m])
                    {
                        if (TC < TMin) TMin = TC;
                        if (TC > TMax) TMax = TC;
                    }
                }
            }

            int T10 = 10;
            int TD = TMax - TMin;

            if (TD <= 10) T10 = 1;
            else
            if (TD <= 30) T10 = 2;
            else
            if (TD <= 50) T10 = 5;
            else
                T10 = 10;

            YMax = TMax + T10;
            YMin = TMin - T10;
            YTick = T10;
        }

        /// <summary>
        /// Chooses the X label spacing in records from the window width, then finds the first
        /// record in the window whose hh is a multiple of it. For example, SC 100 gives H 12. If no
        /// record matches, StartXTick keeps its previous value.
        /// </summary>
        private void Update_StartXTick()
        {
            int H = 1;
            if (SC <= 12) H = 1;
            else
            if (SC <= 24) H = 2;
            else
            if (SC <= 48) H = 4;
            else
            if (SC <= 72) H = 6;
            else
            if (SC <= 96) H = 8;
            else
            if (SC <= 120) H = 12;
            else
            if (SC <= 168) H = 24;
            else
            if (SC <= 480) H = 48;
            else
            if (SC <= 864) H = 72;
            else
            if (SC <= 1440) H = 96;
            else
                H = 192;

            EveryXTick = H;
            for (int i = Xmin; i < Xmax; i++)
            {
                if ((DataList[i].hh % H) == 0)
                {
                    StartXTick = i;
                    return;
                }
            }
        }

        private void Expand()
        {
            Xmin = 0;
            Xmax = DataList.Count;
            MakeChartData();
        }

        /// <summary>
        /// Halves the window around the marker, or around the centre if no marker is shown, and
        /// clamps it to the data. Windows of 16 records or fewer are not zoomed. For example,
        /// [0,40) with centre 20 becomes [10,30).
        /// </summary>
        private void ZoomIn()
        {
            int SC = Xmax - Xmin;
            if (SC > 16)
            {
                int Xc = IsMarkerEnable ? MarkerX : (Xmax + Xmin) / 2;
                Xmin = Xc - SC / 4;
                if (Xmin < 0) Xmin = 0;
                Xmax = Xmin + SC / 2;
                if (Xmax > DataList.Count)
                {
                    Xmax = DataList.Count;
                    Xmin = Xmax - SC / 2;
                }
                MakeChartData();
            }
        }

        /// <summary>
        /// Doubles the window around the marker or centre, clamped to the data. When the doubled
        /// width would exceed the record count, the full range is shown instead. For example,
        /// [40,60) in 100 records becomes [30,70).
        /// </summary>
        private void ZoomOut()
        {
            int SC = Xmax - Xmin;
            int Count = DataList.Count;
            if ((SC * 2) <= Count)
            {
                int Xc = IsMarkerEnable ? MarkerX : (Xmax + Xmin) / 2;
                Xmin = Xc - SC;
                if (Xmin < 0) Xmin = 0;
                Xmax = Xmin + SC * 2;
                if (Xmax > Count)
                {
                    Xmax = Count;
                    Xmin = Count - SC * 2;
                }
            }
            else
            {
                Xmin = 0; Xmax = Count;
            }
            MakeChartData();
        }

        /// <summary>
        /// Moves the window one record left and pulls the marker back inside if it falls off the
        /// right edge.
        /// </summary>
        private void ShiftLeft()
        {
            if (Xmin > 0)
            {
                Xmin--; Xmax--;
                if (MarkerX >= Xmax) MarkerX = Xmax - 1;
                MakeChartData();
            }
        }

        private void ShiftRight()
        {
            // Moves right only while Xmax is below Count - 1, then pulls the marker inside if it
            // falls off the left edge.
            if (Xmax < DataList.Count - 1)
            {
                Xmin++; Xmax++;
                if (MarkerX < Xmin) MarkerX = Xmin;
                MakeChartData();
            }
        }

        private void RectLegend_TopLeft()
        {
            RectLegend.X = 42f;
            RectLegend.Y = 7f;
        }

        /// <summary>
        /// Maps a record index and value to pixels, with Y flipped so larger values sit higher. For
        /// example, ChartPA.X 40, Xmin 10, CWf 5 and x 12 give X = 50.
        /// </summary>
        private PointF Chart2D(int x, int y)
        {
            PointF p = new PointF();
            p.X = ChartPA.X + (x - Xmin) * CWf;
            p.Y = ChartPA.Bottom - (y - YMin) * CHf;
            return p;
        }

        /// <summary>
        /// Draws each series as steps: a horizontal segment from i to i+1 at the value, plus a
        /// vertical joint from the previous value when that value was valid. Series are drawn from
        /// 7 down to 0, so lower indices end up on top.
        /// </summary>
        private void DrawChart(Graphics g)
        {
            int[] Told = new int[8];
            for (int n = 0; n < 8; n++) Told[n] = TERR;
            for (int i = Xmin; i < Xmax; i++)
            {
                HrecChartDataStruct CH = DataList[i];
                int T = TERR;
                for (int t = 7; t >= 0; t--) // t=7..0, t=0:TA t=1:T1 t=2:T2 t=3:T3 t=4:T4 t=5:TB t=6:T5 t=7:T6
                {
                    T = CH.T[t];

                    if (chkBoxs[t] && T > TERR)
                    {
                        using (Pen pen = new Pen(clrBoxs[t], 2.5f))
                        {
                            if (Told[t] > TERR)
                                g.DrawLine(pen, Chart2D(i, Told[t]), Chart2D(i, T));
                            g.DrawLine(pen, Chart2D(i, T), Chart2D(i + 1, T));
                        }
                    }
                    // Updated even for hidden or missing values, so a gap breaks the vertical
                    // joint into the next valid value.
                    Told[t] = T;
                }
            }
        }

        /// <summary>
        /// StartCT counts records since the last label. It restarts at StartXTick, so a grid line
        /// and a date label appear at StartXTick and then every EveryXTick records.
        /// </summary>
        private void DrawXTick(Graphics g)
        {
            int StartCT = 0;
            for (int i = Xmin; i < Xmax; i++)
            {
                HrecChartDataStruct CH = DataList[i];

                if (i == StartXTick) StartCT = 0;
                if ((i >= StartXTick) && (StartCT == 0))
                {
                    using (Pen pen = new Pen(Color.LightGray, 1.0f))
                    {
                        pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                        g.DrawLine(pen, Chart2D(i, YMax), Chart2D(i, YMin));
                        StringFormat sf = new StringFormat();
                        sf.Alignment = StringAlignment.Center;
                        g.DrawString(String.Format("{0:D2} {1} {2:D2}ч", CH.DD, DTime.FromMonth(CH.MM), CH.hh),
                            Font, Brushes.Black, Chart2D(i, YMin), sf);
                    }
                }

                if (++StartCT == EveryXTick) StartCT = 0;
            }
        }

        /// <summary>
        /// Grid lines sit at multiples of YTick anchored at zero, and only those strictly between
        /// YMin and YMax are drawn. The first loop goes up from 0 and the second goes down from
        /// -YTick. For example, YTick 2 with a range of 10..42 gives lines at 12 through 40.
        /// </summary>
        private void DrawYTick(Graphics g)
        {
            using (Pen pen = new Pen(Color.LightGray, 1.0f))
            {
                pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                StringFormat sf = new StringFormat();
                sf.Alignment = StringAlignment.Near;
                for (int T = 0; T < YMax; T += YTick)
                {
                    if (T > YMin)
                    {
                        g.DrawLine(pen, Chart2D(Xmin, T), Chart2D(Xmax, T));
                        String s = T.ToString();
                        // Subtracting the measured text size moves the label up and left, so it
                        // ends at the axis just above the line.
                        g.DrawString(s, Font, Brushes.Black, Chart2D(Xmin, T) - g.MeasureString(s, Font), sf);
                    }
                }
                for (int T = -YTick; T > YMin; T -= YTick)
                {
                    if (T > YMin)
                    {
                        g.DrawLine(pen, Chart2D(Xmin, T), Chart2D(Xmax, T));
                        String s = T.ToString();
                        g.DrawString(s, Font, Brushes.Black, Chart2D(Xmin, T) - g.MeasureString(s, Font), sf);
                    }
                }
            }
        }

        /// <summary>
        /// Scans the window for MarkerX, so a marker outside [Xmin, Xmax) is not drawn. At the
        /// marker it draws a dashed line, a date box centred on the bottom edge, and a value mark
        /// for each visible valid series.
        /// </summary>
        private void DrawMarker(Graphics g)
        {
            for (int i = Xmin; i < Xmax; i++)
            {
                HrecChartDataStruct CH = DataList[i];
                if (IsMarkerEnable && (i == MarkerX))
                {
                    String s = String.Format("{0:D2} {1} {2:D2}ч", CH.DD, DTime.FromMonth(CH.MM), CH.hh);
                    using (Pen pen = new Pen(Color.DarkBlue, 1.5f))
                    {
                        pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                        StringFormat sf = new StringFormat();
                        sf.Alignment = StringAlignment.Near;

                        g.DrawLine(pen, Chart2D(MarkerX, YMax), Chart2D(MarkerX, YMin));
                        pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                        SizeF sz = g.MeasureString(s, Font);
                        PointF pf = Chart2D(MarkerX, YMin);
                        pf.X -= sz.Width / 2f;
                        pf.Y -= sz.Height;
                        g.DrawRectangle(pen, pf.X, pf.Y, sz.Width, sz.Height);
                        g.FillRectangle(Brushes.WhiteSmoke, pf.X, pf.Y, sz.Width, sz.Height);
                        g.DrawString(s, Font, Brushes.Black, pf, sf);
                    }
                    for (int m = 7; m >= 0; m--)
                    {
                        int T = CH.T[m];
                        if (chkBoxs[m] && T > TERR)
                        {
                            DrawMark(g, clrBoxs[m], i, T);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Circles the point with a 6-pixel ring and puts its value in a boxed label up and to the
        /// right of it.
        /// </summary>
        private void DrawMark(Graphics g, Color clr, int x, int T)
        {
            PointF pf = Chart2D(x, T);
            using (Pen pen = new Pen(clr, .5f))
            {

                g.DrawEllipse(pen, pf.X - 3f, pf.Y - 3f, 6f, 6f);
                String s = String.Format("{0}", T);
                SizeF sz = g.MeasureString(s, Font);
                pf += new SizeF(4f, -4f - sz.Height);
                g.DrawRectangle(pen, pf.X, pf.Y, sz.Width, sz.Height);
                g.FillRectangle(Brushes.WhiteSmoke, pf.X, pf.Y, sz.Width, sz.Height);
                g.DrawString(s, Font, Brushes.Black, pf);
            }
        }

        /// <summary>
        /// Lays out the eight entries 38 pixels apart inside RectLegend. A filled circle means the
        /// series is visible and an outline means it is hidden. Each circle's bounds are recorded
        /// in MouseRect for hit-testing.
        /// </summary>
        private void DrawLegend(Graphics g)
        {
            MouseRect.Clear();
            float XC = RectLegend.X;
            float YC = RectLegend.Y;
            float DC = 38f;
            g.FillRectangle(Brushes.WhiteSmoke, RectLegend.X, RectLegend.Y, RectLegend.Width, RectLegend.Height);
            g.DrawRectangle(Pens.Black, RectLegend.X, RectLegend.Y, RectLegend.Width, RectLegend.Height);
            XC += 3f; YC += 3f;
            for (int i = 0; i < 8; i++)
            {
                SizeF sz = g.MeasureString(txtBoxs[i], Font);
                PointF pf1 = new PointF(XC, YC);
                RectangleF rf = new RectangleF(pf1, new SizeF(sz.Height, sz.Height));
                MouseRect.Add(rf);
                using (SolidBrush b = new SolidBrush(clrBoxs[i]))
                {
                    if (chkBoxs[i])
                    {
                        g.FillEllipse(b, rf);
                    }
                    else
                    {
                        using (Pen pen = new Pen(b))
                        {
                            g.DrawEllipse(pen, rf);
                        }
                    }
                    pf1.X += sz.Height;
                    g.DrawString(txtBoxs[i], Font, b, pf1);
                }
                XC += DC;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Layout is recomputed on every paint, so resizing only needs an Invalidate. The scale
            // divisions are float, so an SC of zero does not throw, and the data layers are
            // skipped then.
            ChartPA = new RectangleF(MarginL, MarginT, Width - MarginL - MarginR, Height - MarginB - MarginT);

            CWf = ChartPA.Width / SC;
            CHf = ChartPA.Height / (YMax - YMin);

            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.HighQuality;
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            g.FillRectangle(Brushes.LightGoldenrodYellow, ChartPA);
            g.DrawRectangle(Pens.Black, ChartPA.X, ChartPA.Y, ChartPA.Width, ChartPA.Height);

            if (SC > 0)
            {
                DrawChart(g);
                DrawYTick(g);
                DrawXTick(g);
                DrawMarker(g);
            }

            if (IsLegend) DrawLegend(g);
        }

        private void Chart_SizeChanged(object sender, EventArgs e)
        {
            Invalidate();
        }

        /// <summary>
        /// Point-in-rectangle test against the current legend position.
        /// </summary>
        private bool IsInRectLegend(Point pt)
        {
            GraphicsPath gpath = new GraphicsPath();
            gpath.AddRectangle(RectLegend);
            return gpath.IsVisible(pt);
        }

        /// <summary>
        /// Turns the marker on at the clicked record if it is off, and off otherwise. For example,
        /// a click 200 pixels into a 400-pixel plot with Xmin 0 and SC 100 sets MarkerX to 50. A
        /// click outside the plot enables the marker at its old index.
        /// </summary>
        private void Chart_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (!IsMarkerEnable && SC > 0)
            {
                IsMarkerEnable = true;
                float x = e.Location.X - ChartPA.X;
                if (x > 0f && x < ChartPA.Width)
                    MarkerX = (int)(Xmin + x * SC / ChartPA.Width);
            }
            else
                IsMarkerEnable = false;
            Invalidate();
        }

        /// <summary>
        /// A left press takes focus so the arrow keys reach KeyDown. The legend wins over the
        /// marker. The marker is grabbed when the press is within 1/64 of the plot width of it, for
        /// example 10 pixels on a 640-pixel plot.
        /// </summary>
        private void Chart_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (CanSelect) Select();
                if (IsInRectLegend(e.Location))
                {
                    IsLegendCaptured = true;
                    PointLegendCaptured = e.Location;
                    return;
                }
                if (IsMarkerEnable)
                {
                    float x = e.Location.X - ChartPA.X;
                    float mx = x / ChartPA.Width;
                    float xm = (float)(MarkerX - Xmin) / SC;
                    IsMarkerCaptured = (Math.Abs(mx - xm) < 1.0 / 64.0);
                }
            }
        }

        private void Chart_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (IsMarkerEnable && IsMarkerCaptured)
                {
                    float x = e.Location.X - ChartPA.X;
                    if (x >= 0 && x <= ChartPA.Width)
                    {
                        // Clamped to Xmax - 1, because x equal to the full width maps to Xmax,
                        // which is outside the half-open window.
                        MarkerX = (int)(Xmin + x * SC / ChartPA.Width);
                        if (MarkerX >= Xmax) MarkerX = Xmax - 1;
                        Invalidate();
                    }
                }

                if (IsLegendCaptured)
                {
                    // Moves the legend by the delta since the previous move event, then stores the
                    // new point as the reference.
                    PointF p = e.Location;
                    p.X -= PointLegendCaptured.X;
                    p.Y -= PointLegendCaptured.Y;
                    PointLegendCaptured = e.Location;
                    RectLegend.X += p.X;
                    RectLegend.Y += p.Y;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Ends any drag, and toggles a series when the release lands on a legend circle, including
        /// at the end of a legend drag.
        /// </summary>
        private void Chart_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                IsMarkerCaptured = false;
                IsLegendCaptured = false;
                UpdateCheckBoxes(e.Location);
            }
        }

        /// <summary>
        /// Arrow keys and Return would otherwise be taken for focus navigation or dialog acceptance
        /// and never reach KeyDown.
        /// </summary>
        private void Chart_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Up
                || e.KeyCode == Keys.Down
                || e.KeyCode == Keys.Left
                || e.KeyCode == Keys.Right
                || e.KeyCode == Keys.Return)
            {
                e.IsInputKey = true;
            }
        }

        private void Chart_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys step the marker only when it is shown and not being dragged. Up and PageUp move
            // it to higher indices, Down and PageDown to lower ones, and Home and End jump to the
            // last and first visible record.
            if (IsMarkerEnable && !IsMarkerCaptured)
            {
                switch (e.KeyCode)
                {
                    case Keys.Down:
                        MarkerX--;
                        if (MarkerX < Xmin) MarkerX = Xmin;
                        break;
                    case Keys.Up:
                        MarkerX++;
                        if (MarkerX >= Xmax) MarkerX = Xmax - 1;
                        break;
                    case Keys.PageDown:
                        MarkerX -= 10;
                        if (MarkerX < Xmin) MarkerX = Xmin;
                        break;
                    case Keys.PageUp:
                        MarkerX += 10;
                        if (MarkerX >= Xmax) MarkerX = Xmax - 1;
                        break;
                    case Keys.Home:
                        MarkerX = Xmax - 1;
                        break;
                    case Keys.End:
                        MarkerX = Xmin;
                        break;
                }
                Invalidate();
            }
            // Zoom and shift keys are handled whether or not the marker is shown, so Left and
            // Right always scroll the window.
            switch (e.KeyValue)
            {
                case (int)Keys.Add: case (int)Keys.Oemplus: // "+" "="
                    ZoomIn(); break;
                case (int)Keys.Subtract: case (int)Keys.OemMinus: // "-" "_"
                    ZoomOut(); break;
                case (int)Keys.Left: // "←"
                    ShiftLeft(); break;
                case (int)Keys.Right: // "→"
                    ShiftRight(); break;
                case (int)Keys.Up: // "↑"
                case (int)Keys.Separator:
                case (int)Keys.Oemcomma:
                    break;
            }
            if (e.KeyCode == Keys.Return)
            {
                MarkerSwitch();
            }
        }

        private void Chart_MouseWheel(object sender, MouseEventArgs e)
        {
            if (e.Delta > 0) ShiftRight();
            if (e.Delta < 0) ShiftLeft();
        }

        /// <summary>
        /// Every toggle, on or off, puts the marker back at the window centre.
        /// </summary>
        private void MarkerSwitch()
        {
            IsMarkerEnable = !IsMarkerEnable;
            MarkerX = (Xmax + Xmin) / 2;
            Invalidate();
        }

        /// <summary>
        /// Ellipses accumulate in one path, but earlier ones already missed and the 38-pixel
        /// spacing keeps them apart, so the first hit is circle i. It then toggles series i and
        /// recomputes the Y range for the new set of series.
        /// </summary>
        private bool UpdateCheckBoxes(Point location)
        {
            bool ret = false;
            GraphicsPath gpath = new GraphicsPath();
            for (int i = 0; i < MouseRect.Count; i++)
            {
                gpath.AddEllipse(MouseRect[i]);
                if (gpath.IsVisible(location))
                {
                    SwitchCheckBox(i);
                    ret = true;
                    UpdateYLimits();
                    Invalidate();
                    break;
                }
            }
            return ret;
        }

        private void tsZoomIn_Click(object sender, EventArgs e)
        {
            ZoomIn();
        }

        private void tsZoomOut_Click(object sender, EventArgs e)
        {
            ZoomOut();
        }

        private void tsLeft_Click(object sender, EventArgs e)
        {
            ShiftLeft();
        }

        private void tsRight_Click(object sender, EventArgs e)
        {
            ShiftRight();
        }

        private void tsMarker_Click(object sender, EventArgs e)
        {
            MarkerSwitch();
        }

        private void tsExpand_Click(object sender, EventArgs e)
        {
            Expand();
        }

        /// <summary>
        /// Showing the legend again resets it to its default corner, so it cannot reappear
        /// off-screen after being dragged away.
        /// </summary>
        private void tsLegend_Click(object sender, EventArgs e)
        {
            IsLegend = !IsLegend;
            if (IsLegend) RectLegend_TopLeft();
            Invalidate();
        }
    }
}
