/*
 * Shows a list of fixed-size device records in a grid and keeps a parallel DataTable that holds
 * their raw integer values. Init_Data must run first, because it creates the table that Clear,
 * AddRecord, From_DataTable and the delete handler all use. Records arrive either one at a time as
 * byte buffers through AddRecord, which decodes each into a table row, or all at once from another
 * table through From_DataTable. Both paths then call UpdateGridView, which formats the row into
 * text cells and appends it to the grid. When the user deletes a grid row, the handler removes the
 * table row with the same record number, so both stores stay in step.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace TTR01U21
{
    public class FrecCtrl : UserControl
    {
        /// <summary>
        /// Record sizes used by the parsing code: NFREC is the byte length of one record, whose
        /// last byte AddRecord reads as the completion marker, and NRECS bounds the scan in the
        /// delete handler.
        /// </summary>
        public static int NFHDR = 8;
        public static int NFREC = 24;
        public static int NRECS = 512;

        private MainForm mainForm;

        private DataTable dataTable;
        /// <summary>
        /// Date of the last accepted record, where 0 means none yet. AddRecord accepts only records
        /// whose date is not later than this value, and Clear resets it to 0.
        /// </summary>
        private int DT;

        /// <summary>
        /// Designer container for components, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DataGridView gridView;
        private DataGridViewTextBoxColumn сNrec;
        private DataGridViewTextBoxColumn сTime;
        private DataGridViewTextBoxColumn сModA;
        private DataGridViewTextBoxColumn сTstA;
        private DataGridViewTextBoxColumn сT1av;
        private DataGridViewTextBoxColumn T1mn;
        private DataGridViewTextBoxColumn T1mx;
        private DataGridViewTextBoxColumn сT2av;
        private DataGridViewTextBoxColumn сT3av;
        private DataGridViewTextBoxColumn сT4av;
        private DataGridViewTextBoxColumn сModB;
        private DataGridViewTextBoxColumn сTstB;
        private DataGridViewTextBoxColumn сT5av;
        private DataGridViewTextBoxColumn T5mn;
        private DataGridViewTextBoxColumn T5mx;
        private DataGridViewTextBoxColumn сT6av;
        private DataGridViewTextBoxColumn cDinp;
        private DataGridViewTextBoxColumn сOutp;
        private DataGridViewTextBoxColumn сFlag;

        public FrecCtrl()
        {
            InitializeComponent();

            // Columns 2, 10 and 18 are the two mode columns and the events column in the grid's
            // column order, and their tooltips are replaced with shared text from HrecCtrl.
            gridView.Columns[2].ToolTipText =
            gridView.Columns[10].ToolTipText = HrecCtrl.ModsToolTipText;
            gridView.Columns[18].ToolTipText = HrecCtrl.EvnsToolTipText;
        }
        public DataTable Get_DataTable()
        {
            // A copy is returned so callers can change or keep the result without affecting the
            // rows the grid mirrors.
            return dataTable.Copy();
        }
        public void Clear()
        {
            dataTable.Rows.Clear();
            // Both stores are cleared together so grid rows and table rows keep matching, and
            // resetting DT lets the next AddRecord accept any date.
            gridView.Rows.Clear();
            DT = 0;
        }
        public void Init_Data(MainForm form, string tableName)
        {
            mainForm = form;
            // Columns are written as XML attributes when the table is serialized. The table keeps
            // Date, which the grid does not show, and the remaining columns follow the grid's
            // column order.
            dataTable = new DataTable(tableName);
            dataTable.Columns.Add(new DataColumn("Date", typeof(int),    null, MappingType.Attribute));
            dataTable.Columns.Add(new DataColumn("Nrec", typeof(int),    null, MappingType.Attribute));
            dataTable.Columns.Add(new DataColumn("Time", typeof(string), null, MappingType.Attribute));
            dataTable.Columns.Add(new DataColumn("ModA", typeof(int),    null, MappingType.Attribute));
            dataTable.Columns.Add(new DataColumn("TAav", typeof(int),    null, MappingType.Attribute));
            dataTable.Columns.Add(new DataColumn("T1av", typeof(int),    null, MappingType.Attribute));
            dataTable.Columns.Add(new DataColumn("T1mn", typeof(int),    null, MappingType.Attribute));
            dataTable.Columns.Add(new DataColumn("T1mx", typeof(int),    null, MappingType.Attribute));
            dataTable.Columns.Add(new DataColumn("T2av", typeof(int),    null, MappingType.Attribute));
            dataTable.Columns.Add(new DataColumn("T3av", typeof(int),    null, MappingType.Attribute));
            dataTable.Columns.Add(new DataColumn("T4av", typeof(int),    null, MappingType.Attribute));
            dataTable.Columns.Add(new DataColumn("ModB", typeof(int),    null, MappingType.Attribute));
            dataTable.Columns.Add(new DataColumn("TBav", typeof(int),    null, MappingType.Attribute));
            dataTable.Columns.Add(new DataColumn("T5av", typeof(int),    null, MappingType.Attribute));
            dataTable.Columns.Add(new DataColumn("T5mn", typeof(int),    null, MappingType.Attribute));
            dataTable.Columns.Add(new DataColumn("T5mx", typeof(int),    null, MappingType.Attribute));
            dataTable.Columns.Add(new DataColumn("T6av", typeof(int),    null, MappingType.Attribute));
            dataTable.Columns.Add(new DataColumn("Dinp", typeof(int),    null, MappingType.Attribute));
            dataTable.Columns.Add(new DataColumn("Outp", typeof(int),    null, MappingType.Attribute));
            dataTable.Columns.Add(new DataColumn("Flgs", typeof(int),    null, MappingType.Attribute));
        }
        public void From_DataTable(DataTable table)
        {
            // Copying is by column name, so the source must carry every column listed below. A row
            // whose copy fails is reported and skipped, and loading goes on with the next row. DT
            // stays 0 here, so a later AddRecord takes its first date as the new bound.
            Clear();
            foreach (DataRow srcRow in table.Rows)
            {
                try
                {
                    DataRow dstRow = dataTable.NewRow();
                    dstRow["Date"] = srcRow["Date"];
                    dstRow["Nrec"] = srcRow["Nrec"];
                    dstRow["Time"] = srcRow["Time"];
                    dstRow["ModA"] = srcRow["ModA"];
                    dstRow["TAav"] = srcRow["TAav"];
                    dstRow["T1av"] = srcRow["T1av"];
                    dstRow["T1mn"] = srcRow["T1mn"];
                    dstRow["T1mx"] = srcRow["T1mx"];
                    dstRow["T2av"] = srcRow["T2av"];
                    dstRow["T3av"] = srcRow["T3av"];
                    dstRow["T4av"] = srcRow["T4av"];
                    dstRow["ModB"] = srcRow["ModB"];
                    dstRow["TBav"] = srcRow["TBav"];
                    dstRow["T5av"] = srcRow["T5av"];
                    dstRow["T5mn"] = srcRow["T5mn"];
                    dstRow["T5mx"] = srcRow["T5mx"];
                    dstRow["T6av"] = srcRow["T6av"];
                    dstRow["Dinp"] = srcRow["Dinp"];
                    dstRow["Outp"] = srcRow["Outp"];
                    dstRow["Flgs"] = srcRow["Flgs"];
                    dataTable.Rows.Add(dstRow);
                    UpdateGridView(dstRow);
                }
                catch (Exception error)
                {
                    MessageBox.Show(error.Message, "ошибка загрузки данных");
                }
            }
        }
        public void UpdateGridView(DataRow row)
        {
            // Cell order must match the column order set in InitializeComponent. The record number
            // is stored 0-based and shown 1-based with three digits, so Nrec 6 becomes 007, and
            // the delete handler reverses this.
            string[] item = new string[19];

            item[00] = string.Format("{0:D3}", (int)row["Nrec"] + 1);
            item[01] = (string)row["Time"];
            item[02] = HrecCtrl.ModsToString((int)row["ModA"], 0);
            item[03] = HrecCtrl.TmprToString((int)row["TAav"]);
            item[04] = HrecCtrl.TmprToString((int)row["T1av"]);
            item[05] = HrecCtrl.TmprToString((int)row["T1mn"]);
            item[06] = HrecCtrl.TmprToString((int)row["T1mx"]);
            item[07] = HrecCtrl.TmprToString((int)row["T2av"]);
            item[08] = HrecCtrl.TmprToString((int)row["T3av"]);
            item[09] = HrecCtrl.TmprToString((int)row["T4av"]);
            item[10] = HrecCtrl.ModsToString((int)row["ModB"], 0);
            item[11] = HrecCtrl.TmprToString((int)row["TBav"]);
            item[12] = HrecCtrl.TmprToString((int)row["T5av"]);
            item[13] = HrecCtrl.TmprToString((int)row["T5mn"]);
            item[14] = HrecCtrl.TmprToString((int)row["T5mx"]);
            item[15] = HrecCtrl.TmprToString((int)row["T6av"]);
            item[16] = HrecCtrl.DinpToString((int)row["Dinp"]);
            item[17] = HrecCtrl.OutpToString((int)row["Outp"]);
            item[18] = HrecCtrl.FlgsToString((int)row["Flgs"]);

            DataGridViewRow gridViewRow = new DataGridViewRow();
            gridViewRow.CreateCells(gridView, item);
            gridView.Rows.Add(gridViewRow);
            // Scrolls so the newly added row is visible.
            gridView.FirstDisplayedCell = gridView.Rows[gridView.Rows.Count - 1].Cells[0];
        }
        public void AddRecord(int recNum, byte[] bbb)
        {
            // A record whose last byte is nonzero is skipped as unfinished.
            if (bbb[NFREC - 1] == 0) // пропустить незавершенку
            {
                // Byte layout read below: a big-endian 32-bit date at offset 0, and one byte per
                // temperature at offsets 4 to 15, with maximum before minimum at 12/13 and 14/15.
                // Big-endian 16-bit modes sit at 16 and 18, and single bytes for inputs, outputs
                // and flags at 20 to 22.
                int date = BELE.be2i32(bbb, 0);

                // The first record seeds DT. After that a record is kept only if its date equals
                // or precedes the last kept one, so the list runs in non-increasing date order.
                // For example, with DT at 500, two records dated 480 are both kept, while one
                // dated 520 is dropped without notice.
                if (DT == 0)
                {
                    DT = date;
                }
                if (date <= DT)
                {
                    DT = date;                    
                    DataRow row = dataTable.NewRow();
                    row["Date"] = date;
                    row["Nrec"] = recNum;
                    row["Time"] = HrecCtrl.TimeToString(date);
                    row["ModA"] = (int)BELE.be2u16(bbb, 16);
                    row["TAav"] = HrecCtrl.TmprToInt(bbb[04]);
                    row["T1av"] = HrecCtrl.TmprToInt(bbb[06]);
                    row["T1mx"] = HrecCtrl.TmprToInt(bbb[12]);
                    row["T1mn"] = HrecCtrl.TmprToInt(bbb[13]);
                    row["T2av"] = HrecCtrl.TmprToInt(bbb[07]);
                    row["T3av"] = HrecCtrl.TmprToInt(bbb[08]);
                    row["T4av"] = HrecCtrl.TmprToInt(bbb[09]);
                    row["ModB"] = (int)BELE.be2u16(bbb, 18);
                    row["TBav"] = HrecCtrl.TmprToInt(bbb[05]);
                    row["T5av"] = HrecCtrl.TmprToInt(bbb[10]);
                    row["T5mx"] = HrecCtrl.TmprToInt(bbb[14]);
                    row["T5mn"] = HrecCtrl.TmprToInt(bbb[15]);
                    row["T6av"] = HrecCtrl.TmprToInt(bbb[11]);
                    row["Dinp"] = (int)bbb[20];
                    row["Outp"] = (int)bbb[21];
                    row["Flgs"] = (int)bbb[22];
                    
                    try
                    {
                        dataTable.Rows.Add(row);
                        UpdateGridView(row);
                    }
                    catch (Exception error)
                    {
                        MessageBox.Show(error.Message, "ошибка загрузки данных");
                    }
                }
            }
        }

        private void gridView_UserDeletedRow(object sender, DataGridViewRowEventArgs e)
        {
            try
            {
                // Cell 0 holds the 1-based three-digit number, so 007 parses to 7 and is turned
                // back into Nrec 6 before the table is searched. Only the first table row with
                // that number is removed.
                int nrec = Convert.ToInt32(e.Row.Cells[0].Value);
                if (nrec > 0)
                {
                    nrec--;
                    for (int i = 0; i < NRECS; i++)
                    {
                        DataRow row = dataTable.Rows[i];
                        if ((int)row["Nrec"] == nrec)
                        {
                            dataTable.Rows.RemoveAt(i);
                            break;
                        }
                    }
                }
            }
            catch (Exception error)
            {
                MessageBox.Show(error.Message, "ошибка удаления записи");
            }
        }

        /// <summary>
        /// Disposes the designer container, if any, before the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the grid with 19 read-only text columns whose order fixes the cell indexes used
        /// by UpdateGridView and the constructor. The number and time columns are frozen so they
        /// stay in view while scrolling sideways, and user row deletion is routed to
        /// gridView_UserDeletedRow.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle nrecStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle timeStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle tstAStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle t1avStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle t1mnStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle t1mxStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle t2avStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle t3avStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle t4avStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle tstBStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle t5avStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle t5mnStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle t5mxStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle t6avStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle dinpStyle = new DataGridViewCellStyle();
            this.gridView = new DataGridView();
            this.сNrec = new DataGridViewTextBoxColumn();
            this.сTime = new DataGridViewTextBoxColumn();
            this.сModA = new DataGridViewTextBoxColumn();
            this.сTstA = new DataGridViewTextBoxColumn();
            this.сT1av = new DataGridViewTextBoxColumn();
            this.T1mn = new DataGridViewTextBoxColumn();
            this.T1mx = new DataGridViewTextBoxColumn();
            this.сT2av = new DataGridViewTextBoxColumn();
            this.сT3av = new DataGridViewTextBoxColumn();
            this.сT4av = new DataGridViewTextBoxColumn();
            this.сModB = new DataGridViewTextBoxColumn();
            this.сTstB = new DataGridViewTextBoxColumn();
            this.сT5av = new DataGridViewTextBoxColumn();
            this.T5mn = new DataGridViewTextBoxColumn();
            this.T5mx = new DataGridViewTextBoxColumn();
            this.сT6av = new DataGridViewTextBoxColumn();
            this.cDinp = new DataGridViewTextBoxColumn();
            this.сOutp = new DataGridViewTextBoxColumn();
            this.сFlag = new DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            this.SuspendLayout();
            // 
            // gridView
            // 
            this.gridView.AllowUserToAddRows = false;
            this.gridView.AllowUserToOrderColumns = true;
            this.gridView.AllowUserToResizeRows = false;
            this.gridView.BackgroundColor = Color.LightGray;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = SystemColors.Control;
            headerStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            headerStyle.ForeColor = SystemColors.WindowText;
            headerStyle.SelectionBackColor = SystemColors.Highlight;
            headerStyle.SelectionForeColor = SystemColors.HighlightText;
            headerStyle.WrapMode = DataGridViewTriState.True;
            this.gridView.ColumnHeadersDefaultCellStyle = headerStyle;
            this.gridView.Columns.AddRange(new DataGridViewColumn[] {
                this.сNrec,
                this.сTime,
                this.сModA,
                this.сTstA,
                this.сT1av,
                this.T1mn,
                this.T1mx,
                this.сT2av,
                this.сT3av,
                this.сT4av,
                this.сModB,
                this.сTstB,
                this.сT5av,
                this.T5mn,
                this.T5mx,
                this.сT6av,
                this.cDinp,
                this.сOutp,
                this.сFlag});
            this.gridView.Dock = DockStyle.Fill;
            this.gridView.EnableHeadersVisualStyles = false;
            this.gridView.GridColor = Color.DarkGray;
            this.gridView.Location = new Point(0, 0);
            this.gridView.Name = "gridView";
            this.gridView.ReadOnly = true;
            this.gridView.RowHeadersVisible = false;
            this.gridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gridView.Size = new Size(875, 594);
            this.gridView.TabIndex = 3;
            this.gridView.UserDeletedRow += new DataGridViewRowEventHandler(this.gridView_UserDeletedRow);
            // 
            // сNrec
            // 
            nrecStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.сNrec.DefaultCellStyle = nrecStyle;
            this.сNrec.Frozen = true;
            this.сNrec.HeaderText = "№";
            this.сNrec.Name = "сNrec";
            this.сNrec.ReadOnly = true;
            this.сNrec.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.сNrec.ToolTipText = "Номер записи";
            this.сNrec.Width = 40;
            // 
            // сTime
            // 
            timeStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.сTime.DefaultCellStyle = timeStyle;
            this.сTime.DividerWidth = 3;
            this.сTime.Frozen = true;
            this.сTime.HeaderText = "Время";
            this.сTime.MinimumWidth = 112;
            this.сTime.Name = "сTime";
            this.сTime.ReadOnly = true;
            this.сTime.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.сTime.ToolTipText = "Время начала записи";
            this.сTime.Width = 114;
            // 
            // сModA
            // 
            this.сModA.HeaderText = "Режимы А";
            this.сModA.Name = "сModA";
            this.сModA.ReadOnly = true;
            this.сModA.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.сModA.ToolTipText = "Зафиксированные режимы работы и события контура А";
            // 
            // сTstA
            // 
            tstAStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.сTstA.DefaultCellStyle = tstAStyle;
            this.сTstA.HeaderText = "TA, °C";
            this.сTstA.MinimumWidth = 15;
            this.сTstA.Name = "сTstA";
            this.сTstA.ReadOnly = true;
            this.сTstA.ToolTipText = "Задающая температура контура А";
            this.сTstA.Width = 70;
            // 
            // сT1av
            // 
            t1avStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.сT1av.DefaultCellStyle = t1avStyle;
            this.сT1av.HeaderText = "T1, °C";
            this.сT1av.MinimumWidth = 15;
            this.сT1av.Name = "сT1av";
            this.сT1av.ReadOnly = true;
            this.сT1av.ToolTipText = "Среднее значение температуры Т1 за период";
            this.сT1av.Width = 70;
            // 
            // T1mn
            // 
            t1mnStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.T1mn.DefaultCellStyle = t1mnStyle;
            this.T1mn.HeaderText = "T1мин, °C";
            this.T1mn.MinimumWidth = 15;
            this.T1mn.Name = "T1mn";
            this.T1mn.ReadOnly = true;
            this.T1mn.ToolTipText = "Минимальное значение температуры Т1 за период";
            this.T1mn.Width = 70;
            // 
            // T1mx
            // 
            t1mxStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.T1mx.DefaultCellStyle = t1mxStyle;
            this.T1mx.HeaderText = "T1макс, °C";
            this.T1mx.MinimumWidth = 15;
            this.T1mx.Name = "T1mx";
            this.T1mx.ReadOnly = true;
            this.T1mx.ToolTipText = "Максимальное значение температуры Т1 за период";
            this.T1mx.Width = 70;
            // 
            // сT2av
            // 
            t2avStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.сT2av.DefaultCellStyle = t2avStyle;
            this.сT2av.HeaderText = "T2, °C";
            this.сT2av.MinimumWidth = 15;
            this.сT2av.Name = "сT2av";
            this.сT2av.ReadOnly = true;
            this.сT2av.ToolTipText = "Среднее значение температуры Т2 за период";
            this.сT2av.Width = 70;
            // 
            // сT3av
            // 
            t3avStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.сT3av.DefaultCellStyle = t3avStyle;
            this.сT3av.HeaderText = "T3, °C";
            this.сT3av.MinimumWidth = 15;
            this.сT3av.Name = "сT3av";
            this.сT3av.ReadOnly = true;
            this.сT3av.ToolTipText = "Среднее значение температуры Т3 за период";
            this.сT3av.Width = 70;
            // 
            // сT4av
            // 
            t4avStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.сT4av.DefaultCellStyle = t4avStyle;
            this.сT4av.DividerWidth = 2;
            this.сT4av.HeaderText = "T4, °C";
            this.сT4av.MinimumWidth = 15;
            this.сT4av.Name = "сT4av";
            this.сT4av.ReadOnly = true;
            this.сT4av.ToolTipText = "Среднее значение температуры Т4 за период";
            this.сT4av.Width = 70;
            // 
            // сModB
            // 
            this.сModB.HeaderText = "Режимы В";
            this.сModB.Name = "сModB";
            this.сModB.ReadOnly = true;
            this.сModB.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.сModB.ToolTipText = "Зафиксированные режимы работы и события контура В";
            // 
            // сTstB
            // 
            tstBStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.сTstB.DefaultCellStyle = tstBStyle;
            this.сTstB.HeaderText = "TB, °C";
            this.сTstB.MinimumWidth = 15;
            this.сTstB.Name = "сTstB";
            this.сTstB.ReadOnly = true;
            this.сTstB.ToolTipText = "Задающая температура контура В";
            this.сTstB.Width = 70;
            // 
            // сT5av
            // 
            t5avStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.сT5av.DefaultCellStyle = t5avStyle;
            this.сT5av.HeaderText = "T5, °C";
            this.сT5av.MinimumWidth = 15;
            this.сT5av.Name = "сT5av";
            this.сT5av.ReadOnly = true;
            this.сT5av.ToolTipText = "Среднее значение температуры Т5 за период";
            this.сT5av.Width = 70;
            // 
            // T5mn
            // 
            t5mnStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.T5mn.DefaultCellStyle = t5mnStyle;
            this.T5mn.HeaderText = "T5мин, °C";
            this.T5mn.Name = "T5mn";
            this.T5mn.ReadOnly = true;
            this.T5mn.ToolTipText = "Минимальное значение температуры Т5 за период";
            this.T5mn.Width = 70;
            // 
            // T5mx
            // 
            t5mxStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.T5mx.DefaultCellStyle = t5mxStyle;
            this.T5mx.HeaderText = "T5макс, °C";
            this.T5mx.Name = "T5mx";
            this.T5mx.ReadOnly = true;
            this.T5mx.ToolTipText = "Максимальное значение температуры Т5 за период";
            this.T5mx.Width = 70;
            // 
            // сT6av
            // 
            t6avStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.сT6av.DefaultCellStyle = t6avStyle;
            this.сT6av.DividerWidth = 2;
            this.сT6av.HeaderText = "T6, °C";
            this.сT6av.MinimumWidth = 15;
            this.сT6av.Name = "сT6av";
            this.сT6av.ReadOnly = true;
            this.сT6av.ToolTipText = "Среднее значение температуры Т6 за период";
            this.сT6av.Width = 70;
            // 
            // cDinp
            // 
            dinpStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.cDinp.DefaultCellStyle = dinpStyle;
            this.cDinp.HeaderText = "Входы";
            this.cDinp.Name = "cDinp";
            this.cDinp.ReadOnly = true;
            this.cDinp.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.cDinp.ToolTipText = "Сигналы дискретных датчиков";
            this.cDinp.Width = 70;
            // 
            // сOutp
            // 
            this.сOutp.HeaderText = "Выходы";
            this.сOutp.Name = "сOutp";
            this.сOutp.ReadOnly = true;
            this.сOutp.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.сOutp.ToolTipText = "Замыкание выходных ключей";
            this.сOutp.Width = 60;
            // 
            // сFlag
            // 
            this.сFlag.HeaderText = "События";
            this.сFlag.Name = "сFlag";
            this.сFlag.ReadOnly = true;
            this.сFlag.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.сFlag.ToolTipText = "Аппаратные события за период времени";
            // 
            // FrecCtrl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.gridView);
            this.Name = "FrecCtrl";
            this.Size = new Size(875, 594);
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
