/*
 * Drives the edit dialogs and two panels' default bytes with no window loop. Press fires a
 * dialog's button handler several times and reads back the value the dialog holds. Each case
 * starts at or near a limit, so the result shows whether the dialog clamps, changes one bit or
 * trims text.
 */
using System;
using Xunit;

namespace TTR01U21.Tests
{
    // Что диалоги пропускают и что нет
    public class DialogTests
    {
        static int Press(object form, string button, int times = 1)
        {
            for (int i = 0; i < times; i++) Device.Call(form, button, form, EventArgs.Empty);
            // Val is read by reflection as a non-public instance property; a form without it makes
            // GetProperty return null, and the test then fails with an exception.
            return (int)form.GetType().GetProperty("Val", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(form);
        }

        [Fact]
        public void CommFormKeepsBoundsAndGetBytesFallsBackOnDefaults()
        {
            // 246 plus three presses stops at 247 rather than reaching 249; in the next case 2
            // minus three presses stops at 1.
            Assert.Equal(247, Press(new CommForm(40603, 246), "btUp_Click", 3));
            Assert.Equal(1, Press(new CommForm(40603, 2), "btDown_Click", 3));
            Assert.Equal(3, Press(new CommForm(40604, 0), "btUp_Click", 5));
            Assert.Equal(1, Press(new CommForm(40605, 0), "btUp_Click", 2));
            Assert.Equal(1, Press(new CommForm(40606, 1), "btDown_Click"));
            CommCtrl comm = new CommCtrl();
            comm.Init_Data(null, "COMM");
            // With no data given, the four bytes hold 247 big-endian in the first two and zeros
            // after.
            Assert.Equal(new byte[] { 0, 247, 0, 0 }, comm.GetBytes());
        }

        [Fact]
        public void SensFormChangesOnlyItsBitAndKeepsOffsetBounds()
        {
            // The second argument is a bit index: 0x21 with bit 2 set is 0x25, and in the third
            // case 0x05 with bit 5 set is also 0x25.
            Assert.Equal(0x25, Press(new SensForm(40804, 2, 0x21), "btUp_Click"));
            Assert.Equal(0x21, Press(new SensForm(40804, 2, 0x25), "btDown_Click"));
            Assert.Equal(0x25, Press(new SensForm(40804, 5, 0x05), "btUp_Click"));
            Assert.Equal(1000, Press(new SensForm(40809, 0, 990), "btUp_Click", 3));
            Assert.Equal(-1000, Press(new SensForm(40814, 0, -990), "btDown_Click", 3));
            Assert.Equal(1, Press(new SensForm(40808, 0, 0), "btUp_Click", 2));
            SensCtrl sens = new SensCtrl();
            sens.Init_Data(null, "SENS");
            Assert.Equal(new byte[SensCtrl.NBYTES], sens.GetBytes());
        }

        [Fact]
        public void InfoFormTakesTheTextWithoutDevicePadding()
        {
            InfoForm form = new InfoForm();
            form.UserText = "Котельная 1" + new string(' ', 69);
            // The 69 trailing spaces are dropped, and null reads back as an empty string.
            Assert.Equal("Котельная 1", form.UserText);
            form.UserText = null;
            Assert.Equal("", form.UserText);
        }
    }
}
