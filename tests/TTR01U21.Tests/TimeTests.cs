/*
 * Checks the packed date and time stamp and the byte-order helpers. A stamp made from a DateTime
 * must come back unchanged, and the increments must carry over into the next day, month and year.
 * The BELE readers and the writer are checked at fixed offsets against known values.
 */
using System;
using Xunit;

namespace TTR01U21.Tests
{
    // Правила меток даты и времени и порядка байтов
    public class TimeTests
    {
        [Fact]
        public void DateStampRoundTripsAndShowsAsText()
        {
            int dt = TimeCtrl.FromDateTime(new DateTime(2026, 12, 10, 23, 59, 0));
            Assert.Equal(new DateTime(2026, 12, 10, 23, 59, 0), TimeCtrl.DateTimeFromInt(dt));
            // The stamp is split big-endian into four bytes, and FromBytes formats it as
            // day-month-year hours:minutes.
            byte[] bbb = { (byte)(dt >> 24), (byte)(dt >> 16), (byte)(dt >> 8), (byte)dt };
            Assert.Equal("10-12-2026 23:59", TimeCtrl.FromBytes(bbb));
            // невозможная дата (месяц 0) не роняет программу
            Assert.True((DateTime.Now - TimeCtrl.DateTimeFromInt(0)).TotalMinutes < 1);
        }

        [Theory]
        [InlineData(2026, 1, 31, 2026, 2, 1)]   // конец месяца
        [InlineData(2026, 2, 28, 2026, 3, 1)]   // обычный февраль
        [InlineData(2028, 2, 28, 2028, 2, 29)]  // високосный февраль
        [InlineData(2026, 12, 31, 2027, 1, 1)]  // конец года
        public void IncrementsCrossDaysMonthsAndYears(int y, int m, int d, int y2, int m2, int d2)
        {
            // The low three bits hold the weekday; OR with 7 sets Sunday, so the increment must
            // also step the weekday to 1.
            int hour = TimeCtrl.FromDateTime(new DateTime(y, m, d, 23, 0, 0)) | 7;
            int next = DTime.IncrementHour(hour);
            Assert.Equal(new DateTime(y2, m2, d2, 0, 0, 0), TimeCtrl.DateTimeFromInt(next));
            Assert.Equal(1, next & 7); // день недели после воскресенья - понедельник
            int min = TimeCtrl.FromDateTime(new DateTime(y, m, d, 23, 59, 0));
            // At 23:59, one more minute rolls into the next date, and the check after it confirms
            // that 23:00 only moves to 23:01.
            Assert.Equal(new DateTime(y2, m2, d2, 0, 0, 0), TimeCtrl.DateTimeFromInt(DTime.Increment1Min(min)));
            Assert.Equal(new DateTime(y, m, d, 23, 1, 0),
                TimeCtrl.DateTimeFromInt(DTime.Increment1Min(TimeCtrl.FromDateTime(new DateTime(y, m, d, 23, 0, 0)))));
        }

        [Fact]
        public void ByteOrders()
        {
            byte[] bb = { 0xFE, 0xDC, 0x12, 0x34 };
            // 0xFEDC is 65244 unsigned, and as a signed 16-bit value 65244 − 65536 = −292.
            Assert.Equal(-292, BELE.be2i16(bb, 0));
            Assert.Equal(0xFEDC, BELE.be2u16(bb, 0));
            Assert.Equal(0xDCFE, BELE.le2u16(bb, 0));
            // Little-endian at offset 2 reads 0x34 0x12 as 0x3412, which is positive.
            Assert.Equal(0x3412, BELE.le2i16(bb, 2));
            Assert.Equal(0xFEDC1234u, BELE.be2u32(bb, 0));
            Assert.Equal(unchecked((int)0xFEDC1234), BELE.be2i32(bb, 0));
            Assert.Equal(0x3412DCFEu, BELE.le2u32(bb, 0));
            Assert.Equal(0x3412DCFE, BELE.le2i32(bb, 0));
            byte[] w = new byte[3];
            // int2be writes two bytes, high first, at the given offset and leaves byte 0 as it
            // was.
            BELE.int2be(w, 0x1234, 1);
            Assert.Equal(new byte[] { 0, 0x12, 0x34 }, w);
        }
    }
}
