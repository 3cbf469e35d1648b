/*
 * Shows one row of settings for a single circuit table in a set of labelled group boxes, fed
 * either by a raw byte reply or by a previously saved DataTable. Init_Data must run first: it
 * builds the internal single-row table of 94 columns, whose index order is what both loaders rely
 * on. Each load follows the same path: ClearView blanks the labels, ClearData resets the table to
 * one empty row, the row is filled, and UpdateView picks a panel from the low byte of Conf and
 * fills that panel's labels. The static *ToString helpers turn raw codes into display text.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;

namespace TTR01U21 {
    public partial class SettCtrl : UserControl {

        public SettCtrl() {
            InitializeComponent();
        }
        /// <summary>
        /// формирование копии внутренней таблицы для передачи
        /// повышает устойчивость при асинхронных действиях
        /// </summary>
        /// <returns></returns>
        internal DataTable Get_DataTable() {
            // Returns a detached copy, so later ClearData calls and refills of the internal table
            // leave data already handed out unchanged.
            return this.dataTable.Copy();
        }
        /// <summary>
        /// очистка внутренней таблицы и добавление в неё пустой строки
        /// </summary>
        /// <returns>новая строка данных</returns>
        private DataRow ClearData() {
            // After this call the table always holds exactly one row, with every column DBNull.
            // The update methods read these nulls as "no value" and leave the matching label
            // blank.
            dataTable.Rows.Clear();
            DataRow row = dataTable.NewRow();
            dataTable.Rows.Add(row);
            return row;
        }
		/// <summary>
        /// Формирование внутренней сетки и заполнение начальными значениями
        /// </summary>
        /// <param name="form"></param>
        internal void Init_Data(MainForm form, string tableName) {
            // Sets the form reference and replaces the table that every other instance method
            // reads and writes. The table name is kept and later passed to ModPToString, where
            // "SETA" chooses which label set is shown.
            mainForm = form;
            this.dataTable = new DataTable(tableName);
            // Column order is significant: From_Bytes and From_DataTable copy by index. Time is 0,
            // Hash is 1, Conf is 2, and the integer settings start at index 3.
            dataTable.Columns.Add(new DataColumn("Time",
                                       typeof(string),
                                       null,
                                       MappingType.Attribute));
            dataTable.Columns.Add(new DataColumn("Hash",
                                       typeof(int),
                                       null,
                                       MappingType.Attribute));
			dataTable.Columns.Add(new DataColumn("Conf", 	typeof(int), null, MappingType.Attribute));
			dataTable.Columns.Add(new DataColumn("ModC", 	typeof(int), null, MappingType.Attribute));
			dataTable.Columns.Add(new DataColumn("Kupr", 	typeof(int), null, MappingType.Attribute));
			dataTable.Columns.Add(new DataColumn("Kdif", 	typeof(int), null, MappingType.Attribute));
			dataTable.Columns.Add(new DataColumn("Tupr", 	typeof(int), null, MappingType.Attribute));
			dataTable.Columns.Add(new DataColumn("Thod", 	typeof(int), null, MappingType.Attribute));
			dataTable.Columns.Add(new DataColumn("Norm", 	typeof(int), null, MappingType.Attribute));
			dataTable.Columns.Add(new DataColumn("Nize", 	typeof(int), null, MappingType.Attribute));
			dataTable.Columns.Add(new DataColumn("Tmin", 	typeof(int), null, MappingType.Attribute));
			dataTable.Columns.Add(new DataColumn("Tmax", 	typeof(int), null, MappingType.Attribute));
			dataTable.Columns.Add(new DataColumn("TrtL", 	typeof(int), null, MappingType.Attribute));
			dataTable.Columns.Add(new DataColumn("TrtH", 	typeof(int), null, MappingType.Attribute));
			dataTable.Columns.Add(new DataColumn("TavL", 	typeof(int), null, MappingType.Attribute));
			dataTable.Columns.Add(new DataColumn("TavH", 	typeof(int), null, MappingType.Attribute));
			dataTable.Columns.Add(new DataColumn("Ntav", 	typeof(int), null, MappingType.Attribute));
			dataTable.Columns.Add(new DataColumn("Tgrf", 	typeof(int), null, MappingType.Attribute));
			// The three eight-point groups take indices 18–25 (GTp0–7), 26–33 (GLp0–7) and 34–41
			// (GFp0–7); the format {0:D1} yields names such as "GTp3".
			for( int i = 0; i < 8; i++ )
			dataTable.Columns.Add(new DataColumn(string.Format("GTp{0:D1}", i),	typeof(int), null, MappingType.Attribute));
			for( int i = 0; i < 8; i++ )
			dataTable.Columns.Add(new DataColumn(string.Format("GLp{0:D1}", i),	typeof(int), null, MappingType.Attribute));
			for( int i = 0; i < 8; i++ )
			dataTable.Columns.Add(new DataColumn(string.Format("GFp{0:D1}", i),	typeof(int), null, MappingType.Attribute));
			dataTable.Columns.Add(new DataColumn("LGen", 	typeof(int), null, MappingType.Attribute));
			dataTable.Columns.Add(new DataColumn("FGen", 	typeof(int), null, MappingType.Attribute));
			dataTable.Columns.Add(new DataColumn("R_45", 	typeof(int), null, MappingType.Attribute));
			dataTable.Columns.Add(new DataColumn("R_46", 	typeof(int), null, MappingType.Attribute));
			dataTable.Columns.Add(new DataColumn("Toff", 	typeof(int), null, MappingType.Attribute));
			dataTable.Columns.Add(new DataColumn("R_48", 	typeof(int), null, MappingType.Attribute));
			dataTable.Columns.Add(new DataColumn("R_49", 	typeof(int), null, MappingType.Attribute));
			dataTable.Columns.Add(new DataColumn("R_50", 	typeof(int), null, MappingType.Attribute));
			dataTable.Columns.Add(new DataColumn("ModP", 	typeof(int), null, MappingType.Attribute));
			dataTable.Columns.Add(new DataColumn("Trun", 	typeof(int), null, MappingType.Attribute));
			dataTable.Columns.Add(new DataColumn("Tstp", 	typeof(int), null, MappingType.Attribute));
			dataTable.Columns.Add(new DataColumn("Trst", 	typeof(int), null, MappingType.Attribute));
			dataTable.Columns.Add(new DataColumn("Nrst", 	typeof(int), null, MappingType.Attribute));
			dataTable.Columns.Add(new DataColumn("Ttrn", 	typeof(int), null, MappingType.Attribute));
			dataTable.Columns.Add(new DataColumn("R_57", 	typeof(int), null, MappingType.Attribute));
			dataTable.Columns.Add(new DataColumn("Typp", 	typeof(int), null, MappingType.Attribute));
			dataTable.Columns.Add(new DataColumn("Pppp", 	typeof(int), null, MappingType.Attribute));
			dataTable.Columns.Add(new DataColumn("Pdif", 	typeof(int), null, MappingType.Attribute));
			dataTable.Columns.Add(new DataColumn("Twpp", 	typeof(int), null, MappingType.Attribute));
			dataTable.Columns.Add(new DataColumn("Trpp", 	typeof(int), null, MappingType.Attribute));
			dataTable.Columns.Add(new DataColumn("R_63", 	typeof(int), null, MappingType.Attribute));
			dataTable.Columns.Add(new DataColumn("R_64", 	typeof(int), null, MappingType.Attribute));
			dataTable.Columns.Add(new DataColumn("PavL", 	typeof(int), null, MappingType.Attribute));
			dataTable.Columns.Add(new DataColumn("PavH", 	typeof(int), null, MappingType.Attribute));
			// Wk01..Wk28 take indices 66–93, so the table ends with 94 columns. This matches the
			// upper bound 94 of the copy loops in both loaders.
			for( int i = 1; i <= 28; i++ )
			dataTable.Columns.Add(new DataColumn(string.Format("Wk{0:D2}", i),	typeof(int), null, MappingType.Attribute));
			// инициализация начальными значениями
			ClearView();
			// Shows the empty row with Conf = 0, so the control starts on panel0 with the "ВЫКЛ"
			// caption.
			UpdateView(ClearData(), 0);
        }
        /// <summary>
        /// Loads settings from a byte reply. When NotError is false, the view stays cleared and the
        /// internal row stays all-null apart from nothing being set at all, not even Conf.
        /// </summary>
        public void From_Bytes(bool NotError, byte[] bbb) {
            ClearView();
            DataRow row = ClearData();
            if( NotError ) {
                // Time and Hash are decoded by the time control, which also receives the low bit
                // of byte 3 (the second byte of the word at offset 2).
                ctrlTime.UpdateView(row,
                        TimeCtrl.FromBytes(bbb), bbb[3] & 1);
                // Column i is read from byte offset i*2, so index 3 (ModC) comes from offset 6 and
                // index 93 (Wk28) from offset 186. The buffer must therefore hold at least 188
                // bytes.
                for( int i = 3; i < 94; i++ )
                    row[i] = BELE.be2i16(bbb, i * 2);
                // Conf is column 2, so it comes from offset 4; UpdateView writes it into the row
                // itself, since the loop starts at 3.
                UpdateView(row, BELE.be2u16(bbb, 4));
            }
        }
        /// <summary>
        /// Restores the view from a table laid out like the one built in Init_Data, for example one
        /// returned earlier by Get_DataTable.
        /// </summary>
        public void From_DataTable(DataTable table) {
            ClearView();
            DataRow row = ClearData();
            // Only the first row is used, and the table must have at least one row, otherwise the
            // indexer throws.
            DataRow datarow = table.Rows[0];   // строка данных

            ctrlTime.UpdateView(row, datarow["Time"] as string, datarow["Hash"] as int?);
            // Copies by column index, not by name, so the source columns 3–93 must be in the same
            // order as the internal table.
            for( int i = 3; i < 94; i++ )
                    row[i] = datarow[ i];
            // A missing or non-int Conf becomes 0, which shows the "ВЫКЛ" panel.
            int? conf = datarow["Conf"] as int?;
            int icon = 0;
            if( conf.HasValue )
                icon = conf.Value;
            UpdateView(row, icon);
        }
        #region Внутренние процедуры
        /// <summary>
        ///  стирание надпись в группе виджетов
        /// </summary>
        /// <param name="gb"></param>
        private void ClearViewInGb(GroupBox gb) {
            // Blanks only labels that have a non-null Tag. Labels without a Tag, and any non-Label
            // controls in the box, keep their text.
            foreach( Control c in gb.Controls ) {
                if( c is Label ) {
                    Label label = c as Label;
                    if( label.Tag != null ) {
                        // Если тег есть, удаляем содержимое лейбла
                        label.Text = null;
                    }
                }
            }
        }
        /// <summary>
        /// стирание поля вывода, начальной инициализации
        /// </summary>
        private void ClearView() {
            // Must run before UpdateView on every load: labels are set only when their value is
            // non-null, so without this step stale text from the previous row would remain.
            ctrlTime.ClearView();
            ClearViewInGb(g1Avar);
            ClearViewInGb(g1Cont);
            ClearViewInGb(g1Week);
            ClearViewInGb(g1Pump);
            ClearViewInGb(g1GrfT);
            ClearViewInGb(g1GrfL);
            ClearViewInGb(g1GrfF);
            ClearViewInGb(g2Avar);
            ClearViewInGb(g2Cont);
            // Restores the default height of this box each time; UpdateCon2 may enlarge it for one
            // configuration, and without the reset it would stay enlarged after a later load.
            g2Cont.Size = new Size(168, 333);
            ClearViewInGb(g2Week);
            ClearViewInGb(g2Pump);
            ClearViewInGb(g4Cont);
            ClearViewInGb(g4Pump);

        }
        /// <summary>
        /// Определение активности системы "Насос" по её режиму работы
        /// </summary>
        /// <param name="conf"></param>
        /// <returns></returns>
        private bool IsPumpEnable(int conf) {
            // Only the high part of conf is tested. For example, 0x1201 >> 8 = 0x12 gives false,
            // while 0x0101 >> 8 = 0x01 gives true. Values above 0xFFFF keep higher bits after the
            // shift and so never match.
            bool yes = true;
            conf >>= 8;
            if( conf == 0x11 || conf == 0x12 || conf == 0x22 )
                yes = false;
            return yes;
        }
		/// <summary>
        /// вывод основной информации в текстовые надписи
        /// </summary>
        /// <param name="row"></param>
        /// <param name="conf"></param>
        private void UpdateView(DataRow row, int conf) {
			// Writes the value that was actually displayed back into the row, so Get_DataTable
			// copies carry it even when it came from the byte offset rather than the copy loop.
			row["Conf"] = conf;
			// Only the low byte picks the panel and caption. For example, 0x1202 selects panel2
			// and UpdateCon2. Any low byte other than 0, 1, 2 or 4 falls to the default branch and
			// shows panel0 with "НЕИЗВ.".
			switch( conf & 0xFF ) {
				case 0x00:
					lbConf.Text = "ВЫКЛ";
					panel0.BringToFront();
					break;
				case 0x01:
					lbConf.Text = "\"CO\"";
					panel1.BringToFront();
					UpdateCon1(row);
					break;
				case 0x02:
					lbConf.Text = "\"ГВ\"";
					panel2.BringToFront();
					UpdateCon2(row);
					break;
				case 0x04:
					lbConf.Text = "\"ПП\"";
					panel4.BringToFront();
					UpdateCon4(row);
					break;
				default:
					lbConf.Text = "НЕИЗВ.";
					panel0.BringToFront();
					break;
            }
			// системы "Насос"
            g1Pump.Visible = IsPumpEnable(conf);
            g2Pump.Visible = IsPumpEnable(conf);
            this.Invalidate(); // перерисовка 
		}
		/// <summary>
        /// вывод конфигурационных параметров контура 1
        /// </summary>
        /// <param name="row"></param>
		private void UpdateCon1(DataRow row) {
			// Every block below follows one pattern: `as int?` gives null for DBNull, so a missing
			// value leaves the label that ClearView blanked untouched.
			int? ovalue;
			// конфигурационные параметры
			ovalue = row["ModC"] as int?;
			if( ovalue.HasValue )
				l1ModC.Text = ModCToString(ovalue.Value);
            ovalue = row["Kupr"] as int?;
			if( ovalue.HasValue )
				l1Kupr.Text = KuprToString(ovalue.Value);
            ovalue = row["Tupr"] as int?;
			if( ovalue.HasValue )
				l1Tupr.Text = ValuToString(ovalue.Value);
            ovalue = row["Thod"] as int?;
			if( ovalue.HasValue )
				l1Thod.Text = ValuToString(ovalue.Value);
            ovalue = row["Nize"] as int?;
			if( ovalue.HasValue )
				l1Nize.Text = ValuToString(ovalue.Value);
            ovalue = row["Tgrf"] as int?;
			if( ovalue.HasValue )
				l1Tgrf.Text = ValuToString(ovalue.Value);
            // температурный график
            ovalue = row["GTp0"] as int?;
			if( ovalue.HasValue )
				l1GTmx.Text = ValuToString(ovalue.Value);
			ovalue = row["GTp1"] as int?;
			if( ovalue.HasValue )
				l1GTp1.Text = ValuToString(ovalue.Value);
			ovalue = row["GTp2"] as int?;
			if( ovalue.HasValue )
				l1GTp2.Text = ValuToString(ovalue.Value);
			ovalue = row["GTp3"] as int?;
			if( ovalue.HasValue )
				l1GTp3.Text = ValuToString(ovalue.Value);
			ovalue = row["GTp4"] as int?;
			if( ovalue.HasValue )
				l1GTp4.Text = ValuToString(ovalue.Value);
			ovalue = row["GTp5"] as int?;
			if( ovalue.HasValue )
				l1GTp5.Text = ValuToString(ovalue.Value);
			ovalue = row["GTp6"] as int?;
			if( ovalue.HasValue )
				l1GTp6.Text = ValuToString(ovalue.Value);
			ovalue = row["GTp7"] as int?;
			if( ovalue.HasValue )
				l1GTmn.Text = ValuToString(ovalue.Value);
            // график даления
            ovalue = row["GLp0"] as int?;
			if( ovalue.HasValue )
				l1GLmx.Text = ValuToString(ovalue.Value);
			ovalue = row["GLp1"] as int?;
			if( ovalue.HasValue )
				l1GLp1.Text = ValuToString(ovalue.Value);
			ovalue = row["GLp2"] as int?;
			if( ovalue.HasValue )
				l1GLp2.Text = ValuToString(ovalue.Value);
			ovalue = row["GLp3"] as int?;
			if( ovalue.HasValue )
				l1GLp3.Text = ValuToString(ovalue.Value);
			ovalue = row["GLp4"] as int?;
			if( ovalue.HasValue )
				l1GLp4.Text = ValuToString(ovalue.Value);
			ovalue = row["GLp5"] as int?;
			if( ovalue.HasValue )
				l1GLp5.Text = ValuToString(ovalue.Value);
			ovalue = row["GLp6"] as int?;
			if( ovalue.HasValue )
				l1GLp6.Text = ValuToString(ovalue.Value);
			ovalue = row["GLp7"] as int?;
			if( ovalue.HasValue )
				l1GLmn.Text = ValuToString(ovalue.Value);
            // расход
            ovalue = row["GFp0"] as int?;
			if( ovalue.HasValue )
				l1GFmx.Text = ValuToString(ovalue.Value);
			ovalue = row["GFp1"] as int?;
			if( ovalue.HasValue )
				l1GFp1.Text = ValuToString(ovalue.Value);
			ovalue = row["GFp2"] as int?;
			if( ovalue.HasValue )
				l1GFp2.Text = ValuToString(ovalue.Value);
			ovalue = row["GFp3"] as int?;
			if( ovalue.HasValue )
				l1GFp3.Text = ValuToString(ovalue.Value);
			ovalue = row["GFp4"] as int?;
			if( ovalue.HasValue )
				l1GFp4.Text = ValuToString(ovalue.Value);
			ovalue = row["GFp5"] as int?;
			if( ovalue.HasValue )
				l1GFp5.Text = ValuToString(ovalue.Value);
			ovalue = row["GFp6"] as int?;
			if( ovalue.HasValue )
				l1GFp6.Text = ValuToString(ovalue.Value);
			ovalue = row["GFp7"] as int?;
			if( ovalue.HasValue )
				l1GFmn.Text = ValuToString(ovalue.Value);
			// работы с графиками
			ovalue = row["LGen"] as int?;
			if( ovalue.HasValue )
				l1LGen.Text = EnblToString(ovalue.Value);
			ovalue = row["FGen"] as int?;
			if( ovalue.HasValue )
				l1FGen.Text = EnblToString(ovalue.Value);
			// ТО уровень
			ovalue = row["Toff"] as int?;
			if( ovalue.HasValue )
				l1Toff.Text = ToffToString(ovalue.Value);
			// режим ТО
            ovalue = row["ModP"] as int?;
			if( ovalue.HasValue )
				l1ModP.Text = ModPToString(ovalue.Value, dataTable.TableName);
			// пороги при которых определяется приближение очередного вызова
			ovalue = row["Trst"] as int?;
			if( ovalue.HasValue )
				l1Trst.Text = VoffToString(ovalue.Value);
			// пороги при которых определяется приближение очередного вызова
			ovalue = row["Trun"] as int?;
			if( ovalue.HasValue )
				l1Trun.Text = ValuToString(ovalue.Value);
			ovalue = row["Tstp"] as int?;
			if( ovalue.HasValue )
				l1Tstp.Text = ValuToString(ovalue.Value);
            // частота вовлечения ТО
			ovalue = row["Nrst"] as int?;
			if( ovalue.HasValue )
				l1Nrst.Text = NrstToString(ovalue.Value);
			// порог Tнв для вовлечения вторяя ТО
			ovalue = row["Ttrn"] as int?;
			if( ovalue.HasValue )
				l1Ttrn.Text = ValuToString(ovalue.Value);
            // Тср
            ovalue = row["NTav"] as int?;
			if( ovalue.HasValue )
				l1NTav.Text = NTavToString(ovalue.Value);
			ovalue = row["TavL"] as int?;
			if( ovalue.HasValue )
				l1TavL.Text = ToffToString(ovalue.Value);
			ovalue = row["TavH"] as int?;
			if( ovalue.HasValue )
				l1TavH.Text = ToffToString(ovalue.Value);
			// недельное расписание
			ovalue = row["Wk01"] as int?;
			if( ovalue.HasValue )
				l1Wk01.Text = WeekToString(ovalue.Value);
			ovalue = row["Wk02"] as int?;
			if( ovalue.HasValue )
				l1Wk02.Text = WeekToString(ovalue.Value);
			ovalue = row["Wk03"] as int?;
			if( ovalue.HasValue )
				l1Wk03.Text = WeekToString(ovalue.Value);
			ovalue = row["Wk04"] as int?;
			if( ovalue.HasValue )
				l1Wk04.Text = WeekToString(ovalue.Value);
			ovalue = row["Wk05"] as int?;
			if( ovalue.HasValue )
				l1Wk05.Text = WeekToString(ovalue.Value);
			ovalue = row["Wk06"] as int?;
			if( ovalue.HasValue )
				l1Wk06.Text = WeekToString(ovalue.Value);
			ovalue = row["Wk07"] as int?;
			if( ovalue.HasValue )
				l1Wk07.Text = WeekToString(ovalue.Value);
			ovalue = row["Wk08"] as int?;
			if( ovalue.HasValue )
				l1Wk08.Text = WeekToString(ovalue.Value);
			ovalue = row["Wk09"] as int?;
			if( ovalue.HasValue )
				l1Wk09.Text = WeekToString(ovalue.Value);
			ovalue = row["Wk10"] as int?;
			if( ovalue.HasValue )
				l1Wk10.Text = WeekToString(ovalue.Value);
			ovalue = row["Wk11"] as int?;
			if( ovalue.HasValue )
				l1Wk11.Text = WeekToString(ovalue.Value);
			ovalue = row["Wk12"] as int?;
			if( ovalue.HasValue )
				l1Wk12.Text = WeekToString(ovalue.Value);
			ovalue = row["Wk13"] as int?;
			if( ovalue.HasValue )
				l1Wk13.Text = WeekToString(ovalue.Value);
			ovalue = row["Wk14"] as int?;
			if( ovalue.HasValue )
				l1Wk14.Text = WeekToString(ovalue.Value);
			ovalue = row["Wk15"] as int?;
			if( ovalue.HasValue )
				l1Wk15.Text = WeekToString(ovalue.Value);
			ovalue = row["Wk16"] as int?;
			if( ovalue.HasValue )
				l1Wk16.Text = WeekToString(ovalue.Value);
			ovalue = row["Wk17"] as int?;
			if( ovalue.HasValue )
				l1Wk17.Text = WeekToString(ovalue.Value);
			ovalue = row["Wk18"] as int?;
			if( ovalue.HasValue )
				l1Wk18.Text = WeekToString(ovalue.Value);
			ovalue = row["Wk19"] as int?;
			if( ovalue.HasValue )
				l1Wk19.Text = WeekToString(ovalue.Value);
			ovalue = row["Wk20"] as int?;
			if( ovalue.HasValue )
				l1Wk20.Text = WeekToString(ovalue.Value);
			ovalue = row["Wk21"] as int?;
			if( ovalue.HasValue )
				l1Wk21.Text = WeekToString(ovalue.Value);
			ovalue = row["Wk22"] as int?;
			if( ovalue.HasValue )
				l1Wk22.Text = WeekToString(ovalue.Value);
			ovalue = row["Wk23"] as int?;
			if( ovalue.HasValue )
				l1Wk23.Text = WeekToString(ovalue.Value);
			ovalue = row["Wk24"] as int?;
			if( ovalue.HasValue )
				l1Wk24.Text = WeekToString(ovalue.Value);
			ovalue = row["Wk25"] as int?;
			if( ovalue.HasValue )
				l1Wk25.Text = WeekToString(ovalue.Value);
			ovalue = row["Wk26"] as int?;
			if( ovalue.HasValue )
				l1Wk26.Text = WeekToString(ovalue.Value);
			ovalue = row["Wk27"] as int?;
			if( ovalue.HasValue )
				l1Wk27.Text = WeekToString(ovalue.Value);
			ovalue = row["Wk28"] as int?;
			if( ovalue.HasValue )
				l1Wk28.Text = WeekToString(ovalue.Value);
			// аварии регистрируются независимо
		}
		/// <summary>
        /// вывод конфигурационных параметров контура 2
        /// </summary>
        /// <param name="row"></param>
		private void UpdateCon2(DataRow row) {
			// Same null-skipping pattern as UpdateCon1, but for panel 2's labels. Here Nize, TrtL
			// and TrtH go through ToffToString, so -64 shows as "ВЫКЛ".
			int? ovalue;
			// конфигурационные параметры
			ovalue = row["ModC"] as int?;
			if( ovalue.HasValue )
				l2ModC.Text = ModCToString(ovalue.Value);
			ovalue = row["Kupr"] as int?;
			if( ovalue.HasValue )
				l2Kupr.Text = KuprToString(ovalue.Value);
			ovalue = row["Tupr"] as int?;
			if( ovalue.HasValue )
				l2Tupr.Text = ValuToString(ovalue.Value);
			ovalue = row["Thod"] as int?;
			if( ovalue.HasValue )
				l2Thod.Text = ValuToString(ovalue.Value);
			ovalue = row["Norm"] as int?;
			if( ovalue.HasValue )
				l2Norm.Text = ValuToString(ovalue.Value);
			ovalue = row["Nize"] as int?;
			if( ovalue.HasValue )
				l2Nize.Text = ToffToString(ovalue.Value);
			ovalue = row["TrtL"] as int?;
			if( ovalue.HasValue )
				l2TrtL.Text = ToffToString(ovalue.Value);
			ovalue = row["TrtH"] as int?;
			if( ovalue.HasValue )
				l2TrtH.Text = ToffToString(ovalue.Value);
			// ТО уровень
			ovalue = row["Toff"] as int?;
			if( ovalue.HasValue )
				l2Toff.Text = ToffToString(ovalue.Value);
			// режим ТО
			ovalue = row["ModP"] as int?;
			if( ovalue.HasValue )
				l2ModP.Text = ModPToString(ovalue.Value, dataTable.TableName);
			// пороги при которых определяется приближение очередного вызова
			ovalue = row["Trst"] as int?;
			if( ovalue.HasValue )
				l2Trst.Text = VoffToString(ovalue.Value);
			// пороги при которых определяется приближение очередного вызова
			ovalue = row["Trun"] as int?;
			if( ovalue.HasValue )
				l2Trun.Text = ValuToString(ovalue.Value);
			ovalue = row["Tstp"] as int?;
			if( ovalue.HasValue )
				l2Tstp.Text = ValuToString(ovalue.Value);
            // частота вовлечения ТО
			ovalue = row["Nrst"] as int?;
			if( ovalue.HasValue )
				l2Nrst.Text = NrstToString(ovalue.Value);
			// порог Tнв для вовлечения вторяя ТО
			ovalue = row["Ttrn"] as int?;
			if( ovalue.HasValue )
				l2Ttrn.Text = ValuToString(ovalue.Value);
            // Тср
            ovalue = row["NTav"] as int?;
			if( ovalue.HasValue )
				l2NTav.Text = NTavToString(ovalue.Value);
			ovalue = row["TavL"] as int?;
			if( ovalue.HasValue )
				l2TavL.Text = ToffToString(ovalue.Value);
			ovalue = row["TavH"] as int?;
			if( ovalue.HasValue )
				l2TavH.Text = ToffToString(ovalue.Value);
			// недельное расписание
			ovalue = row["Wk01"] as int?;
			if( ovalue.HasValue )
				l2Wk01.Text = WeekToString(ovalue.Value);
			ovalue = row["Wk02"] as int?;
			if( ovalue.HasValue )
				l2Wk02.Text = WeekToString(ovalue.Value);
			ovalue = row["Wk03"] as int?;
			if( ovalue.HasValue )
				l2Wk03.Text = WeekToString(ovalue.Value);
			ovalue = row["Wk04"] as int?;
			if( ovalue.HasValue )
				l2Wk04.Text = WeekToString(ovalue.Value);
			ovalue = row["Wk05"] as int?;
			if( ovalue.HasValue )
				l2Wk05.Text = WeekToString(ovalue.Value);
			ovalue = row["Wk06"] as int?;
			if( ovalue.HasValue )
				l2Wk06.Text = WeekToString(ovalue.Value);
			ovalue = row["Wk07"] as int?;
			if( ovalue.HasValue )
				l2Wk07.Text = WeekToString(ovalue.Value);
			ovalue = row["Wk08"] as int?;
			if( ovalue.HasValue )
				l2Wk08.Text = WeekToString(ovalue.Value);
			ovalue = row["Wk09"] as int?;
			if( ovalue.HasValue )
				l2Wk09.Text = WeekToString(ovalue.Value);
			ovalue = row["Wk10"] as int?;
			if( ovalue.HasValue )
				l2Wk10.Text = WeekToString(ovalue.Value);
			ovalue = row["Wk11"] as int?;
			if( ovalue.HasValue )
				l2Wk11.Text = WeekToString(ovalue.Value);
			ovalue = row["Wk12"] as int?;
			if( ovalue.HasValue )
				l2Wk12.Text = WeekToString(ovalue.Value);
			ovalue = row["Wk13"] as int?;
			if( ovalue.HasValue )
				l2Wk13.Text = WeekToString(ovalue.Value);
			ovalue = row["Wk14"] as int?;
			if( ovalue.HasValue )
				l2Wk14.Text = WeekToString(ovalue.Value);
			ovalue = row["Wk15"] as int?;
			if( ovalue.HasValue )
				l2Wk15.Text = WeekToString(ovalue.Value);
			ovalue = row["Wk16"] as int?;
			if( ovalue.HasValue )
				l2Wk16.Text = WeekToString(ovalue.Value);
			ovalue = row["Wk17"] as int?;
			if( ovalue.HasValue )
				l2Wk17.Text = WeekToString(ovalue.Value);
			ovalue = row["Wk18"] as int?;
			if( ovalue.HasValue )
				l2Wk18.Text = WeekToString(ovalue.Value);
			ovalue = row["Wk19"] as int?;
			if( ovalue.HasValue )
				l2Wk19.Text = WeekToString(ovalue.Value);
			ovalue = row["Wk20"] as int?;
			if( ovalue.HasValue )
				l2Wk20.Text = WeekToString(ovalue.Value);
			ovalue = row["Wk21"] as int?;
			if( ovalue.HasValue )
				l2Wk21.Text = WeekToString(ovalue.Value);
			ovalue = row["Wk22"] as int?;
			if( ovalue.HasValue )
				l2Wk22.Text = WeekToString(ovalue.Value);
			ovalue = row["Wk23"] as int?;
			if( ovalue.HasValue )
				l2Wk23.Text = WeekToString(ovalue.Value);
			ovalue = row["Wk24"] as int?;
			if( ovalue.HasValue )
				l2Wk24.Text = WeekToString(ovalue.Value);
			ovalue = row["Wk25"] as int?;
			if( ovalue.HasValue )
				l2Wk25.Text = WeekToString(ovalue.Value);
			ovalue = row["Wk26"] as int?;
			if( ovalue.HasValue )
				l2Wk26.Text = WeekToString(ovalue.Value);
			ovalue = row["Wk27"] as int?;
			if( ovalue.HasValue )
				l2Wk27.Text = WeekToString(ovalue.Value);
			ovalue = row["Wk28"] as int?;
			if( ovalue.HasValue )
				l2Wk28.Text = WeekToString(ovalue.Value);
			// аварии регистрируются независимо
			ovalue = row["Conf"] as int?;
			if( ovalue.HasValue && (ovalue.Value & 0xFF00) == 0x1200 ) {
				g2Cont.Size = new Size(168, 389);
            }
		}
		/// <summary>
        /// вывод конфигурационных параметров контура 4
        /// </summary>
        /// <param name="row"></param>
		private void UpdateCon4(DataRow row) {
			// Panel 4 shows only its mode, duty-mode settings and constants; ModC here is decoded
			// by MpppToString instead of ModCToString.
			int? ovalue;
			// конфигурационные параметры
			ovalue = row["ModC"] as int?;
			if( ovalue.HasValue )
				l4ModC.Text = MpppToString(ovalue.Value);
			// режим ТО
			ovalue = row["ModP"] as int?;
			if( ovalue.HasValue )
				l4ModP.Text = ModPToString(ovalue.Value, dataTable.TableName);
			// пороги при которых определяется приближение очередного вызова
			ovalue = row["Trst"] as int?;
			if( ovalue.HasValue )
				l4Trst.Text = VoffToString(ovalue.Value);
			// пороги при которых определяется приближение очередного вызова
			ovalue = row["Trun"] as int?;
			if( ovalue.HasValue )
				l4Trun.Text = ValuToString(ovalue.Value);
			ovalue = row["Tstp"] as int?;
			if( ovalue.HasValue )
				l4Tstp.Text = ValuToString(ovalue.Value);
            // частота вовлечения ТО
			ovalue = row["Nrst"] as int?;
			if( ovalue.HasValue )
				l4Nrst.Text = NrstToString(ovalue.Value);
			// порог Tнв для вовлечения вторяя ТО
			ovalue = row["Ttrn"] as int?;
			if( ovalue.HasValue )
				l4Ttrn.Text = ValuToString(ovalue.Value);
			ovalue = row["Typp"] as int?;
			if( ovalue.HasValue )
				l4Typp.Text = TyppToString(ovalue.Value);
			// Константны
			ovalue = row["Twpp"] as int?;
			if( ovalue.HasValue )
				l4Twpp.Text = ValuToString(ovalue.Value);
			ovalue = row["Trpp"] as int?;
			if( ovalue.HasValue )
				l4Trpp.Text = ValuToString(ovalue.Value);
		}
		#endregion
        #region Статические функции &  свойства
		/// <summary>
        /// выбор цвета окна вывода в соответствии с хешом
        /// </summary>
        /// <param name="hash"></param>
        /// <returns></returns>
        public static Color HashToColor(int hash) {
			// Zero maps to Gainsboro and every other value, negatives included, maps to Tomato.
			return (hash == 0) ? Color.Gainsboro : Color.Tomato;
        }
        #region Температуры выключения
        /// <summary>
        /// интерпретация температуры "выключения"
        /// Тнв -- I_Voff
        /// </summary>
        /// <param name="T"></param>
        /// <returns></returns>
        public static string VoffToString(int T) {
			// Zero means the setting is off; any other value, negative ones included, is shown as
			// its number.
			return (T == 0) ? "ВЫКЛ" : T.ToString();
        }
        /// <summary>
        /// Uses -64 rather than 0 as the off marker, so 0 is shown as "0" here, unlike
        /// VoffToString.
        /// </summary>
        public static string ToffToString(int T) {
            return (T == -64) ? "ВЫКЛ" : T.ToString();
        }
		#endregion
        #region Интерпретация ответов
        /// <summary>
        /// буквенное представление температурного графика или режима
        /// </summary>
        /// <param name="mode"></param>
        /// <returns></returns>
		public static string ModCToString(int mode) {
			// Codes 0–3 have names; any other value, including a negative one read from the bytes,
			// gives " ?? ".
			switch( mode ) {
				case 0:
					return "СТОП";
				case 1:
					return "ПРОГ";
				case 2:
					return "НОРМ";
				case 3:
					return "НИЖЕ";
				default:
					return " ?? ";
			}
		}
		/// <summary>
		/// Only 0 and 1 have names; every other code gives " ?? ".
		/// </summary>
		public static string MpppToString(int mode) {
			switch( mode ) {
				case 0:
					return "ВЫКЛ";
				case 1:
					return "АВТО";
				default:
					return " ?? ";
			}
		}
		/// <summary>
        /// интерпретация кода Коэфициента пропорциональности
        /// (f(x) = 0.1x)
        /// </summary>
        /// <param name="kupr"></param>
        /// <returns></returns>
		public static string KuprToString(int kupr) {
			// Divides by ten and keeps one decimal place, so 25 gives "2.5" and -7 gives "-0.7".
			// The decimal separator follows the current culture.
			return string.Format("{0:F1}", kupr/10.0);
        }
        /// <summary>
        /// без изменений
        /// </summary>
        /// <param name="T"></param>
        /// <returns></returns>
		public static string ValuToString(int T) {
			return T.ToString();
        }
		/// <summary>
        /// интерпретация кода для Тср
        /// </summary>
        /// <param name="d"></param>
        /// <returns></returns>
        public static string NTavToString(int d) {
            // Only 1 to 6 are valid, and 3 gives "T3". Zero, negative numbers and 7 or more give
            // "??".
            return (1 <= d && d <= 6) ? string.Format("T{0}", d) : "??";
		}
        /// <summary>
        /// перевод кода режима ТО в текстовое представление
        /// </summary>
        /// <param name="mode"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static string ModPToString(int mode, string name) {
            // The table name chooses between the two label sets: exactly "SETA" (case-sensitive)
            // gives the Н1/Н2 texts, and any other name gives Н3/Н4. Codes outside 0–6 fall
            // through the switch and return " ?? ".
            bool isSETA = (name == "SETA");
            string mp = " ?? ";
			switch( mode ) {
				case 0:
					return "ВЫКЛ";
				case 1:  
                    return isSETA ? "Н1 постоянно" : "Н3 постоянно";
				case 2:
                    return isSETA ? "Н2 постоянно" : "Н4 постоянно";
				case 3:
                    return isSETA ? "Н1/2 через мес." : "Н3/4 через мес.";
				case 4:
                    return isSETA ? "Н1/2 через нед." : "Н3/4 через нед.";
				case 5:
                    return isSETA ? "Н1/2 через сут." : "Н3/4 через сут.";
				case 6:
                    return isSETA ? "Н1/2 прогон " : "Н3/4 прогон";
            }
        	return mp;
        }
        /// <summary>
        /// 255 is shown as "МАКС" and every other value as its number.
        /// </summary>
        public static string NrstToString(int nrst) {
            return (nrst == 255) ? "МАКС" : nrst.ToString();
        }
        /// <summary>
        /// буквенное представление времени расписания
        /// </summary>
        /// <param name="wd"></param>
        /// <returns></returns>
        public static string WeekToString(int wd) {
            // The hour is the high byte after masking, so it always falls in 0–255 even for
            // negative input. 0x0700 gives "07:00", while 0x1800 gives 24, which is over 23 and
            // shows as "--:--". Minutes are always shown as "00".
            int h = (wd >> 8) & 0xFF;
            return (h > 23) ? "--:--" : string.Format("{0:D2}:00", h);
        }
        #endregion
        #endregion
    }
}
