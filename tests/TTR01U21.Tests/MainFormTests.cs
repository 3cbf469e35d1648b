/*
 * Runs the whole program through MainForm: it starts and restarts the form, reads and writes
 * registers, reads both archives, saves and reopens files, exports to Excel and prints. Most tests
 * wrap their work in a Device and open mdbsPort through Connect. Each step is followed by
 * Device.Wait, which repeats a condition on the form's panels until it holds. Private panels,
 * timers and print documents are reached by name through Ctrl and Row. A test that opens a modal
 * dialog first arms Answer, because the call that opens the dialog does not return until it
 * closes.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using ClosedXML.Excel;
using TTR01U21.Properties;
using Xunit;

namespace TTR01U21.Tests
{
    // Работы программы через MainForm с заглушкой контроллера
    public class MainFormTests
    {
        static MainForm Start()
        {
            MainForm form = new MainForm();
            form.Show();
            // Show runs the form's load, and DoEvents lets the queued window messages run before
            // the test inspects the panels.
            Application.DoEvents();
            return form;
        }

        static MainForm Connect()
        {
            MainForm form = Start();
            Assert.True(form.mdbsPort.Open());
            return form;
        }

        static T Ctrl<T>(MainForm form, string name)
        {
            return Device.Field<T>(form, name);
        }

        static DataRow Row(MainForm form, string ctrl)
        {
            // The same named control is fetched twice, once for its type and once as the target of
            // the Get_DataTable call; public and non-public methods are both searched.
            DataTable t = (DataTable)Ctrl<Control>(form, ctrl).GetType().GetMethod("Get_DataTable",
                System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance)
                .Invoke(Ctrl<Control>(form, ctrl), null);
            // An empty table gives null, so a caller that indexes the row straight away needs the
            // table already filled.
            return t.Rows.Count > 0 ? t.Rows[0] : null;
        }

        // Ответ на модальное окно, когда оно откроется
        static void Answer(Action<Form> act)
        {
            // This is the Windows Forms timer, so Tick runs on the UI thread inside the modal loop
            // of ShowDialog, and act can fill in and close the dialog while the opening call is
            // still blocked.
            Timer t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                // The timer stops at the first modal form it finds, so one Answer serves exactly
                // one dialog.
                foreach (Form f in Application.OpenForms)
                    if (f.Modal) { t.Stop(); act(f); return; }
            };
            t.Start();
        }

        [Fact]
        public void StartsWithEveryPanelWhereTheLastOneWasClosed()
        {
            // Clearing MainMax keeps the window in its normal state, so the saved Bounds can be
            // compared on restart.
            Settings.Default.MainMax = false;
            MainForm form = Start();
            foreach (string name in new[] { "currCtrl", "chrtCtrl", "settCtrlA", "settCtrlB", "sensCtrl", "commCtrl", "infoCtrl", "hrecCtrl", "hrecChrtCtrl", "frecCtrl", "frecChrtCtrl", "hrecPrntCtrl" })
                Assert.Same(form, Ctrl<Control>(form, name).FindForm());
            Assert.Equal(9, form.GetDataSet().Tables.Count);
            form.Bounds = new Rectangle(40, 30, 900, 700);
            Ctrl<ChrtCtrl>(form, "chrtCtrl").SetChrtChk(5);
            // The form is closed, not disposed, so its closing stores the bounds and the chart
            // checkbox value that the second Start reads back.
            form.Close();
            form = Start();
            Assert.Equal(new Rectangle(40, 30, 900, 700), form.Bounds);
            Assert.Equal(5, Ctrl<ChrtCtrl>(form, "chrtCtrl").GetChrtChk());
            form.Dispose();
        }

        [Fact]
        public void ReadsParametersAndCurrentValues()
        {
            using (new Device())
            {
                MainForm form = Connect();
                form.ReadParams();
                // Kupr in system B holding an int is taken as the sign that the whole read has
                // finished.
                Device.Wait(() => Row(form, "settCtrlB")["Kupr"] is int);
                Assert.Contains("№000123", form.Text);
                Assert.Equal(247, Row(form, "commCtrl")["Addr"]);
                Assert.Equal(0x1201, Row(form, "settCtrlA")["Conf"]);
                Assert.Equal(6, Row(form, "settCtrlB")["Ntav"]);
                Assert.Equal(50, Row(form, "sensCtrl")["Zer1"]);
                // The current-values timer is started by hand. The wait asks for more than one
                // chart row, so at least two polls must have arrived.
                Ctrl<Timer>(form, "timerCurr").Start();
                Device.Wait(() => Row(form, "currCtrl")["Tin1"] is int && Ctrl<ChrtCtrl>(form, "chrtCtrl").Get_DataTable().Rows.Count > 1);
                Assert.Equal(0x12, Row(form, "currCtrl")["Conf"]);
                form.Dispose();
            }
        }

        [Fact]
        public void EditsThroughThePanelsAndFollowsTheLink()
        {
            using (new Device())
            {
                MainForm form = Connect();
                form.ReadParams();
                Device.Wait(() => Row(form, "settCtrlB")["Kupr"] is int);
                // система B: +200 к регистру системы A
                SettCtrl settB = Ctrl<SettCtrl>(form, "settCtrlB");
                Device.Set(settB, "ChangeTag", 41105);
                // Answer is armed before change_Click because the click opens the dialog modally.
                // One press of up followed by Yes is expected to raise Kupr in B from 5 to 6.
                Answer(f => { Device.Call(f, "btUp_Click", f, EventArgs.Empty); f.DialogResult = DialogResult.Yes; });
                Device.Call(settB, "change_Click", settB, EventArgs.Empty);
                Device.Wait(() => 6.Equals(Row(form, "settCtrlB")["Kupr"]));
                // System A must keep 5, which shows the edit went only to B's register.
                Assert.Equal(5, Row(form, "settCtrlA")["Kupr"]);
                InfoCtrl info = Ctrl<InfoCtrl>(form, "infoCtrl");
                Device.Set(info, "ChangeTag", 40309);
                Answer(f => { ((InfoForm)f).UserText = "Котельная 2"; f.DialogResult = DialogResult.Yes; });
                Device.Call(info, "change_Click", info, EventArgs.Empty);
                // The device stores the text padded with NUL characters, so only the start of
                // Get_Text is compared.
                Device.Wait(() => info.Get_Text().StartsWith("Котельная 2\0"));
                form.WriteRegister(40809, -120);
                Device.Wait(() => (-120).Equals(Row(form, "sensCtrl")["Zer1"]));
                // новый адрес прибора: программа идет за ним
                form.WriteRegister(40603, 17);
                Device.Wait(() => 17.Equals(Row(form, "commCtrl")["Addr"]));
                // Besides the panel, the saved Modbus address in settings follows the new value.
                Assert.Equal(17, Settings.Default.MdbsAddr);
                form.Dispose();
            }
        }

        [Fact]
        public void WritesFactoryDefaults()
        {
            using (new Device())
            {
                MainForm form = Connect();
                // The argument 0x11 appears as the high byte of Conf in both systems, 0x1101,
                // against the 0x1201 read in the previous test.
                form.WriteDefaults(0x11);
                Device.Wait(() => 0x1101.Equals(Row(form, "settCtrlB")["Conf"]) && 0x1101.Equals(Row(form, "settCtrlA")["Conf"]));
                Assert.Equal(6, Row(form, "settCtrlB")["Ntav"]);
                Assert.Equal(4, Row(form, "settCtrlA")["Ntav"]);
                Assert.Equal(10, Row(form, "settCtrlB")["Tupr"]);
                Device.Wait(() => 0.Equals(Row(form, "sensCtrl")["Zer1"]));
                form.Dispose();
            }
        }

        [Fact]
        public void ReadsBothArchivesAndFiltersTheHourly()
        {
            using (new Device())
            {
                MainForm form = Connect();
                HrecCtrl hrec = Ctrl<HrecCtrl>(form, "hrecCtrl");
                form.ReadArchive(true);
                // The hourly read reports progress in the status bar, and 1920 of 1920 marks its
                // end; the long timeout covers the slow serial exchange.
                Device.Wait(() => Ctrl<ToolStripStatusLabel>(form, "lbStatus").Text.Contains("1920 из 1920"), 60000);
                DataTable t = hrec.Get_DataTable();
                Assert.Equal(72, t.Rows.Count);
                // The hourly rows are ordered newest first.
                Assert.True((int)t.Rows[0]["Date"] > (int)t.Rows[71]["Date"]);
                form.ReadArchive(false);
                Device.Wait(() => Ctrl<ToolStripStatusLabel>(form, "lbStatus").Text.Contains("512 из 512"), 30000);
                Assert.Equal(180, Ctrl<FrecCtrl>(form, "frecCtrl").Get_DataTable().Rows.Count);
                // оставить в диапазоне: 10 записей
                Answer(f =>
                {
                    RngeForm r = (RngeForm)f;
                    // Because rows are newest first, row 12 is the older bound and row 3 the newer
                    // one; rows 3 through 12 inclusive are 10 rows.
                    r.pickerFrom.Value = TimeCtrl.DateTimeFromInt((int)t.Rows[12]["Date"]);
                    r.pickerTo.Value = TimeCtrl.DateTimeFromInt((int)t.Rows[3]["Date"]);
                    f.DialogResult = DialogResult.Yes;
                });
                Device.Call(hrec, "tsMenuItem_Click", hrec, EventArgs.Empty);
                // The filter is applied before tsMenuItem_Click returns, so the count is checked
                // with no wait.
                Assert.Equal(10, hrec.Get_DataTable().Rows.Count);
                form.Dispose();
            }
        }

        [Fact]
        public void ArchiveReadThatBreaksKeepsWhatWasRead()
        {
            // This Device is not in a using block because it must be disposed in the middle of the
            // read.
            Device dev = new Device();
            MainForm form = Connect();
            form.ReadArchive(true);
            Device.Wait(() => Ctrl<HrecCtrl>(form, "hrecCtrl").Get_DataTable().Rows.Count > 20);
            dev.Dispose();
            Device.Wait(() => Ctrl<ToolStripStatusLabel>(form, "lbStatus").Text.Contains("прервано"));
            // More than 20 rows were present before the break and the full archive has 72, so the
            // kept count must fall between those values.
            Assert.InRange(Ctrl<HrecCtrl>(form, "hrecCtrl").Get_DataTable().Rows.Count, 21, 71);
            form.Dispose();
        }

        [Fact]
        public void SavesOpensWithoutDeviceAndWritesBack()
        {
            string file;
            using (new Device())
            {
                MainForm form = Connect();
                form.ReadParams();
                form.ReadArchive(true);
                Device.Wait(() => Ctrl<ToolStripStatusLabel>(form, "lbStatus").Text.Contains("1920 из 1920"), 60000);
                form.WriteRegister(41305, 8);
                Device.Wait(() => 8.Equals(Row(form, "settCtrlB")["Kupr"]));
                // The file name joins the save folder with the serial number shown in the title.
                file = Path.Combine(form.SavePathName(), "TTR-01A_000123.xml");
                form.SaveFile(file);
                form.Dispose();
            }
            MainForm again = Start();
            // The file is opened with no Device, so all checked values come from the file alone.
            Assert.True(again.OpenFile(file));
            Assert.Contains("№000123", again.Text);
            Assert.Equal(72, Ctrl<HrecCtrl>(again, "hrecCtrl").Get_DataTable().Rows.Count);
            Assert.Equal(0x1202, Row(again, "settCtrlB")["Conf"]);
            Assert.Equal(-30, Row(again, "sensCtrl")["Zer2"]);
            using (new Device())
            {
                Assert.True(again.mdbsPort.Open());
                // With a device back, the parameters loaded from the file are written to it, and
                // the wait expects the Kupr of 8 saved in the file to show again in system B.
                again.WriteParams();
                Ctrl<SettCtrl>(again, "settCtrlB").From_Bytes(false, null);
                Device.Wait(() => 8.Equals(Row(again, "settCtrlB")["Kupr"]));
            }
            // чужой файл: сообщение, панели как были
            File.WriteAllText(file + ".bad", "<a><b/></a");
            Answer(f => f.Close());
            // OpenFile reports false and the panels keep the values from the good file.
            Assert.False(again.OpenFile(file + ".bad"));
            Assert.Equal(0x1202, Row(again, "settCtrlB")["Conf"]);
            again.Dispose();
        }

        [Fact]
        public void ExportsTheHourlyArchiveToExcel()
        {
            using (new Device())
            {
                MainForm form = Connect();
                HrecCtrl hrec = Ctrl<HrecCtrl>(form, "hrecCtrl");
                form.ReadArchive(true);
                Device.Wait(() => Ctrl<ToolStripStatusLabel>(form, "lbStatus").Text.Contains("1920 из 1920"), 60000);
                Assert.True(hrec.ToExcel("000123"));
                // ToExcel builds the workbook name from the number passed to it and the save
                // folder.
                using (XLWorkbook book = new XLWorkbook(Path.Combine(form.SavePathName(), "TTR-01A_000123_1час.xlsx")))
                {
                    IXLWorksheet sheet = book.Worksheet(1);
                    Assert.Contains("№ 000123", sheet.Cell("B2").GetString());
                    Assert.Equal("Время", sheet.Cell("B4").GetString());
                    Assert.Equal(1, sheet.Cell("A5").GetValue<int>()); // как в Excel: "001" - число
                    // Data begins at row 5, so the 72nd record lies on row 76 and row 77 must be
                    // empty.
                    Assert.Equal(72, sheet.Cell("A76").GetValue<int>());
                    Assert.True(sheet.Cell("A77").IsEmpty());
                }
                form.Dispose();
            }
        }

        [Fact]
        public void PrintsTheArchiveAndTheParameters()
        {
            using (new Device())
            {
                MainForm form = Connect();
                form.ReadParams();
                form.ReadArchive(true);
                Device.Wait(() => Ctrl<ToolStripStatusLabel>(form, "lbStatus").Text.Contains("1920 из 1920"), 60000);
                PrintDocument doc = Ctrl<PrintDocument>(form, "printParam");
                // PreviewPrintController renders pages in memory, so printing needs no printer and
                // the page count can be checked.
                PreviewPrintController pc = new PreviewPrintController();
                doc.PrintController = pc;
                doc.Print();
                Assert.True(pc.GetPreviewPageInfo().Length >= 2);
                Assert.Contains("Параметры системы B", form.ParamText());
                Assert.Contains(" -смещение, 'C:                 0", form.ParamText());   // 41118, не Toff (-64)
                HrecPrntCtrl prn = Ctrl<HrecPrntCtrl>(form, "hrecPrntCtrl");
                prn.dataTable = Ctrl<HrecCtrl>(form, "hrecCtrl").Get_DataTable();
                prn.Number = "000123";
                prn.Charts = 0xFF;
                // Each print, table only and with charts, gets a fresh controller, so its page
                // count covers that run alone.
                foreach (bool chart in new[] { false, true })
                {
                    prn.IsChart = chart;
                    doc = Device.Field<PrintDocument>(prn, "printDocument");
                    pc = new PreviewPrintController();
                    doc.PrintController = pc;
                    doc.Print();
                    Assert.True(pc.GetPreviewPageInfo().Length >= 1);
                }
                form.Dispose();
            }
        }
    }
}
