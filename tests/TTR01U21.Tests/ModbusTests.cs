/*
 * Sends Modbus requests through MdbsPort and checks the replies and the error paths. Read and
 * Write build requests for function 3 and function 6 to slave 247. Exchange sends one request and
 * blocks until the port raises MdbsCtrlEvent. The tests cover checksums on fixed frames, RTU and
 * ASCII exchanges, a Modbus exception reply, a device that does not answer, a closed port and a
 * port that cannot be opened.
 */
using System;
using System.Threading;
using TTR01U21.Properties;
using Xunit;

namespace TTR01U21.Tests
{
    // Порт Modbus через настоящий SerialPort на паре pty
    public class ModbusTests
    {
        static MdbsRequest Read(int reg, int n)
        {
            MdbsRequest r = new MdbsRequest(1, 247, MdbsFunc.ReadHoldingRegisters);
            // The 40001-based register number becomes the zero-based address Modbus sends, e.g.
            // 40603 becomes 602. Address and count go big-endian at offsets 2 and 4, after the
            // slave and function bytes, giving the six bytes of the frame in
            // ChecksumsOfSpecificationFrames.
            BELE.int2be(r.BuffRequest, reg - 40001, 2);
            BELE.int2be(r.BuffRequest, n, 4);
            r.BytesToSend = 6;
            // Each register is two bytes, so reading 3 registers expects 6 data bytes.
            r.BytesToRead = 2 * n;
            return r;
        }

        static MdbsRequest Write(int reg, int val)
        {
            MdbsRequest r = new MdbsRequest(2, 247, MdbsFunc.WriteSingleRegister);
            BELE.int2be(r.BuffRequest, reg - 40001, 2);
            BELE.int2be(r.BuffRequest, val, 4);
            r.BytesToSend = 6;
            return r;
        }

        // события порта - в его потоке, без окна
        static MdbsPort NewPort()
        {
            // The context is cleared before the port is created, because the test thread blocks in
            // WaitOne and has no window loop to run posted events.
            SynchronizationContext.SetSynchronizationContext(null);
            return new MdbsPort();
        }

        static MdbsCtrlEventsArg Exchange(MdbsPort port, MdbsRequest req)
        {
            MdbsCtrlEventsArg answer = null;
            // The event is set only after answer is assigned, so once WaitOne returns the answer
            // can be read on the test thread.
            ManualResetEvent done = new ManualResetEvent(false);
            EventHandler<MdbsCtrlEventsArg> h = (s, e) => { answer = e; done.Set(); };
            port.MdbsCtrlEvent += h;
            port.Send(req);
            Assert.True(done.WaitOne(5000));
            port.MdbsCtrlEvent -= h;
            return answer;
        }

        [Fact]
        public void ChecksumsOfSpecificationFrames()
        {
            byte[] f = { 0x11, 0x03, 0x00, 0x6B, 0x00, 0x03 };
            Assert.Equal(0x8776, MdbsPort.Crc16(f, f.Length)); // на линии 76 87
            Assert.Equal(0x7E, MdbsPort.Lrc(f, f.Length));     // :1103006B00037E
            Assert.Equal(0x1241, MdbsPort.Crc16(new byte[] { 0x02, 0x07 }, 2));
        }

        [Fact]
        public void ReadsInRtuWritesAndReadsBackInAscii()
        {
            using (new Device())
            {
                MdbsPort port = NewPort();
                Assert.True(port.Open());
                MdbsCtrlEventsArg a = Exchange(port, Read(40603, 3));
                Assert.True(a.NotError);
                MdbsRequest r = (MdbsRequest)a.AnswerObject;
                // The first of the three registers read from 40603 is the address 247 the requests
                // are sent to.
                Assert.Equal(247, BELE.be2u16(r.BuffAnswer, 0));
                // прибор переходит на ASCII, программа за ним
                Assert.True(Exchange(port, Write(40605, 1)).NotError);
                // The device has switched to ASCII, so the mode setting changes and the port is
                // reopened to follow it.
                Settings.Default.MdbsMode = 1;
                Assert.True(port.Open());
                a = Exchange(port, Read(40605, 1));
                Assert.True(a.NotError);
                Assert.Equal(1, BELE.be2u16(((MdbsRequest)a.AnswerObject).BuffAnswer, 0));
                // исключение Modbus: нет такого регистра
                Assert.False(Exchange(port, Read(49001, 1)).NotError);
                port.Close();
            }
        }

        [Fact]
        public void NoDeviceOrNoPortIsAnErrorNotAHang()
        {
            using (new Device(false))
            {
                MdbsPort port = NewPort();
                string mess = null;
                port.MdbsMessEvent += (s, e) => mess = e.Message;
                Assert.True(port.Open());
                DateTime t = DateTime.Now;
                Assert.False(Exchange(port, Read(40603, 1)).NotError);
                // A missing answer must end with an error event within three seconds, well inside
                // the five-second wait in Exchange.
                Assert.True((DateTime.Now - t).TotalSeconds < 3);
                Assert.Contains("не отвечает", mess);
                port.Close();
                // A send on a closed port still raises an error event rather than leaving Exchange
                // waiting.
                Assert.False(Exchange(port, Read(40603, 1)).NotError);
                Settings.Default.MdbsPort = "/dev/нет_порта";
                Assert.False(port.Open());
                Assert.Contains("не открыт", mess);
            }
        }
    }
}
