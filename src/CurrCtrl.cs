/*
 * Shows a controller's current state on this panel and keeps the same values in a one-row
 * DataTable. Init_Data must run before anything else, because it builds the table's columns, fills
 * the per-configuration lists of labels to show and hide, and blanks the panel. From_Bytes decodes
 * a raw buffer and From_DataTable replays a saved table. Both clear the panel and the row, apply
 * the configuration first so the right labels are visible, and then pass each field to an Update
 * method that writes its column and paints or fills its label. Get_DataTable returns a copy of
 * that row's table for the caller to keep.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace TTR01U21
{
    public partial class CurrCtrl : UserControl
    {
        internal static int NBYTES = 64;

        /// <summary>
        /// Indexed by the low three bits of buffer byte 1 in TimeFromCurrBytes, so the index is
        /// always 0..7 and stays inside these eight entries; index 0 gives "--".
        /// </summary>
        public static readonly string[] WeekDay =
        {
            "--",
            "Пн",
            "Вт",
            "Ср",
            "Чт",
            "Пт",
            "Сб",
            "Вс",
        };

        /// <summary>
        /// Paired lists of labels to show (TV) and hide (FV), one pair per layout. The suffix
        /// matches the configuration code handled in UpdateConf, for example _12 for 0x12, and _00
        /// is the fallback layout. The lists are filled once by the InitView methods and only read
        /// by the UpdateView methods.
        /// </summary>
        private readonly List<Label>
            List_TV_00 = new List<Label>(),
            List_FV_00 = new List<Label>(),

            List_TV_10 = new List<Label>(),
            List_FV_10 = new List<Label>(),
            List_TV_20 = new List<Label>(),
            List_FV_20 = new List<Label>(),
            List_TV_11 = new List<Label>(),
            List_FV_11 = new List<Label>(),
            List_TV_12 = new List<Label>(),
            List_FV_12 = new List<Label>(),
            List_TV_22 = new List<Label>(),
            List_FV_22 = new List<Label>(),
            List_TV_40 = new List<Label>(),
            List_FV_40 = new List<Label>();

        public CurrCtrl()
        {
            // mainForm and dataTable stay null here, so Get_DataTable, From_Bytes and
            // From_DataTable need Init_Data to have run first.
            InitializeComponent();
        }

        /** Получить таблицу данных контролера
         */
        internal DataTable Get_DataTable()
        {
            // Returns a copy of both structure and data, so a caller can save or change it without
            // touching the table that the next refresh clears.
            return dataTable.Copy();
        }

        /** Очистить таблицу данных и вернуть одну строку
         */
        private DataRow ClearData()
        {
            // After this method the table holds exactly one row. Its columns are DBNull until the
            // Update methods assign them, so a field that is never supplied stays null in the copy
            // that Get_DataTable returns.
            dataTable.Rows.Clear();
            DataRow row = dataTable.NewRow();
            dataTable.Rows.Add(row);
            return row;
        }

        /** Инициализация компонента
         */
        public void Init_Data(MainForm form, string tableName)
        {
            // Calling this again replaces the table, but the InitView methods append the same
            // labels to their lists a second time.
            mainForm = form;
            dataTable = new DataTable(tableName);
            // Every column maps as an attribute, so DataTable XML output writes each value as an
            // attribute of the single row element. Time and Idnt are strings and all other columns
            // are Int32.
            dataTable.Columns.Add(new DataColumn("Idnt", typeof(String), null, MappingType.Attribute));
            dataTable.Columns.Add(new DataColumn("Conf", typeof(Int32), null, MappingType.Attribute));
            dataTable.Columns.Add(new DataColumn("Time", typeof(String), null, MappingType.Attribute));
            dataTable.Columns.Add(new DataColumn("Mods", typeof(Int32), null, MappingType.Attribute));
            dataTable.Columns.Add(new DataColumn("Flts", typeof(Int32), null, MappingType.Attribute));
            dataTable.Columns.Add(new DataColumn("Flag", typeof(Int32), null, MappingType.Attribute));
            dataTable.Columns.Add(new DataColumn("Chip", typeof(Int32), null, MappingType.Attribute));
            dataTable.Columns.Add(new DataColumn("Ubat", typeof(Int32), null, MappingType.Attribute));
            dataTable.Columns.Add(new DataColumn("TstA", typeof(Int32), null, MappingType.Attribute));
            dataTable.Columns.Add(new DataColumn("TstB", typeof(Int32), null, MappingType.Attribute));
            dataTable.Columns.Add(new DataColumn("Tin1", typeof(Int32), null, MappingType.Attribute));
            dataTable.Columns.Add(new DataColumn("Tin2", typeof(Int32), null, MappingType.Attribute));
            dataTable.Columns.Add(new DataColumn("Tin3", typeof(Int32), null, MappingType.Attribute));
            dataTable.Columns.Add(new DataColumn("Tin4", typeof(Int32), null, MappingType.Attribute));
            dataTable.Columns.Add(new DataColumn("Tin5", typeof(Int32), null, MappingType.Attribute));
            dataTable.Columns.Add(new DataColumn("Tin6", typeof(Int32), null, MappingType.Attribute));
            dataTable.Columns.Add(new DataColumn("Dinp", typeof(Int32), null, MappingType.Attribute));
            dataTable.Columns.Add(new DataColumn("Outp", typeof(Int32), null, MappingType.Attribute));
            dataTable.Columns.Add(new DataColumn("Pmp1", typeof(Int32), null, MappingType.Attribute));
            dataTable.Columns.Add(new DataColumn("Pmp2", typeof(Int32), null, MappingType.Attribute));

            // The lists must be filled before any UpdateView method runs, because those methods
            // only walk the lists.
            InitView_00();
            InitView_10();
            InitView_20();
            InitView_11();
            InitView_12();
            InitView_22();
            InitView_40();

            // Starts with the fallback layout until a configuration byte arrives.
            UpdateView_00();

            // ClearView follows ClearData so that both the row and the panel start empty;
            // visibility from UpdateView_00 is kept.
            ClearData();

            ClearView();
        }

        /** Обновить по данным из буфера
         ********
         *  NotError - true, успешный обмен и есть данные в буфере
         *  bbb - буфер с данными из "0" контроллера
         */
        public void From_Bytes(bool NotError, byte[] bbb)
        {
            // On a failed exchange nothing is touched, so the panel and the row keep the last good
            // values.
            if (NotError)
            {
                // Clearing comes first because every Update method only paints an indicator when
                // its bit is set and never paints it back to grey.
                ClearView();
                DataRow row = ClearData();

                // Byte 0 holds two configuration nibbles. For example 0x12 gives 1 for system A
                // (Conf >> 4) and 2 for system B (Conf & 15).
                int Conf = bbb[0];  // Сначала устанавливаем View по Конфигурации
                UpdateConf(row, Conf);

                // The remaining fields sit at fixed offsets: flags at 8, Mods at 10 as a 32-bit
                // value, faults at 14, then 16-bit values at 16 through 34, inputs at 40, outputs
                // at 42, and the two 32-bit counters at 48 and 52.
                UpdateTime(row, TimeFromCurrBytes(bbb));
                UpdateMods(row, BELE.be2i32(bbb, 10));
                UpdateFlts(row, BELE.be2u16(bbb, 14));
                UpdateFlag(row, BELE.be2u16(bbb, 8));
                UpdateChip(row, BELE.be2i16(bbb, 16));
                UpdateUbat(row, BELE.be2u16(bbb, 18));
                // Each setpoint gets its own system's nibble so that UpdateTset can choose its
                // special text per loop.
                UpdateTset(row, BELE.be2i16(bbb, 20), "TstA", Conf >> 4);
                UpdateTset(row, BELE.be2i16(bbb, 22), "TstB", Conf & 15);

                UpdateTinp(row, BELE.be2i16(bbb, 24), "Tin1");
                UpdateTinp(row, BELE.be2i16(bbb, 26), "Tin2");
                UpdateTinp(row, BELE.be2i16(bbb, 28), "Tin3");
                UpdateTinp(row, BELE.be2i16(bbb, 30), "Tin4");
                UpdateTinp(row, BELE.be2i16(bbb, 32), "Tin5");
                UpdateTinp(row, BELE.be2i16(bbb, 34), "Tin6");
                UpdateDinp(row, BELE.be2u16(bbb, 40));
                UpdateOutp(row, BELE.be2u16(bbb, 42));

                UpdatePmpn(row, BELE.be2i32(bbb, 48), "Pmp1");
                UpdatePmpn(row, BELE.be2i32(bbb, 52), "Pmp2");
            }
        }

        /** Обновить по данным из DataTable
         */
        public void From_DataTable(DataTable table)
        {
            // The panel and the row are cleared before the source row is checked, so a table
            // without a Conf value leaves an empty panel. The previous layout's visibility stays,
            // since ClearView does not change it.
            ClearView();
            DataRow row = ClearData();

            // The table must hold at least one row, and only the first row is read. Every column
            // read below must exist in it, or the row indexer throws.
            DataRow rsrc = table.Rows[0];

            // "as int?" turns DBNull or a value of any other type into null. Such a field is then
            // skipped by its Update method, and its label stays blank.
            int? Conf = rsrc["Conf"] as int?;  // Сначала устанавливаем View по Конфигурации
            if (Conf != null)
            {
                int conf = (int)Conf;
                UpdateConf(row, conf);

                // Time is read as a string, so it needs no conversion through TimeFromCurrBytes.
                UpdateTime(row, rsrc["Time"] as string);
                UpdateMods(row, rsrc["Mods"] as int?);
                UpdateFlts(row, rsrc["Flts"] as int?);
                UpdateFlag(row, rsrc["Flag"] as int?);
                UpdateChip(row, rsrc["Chip"] as int?);
                UpdateUbat(row, rsrc["Ubat"] as int?);
                // The setpoints are split by nibble exactly as in From_Bytes, so a saved table and
                // a live buffer show the same text.
                UpdateTset(row, rsrc["TstA"] as int?, "TstA", conf >> 4);
                UpdateTset(row, rsrc["TstB"] as int?, "TstB", conf & 15);

                UpdateTinp(row, rsrc["Tin1"] as int?, "Tin1");
                UpdateTinp(row, rsrc["Tin2"] as int?, "Tin2");
                UpdateTinp(row, rsrc["Tin3"] as int?, "Tin3");
                UpdateTinp(row, rsrc["Tin4"] as int?, "Tin4");
                UpdateTinp(row, rsrc["Tin5"] as int?, "Tin5");
                UpdateTinp(row, rsrc["Tin6"] as int?, "Tin6");
                UpdateDinp(row, rsrc["Dinp"] as int?);
                UpdateOutp(row, rsrc["Outp"] as int?);

                UpdatePmpn(row, rsrc["Pmp1"] as int?, "Pmp1");
                UpdatePmpn(row, rsrc["Pmp2"] as int?, "Pmp2");
            }
        }

        //=====================================================================

        /** Инициализировать таблицы видимости всех контролов
         */

        private void InitView_00()
        {
            // Fallback layout: discrete inputs and the raw temperature values with their T-number
            // captions are shown. The descriptive captions and every status indicator are hidden.
            Label[]
                TV = // Visible
                {
                    lbD1, fnD1, lbD2, fnD2, lbD3, fnD3, lbD4, fnD4, lbD5, fnD5, lbD6, fnD6,
                    lbT1A, lbT1CA, lbT2A, lbT2CA, lbT3A, lbT3CA, lbT4A, lbT4CA, 
                    lbT5B, lbT5CB, lbT6B, lbT6CB
                 },
                FV = // Invisible
                {
                    lbTsA, fnTsA, lbTsB, fnTsB, fnT1A, fnT2A, fnT3A, fnT4A, fnT5B, fnT6B,
                    lbWKСA, fnWKСA, lbOut1, fnOut1, lbOut2, fnOut2, lbSNSA, fnSNSA, lbLIMA, fnLIMA,
                    lbLOWA, fnLOWA, lbOFFA, fnOFFA, lbTRMA, fnTRMA, lbOGRA, fnOGRA,
                    lbWKСB, fnWKСB, lbOut3, fnOut3, lbOut4, fnOut4, lbSNSB, fnSNSB, lbLIMB, fnLIMB,
                    lbLOWB, fnLOWB, lbOFFB, fnOFFB, lbTRMB, fnTRMB, lbOGRB, fnOGRB,
                    lbWKPA, fnWKPA, lbPmp1, fnPmp1, lbPmp2, fnPmp2, 
                    lbDRYA, fnDRYA, lbRSVA, fnRSVA, lbSTPA, fnSTPA, lbN1, fnN1, lbN2, fnN2, lbPPEN, fnPPEN
                };
            // The arrays are copied into the fields because the local arrays go out of scope when
            // the method returns.
            List_TV_00.AddRange(TV);
            List_FV_00.AddRange(FV);
        }

        private void InitView_10()
        {
            // Layout 0x10, a single loop on system A. D5 and D6 are shown, D1 to D4 are hidden,
            // every system B item is hidden, and the pump, dry-run, reserve, failure and
            // hour-counter labels are shown.
            Label[]
                TV = // Visible
                {
                    lbD5, fnD5, lbD6, fnD6,
                    lbTsA, fnTsA, lbT1A, fnT1A, lbT1CA, lbT2A, fnT2A, lbT2CA, lbT3A, fnT3A, lbT3CA, lbT4A, fnT4A, lbT4CA, 
                    lbWKСA, fnWKСA, lbOut1, fnOut1, lbOut2, fnOut2, lbSNSA, fnSNSA, lbLIMA, fnLIMA,
                    lbLOWA, fnLOWA, lbOFFA, fnOFFA, lbTRMA, fnTRMA, lbOGRA, fnOGRA,
                    lbWKPA, fnWKPA, lbPmp1, fnPmp1,lbPmp2, fnPmp2, lbDRYA, fnDRYA,
                    lbRSVA, fnRSVA, lbSTPA, fnSTPA, lbN1, fnN1, lbN2, fnN2
                 },
                FV = // Invisible
                {
                    lbD1, fnD1, lbD2, fnD2, lbD3, fnD3, lbD4, fnD4,
                    lbTsB, fnTsB, lbT5B, fnT5B, lbT5CB, lbT6B, fnT6B, lbT6CB,
                    lbWKСB, fnWKСB, lbOut3, fnOut3, lbOut4, fnOut4, lbSNSB, fnSNSB,
                    lbPPEN, fnPPEN
                };
            List_TV_10.AddRange(TV);
            List_FV_10.AddRange(FV);
        }

        /// <summary>
        /// Layout 0x20 is the same as 0x10 except that the outdoor-air caption fnT2A and the OGRA
        /// pair are moved to the hidden list.
        /// </summary>
        private void InitView_20()
        {
            Label[]
                TV = // Visible
                {
                    lbD5, fnD5, lbD6, fnD6,
                    lbTsA, fnTsA, lbT1A, fnT1A, lbT1CA, lbT2A, lbT2CA, lbT3A, fnT3A, lbT3CA, lbT4A, fnT4A, lbT4CA, 
                    lbWKСA, fnWKСA, lbOut1, fnOut1, lbOut2, fnOut2, lbSNSA, fnSNSA, lbLIMA, fnLIMA,
                    lbLOWA, fnLOWA, lbOFFA, fnOFFA, lbTRMA, fnTRMA,
                    lbWKPA, fnWKPA, lbPmp1, fnPmp1,lbPmp2, fnPmp2, lbDRYA, fnDRYA,
                    lbRSVA, fnRSVA, lbSTPA, fnSTPA, lbN1, fnN1, lbN2, fnN2
                 },
                FV = // Invisible
                {
                    lbD1, fnD1, lbD2, fnD2, lbD3, fnD3, lbD4, fnD4,
                    fnT2A, lbTsB, fnTsB, lbT5B, fnT5B, lbT5CB, lbT6B, fnT6B, lbT6CB,
                    lbOGRA, fnOGRA, lbWKСB, fnWKСB, lbOut3, fnOut3, lbOut4, fnOut4, lbSNSB, fnSNSB,
                    lbPPEN, fnPPEN
                };
            List_TV_20.AddRange(TV);
            List_FV_20.AddRange(FV);
        }

        /// <summary>
        /// Layout 0x11, two loops. Both systems' setpoints, temperatures and mode indicators are
        /// shown, while discrete inputs, pumps, counters and the PPEN pair are hidden.
        /// </summary>
        private void InitView_11()
        {
            Label[]
                TV = // Visible
                {
                    lbTsA, fnTsA, lbT1A, fnT1A, lbT1CA, lbT2A, fnT2A, lbT2CA, 
                    lbT3A, fnT3A, lbT3CA, lbT4A, fnT4A, lbT4CA, lbTsB, fnTsB, lbT5B, fnT5B, lbT5CB, lbT6B, fnT6B, lbT6CB,
                    lbWKСA, fnWKСA, lbOut1, fnOut1, lbOut2, fnOut2, lbSNSA, fnSNSA, lbLIMA, fnLIMA,
                    lbLOWA, fnLOWA, lbOFFA, fnOFFA, lbTRMA, fnTRMA, lbOGRA, fnOGRA,
                    lbWKСB, fnWKСB, lbOut3, fnOut3, lbOut4, fnOut4, lbSNSB, fnSNSB, lbLIMB, fnLIMB,
                    lbLOWB, fnLOWB, lbOFFB, fnOFFB, lbTRMB, fnTRMB, lbOGRB, fnOGRB
                 },
                FV = // Invisible
                {
                    lbD1, fnD1, lbD2, fnD2, lbD3, fnD3, lbD4, fnD4, lbD5, fnD5, lbD6, fnD6,
                    lbWKPA, fnWKPA, lbPmp1, fnPmp1, lbPmp2, fnPmp2, lbDRYA, fnDRYA, lbRSVA, fnRSVA,
                    lbSTPA, fnSTPA, lbN1, fnN1, lbN2, fnN2, lbPPEN, fnPPEN
                };
            List_TV_11.AddRange(TV);
            List_FV_11.AddRange(FV);
        }

        /// <summary>
        /// Layout 0x12 matches 0x11 except that the OGRB pair is hidden.
        /// </summary>
        private void InitView_12()
        {
            Label[]
                TV = // Visible
                {
                    lbTsA, fnTsA, lbT1A, fnT1A, lbT1CA, lbT2A, fnT2A, lbT2CA,
                    lbT3A, fnT3A, lbT3CA, lbT4A, fnT4A, lbT4CA, lbTsB, fnTsB, lbT5B, fnT5B, lbT5CB, lbT6B, fnT6B, lbT6CB,
                    lbWKСA, fnWKСA, lbOut1, fnOut1, lbOut2, fnOut2, lbSNSA, fnSNSA, lbLIMA, fnLIMA,
                    lbLOWA, fnLOWA, lbOFFA, fnOFFA, lbTRMA, fnTRMA, lbOGRA, fnOGRA,
                    lbWKСB, fnWKСB, lbOut3, fnOut3, lbOut4, fnOut4, lbSNSB, fnSNSB, lbLIMB, fnLIMB,
                    lbLOWB, fnLOWB, lbOFFB, fnOFFB, lbTRMB, fnTRMB
                 },
                FV = // Invisible
                {
                    lbD1, fnD1, lbD2, fnD2, lbD3, fnD3, lbD4, fnD4, lbD5, fnD5, lbD6, fnD6, lbOGRB, fnOGRB,
                    lbWKPA, fnWKPA, lbPmp1, fnPmp1, lbPmp2, fnPmp2, lbDRYA, fnDRYA, lbRSVA, fnRSVA,
                    lbSTPA, fnSTPA, lbN1, fnN1, lbN2, fnN2, lbPPEN, fnPPEN
                };
            List_TV_12.AddRange(TV);
            List_FV_12.AddRange(FV);
        }

        /// <summary>
        /// Layout 0x22 matches 0x11 except that both OGRA and OGRB pairs are hidden.
        /// </summary>
        private void InitView_22()
        {
            Label[]
                TV = // Visible
                {
                    lbTsA, fnTsA, lbT1A, fnT1A, lbT1CA, lbT2A, fnT2A, lbT2CA,
                    lbT3A, fnT3A, lbT3CA, lbT4A, fnT4A, lbT4CA, lbTsB, fnTsB, lbT5B, fnT5B, lbT5CB, lbT6B, fnT6B, lbT6CB,
                    lbWKСA, fnWKСA, lbOut1, fnOut1, lbOut2, fnOut2, lbSNSA, fnSNSA, lbLIMA, fnLIMA,
                    lbLOWA, fnLOWA, lbOFFA, fnOFFA, lbTRMA, fnTRMA,
                    lbWKСB, fnWKСB, lbOut3, fnOut3, lbOut4, fnOut4, lbSNSB, fnSNSB, lbLIMB, fnLIMB,
                    lbLOWB, fnLOWB, lbOFFB, fnOFFB, lbTRMB, fnTRMB
                 },
                FV = // Invisible
                {
                    lbD1, fnD1, lbD2, fnD2, lbD3, fnD3, lbD4, fnD4, lbD5, fnD5, lbD6, fnD6,
                    lbOGRA, fnOGRA, lbOGRB, fnOGRB, lbWKPA, fnWKPA, lbPmp1, fnPmp1, lbPmp2, fnPmp2,
                    lbDRYA, fnDRYA, lbRSVA, fnRSVA,lbSTPA, fnSTPA, lbN1, fnN1, lbN2, fnN2, lbPPEN, fnPPEN
                };
            List_TV_22.AddRange(TV);
            List_FV_22.AddRange(FV);
        }

        /// <summary>
        /// Layout 0x40 hides every temperature and setpoint label and most system A modes, and it
        /// shows the PPEN pair. lbPPEN and fnPPEN share their location with lbSNSA and fnSNSA, and
        /// this is the only layout that shows PPEN instead of SNSA, so the two never overlap.
        /// </summary>
        private void InitView_40()
        {
            Label[]
                TV = // Visible
                {
                    lbD1, fnD1, lbD3, fnD3, lbD4, fnD4, lbD5, fnD5, lbD6, fnD6,
                    lbWKСA, fnWKСA, lbOut1, fnOut1, lbOut2, fnOut2,
                    lbWKPA, fnWKPA, lbPmp1, fnPmp1, lbPmp2, fnPmp2, lbDRYA, fnDRYA,
                    lbRSVA, fnRSVA, lbSTPA, fnSTPA, lbN1, fnN1, lbN2, fnN2, lbPPEN, fnPPEN
                 },
                FV = // Invisible
                {
                    lbD2, fnD2,
                    lbTsA, fnTsA, lbT1A, fnT1A, lbT1CA, lbT2A, fnT2A, lbT2CA, lbT3A, fnT3A, lbT3CA, 
                    lbT4A, fnT4A, lbT4CA, lbTsB, fnTsB, lbT5B, fnT5B, lbT5CB, lbT6B, fnT6B, lbT6CB,
                    lbSNSA, fnSNSA, lbLIMA, fnLIMA, lbLOWA, fnLOWA, lbOFFA, fnOFFA, lbTRMA, fnTRMA, lbOGRA, fnOGRA,
                    lbWKСB, fnWKСB, lbOut3, fnOut3, lbOut4, fnOut4,
                    lbSNSB, fnSNSB, lbLIMB, fnLIMB, lbLOWB, fnLOWB, lbOFFB, fnOFFB, lbTRMB, fnTRMB, lbOGRB, fnOGRB
                };
            // D2 is the only discrete input hidden here. The designer starts D2 hidden, and only
            // layout 00 shows it.
            List_TV_40.AddRange(TV);
            List_FV_40.AddRange(FV);
        }

        //-------------------------------------------

        /** Обновить текущее отображение элементов управления
         */
        private void UpdateView_00()
        {
            // Group box visibility is set apart from the lists. A label listed as visible still
            // does not appear when its parent group box is hidden.
            gbDinp.Visible = true;
            gbTmpr.Visible = true;
            gbConB.Visible = true;
            // Layout 00 does not reset the caption texts changed by other layouts. Those captions
            // are in its hidden list anyway.
            foreach (var label in List_TV_00) label.Visible = true;
            foreach (var label in List_FV_00) label.Visible = false;
        }

        private void UpdateView_10()
        {
            gbDinp.Visible = true;
            gbTmpr.Visible = true;
            gbConB.Visible = false;
            // fnWKСA and fnOFFA are shared between layouts with different texts, so each layout
            // that shows them writes its own text, overriding whatever an earlier layout left.
            fnWKСA.Text = "Автомат контура";
            fnOFFA.Text = "Отключение отопления";
            foreach (var label in List_TV_10) label.Visible = true;
            foreach (var label in List_FV_10) label.Visible = false;
        }

        private void UpdateView_20()
        {
            gbDinp.Visible = true;
            gbTmpr.Visible = true;
            gbConB.Visible = false;
            fnWKСA.Text = "Автомат контура";
            // The only difference in text from layout 10: the system A off indicator uses the
            // hot-water caption.
            fnOFFA.Text = "Выключение ГВС";
            foreach (var label in List_TV_20) label.Visible = true;
            foreach (var label in List_FV_20) label.Visible = false;
        }

        private void UpdateView_11()
        {
            gbDinp.Visible = false;
            gbTmpr.Visible = true;
            gbConB.Visible = true;
            fnWKСA.Text = "Автомат контура";
            fnOFFA.Text = "Отключение отопления";
            // fnOFFB is set here and in layouts 12 and 22 because those are the layouts that show
            // system B.
            fnOFFB.Text = "Отключение отопления";
            foreach (var label in List_TV_11) label.Visible = true;
            foreach (var label in List_FV_11) label.Visible = false;
        }

        private void UpdateView_12()
        {
            gbDinp.Visible = false;
            gbTmpr.Visible = true;
            gbConB.Visible = true;
            fnWKСA.Text = "Автомат контура";
            fnOFFA.Text = "Отключение отопления";
            fnOFFB.Text = "Выключение ГВС";
            foreach (var label in List_TV_12) label.Visible = true;
            foreach (var label in List_FV_12) label.Visible = false;
        }

        private void UpdateView_22()
        {
            gbDinp.Visible = false;
            gbTmpr.Visible = true;
            gbConB.Visible = true;
            fnWKСA.Text = "Автомат контура";
            fnOFFA.Text = "Выключение ГВС";
            fnOFFB.Text = "Выключение ГВС";
            foreach (var label in List_TV_22) label.Visible = true;
            foreach (var label in List_FV_22) label.Visible = false;
        }

        private void UpdateView_40()
        {
            gbDinp.Visible = true;
            gbTmpr.Visible = false;
            gbConB.Visible = false;
            // Only this layout sets the valve caption. The other layouts that show fnWKСA set it
            // back, so the wording never leaks into them.
            fnWKСA.Text = "Автомат клапана";
            foreach (var label in List_TV_40) label.Visible = true;
            foreach (var label in List_FV_40) label.Visible = false;
        }

        /** Убираем с панели данные
         */
        private void ClearView()
        {
            // Setting Text to null empties the label. The visibility lists are not touched, so the
            // layout from the last UpdateConf call stays.
            lbConf.Text = lbConA.Text = lbConB.Text = null;
            lbTime.Text = lbUbat.Text = lbChip.Text = null;
            lbTsA.Text = lbT1A.Text = lbT2A.Text = lbT3A.Text = lbT4A.Text = lbTsB.Text = lbT5B.Text = lbT6B.Text = null;
            // Gainsboro matches the designer's default indicator colour. Resetting it here is what
            // clears an indicator whose bit is no longer set, since the Update methods only paint
            // set bits.
            lbFLTS.BackColor = lbCLCK.BackColor = Color.Gainsboro;
            lbD1.BackColor = lbD2.BackColor = Color.Gainsboro;
            lbD3.BackColor = lbD4.BackColor = Color.Gainsboro;
            lbD5.BackColor = lbD6.BackColor = Color.Gainsboro;
            lbWKСA.BackColor = lbTRMA.BackColor = lbSNSA.BackColor = lbLIMA.BackColor = lbLOWA.BackColor =
                lbOFFA.BackColor = lbWKСB.BackColor = lbTRMB.BackColor = lbSNSB.BackColor = lbLIMB.BackColor = lbLOWB.BackColor =
                lbOFFB.BackColor = lbOGRA.BackColor = lbOGRB.BackColor = lbOut1.BackColor = lbOut2.BackColor =
                lbOut3.BackColor = lbOut4.BackColor = lbPmp1.BackColor = lbPmp2.BackColor = lbWKPA.BackColor =
                lbDRYA.BackColor = lbSTPA.BackColor = lbRSVA.BackColor = Color.Gainsboro;
            lbPPEN.BackColor = Color.Gainsboro;
            lbN1.Text = lbN2.Text = null; // Наработка насосов
        }

        /** Конфигурация контроллера
         */
        private void UpdateConf(DataRow row, int conf)
        {
            row["Conf"] = conf;
            // An unlisted code shows "??" here. For example, 0x21 gets "??" from ConfToString but
            // still reaches the fallback layout below, while lbConA and lbConB show the names for
            // nibbles 2 and 1.
            lbConf.Text = ConfToString(conf);
            int Cont1 = conf >> 4;
            int Cont2 = conf & 15;
            // ContToString gives an empty string for nibbles other than 1, 2 and 4, so a zero
            // nibble leaves its header blank.
            lbConA.Text = ContToString(Cont1);
            lbConB.Text = ContToString(Cont2);

            /////
            switch (conf)
            {
                case 0x10:
                    UpdateView_10();
                    break;
                case 0x20:
                    UpdateView_20();
                    break;
                case 0x11:
                    UpdateView_11();
                    break;
                case 0x12:
                    UpdateView_12();
                    break;
                case 0x22:
                    UpdateView_22();
                    break;
                case 0x40:
                    UpdateView_40();
                    break;
                // Every code not listed above takes the fallback layout, including 0x21, 0 and any
                // unknown value.
                default: // 0x21
                    UpdateView_00();
                    break;
            }
        }

        private void UpdateTime(DataRow row, string time)
        {
            // A null time leaves both the row column and the label empty.
            if (time != null)
            {
                row["Time"] = time;
                lbTime.Text = time;
            }
        }

        private void UpdateMods(DataRow row, Int32? value)
        {
            if (value != null)
            {
                Color YELLOW = Color.Gold;
                Color GREEN = Color.LightGreen;
                Color BRIGHT = Color.Tomato;
                Color BLACK = Color.Black;

                // The value is stored whole, even bits that no indicator reads. Only the bits
                // tested below change any colour.
                int Mods = (int)value;
                row["Mods"] = Mods;

                // The low 16 bits drive system B indicators. For example, Mods 0x0001 paints
                // lbWKСB green and leaves the rest grey.
                if ((Mods & 0x0001) != 0) lbWKСB.BackColor = GREEN;
                if ((Mods & 0x0002) != 0) lbLOWB.BackColor = BLACK;
                if ((Mods & 0x0004) != 0) lbLIMB.BackColor = YELLOW;
                if ((Mods & 0x0010) != 0) lbSNSB.BackColor = BRIGHT;
                if ((Mods & 0x0020) != 0) lbTRMB.BackColor = BRIGHT;
                if ((Mods & 0x0040) != 0) lbOGRB.BackColor = BLACK;
                if ((Mods & 0x2000) != 0) lbOFFB.BackColor = BLACK;

                // Bits 16 to 23 drive the system A indicators in the same pattern as system B,
                // shifted by 16: 0x010000 matches 0x0001 and 0x400000 matches 0x0040. Bit 23 is
                // used for lbPPEN.
                if ((Mods & 0x010000) != 0) lbWKСA.BackColor = GREEN;
                if ((Mods & 0x020000) != 0) lbLOWA.BackColor = BLACK;
                if ((Mods & 0x040000) != 0) lbLIMA.BackColor = YELLOW;
                if ((Mods & 0x100000) != 0) lbSNSA.BackColor = BRIGHT;
                if ((Mods & 0x200000) != 0) lbTRMA.BackColor = BRIGHT;
                if ((Mods & 0x400000) != 0) lbOGRA.BackColor = BLACK;
                if ((Mods & 0x800000) != 0) lbPPEN.BackColor = BLACK;

                // Bits 24 to 29 cover the pump group and the system A off indicator. For example,
                // 0x01000000 paints lbWKPA green, and 0x20000000 paints lbOFFA black.
                if ((Mods & 0x20000000) != 0) lbOFFA.BackColor = BLACK;
                if ((Mods & 0x01000000) != 0) lbWKPA.BackColor = GREEN;
                if ((Mods & 0x02000000) != 0) lbDRYA.BackColor = BRIGHT;
                if ((Mods & 0x04000000) != 0) lbRSVA.BackColor = YELLOW;
                if ((Mods & 0x08000000) != 0) lbSTPA.BackColor = BRIGHT;
            }
        }

        private void UpdateFlts(DataRow row, Int32? value)
        {
            if (value != null)
            {
                Color BRIGHT = Color.Tomato;

                int Flts = (int)value;
                row["Flts"] = Flts;
                // Only the low byte is tested. For example, 0x0100 is stored but leaves the
                // indicator grey, while 0x0001 turns it red.
                if ((Flts & 0xFF) != 0) lbFLTS.BackColor = BRIGHT;
            }
        }

        private void UpdateFlag(DataRow row, int? value)
        {
            if (value != null)
            {
                Color BRIGHT = Color.Tomato;
                int Flag = (int)value;
                row["Flag"] = Flag;
                // Only bit 0x0008 of the flags word drives the clock indicator. The full word is
                // still stored in the row.
                if ((Flag & 0x0008) != 0) lbCLCK.BackColor = BRIGHT;
            }
        }

        private void UpdateChip(DataRow row, Int32? value)
        {
            if (value != null)
            {
                int Temp = (int)value;
                row["Chip"] = Temp;
                lbChip.Text = TermToString(Temp);
                // The limit is in the same hundredths as TermToString, so anything above 6500
                // (shown as 65.0) is drawn in red.
                lbChip.ForeColor = (Temp > 6500) ? Color.Tomato : Color.Black;
            }
        }

        private void UpdateUbat(DataRow row, Int32? value)
        {
            if (value != null)
            {
                int Temp = (int)value;
                row["Ubat"] = Temp;
                // Hundredths are shown with two decimals, so 312 appears as 3.12 in the current
                // culture's format. Values below 250 (2.50) are drawn in red.
                lbUbat.Text = String.Format("{0:F2}", (double)Temp / 100);
                lbUbat.ForeColor = (Temp < 250) ? Color.Tomato : Color.Black;
            }
        }

        private void UpdateTset(DataRow row, int? value, string column, int conf)
        {
            if (value != null)
            {
                int Temp = (int)value;
                row[column] = Temp;
                // Any column other than "TstA" writes to the system B setpoint label.
                Label lb = (column == "TstA") ? lbTsA : lbTsB;
                // The text "ВЫКЛ" replaces the number only when the value is zero or below and
                // that loop's nibble is 2. For example, 0 with nibble 2 shows "ВЫКЛ", while 0 with
                // nibble 1 shows "0.0".
                lb.Text = (Temp <= 0 && conf == 2) ? "ВЫКЛ" : TermToString(Temp);
            }
        }

        private void UpdateTinp(DataRow row, int? value, string column)
        {
            if (value != null)
            {
                int Temp = (int)value;
                // The column must exist in the table, or the DataRow indexer throws before the
                // switch runs. A column not matched below is stored without touching any label.
                row[column] = Temp;

                switch (column)
                {
                    case "Tin1": lbT1A.Text = TermToString(Temp); break;
                    case "Tin2": lbT2A.Text = TermToString(Temp); break;
                    case "Tin3": lbT3A.Text = TermToString(Temp); break;
                    case "Tin4": lbT4A.Text = TermToString(Temp); break;
                    case "Tin5": lbT5B.Text = TermToString(Temp); break;
                    case "Tin6": lbT6B.Text = TermToString(Temp); break;
                }
            }
        }

        private void UpdateDinp(DataRow row, Int32? value)
        {
            if (value != null)
            {
                int data = (int)value;
                row["Dinp"] = data;
                Color BLACK = Color.Black;
                // Bits 0 to 5 map in order to D1 to D6. For example, data 0x21 blackens D1 and D6,
                // and higher bits are stored but not shown.
                if ((data & 0x01) != 0) lbD1.BackColor = BLACK;
                if ((data & 0x02) != 0) lbD2.BackColor = BLACK;
                if ((data & 0x04) != 0) lbD3.BackColor = BLACK;
                if ((data & 0x08) != 0) lbD4.BackColor = BLACK;
                if ((data & 0x10) != 0) lbD5.BackColor = BLACK;
                if ((data & 0x20) != 0) lbD6.BackColor = BLACK;
            }
        }

        private void UpdateOutp(DataRow row, Int32? value)
        {
            if (value != null)
            {
                int data = (int)value;
                row["Outp"] = data;
                Color BLACK = Color.Black;
                // Bits 0 to 3 are the four valve outputs and bits 4 and 5 the two pumps, so 0x0011
                // blackens Out1 and Pmp1.
                if ((data & 0x0001) != 0) lbOut1.BackColor = BLACK;
                if ((data & 0x0002) != 0) lbOut2.BackColor = BLACK;
                if ((data & 0x0004) != 0) lbOut3.BackColor = BLACK;
                if ((data & 0x0008) != 0) lbOut4.BackColor = BLACK;
                if ((data & 0x0010) != 0) lbPmp1.BackColor = BLACK;
                if ((data & 0x0020) != 0) lbPmp2.BackColor = BLACK;
            }
        }

        private void UpdatePmpn(DataRow row, int? value, string column)
        {
            if (value != null)
            {
                int Temp = (int)value;
                row[column] = Temp;

                // column must be "Pmp1" or "Pmp2", because with any other name lb stays null when
                // its Text is set.
                Label lb = null;
                switch (column)
                {
                    case "Pmp1": lb = lbN1; break;
                    case "Pmp2": lb = lbN2; break;
                }
                lb.Text = PmpnToString(Temp);
            }
        }

        public static string ConfToString(int conf)
        {
            StringBuilder builder = new StringBuilder();
            // The whole byte is matched, not each nibble, so a combination not listed here, such
            // as 0x21, yields "??".
            switch (conf)
            {
                case 0:
                    builder.Append("ВЫКЛ");
                    break;
                case 0x10:
                    builder.Append("СО");
                    break;
                case 0x11:
                    builder.Append("СО+СО");
                    break;
                case 0x12:
                    builder.Append("СО+ГВ");
                    break;
                case 0x20:
                    builder.Append("ГВ");
                    break;
                case 0x22:
                    builder.Append("ГВ+ГВ");
                    break;
                case 0x40:
                    builder.Append("ПП");
                    break;
                default:
                    builder.Append("??");
                    break;
            }
            return builder.ToString();
        }

        public static string ContToString(int cont)
        {
            StringBuilder builder = new StringBuilder();
            // The argument is one nibble of the configuration byte. For example, 1 gives the
            // heating name and 4 the make-up name, and every other value gives an empty string.
            switch (cont)
            {
                case 1: builder.Append("ОТОПЛЕНИЕ"); break;
                case 2: builder.Append("ГОРЯЧАЯ ВОДА"); break;
                case 4: builder.Append("ПОДПИТКА"); break;
            }
            return builder.ToString();
        }

        public static string TimeFromCurrBytes(byte[] bbb)
        {
            StringBuilder builder = new StringBuilder(32);
            // Each byte is printed as a plain decimal number padded to two digits. The third field
            // adds 2000 to byte 7 and is padded to four digits, and the time part takes bytes 4, 3
            // and 2 in that order. A trailing space separates the weekday.
            builder.AppendFormat("{0:D2}-{1:D2}-{2:D4} {3:D2}:{4:D2}:{5:D2} ", bbb[5], bbb[6], 2000 + bbb[7], bbb[4], bbb[3], bbb[2]);
            // Masking with 7 keeps the index within WeekDay, so a byte 1 of 0x0B picks entry 3.
            builder.Append(WeekDay[bbb[1] & 7]);
            return builder.ToString();
        }

        public static string TermToString(int t)
        {
            StringBuilder builder = new StringBuilder();
            // Two exact sentinel values get their own marker strings, and they are checked before
            // the range test below, so they are not shown as dashes.
            if (t == -24576)
            {
                builder.Append("-КЗ-");
            }
            else
            {
                if (t == -16384)
                {
                    builder.Append("-XX-");
                }
                else
                {
                    // Any other value at or below -6400 shows dashes instead of a number.
                    if (t <= -6400)
                    {
                        builder.Append("----");
                    }
                    else
                    {
                        // Hundredths are printed with one decimal, so 2350 shows as 23.5 and -550
                        // as -5.5, using the current culture's decimal separator.
                        builder.AppendFormat("{0:F1}", (double)t/100);
                    }
                }
            }
            return builder.ToString();
        }

        public static string PmpnToString(int p)
        {
            // The value is padded with zeros to at least five digits, so 42 shows as 00042 and
            // 123456 as 123456. A negative value is reinterpreted as unsigned and prints as a
            // large ten-digit number, for example -1 as 4294967295.
            return String.Format("{0:D05}", (uint)p);
        }
    }
}
