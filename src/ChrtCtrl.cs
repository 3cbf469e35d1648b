/*
 * Draws up to eight channels of integer readings, stored in hundredths, as a step chart over a
 * zoomable window of samples, with a movable legend and a marker readout. Data enters through
 * Init_Data followed by From_Bytes, or through From_DataTable. Each path fills both the DataTable
 * and DataList, then calls MakeChartData, which recomputes the Y range and the X tick start before
 * invalidating. OnPaint maps sample index and value to pixels through Chart2D using Xmin, Xmax,
 * SC, YMin and YMax. Mouse and key handlers change those fields or the marker, then repaint, and
 * their hit tests reuse ChartPA and LegendRect as left by the last paint.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace TTR01U21
{
	public partial class ChrtCtrl : UserControl
	{
		#region Класс ChartCtrl
		/// <summary>
		/// Sentinel for a missing or failed reading: values at or below it are skipped when
		/// scaling, drawing and marking, and they break a plotted line.
		/// </summary>
		private const int TERR = -6400; // -64.00*100
		#region Поля
		/// <summary>
		/// Pixel gaps around the plot area; OnPaint builds ChartPA from them, and the left gap
		/// holds the Y labels.
		/// </summary>
		const int MarginL = 40;
		const int MarginR = 40;
		const int MarginT = 5;
		const int MarginB = 20;

		/// <summary>
		/// Per-channel state indexed 0..7 in the order TA, T1, T2, T3, T4, TB, T5, T6, matching
		/// ChrtData.tt and the table columns; chkBoxs says whether a channel is drawn and counted
		/// in the Y range.
		/// </summary>
		bool[]  chkBoxs = new bool[8];
		Color[] clrBoxs = new Color[8];
		string[] txtBoxs = new string[8];

		/// <summary>
		/// One entry per sample in arrival order; Xmin, Xmax, MarkerX and StartXTick are indices
		/// into this list.
		/// </summary>
		List<ChrtData> DataList = new List<ChrtData>();

		/// <summary>
		/// Starts at the same spot RectLegend_TopLeft restores; its height of 168 fits eight legend
		/// rows of 21 pixels.
		/// </summary>
		RectangleF RectLegend = new RectangleF(42, 7, 38, 168);
		bool IsLegend = true;

		RectangleF ChartPA = new RectangleF();

		/// <summary>
		/// Circle bounds of the legend entries from the last DrawLegend, read back by
		/// UpdateCheckBoxes to hit-test clicks.
		/// </summary>
		List<RectangleF> LegendRect = new List<RectangleF>();

		Point PointLegendCaptured = new Point();

		/// <summary>
		/// Xmin is the first visible sample and Xmax is one past the last, so SC is the visible
		/// count. SCf holds the same count as a float so Chart2D does not divide in integers.
		/// </summary>
		int Xmin, Xmax, SC;
		float SCf;
		/// <summary>
		/// Y axis bounds in hundredths after padding, and the step between Y grid lines.
		/// </summary>
		int YMax, YMin;
		float YDf;
		int YTick;
		/// <summary>
		/// StartXTick is the first visible sample whose time falls on a tick boundary; EveryXTick
		/// is the tick spacing in seconds, which DrawXTick counts as samples.
		/// </summary>
		int StartXTick, EveryXTick;

		bool IsLegendCaptured = false;

		/// <summary>
		/// Marker position as a sample index; the shift, drag and key handlers clamp it into [Xmin,
		/// Xmax).
		/// </summary>
		int MarkerX = 0;
		bool IsMarkerEnable = false;
		bool IsMarkerCaptured = false;

		private ContextMenuStrip context;

		private MainForm mainForm;
		private DataTable dataTable;
		#endregion

		/// <summary>
		/// Packs the eight visibility flags into bits 0..7, with channel jj in bit jj; for example,
		/// only TA and T2 shown gives 1 | 4 = 5.
		/// </summary>
		public int GetChrtChk()
		{
			int chrtChk = 0;
			int mask = 1;
			for (int jj = 0; jj < 8; jj++)
			{
				if (chkBoxs[jj])
					chrtChk |= mask;
				mask <<= 1;
			}
			return chrtChk;
		}
		/// <summary>
		/// Inverse of GetChrtChk: bit jj of chk sets channel jj, and bits above 7 are ignored.
		/// Neither the Y limits nor the view are refreshed here.
		/// </summary>
		public void SetChrtChk(int chk)
		{
			int mask = 1;
			for (int jj = 0; jj < 8; jj++)
			{
				chkBoxs[jj] = 0 != (chk & mask);
				mask <<= 1;
			}
		}
		#region Конструктор класса
		/// <summary>
		/// All channels start visible; colors and captions follow the channel order of the table
		/// columns.
		/// </summary>
		public ChrtCtrl()
		{
			for (int ii = 0; ii < 8; ii++)
				chkBoxs[ii] = true;
			clrBoxs[0] = Color.Black;
			clrBoxs[1] = Color.Blue;
			clrBoxs[2] = Color.Green;
			clrBoxs[3] = Color.Tomato;
			clrBoxs[4] = Color.Orange;
			clrBoxs[5] = Color.Black;
			clrBoxs[6] = Color.MediumBlue;
			clrBoxs[7] = Color.DarkOrange;
			txtBoxs[0] = "TA";
			txtBoxs[1] = "T1";
			txtBoxs[2] = "T2";
			txtBoxs[3] = "T3";
			txtBoxs[4] = "T4";
			txtBoxs[5] = "TB";
			txtBoxs[6] = "T5";
			txtBoxs[7] = "T6";
			InitializeComponent();
			// Enable double buffering
			this.SetStyle(	ControlStyles.UserPaint |
							ControlStyles.SupportsTransparentBackColor |
							ControlStyles.AllPaintingInWmPaint |
							ControlStyles.OptimizedDoubleBuffer,
							true );
			// Wheel events are hooked here; the other mouse and key handlers are hooked in
			// InitializeComponent.
			this.MouseWheel += new MouseEventHandler(Chart_MouseWheel);
		}
		#endregion

		#region доступ к данным

		/// <summary>
		/// Returns a copy, so changes made by the caller do not reach the chart's own table;
		/// Init_Data or From_DataTable must have run first.
		/// </summary>
		public DataTable Get_DataTable()
		{
			return dataTable.Copy();
		}

		/// <summary>
		/// Empties both the table and DataList, resets the view and marker, and repaints; with SC
		/// at zero, OnPaint draws only the frame and legend.
		/// </summary>
		public void Clear_Data()
		{
			dataTable.Rows.Clear();
			ClearList();
			MakeChartData();
		}

		/// <summary>
		/// Must run before From_Bytes, Clear_Data or Get_DataTable, since they use dataTable. The
		/// int columns are the time of day HH, MM, SS, then the eight channels in chkBoxs order.
		/// </summary>
		public void Init_Data(MainForm form, string tableName)
		{
			mainForm = form;
			dataTable = new DataTable(tableName);
			dataTable.Columns.Add(new DataColumn("HH", typeof(int), null, MappingType.Attribute));
			dataTable.Columns.Add(new DataColumn("MM", typeof(int), null, MappingType.Attribute));
			dataTable.Columns.Add(new DataColumn("SS", typeof(int), null, MappingType.Attribute));
			dataTable.Columns.Add(new DataColumn("TA", typeof(int), null, MappingType.Attribute));
			dataTable.Columns.Add(new DataColumn("T1", typeof(int), null, MappingType.Attribute));
			dataTable.Columns.Add(new DataColumn("T2", typeof(int), null, MappingType.Attribute));
			dataTable.Columns.Add(new DataColumn("T3", typeof(int), null, MappingType.Attribute));
			dataTable.Columns.Add(new DataColumn("T4", typeof(int), null, MappingType.Attribute));
			dataTable.Columns.Add(new DataColumn("TB", typeof(int), null, MappingType.Attribute));
			dataTable.Columns.Add(new DataColumn("T5", typeof(int), null, MappingType.Attribute));
			dataTable.Columns.Add(new DataColumn("T6", typeof(int), null, MappingType.Attribute));
			dataTable.Rows.Clear();
		}

		/// <summary>
		/// Replaces all data with a copy of table, which needs the same column names holding int
		/// values, because each cell is cast to int. The view is reset to the full range.
		/// </summary>
		public void From_DataTable(DataTable table)
		{
			dataTable = table.Copy();
			ClearList();
			int[] vv;
			foreach (DataRow row in dataTable.Rows)
			{
				vv = new int[8];
				vv[0] = (int)row["TA"];
				vv[1] = (int)row["T1"];
				vv[2] = (int)row["T2"];
				vv[3] = (int)row["T3"];
				vv[4] = (int)row["T4"];
				vv[5] = (int)row["TB"];
				vv[6] = (int)row["T5"];
				vv[7] = (int)row["T6"];
				DataList.Add(new ChrtData(vv, (int)row["HH"], (int)row["MM"], (int)row["SS"]));
			}
			Xmin = 0;
			Xmax = DataList.Count;
			MakeChartData();
		}

		/// <summary>
		/// Appends one sample stamped with the current local time. When NotError is false every
		/// channel gets TERR, leaving a gap in each line; otherwise eight values are read from bbb
		/// through BELE.be2i16 at even offsets 20 to 34.
		/// </summary>
		public void From_Bytes(bool NotError, byte[] bbb)
		{
			DateTime dateTime = DateTime.Now;
			int hh = dateTime.Hour;
			int mm = dateTime.Minute;
			int ss = dateTime.Second;
			int[] vv = new int[8];
			int ii;
			for (ii = 0; ii < 8; ii++)
				vv[ii] = TERR;
			if (NotError)
			{
				vv[0] = BELE.be2i16(bbb, 20);
				vv[1] = BELE.be2i16(bbb, 24);
				vv[2] = BELE.be2i16(bbb, 26);
				vv[3] = BELE.be2i16(bbb, 28);
				vv[4] = BELE.be2i16(bbb, 30);
				// TB is read from offset 22, between TA and T1, yet it sits in slot 5 after T4.
				vv[5] = BELE.be2i16(bbb, 22);
				vv[6] = BELE.be2i16(bbb, 32);
				vv[7] = BELE.be2i16(bbb, 34);
			}
			DataRow row = dataTable.NewRow();
			row["HH"] = hh;
			row["MM"] = mm;
			row["SS"] = ss;
			row["TA"] = vv[0];
			row["T1"] = vv[1];
			row["T2"] = vv[2];
			row["T3"] = vv[3];
			row["T4"] = vv[4];
			row["TB"] = vv[5];
			row["T5"] = vv[6];
			row["T6"] = vv[7];
			dataTable.Rows.Add(row);
			DataList.Add(new ChrtData(vv, hh, mm, ss));
			// Each new sample resets the view to all samples, so a zoom or shift does not survive
			// the next append.
			Xmin = 0;
			Xmax = DataList.Count;
			MakeChartData();
		}
		#endregion

		#region Методы класса
		/// <summary>
		/// Resets the view, marker and drag state along with the list, so no index points past the
		/// new, empty data.
		/// </summary>
		private void ClearList()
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
		/// Called after any change to the data, window or visible channels; both updates read SC,
		/// Xmin and Xmax, and the Y limits must be set before painting.
		/// </summary>
		private void MakeChartData()
		{
			UpdateYLimits();
			UpdateXTick();
			this.Invalidate();
		}
		/// <summary>
		/// Scales the Y axis to the visible window, counting only shown channels with valid values.
		/// Example: Min 2150 and Max 2480 give a range of 330, tick 50, and bounds 2125 to 2505. A
		/// range of 200 or less gets a fixed pad of 100 instead.
		/// </summary>
		private void UpdateYLimits()
		{
			SC = Xmax - Xmin;
			SCf = SC;
			// Max starts at TERR and Min at 25000, so the first valid value replaces both.
			int Max = TERR;
			int Min = 25000; // +250.0*100
			int temp = TERR;
			for (int ii = Xmin; ii < Xmax; ii++)
			{
				ChrtData chrtData = DataList[ii];
				for (int jj = 7; jj >= 0; jj--)
				{
					temp = chrtData.tt[jj];
					if (temp > TERR && chkBoxs[jj])
					{
						if (temp < Min) Min = temp;
						if (temp > Max) Max = temp;
					}
				}
			}
			int tick = 10;

			int ddd = Max - Min;
			if (ddd <= 200)
				tick = 20;
			else if (ddd <= 500)
				tick = 50;
			else if (ddd <= 1000)
				tick = 100;
			else if (ddd <= 3000)
				tick = 200;
			else if (ddd <= 5000)
				tick = 500;
			else
				tick = 1000;

			if (ddd > 200)
			{
				YMax = Max + (tick / 2);
				YMin = Min - (tick / 2);
			}
			else
			{
				YMax = Max + 100;
				YMin = Min - 100;
			}
			YDf = (YMax - YMin);
			YTick = tick;
		}
		/// <summary>
		/// Picks a tick spacing from the visible sample count, then finds the first visible sample
		/// on that boundary. Example: SC 100 gives deSec 20 and EveryXTick 20, so StartXTick is the
		/// first sample whose seconds are a multiple of 20. If no sample matches, StartXTick keeps
		/// its previous value.
		/// </summary>
		private void UpdateXTick()
		{
			int deSec = 0, deMin = 0, deHou = 0;
			if (SC <= 20) deSec = 2;
			else if (SC <= 30) deSec = 5;
			else if (SC <= 60) deSec = 10;
			else if (SC <= 120) deSec = 20;
			else if (SC <= 240) deSec = 30;
			else if (SC <= 480) deMin = 1;
			else if (SC <= 960) deMin = 2;
			else if (SC <= 1800) deMin = 5;
			else if (SC <= 3600) deMin = 15;
			else if (SC <= 7200) deMin = 30;
			else if (SC <= 14400) deHou = 1;
			else deHou = 2;
			EveryXTick = deHou * 3600 + deMin * 60 + deSec;
			for (int ii = Xmin; ii < Xmax; ii++)
			{
				ChrtData chrtData = DataList[ii];
				// Exactly one of deHou, deMin and deSec is non-zero, so only its boundary rule is
				// checked.
				if (deHou != 0)
				{
					if (chrtData.hh % deHou == 0 && chrtData.mm == 0 && chrtData.ss == 0)
					{
						StartXTick = ii;
						return;
					}
					continue;
				}
				if (deMin != 0)
				{
					if (chrtData.mm % deMin == 0 && chrtData.ss == 0)
					{
						StartXTick = ii;
						return;
					}
					continue;
				}
				if (chrtData.ss % deSec == 0)
				{
					StartXTick = ii;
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
		/// Halves the window around the marker if it is shown, otherwise around the middle, and
		/// stops once 16 or fewer samples are visible. Example: 0..100 centred at 50 becomes
		/// 25..75. Past either end, the window is slid back inside with its halved width kept.
		/// </summary>
		private void ZoomIn()
		{
			int dd = Xmax - Xmin;
			if (dd <= 16) return;
			int cc = IsMarkerEnable ? MarkerX : ((Xmax + Xmin) / 2);
			Xmin = cc - dd / 4;
			if (Xmin < 0) Xmin = 0;
			Xmax = Xmin + dd / 2;
			if (Xmax > DataList.Count)
			{
				Xmax = DataList.Count;
				Xmin = Xmax - dd / 2;
			}
			MakeChartData();
		}
		/// <summary>
		/// Doubles the window around the marker or middle when the data has room, otherwise shows
		/// everything. Example: 25..75 of 100 samples, centred at 50, becomes 0..100.
		/// </summary>
		private void ZoomOut()
		{
			int dd = Xmax - Xmin;
			int ddd = DataList.Count;
			if (2 * dd <= ddd)
			{
				int cc = IsMarkerEnable ? MarkerX : ((Xmax + Xmin) / 2);
				Xmin = cc - dd;
				if (Xmin < 0) Xmin = 0;
				Xmax = Xmin + 2 * dd;
				if (Xmax > ddd)
				{
					Xmax = ddd;
					Xmin = ddd - 2 * dd;
				}
			}
			else
			{
				Xmin = 0;
				Xmax = ddd;
			}
			MakeChartData();
		}
		/// <summary>
		/// Slides the window back by one sample; if the marker falls out, it is pulled back inside.
		/// </summary>
		private void ShiftLeft()
		{
			if (Xmin < 1) return;
			Xmin--;
			Xmax--;
			if (MarkerX >= Xmax) MarkerX = Xmax - 1;
			MakeChartData();
		}
		/// <summary>
		/// Mirror of ShiftLeft, stopping once the last sample is visible.
		/// </summary>
		private void ShiftRight()
		{
			if (Xmax >= DataList.Count) return;
			Xmin++;
			Xmax++;
			if (MarkerX < Xmin) MarkerX = Xmin;
			MakeChartData();
		}

		private void RectLegend_TopLeft()
		{
			RectLegend.X = 42;
			RectLegend.Y = 7;
		}

		/// <summary>
		/// Maps a sample index and a value in hundredths to pixels in ChartPA, with Y growing
		/// upward. Example: ChartPA at X 40 with width 400, Xmin 0 and SCf 200 puts sample 50 at X
		/// 140. Needs SC above zero.
		/// </summary>
		private PointF Chart2D(int x, int y)
		{
			PointF pt = new PointF();
			pt.X = ChartPA.X + (x - Xmin) * ChartPA.Width / SCf;
			pt.Y = ChartPA.Bottom - (y - YMin) * ChartPA.Height / (YMax - YMin);
			return pt;
		}

		/// <summary>
		/// Draws each shown channel as steps: a horizontal run from sample ii to ii+1 at its value,
		/// plus a vertical joint from the previous value. pp holds each channel's previous value;
		/// TERR there means no joint, so a missing value or a hidden channel starts a new run.
		/// </summary>
		private void DrawChart(Graphics g)
		{
			int[] pp = new int[8];
			int temp = TERR;
			for (int jj = 7; jj >= 0; jj--)
				pp[jj] = temp;
			for (int ii = Xmin; ii < Xmax; ii++)
			{
				ChrtData chrtData = DataList[ii];

				for (int jj = 7; jj >= 0; jj--)
				{
					temp = chrtData.tt[jj];
					if (chkBoxs[jj] && temp > TERR)
					{
						using (Pen pen = new Pen(clrBoxs[jj], 2))
						{
							if (pp[jj] > TERR)
							{ //вертикальные линии
								g.DrawLine(pen, Chart2D(ii, pp[jj]), Chart2D(ii, temp));
							}
							//горизонтальные линии
							g.DrawLine(pen, Chart2D(ii, temp), Chart2D(ii + 1, temp));
						}
						pp[jj] = temp;
					}
					else
						pp[jj] = TERR;
				}
			}
		}
		/// <summary>
		/// Draws a dashed line and a time label at StartXTick and at every EveryXTick samples after
		/// it; jj counts samples since the last tick.
		/// </summary>
		private void DrawXTick(Graphics g)
		{
			int jj = 0;
			for (int ii = Xmin; ii < Xmax; ii++)
			{
				ChrtData chrtData = DataList[ii];
				if (ii == StartXTick) jj = 0;
				if (ii >= StartXTick && jj == 0)
				{
					using (Pen pen = new Pen(Color.LightGray, 1))
					{
						pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
						g.DrawLine(pen, Chart2D(ii, YMax), Chart2D(ii, YMin));
						StringFormat sg = new StringFormat();
						sg.Alignment = StringAlignment.Center;
						g.DrawString(String.Format("{0:D2}:{1:D2}:{2:D2}"
							, chrtData.hh
							, chrtData.mm
							, chrtData.ss)
							, this.Font, Brushes.Black, Chart2D(ii, YMin), sg);
					}
				}
				if (++jj >= EveryXTick)
					jj = 0;
			}

		}
		/// <summary>
		/// Draws Y grid lines at multiples of YTick, first from zero upward below YMax and above
		/// YMin, then the negatives above YMin, so the grid stays aligned to zero. Example: YTick
		/// 50 with bounds 2125 to 2505 gives lines at 2150 to 2500, labelled 21.5 to 25.0. Labels
		/// sit left of the plot, shifted by their measured size.
		/// </summary>
		private void DrawYTick(Graphics g)
		{
			using (Pen pen = new Pen(Color.LightGray, 1))
			{
				pen.DashStyle = DashStyle.Dash;
				StringFormat sg = new StringFormat();
				sg.Alignment = StringAlignment.Near;
				for (int ii = 0; ii < YMax; ii += YTick)
				{
					if (ii > YMin)
					{
						g.DrawLine(pen, Chart2D(Xmin, ii), Chart2D(Xmax, ii));
						float fff = (float)ii / 100;
						String ss = fff.ToString("F1");
						g.DrawString(ss, this.Font, Brushes.Black, Chart2D(Xmin, ii) - g.MeasureString(ss, this.Font), sg);
					}
				}
				for (int ii = -YTick; ii > YMin; ii -= YTick)
				{
					if (ii > YMin)
					{
						g.DrawLine(pen, Chart2D(Xmin, ii), Chart2D(Xmax, ii));
						float fff = (float)ii / 100;
						String ss = fff.ToString("F1");
						g.DrawString(ss, this.Font, Brushes.Black, Chart2D(Xmin, ii) - g.MeasureString(ss, this.Font), sg);
					}
				}
			}
		}

		/// <summary>
		/// Draws only when the marker is on and MarkerX lies in the window. It then draws a dashed
		/// vertical line, the sample time in a box centred at the bottom, and, for each shown valid
		/// channel, a circle with its value up and to the right.
		/// </summary>
		private void DrawMarker(Graphics g)
		{
			int temp = TERR;
			for (int ii = Xmin; ii < Xmax; ii++)
			{
				ChrtData chrtData = DataList[ii];

				if (IsMarkerEnable)
				{
					if (ii == MarkerX)
					{
						String ss = String.Format("{0:D2}:{1:D2}:{2:D2}"
							, chrtData.hh
							, chrtData.mm
							, chrtData.ss);
						using (Pen pen = new Pen(Color.DarkBlue, 1.5F))
						{
							pen.DashStyle = DashStyle.Dash;
							StringFormat sg = new StringFormat();
							sg.Alignment = StringAlignment.Near;
							g.DrawLine(pen, Chart2D(ii, YMax), Chart2D(ii, YMin));
							pen.DashStyle = DashStyle.Solid;
							SizeF sizeF = g.MeasureString(ss, this.Font);
							PointF pp = Chart2D(MarkerX, YMin);
							pp.X -= sizeF.Width / 2;
							pp.Y -= sizeF.Height;
							g.DrawRectangle(pen, pp.X, pp.Y, sizeF.Width, sizeF.Height);
							g.FillRectangle(Brushes.WhiteSmoke, pp.X, pp.Y, sizeF.Width, sizeF.Height);
							g.DrawString(ss, this.Font, Brushes.Black, pp, sg);
						}
						for (int jj = 7; jj >= 0; jj--)
						{
							temp = chrtData.tt[jj];
							if (chkBoxs[jj] && temp > TERR)
							{
								PointF pf = Chart2D(ii, temp);

								using (Pen pen = new Pen(clrBoxs[jj], 0.5F))
								{
									g.DrawEllipse(pen, pf.X - 3, pf.Y - 3, 6, 6);

									String sv = String.Format("{0:F1}", (float)temp / 100);
									SizeF sizeF = g.MeasureString(sv, this.Font);
									pf += new SizeF(4, -(4 + sizeF.Height));

									g.DrawRectangle(pen, pf.X, pf.Y, sizeF.Width, sizeF.Height);
									g.FillRectangle(Brushes.WhiteSmoke, pf.X, pf.Y, sizeF.Width, sizeF.Height);
									g.DrawString(sv, this.Font, Brushes.Black, pf);
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Rebuilds LegendRect on every paint: one row per channel, 21 pixels apart, each with a
		/// circle as tall as the caption text, filled when the channel is shown and outlined when
		/// hidden.
		/// </summary>
		private void DrawLegend(Graphics g)
		{
			LegendRect.Clear();
			float XX = RectLegend.X;
			float YY = RectLegend.Y;
			float dY = 21;
			g.FillRectangle(Brushes.WhiteSmoke, RectLegend.X, RectLegend.Y, RectLegend.Width, RectLegend.Height);
			g.DrawRectangle(Pens.Black, RectLegend.X, RectLegend.Y, RectLegend.Width, RectLegend.Height);
			XX += 3;
			YY += 3;
			for (int ii = 0; ii < 8; ii++)
			{
				SizeF sz0 = g.MeasureString(txtBoxs[ii], this.Font);
				PointF pf = new PointF(XX, YY);
				RectangleF rect = new RectangleF(pf, new SizeF(sz0.Height, sz0.Height));
				LegendRect.Add(rect);
				using (SolidBrush br = new SolidBrush(clrBoxs[ii]))
				{
					if (chkBoxs[ii])
					{
						g.FillEllipse(br, rect);
					}
					else
					{
						using (Pen pn = new Pen(br))
						{
							g.DrawEllipse(pn, rect);
						}
					}
					pf.X += sz0.Height;
					pf.Y += 1;
					g.DrawString(txtBoxs[ii], this.Font, br, pf);
				}
				YY += dY;
			}
		}


		/// <summary>
		/// ChartPA is recomputed from the current size on every paint, and the mouse handlers use
		/// the value from the last paint.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			ChartPA = new RectangleF(MarginL, MarginT, this.Width - MarginL - MarginR, this.Height - MarginB - MarginT);
			Graphics g = e.Graphics;
			g.SmoothingMode = SmoothingMode.HighQuality;
			g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
			g.FillRectangle(Brushes.LightGoldenrodYellow, ChartPA);
			g.DrawRectangle(Pens.Black, ChartPA.X - 1, ChartPA.Y, ChartPA.Width + 1, ChartPA.Height);
			// With no visible samples SCf would be zero in Chart2D, so only the frame is drawn.
			if (SC > 0)
			{
				DrawChart(g);
				DrawYTick(g);
				DrawXTick(g);
				DrawMarker(g);
			}
			if (IsLegend)
				DrawLegend(g);
		}
		#endregion

		#region Обработчики событий
		//Event Handler для CharControl
		private void ChartControl_SizeChanged(object sender, EventArgs e)
		{
			// A resize moves the legend back to its starting corner.
			RectLegend_TopLeft();
			this.Invalidate();
		}

		private bool IsInRectLegend(Point pt)
		{
			using (GraphicsPath path = new GraphicsPath())
			{
				path.AddRectangle(RectLegend);
				return path.IsVisible(pt);
			}
		}

		/// <summary>
		/// Toggles the marker. When turning it on, the click's X is mapped to a sample: width 400,
		/// SC 200, Xmin 0 and a click 100 pixels in give MarkerX 50. A click outside the plot keeps
		/// the old MarkerX.
		/// </summary>
		private void Chart_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			if (!IsMarkerEnable)
			{
				if (SC > 0)
				{
					IsMarkerEnable = true;
					float xx = e.Location.X - ChartPA.X;
					if (xx > 0 && xx < ChartPA.Width)
						MarkerX = Xmin + (int)(xx * SC / ChartPA.Width);
				}
			}
			else
			{
				IsMarkerEnable = false;
			}
			this.Invalidate();
		}

		private void Chart_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				// Taking focus lets the marker, zoom and shift keys reach Chart_KeyDown.
				if (this.CanSelect) this.Select();
				// A press on the legend starts a legend drag and takes priority over grabbing the
				// marker.
				if (IsLegend && IsInRectLegend(e.Location))
				{
					IsLegendCaptured = true;
					PointLegendCaptured = e.Location;
				}
				else if (IsMarkerEnable)
				{
					float xx = e.Location.X - ChartPA.X;
					float val = xx / ChartPA.Width;
					float center = (MarkerX - Xmin) / SCf;
					// The marker is grabbed when the press is within 1/64 of the plot width of it,
					// about 10 pixels on a 640-pixel plot.
					IsMarkerCaptured = (Math.Abs(val - center) < 0.015625F);
				}
			}
		}

		/// <summary>
		/// Moves whichever item is captured: the marker is clamped below Xmax, and the legend moves
		/// by the mouse delta since the last move.
		/// </summary>
		private void Chart_MouseMove(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				if (IsMarkerEnable && IsMarkerCaptured)
				{
					float xx = e.Location.X - ChartPA.X;
					if (xx >= 0 && xx <= ChartPA.Width)
					{
						MarkerX = Xmin + (int)((xx * SC) / ChartPA.Width);
						if (MarkerX >= Xmax) MarkerX = Xmax - 1;
						this.Invalidate();
					}
				}
				if (IsLegendCaptured)
				{
					PointF delta = e.Location;
					delta.X -= PointLegendCaptured.X;
					delta.Y -= PointLegendCaptured.Y;
					PointLegendCaptured = e.Location;
					RectLegend.X += delta.X;
					RectLegend.Y += delta.Y;
					this.Invalidate();
				}
			}
		}
		/// <summary>
		/// Releasing the left button ends any drag and toggles a legend channel when released over
		/// its circle, including at the end of a legend drag.
		/// </summary>
		private void Chart_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				IsMarkerCaptured = false;
				IsLegendCaptured = false;
				if (IsLegend)
					UpdateCheckBoxes(e.Location);
			}
		}

		/// <summary>
		/// Marks the arrow keys and Enter as input keys, so they reach Chart_KeyDown instead of
		/// moving focus.
		/// </summary>
		private void Chart_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down
				|| e.KeyCode == Keys.Left || e.KeyCode == Keys.Right
				|| e.KeyCode == Keys.Return)
				e.IsInputKey = true;
		}

		/// <summary>
		/// With the marker on and not being dragged, Up and Down step it one sample and PageUp and
		/// PageDown ten; Home jumps to the last sample and End to the first, all kept inside the
		/// window. Zoom and shift keys then apply either way, and Enter toggles the marker.
		/// </summary>
		private void Chart_KeyDown(object sender, KeyEventArgs e)
		{
			if (IsMarkerEnable && (!IsMarkerCaptured))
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
					case Keys.PageDown:// PapeDown - НАЗАД
						MarkerX -= 10;
						if (MarkerX < Xmin) MarkerX = Xmin;
						break;
					case Keys.PageUp:// PapeUp - ВПЕРЕД
						MarkerX += 10;
						if (MarkerX >= Xmax) MarkerX = Xmax - 1;
						break;
					case Keys.Home:// Home
						MarkerX = Xmax - 1;
						break;
					case Keys.End:// End
						MarkerX = Xmin;
						break;
				}
				this.Invalidate();
			}
			switch (e.KeyValue)
			{
				case (int)Keys.Add: //+
				case (int)Keys.Oemplus: //+ Shift
					ZoomIn();
					break;
				case (int)Keys.Subtract: //-
				case (int)Keys.OemMinus: //- Shift
					ZoomOut();
					break;
				case (int)Keys.Left:
					ShiftLeft();
					break;
				case (int)Keys.Right:
					ShiftRight();
					break;
				case (int)Keys.Up:
					break;
				case (int)Keys.Separator:
					break;
				case (int)Keys.Oemcomma:
					break;
			}
			if (e.KeyCode == Keys.Return)
				MarkerSwitch();
		}

		/// <summary>
		/// Wheel up shifts the window toward later samples, wheel down toward earlier ones.
		/// </summary>
		private void Chart_MouseWheel(object sender, MouseEventArgs e)
		{
			if (e.Delta > 0) ShiftRight();
			if (e.Delta < 0) ShiftLeft();
		}

		/// <summary>
		/// Each toggle, on or off, puts the marker back at the window's middle.
		/// </summary>
		private void MarkerSwitch()
		{
			IsMarkerEnable = !IsMarkerEnable;
			MarkerX = (Xmax + Xmin) / 2;
			this.Invalidate();
		}

		/// <summary>
		/// Toggles the channel whose legend circle contains location, then rescales Y, since the Y
		/// limits count only shown channels. Returns whether a circle was hit.
		/// </summary>
		private bool UpdateCheckBoxes(Point location)
		{
			bool cboxI = false;
			using (GraphicsPath path = new GraphicsPath())
			{
				for (int ii = 0; ii < LegendRect.Count; ii++)
				{
					path.AddEllipse(LegendRect[ii]);
					if (path.IsVisible(location))
					{
						chkBoxs[ii] = !chkBoxs[ii];
						cboxI = true;
						UpdateYLimits();
						this.Invalidate();
						break;
					}
				}
			}
			return cboxI;
		}
		#endregion
	}
	#endregion
}
