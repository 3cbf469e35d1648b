/*
 * Main window of a Modbus tool for an instrument. Commands build MdbsRequest frames tagged with a
 * TAG_ constant and hand them to mdbsPort, and every answer comes back through
 * mdbsPort_MdbsCtrlEvent, which routes it by tag to a panel, to the write follow-up or to the
 * archive reader. Blocks describes the parameter blocks once, for reading all of them or the one
 * that holds a written register. archNext carries archive progress between batched requests,
 * printLines and printLine carry print progress between pages, and Settings.Default holds link
 * settings, window layout and the last folder.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;
using TTR01U21.Properties;

namespace TTR01U21
{
    public partial class MainForm : Form
    {
        #region Поля
        // Маркеры запросов
        private const int TAG_INFO = 1, TAG_COMM = 2, TAG_SENS = 3, TAG_SETA = 4, TAG_SETB = 5;
        /// <summary>
        /// Each answer carries its request's tag back, so these values must stay distinct;
        /// TAG_WRITE serves both single and multiple register writes.
        /// </summary>
        private const int TAG_CURR = 6, TAG_WRITE = 7, TAG_HREC = 8, TAG_FREC = 9;
        // Адрес текущих значений (выбран для программы и заглушки, README)
        internal const int CURR_REG = 40101;
        // Блоки параметров: первый регистр, байтов, маркер
        private static readonly int[,] Blocks =
        {
            { 40301, InfoCtrl.NBYTES, TAG_INFO },
            { 40601, CommCtrl.NBYTES, TAG_COMM },
            { 40801, SensCtrl.NBYTES, TAG_SENS },
            { 41101, SettCtrl.NBYTES, TAG_SETA },
            { 41301, SettCtrl.NBYTES, TAG_SETB },
        };
        // Порт Modbus
        internal readonly MdbsPort mdbsPort;
        // Чтение архива: следующая запись
        private int archNext;
        // Текст параметров для печати и его строка
        private string[] printLines;
        /// <summary>
        /// Index of the next line to print; it survives between PrintPage calls.
        /// </summary>
        private int printLine;
        /// <summary>
        /// Form caption as set by the designer, captured once so UpdateWindowText replaces the
        /// suffix instead of appending to it.
        /// </summary>
        private readonly string baseTitle;
        #endregion

        public MainForm()
        {
            InitializeComponent();
            baseTitle = Text;
            mdbsPort = new MdbsPort();
            mdbsPort.MdbsCtrlEvent += mdbsPort_MdbsCtrlEvent;
            mdbsPort.MdbsMessEvent += mdbsPort_MdbsMessEvent;
            // Each panel receives this form and a name; OpenFile looks saved tables up by these
            // same names, e.g. "SETA" for settCtrlA.
            currCtrl.Init_Data(this, "CURR");
            chrtCtrl.Init_Data(this, "CHRT");
            settCtrlA.Init_Data(this, "SETA");
            settCtrlB.Init_Data(this, "SETB");
            sensCtrl.Init_Data(this, "SENS");
            commCtrl.Init_Data(this, "COMM");
            infoCtrl.Init_Data(this, "INFO");
            hrecCtrl.Init_Data(this, "HREC");
            frecCtrl.Init_Data(this, "FREC");
            Settings set = Settings.Default;
            chrtCtrl.SetChrtChk(set.ChrtChk);
            hrecChrtCtrl.SetChrtChk(set.HrecChk);
            frecChrtCtrl.SetChrtChk(set.FrecChk);
            // Saved bounds are applied only when a positive width and height were stored;
            // otherwise the designer's size and start position stay. StartPosition must be Manual,
            // or the form would be repositioned when shown.
            if (set.MainWidth > 0 && set.MainHeight > 0)
            {
                StartPosition = FormStartPosition.Manual;
                Bounds = new Rectangle(set.MainLeft, set.MainTop, set.MainWidth, set.MainHeight);
            }
            if (set.MainMax) WindowState = FormWindowState.Maximized;
            // Настройки связи на панели
            cbPort.Items.AddRange(SerialPort.GetPortNames());
            cbPort.Text = set.MdbsPort;
            cbBode.Text = set.MdbsBode.ToString();
            // Mode 1 selects ASCII (index 1); any other stored value falls back to RTU.
            cbMode.SelectedIndex = set.MdbsMode == 1 ? 1 : 0;
            cbAddr.Text = set.MdbsAddr.ToString();
            cbStop.Text = set.MdbsStop.ToString();
            cbTout.Text = set.MdbsTout.ToString();
            // CurrPeriod is in seconds and clamped to at least 1: 0 or a negative value gives 1000
            // ms, 3 gives 3000 ms.
            timerCurr.Interval = Math.Max(1, set.CurrPeriod) * 1000;
        }

        #region Члены для панелей
        // Записать значение в регистр 4xxxx
        internal void WriteRegister(int addr, int val)
        {
            // Function 6 frame: register offset at bytes 2-3 and the value at bytes 4-5, so 6
            // bytes are sent, offsets 0 to 5.
            MdbsRequest req = Request(TAG_WRITE, MdbsFunc.WriteSingleRegister, addr, val);
            req.BytesToSend = 6;
            mdbsPort.Send(req);
        }

        // Записать байты в регистры начиная с 4xxxx
        internal void WriteRegisters(int addr, byte[] bytes)
        {
            // Quantity is the register count, half the byte count: 12 bytes write 6 registers. The
            // byte count goes in byte 6 and the data from byte 7, so a 12-byte block sends 19
            // bytes.
            MdbsRequest req = Request(TAG_WRITE, MdbsFunc.WriteMultipleRegisters, addr, bytes.Length / 2);
            req.BuffRequest[6] = (byte)bytes.Length;
            Array.Copy(bytes, 0, req.BuffRequest, 7, bytes.Length);
            req.BytesToSend = 7 + bytes.Length;
            mdbsPort.Send(req);
        }

        // Номер прибора в заголовке окна
        internal void UpdateWindowText(string text)
        {
            Text = baseTitle + " " + text;
        }

        // Папка последнего сохраненного или открытого файла
        internal string SavePathName()
        {
            string path = Settings.Default.PathName;
            // Falls back to the user's Documents folder while no folder has been stored.
            return String.IsNullOrEmpty(path) ? Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments) : path;
        }
        #endregion

        #region Обмен с прибором
        private MdbsRequest Request(int tag, MdbsFunc func, int addr, int val)
        {
            // Uses the stored slave address, not the toolbar text, so edits on the toolbar take
            // effect only after the connect command saves them.
            MdbsRequest req = new MdbsRequest(tag, Settings.Default.MdbsAddr, func);
            // 4xxxx register numbers become zero-based offsets: 40801 is sent as 800. The second
            // value goes to offset 4 and serves as register count or single value, depending on
            // the function.
            BELE.int2be(req.BuffRequest, addr - 40001, 2);
            BELE.int2be(req.BuffRequest, val, 4);
            return req;
        }

        private void ReadBlock(int addr, int nbytes, int tag)
        {
            // nbytes/2 registers are requested and BytesToRead expects nbytes of data back; a
            // 40-byte block asks for 20 registers.
            MdbsRequest req = Request(tag, MdbsFunc.ReadHoldingRegisters, addr, nbytes / 2);
            req.BytesToSend = 6;
            req.BytesToRead = nbytes;
            mdbsPort.Send(req);
        }

        // Прочитать блок параметров, в котором лежит регистр
        private void ReadBlockOf(int reg)
        {
            // A register belongs to a row when it lies in [first, first + bytes/2). For example,
            // 41101 falls in the SETA row, so that block is re-read; a register outside every row,
            // such as CURR_REG, triggers no read.
            for (int i = 0; i < Blocks.GetLength(0); i++)
                if (reg >= Blocks[i, 0] && reg < Blocks[i, 0] + Blocks[i, 1] / 2)
                    ReadBlock(Blocks[i, 0], Blocks[i, 1], Blocks[i, 2]);
        }

        // Прочитать все параметры
        internal void ReadParams()
        {
            // Sends one request per Blocks row, in row order; each answer is routed back by its
            // tag in mdbsPort_MdbsCtrlEvent.
            for (int i = 0; i < Blocks.GetLength(0); i++)
                ReadBlock(Blocks[i, 0], Blocks[i, 1], Blocks[i, 2]);
        }

        // Записать в прибор параметры панелей (связь - последней)
        internal void WriteParams()
        {
            // The sensor and system blocks go first because the communication write may change the
            // device's address, speed or mode, after which FollowLink reopens the port. The comm
            // block is written from 40603, two registers past the start of its read block at
            // 40601.
            WriteRegisters(40801, sensCtrl.GetBytes());
            WriteRegisters(41101, settCtrlA.GetBytes());
            WriteRegisters(41301, settCtrlB.GetBytes());
            WriteRegisters(40603, commCtrl.GetBytes());
        }

        // Заводские настройки датчиков, систем A и B по конфигурации
        internal void WriteDefaults(int conf)
        {
            // Sensor defaults are built register by register: register 40801 + i takes
            // SensForm.DefaultValue of that number in bytes 2i and 2i+1.
            byte[] sens = new byte[SensCtrl.NBYTES];
            for (int i = 0; i < sens.Length / 2; i++)
                BELE.int2be(sens, SensForm.DefaultValue(40801 + i), 2 * i);
            WriteRegisters(40801, sens);
            // The high nibble of conf selects system A's configuration and the low nibble system
            // B's: conf 0x23 writes A with 2 and B with 3.
            WriteRegisters(41101, SettForm.DefaultBytes(conf >> 4, 0xA));
            WriteRegisters(41301, SettForm.DefaultBytes(conf & 15, 0xB));
        }

        // Запрос записей архива: файл 1 - часовой, 2 - минутный
        private void SendArchive(int tag)
        {
            bool hour = tag == TAG_HREC;
            int size = hour ? HrecCtrl.NHREC : FrecCtrl.NFREC;
            // Together these bound the batch size n: the smallest of the ArchCount setting, the
            // records that fit in one answer, and those still unread. The answer's byte count is
            // capped at 245 and each record adds 2 header bytes, so a 20-byte record allows 245 /
            // 22 = 11 per request.
            int total = hour ? HrecCtrl.NRECS : FrecCtrl.NRECS;
            // не больше, чем вмещает кадр Modbus
            int n = Math.Min(Math.Min(Settings.Default.ArchCount, 245 / (size + 2)), total - archNext);
            MdbsRequest req = new MdbsRequest(tag, Settings.Default.MdbsAddr, MdbsFunc.ReadFileRecord);
            // Request byte count: 7 bytes per sub-request.
            req.BuffRequest[2] = (byte)(7 * n);
            req.RecordsBytes = new int[n];
            for (int i = 0; i < n; i++)
            {
                int j = 3 + 7 * i;
                // Each sub-request holds reference type 6, then the file number (1 hourly, 2
                // minute), the record number and the record length in registers, at offsets j+1,
                // j+3 and j+5.
                req.BuffRequest[j] = 6;
                BELE.int2be(req.BuffRequest, hour ? 1 : 2, j + 1);
                BELE.int2be(req.BuffRequest, archNext + i, j + 3);
                BELE.int2be(req.BuffRequest, size / 2, j + 5);
                // RecordsBytes tells ArchiveAnswer how to split the answer back into records.
                req.RecordsBytes[i] = size;
            }
            // Three header bytes plus 7 per record: 11 records send 80 bytes.
            req.BytesToSend = 3 + 7 * n;
            mdbsPort.Send(req);
        }

        internal void ReadArchive(bool hour)
        {
            // Only the chosen archive is cleared, and archNext is reset so reading restarts from
            // record 0.
            if (hour) hrecCtrl.Clear(); else frecCtrl.Clear();
            archNext = 0;
            SendArchive(hour ? TAG_HREC : TAG_FREC);
        }

        private void ArchiveAnswer(bool hour, MdbsCtrlEventsArg e)
        {
            MdbsRequest req = (MdbsRequest)e.AnswerObject;
            int total = hour ? HrecCtrl.NRECS : FrecCtrl.NRECS;
            string name = hour ? "Часовой архив" : "Минутный архив";
            if (e.NotError)
            {
                int a = 0;
                // Records are taken from BuffAnswer end to end in the order requested and numbered
                // with archNext, which therefore also counts the records read so far.
                foreach (int size in req.RecordsBytes)
                {
                    byte[] rec = new byte[size];
                    Array.Copy(req.BuffAnswer, a, rec, 0, size);
                    if (hour) hrecCtrl.AddRecord(archNext, rec); else frecCtrl.AddRecord(archNext, rec);
                    a += size;
                    archNext++;
                }
                // With n = 11 and a total of 100, successive answers move archNext to 11, 22 … 99,
                // then a last batch of 1 reaches 100.
                SetStatus(String.Format("{0}: прочитано {1} из {2}", name, archNext, total));
                // While records remain, the next batch is requested and the chart is left as is.
                // The chart is rebuilt once, after the last batch or after a failed one, from
                // whatever the panel holds.
                if (archNext < total)
                {
                    SendArchive(e.Tag);
                    return;
                }
            }
            else
            {
                SetStatus(String.Format("{0}: чтение прервано, прочитано {1} из {2}", name, archNext, total));
            }
            if (hour) hrecChrtCtrl.NewChartData(hrecCtrl.Get_DataTable());
            else frecChrtCtrl.NewChartData(frecCtrl.Get_DataTable());
        }

        // Программа следует за новыми адресом, скоростью и режимом прибора
        private void FollowLink(MdbsRequest req)
        {
            // Decodes the request that was just acknowledged: for a single write the value is at
            // offset 4; for a multiple write the register count is at 4 and the values start at 7.
            bool single = req.ModbusFunc == MdbsFunc.WriteSingleRegister;
            int reg = BELE.be2u16(req.BuffRequest, 2) + 40001;
            int n = single ? 1 : BELE.be2u16(req.BuffRequest, 4);
            Settings set = Settings.Default;
            bool changed = false;
            // Only registers 40603 (address), 40604 (speed code) and 40605 (mode) affect the link;
            // every other written register is ignored.
            for (int i = 0; i < n; i++)
            {
                int val = BELE.be2u16(req.BuffRequest, (single ? 4 : 7) + 2 * i);
                int bode;
                switch (reg + i)
                {
                    case 40603: changed |= set.MdbsAddr != val; set.MdbsAddr = val; break;
                    case 40604:
                        // A speed code that CommCtrl.BodeToString does not turn into a number
                        // leaves the stored speed unchanged.
                        if (!int.TryParse(CommCtrl.BodeToString(val), out bode)) break;
                        changed |= set.MdbsBode != bode;
                        set.MdbsBode = bode;
                        break;
                    case 40605: changed |= set.MdbsMode != val; set.MdbsMode = val; break;
                }
            }
            // Nothing happens when the new values equal the stored ones. Otherwise the toolbar is
            // updated, the settings are saved and Open() is called again; writing address 17 while
            // 1 is stored thus moves the link to 17 before ReadBlockOf sends its read.
            if (!changed) return;
            cbAddr.Text = set.MdbsAddr.ToString();
            cbBode.Text = set.MdbsBode.ToString();
            cbMode.SelectedIndex = set.MdbsMode == 1 ? 1 : 0;
            set.Save();
            mdbsPort.Open();
        }

        private void mdbsPort_MdbsCtrlEvent(object sender, MdbsCtrlEventsArg e)
        {
            MdbsRequest req = (MdbsRequest)e.AnswerObject;
            byte[] bb = req.BuffAnswer;
            switch (e.Tag)
            {
                // Panels receive the answer even when NotError is false, together with the flag,
                // and decide for themselves what to show.
                case TAG_INFO: infoCtrl.From_Bytes(e.NotError, bb); break;
                case TAG_COMM: commCtrl.From_Bytes(e.NotError, bb); break;
                case TAG_SENS: sensCtrl.From_Bytes(e.NotError, bb); break;
                case TAG_SETA: settCtrlA.From_Bytes(e.NotError, bb); break;
                case TAG_SETB: settCtrlB.From_Bytes(e.NotError, bb); break;
                // One current-values answer feeds both the table panel and the live chart.
                case TAG_CURR:
                    currCtrl.From_Bytes(e.NotError, bb);
                    chrtCtrl.From_Bytes(e.NotError, bb);
                    break;
                case TAG_WRITE:
                    // Failed writes are dropped without a read-back. FollowLink must run before
                    // ReadBlockOf so the read-back goes out with the device's new link settings.
                    if (!e.NotError) break;
                    int reg = BELE.be2u16(req.BuffRequest, 2) + 40001;
                    FollowLink(req);
                    ReadBlockOf(reg);
                    break;
                case TAG_HREC: ArchiveAnswer(true, e); break;
                case TAG_FREC: ArchiveAnswer(false, e); break;
            }
        }

        private void mdbsPort_MdbsMessEvent(object sender, MdbsMessEventArg e)
        {
            SetStatus(e.Message);
        }

        private void SetStatus(string text)
        {
            lbStatus.Text = text;
        }

        private void timerCurr_Tick(object sender, EventArgs e)
        {
            // Polls only while the port is open and its Count is zero; otherwise the tick does
            // nothing and the next tick tries again.
            if (mdbsPort.IsOpen && mdbsPort.Count == 0)
                ReadBlock(CURR_REG, CurrCtrl.NBYTES, TAG_CURR);
        }
        #endregion

        #region Файл
        // Все таблицы панелей в одном DataSet
        internal DataSet GetDataSet()
        {
            // OpenFile finds tables by name, so the order in which they are added here does not
            // matter on reading.
            DataSet ds = new DataSet("TTR01U21");
            ds.Tables.Add(currCtrl.Get_DataTable());
            ds.Tables.Add(chrtCtrl.Get_DataTable());
            ds.Tables.Add(settCtrlA.Get_DataTable());
            ds.Tables.Add(settCtrlB.Get_DataTable());
            ds.Tables.Add(sensCtrl.Get_DataTable());
            ds.Tables.Add(commCtrl.Get_DataTable());
            ds.Tables.Add(infoCtrl.Get_DataTable());
            ds.Tables.Add(hrecCtrl.Get_DataTable());
            ds.Tables.Add(frecCtrl.Get_DataTable());
            return ds;
        }

        internal void SaveFile(string fileName)
        {
            // The schema is written too, so OpenFile, reading with ReadSchema, gets the columns
            // and their types back. The folder is kept in settings and persisted when
            // Settings.Save next runs, e.g. on closing.
            GetDataSet().WriteXml(fileName, XmlWriteMode.WriteSchema);
            Settings.Default.PathName = Path.GetDirectoryName(Path.GetFullPath(fileName));
            SetStatus("Сохранено: " + fileName);
        }

        // Открыть файл: таблица, которой нет, оставляет панель как есть
        internal bool OpenFile(string fileName)
        {
            // Any failure shows the message and returns false without updating the stored folder
            // or the status; panels loaded before the failure keep their new data.
            try
            {
                DataSet ds = new DataSet();
                ds.ReadXml(fileName, XmlReadMode.ReadSchema);
                DataTableCollection t = ds.Tables;
                if (t.Contains("CURR")) currCtrl.From_DataTable(t["CURR"]);
                if (t.Contains("CHRT")) chrtCtrl.From_DataTable(t["CHRT"]);
                if (t.Contains("SETA")) settCtrlA.From_DataTable(t["SETA"]);
                if (t.Contains("SETB")) settCtrlB.From_DataTable(t["SETB"]);
                if (t.Contains("SENS")) sensCtrl.From_DataTable(t["SENS"]);
                if (t.Contains("COMM")) commCtrl.From_DataTable(t["COMM"]);
                if (t.Contains("INFO")) infoCtrl.From_DataTable(t["INFO"]);
                if (t.Contains("HREC"))
                {
                    // The archive chart controls have no table in the file, so each is rebuilt
                    // from its panel's table after loading.
                    hrecCtrl.From_DataTable(t["HREC"]);
                    hrecChrtCtrl.NewChartData(hrecCtrl.Get_DataTable());
                }
                if (t.Contains("FREC"))
                {
                    frecCtrl.From_DataTable(t["FREC"]);
                    frecChrtCtrl.NewChartData(frecCtrl.Get_DataTable());
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "ошибка открытия файла", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            Settings.Default.PathName = Path.GetDirectoryName(Path.GetFullPath(fileName));
            SetStatus("Открыто: " + fileName);
            return true;
        }
        #endregion

        #region Печать параметров
        internal string ParamText()
        {
            StringBuilder sb = new StringBuilder();
            // The text comes from the panels' own formatting; the sensor section depends on system
            // A's configuration.
            sb.AppendLine("ТТР-01А № " + infoCtrl.Get_Numb());
            sb.AppendLine(infoCtrl.Get_Text().TrimEnd());
            sb.AppendLine();
            sb.AppendLine(commCtrl.TextParam());
            sb.AppendLine(sensCtrl.TextParam(settCtrlA.Get_Conf()));
            sb.AppendLine(settCtrlA.TextParam());
            sb.AppendLine(settCtrlB.TextParam());
            return sb.ToString();
        }

        private void printParam_BeginPrint(object sender, PrintEventArgs e)
        {
            // AppendLine ends lines with Environment.NewLine, so \r is removed before splitting on
            // \n. Resetting printLine here makes every preview or printout start from the first
            // line.
            printLines = ParamText().Replace("\r", "").Split('\n');
            printLine = 0;
        }

        private void printParam_PrintPage(object sender, PrintPageEventArgs e)
        {
            using (Font font = new Font(FontFamily.GenericMonospace, 10F))
            {
                float h = font.GetHeight(e.Graphics);
                float y = e.MarginBounds.Top;
                // Lines are drawn while one more fits above the bottom margin: a line height of 16
                // with margins at 100 and 1000 fits 56 lines, the last at y = 980.
                while (printLine < printLines.Length && y + h <= e.MarginBounds.Bottom)
                {
                    e.Graphics.DrawString(printLines[printLine++], font, Brushes.Black, e.MarginBounds.Left, y);
                    y += h;
                }
            }
            // Another page is requested while lines remain, and printLine carries the position
            // across pages.
            e.HasMorePages = printLine < printLines.Length;
        }
        #endregion

        #region Команды
        private void miConnect_Click(object sender, EventArgs e)
        {
            // The button toggles. When the port is open, the poll timer stops first so no tick
            // sends on a closed port.
            if (mdbsPort.IsOpen)
            {
                timerCurr.Stop();
                mdbsPort.Close();
                miConnect.Text = "Подключить";
                return;
            }
            Settings set = Settings.Default;
            int addr, bode, stop, tout;
            // Address 1 to 247 is the Modbus unicast range, and the wait must be at least 1
            // second. Speed and stop bits come from fixed lists, but their text is still parsed.
            if (!int.TryParse(cbAddr.Text, out addr) || addr < 1 || addr > 247 ||
                !int.TryParse(cbBode.Text, out bode) || !int.TryParse(cbStop.Text, out stop) ||
                !int.TryParse(cbTout.Text, out tout) || tout < 1)
            {
                MessageBox.Show(this, "Неверные настройки связи", "связь", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            set.MdbsPort = cbPort.Text;
            set.MdbsBode = bode;
            // The mode is stored as the list index: 0 RTU, 1 ASCII.
            set.MdbsMode = cbMode.SelectedIndex;
            set.MdbsAddr = addr;
            set.MdbsStop = stop;
            set.MdbsTout = tout;
            set.Save();
            // Open() takes no arguments and runs after the settings are saved. On failure the
            // message box shows whatever the status bar holds at that moment.
            if (mdbsPort.Open())
            {
                miConnect.Text = "Отключить";
                timerCurr.Start();
            }
            else
            {
                MessageBox.Show(this, lbStatus.Text, "связь", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void miRead_Click(object sender, EventArgs e)
        {
            ReadParams();
        }

        private void miWrite_Click(object sender, EventArgs e)
        {
            if (DialogResult.Yes == MessageBox.Show(this, "Записать параметры в прибор?", "запись",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                WriteParams();
        }

        private void miDefault_Click(object sender, EventArgs e)
        {
            ConfForm form = new ConfForm();
            // Configuration 0 counts as nothing chosen, and nothing is written.
            if (DialogResult.Yes == form.ShowDialog(this) && form.Get_Conf() != 0)
                WriteDefaults(form.Get_Conf());
        }

        private void miClearChart_Click(object sender, EventArgs e)
        {
            chrtCtrl.Clear_Data();
        }

        private void miHrec_Click(object sender, EventArgs e)
        {
            ReadArchive(true);
        }

        private void miFrec_Click(object sender, EventArgs e)
        {
            ReadArchive(false);
        }

        private void miClearArch_Click(object sender, EventArgs e)
        {
            // Each archive panel and chart is cleared, and each chart is invalidated so it
            // repaints empty.
            hrecCtrl.Clear();
            hrecChrtCtrl.ClearData();
            hrecChrtCtrl.Invalidate();
            frecCtrl.Clear();
            frecChrtCtrl.ClearData();
            frecChrtCtrl.Invalidate();
        }

        private void miSave_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "Файлы TTR-01A (*.xml)|*.xml";
            dlg.InitialDirectory = SavePathName();
            // The suggested name uses the trimmed instrument number: " 123 " gives
            // TTR-01A_123.xml.
            dlg.FileName = "TTR-01A_" + infoCtrl.Get_Numb().Trim() + ".xml";
            if (DialogResult.OK == dlg.ShowDialog(this))
                SaveFile(dlg.FileName);
        }

        private void miOpen_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Файлы TTR-01A (*.xml)|*.xml|Все файлы (*.*)|*.*";
            dlg.InitialDirectory = SavePathName();
            if (DialogResult.OK == dlg.ShowDialog(this))
                OpenFile(dlg.FileName);
        }

        private void miExcel_Click(object sender, EventArgs e)
        {
            // Export needs at least one hourly record.
            if (hrecCtrl.Get_DataTable().Rows.Count == 0)
            {
                MessageBox.Show(this, "Нет записей часового архива", "Excel", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            string numb = infoCtrl.Get_Numb();
            if (hrecCtrl.ToExcel(numb))
                MessageBox.Show(this, "Файл сохранен: " + Path.Combine(SavePathName(), "TTR-01A_" + numb + "_1час.xlsx"), "Excel");
            else
                MessageBox.Show(this, "Файл не сохранен", "Excel", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void miPrintArch_Click(object sender, EventArgs e)
        {
            PrntForm form = new PrntForm();
            form.Set_PrintCharts(Settings.Default.HrecChk);
            if (DialogResult.Yes != form.ShowDialog(this)) return;
            // The hidden hrecPrntCtrl is loaded with the current table, configuration, number and
            // dialog choices before Print; UserText is null when the text option is unchecked.
            hrecPrntCtrl.dataTable = hrecCtrl.Get_DataTable();
            hrecPrntCtrl.Conf = hrecCtrl.Get_Conf();
            hrecPrntCtrl.Number = infoCtrl.Get_Numb();
            hrecPrntCtrl.UserText = form.cbText.Checked ? infoCtrl.Get_Text() : null;
            hrecPrntCtrl.IsChart = form.rbChart.Checked;
            hrecPrntCtrl.IsLegend = form.cbLegend.Checked;
            hrecPrntCtrl.Charts = form.Get_PrintCharts();
            hrecPrntCtrl.Print();
        }

        private void miPrintParam_Click(object sender, EventArgs e)
        {
            PrintDialog dlg = new PrintDialog();
            dlg.Document = printParam;
            dlg.UseEXDialog = true;
            // The print dialog only sets up printParam; the preview then shows the same document,
            // sized 40 pixels smaller than the main window each way.
            if (DialogResult.OK != dlg.ShowDialog(this)) return;
            printPreview.Size = Size - new Size(40, 40);
            printPreview.ShowDialog(this);
        }

        private void miExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The timer stops before the port closes so no poll is sent on a closed port.
            timerCurr.Stop();
            mdbsPort.Close();
            Settings set = Settings.Default;
            set.MainMax = WindowState == FormWindowState.Maximized;
            // When the window is maximized or minimized, RestoreBounds gives its normal-state
            // bounds, so the next start restores a usable size, and MainMax maximizes it again.
            Rectangle b = WindowState == FormWindowState.Normal ? Bounds : RestoreBounds;
            set.MainLeft = b.Left;
            set.MainTop = b.Top;
            set.MainWidth = b.Width;
            set.MainHeight = b.Height;
            set.ChrtChk = chrtCtrl.GetChrtChk();
            set.HrecChk = hrecChrtCtrl.GetChrtChk();
            set.FrecChk = frecChrtCtrl.GetChrtChk();
            set.Save();
        }
        #endregion
    }
}
