using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    // What the tests share: the data-service stand-in, the program's data files beside the
    // executable the program code sees, and the answering of message boxes and dialogs.
    public static class TestEnv
    {
        public static readonly string AppDir = Path.GetDirectoryName(Application.ExecutablePath);
        public static readonly List<string> Messages = new List<string>();
        static readonly Dictionary<string, Action<Form>> dialogs = new Dictionary<string, Action<Form>>();
        static Process server;
        static System.Threading.Timer watcher;

        public static void Init()
        {
            // watcher is set last, so a completed Init is not run again.
            if (watcher != null) return;
            // A window's controls touched from another thread then throw, as on Windows under a debugger.
            Control.CheckForIllegalCrossThreadCalls = true;
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            // The program finds its files beside Application.ExecutablePath, which differs from
            // the test output folder, so the data is copied there.
            CopyDir(Path.Combine(bin, "Data"), Path.Combine(AppDir, "Data"));
            File.Copy(Path.Combine(bin, "stocksList.txt"), Path.Combine(AppDir, "stocksList.txt"), true);
            File.Copy(Path.Combine(bin, "winCharts.charts"), Path.Combine(AppDir, "winCharts.charts"), true);
            int port = new Uri(ConfigurationManager.AppSettings["TalNiriDataServiceUrl"]).Port;
            server = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(bin, "DataServer.exe") + "\" " + port) { UseShellExecute = false });
            AppDomain.CurrentDomain.DomainUnload += delegate { if (!server.HasExited) server.Kill(); };
            // The tests wait until the data server accepts connections on the configured port
            // before using it.
            WaitFor(delegate { try { new TcpClient("127.0.0.1", port).Close(); return true; } catch (SocketException) { return false; } });
            // The timer runs Answer on a pool thread every 100 ms.
            watcher = new System.Threading.Timer(Answer, null, 100, 100);
        }

        static void CopyDir(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (string f in Directory.GetFiles(from)) File.Copy(f, Path.Combine(to, Path.GetFileName(f)), true);
            foreach (string d in Directory.GetDirectories(from)) CopyDir(d, Path.Combine(to, Path.GetFileName(d)));
        }

        // Runs the given answer on the next open form of that type name; message boxes are closed,
        // unless an answer for "MessageBoxForm" is waiting, and their text kept in Messages once closed.
        public static void OnDialog(string typeName, Action<Form> answer)
        {
            lock (dialogs) dialogs[typeName] = answer;
        }

        static void Answer(object state)
        {
            List<Form> forms = new List<Form>();
            // The open-form list can change while it is being walked from the timer thread. That
            // tick is then skipped.
            try { foreach (Form f in Application.OpenForms) forms.Add(f); } catch (InvalidOperationException) { return; }
            foreach (Form f in forms)
            {
                if (!f.Visible) continue;
                Action<Form> answer = null;
                lock (dialogs)
                {
                    // The answer is removed once taken, so it serves a single form.
                    if (dialogs.TryGetValue(f.GetType().Name, out answer)) dialogs.Remove(f.GetType().Name);
                }
                if (f.GetType().Name == "MessageBoxForm")
                {
                    // Kept once the box is gone: while it is open Mono ignores Close() on the forms it disabled.
                    string text = (string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                    Action<Form> reply = answer ?? delegate(Form m) { m.Close(); };
                    answer = delegate(Form m) { m.HandleDestroyed += delegate { lock (Messages) Messages.Add(text); }; reply(m); };
                }
                // BeginInvoke runs the answer on the form's own thread. A direct call would throw,
                // since cross-thread checks are on.
                if (answer != null) f.BeginInvoke((MethodInvoker)delegate { answer(f); });
            }
        }

        public static bool WaitFor(Func<bool> done, int ms = 15000)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (sw.ElapsedMilliseconds < ms)
            {
                // Pumping messages here lets answers posted by BeginInvoke, and the program's own
                // posts, run while a test waits.
                Application.DoEvents();
                if (done()) return true;
                Thread.Sleep(20);
            }
            return false;
        }

        public static T Field<T>(object o, string name)
        {
            // For an unknown name GetField returns null and this throws NullReferenceException.
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
        }

        public static void Call(object o, string name, params object[] args)
        {
            // Exceptions from the invoked method arrive wrapped in TargetInvocationException.
            o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(o, args);
        }
    }
}
