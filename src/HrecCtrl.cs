/*
 * Keeps an hourly archive of device records in a DataTable and shows each row as formatted text in
 * a DataGridView. Raw 32-byte records enter through AddRecord, which decodes them into a DataRow,
 * appends it and calls UpdateGridView. From_DataTable reloads a saved table through the same
 * steps. The table and the grid are kept row-for-row in step: Clear empties both, and deleting a
 * grid row removes the table row with the same Nrec. Init_Data must run before any other data
 * method because it creates the table; the context menu can trim the archive to a range of hours,
 * and ToExcel writes the table to a worksheet.
 */
using System;
using System.Text;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace TTR01U21
{
    /// <summary>
    /// User control wrapping one read-only grid and a context menu; data lives in dataTable, and
    /// the grid only holds display strings built from it.
    /// </summary>
    public class HrecCtrl : System.Windows.Forms.UserControl
    {
        public static int NHHDR = 8;
        /// <summary>
        /// Record length in bytes; AddRecord treats byte NHREC - 1 as a marker and reads fields at
        /// offsets up to 30 within the record.
        /// </summary>
        public static int NHREC = 32;
        /// <summary>
        /// Upper bound on the table rows scanned when a deleted grid row is matched back to its
        /// DataRow.
        /// </summary>
        public static int NRECS = 1920;
        /// <summary>
        /// Set by Init_Data; here it is used only by ToExcel to get the save folder.
        /// </summary>
        private MainForm mainForm;
        /// <summary>
        /// Created by Init_Data; every data method dereferences it, so it must not be called
        /// earlier.
        /// </summary>
        DataTable dataTable;
        /// <summary>
        /// Packed timestamp of the last accepted record, 0 meaning none yet; AddRecord rejects
        /// anything newer, so records are expected newest-first.
        /// </summary>
        int DT;

        /// <summary>
        /// Tooltip for the two mode columns; its codes match the bits that ModsToString decodes.
        /// </summary>
        public static string ModsToolTipText =
            "Зафиксированные режимы работы и события контура за период времени:\r\n" +
            "АВТК - контур в автоматическом режиме,\r\n" +
            "НИЖЕ - режим снижения задающей температуры,\r\n" +
            "РОГР - режим ограничения,\r\n" +
            "ГВПР - приоритет ГВС,\r\n" +
            "ДАТЧ - отказ термодатчика,\r\n" +
            "ТЕМП - авария по температуре,\r\n" +
            "ОГРС - ограничение по сетевой подаче,\r\n" +
            "АВТН - насосы в автоматическом режиме,\r\n" +
            "СУХХ - авария по датчику сухого хода,\r\n" +
            "РЗРВ - включение резервного насоса,\r\n" +
            "АВАР - авария по неисправности насосов,\r\n" +
            "ВЫКЛ - режим выключения насосов или отопления.\r\n";

        /// <summary>
        /// Tooltip for the events column; its codes match the bits of FlgsToString.
        /// </summary>
        public static string EvnsToolTipText =
            "Аппаратные события за период времени:\r\n" +
            "СБРС - перезагрузка модуля,\r\n" +
            "ВРЕМ - коррекция времени,\r\n" +
            "КНПК - срабатывание кнопок модуля,\r\n" +
            "ЧАСЫ - отказ часов,\r\n" +
            "НАСТ - отказ настроек модуля,\r\n" +
            "ОАЦП - отказ измерителя,\r\n" +
            "НПИТ - низкое питание.";

        public HrecCtrl()
        {
            InitializeComponent();
            // Indices follow the AddRange order in InitializeComponent: 2 and 8 are the A and B
            // mode columns, and 16 is the events column. Reordering columns there shifts these
            // indices.
            gridView.Columns[2].ToolTipText = gridView.Columns[8].ToolTipText = ModsToolTipText;
            gridView.Columns[16].ToolTipText = EvnsToolTipText;
        }

        public DataTable Get_DataTable()
        {
            // Returns a detached copy of schema and rows, so the caller can edit it without
            // touching the grid's source table.
            return dataTable.Copy();
        }

        public void Clear()
        {
            dataTable.Rows.Clear();
            gridView.Rows.Clear();
            // Resetting DT lets the next AddRecord accept any timestamp as the new newest point.
            DT = 0;
        }

        /// <summary>
        /// Builds the 20-column schema. MappingType.Attribute makes each column an XML attribute of
        /// its row element when the table is written or read as XML. These names must match the
        /// ones From_DataTable and tsMenuItem_Click copy.
        /// </summary>
        public void Init_Data(MainForm form, string tableName)
        {
            mainForm = form;
            dataTable = new DataTable(tableName);
            dataTable.Columns.Add(new DataColumn("Date", typeof(int), null, MappingType.Attribute));
            dataTable.Columns.Add(new DataColumn("Nrec", typeof(int), null, MappingType.Attribute));
            dataTable.Columns.Add(new DataColumn("Time", typeof(string), null, MappingType.Attribute));
            dataTable.Columns.Add(new DataColumn("ModA", typeof(int), null, MappingType.Attribute));
            dataTable.Columns.Add(new DataColumn("TAav", typeof(int), null, MappingType.Attribute));
            dataTable.Columns.Add(new DataColumn("T1av", typeof(int), null, MappingType.Attribute));
            dataTable.Columns.Add(new DataColumn("T2av", typeof(int), null, MappingType.Attribute));
            dataTable.Columns.Add(new DataColumn("T3av", typeof(int), null, MappingType.Attribute));
            dataTable.Columns.Add(new DataColumn("T4av", typeof(int), null, MappingType.Attribute));
            dataTable.Columns.Add(new DataColumn("ModB", typeof(int), null, MappingType.Attribute));
            dataTable.Columns.Add(new DataColumn("TBav", typeof(int), null, MappingType.Attribute));
            dataTable.Columns.Add(new DataColumn("T5av", typeof(int), null, MappingType.Attribute));
            dataTable.Columns.Add(new DataColumn("T6av", typeof(int), null, MappingType.Attribute));
            dataTable.Columns.Add(new DataColumn("Dinp", typeof(int), null, MappingType.Attribute));
            dataTable.Columns.Add(new DataColumn("Outp", typeof(int), null, MappingType.Attribute));
            dataTable.Columns.Add(new DataColumn("Flgs", typeof(int), null, MappingType.Attribute));
            dataTable.Columns.Add(new DataColumn("Pmp1", typeof(int), null, MappingType.Attribute));
            dataTable.Columns.Add(new DataColumn("Pmp2", typeof(int), null, MappingType.Attribute));
            dataTable.Columns.Add(new DataColumn("Conf", typeof(int), null, MappingType.Attribute));
            dataTable.Columns.Add(new DataColumn("Chip", typeof(int), null, MappingType.Attribute));
        }

        /// <summary>
        /// Returns the Conf byte of the first row, or 0 when the table is empty or that cell is
        /// DBNull, because the as int? cast yields null.
        /// </summary>
        public int Get_Conf()
        {
            int Conf = 0;
            if (dataTable.Rows.Count > 0)
            {
                int? i = dataTable.Rows[0]["Conf"] as int?;
                if (i.HasValue)
                {
                    Conf = i.Value;
                }
            }
            return Conf;
        }

        /// <summary>
        /// Replaces all content with the rows of table, copied column by column, so the source must
        /// contain all 20 column names or the indexer throws before the try. A row that fails to
        /// add shows a message and the loop goes on. DT stays 0 after the reload.
        /// </summary>
        public void From_DataTable(DataTable table)
        {
            Clear();
            foreach (DataRow row in table.Rows)
            {
                DataRow newRow = dataTable.NewRow();
                newRow["Date"] = row["Date"];
                newRow["Nrec"] = row["Nrec"];
                newRow["Time"] = row["Time"];
                newRow["ModA"] = row["ModA"];
                newRow["TAav"] = row["TAav"];
                newRow["T1av"] = row["T1av"];
                newRow["T2av"] = row["T2av"];
                newRow["T3av"] = row["T3av"];
                newRow["T4av"] = row["T4av"];
                newRow["ModB"] = row["ModB"];
                newRow["TBav"] = row["TBav"];
                newRow["T5av"] = row["T5av"];
                newRow["T6av"] = row["T6av"];
                newRow["Dinp"] = row["Dinp"];
                newRow["Outp"] = row["Outp"];
                newRow["Flgs"] = row["Flgs"];
                newRow["Pmp1"] = row["Pmp1"];
                newRow["Pmp2"] = row["Pmp2"];
                newRow["Conf"] = row["Conf"];
                newRow["Chip"] = row["Chip"];
                try
                {
                    dataTable.Rows.Add(newRow);
                    UpdateGridView(newRow);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "ошибка загрузки данных");
                }
            }
        }

        /// <summary>
        /// Builds the 18 cell strings in grid column order. Nrec is shown 1-based with four digits
        /// (Nrec 0 gives "0001"). Contour A uses the high nibble of Conf and B the low nibble,
        /// which ModsToString masks with &amp; 15. For Conf 0x21, A gets 2 ("ГВ") and B gets 1
        /// ("СО"). The casts require non-null int cells.
        /// </summary>
        public void UpdateGridView(DataRow row)
        {
            string[] r = new string[18];
            r[0] = string.Format("{0:D4}", (int)row["Nrec"] + 1);
            r[1] = (string)row["Time"];
            r[2] = ModsToString((int)row["ModA"], (int)row["Conf"] >> 4);
            r[3] = TmprToString((int)row["TAav"]);
            r[4] = TmprToString((int)row["T1av"]);
            r[5] = TmprToString((int)row["T2av"]);
            r[6] = TmprToString((int)row["T3av"]);
            r[7] = TmprToString((int)row["T4av"]);
            r[8] = ModsToString((int)row["ModB"], (int)row["Conf"]);
            r[9] = TmprToString((int)row["TBav"]);
            r[10] = TmprToString((int)row["T5av"]);
            r[11] = TmprToString((int)row["T6av"]);
            r[12] = DinpToString((int)row["Dinp"]);
            r[13] = OutpToString((int)row["Outp"]);
            r[14] = PumpToString((int)row["Pmp1"]);
            r[15] = PumpToString((int)row["Pmp2"]);
            r[16] = FlgsToString((int)row["Flgs"]);
            r[17] = TmprToString((int)row["Chip"]);
            var gridRow = new DataGridViewRow();
            gridRow.CreateCells(gridView, r);
            gridView.Rows.Add(gridRow);
            // Scrolls so the row just added is visible.
            gridView.FirstDisplayedCell = gridView.Rows[gridView.Rows.Count - 1].Cells[0];
        }

        /// <summary>
        /// Decodes one record: bbb must hold at least NHREC bytes. Multi-byte fields are big-endian
        /// through BELE, temperatures are single biased bytes, and Dinp, Outp, Flgs and Conf are
        /// raw bytes.
        /// </summary>
        public void AddRecord(int recNum, byte[] bbb)
        {
            // A nonzero last byte marks the record as not usable, and it is skipped silently.
            if (bbb[NHREC - 1] != 0) return;
            int dt = BELE.be2i32(bbb, 0);
            // The first record after Clear sets the reference time.
            if (DT == 0)
                DT = dt;
            // Records newer than the previous one are dropped, while equal timestamps are
            // accepted. This keeps the table ordered newest-first, which tsMenuItem_Click relies
            // on.
            if (dt > DT) return;
            DT = dt;

            DataRow row = dataTable.NewRow();
            row["Date"] = dt;
            row["Nrec"] = recNum;
            row["Time"] = TimeToString(dt);
            row["ModA"] = BELE.be2u16(bbb, 24);
            row["TAav"] = TmprToInt(bbb[4]);
            row["T1av"] = TmprToInt(bbb[6]);
            row["T2av"] = TmprToInt(bbb[7]);
            row["T3av"] = TmprToInt(bbb[8]);
            row["T4av"] = TmprToInt(bbb[9]);
            row["ModB"] = BELE.be2u16(bbb, 26);
            row["TBav"] = TmprToInt(bbb[5]);
            row["T5av"] = TmprToInt(bbb[10]);
            row["T6av"] = TmprToInt(bbb[11]);
            row["Dinp"] = bbb[28];
            row["Outp"] = bbb[29];
            row["Flgs"] = bbb[30];
            row["Pmp1"] = BELE.be2u16(bbb, 16);
            row["Pmp2"] = BELE.be2u16(bbb, 18);
            row["Conf"] = bbb[14];
            row["Chip"] = TmprToInt(bbb[15]);
            try
            {
                dataTable.Rows.Add(row);
                UpdateGridView(row);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ошибка загрузки данных");
            }
        }

        /// <summary>
        /// Removes the +64 bias of stored temperatures: byte 64 gives 0, byte 0 gives -64 (shown as
        /// "---"), and byte 255 gives 191.
        /// </summary>
        public static int TmprToInt(byte t)
        {
            return t - 64;
        }

        /// <summary>
        /// Cell 0 holds the 1-based number text, which Convert.ToInt32 parses ("0001" gives 1);
        /// rows numbered 0 or less are not deleted.
        /// </summary>
        void gridView_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            int num = Convert.ToInt32(e.Row.Cells[0].Value);
            if (num <= 0) e.Cancel = true;
        }

        /// <summary>
        /// After the grid row is gone, converts its number back to the 0-based Nrec and removes the
        /// first table row with that Nrec. For example, "0005" removes Nrec 4. Failures show a
        /// message and leave the table unchanged.
        /// </summary>
        void gridView_UserDeletedRow(object sender, DataGridViewRowEventArgs e)
        {
            try
            {
                int num = Convert.ToInt32(e.Row.Cells[0].Value);
                if (num > 0)
                {
                    num--;
                    for (int j = 0; j < NRECS; j++)
                    {
                        DataRow row = dataTable.Rows[j];
                        if ((int)row["Nrec"] == num)
                        {
                            dataTable.Rows.RemoveAt(j);
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ошибка удаления записи");
            }
        }

        /// <summary>
        /// Unpacks the timestamp: bits 0-2 index CurrCtrl.WeekDay, bits 5-10 give the minute, 11-15
        /// the hour, 16-20 the day, 21-24 the month, and bits 25 and up the year counted from 2000.
        /// Bits 3-4 are not printed.
        /// </summary>
        public static string TimeToString(int dt)
        {
            StringBuilder sb = new StringBuilder(32);
            sb.AppendFormat("{0:D2}-{1:D2}-{2:D4} {3:D2}:{4:D2} {5}",
                (dt >> 16) & 31, (dt >> 21) & 15, 2000 + (dt >> 25), (dt >> 11) & 31, (dt >> 5) & 63, CurrCtrl.WeekDay[dt & 7]);
            return sb.ToString();
        }

        /// <summary>
        /// The low nibble of conf picks a quoted prefix for values 1 to 5, and other values add
        /// none. Each set mode bit then appends its 4-letter code and a space, and bit 128 is not
        /// checked. For example, mode 257 with conf 1 gives the "СО" prefix followed by "АВТK АВТН
        /// ".
        /// </summary>
        public static string ModsToString(int mode, int conf)
        {
            StringBuilder sb = new StringBuilder(32);
            switch (conf & 15)
            {
                case 1: sb.Append("\"СО\"  "); break;
                case 2: sb.Append("\"ГВ\"  "); break;
                case 3: sb.Append("\"ТП\"  "); break;
                case 4: sb.Append("\"ПП\"  "); break;
                case 5: sb.Append("\"ПН\"  "); break;
            }
            if ((mode & 1) != 0) sb.Append("АВТK ");
            if ((mode & 2) != 0) sb.Append("НИЖЕ ");
            if ((mode & 4) != 0) sb.Append("РОГР ");
            if ((mode & 8) != 0) sb.Append("ГВПР ");
            if ((mode & 16) != 0) sb.Append("ДАТЧ ");
            if ((mode & 32) != 0) sb.Append("ТЕМП ");
            if ((mode & 64) != 0) sb.Append("ОГРС ");
            if ((mode & 256) != 0) sb.Append("АВТН ");
            if ((mode & 512) != 0) sb.Append("СУХХ ");
            if ((mode & 1024) != 0) sb.Append("РЗРВ ");
            if ((mode & 2048) != 0) sb.Append("АВАР ");
            if ((mode & 4096) != 0) sb.Append("ДАВЛ ");
            if ((mode & 8192) != 0) sb.Append("ВЫКЛ ");
            if ((mode & 16384) != 0) sb.Append("ОТКЛ ");
            return sb.ToString();
        }

        /// <summary>
        /// Bits 0-6 each append one event code, and bit 7 is ignored; for example, 5 gives "СБРС
        /// КНПК ".
        /// </summary>
        public static string FlgsToString(int flgs)
        {
            StringBuilder sb = new StringBuilder(32);
            if ((flgs & 1) != 0) sb.Append("СБРС ");
            if ((flgs & 2) != 0) sb.Append("ВРЕМ ");
            if ((flgs & 4) != 0) sb.Append("КНПК ");
            if ((flgs & 8) != 0) sb.Append("ЧАСЫ ");
            if ((flgs & 16) != 0) sb.Append("НАСТ ");
            if ((flgs & 32) != 0) sb.Append("ОАЦП ");
            if ((flgs & 64) != 0) sb.Append("НПИТ ");
            return sb.ToString();
        }

        public static string TmprToString(int t)
        {
            // -64 and below come from a raw byte of 0 or less after TmprToInt, and are shown as a
            // dash placeholder.
            if (t <= -64) return "---";
            return t.ToString();
        }

        /// <summary>
        /// Bit i prints D(i+1); for example, 0x05 gives "D1 D3 ".
        /// </summary>
        public static string DinpToString(int dinp)
        {
            StringBuilder sb = new StringBuilder(32);
            for (int i = 0; i < 8; i++)
            {
                if ((dinp & (1 << i)) != 0)
                    sb.AppendFormat("D{0} ", i + 1);
            }
            return sb.ToString();
        }

        /// <summary>
        /// The high nibble is printed first as H1-H4 (bit 4 is H1), then the low nibble as K1-K4;
        /// for example, 0x12 gives "H1 K2 ".
        /// </summary>
        public static string OutpToString(int outp)
        {
            StringBuilder sb = new StringBuilder(32);
            for (int i = 4; i < 8; i++)
            {
                if ((outp & (1 << i)) != 0)
                    sb.AppendFormat("H{0} ", i - 3);
            }
            for (int i = 0; i < 4; i++)
            {
                if ((outp & (1 << i)) != 0)
                    sb.AppendFormat("K{0} ", i + 1);
            }
            return sb.ToString();
        }

        public static string PumpToString(int p)
        {
            // Integer division truncates; for example, 1799 shows "2".
            return string.Format("{0}", p / 600);
        }

        /// <summary>
        /// Keeps only the rows whose hour lies within the range the user picks in RngeForm, then
        /// reloads the control from the filtered copy.
        /// </summary>
        void tsMenuItem_Click(object sender, EventArgs e)
        {
            int count = dataTable.Rows.Count;
            // With fewer than two rows there is no range to trim.
            if (count <= 1) return;

            RngeForm form = new RngeForm();
            // Rows are newest-first, so the last row gives the earliest default and row 0 the
            // latest.
            form.pickerFrom.Value = TimeCtrl.DateTimeFromInt((int)dataTable.Rows[count - 1]["Date"]);
            form.pickerTo.Value = TimeCtrl.DateTimeFromInt((int)dataTable.Rows[0]["Date"]);
            // Any result other than Yes cancels and leaves the data untouched.
            if (DialogResult.Yes != form.ShowDialog()) return;

            // Clearing the low 11 bits drops weekday, bits 3-4 and minute, so the comparison is by
            // hour: 10:59 and 10:00 compare equal. The fields are packed year, month, day, hour
            // from the high bits down, so integer order follows time order for non-negative
            // values.
            int pF = TimeCtrl.FromDateTime(form.pickerFrom.Value) & ~2047;
            int pT = TimeCtrl.FromDateTime(form.pickerTo.Value) & ~2047;
            // Clone copies only the schema, giving an empty table with the same columns.
            DataTable newTable = dataTable.Clone();

            for (int i = 0; i < count; i++)
            {
                DataRow row = dataTable.Rows[i];
                int d = (int)row["Date"];
                d &= ~2047;
                // Both ends of the range are inclusive.
                if (d < pF || d > pT) continue;
                DataRow newRow = newTable.NewRow();
                newRow["Date"] = row["Date"];
                newRow["Nrec"] = row["Nrec"];
                newRow["Time"] = row["Time"];
                newRow["ModA"] = row["ModA"];
                newRow["TAav"] = row["TAav"];
                newRow["T1av"] = row["T1av"];
                newRow["T2av"] = row["T2av"];
                newRow["T3av"] = row["T3av"];
                newRow["T4av"] = row["T4av"];
                newRow["ModB"] = row["ModB"];
                newRow["TBav"] = row["TBav"];
                newRow["T5av"] = row["T5av"];
                newRow["T6av"] = row["T6av"];
                newRow["Dinp"] = row["Dinp"];
                newRow["Outp"] = row["Outp"];
                newRow["Flgs"] = row["Flgs"];
                newRow["Pmp1"] = row["Pmp1"];
                newRow["Pmp2"] = row["Pmp2"];
                newRow["Conf"] = row["Conf"];
                newRow["Chip"] = row["Chip"];
                newTable.Rows.Add(newRow);
            }
            // Goes through Clear, so the grid is rebuilt and DT returns to 0.
            From_DataTable(newTable);
        }

        /// <summary>
        /// Writes a title in B2, headers in row 4 and one data row per table row from row 5, then
        /// saves the workbook. Returns true only when the save call finished without throwing.
        /// </summary>
        public bool ToExcel(string Numb)
        {
            bool retVal = false;
            ExclClas ex = new ExclClas();
            ex.OpenExcel();
            object sheet = ex.OpenNewWorkSheet();
            if (sheet == null) return false;
            try
            {
                ex.SetValue(sheet, "B2", "Таблица данных почасового архива TTR-01A № " + Numb);
                ex.SetValue(sheet, "A4", "Запись");
                ex.SetValue(sheet, "B4", "Время");
                ex.SetWidth(sheet, "B:B", 20);
                ex.SetValue(sheet, "C4", "Режимы А");
                ex.SetWidth(sheet, "C:C", 20);
                ex.SetValue(sheet, "D4", "TAзд, °C");
                ex.SetValue(sheet, "E4", "T1ср, °C");
                ex.SetValue(sheet, "F4", "T2ср, °C");
                ex.SetValue(sheet, "G4", "T3ср, °C");
                ex.SetValue(sheet, "H4", "T4ср, °C");
                ex.SetValue(sheet, "I4", "Режимы B");
                ex.SetWidth(sheet, "I:I", 20);
                ex.SetValue(sheet, "J4", "TBзд, °C");
                ex.SetValue(sheet, "K4", "T5ср, °C");
                ex.SetValue(sheet, "L4", "T6ср, °C");
                ex.SetValue(sheet, "M4", "Входы");
                ex.SetValue(sheet, "N4", "Выходы");
                ex.SetValue(sheet, "O4", "События");
                ex.SetValue(sheet, "P4", "Н1, мин");
                ex.SetValue(sheet, "Q4", "Н2, мин");
                ex.SetValue(sheet, "R4", "Тчип, °C");
                // First data row on the sheet, just under the headers in row 4.
                int rowCnt = 5;
                foreach (DataRow row in dataTable.Rows)
                {
                    // The export numbers records with three digits, unlike the four in the grid.
                    // Column B receives a DateTime rather than the formatted time string.
                    ex.SetValue(sheet, "A" + rowCnt.ToString("D2"), string.Format("{0:D3}", (int)row["Nrec"] + 1));
                    ex.SetValue(sheet, "B" + rowCnt.ToString("D2"), TimeCtrl.DateTimeFromInt((int)row["Date"]));
                    ex.SetValue(sheet, "C" + rowCnt.ToString("D2"), ModsToString((int)row["ModA"], (int)row["Conf"] >> 4));
                    ex.SetValue(sheet, "D" + rowCnt.ToString("D2"), TmprToString((int)row["TAav"]));
                    ex.SetValue(sheet, "E" + rowCnt.ToString("D2"), TmprToString((int)row["T1av"]));
                    ex.SetValue(sheet, "F" + rowCnt.ToString("D2"), TmprToString((int)row["T2av"]));
                    ex.SetValue(sheet, "G" + rowCnt.ToString("D2"), TmprToString((int)row["T3av"]));
                    ex.SetValue(sheet, "H" + rowCnt.ToString("D2"), TmprToString((int)row["T4av"]));
                    // The & 15 here matches the mask ModsToString applies itself, so B shows the
                    // same text as in the grid.
                    ex.SetValue(sheet, "I" + rowCnt.ToString("D2"), ModsToString((int)row["ModB"], (int)row["Conf"] & 15));
                    ex.SetValue(sheet, "J" + rowCnt.ToString("D2"), TmprToString((int)row["TBav"]));
                    ex.SetValue(sheet, "K" + rowCnt.ToString("D2"), TmprToString((int)row["T5av"]));
                    ex.SetValue(sheet, "L" + rowCnt.ToString("D2"), TmprToString((int)row["T6av"]));
                    ex.SetValue(sheet, "M" + rowCnt.ToString("D2"), DinpToString((int)row["Dinp"]));
                    ex.SetValue(sheet, "N" + rowCnt.ToString("D2"), OutpToString((int)row["Outp"]));
                    ex.SetValue(sheet, "O" + rowCnt.ToString("D2"), FlgsToString((int)row["Flgs"]));
                    ex.SetValue(sheet, "P" + rowCnt.ToString("D2"), PumpToString((int)row["Pmp1"]));
                    ex.SetValue(sheet, "Q" + rowCnt.ToString("D2"), PumpToString((int)row["Pmp2"]));
                    ex.SetValue(sheet, "R" + rowCnt.ToString("D2"), TmprToString((int)row["Chip"]));
                    rowCnt++;
                    // Inserts a row at the next position before it is written.
                    ex.InsertRow(sheet, "A" + rowCnt.ToString("D2") + ":Q" + rowCnt.ToString("D2"));
                }
                // The name is built from the main form's save folder, the number argument and a
                // fixed suffix; any extension is left to SaveAsWorkBook.
                ex.SaveAsWorkBook(mainForm.SavePathName() + "\\TTR-01A_" + Numb + "_1час");
                retVal = true;
            }
            catch
            {
                ex.CloseExcel();
                retVal = false;
            }
            finally
            {
                ex.CloseExcel();
            }
            return retVal;
        }

        #region Component Designer generated code
        /// <summary>
        /// Designer dispose: releases components, which owns the context menu.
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
        /// Designer layout: the AddRange order below sets the grid column indices that the
        /// constructor and UpdateGridView depend on. The grid is read-only with full-row selection,
        /// and deleting rows by the user goes through the two UserDeleting handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            this.gridView = new System.Windows.Forms.DataGridView();
            this.context = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.сNrec = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.сTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.сModA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.сTstA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.сT1av = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.сT2av = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.сT3av = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.сT4av = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.сModB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.сTstB = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.сT5av = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.сT6av = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cDinp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.сOutp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.сPmp1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.сPmp2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.сFlag = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Chip = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            this.context.SuspendLayout();
            this.SuspendLayout();
            this.gridView.AllowUserToAddRows = false;
            this.gridView.AllowUserToOrderColumns = true;
            this.gridView.AllowUserToResizeRows = false;
            this.gridView.BackgroundColor = System.Drawing.Color.LightGray;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.сNrec,
            this.сTime,
            this.сModA,
            this.сTstA,
            this.сT1av,
            this.сT2av,
            this.сT3av,
            this.сT4av,
            this.сModB,
            this.сTstB,
            this.сT5av,
            this.сT6av,
            this.cDinp,
            this.сOutp,
            this.сPmp1,
            this.сPmp2,
            this.сFlag,
            this.Chip});
            this.gridView.ContextMenuStrip = this.context;
            this.gridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridView.EnableHeadersVisualStyles = false;
            this.gridView.GridColor = System.Drawing.Color.DarkGray;
            this.gridView.Location = new System.Drawing.Point(0, 0);
            this.gridView.Name = "gridView";
            this.gridView.ReadOnly = true;
            this.gridView.RowHeadersVisible = false;
            this.gridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridView.Size = new System.Drawing.Size(1032, 241);
            this.gridView.TabIndex = 2;
            this.gridView.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.gridView_UserDeletingRow);
            this.gridView.UserDeletedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.gridView_UserDeletedRow);
            this.context.BackColor = System.Drawing.Color.WhiteSmoke;
            this.context.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenuItem});
            this.context.Name = "contextMenu";
            this.context.Size = new System.Drawing.Size(192, 26);
            this.tsMenuItem.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tsMenuItem.ForeColor = System.Drawing.Color.Black;
            this.tsMenuItem.Image = global::TTR01U21.Properties.Resources.Size_Horz;
            this.tsMenuItem.Name = "tsMenuItem";
            this.tsMenuItem.Size = new System.Drawing.Size(191, 22);
            this.tsMenuItem.Text = "оставить в диапазоне";
            this.tsMenuItem.Click += new System.EventHandler(this.tsMenuItem_Click);
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.сNrec.DefaultCellStyle = dataGridViewCellStyle2;
            this.сNrec.Frozen = true;
            this.сNrec.HeaderText = "№";
            this.сNrec.Name = "сNrec";
            this.сNrec.ReadOnly = true;
            this.сNrec.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.сNrec.ToolTipText = "Номер записи";
            this.сNrec.Width = 40;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.сTime.DefaultCellStyle = dataGridViewCellStyle3;
            this.сTime.DividerWidth = 3;
            this.сTime.Frozen = true;
            this.сTime.HeaderText = "Время";
            this.сTime.MinimumWidth = 112;
            this.сTime.Name = "сTime";
            this.сTime.ReadOnly = true;
            this.сTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.сTime.ToolTipText = "Время начала записи";
            this.сTime.Width = 114;
            this.сModA.HeaderText = "Режимы А";
            this.сModA.Name = "сModA";
            this.сModA.ReadOnly = true;
            this.сModA.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.сTstA.DefaultCellStyle = dataGridViewCellStyle4;
            this.сTstA.HeaderText = "TA, °C";
            this.сTstA.MinimumWidth = 15;
            this.сTstA.Name = "сTstA";
            this.сTstA.ReadOnly = true;
            this.сTstA.ToolTipText = "Задающая температура контура А";
            this.сTstA.Width = 50;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.сT1av.DefaultCellStyle = dataGridViewCellStyle5;
            this.сT1av.HeaderText = "T1, °C";
            this.сT1av.MinimumWidth = 15;
            this.сT1av.Name = "сT1av";
            this.сT1av.ReadOnly = true;
            this.сT1av.ToolTipText = "Среднее значение температуры Т1 за период";
            this.сT1av.Width = 50;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.сT2av.DefaultCellStyle = dataGridViewCellStyle6;
            this.сT2av.HeaderText = "T2, °C";
            this.сT2av.MinimumWidth = 15;
            this.сT2av.Name = "сT2av";
            this.сT2av.ReadOnly = true;
            this.сT2av.ToolTipText = "Среднее значение температуры Т2 за период";
            this.сT2av.Width = 50;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.сT3av.DefaultCellStyle = dataGridViewCellStyle7;
            this.сT3av.HeaderText = "T3, °C";
            this.сT3av.MinimumWidth = 15;
            this.сT3av.Name = "сT3av";
            this.сT3av.ReadOnly = true;
            this.сT3av.ToolTipText = "Среднее значение температуры Т3 за период";
            this.сT3av.Width = 50;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.сT4av.DefaultCellStyle = dataGridViewCellStyle8;
            this.сT4av.DividerWidth = 2;
            this.сT4av.HeaderText = "T4, °C";
            this.сT4av.MinimumWidth = 15;
            this.сT4av.Name = "сT4av";
            this.сT4av.ReadOnly = true;
            this.сT4av.ToolTipText = "Среднее значение температуры Т4 за период";
            this.сT4av.Width = 50;
            this.сModB.HeaderText = "Режимы В";
            this.сModB.Name = "сModB";
            this.сModB.ReadOnly = true;
            this.сModB.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.сTstB.DefaultCellStyle = dataGridViewCellStyle9;
            this.сTstB.HeaderText = "TB, °C";
            this.сTstB.MinimumWidth = 15;
            this.сTstB.Name = "сTstB";
            this.сTstB.ReadOnly = true;
            this.сTstB.ToolTipText = "Задающая температура контура В";
            this.сTstB.Width = 50;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.сT5av.DefaultCellStyle = dataGridViewCellStyle10;
            this.сT5av.HeaderText = "T5, °C";
            this.сT5av.MinimumWidth = 15;
            this.сT5av.Name = "сT5av";
            this.сT5av.ReadOnly = true;
            this.сT5av.ToolTipText = "Среднее значение температуры Т5 за период";
            this.сT5av.Width = 50;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.сT6av.DefaultCellStyle = dataGridViewCellStyle11;
            this.сT6av.DividerWidth = 2;
            this.сT6av.HeaderText = "T6, °C";
            this.сT6av.MinimumWidth = 15;
            this.сT6av.Name = "сT6av";
            this.сT6av.ReadOnly = true;
            this.сT6av.ToolTipText = "Среднее значение температуры Т6 за период";
            this.сT6av.Width = 50;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.cDinp.DefaultCellStyle = dataGridViewCellStyle12;
            this.cDinp.HeaderText = "Входы";
            this.cDinp.Name = "cDinp";
            this.cDinp.ReadOnly = true;
            this.cDinp.ToolTipText = "Сигналы дискретных датчиков";
            this.cDinp.Width = 70;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.сOutp.DefaultCellStyle = dataGridViewCellStyle13;
            this.сOutp.DividerWidth = 2;
            this.сOutp.HeaderText = "Выходы";
            this.сOutp.Name = "сOutp";
            this.сOutp.ReadOnly = true;
            this.сOutp.ToolTipText = "Замыкание выходных ключей";
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.сPmp1.DefaultCellStyle = dataGridViewCellStyle14;
            this.сPmp1.HeaderText = "Н1, мин";
            this.сPmp1.Name = "сPmp1";
            this.сPmp1.ReadOnly = true;
            this.сPmp1.ToolTipText = "Наработка насоса Н1";
            this.сPmp1.Width = 60;
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.сPmp2.DefaultCellStyle = dataGridViewCellStyle15;
            this.сPmp2.DividerWidth = 2;
            this.сPmp2.HeaderText = "Н2, мин";
            this.сPmp2.Name = "сPmp2";
            this.сPmp2.ReadOnly = true;
            this.сPmp2.ToolTipText = "Наработка насоса Н2";
            this.сPmp2.Width = 60;
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.сFlag.DefaultCellStyle = dataGridViewCellStyle16;
            this.сFlag.HeaderText = "События";
            this.сFlag.Name = "сFlag";
            this.сFlag.ReadOnly = true;
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Chip.DefaultCellStyle = dataGridViewCellStyle17;
            this.Chip.HeaderText = "Тчип, °С";
            this.Chip.Name = "Chip";
            this.Chip.ReadOnly = true;
            this.Chip.ToolTipText = "Температура кристалла модуля";
            this.Chip.Width = 70;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridView);
            this.Name = "HrecCtrl";
            this.Size = new System.Drawing.Size(1032, 241);
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            this.context.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Container that owns the context menu so Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The display grid, docked to fill the control; its cells hold only strings.
        /// </summary>
        private System.Windows.Forms.DataGridView gridView;
        private System.Windows.Forms.ContextMenuStrip context;
        /// <summary>
        /// The single menu item, wired to tsMenuItem_Click for range trimming.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem tsMenuItem;
        /// <summary>
        /// Frozen number column; its text is parsed back in the delete handlers.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn сNrec;
        private System.Windows.Forms.DataGridViewTextBoxColumn сTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn сModA;
        private System.Windows.Forms.DataGridViewTextBoxColumn сTstA;
        private System.Windows.Forms.DataGridViewTextBoxColumn сT1av;
        private System.Windows.Forms.DataGridViewTextBoxColumn сT2av;
        private System.Windows.Forms.DataGridViewTextBoxColumn сT3av;
        private System.Windows.Forms.DataGridViewTextBoxColumn сT4av;
        private System.Windows.Forms.DataGridViewTextBoxColumn сModB;
        private System.Windows.Forms.DataGridViewTextBoxColumn сTstB;
        private System.Windows.Forms.DataGridViewTextBoxColumn сT5av;
        private System.Windows.Forms.DataGridViewTextBoxColumn сT6av;
        private System.Windows.Forms.DataGridViewTextBoxColumn cDinp;
        private System.Windows.Forms.DataGridViewTextBoxColumn сOutp;
        private System.Windows.Forms.DataGridViewTextBoxColumn сPmp1;
        private System.Windows.Forms.DataGridViewTextBoxColumn сPmp2;
        private System.Windows.Forms.DataGridViewTextBoxColumn сFlag;
        /// <summary>
        /// Chip temperature column, the last one, at index 17 in UpdateGridView.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Chip;
        #endregion
    }
}
