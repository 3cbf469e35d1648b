/*
 * A Windows Forms control that plots twelve integer series per time step as step lines, with a
 * legend, a movable marker and zooming and panning. NewChartData turns DataTable rows into a
 * sorted, gap-filled DataList, and MakeChartData then derives the y range and the first x tick and
 * repaints. OnPaint rebuilds the plot rectangle and scale factors and calls the draw methods over
 * the visible index window [Xmin, Xmax). Mouse, key, wheel and context-menu handlers change that
 * window, the marker index or the chkBoxs flags, then recompute or repaint. Legend hit circles in
 * MouseRect are rebuilt by DrawLegend and read by UpdateCheckBoxes, so a legend click acts on the
 * layout of the last paint.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace TTR01U21
{
    public class FrecChrtCtrl : UserControl
    {

        /// <summary>
        /// Sets every series visible and gives each slot a label and colour. Slots 8 and 9 reuse
        /// the T1 label and colour, and slots 10 and 11 reuse T5, because they are drawn as dashed
        /// extremes of those two series. The style flags make the control do all its own painting
        /// into a double buffer. The wheel handler is attached here because the designer code does
        /// not attach it.
        /// </summary>
        public FrecChrtCtrl()
        {
            for (int i = 0; i < 12; i++)
                chkBoxs[i] = true;
            txtBoxs[0] = "TA";
            clrBoxs[0] = Color.Black;
            txtBoxs[1] = "T1"; clrBoxs[1] = Color.Blue;
            txtBoxs[2] = "T2"; clrBoxs[2] = Color.Green;
            txtBoxs[3] = "T3"; clrBoxs[3] = Color.Tomato;
            txtBoxs[4] = "T4"; clrBoxs[4] = Color.Orange;
            txtBoxs[5] = "TB"; clrBoxs[5] = Color.Black;
            txtBoxs[6] = "T5"; clrBoxs[6] = Color.MediumBlue;
            txtBoxs[7] = "T6"; clrBoxs[7] = Color.DarkOrange;
            txtBoxs[8] = "T1"; clrBoxs[8] = Color.Blue;
            txtBoxs[9] = "T1"; clrBoxs[9] = Color.Blue;
            txtBoxs[10] = "T5"; clrBoxs[10] = Color.MediumBlue;
            txtBoxs[11] = "T5"; clrBoxs[11] = Color.MediumBlue;
            InitializeComponent();
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.MouseWheel += new MouseEventHandler(Chart_MouseWheel);
        }

        /// <summary>
        /// Disposes the designer container, which owns the context menu, and then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ContextMenuStrip context;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.context = new System.Windows.Forms.ContextMenuStrip(this.components);
            System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            System.Windows.Forms.ToolStripMenuItem toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.context.SuspendLayout();
            this.SuspendLayout();
            // 
            // context
            // 
            this.context.BackColor = System.Drawing.Color.WhiteSmoke;
            this.context.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            toolStripMenuItem1,
            toolStripMenuItem2,
            toolStripMenuItem3,
            toolStripMenuItem4,
            toolStripMenuItem5,
            toolStripMenuItem6,
            toolStripMenuItem7});
            this.context.Name = "context";
            this.context.Size = new System.Drawing.Size(181, 156);
            // 
            // toolStripMenuItem1
            // 
            toolStripMenuItem1.ForeColor = System.Drawing.Color.Black;
            toolStripMenuItem1.Image = global::TTR01U21.Properties.Resources.Zoom_In;
            toolStripMenuItem1.Name = "toolStripMenuItem1";
            toolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            toolStripMenuItem1.Text = "увеличить \"+\"";
            toolStripMenuItem1.Click += new System.EventHandler(tsZoomIn_Click);
            // 
            // toolStripMenuItem2
            // 
            toolStripMenuItem2.Image = global::TTR01U21.Properties.Resources.Zoom_Out;
            toolStripMenuItem2.Name = "toolStripMenuItem2";
            toolStripMenuItem2.Size = new System.Drawing.Size(180, 22);
            toolStripMenuItem2.Text = "уменьшить\"-\"";
            toolStripMenuItem2.Click += new System.EventHandler(tsZoomOut_Click);
            // 
            // toolStripMenuItem3
            // 
            toolStripMenuItem3.ForeColor = System.Drawing.Color.Black;
            toolStripMenuItem3.Image = global::TTR01U21.Properties.Resources.Size_Horz;
            toolStripMenuItem3.Name = "toolStripMenuItem3";
            toolStripMenuItem3.Size = new System.Drawing.Size(180, 22);
            toolStripMenuItem3.Text = "полный размер";
            toolStripMenuItem3.Click += new System.EventHandler(tsExpand_Click);
            // 
            // toolStripMenuItem4
            // 
            toolStripMenuItem4.ForeColor = System.Drawing.Color.Black;
            toolStripMenuItem4.Image = global::TTR01U21.Properties.Resources.Arrow2_Left;
            toolStripMenuItem4.Name = "toolStripMenuItem4";
            toolStripMenuItem4.Size = new System.Drawing.Size(180, 22);
            toolStripMenuItem4.Text = "влево \"←\"";
            toolStripMenuItem4.Click += new System.EventHandler(tsLeft_Click);
            // 
            // toolStripMenuItem5
            // 
            toolStripMenuItem5.Image = global::TTR01U21.Properties.Resources.Arrow2_Right;
            toolStripMenuItem5.Name = "toolStripMenuItem5";
            toolStripMenuItem5.Size = new System.Drawing.Size(180, 22);
            toolStripMenuItem5.Text = "вправо \"→\"";
            toolStripMenuItem5.Click += new System.EventHandler(tsRight_Click);
            // 
            // toolStripMenuItem6
            // 
            toolStripMenuItem6.ForeColor = System.Drawing.Color.Black;
            toolStripMenuItem6.Image = global::TTR01U21.Properties.Resources.Info;
            toolStripMenuItem6.Name = "toolStripMenuItem6";
            toolStripMenuItem6.Size = new System.Drawing.Size(180, 22);
            toolStripMenuItem6.Text = "маркер \"Enter\" \"↑↓\"";
            toolStripMenuItem6.Click += new System.EventHandler(tsMarker_Click);
            // 
            // toolStripMenuItem7
            // 
            toolStripMenuItem7.ForeColor = System.Drawing.Color.Black;
            toolStripMenuItem7.Image = global::TTR01U21.Properties.Resources.Ok;
            toolStripMenuItem7.Name = "toolStripMenuItem7";
            toolStripMenuItem7.Padding = new System.Windows.Forms.Padding(0);
            toolStripMenuItem7.Size = new System.Drawing.Size(180, 20);
            toolStripMenuItem7.Text = "легенда";
            toolStripMenuItem7.Click += new System.EventHandler(tsLegend_Click);
            // 
            // FrecChrtCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ContextMenuStrip = this.context;
            this.ForeColor = System.Drawing.Color.Black;
            this.Name = "FrecChrtCtrl";
            this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(Chart_PreviewKeyDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(Chart_MouseMove);
            this.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(Chart_MouseDoubleClick);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(Chart_MouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(Chart_MouseUp);
            this.SizeChanged += new System.EventHandler(Chart_SizeChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(Chart_KeyDown);
            this.context.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #region CheckBoxes
        /// <summary>
        /// Index order is TA, T1–T4, TB, T5, T6, then T1 max, T1 min, T5 max and T5 min; the same
        /// index selects the DataList value, colour and label.
        /// </summary>
        public bool[] chkBoxs = new bool[12]; /*вместо флагов checkBox: TA, T1,.., T6, T1маx, T1min, T5max, T5min*/
        private Color[] clrBoxs = new Color[12];
        private String[] txtBoxs = new String[12];/*подписи для этих флагов AIR, T1...*/

        /// <summary>
        /// Flips one flag, and flipping T1 (1) or T5 (6) also flips their max/min pair. These are
        /// flips, not assignments, so the pair only follows its parent if it started in the same
        /// state.
        /// </summary>
        private void SwitchCheckBox(int i)
        {
            chkBoxs[i] = !chkBoxs[i];
            if (i == 1)
            {
                chkBoxs[8] = !chkBoxs[8];
                chkBoxs[9] = !chkBoxs[9];
            }
            if (i == 6)
            {
                chkBoxs[10] = !chkBoxs[10];
                chkBoxs[11] = !chkBoxs[11];
            }
        }

        /// <summary>
        /// Packs the twelve flags into an integer with bit i set when chkBoxs[i] is true. For
        /// example, with all flags set the result is 0xFFF, and with only TA and T1 set it is 0x3.
        /// </summary>
        public Int32 GetChrtChk()
        {
            Int32 bit = 0x01;
            Int32 chk = 0x00;
            for (int i = 0; i < 12; i++)
            {
                if (chkBoxs[i])
                    chk |= bit;
                bit <<= 1;
            }
            return (chk);
        }
        /// <summary>
        /// Inverse of GetChrtChk: bit i sets flag i, and bits above 11 are ignored. Only the flags
        /// change here; the y range and the picture refresh on the next call that runs
        /// UpdateYLimits and Invalidate.
        /// </summary>
        public void SetChrtChk(Int32 chk)
        {
            Int32 bit = 0x01;
            for (int i = 0; i < 12; i++)
            {
                chkBoxs[i] = (0 != (chk & bit));
                bit <<= 1;
            }
        }

        #endregion

        #region Class Member(s)

        /* Список данных */
        List<FrecChartDataStruct> DataList = new List<FrecChartDataStruct>();

        /// <summary>
        /// Starting position and size of the legend box in control pixels; RectLegend_TopLeft puts
        /// it back to the same corner.
        /// </summary>
        RectangleF RectLegend = new RectangleF(42, 7, 304, 21);
        /* Chart visibility Flags*/
        Boolean IsLegend = true;

        /* Границы графика*/
        Int32 Xmin;
        /// <summary>
        /// Xmin and Xmax are DataList indices for the visible window, with Xmax exclusive, so Xmax
        /// - Xmin samples are shown.
        /// </summary>
        Int32 Xmax;

        /* Размеры графика*/
        Int32 SC;
        /// <summary>
        /// Y value range of the plot, padded by one YTick beyond the data by UpdateYLimits.
        /// </summary>
        Int32 YMax;
        Int32 YMin;
        /// <summary>
        /// Plot area inside the margins, recomputed on every paint from the control size.
        /// </summary>
        RectangleF ChartPA = new RectangleF();

        /* Поля области графика */
        const Int32 MarginL = 40;
        /// <summary>
        /// Margins in pixels between the control edge and the plot area, leaving room for the y
        /// labels on the left and the time labels below.
        /// </summary>
        const Int32 MarginR = 40;
        const Int32 MarginT = 5;
        const Int32 MarginB = 20;

        /* Координаты отметок*/
        Int32 YTick;
        /// <summary>
        /// StartXTick is the first visible index whose minute is a multiple of EveryXTick; time
        /// labels are drawn from there every EveryXTick samples.
        /// </summary>
        Int32 StartXTick;
        Int32 EveryXTick;

        /* Масштабные коэффициенты (раз-ры в пикс./на одну ед.град.)*/
        float CWf;
        /// <summary>
        /// Pixels per sample (CWf) and per value unit (CHf), set in OnPaint and used by Chart2D.
        /// </summary>
        float CHf;

        /// <summary>
        /// Marker for a missing value; data rows with no integer in a column get this, and every
        /// draw and range test skips values not above it.
        /// </summary>
        const Int32 TERR = -64;

        /* Кнопки расположения легенды*/
        Point PointLegendCaptured = new Point();
        /// <summary>
        /// Legend drag state: the last mouse position seen during a drag, and whether a drag is in
        /// progress.
        /// </summary>
        Boolean IsLegendCaptured = false;

        /* Marker visibility and position */
        List<RectangleF> MouseRect = new List<RectangleF>();
        /// <summary>
        /// MarkerX is a DataList index, not a pixel; the key and mouse handlers keep it inside
        /// [Xmin, Xmax - 1].
        /// </summary>
        Int32 MarkerX = 0;
        Boolean IsMarkerEnable = false;
        Boolean IsMarkerCaptured = false;

        #endregion

        #region Member Functions

        /// <summary>
        /// Empties the data and resets the window, marker and drag state. The legend position,
        /// visibility and series flags are kept.
        /// </summary>
        public void ClearData()
        {
            DataList.Clear();
            Xmin = Xmax = MarkerX = 0;
            IsMarkerEnable = IsLegendCaptured = IsMarkerCaptured = false;
        }

        /// <summary>
        /// Three-way comparison on the DT timestamp only, so the sort orders rows by time.
        /// </summary>
        private static Int32 CompareFrecChartDataStruct(FrecChartDataStruct sx, FrecChartDataStruct sy)
        {
            Int32 dtx = sx.DT;
            Int32 dty = sy.DT;
            Int32 r = 0;
            if (dtx < dty) r = -1;
            if (dtx > dty) r = 1;
            return (r);
        }
        /// <summary>
        /// Создание данных графика
        /// </summary>
        /// <param name="dTable">Источник данных</param>
        public void NewChartData(DataTable dTable)
        {
            // ClearData runs first so the gap filling below starts from an empty list.
            ClearData();
            List<FrecChartDataStruct> tmpList = new List<FrecChartDataStruct>();

            // Rows are read from last to first. The order does not matter here because the list is
            // sorted right after.
            for (int i = dTable.Rows.Count; i > 0; i--)
            {
                DataRow sr = dTable.Rows[i - 1];
                Int32[] T = new Int32[12];
                // The as-cast yields null for DBNull or any non-Int32 cell, which then becomes
                // TERR, so a missing reading is skipped when drawing instead of failing.
                T[0] = ((sr["TAav"] as Int32?) ?? TERR);
                T[1] = ((sr["T1av"] as Int32?) ?? TERR);
                T[2] = ((sr["T2av"] as Int32?) ?? TERR);
                T[3] = ((sr["T3av"] as Int32?) ?? TERR);
                T[4] = ((sr["T4av"] as Int32?) ?? TERR);
                T[5] = ((sr["TBav"] as Int32?) ?? TERR);
                T[6] = ((sr["T5av"] as Int32?) ?? TERR);
                T[7] = ((sr["T6av"] as Int32?) ?? TERR);
                T[8] = ((sr["T1mx"] as Int32?) ?? TERR);
                T[9] = ((sr["T1mn"] as Int32?) ?? TERR);
                T[10] = ((sr["T5mx"] as Int32?) ?? TERR);
                T[11] = ((sr["T5mn"] as Int32?) ?? TERR);
                // The Date column is unboxed straight to Int32, so that column must hold an
                // integer in every row.
                tmpList.Add(new FrecChartDataStruct((Int32)sr["Date"], T));
            }
            tmpList.Sort(CompareFrecChartDataStruct);
            // st is the next expected timestamp, and 0 marks that no row has been placed yet. The
            // first row is added as it is, and st is moved on with DTime.Increment1Min.
            Int32 st = 0;
            foreach (FrecChartDataStruct dat in tmpList)
            {
                if (0 == st)
                {
                    st = dat.DT;
                    DataList.Add(new FrecChartDataStruct(st, dat.T));
                    st = DTime.Increment1Min(st);
                    continue;
                }
                // Placeholder entries built from the timestamp alone are inserted while st is
                // still before the next row. Both values have their lowest five bits cleared
                // before comparing. When two rows share the same DT, the second one gets no filler
                // and is appended as well.
                for (; (st & ~0x1F) < (dat.DT & ~0x1F); st = DTime.Increment1Min(st))
                {
                    DataList.Add(new FrecChartDataStruct(st));
                }
                st = dat.DT;
                DataList.Add(new FrecChartDataStruct(st, dat.T));
                st = DTime.Increment1Min(st);
            }
            // After loading, the whole list is visible.
            Xmin = 0; Xmax = DataList.Count;
            MakeChartData();
        }

        /// <summary>
        ///  Вычисление необходимых данных для построения графика
        /// </summary>
        private void MakeChartData()
        {
            UpdateYLimits();
            Update_StartXTick();
            Invalidate();
        }

        private void UpdateYLimits()
        {
            // SC, the visible sample count, is set here and is used by OnPaint, the tick spacing
            // and the mouse-to-index conversions.
            SC = Xmax - Xmin;
            // YM and Ym start outside any real range so the first valid value replaces both. Only
            // values above TERR in series whose flag is set count, so hiding a series can narrow
            // the axis.
            int YM = -128, Ym = 255, t = TERR;
            for (int x = Xmin; x < Xmax; x++)
            {
                FrecChartDataStruct Dt = DataList[x];
                for (int i = 11; i >= 0; i--)
                {
                    t = Dt.T[i];
                    if (t > TERR && chkBoxs[i])
                    {
                        if (t < Ym) Ym = t;
                        if (t > YM) YM = t;
                    }
                }
            }
            Int32 YTck = 10;
            Int32 dY = YM - Ym;
            // The tick step grows with the spread. For example, values from 12 to 35 give dY = 23
            // and a step of 2, so YMin = 10 and YMax = 37.
            if (dY <= 10)
            {
                YTck = 1;
            }
            else
                if (dY <= 30)
                {
                    YTck = 2;
                }
                else
                    if (dY <= 50)
                    {
                        YTck = 5;
                    }
                    else
                    {
                        YTck = 10;
                    }
            this.YMin = Ym - YTck;
            this.YMax = YM + YTck;
            this.YTick = YTck;
        }

        private void Update_StartXTick()
        {
            // The label spacing in samples grows with the window size. For example, SC = 90 gives
            // 15, so labels go on minutes 00, 15, 30 and 45.
            Int32 EvTick = 1;
            if (SC < 10)
            {
                EvTick = 1;
            }
            else
                if (SC < 20)
                {
                    EvTick = 2;
                }
                else
                    if (SC < 60)
                    {
                        EvTick = 5;
                    }
                    else
                        if (SC < 120)
                        {
                            EvTick = 15;
                        }
                        else
                        {
                            EvTick = 30;
                        }
            this.EveryXTick = EvTick;
            // Looks for the first visible entry whose minute is divisible by the spacing. If there
            // is none, StartXTick keeps its earlier value.
            for (int i = Xmin; i < Xmax; i++)
            {
                if ((DataList[i].mm % EvTick) == 0)
                {
                    this.StartXTick = i;
                    break;
                }
            }
        }
        /// <summary>
        /// Shows the whole data set again.
        /// </summary>
        private void Expand()
        {
            Xmin = 0;
            Xmax = DataList.Count;
            MakeChartData();
        }
        /// <summary>
        /// Halves the window around the marker when it is shown, or around the window centre
        /// otherwise. Windows of 16 samples or fewer are not zoomed further. For example, Xmin 0,
        /// Xmax 100 and no marker give xc = 50, so the new window is 25 to 75. Near the end, the
        /// window is pushed back so it still holds SZ/2 samples.
        /// </summary>
        private void ZoomIn()
        {
            Int32 SZ = Xmax - Xmin;
            if (SZ > 16)
            {
                Int32 xc = IsMarkerEnable ? MarkerX : (Xmax + Xmin) / 2;
                Xmin = xc - (SZ / 4);
                if (Xmin < 0) Xmin = 0;
                Xmax = Xmin + (SZ / 2);
                if (Xmax > DataList.Count)
                {
                    Xmax = DataList.Count;
                    Xmin = Xmax - (SZ / 2);
                }
                MakeChartData();
            }
        }
        /// <summary>
        /// Doubles the window around the marker or the centre, clamped to the data. If doubling
        /// would be wider than the data, everything is shown. For example, 25 to 75 out of 100
        /// samples gives SZ = 50 and xc = 50, so the window becomes 0 to 100.
        /// </summary>
        private void ZoomOut()
        {
            Int32 SZ = Xmax - Xmin;
            Int32 maxx = DataList.Count;
            if (SZ * 2 <= maxx)
            {
                Int32 xc = IsMarkerEnable ? MarkerX : (Xmax + Xmin) / 2;
                Xmin = xc - SZ;
                if (Xmin < 0) Xmin = 0;
                Xmax = Xmin + (SZ * 2);
                if (Xmax > maxx)
                {
                    Xmax = maxx;
                    Xmin = maxx - (SZ * 2);
                }
            }
            else
            {
                Xmin = 0;
                Xmax = maxx;
            }
            MakeChartData();
        }
        /// <summary>
        /// Moves the window one sample towards the start and pulls the marker back if it would fall
        /// off the right edge.
        /// </summary>
        private void ShiftLeft()
        {
            if (Xmin > 0)
            {
                Xmin--;
                Xmax--;
                if (MarkerX >= Xmax) MarkerX = Xmax - 1;
                MakeChartData();
            }
        }
        /// <summary>
        /// Moves the window one sample towards the end and pushes the marker forward if it would
        /// fall off the left edge.
        /// </summary>
        private void ShiftRight()
        {
            if (Xmax < DataList.Count)
            {
                Xmin++;
                Xmax++;
                if (MarkerX < Xmin) MarkerX = Xmin;
                MakeChartData();
            }
        }

        /// <summary>
        /// Puts the legend back in its starting corner. It is used when the legend is shown again.
        /// </summary>
        private void RectLegend_TopLeft()
        {
            RectLegend.X = 42;
            RectLegend.Y = 7;
        }

        /* Перевод ТAV -> ЭКранн.координат*/
        /// <summary>
        /// Перевод ТAV-координат в экранные получает ОРИГИНАЛЬНЫE координаты
        /// </summary>
        /// <param name="x">ТАV-X - координата</param>
        /// <param name="y">ТАV-Y - координата</param>
        /// <returns></returns>
        private PointF Chart2D(Int32 x, Int32 y)
        {
            // X is scaled from the window start. Y is measured up from the bottom edge because
            // screen y grows downward. For example, with ChartPA.X = 40, Xmin = 10 and CWf = 5,
            // index 12 maps to 50.
            PointF p = new PointF();
            p.X = ChartPA.X + (x - Xmin) * CWf;
            p.Y = ChartPA.Bottom - (y - YMin) * CHf;
            return (p);
        }
        #endregion

        #region Drawing Functions

        /// <summary>
        /// Основная функция построения графиков
        /// </summary>
        /// <param name="g">Прототип функции для рисования строится поверх диаграммы</param>
        private void DrawChart(Graphics g)
        {
            // Holds the previous sample's value for each series. A missing sample stores TERR
            // here, so the next valid sample starts a new step with no vertical joiner across the
            // gap.
            int[] TAvPrev = new int[12];
            for (int i = 11; i >= 0; i--)
                TAvPrev[i] = TERR;

            for (Int32 x = Xmin; x < Xmax; x++)
            {
                FrecChartDataStruct Dt = DataList[x];
                Int32 Tc = TERR;

                // Each sample is drawn as a horizontal segment from x to x + 1, joined to the
                // previous level by a vertical line at x. The dashed max/min pairs are drawn only
                // when their parent flag (1 or 6) is set, and their own flags are not checked
                // here.
                if (chkBoxs[1])
                {
                    /* T1max */
                    Tc = Dt.T[8];
                    if (Tc > TERR)
                        using (Pen pen = new Pen(clrBoxs[8], 1))
                        {
                            pen.DashStyle = DashStyle.Dash;
                            if (TAvPrev[8] > TERR)
                                g.DrawLine(pen, Chart2D(x, TAvPrev[8]), Chart2D(x, Tc));
                            g.DrawLine(pen, Chart2D(x, Tc), Chart2D(x + 1, Tc));
                        }
                    TAvPrev[8] = Tc;

                    /* T1min */
                    Tc = Dt.T[9];
                    if (Tc > TERR)
                        using (Pen pen = new Pen(clrBoxs[9], 1))
                        {
                            pen.DashStyle = DashStyle.Dash;
                            if (TAvPrev[9] > TERR)
                                g.DrawLine(pen, Chart2D(x, TAvPrev[9]), Chart2D(x, Tc));
                            g.DrawLine(pen, Chart2D(x, Tc), Chart2D(x + 1, Tc));
                        }
                    TAvPrev[9] = Tc;
                }

                if (chkBoxs[6])
                {
                    /* T5max */
                    Tc = Dt.T[10];
                    if (Tc > TERR)
                        using (Pen pen = new Pen(clrBoxs[10], 1))
                        {
                            pen.DashStyle = DashStyle.Dash;
                            if (TAvPrev[10] > TERR)
                                g.DrawLine(pen, Chart2D(x, TAvPrev[10]), Chart2D(x, Tc));
                            g.DrawLine(pen, Chart2D(x, Tc), Chart2D(x + 1, Tc));
                        }
                    TAvPrev[10] = Tc;

                    /* T5min */
                    Tc = Dt.T[11];
                    if (Tc > TERR)
                        using (Pen pen = new Pen(clrBoxs[11], 1))
                        {
                            pen.DashStyle = DashStyle.Dash;
                            if (TAvPrev[11] > TERR)
                                g.DrawLine(pen, Chart2D(x, TAvPrev[11]), Chart2D(x, Tc));
                            g.DrawLine(pen, Chart2D(x, Tc), Chart2D(x + 1, Tc));
                        }
                    TAvPrev[11] = Tc;
                }


                // Main series are drawn with thicker pens after the dashed ones and in reverse
                // index order, so TA (index 0) ends up on top.
                for (int i = 7; i >= 0; i--)
                {
                    Tc = Dt.T[i];
                    if (chkBoxs[i] && Tc > TERR)
                        using (Pen pen = new Pen(clrBoxs[i], 2.5f))
                        {
                            if (TAvPrev[i] > TERR)
                                g.DrawLine(pen, Chart2D(x, TAvPrev[i]), Chart2D(x, Tc));
                            g.DrawLine(pen, Chart2D(x, Tc), Chart2D(x + 1, Tc));
                        }
                    TAvPrev[i] = Tc;
                }
            }
        }

        /// <summary>
        /// Горизонтальная сетка
        /// </summary>
        /// <param name="g"></param>
        private void DrawXTick(Graphics g)
        {
            // cnt counts samples since the last label and resets at StartXTick, so labels fall on
            // StartXTick and every EveryXTick samples after it.
            Int32 cnt = 0;
            for (Int32 x = Xmin; x < Xmax; x++)
            {
                FrecChartDataStruct Dt = DataList[x];
                if (x == this.StartXTick) cnt = 0;
                if (x >= this.StartXTick && cnt == 0)
                    using (Pen pen = new Pen(Color.LightGray, 1))
                    {
                        pen.DashStyle = DashStyle.Dash;
                        g.DrawLine(pen, Chart2D(x, this.YMax), Chart2D(x, this.YMin));
                        StringFormat st = new StringFormat();
                        st.Alignment = StringAlignment.Center;
                        // The time label is centred horizontally on the grid line and hangs below
                        // the bottom edge, in the bottom margin.
                        g.DrawString(String.Format("{0:D2}:{1:D2}", Dt.hh, Dt.mm), this.Font, Brushes.Black, Chart2D(x, this.YMin), st);
                    }
                if (++cnt == this.EveryXTick) cnt = 0;
            }
        }

        /// <summary>
        /// Вертикальная сетка
        /// </summary>
        /// <param name="g"></param>
        private void DrawYTick(Graphics g)
        {
            using (Pen pen = new Pen(Color.LightGray, 1))
            {
                pen.DashStyle = DashStyle.Dash;
                StringFormat st = new StringFormat();
                st.Alignment = StringAlignment.Near;
                // Grid lines are placed on multiples of YTick: first from 0 upward, then from
                // -YTick downward. Lines are drawn only strictly between YMin and YMax, so the
                // padded edges get no line.
                for (Int32 y = 0; y < YMax; y += YTick)
                {
                    if (y > YMin)
                    {
                        g.DrawLine(pen, Chart2D(Xmin, y), Chart2D(Xmax, y));
                        String s = y.ToString();
                        // Subtracting the measured text size from the left edge point puts the
                        // label to the left of the plot area and just above the line.
                        g.DrawString(s, this.Font, Brushes.Black, Chart2D(Xmin, y) - g.MeasureString(s, this.Font), st);
                    }
                }
                for (Int32 y = -YTick; y > YMin; y -= YTick)
                {
                    if (y > YMin)
                    {
                        g.DrawLine(pen, Chart2D(Xmin, y), Chart2D(Xmax, y));
                        String s = y.ToString();
                        g.DrawString(s, this.Font, Brushes.Black, Chart2D(Xmin, y) - g.MeasureString(s, this.Font), st);
                    }
                }
            }
        }

        /// <summary>
        /// Функция отрисовки текущего значения графиков
        /// </summary>
        /// <param name="g"></param>
        private void DrawMarker(Graphics g)
        {
            // Scans the window for MarkerX, so nothing is drawn when the marker index lies outside
            // the visible range.
            for (Int32 x = Xmin; x < Xmax; x++)
            {
                FrecChartDataStruct Dt = DataList[x];
                if (IsMarkerEnable && x == MarkerX)
                {
                    String s = String.Format("{0:D2}:{1:D2}", Dt.hh, Dt.mm);
                    using (Pen pen = new Pen(Color.DarkBlue, 1.5f))
                    {
                        pen.DashStyle = DashStyle.Dash;
                        StringFormat st = new StringFormat();
                        st.Alignment = StringAlignment.Near;
                        g.DrawLine(pen, Chart2D(MarkerX, this.YMax), Chart2D(MarkerX, this.YMin));
                        pen.DashStyle = DashStyle.Solid;
                        SizeF sz = g.MeasureString(s, this.Font);
                        // The time box is centred on the marker line and sits just inside the
                        // bottom edge of the plot.
                        PointF p = Chart2D(MarkerX, this.YMin);
                        p.X -= sz.Width / 2;
                        p.Y -= sz.Height;
                        g.DrawRectangle(pen, p.X, p.Y, sz.Width, sz.Height);
                        g.FillRectangle(Brushes.WhiteSmoke, p.X, p.Y, sz.Width, sz.Height);
                        g.DrawString(s, this.Font, Brushes.Black, p, st);
                    }
                    // Each visible series with a valid value at the marker gets a circle and its
                    // value, including the max/min pairs, which here follow their own flags.
                    for (int i = 11; i >= 0; i--)
                    {
                        Int32 Tc = Dt.T[i];
                        if (chkBoxs[i] && Tc > TERR)
                            DrawMark(g, clrBoxs[i], x, Tc);
                    }
                }
            }
        }
        /// <summary>
        /// Функция вывода значения в данной точке графика
        /// </summary>
        /// <param name="g"></param>
        /// <param name="clr"></param>
        /// <param name="x"></param>
        /// <param name="T"></param>
        private void DrawMark(Graphics g, Color clr, Int32 x, Int32 T)
        {
            // Draws a 6-pixel circle on the point and a boxed value label offset 4 pixels to the
            // right and above it.
            PointF pt = Chart2D(x, T);
            using (Pen pen = new Pen(clr, 0.5f))
            {
                g.DrawEllipse(pen, pt.X - 3, pt.Y - 3, 6, 6);
                String s = String.Format("{0}", T);
                SizeF sz = g.MeasureString(s, this.Font);
                pt += new SizeF(4, -4 - sz.Height);
                g.DrawRectangle(pen, pt.X, pt.Y, sz.Width, sz.Height);
                g.FillRectangle(Brushes.WhiteSmoke, pt.X, pt.Y, sz.Width, sz.Height);
                g.DrawString(s, this.Font, Brushes.Black, pt);
            }
        }

        /// <summary>
        /// Функция вывода легенды графика
        /// </summary>
        /// <param name="g"></param>
        private void DrawLegend(Graphics g)
        {
            // The hit rectangles are rebuilt on every paint. Only the eight main series get one,
            // and its index matches the chkBoxs index. The extreme pairs have no entry and change
            // only through T1 and T5.
            MouseRect.Clear();
            float x = RectLegend.X, y = RectLegend.Y, delt = 38;
            g.FillRectangle(Brushes.WhiteSmoke, RectLegend.X, RectLegend.Y, RectLegend.Width, RectLegend.Height);
            g.DrawRectangle(Pens.Black, RectLegend.X, RectLegend.Y, RectLegend.Width, RectLegend.Height);
            x += 3; y += 3;
            // Entries are 38 pixels apart. Each shows a filled circle when its series is visible
            // and an outline when it is hidden, followed by the label in the series colour.
            for (int i = 0; i < 8; i++)
            {
                SizeF sz = g.MeasureString(txtBoxs[i], this.Font);
                PointF pt = new PointF(x, y);
                RectangleF rt = new RectangleF(pt, new SizeF(sz.Height, sz.Height));
                MouseRect.Add(rt);
                using (Brush brush = new SolidBrush(clrBoxs[i]))
                {
                    if (chkBoxs[i]) g.FillEllipse(brush, rt);
                    else using (Pen pen = new Pen(brush))
                            g.DrawEllipse(pen, rt);
                    pt.X += sz.Height;
                    g.DrawString(txtBoxs[i], this.Font, brush, pt);
                }
                x += delt;
            }
            return;
        }

        /// <summary>
        /// Перегрузка метода OnPaint
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            /* создания пластины для рисования ChartPA */
            ChartPA = new RectangleF(MarginL, MarginT, this.Width - MarginL - MarginR, this.Height - MarginB - MarginT);
            // SC and the y span are the divisors for the scale factors. Data and ticks are drawn
            // only when SC is positive, and the legend is drawn on top last.
            CWf = ChartPA.Width / SC;
            CHf = ChartPA.Height / (YMax - YMin);
            Graphics g = e.Graphics; /* Графика */
            g.SmoothingMode = SmoothingMode.HighQuality; /* качество рисования */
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
            return;
        }
        #endregion

        #region MouseEvent Handlers

        /// <summary>
        /// The plot rectangle depends on the control size, so a resize only needs a repaint.
        /// </summary>
        private void Chart_SizeChanged(object sender, EventArgs e)
        {
            Invalidate();
        }

        /// <summary>
        /// Hit test against the legend box in its current dragged position.
        /// </summary>
        private Boolean IsInRectLegend(Point pt)
        {
            GraphicsPath grp = new GraphicsPath();
            grp.AddRectangle(RectLegend);
            return grp.IsVisible(pt);
        }
        /// <summary>
        /// Double-click turns the marker on at the clicked sample, or turns it off if it was
        /// already on. For example, with a plot width of 400 and SC = 80, a click 100 pixels in
        /// selects Xmin + 20. A click outside the plot turns the marker on at its old index.
        /// </summary>
        private void Chart_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (!IsMarkerEnable && SC > 0)
            {
                IsMarkerEnable = true;
                float x = e.Location.X - ChartPA.X;
                if (x > 0 && x < ChartPA.Width)
                    MarkerX = Xmin + (int)(x * SC / ChartPA.Width);
            }
            else
                IsMarkerEnable = false;
            Invalidate();
        }
        private void Chart_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Taking focus lets the arrow and zoom keys reach this control after a click.
                if (CanSelect) Select();
                /* 1) попадание точки в прямоугольник легенды? */
                if (IsInRectLegend(e.Location))
                {
                    IsLegendCaptured = true;
                    PointLegendCaptured = e.Location;
                    return;
                }
                /* 2) попадание точки около метки маркера? */
                if (IsMarkerEnable)
                {
                    // The marker is caught when the click lies within 1/64 of the plot width of
                    // it. For example, with a width of 640 that is within 10 pixels.
                    float x = e.Location.X - ChartPA.X;
                    float fm = x / ChartPA.Width;
                    float fmarker = (float)(MarkerX - Xmin) / SC;
                    IsMarkerCaptured = Math.Abs(fm - fmarker) < (1.0f / 64);
                }
            }
        }
        private void Chart_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (IsMarkerEnable && IsMarkerCaptured)
                {
                    // While dragging, the mouse x is turned back into an index and clamped so the
                    // marker never reaches Xmax.
                    float x = e.Location.X - ChartPA.X;
                    if (x >= 0 && x <= ChartPA.Width)
                    {
                        MarkerX = Xmin + (int)(x * SC / ChartPA.Width);
                        if (MarkerX >= Xmax) MarkerX = Xmax - 1;
                        Invalidate();
                    }
                }
                if (IsLegendCaptured)
                {
                    // The legend moves by the change since the last move event, and the reference
                    // point is updated so the offsets do not add up.
                    PointF pt = e.Location;
                    pt.X -= PointLegendCaptured.X;
                    pt.Y -= PointLegendCaptured.Y;
                    PointLegendCaptured = e.Location;
                    RectLegend.X += pt.X;
                    RectLegend.Y += pt.Y;
                    Invalidate();
                }
            }
        }
        private void Chart_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Releasing the left button ends both drags and then treats the release point as a
                // possible legend click.
                IsMarkerCaptured = false;
                IsLegendCaptured = false;
                UpdateCheckBoxes(e.Location);
            }
        }

        /* Обработка клавишь клавиатуры */
        private void Chart_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Marking these keys as input keys stops them being used for focus navigation, so they
            // reach Chart_KeyDown.
            if (e.KeyCode == Keys.Up ||
                e.KeyCode == Keys.Down ||
                e.KeyCode == Keys.Left ||
                e.KeyCode == Keys.Right ||
                e.KeyCode == Keys.Return)
                e.IsInputKey = true;
        }
        private void Chart_KeyDown(object sender, KeyEventArgs e)
        {
            // Marker keys work only while the marker is shown and not being dragged. Up/Down move
            // it one sample and PageUp/PageDown move it ten, clamped to the window. Home and End
            // jump to the last and first visible sample.
            if (IsMarkerEnable && !IsMarkerCaptured)
            {
                switch (e.KeyCode)
                {
                    case Keys.Down:
                        MarkerX--;
                        if (MarkerX < Xmin) MarkerX = Xmin; break;
                    case Keys.Up:
                        MarkerX++;
                        if (MarkerX >= Xmax) MarkerX = Xmax - 1; break;
                    case Keys.PageDown: // Next
                        MarkerX -= 10;
                        if (MarkerX < Xmin) MarkerX = Xmin; break;
                    case Keys.PageUp: // Prior
                        MarkerX += 10;
                        if (MarkerX >= Xmax) MarkerX = Xmax - 1; break;
                    case Keys.Home:
                        MarkerX = Xmax - 1; break;
                    case Keys.End:
                        MarkerX = Xmin; break;
                }
                this.Invalidate();
            }
            // Zoom and pan keys work whether or not the marker is shown. Up is also read here with
            // no effect, so it only moves the marker.
            switch (e.KeyValue)
            {
                case (int)Keys.Add: case (int)Keys.Oemplus: ZoomIn(); break;
                case (int)Keys.Subtract: case (int)Keys.OemMinus: ZoomOut(); break;
                case (int)Keys.Left: ShiftLeft(); break;
                case (int)Keys.Right: ShiftRight(); break;
                case (int)Keys.Up: break;
                case (int)Keys.Separator: break;
                case (int)Keys.Oemcomma: break; // <
            }
            if (e.KeyCode == Keys.Return) MarkerSwitch();
        }
        private void Chart_MouseWheel(object sender, MouseEventArgs e)
        {
            // Wheel up pans towards later samples and wheel down towards earlier ones, one sample
            // per event.
            if (e.Delta > 0) ShiftRight();
            if (e.Delta < 0) ShiftLeft();
        }

        /// <summary>
        /// Toggles the marker and recentres it in the window in both cases.
        /// </summary>
        private void MarkerSwitch()
        {
            IsMarkerEnable = !IsMarkerEnable;
            MarkerX = (Xmax + Xmin) / 2;
            Invalidate();
        }

        /// <summary>
        /// Check Boxes Update
        /// </summary>
        /// <param name="location">click location</param>
        /// <returns>result</returns>
        private Boolean UpdateCheckBoxes(Point location)
        {
            Boolean rslt = false;
            // Ellipses are added to one path in legend order, so the path at step i covers circles
            // 0 to i. The first step that contains the point is therefore the circle that was
            // clicked.
            GraphicsPath grp = new GraphicsPath();
            for (int i = 0; i < MouseRect.Count; i++)
            {
                grp.AddEllipse(MouseRect[i]);
                if (grp.IsVisible(location))
                {
                    SwitchCheckBox(i);
                    rslt = true;
                    // Only the y range is recomputed, since hiding or showing a series does not
                    // change the window or the time ticks.
                    UpdateYLimits();
                    Invalidate();
                    break;
                }
            }
            return (rslt);
        }

        /// <summary>
        /// Functions menus
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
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

        private void tsLegend_Click(object sender, EventArgs e)
        {
            // Showing the legend again also moves it back to its starting corner.
            IsLegend = !IsLegend;
            if (IsLegend) RectLegend_TopLeft();/* логика приводит к этому */
            Invalidate();
        }
        #endregion

    }
}
