/*
 * Gives each test its own linked pair of pseudo-terminals via socat, optionally runs a Python
 * controller stub on the dev end, and points the shared Settings.Default Modbus port, address and
 * timing, and PathName at the host end and a fresh temp directory. Static helpers pump the window
 * message loop until a condition holds, and reach non-public instance fields and methods by
 * reflection. Test parallelization is disabled for the whole assembly.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using TTR01U21.Properties;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TTR01U21.Tests
{
    // Своя пара pty и своя заглушка контроллера на тест (или никого на том конце)
    sealed class Device : IDisposable
    {
        public readonly string Port;
        readonly Process socat, stub;

        public Device(bool answer = true)
        {
            string dir = Path.Combine(Path.GetTempPath(), "ttr01t" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(dir);
            socat = Process.Start("socat", $"pty,raw,echo=0,link={dir}/dev pty,raw,echo=0,link={dir}/host");
            Port = dir + "/host";
            // Polls up to 50 × 100 ms = 5 s for socat to create the host link; construction
            // continues even if it never appears.
            for (int i = 0; i < 50 && !File.Exists(Port); i++) Thread.Sleep(100);
            if (answer)
            {
                stub = Process.Start(new ProcessStartInfo("python3", $"{Root}/stubs/ttr01a.py {dir}/dev") { UseShellExecute = false });
                Thread.Sleep(700);
            }
            Settings s = Settings.Default;
            s.MdbsPort = Port;
            s.MdbsAddr = 247;
            s.MdbsMode = 0;
            s.MdbsBode = 115200;
            s.MdbsStop = 1;
            s.MdbsTout = 1;
            s.PathName = dir;
        }

        public static string Root
        {
            get
            {
                string d = AppDomain.CurrentDomain.BaseDirectory;
                while (!Directory.Exists(Path.Combine(d, "stubs"))) d = Path.GetDirectoryName(d);
                return d;
            }
        }

        public void Dispose()
        {
            // Stub is null when answer was false; the null check skips it.
            foreach (Process p in new[] { stub, socat })
                if (p != null && !p.HasExited) p.Kill();
        }

        // Обработка сообщений окна, пока условие не выполнится
        public static void Wait(Func<bool> done, int ms = 10000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (!done() && DateTime.Now < end)
            {
                // Lets form timers and handlers run on this thread between 5 ms polls; the final
                // Assert fails the test on timeout.
                Application.DoEvents();
                Thread.Sleep(5);
            }
            Assert.True(done());
        }

        public static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
        }

        public static void Set(object o, string name, object value)
        {
            o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).SetValue(o, value);
        }

        public static void Call(object o, string name, params object[] args)
        {
            o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(o, args);
        }
    }
}
