namespace TTR01U21
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.miFile = new System.Windows.Forms.ToolStripMenuItem();
            this.miOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.miSave = new System.Windows.Forms.ToolStripMenuItem();
            this.miExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.miPrintArch = new System.Windows.Forms.ToolStripMenuItem();
            this.miPrintParam = new System.Windows.Forms.ToolStripMenuItem();
            this.miExit = new System.Windows.Forms.ToolStripMenuItem();
            this.miDevice = new System.Windows.Forms.ToolStripMenuItem();
            this.miRead = new System.Windows.Forms.ToolStripMenuItem();
            this.miWrite = new System.Windows.Forms.ToolStripMenuItem();
            this.miDefault = new System.Windows.Forms.ToolStripMenuItem();
            this.miClearChart = new System.Windows.Forms.ToolStripMenuItem();
            this.miArch = new System.Windows.Forms.ToolStripMenuItem();
            this.miHrec = new System.Windows.Forms.ToolStripMenuItem();
            this.miFrec = new System.Windows.Forms.ToolStripMenuItem();
            this.miClearArch = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.cbPort = new System.Windows.Forms.ToolStripComboBox();
            this.cbBode = new System.Windows.Forms.ToolStripComboBox();
            this.cbMode = new System.Windows.Forms.ToolStripComboBox();
            this.cbAddr = new System.Windows.Forms.ToolStripComboBox();
            this.cbStop = new System.Windows.Forms.ToolStripComboBox();
            this.cbTout = new System.Windows.Forms.ToolStripComboBox();
            this.miConnect = new System.Windows.Forms.ToolStripButton();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.lbStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tpCurr = new System.Windows.Forms.TabPage();
            this.currCtrl = new CurrCtrl();
            this.chrtCtrl = new ChrtCtrl();
            this.tpSetA = new System.Windows.Forms.TabPage();
            this.settCtrlA = new SettCtrl();
            this.tpSetB = new System.Windows.Forms.TabPage();
            this.settCtrlB = new SettCtrl();
            this.tpSens = new System.Windows.Forms.TabPage();
            this.sensCtrl = new SensCtrl();
            this.commCtrl = new CommCtrl();
            this.infoCtrl = new InfoCtrl();
            this.tpHrec = new System.Windows.Forms.TabPage();
            this.hrecCtrl = new HrecCtrl();
            this.hrecChrtCtrl = new HrecChrtCtrl();
            this.tpFrec = new System.Windows.Forms.TabPage();
            this.frecCtrl = new FrecCtrl();
            this.frecChrtCtrl = new FrecChrtCtrl();
            this.hrecPrntCtrl = new HrecPrntCtrl();
            this.timerCurr = new System.Windows.Forms.Timer(this.components);
            this.printParam = new System.Drawing.Printing.PrintDocument();
            this.printPreview = new System.Windows.Forms.PrintPreviewDialog();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miFile,
            this.miDevice,
            this.miArch});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            // 
            // miFile
            // 
            this.miFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miOpen,
            this.miSave,
            new System.Windows.Forms.ToolStripSeparator(),
            this.miExcel,
            this.miPrintArch,
            this.miPrintParam,
            new System.Windows.Forms.ToolStripSeparator(),
            this.miExit});
            this.miFile.Name = "miFile";
            this.miFile.Text = "Файл";
            // 
            // miOpen
            // 
            this.miOpen.Name = "miOpen";
            this.miOpen.Text = "Открыть...";
            this.miOpen.Click += new System.EventHandler(this.miOpen_Click);
            // 
            // miSave
            // 
            this.miSave.Name = "miSave";
            this.miSave.Text = "Сохранить...";
            this.miSave.Click += new System.EventHandler(this.miSave_Click);
            // 
            // miExcel
            // 
            this.miExcel.Name = "miExcel";
            this.miExcel.Text = "Часовой архив в Excel";
            this.miExcel.Click += new System.EventHandler(this.miExcel_Click);
            // 
            // miPrintArch
            // 
            this.miPrintArch.Name = "miPrintArch";
            this.miPrintArch.Text = "Печать архива...";
            this.miPrintArch.Click += new System.EventHandler(this.miPrintArch_Click);
            // 
            // miPrintParam
            // 
            this.miPrintParam.Name = "miPrintParam";
            this.miPrintParam.Text = "Печать параметров...";
            this.miPrintParam.Click += new System.EventHandler(this.miPrintParam_Click);
            // 
            // miExit
            // 
            this.miExit.Name = "miExit";
            this.miExit.Text = "Выход";
            this.miExit.Click += new System.EventHandler(this.miExit_Click);
            // 
            // miDevice
            // 
            this.miDevice.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miRead,
            this.miWrite,
            this.miDefault,
            new System.Windows.Forms.ToolStripSeparator(),
            this.miClearChart});
            this.miDevice.Name = "miDevice";
            this.miDevice.Text = "Прибор";
            // 
            // miRead
            // 
            this.miRead.Name = "miRead";
            this.miRead.Text = "Прочитать параметры";
            this.miRead.Click += new System.EventHandler(this.miRead_Click);
            // 
            // miWrite
            // 
            this.miWrite.Name = "miWrite";
            this.miWrite.Text = "Записать параметры в прибор";
            this.miWrite.Click += new System.EventHandler(this.miWrite_Click);
            // 
            // miDefault
            // 
            this.miDefault.Name = "miDefault";
            this.miDefault.Text = "Заводские настройки...";
            this.miDefault.Click += new System.EventHandler(this.miDefault_Click);
            // 
            // miClearChart
            // 
            this.miClearChart.Name = "miClearChart";
            this.miClearChart.Text = "Очистить график";
            this.miClearChart.Click += new System.EventHandler(this.miClearChart_Click);
            // 
            // miArch
            // 
            this.miArch.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miHrec,
            this.miFrec,
            new System.Windows.Forms.ToolStripSeparator(),
            this.miClearArch});
            this.miArch.Name = "miArch";
            this.miArch.Text = "Архивы";
            // 
            // miHrec
            // 
            this.miHrec.Name = "miHrec";
            this.miHrec.Text = "Прочитать часовой архив";
            this.miHrec.Click += new System.EventHandler(this.miHrec_Click);
            // 
            // miFrec
            // 
            this.miFrec.Name = "miFrec";
            this.miFrec.Text = "Прочитать минутный архив";
            this.miFrec.Click += new System.EventHandler(this.miFrec_Click);
            // 
            // miClearArch
            // 
            this.miClearArch.Name = "miClearArch";
            this.miClearArch.Text = "Очистить архивы";
            this.miClearArch.Click += new System.EventHandler(this.miClearArch_Click);
            // 
            // toolStrip
            // 
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            new System.Windows.Forms.ToolStripLabel("Порт"),
            this.cbPort,
            new System.Windows.Forms.ToolStripLabel("Скорость"),
            this.cbBode,
            new System.Windows.Forms.ToolStripLabel("Режим"),
            this.cbMode,
            new System.Windows.Forms.ToolStripLabel("Адрес"),
            this.cbAddr,
            new System.Windows.Forms.ToolStripLabel("Стоп-биты"),
            this.cbStop,
            new System.Windows.Forms.ToolStripLabel("Ожидание, сек"),
            this.cbTout,
            this.miConnect});
            this.toolStrip.Name = "toolStrip";
            // 
            // cbPort
            // 
            this.cbPort.Name = "cbPort";
            this.cbPort.Size = new System.Drawing.Size(100, 25);
            this.cbPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            // 
            // cbBode
            // 
            this.cbBode.Name = "cbBode";
            this.cbBode.Size = new System.Drawing.Size(70, 25);
            this.cbBode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBode.Items.AddRange(new object[] { "115200", "19200", "9600", "2400" });
            // 
            // cbMode
            // 
            this.cbMode.Name = "cbMode";
            this.cbMode.Size = new System.Drawing.Size(60, 25);
            this.cbMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMode.Items.AddRange(new object[] { "RTU", "ASCII" });
            // 
            // cbAddr
            // 
            this.cbAddr.Name = "cbAddr";
            this.cbAddr.Size = new System.Drawing.Size(50, 25);
            // 
            // cbStop
            // 
            this.cbStop.Name = "cbStop";
            this.cbStop.Size = new System.Drawing.Size(40, 25);
            this.cbStop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbStop.Items.AddRange(new object[] { "1", "2" });
            // 
            // cbTout
            // 
            this.cbTout.Name = "cbTout";
            this.cbTout.Size = new System.Drawing.Size(40, 25);
            this.cbTout.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTout.Items.AddRange(new object[] { "1", "2", "3", "4", "5", "6", "7", "8", "9", "10" });
            // 
            // miConnect
            // 
            this.miConnect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.miConnect.Name = "miConnect";
            this.miConnect.Text = "Подключить";
            this.miConnect.Click += new System.EventHandler(this.miConnect_Click);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lbStatus});
            this.statusStrip.Name = "statusStrip";
            // 
            // lbStatus
            // 
            this.lbStatus.Name = "lbStatus";
            this.lbStatus.Text = "Нет связи";
            // 
            // tabControl
            // 
            this.tabControl.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.tpCurr,
            this.tpSetA,
            this.tpSetB,
            this.tpSens,
            this.tpHrec,
            this.tpFrec});
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Name = "tabControl";
            // 
            // tpCurr
            // 
            this.tpCurr.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.chrtCtrl,
            this.currCtrl});
            this.tpCurr.AutoScroll = true;
            this.tpCurr.BackColor = System.Drawing.Color.LightGray;
            this.tpCurr.Name = "tpCurr";
            this.tpCurr.Text = "Текущие";
            // 
            // currCtrl
            // 
            this.currCtrl.Dock = System.Windows.Forms.DockStyle.Top;
            this.currCtrl.Name = "currCtrl";
            this.currCtrl.Height = 500;
            // 
            // chrtCtrl
            // 
            this.chrtCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chrtCtrl.Name = "chrtCtrl";
            // 
            // tpSetA
            // 
            this.tpSetA.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.settCtrlA});
            this.tpSetA.AutoScroll = true;
            this.tpSetA.BackColor = System.Drawing.Color.LightGray;
            this.tpSetA.Name = "tpSetA";
            this.tpSetA.Text = "Система A";
            // 
            // settCtrlA
            // 
            this.settCtrlA.Dock = System.Windows.Forms.DockStyle.Fill;
            this.settCtrlA.Name = "settCtrlA";
            // 
            // tpSetB
            // 
            this.tpSetB.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.settCtrlB});
            this.tpSetB.AutoScroll = true;
            this.tpSetB.BackColor = System.Drawing.Color.LightGray;
            this.tpSetB.Name = "tpSetB";
            this.tpSetB.Text = "Система B";
            // 
            // settCtrlB
            // 
            this.settCtrlB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.settCtrlB.Name = "settCtrlB";
            // 
            // tpSens
            // 
            this.tpSens.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.infoCtrl,
            this.commCtrl,
            this.sensCtrl});
            this.tpSens.AutoScroll = true;
            this.tpSens.BackColor = System.Drawing.Color.LightGray;
            this.tpSens.Name = "tpSens";
            this.tpSens.Text = "Датчики и связь";
            // 
            // sensCtrl
            // 
            this.sensCtrl.Dock = System.Windows.Forms.DockStyle.Top;
            this.sensCtrl.Name = "sensCtrl";
            this.sensCtrl.Height = 360;
            // 
            // commCtrl
            // 
            this.commCtrl.Dock = System.Windows.Forms.DockStyle.Top;
            this.commCtrl.Name = "commCtrl";
            this.commCtrl.Height = 71;
            // 
            // infoCtrl
            // 
            this.infoCtrl.Dock = System.Windows.Forms.DockStyle.Left;
            this.infoCtrl.Name = "infoCtrl";
            this.infoCtrl.Width = 279;
            // 
            // tpHrec
            // 
            this.tpHrec.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.hrecChrtCtrl,
            this.hrecCtrl});
            this.tpHrec.AutoScroll = true;
            this.tpHrec.BackColor = System.Drawing.Color.LightGray;
            this.tpHrec.Name = "tpHrec";
            this.tpHrec.Text = "Часовой архив";
            // 
            // hrecCtrl
            // 
            this.hrecCtrl.Dock = System.Windows.Forms.DockStyle.Top;
            this.hrecCtrl.Name = "hrecCtrl";
            this.hrecCtrl.Height = 241;
            // 
            // hrecChrtCtrl
            // 
            this.hrecChrtCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hrecChrtCtrl.Name = "hrecChrtCtrl";
            // 
            // tpFrec
            // 
            this.tpFrec.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.frecChrtCtrl,
            this.frecCtrl});
            this.tpFrec.AutoScroll = true;
            this.tpFrec.BackColor = System.Drawing.Color.LightGray;
            this.tpFrec.Name = "tpFrec";
            this.tpFrec.Text = "Минутный архив";
            // 
            // frecCtrl
            // 
            this.frecCtrl.Dock = System.Windows.Forms.DockStyle.Top;
            this.frecCtrl.Name = "frecCtrl";
            this.frecCtrl.Height = 241;
            // 
            // frecChrtCtrl
            // 
            this.frecChrtCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.frecChrtCtrl.Name = "frecChrtCtrl";
            // 
            // hrecPrntCtrl
            // 
            this.hrecPrntCtrl.Name = "hrecPrntCtrl";
            this.hrecPrntCtrl.Visible = false;
            // 
            // timerCurr
            // 
            this.timerCurr.Tick += new System.EventHandler(this.timerCurr_Tick);
            // 
            // printParam
            // 
            this.printParam.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printParam_BeginPrint);
            this.printParam.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printParam_PrintPage);
            // 
            // printPreview
            // 
            this.printPreview.Document = this.printParam;
            this.printPreview.Name = "printPreview";
            this.printPreview.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGray;
            this.ClientSize = new System.Drawing.Size(1040, 780);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.hrecPrntCtrl);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.menuStrip);
            this.MainMenuStrip = this.menuStrip;
            this.Name = "MainForm";
            this.Text = "TTR01U21 - ТТР-01А";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem miFile;
        private System.Windows.Forms.ToolStripMenuItem miOpen;
        private System.Windows.Forms.ToolStripMenuItem miSave;
        private System.Windows.Forms.ToolStripMenuItem miExcel;
        private System.Windows.Forms.ToolStripMenuItem miPrintArch;
        private System.Windows.Forms.ToolStripMenuItem miPrintParam;
        private System.Windows.Forms.ToolStripMenuItem miExit;
        private System.Windows.Forms.ToolStripMenuItem miDevice;
        private System.Windows.Forms.ToolStripMenuItem miRead;
        private System.Windows.Forms.ToolStripMenuItem miWrite;
        private System.Windows.Forms.ToolStripMenuItem miDefault;
        private System.Windows.Forms.ToolStripMenuItem miClearChart;
        private System.Windows.Forms.ToolStripMenuItem miArch;
        private System.Windows.Forms.ToolStripMenuItem miHrec;
        private System.Windows.Forms.ToolStripMenuItem miFrec;
        private System.Windows.Forms.ToolStripMenuItem miClearArch;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripComboBox cbPort;
        private System.Windows.Forms.ToolStripComboBox cbBode;
        private System.Windows.Forms.ToolStripComboBox cbMode;
        private System.Windows.Forms.ToolStripComboBox cbAddr;
        private System.Windows.Forms.ToolStripComboBox cbStop;
        private System.Windows.Forms.ToolStripComboBox cbTout;
        private System.Windows.Forms.ToolStripButton miConnect;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel lbStatus;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tpCurr;
        private CurrCtrl currCtrl;
        private ChrtCtrl chrtCtrl;
        private System.Windows.Forms.TabPage tpSetA;
        private SettCtrl settCtrlA;
        private System.Windows.Forms.TabPage tpSetB;
        private SettCtrl settCtrlB;
        private System.Windows.Forms.TabPage tpSens;
        private SensCtrl sensCtrl;
        private CommCtrl commCtrl;
        private InfoCtrl infoCtrl;
        private System.Windows.Forms.TabPage tpHrec;
        private HrecCtrl hrecCtrl;
        private HrecChrtCtrl hrecChrtCtrl;
        private System.Windows.Forms.TabPage tpFrec;
        private FrecCtrl frecCtrl;
        private FrecChrtCtrl frecChrtCtrl;
        private HrecPrntCtrl hrecPrntCtrl;
        private System.Windows.Forms.Timer timerCurr;
        private System.Drawing.Printing.PrintDocument printParam;
        private System.Windows.Forms.PrintPreviewDialog printPreview;
    }
}
