/*
 * Prints the hourly archive held in dataTable through a PrintDocument shown in a print preview,
 * either as a paged table or as a one-page temperature chart. Print opens the printer dialog,
 * resets the paging counters and shows the preview. The preview then raises PrintPage once per
 * page, and printDocument_PrintPage sends each call to PrintChart or, by Conf, to one of three
 * table layouts. The table layouts keep their place between pages in PrintPage and PrintRow, where
 * values from 10000 upward walk the legend lines after the data rows. The chart path turns the
 * rows into an hour-stepped series in DataList, derives the Y range and draws grid, step lines,
 * markers and legend into the plot area PrintPA.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;

namespace TTR01U21
{
    public partial class HrecPrntCtrl : UserControl
    {
        /// <summary>
        /// Sentinel for a missing or unusable temperature. CreatePrintDataList stores it for cells
        /// that are not ints, and the chart code plots only values greater than it. It also seeds
        /// the maximum in UpdateYLimits and the per-channel previous value in PrintLines.
        /// </summary>
        private const int TERR = -64;

        /// <summary>
        /// Source rows for both outputs; it must be set before printing. The table layouts read
        /// Time as a string and the other columns with direct int casts, while the chart reads Date
        /// as int and tolerates non-int temperature cells.
        /// </summary>
        public DataTable dataTable;

        /// <summary>
        /// Hour-stepped series that CreatePrintDataList rebuilds on each chart page; point2D,
        /// PrintLines and PrintXTick index it from 0 to SC - 1.
        /// </summary>
        List<HrecChartDataStruct> DataList = new List<HrecChartDataStruct>();
        /// <summary>
        /// Paging state that survives between PrintPage events. PrintPage is the zero-based page
        /// being drawn, and page 0 gets the full heading. PrintRow is the next data row, or 10000
        /// plus the next legend line. Both are reset before the preview and after the last page.
        /// </summary>
        int PrintPage, PrintRow;
        /// <summary>
        /// Plot area of the chart in page units, set by PrintChart before any drawing; point2D maps
        /// data into it and PrintLegend places its row just above its top.
        /// </summary>
        private RectangleF PrintPA = new RectangleF();
        /// <summary>
        /// Number of entries in DataList, copied by UpdateYLimits; it is the X divisor in point2D,
        /// so chart drawing runs only when it is above zero.
        /// </summary>
        private int SC;
        /// <summary>
        /// Y range and grid step set by UpdateYLimits, padded one step beyond the plotted extremes
        /// so those extremes lie one step inside the frame.
        /// </summary>
        private int YMax;
        /// <summary>
        /// Lower end of the range; point2D subtracts it, and the Y grid draws only values strictly
        /// above it.
        /// </summary>
        private int YMin;
        /// <summary>
        /// Spacing of the horizontal grid lines, equal to the padding d chosen by UpdateYLimits.
        /// </summary>
        private int YTick;

        /// <summary>
        /// InitializeComponent creates the PrintDocument, hooks its PrintPage event to
        /// printDocument_PrintPage and attaches the document to the preview dialog.
        /// </summary>
        public HrecPrntCtrl()
        {
            InitializeComponent();
        }

        #region Public properties

        /// <summary>
        /// Selects the output: true draws the single chart page, false the paged table chosen by
        /// Conf.
        /// </summary>
        public bool IsChart { get; set; }
        /// <summary>
        /// Configuration code that picks the table layout in PrintTable and the system label in
        /// ContourToString; only 0x10, 0x20, 0x11, 0x12, 0x22 and 0x40 produce a table or a label.
        /// </summary>
        public int Conf { get; set; }
        /// <summary>
        /// Module number inserted into the page titles and into the running header of later table
        /// pages.
        /// </summary>
        public string Number { get; set; }
        /// <summary>
        /// Free text printed on its own line under the title, on the first table page and on the
        /// chart.
        /// </summary>
        public string UserText { get; set; }
        /// <summary>
        /// When true, the 0x10/0x20 and 0x40 table layouts append the list of mode abbreviations
        /// after the footer; the two-contour layout ignores it.
        /// </summary>
        public bool IsLegend { get; set; }
        /// <summary>
        /// Bit mask of chart channels: bit j enables slot T[j] of each DataList entry, with slots 0
        /// to 7 labelled TA, T1, T2, T3, T4, TB, T5, T6 in PrintLegend. The mask filters both the Y
        /// range and the plotted lines.
        /// </summary>
        public int Charts { get; set; }

        #endregion

        /// <summary>
        /// Maps Conf to the quoted system label printed after "Система ". Any other code yields an
        /// empty string, so that line then ends with the word alone.
        /// </summary>
        private string ContourToString()
        {
            switch (Conf)
            {
                case 0x10: return "\"СО\""; 
                case 0x20: return "\"ГВ\"";
                case 0x11: return "\"СО+СО\"";
                case 0x12: return "\"СО+ГВ\"";
                case 0x22: return "\"ГВ+ГВ\"";
                case 0x40: return "\"ПП\"";
                default: return "";
            }
        }

        /// <summary>
        /// Shows the printer dialog bound to printDocument and, on OK, opens the preview, which
        /// renders the pages through printDocument_PrintPage. Cancelling prints and previews
        /// nothing. ParentForm is dereferenced, so the control must be placed on a form.
        /// </summary>
        public void Print()
        {
            PrintDialog PrintDlg = new PrintDialog();
            PrintDlg.Document = printDocument;
            PrintDlg.UseEXDialog = true;

            if (DialogResult.OK == PrintDlg.ShowDialog())
            {
                // Starts every run at the first page and first row, whatever an earlier run left
                // behind.
                PrintPage = 0;
                PrintRow = 0;
                printPreviewDialog.Icon = ParentForm.Icon;
                // The preview is made 40 by 40 smaller than the parent form and centred on it.
                printPreviewDialog.Size = ParentForm.Size - new Size(40, 40);
                printPreviewDialog.StartPosition = FormStartPosition.CenterParent;
                printPreviewDialog.ShowDialog();
            }
        }

        /// <summary>
        /// Runs once per page. The chosen renderer both draws the page and advances PrintPage and
        /// PrintRow, and its result tells the framework whether to request another page.
        /// </summary>
        private void printDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            e.HasMorePages = IsChart ? PrintChart(e.Graphics, e.PageBounds) : PrintTable(e.Graphics, e.PageBounds);

            // Clearing the counters after the last page lets another pass over the same document,
            // such as printing from the preview, start from the beginning.
            if (!e.HasMorePages)
            {
                PrintPage = 0;
                PrintRow = 0;
            }
        }

        #region Print table methods

        /// <summary>
        /// Dispatches by Conf. The one-contour codes 0x10 and 0x20 and the code 0x40 get layouts
        /// with a mode column and an optional legend; the two-contour codes get the wide
        /// temperature grid. Any other Conf draws nothing and returns false, giving one blank page.
        /// </summary>
        private bool PrintTable(Graphics g, Rectangle rect)
        {
            bool hasmorepages = false;

            if ((Conf == 0x10) || (Conf == 0x20))
            {
                hasmorepages = PrintTable_10(g, rect);       // 1 контур
            }
            else if ((Conf == 0x11) || (Conf == 0x12) || (Conf == 0x22))
            {
                hasmorepages = PrintTable_11(g, rect);       // 2 контура
            }
            else if (Conf == 0x40)
            {
                hasmorepages = PrintTable_40(g, rect);
            }

            return hasmorepages;
        }

        /// <summary>
        /// Draws one page of the one-contour table. It prints the full heading on page 0, or a
        /// right-aligned number line on later pages. It then draws the column header and as many
        /// rows as fit. After the last row it adds a rule, the print time and, optionally, the
        /// 12-line mode legend. It returns true when rows or legend lines remain, having already
        /// incremented PrintPage.
        /// </summary>
        private bool PrintTable_10(Graphics g, Rectangle rect)
        {
            bool hasmorepages = false;

            // sf is shared by every DrawString below, and its alignment is switched between uses,
            // so each draw must set the alignment it needs.
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;

            Pen pen = Pens.Black;
            Brush brush = Brushes.Black;
            StringBuilder sb = new StringBuilder(16);

            // fh is the 10-point heading font and ft the 8-point body font; both are created per
            // page and disposed at its end.
            using (Font fh = new Font("Arial", 10.0F, GraphicsUnit.Point))
            {
                using (Font ft = new Font("Arial", 8.0F, GraphicsUnit.Point))
                {
                    RectangleF rectf = new RectangleF();

                    // The height of one body-font line is the unit for the row height, the
                    // two-line header row and the bottom-margin test.
                    SizeF stringSize = g.MeasureString("Arial", ft);

                    // Only the first page carries the two-line title, UserText and the system
                    // line; rectf ends just below them, so the table starts there.
                    if (PrintPage == 0)
                    {
                        // The left margin is 78.74 and the right margin 39.37 page units; the
                        // 59.055-high box centres the first title line vertically inside it.
                        rectf.X = 78.74F;
                        rectf.Y = stringSize.Height;
                        rectf.Width = rect.Width - 78.74F - 39.37F;
                        rectf.Height = 59.055F;
                        g.DrawString("ТАБЛИЦА ДАННЫХ ЧАСОВОГО АРХИВА", fh, brush, rectf, sf);
                        // The second title line uses the same box moved down 19.685, so the two
                        // centred lines stack.
                        rectf.Y += 19.685F;
                        g.DrawString("МОДУЛЯ TTR-01A №" + Number, fh, brush, rectf, sf);
                        rectf.Y += 59.055F;

                        stringSize = g.MeasureString("Система ", ft);
                        rectf.Height = stringSize.Height;
                        sf.Alignment = StringAlignment.Near;
                        g.DrawString(UserText, ft, brush, rectf, sf);
                        rectf.Y += stringSize.Height;
                        g.DrawString("Система " + ContourToString(), ft, brush, rectf, sf);
                        rectf.X = rect.X + 78.74F;
                        rectf.Y += stringSize.Height;
                        rectf.Width = rect.Width - 78.74F - 39.37F;
                    }
                    else
                    {
                        // Later pages skip the heading and print only the module number and page
                        // number PrintPage + 1 at the right; for example, PrintPage 2 prints
                        // "стр.3".
                        rectf.X = 78.74F;
                        rectf.Y = stringSize.Height;
                        rectf.Width = rect.Width - 78.74F - 39.37F;
                        rectf.Height = stringSize.Height;
                        sf.Alignment = StringAlignment.Far;
                        g.DrawString(String.Format("TTR-01A №{0} стр.{1}", Number, (PrintPage + 1)), ft, brush, rectf, sf);
                    }

                    // The column header and data rows are drawn only while PrintRow is below
                    // 10000; once the legend phase has begun, later pages show the legend alone.
                    if (PrintRow < 10000)
                    {
                        float wtime = 118.11F;
                        float wTA = 47.244F;
                        float wT1 = 47.244F;
                        float wT2 = 47.244F;
                        float wT3 = 47.244F;
                        float wT4 = 47.244F;
                        float wfu = 59.055F;
                        float wul = 59.055F;
                        // The mode column takes whatever width is left after the eight fixed
                        // columns, which together use 472.44 page units.
                        float wconf = rectf.Width - wtime - wTA - wT1 - wT2 - wT3 - wT4 - wfu - wul;

                        // The header row is two body lines high. It is boxed by the top and bottom
                        // rules drawn here and by a vertical rule at each column edge.
                        rectf.Y += stringSize.Height;
                        g.DrawLine(pen, rectf.X, rectf.Y, rectf.Right, rectf.Y);
                        g.DrawLine(pen, rectf.X, rectf.Y + stringSize.Height * 2, rectf.Right, rectf.Y + stringSize.Height * 2);
                        sf.Alignment = StringAlignment.Center;

                        // x is the running offset of the current column's left edge from rectf.X.
                        // Each step draws a label in its cell, then adds the column width and
                        // draws the right border.
                        float x = 0F;

                        g.DrawLine(pen, rectf.X, rectf.Y, rectf.X, rectf.Y + stringSize.Height * 2);
                        sb.Length = 0;
                        sb.Append("Время");
                        g.DrawString(sb.ToString(), ft, brush, new RectangleF(rectf.X + x, rectf.Y, wtime, stringSize.Height * 2), sf);
                        x += wtime;
                        g.DrawLine(pen, rectf.X + x, rectf.Y, rectf.X + x, rectf.Y + stringSize.Height * 2);
                        sb.Length = 0;
                        sb.Append("TA, °C");
                        g.DrawString(sb.ToString(), ft, brush, new RectangleF(rectf.X + x, rectf.Y, wTA, stringSize.Height * 2), sf);
                        x += wTA;
                        g.DrawLine(pen, rectf.X + x, rectf.Y, rectf.X + x, rectf.Y + stringSize.Height * 2);
                        sb.Length = 0;
                        sb.Append("T1, °C");
                        g.DrawString(sb.ToString(), ft, brush, new RectangleF(rectf.X + x, rectf.Y, wT1, stringSize.Height * 2), sf);
                        x += wT1;
                        g.DrawLine(pen, rectf.X + x, rectf.Y, rectf.X + x, rectf.Y + stringSize.Height * 2);
                        sb.Length = 0;
                        sb.Append("T2, °C");
                        g.DrawString(sb.ToString(), ft, brush, new RectangleF(rectf.X + x, rectf.Y, wT2, stringSize.Height * 2), sf);
                        x += wT2;
                        g.DrawLine(pen, rectf.X + x, rectf.Y, rectf.X + x, rectf.Y + stringSize.Height * 2);
                        sb.Length = 0;
                        sb.Append("T3, °C");
                        g.DrawString(sb.ToString(), ft, brush, new RectangleF(rectf.X + x, rectf.Y, wT3, stringSize.Height * 2), sf);
                        x += wT3;
                        g.DrawLine(pen, rectf.X + x, rectf.Y, rectf.X + x, rectf.Y + stringSize.Height * 2);
                        sb.Length = 0;
                        sb.Append("T4, °C");
                        g.DrawString(sb.ToString(), ft, brush, new RectangleF(rectf.X + x, rectf.Y, wT4, stringSize.Height * 2), sf);
                        x += wT4;
                        g.DrawLine(pen, rectf.X + x, rectf.Y, rectf.X + x, rectf.Y + stringSize.Height * 2);
                        sb.Length = 0;
                        sb.Append("Н1, мин");
                        g.DrawString(sb.ToString(), ft, brush, new RectangleF(rectf.X + x, rectf.Y, wfu, stringSize.Height * 2), sf);
                        x += wfu;
                        g.DrawLine(pen, rectf.X + x, rectf.Y, rectf.X + x, rectf.Y + stringSize.Height * 2);
                        sb.Length = 0;
                        sb.Append("Н2, мин");
                        g.DrawString(sb.ToString(), ft, brush, new RectangleF(rectf.X + x, rectf.Y, wul, stringSize.Height * 2), sf);
                        x += wul;
                        g.DrawLine(pen, rectf.X + x, rectf.Y, rectf.X + x, rectf.Y + stringSize.Height * 2);
                        sb.Length = 0;
                        sb.Append("Режимы");
                        g.DrawString(sb.ToString(), ft, brush, new RectangleF(rectf.X + x, rectf.Y, wconf, stringSize.Height * 2), sf);
                        x += wconf;
                        g.DrawLine(pen, rectf.X + x, rectf.Y, rectf.X + x, rectf.Y + stringSize.Height * 2);

                        // The first data row starts a quarter line below the header's bottom rule.
                        rectf.Y += stringSize.Height * 2.25F;

                        // Fills the page row by row, resuming from PrintRow, until the rows run
                        // out or the page is full.
                        while (PrintRow < dataTable.Rows.Count)
                        {
                            // A row fits only if its bottom stays above the page bottom minus two
                            // line heights. Otherwise the page ends with PrintRow still on the
                            // unprinted row, and the next PrintPage event starts from it.
                            if ((rectf.Y + stringSize.Height) > (rect.Bottom - stringSize.Height * 2))
                            {
                                hasmorepages = true;
                                ++PrintPage;
                                break;
                            }
                            else
                            {
                                // The post-increment reads this row and moves PrintRow to the next
                                // one before drawing.
                                DataRow row = dataTable.Rows[PrintRow++];
                                sf.Alignment = StringAlignment.Center;

                                x = 0F;
                                sb.Length = 0;
                                // Time is cast to string and the numeric columns to int, so those
                                // columns must hold these types; the text for each cell comes from
                                // HrecCtrl.
                                sb.Append((string)row["Time"]);
                                g.DrawString(sb.ToString(), ft, brush, new RectangleF(rectf.X + x, rectf.Y, wtime, stringSize.Height), sf);
                                x += wtime;
                                sb.Length = 0;
                                // HrecCtrl.TmprToString formats each temperature column, and
                                // PumpToString formats the two pump columns further on.
                                sb.Append(HrecCtrl.TmprToString((int)row["TAav"]));
                                g.DrawString(sb.ToString(), ft, brush, new RectangleF(rectf.X + x, rectf.Y, wTA, stringSize.Height), sf);
                                x += wTA;
                                sb.Length = 0;
                                sb.Append(HrecCtrl.TmprToString((int)row["T1av"]));
                                g.DrawString(sb.ToString(), ft, brush, new RectangleF(rectf.X + x, rectf.Y, wT1, stringSize.Height), sf);
                                x += wT1;
                                sb.Length = 0;
                                sb.Append(HrecCtrl.TmprToString((int)row["T2av"]));
                                g.DrawString(sb.ToString(), ft, brush, new RectangleF(rectf.X + x, rectf.Y, wT2, stringSize.Height), sf);
                                x += wT2;
                                sb.Length = 0;
                                sb.Append(HrecCtrl.TmprToString((int)row["T3av"]));
                                g.DrawString(sb.ToString(), ft, brush, new RectangleF(rectf.X + x, rectf.Y, wT3, stringSize.Height), sf);
                                x += wT3;
                                sb.Length = 0;
                                sb.Append(HrecCtrl.TmprToString((int)row["T4av"]));
                                g.DrawString(sb.ToString(), ft, brush, new RectangleF(rectf.X + x, rectf.Y, wT4, stringSize.Height), sf);
                                x += wT4;
                                sb.Length = 0;
                                sb.Append(HrecCtrl.PumpToString((int)row["Pmp1"]));
                                g.DrawString(sb.ToString(), ft, brush, new RectangleF(rectf.X + x, rectf.Y, wfu, stringSize.Height), sf);
                                x += wfu;
                                sb.Length = 0;
                                sb.Append(HrecCtrl.PumpToString((int)row["Pmp2"]));
                                g.DrawString(sb.ToString(), ft, brush, new RectangleF(rectf.X + x, rectf.Y, wul, stringSize.Height), sf);
                                x += wul;
                                // The mode text is left-aligned, while the other cells are
                                // centred.
                                sf.Alignment = StringAlignment.Near;
                                // The row's Conf is shifted right by four bits before it goes to
                                // ModsToString; for example, 0x12 becomes 1 and 0x20 becomes 2.
                                int conf = (int)row["Conf"];
                                conf >>= 4;
                                sb.Length = 0;
                                sb.Append(HrecCtrl.ModsToString((int)row["ModA"], conf));
                                g.DrawString(sb.ToString(), ft, brush, new RectangleF(rectf.X + x, rectf.Y, wconf, stringSize.Height), sf);
                                x += wconf;

                                rectf.Y += stringSize.Height;
                            }
                        }
                    }

                    // The footer is drawn once, on the page where the data rows end: a rule under
                    // the last row and the current date and time.
                    if ((hasmorepages == false) && (PrintRow < 10000))
                    {
                        g.DrawLine(pen, rectf.X, rectf.Y, rectf.Right, rectf.Y);

                        sb.Length = 0;
                        sb.Append("Время печати ");
                        sb.Append(DateTime.Now.ToString());
                        sf.Alignment = StringAlignment.Near;
                        g.DrawString(sb.ToString(), ft, brush, new RectangleF(rectf.X, rectf.Y, rectf.Width, stringSize.Height * 2), sf);
                        rectf.Y += stringSize.Height * 2;

                        // Jumping PrintRow to 10000 switches to the legend phase, which starts on
                        // this page if room remains.
                        if (IsLegend)
                        {
                            PrintRow = 10000;
                        }
                    }

                    // Legend phase: PrintRow - 10000 selects the line, from 0 for the caption to
                    // 11. The legend continues on following pages, using the same fit test as the
                    // rows.
                    if (PrintRow >= 10000)
                    {
                        while (PrintRow < 10012)
                        {
                            if ((rectf.Y + stringSize.Height) > (rect.Bottom - stringSize.Height * 2))
                            {
                                hasmorepages = true;
                                ++PrintPage;
                                break;
                            }
                            else
                            {
                                sb.Length = 0;
                                // The switch maps the legend index to its fixed text; the loop
                                // stops at 10012, so every index it reaches has a case.
                                switch (PrintRow - 10000)
                                {
                                    case 0: sb.Append("Расшифровка режимов:"); break;
                                    case 1: sb.Append("\"АВТК\" - автоматическое управление клапаном"); break;
                                    case 2: sb.Append("\"АВТН\" - автоматическое управление насосами"); break;
                                    case 3: sb.Append("\"НИЖЕ\" - режим снижения задающей температуры"); break;
                                    case 4: sb.Append("\"РОГР\" - режим ограничения по обратке"); break;
                                    case 5: sb.Append("\"ОГРС\" - режим ограничения по теплоносителю"); break;
                                    case 6: sb.Append("\"ГВЫК\" - выключение ГВС или отопления"); break;
                                    case 7: sb.Append("\"ДАТЧ\" - отказ термодатчика"); break;
                                    case 8: sb.Append("\"ТЕМП\" - сигнал аварии по температуре"); break;
                                    case 9: sb.Append("\"СУХХ\" - выключение насоса по датчику сухого хода"); break;
                                    case 10: sb.Append("\"РЗРВ\" - включение резервного насоса"); break;
                                    case 11: sb.Append("\"АВАР\" - авария насосов"); break;
                                    default: sb.Append(""); break;
                                }
                                sf.Alignment = StringAlignment.Near;
                                g.DrawString(sb.ToString(), ft, brush, new RectangleF(rectf.X, rectf.Y, rectf.Width, stringSize.Height), sf);
                                rectf.Y += stringSize.Height;
                                // PrintRow advances only after drawing, so a line that did not fit
                                // is kept for the next page.
                                ++PrintRow;
                            }
                        }
                    }
                }
            }
            // false here means that all data rows and, if enabled, all legend lines have been
            // drawn.
            return hasmorepages;
        }

        /// <summary>
        /// Two-contour version of the table, with the same heading, paging and footer. It has nine
        /// temperature-only columns (Time, TA, T1 to T4, TB, T5, T6) and no mode column or legend.
        /// IsLegend therefore has no effect here, and PrintRow never reaches 10000.
        /// </summary>
        private bool PrintTable_11(Graphics g, Rectangle rect)
        {
            bool hasmorepages = false;

            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;

            Pen pen = Pens.Black;
            Brush brush = Brushes.Black;
            StringBuilder sb = new StringBuilder(16);

            using (Font fh = new Font("Arial", 10.0F, GraphicsUnit.Point))
            {
                using (Font ft = new Font("Arial", 8.0F, GraphicsUnit.Point))
                {
                    RectangleF rectf = new RectangleF();
                    SizeF stringSize = g.MeasureString("Arial", ft);

                    if (PrintPage == 0)
                    {
                        rectf.X = 78.74F;
                        rectf.Y = stringSize.Height;
                        rectf.Width = rect.Width - 78.74F - 39.37F;
                        rectf.Height = 59.055F;
                        g.DrawString("ТАБЛИЦА ДАННЫХ ЧАСОВОГО АРХИВА", fh, brush, rectf, sf);
                        rectf.Y += 19.685F;
                        g.DrawString("МОДУЛЯ TTR-01A №" + Number, fh, brush, rectf, sf);
                        rectf.Y += 59.055F;

                        stringSize = g.MeasureString("Система ", ft);
                        rectf.Height = stringSize.Height;
                        sf.Alignment = StringAlignment.Near;
                        g.DrawString(UserText, ft, brush, rectf, sf);
                        rectf.Y += stringSize.Height;
                        g.DrawString("Система " + ContourToString(), ft, brush, rectf, sf);
                        rectf.X = rect.X + 78.74F;
                        rectf.Y += stringSize.Height;
                        rectf.Width = rect.Width - 78.74F - 39.37F;
                    }
                    else
                    {
                        rectf.X = 78.74F;
                        rectf.Y = stringSize.Height;
                        rectf.Width = rect.Width - 78.74F - 39.37F;
                        rectf.Height = stringSize.Height;
                        sf.Alignment = StringAlignment.Far;
                        g.DrawString(String.Format("TTR-01A №{0} стр.{1}", Number, (PrintPage + 1)), ft, brush, rectf, sf);
                    }

                    if (PrintRow < 10000)
                    {
                        // The column widths are fixed: 125.984 plus eight of 72.8345 make 708.66
                        // page units, while the horizontal rules span the whole rectf width.
                        float wtime = 125.984F;
                        float wTA = 72.8345F;
                        float wT1 = 72.8345F;
                        float wT2 = 72.8345F;
                        float wT3 = 72.8345F;
                        float wT4 = 72.8345F;
                        float wTB = 72.8345F;
                        float wT5 = 72.8345F;
                        float wT6 = 72.8345F;

                        rectf.Y += stringSize.Height;
                        g.DrawLine(pen, rectf.X, rectf.Y, rectf.Right, rectf.Y);
                        g.DrawLine(pen, rectf.X, rectf.Y + stringSize.Height * 2, rectf.Right, rectf.Y + stringSize.Height * 2);

                        sf.Alignment = StringAlignment.Center;

                        float x = 0F;

                        g.DrawLine(pen, rectf.X, rectf.Y, rectf.X, rectf.Y + stringSize.Height * 2);
                        sb.Length = 0;
                        sb.Append("Время");
                        g.DrawString(sb.ToString(), ft, brush, new RectangleF(rectf.X + x, rectf.Y, wtime, stringSize.Height * 2), sf);
                        x += wtime;
                        g.DrawLine(pen, rectf.X + x, rectf.Y, rectf.X + x, rectf.Y + stringSize.Height * 2);
                        sb.Length = 0;
                        sb.Append("TA, °C");
                        g.DrawString(sb.ToString(), ft, brush, new RectangleF(rectf.X + x, rectf.Y, wTA, stringSize.Height * 2), sf);
                        x += wTA;
                        g.DrawLine(pen, rectf.X + x, rectf.Y, rectf.X + x, rectf.Y + stringSize.Height * 2);
                        sb.Length = 0;
                        sb.Append("T1, °C");
                        g.DrawString(sb.ToString(), ft, brush, new RectangleF(rectf.X + x, rectf.Y, wT1, stringSize.Height * 2), sf);
                        x += wT1;
                        g.DrawLine(pen, rectf.X + x, rectf.Y, rectf.X + x, rectf.Y + stringSize.Height * 2);
                        sb.Length = 0;
                        sb.Append("T2, °C");
                        g.DrawString(sb.ToString(), ft, brush, new RectangleF(rectf.X + x, rectf.Y, wT2, stringSize.Height * 2), sf);
                        x += wT2;
                        g.DrawLine(pen, rectf.X + x, rectf.Y, rectf.X + x, rectf.Y + stringSize.Height * 2);
                        sb.Length = 0;
                        sb.Append("T3, °C");
                        g.DrawString(sb.ToString(), ft, brush, new RectangleF(rectf.X + x, rectf.Y, wT3, stringSize.Height * 2), sf);
                        x += wT3;
                        g.DrawLine(pen, rectf.X + x, rectf.Y, rectf.X + x, rectf.Y + stringSize.Height * 2);
                        sb.Length = 0;
                        sb.Append("T4, °C");
                        g.DrawString(sb.ToString(), ft, brush, new RectangleF(rectf.X + x, rectf.Y, wT4, stringSize.Height * 2), sf);
                        x += wT4;
                        g.DrawLine(pen, rectf.X + x, rectf.Y, rectf.X + x, rectf.Y + stringSize.Height * 2);
                        sb.Length = 0;
                        sb.Append("TB, °C");
                        g.DrawString(sb.ToString(), ft, brush, new RectangleF(rectf.X + x, rectf.Y, wTB, stringSize.Height * 2), sf);
                        x += wTB;
                        g.DrawLine(pen, rectf.X + x, rectf.Y, rectf.X + x, rectf.Y + stringSize.Height * 2);
                        sb.Length = 0;
                        sb.Append("T5, °C");
                        g.DrawString(sb.ToString(), ft, brush, new RectangleF(rectf.X + x, rectf.Y, wT5, stringSize.Height * 2), sf);
                        x += wT5;
                        g.DrawLine(pen, rectf.X + x, rectf.Y, rectf.X + x, rectf.Y + stringSize.Height * 2);
                        sb.Length = 0;
                        sb.Append("T6, °C");
                        g.DrawString(sb.ToString(), ft, brush, new RectangleF(rectf.X + x, rectf.Y, wT6, stringSize.Height * 2), sf);
                        x += wT6;
                        g.DrawLine(pen, rectf.X + x, rectf.Y, rectf.X + x, rectf.Y + stringSize.Height * 2);

                        rectf.Y += stringSize.Height * 2.25F;

                        while (PrintRow < dataTable.Rows.Count)
                        {
                            if ((rectf.Y + stringSize.Height) > (rect.Bottom - stringSize.Height * 2))
                            {
                                hasmorepages = true;
                                ++PrintPage;
                                break;
                            }
                            else
                            {
                                DataRow row = dataTable.Rows[PrintRow++];
                                sf.Alignment = StringAlignment.Center;

                                x = 0F;
                                sb.Length = 0;
                                sb.Append((string)row["Time"]);
                                g.DrawString(sb.ToString(), ft, brush, new RectangleF(rectf.X + x, rectf.Y, wtime, stringSize.Height), sf);
                                x += wtime;
                                sb.Length = 0;
                                sb.Append(HrecCtrl.TmprToString((int)row["TAav"]));
                                g.DrawString(sb.ToString(), ft, brush, new RectangleF(rectf.X + x, rectf.Y, wTA, stringSize.Height), sf);
                                x += wTA;
                                sb.Length = 0;
                                sb.Append(HrecCtrl.TmprToString((int)row["T1av"]));
                                g.DrawString(sb.ToString(), ft, brush, new RectangleF(rectf.X + x, rectf.Y, wT1, stringSize.Height), sf);
                                x += wT1;
                                sb.Length = 0;
                                sb.Append(HrecCtrl.TmprToString((int)row["T2av"]));
                                g.DrawString(sb.ToString(), ft, brush, new RectangleF(rectf.X + x, rectf.Y, wT2, stringSize.Height), sf);
                                x += wT2;
                                sb.Length = 0;
                                sb.Append(HrecCtrl.TmprToString((int)row["T3av"]));
                                g.DrawString(sb.ToString(), ft, brush, new RectangleF(rectf.X + x, rectf.Y, wT3, stringSize.Height), sf);
                                x += wT3;
                                sb.Length = 0;
                                sb.Append(HrecCtrl.TmprToString((int)row["T4av"]));
                                g.DrawString(sb.ToString(), ft, brush, new RectangleF(rectf.X + x, rectf.Y, wT4, stringSize.Height), sf);
                                x += wT4;
                                sb.Length = 0;
                                sb.Append(HrecCtrl.TmprToString((int)row["TBav"]));
                                g.DrawString(sb.ToString(), ft, brush, new RectangleF(rectf.X + x, rectf.Y, wTB, stringSize.Height), sf);
                                x += wTB;
                                sb.Length = 0;
                                sb.Append(HrecCtrl.TmprToString((int)row["T5av"]));
                                g.DrawString(sb.ToString(), ft, brush, new RectangleF(rectf.X + x, rectf.Y, wT5, stringSize.Height), sf);
                                x += wT5;
                                sb.Length = 0;
                                sb.Append(HrecCtrl.TmprToString((int)row["T6av"]));
                                g.DrawString(sb.ToString(), ft, brush, new RectangleF(rectf.X + x, rectf.Y, wT6, stringSize.Height), sf);
                                x += wT6;

                                rectf.Y += stringSize.Height;
                            }
                        }
                    }

                    // The footer follows the last row only; rectf.Y is not advanced afterwards
                    // because nothing else is drawn.
                    if ((hasmorepages == false) && (PrintRow < 10000))
                    {
                        g.DrawLine(pen, rectf.X, rectf.Y, rectf.Right, rectf.Y);

                        sb.Length = 0;
                        sb.Append("Время печати ");
                        sb.Append(DateTime.Now.ToString());
                        sf.Alignment = StringAlignment.Near;
                        g.DrawString(sb.ToString(), ft, brush, new RectangleF(rectf.X, rectf.Y, rectf.Width, stringSize.Height * 2), sf);
                    }
                }
            }
            return hasmorepages;
        }

        /// <summary>
        /// Layout for Conf 0x40: time, the two pump columns and the mode text, followed by a
        /// seven-pass legend. Its heading, paging and footer follow the same rules as
        /// PrintTable_10.
        /// </summary>
        private bool PrintTable_40(Graphics g, Rectangle rect)
        {
            bool hasmorepages = false;

            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;

            Pen pen = Pens.Black;
            Brush brush = Brushes.Black;
            StringBuilder sb = new StringBuilder(16);

            using (Font fh = new Font("Arial", 10.0F, GraphicsUnit.Point))
            {
                using (Font ft = new Font("Arial", 8.0F, GraphicsUnit.Point))
                {
                    RectangleF rectf = new RectangleF();

                    SizeF stringSize = g.MeasureString("Arial", ft);

                    if (PrintPage == 0)
                    {
                        rectf.X = 78.74F;
                        rectf.Y = stringSize.Height;
                        rectf.Width = rect.Width - 78.74F - 39.37F;
                        rectf.Height = 59.055F;
                        g.DrawString("ТАБЛИЦА ДАННЫХ ЧАСОВОГО АРХИВА", fh, brush, rectf, sf);
                        rectf.Y += 19.685F;
                        g.DrawString("МОДУЛЯ TTR-01A №" + Number, fh, brush, rectf, sf);
                        rectf.Y += 59.055F;

                        stringSize = g.MeasureString("Система ", ft);
                        rectf.Height = stringSize.Height;
                        sf.Alignment = StringAlignment.Near;
                        g.DrawString(UserText, ft, brush, rectf, sf);
                        rectf.Y += stringSize.Height;
                        g.DrawString("Система " + ContourToString(), ft, brush, rectf, sf);
                        rectf.X = rect.X + 78.74F;
                        rectf.Y += stringSize.Height;
                        rectf.Width = rect.Width - 78.74F - 39.37F;
                    }
                    else
                    {
                        rectf.X = 78.74F;
                        rectf.Y = stringSize.Height;
                        rectf.Width = rect.Width - 78.74F - 39.37F;
                        rectf.Height = stringSize.Height;
                        sf.Alignment = StringAlignment.Far;
                        g.DrawString(String.Format("TTR-01A №{0} стр.{1}", Number, (PrintPage + 1)), ft, brush, rectf, sf);
                    }

                    if (PrintRow < 10000)
                    {
                        // The fixed widths add up to 708.66 page units, the same total as the
                        // two-contour layout.
                        float wtime = 125.984F;
                        float wfu = 118.11F;
                        float wul = 118.11F;
                        float wconf = 346.456F;

                        rectf.Y += stringSize.Height;
                        g.DrawLine(pen, rectf.X, rectf.Y, rectf.Right, rectf.Y);
                        g.DrawLine(pen, rectf.X, rectf.Y + stringSize.Height * 2, rectf.Right, rectf.Y + stringSize.Height * 2);
                        sf.Alignment = StringAlignment.Center;

                        float x = 0F;

                        g.DrawLine(pen, rectf.X, rectf.Y, rectf.X, rectf.Y + stringSize.Height * 2);
                        sb.Length = 0;
                        sb.Append("Время");
                        g.DrawString(sb.ToString(), ft, brush, new RectangleF(rectf.X + x, rectf.Y, wtime, stringSize.Height * 2), sf);
                        x += wtime;
                        g.DrawLine(pen, rectf.X + x, rectf.Y, rectf.X + x, rectf.Y + stringSize.Height * 2);
                        sb.Length = 0;
                        sb.Append("Н1, мин");
                        g.DrawString(sb.ToString(), ft, brush, new RectangleF(rectf.X + x, rectf.Y, wfu, stringSize.Height * 2), sf);
                        x += wfu;
                        g.DrawLine(pen, rectf.X + x, rectf.Y, rectf.X + x, rectf.Y + stringSize.Height * 2);
                        sb.Length = 0;
                        sb.Append("Н2, мин");
                        g.DrawString(sb.ToString(), ft, brush, new RectangleF(rectf.X + x, rectf.Y, wul, stringSize.Height * 2), sf);
                        x += wul;
                        g.DrawLine(pen, rectf.X + x, rectf.Y, rectf.X + x, rectf.Y + stringSize.Height * 2);
                        sb.Length = 0;
                        sb.Append("Режимы");
                        g.DrawString(sb.ToString(), ft, brush, new RectangleF(rectf.X + x, rectf.Y, wconf, stringSize.Height * 2), sf);
                        x += wconf;
                        g.DrawLine(pen, rectf.X + x, rectf.Y, rectf.X + x, rectf.Y + stringSize.Height * 2);
                        rectf.Y += stringSize.Height * 2.25F;

                        while (PrintRow < dataTable.Rows.Count)
                        {
                            if ((rectf.Y + stringSize.Height) > (rect.Bottom - stringSize.Height * 2))
                            {
                                hasmorepages = true;
                                ++PrintPage;
                                break;
                            }
                            else
                            {
                                DataRow row = dataTable.Rows[PrintRow++];
                                sf.Alignment = StringAlignment.Center;

                                x = 0F;
                                sb.Length = 0;
                                sb.Append((string)row["Time"]);
                                g.DrawString(sb.ToString(), ft, brush, new RectangleF(rectf.X + x, rectf.Y, wtime, stringSize.Height), sf);
                                x += wtime;
                                sb.Length = 0;
                                sb.Append(HrecCtrl.PumpToString((int)row["Pmp1"]));
                                g.DrawString(sb.ToString(), ft, brush, new RectangleF(rectf.X + x, rectf.Y, wfu, stringSize.Height), sf);
                                x += wfu;
                                sb.Length = 0;
                                sb.Append(HrecCtrl.PumpToString((int)row["Pmp2"]));
                                g.DrawString(sb.ToString(), ft, brush, new RectangleF(rectf.X + x, rectf.Y, wul, stringSize.Height), sf);
                                x += wul;
                                sf.Alignment = StringAlignment.Near;
                                // As in PrintTable_10, ModsToString receives the row's Conf
                                // shifted right by four bits, so 0x40 becomes 4.
                                int conf = (int)row["Conf"];
                                conf >>= 4;
                                sb.Length = 0;
                                sb.Append(HrecCtrl.ModsToString((int)row["ModA"], conf));
                                g.DrawString(sb.ToString(), ft, brush, new RectangleF(rectf.X + x, rectf.Y, wconf, stringSize.Height), sf);
                                x += wconf;

                                rectf.Y += stringSize.Height;
                            }
                        }
                    }

                    if ((hasmorepages == false) && (PrintRow < 10000))
                    {
                        g.DrawLine(pen, rectf.X, rectf.Y, rectf.Right, rectf.Y);

                        sb.Length = 0;
                        sb.Append("Время печати ");
                        sb.Append(DateTime.Now.ToString());
                        sf.Alignment = StringAlignment.Near;
                        g.DrawString(sb.ToString(), ft, brush, new RectangleF(rectf.X, rectf.Y, rectf.Width, stringSize.Height * 2), sf);
                        rectf.Y += stringSize.Height * 2;

                        // Setting PrintRow to 10000 starts the legend directly below the footer.
                        if (IsLegend)
                        {
                            PrintRow = 10000;
                        }
                    }

                    if (PrintRow >= 10000)
                    {
                        // The loop runs seven passes, 10000 to 10006. The seventh, index 6, has no
                        // case and appends an empty string, so a blank line is drawn after the
                        // last entry.
                        while (PrintRow < 10007)
                        {
                            if ((rectf.Y + stringSize.Height) > (rect.Bottom - stringSize.Height * 2))
                            {
                                hasmorepages = true;
                                ++PrintPage;
                                break;
                            }
                            else
                            {
                                sb.Length = 0;
                                switch (PrintRow - 10000)
                                {
                                    case 0: sb.Append("Расшифровка режимов:"); break;
                                    case 1: sb.Append("\"АВТК\" - автоматическое управление клапаном"); break;
                                    case 2: sb.Append("\"АВТН\" - автоматическое управление насосами"); break;
                                    case 3: sb.Append("\"СУХХ\" - выключение насоса по датчику сухого хода"); break;
                                    case 4: sb.Append("\"РЗРВ\" - включение резервного насоса"); break;
                                    case 5: sb.Append("\"НВЫК\" - выключение основного и резервного насосов"); break;
                                    default: sb.Append(""); break;
                                }
                                sf.Alignment = StringAlignment.Near;
                                g.DrawString(sb.ToString(), ft, brush, new RectangleF(rectf.X, rectf.Y, rectf.Width, stringSize.Height), sf);
                                rectf.Y += stringSize.Height;
                                ++PrintRow;
                            }
                        }
                    }
                }
            }
            return hasmorepages;
        }

        #endregion

        #region Print chart methods

        /// <summary>
        /// Builds the chart series from every row, replacing non-int temperature cells with TERR.
        /// It sorts the entries with HrecChrtCtrl.CompareHrecChartDataStruct. It then inserts a
        /// placeholder for each hour step missing between consecutive entries. Rows are read from
        /// last to first, and the sort decides the final order.
        /// </summary>
        private void CreatePrintDataList()
        {
            DataList.Clear();

            List<HrecChartDataStruct> mylist = new List<HrecChartDataStruct>();

            for (int i = dataTable.Rows.Count; i > 0; --i)
            {
                DataRow row = dataTable.Rows[i - 1];

                // Slots 0 to 7 hold TA, T1, T2, T3, T4, TB, T5 and T6, the order that the Charts
                // bits and PrintLegend use.
                int[] t = new int[8];
                int? val;
                // as int? gives null for DBNull or any non-int value, so such a cell becomes TERR
                // instead of throwing; Date, by contrast, is cast directly.
                val = row["TAav"] as int?; t[0] = val.HasValue ? val.Value : TERR;
                val = row["T1av"] as int?; t[1] = val.HasValue ? val.Value : TERR;
                val = row["T2av"] as int?; t[2] = val.HasValue ? val.Value : TERR;
                val = row["T3av"] as int?; t[3] = val.HasValue ? val.Value : TERR;
                val = row["T4av"] as int?; t[4] = val.HasValue ? val.Value : TERR;
                val = row["TBav"] as int?; t[5] = val.HasValue ? val.Value : TERR;
                val = row["T5av"] as int?; t[6] = val.HasValue ? val.Value : TERR;
                val = row["T6av"] as int?; t[7] = val.HasValue ? val.Value : TERR;

                mylist.Add(new HrecChartDataStruct((int)row["Date"], t));
            }

            mylist.Sort(HrecChrtCtrl.CompareHrecChartDataStruct);
            // dt is the next expected value. Zero means no entry has been added yet, so the first
            // entry gets no filler before it.
            int dt = 0;

            foreach (HrecChartDataStruct mydata in mylist)
            {
                if (dt != 0)
                {
                    // Values are compared with their low 11 bits cleared. While the expected value
                    // is still below the next entry, a placeholder built from dt alone is added,
                    // and dt is stepped with DTime.IncrementHour. If the next entry lies three
                    // steps past the previous one, two placeholders are added.
                    while ((dt & ~0x7FF) < (mydata.DT & ~0x7FF))
                    {
                        DataList.Add(new HrecChartDataStruct(dt));
                        dt = DTime.IncrementHour(dt);
                    }
                }

                // The entry keeps its own DT, and dt then moves one step past it as the expected
                // value for the next entry.
                dt = mydata.DT;
                DataList.Add(new HrecChartDataStruct(dt, mydata.T));
                dt = DTime.IncrementHour(dt);
            }
        }

        /// <summary>
        /// Finds the lowest and highest valid value (above TERR) over the channels enabled in
        /// Charts. It then pads the range by a step d picked from the span. For example, min 20 and
        /// max 60 give span 40, so d = 5, YMin 15, YMax 65 and YTick 5.
        /// </summary>
        private void UpdateYLimits()
        {
            SC = DataList.Count;

            int max = TERR;
            // min starts at 255 and max at TERR. If no enabled value is valid they stay there, the
            // span is negative and d becomes 1.
            int min = 255;
            int temp = TERR;

            for (int i = 0; i < SC; i++)
            {
                HrecChartDataStruct mydata = DataList[i];
                for (int j = 0; j < 8; j++)
                {
                    if ((Charts & (1 << j)) != 0)
                    {
                        temp = mydata.T[j];
                        if (temp > TERR)
                        {
                            if (temp < min) min = temp;
                            if (temp > max) max = temp;
                        }
                    }
                }
            }

            // Spans up to 10 use step 1, up to 30 step 2, up to 50 step 5, and anything larger
            // uses 10.
            int d = 10;
            int v = max - min;
            if (v <= 10) d = 1;
            else if (v <= 30) d = 2;
            else if (v <= 50) d = 5;
            else d = 10;

            YMax = max + d;
            YMin = min - d;
            YTick = d;
        }

        /// <summary>
        /// Maps entry index x and value y to page coordinates inside PrintPA. x runs from the left
        /// edge at 0 to the right edge at SC, and y from the bottom at YMin to the top at YMax. For
        /// example, YMin 15, YMax 65 and height 500 put y = 40 at 250 above the bottom.
        /// </summary>
        private PointF point2D(int x, int y)
        {
            PointF pf = new PointF();
            pf.X = PrintPA.X + x * PrintPA.Width / SC;
            pf.Y = PrintPA.Bottom - (y - YMin) * PrintPA.Height / (YMax - YMin);
            return pf;
        }

        /// <summary>
        /// Draws the marker for channel znak, a 3.937-unit figure centred on pf. Channels 0 and 5
        /// get a cross, 1 and 6 a circle, 2 a square, 3 a downward triangle, and 4 and 7 an upward
        /// triangle. Any other value draws nothing.
        /// </summary>
        private void PrintZnak(Graphics g, Pen pen, int znak, PointF pf)
        {
            switch (znak)
            {
                case 0:
                    g.DrawLine(pen, pf.X - 1.9685F, pf.Y - 1.9685F, pf.X + 1.9685F, pf.Y + 1.9685F);
                    g.DrawLine(pen, pf.X + 1.9685F, pf.Y - 1.9685F, pf.X - 1.9685F, pf.Y + 1.9685F);
                    break;
                case 1:
                    g.DrawEllipse(pen, pf.X - 1.9685F, pf.Y - 1.9685F, 3.9370F, 3.9370F);
                    break;
                case 2:
                    g.DrawRectangle(pen, pf.X - 1.9685F, pf.Y - 1.9685F, 3.9370F, 3.9370F);
                    break;
                case 3:
                    g.DrawLine(pen, pf.X - 1.9685F, pf.Y - 1.9685F, pf.X + 1.9685F, pf.Y - 1.9685F);
                    g.DrawLine(pen, pf.X - 1.9685F, pf.Y - 1.9685F, pf.X + 0.0000F, pf.Y + 1.9685F);
                    g.DrawLine(pen, pf.X + 1.9685F, pf.Y - 1.9685F, pf.X + 0.0000F, pf.Y + 1.9685F);
                    break;
                case 4:
                    g.DrawLine(pen, pf.X - 1.9685F, pf.Y + 1.9685F, pf.X + 1.9685F, pf.Y + 1.9685F);
                    g.DrawLine(pen, pf.X - 1.9685F, pf.Y + 1.9685F, pf.X + 0.0000F, pf.Y - 1.9685F);
                    g.DrawLine(pen, pf.X + 1.9685F, pf.Y + 1.9685F, pf.X + 0.0000F, pf.Y - 1.9685F);
                    break;
                case 5:
                    g.DrawLine(pen, pf.X - 1.9685F, pf.Y - 1.9685F, pf.X + 1.9685F, pf.Y + 1.9685F);
                    g.DrawLine(pen, pf.X + 1.9685F, pf.Y - 1.9685F, pf.X - 1.9685F, pf.Y + 1.9685F);
                    break;
                case 6:
                    g.DrawEllipse(pen, pf.X - 1.9685F, pf.Y - 1.9685F, 3.9370F, 3.9370F);
                    break;
                case 7:
                    g.DrawLine(pen, pf.X - 1.9685F, pf.Y + 1.9685F, pf.X + 1.9685F, pf.Y + 1.9685F);
                    g.DrawLine(pen, pf.X - 1.9685F, pf.Y + 1.9685F, pf.X + 0.0000F, pf.Y - 1.9685F);
                    g.DrawLine(pen, pf.X + 1.9685F, pf.Y + 1.9685F, pf.X + 0.0000F, pf.Y - 1.9685F);
                    break;
            }
        }

        /// <summary>
        /// Draws every enabled channel as a step line. At each entry it draws a vertical joint from
        /// the previous value to the current one, then the marker, then a horizontal segment to the
        /// next entry. Pen colours follow the channel index and match the colours in PrintLegend.
        /// </summary>
        private void PrintLines(Graphics g)
        {
            using (Pen penblack = new Pen(Color.Black, 1))
            {
                using (Pen penblue = new Pen(Color.Blue, 1))
                {
                    using (Pen pengreen = new Pen(Color.Green, 1))
                    {
                        using (Pen pentomato = new Pen(Color.Tomato, 1))
                        {
                            using (Pen penorange = new Pen(Color.Orange, 1))
                            {
                                using (Pen penblkx = new Pen(Color.Black, 1))
                                {
                                    using (Pen penblux = new Pen(Color.Blue, 1))
                                    {
                                        using (Pen penorgx = new Pen(Color.Orange, 1))
                                        {
                                            penblack.StartCap = penblack.EndCap = LineCap.NoAnchor;
                                            penblue.StartCap = penblue.EndCap = LineCap.Square;
                                            pengreen.StartCap = pengreen.EndCap = LineCap.Round;
                                            pentomato.StartCap = pentomato.EndCap = LineCap.DiamondAnchor;
                                            penorange.StartCap = penorange.EndCap = LineCap.Triangle;
                                            penblkx.StartCap = penblack.EndCap = LineCap.NoAnchor;
                                            penblux.StartCap = penblue.EndCap = LineCap.Square;
                                            penorgx.StartCap = penorange.EndCap = LineCap.Triangle;

                                            // plt keeps the previous value for each channel;
                                            // starting at TERR means the first entry gets no
                                            // vertical joint.
                                            int[] plt = new int[8];
                                            for (int i = 0; i < 8; i++)
                                            {
                                                plt[i] = TERR;
                                            }

                                            for (int i = 0; i < SC; i++)
                                            {
                                                int temp = TERR;
                                                HrecChartDataStruct mydata = DataList[i];

                                                // Channels are drawn from 7 down to 0, so
                                                // lower-numbered channels end up on top where lines
                                                // overlap.
                                                for (int T = 7; T >= 0; T--)
                                                {
                                                    if ((Charts & (1 << T)) != 0)
                                                    {
                                                        Pen pen = Pens.Black;
                                                        temp = mydata.T[T];
                                                        if (temp > TERR)
                                                        {
                                                            switch (T)
                                                            {
                                                                case 0: pen = penblack; break;
                                                                case 1: pen = penblue; break;
                                                                case 2: pen = pengreen; break;
                                                                case 3: pen = pentomato; break;
                                                                case 4: pen = penorange; break;
                                                                case 5: pen = penblkx; break;
                                                                case 6: pen = penblux; break;
                                                                case 7: pen = penorgx; break;
                                                            }

                                                            // The vertical joint is drawn only when the previous
                                                            // value of this channel was also valid, so an
                                                            // invalid value leaves a gap in that channel's line.
                                                            if (plt[T] > TERR)
                                                            {
                                                                g.DrawLine(pen, point2D(i, plt[T]), point2D(i, temp));
                                                            }

                                                            PrintZnak(g, pen, T, point2D(i, temp));
                                                            // The horizontal segment runs to index i + 1, so the
                                                            // last entry's segment ends at the right edge of the
                                                            // plot area, where x equals SC.
                                                            g.DrawLine(pen, point2D(i, temp), point2D(i + 1, temp));
                                                        }
                                                    }
                                                    // The value is stored even when it is invalid, so
                                                    // the next entry skips its joint.
                                                    plt[T] = temp;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Draws vertical dashed grid lines every n entries, with day, month and hour labels under
        /// the plot area. n grows with SC so the labels stay spaced; for example, SC 30 gives n = 4
        /// and SC 200 gives n = 48.
        /// </summary>
        private void PrintXTick(Graphics g)
        {
            int n = 1;
            if (SC <= 12) n = 1;
            else if (SC <= 24) n = 2;
            else if (SC <= 48) n = 4;
            else if (SC <= 72) n = 6;
            else if (SC <= 96) n = 8;
            else if (SC <= 120) n = 12;
            else if (SC <= 168) n = 24;
            else if (SC <= 480) n = 48;
            else if (SC <= 864) n = 72;
            else if (SC <= 1440) n = 96;
            else n = 192;

            // start is the first entry whose hour field hh is a multiple of n, so labels fall on
            // round hours; if no entry qualifies, start stays 0.
            int start = 0;
            for (int i = 0; i < SC; i++)
            {
                if (DataList[i].hh % n == 0)
                {
                    start = i;
                    break;
                }
            }

            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;

            using (Pen ppen = new Pen(Color.LightGray, 1))
            {
                ppen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;

                // adl counts entries since the last label and wraps at n. Reset at start, it
                // places labels at start, start + n, start + 2n and so on; for example, n 4 and
                // start 3 give 3, 7 and 11.
                int adl = 0;
                for (int i = 0; i < SC; i++)
                {
                    HrecChartDataStruct mydata = DataList[i];

                    if (i == start)
                    {
                        adl = 0;
                    }

                    if ((i >= start) && (adl == 0))
                    {
                        ppen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;

                        g.DrawLine(ppen, point2D(i, YMax), point2D(i, YMin));

                        using (Font ft = new Font("Arial", 8.0F, GraphicsUnit.Point))
                        {
                            // The label is centred at the bottom edge, below the plot area, as the
                            // day, the month text from DTime.FromMonth and the two-digit hour.
                            g.DrawString(String.Format("{0:D2} {1} {2:D2}ч", mydata.DD, DTime.FromMonth(mydata.MM), mydata.hh), ft, Brushes.Black, point2D(i, YMin), sf);
                        }
                    }

                    if (++adl == n) adl = 0;
                }
            }
        }

        /// <summary>
        /// Draws dashed horizontal grid lines with their values at multiples of YTick strictly
        /// between YMin and YMax. The first loop covers zero and positive values, the second
        /// negative ones. For example, YMin 15, YMax 65 and YTick 5 give lines at 20 to 60, and
        /// nothing from the second loop.
        /// </summary>
        private void PrintYTick(Graphics g)
        {
            using (Pen pen = new Pen(Color.LightGray, 1))
            {
                pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;

                StringFormat sf = new StringFormat();
                sf.Alignment = StringAlignment.Near;
                using (Font ft = new Font("Arial", 8.0F, GraphicsUnit.Point))
                {
                    string stext;

                    for (int i = 0; i < YMax; i += YTick)
                    {
                        if (i <= YMin) continue;

                        g.DrawLine(pen, point2D(0, i), point2D(SC, i));
                        stext = i.ToString();
                        // Subtracting the measured text size puts the label to the left of and
                        // above the line's start at the plot's left edge.
                        g.DrawString(stext, Font, Brushes.Black, point2D(0, i) - g.MeasureString(stext, Font), sf);
                    }

                    for (int i = -YTick; i > YMin; i -= YTick)
                    {
                        if (i <= YMin) continue;

                        g.DrawLine(pen, point2D(0, i), point2D(SC, i));
                        stext = i.ToString();
                        g.DrawString(stext, Font, Brushes.Black, point2D(0, i) - g.MeasureString(stext, Font), sf);
                    }
                }
            }
        }

        /// <summary>
        /// Draws one legend row 1.5 line heights above the top of PrintPA. For each enabled channel
        /// it shows the name, a sample line in the channel colour and three of its markers. Each
        /// entry advances 4.75 times the width of the measured sample text.
        /// </summary>
        private void PrintLegend(Graphics g)
        {
            StringFormat sf = new StringFormat();
            sf.LineAlignment = StringAlignment.Center;
            sf.Alignment = StringAlignment.Near;

            StringBuilder sb = new StringBuilder();
            float xpos = PrintPA.Left;
            float ypos = PrintPA.Top;

            using (Font ft = new Font("Arial", 8.0F, GraphicsUnit.Point))
            {
                SizeF stringSize = g.MeasureString("Arial", ft);
                ypos -= 1.5F * stringSize.Height;

                for (int j = 0; j < 8; j++)
                {
                    if ((Charts & (1 << j)) != 0)
                    {
                        Pen pen = Pens.Black;
                        Brush brush = Brushes.Black;

                        sb.Length = 0;
                        switch (j)
                        {
                            case 0: sb.Append("TA"); pen = Pens.Black; brush = Brushes.Black; break;
                            case 1: sb.Append("T1"); pen = Pens.Blue; brush = Brushes.Blue; break;
                            case 2: sb.Append("T2"); pen = Pens.Green; brush = Brushes.Green; break;
                            case 3: sb.Append("T3"); pen = Pens.Tomato; brush = Brushes.Tomato; break;
                            case 4: sb.Append("T4"); pen = Pens.Orange; brush = Brushes.Orange; break;
                            case 5: sb.Append("TB"); pen = Pens.Black; brush = Brushes.Black; break;
                            case 6: sb.Append("T5"); pen = Pens.Blue; brush = Brushes.Blue; break;
                            case 7: sb.Append("T6"); pen = Pens.Orange; brush = Brushes.Orange; break;
                        }

                        g.DrawString(sb.ToString(), ft, brush, xpos, ypos);
                        // The sample line spans from one to three sample widths right of the entry
                        // start, with markers at both ends and in the middle.
                        g.DrawLine(pen, xpos + stringSize.Width, ypos + stringSize.Height / 2, xpos + stringSize.Width * 3, ypos + stringSize.Height / 2);
                        PrintZnak(g, pen, j, new PointF(xpos + stringSize.Width * 1, ypos + stringSize.Height / 2));
                        PrintZnak(g, pen, j, new PointF(xpos + stringSize.Width * 2, ypos + stringSize.Height / 2));
                        PrintZnak(g, pen, j, new PointF(xpos + stringSize.Width * 3, ypos + stringSize.Height / 2));
                        xpos += stringSize.Width * 4.75F;
                    }
                }
            }
        }

        /// <summary>
        /// Renders the chart as a single page and always returns false. It draws the heading and
        /// system lines, then the grid, lines and legend when DataList has entries. Last comes the
        /// frame around PrintPA, which is drawn even with no data.
        /// </summary>
        private bool PrintChart(Graphics g, Rectangle rect)
        {
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            RectangleF rectf = new RectangleF((float)rect.Top, (float)rect.Left, (float)rect.Width, (float)rect.Height);
            // The plot area starts 59.055 from the left and 137.795 from the top, leaving room for
            // the heading and legend above it. It keeps 39.37 on the right and 59.055 at the
            // bottom for the X labels.
            PrintPA = new RectangleF(59.055F, 137.795F, rectf.Width - 39.370F - 59.055F, rectf.Height - 59.055F - 137.795F);

            using (Font fh = new Font("Arial", 10.0F, GraphicsUnit.Point))
            {
                using (Font ft = new Font("Arial", 8.0F, GraphicsUnit.Point))
                {
                    SizeF stringSize = g.MeasureString("Arial", ft);
                    StringFormat sf = new StringFormat();

                    rectf.X = 78.74F;
                    rectf.Y = stringSize.Height;
                    rectf.Width = rect.Width - 78.74F - 39.37F;
                    rectf.Height = 59.055F;
                    sf.LineAlignment = StringAlignment.Center;
                    sf.Alignment = StringAlignment.Center;
                    g.DrawString("ГРАФИК ТЕМПЕРАТУР ЧАСОВОГО АРХИВА МОДУЛЯ TTR-01A №" + Number, fh, Brushes.Black, rectf, sf);
                    rectf.Y += 59.055F;

                    stringSize = g.MeasureString("Система ", ft);
                    rectf.Height = stringSize.Height;
                    sf.Alignment = StringAlignment.Near;
                    g.DrawString(UserText, ft, Brushes.Black, rectf, sf);
                    rectf.Y += stringSize.Height;
                    g.DrawString("Система " + ContourToString(), ft, Brushes.Black, rectf, sf);
                    rectf.X = rect.X + 78.74F;
                    rectf.Y += stringSize.Height;
                    rectf.Width = rect.Width - 78.74F - 39.37F;
                }
            }

            // The series and Y limits are rebuilt on every call, so changes to dataTable or Charts
            // show on the next print. UpdateYLimits must follow CreatePrintDataList because it
            // reads DataList and sets SC.
            CreatePrintDataList();
            UpdateYLimits();

            // With no entries SC is 0, and point2D divides by it, so only the frame is drawn.
            if (SC > 0)
            {
                PrintXTick(g);
                PrintYTick(g);
                PrintLines(g);
                PrintLegend(g);
            }

            using (Pen pen = new Pen(Color.Black, 1.25F))
            {
                g.DrawRectangle(pen, PrintPA.X, PrintPA.Y, PrintPA.Width, PrintPA.Height);
            }
            return false;
        }

        #endregion
    }
}
