using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace NorlaTro.Tests
{
    /// <summary>
    /// The program as a user starts it: Program.Main on its own UI thread in a new working folder,
    /// with the stand-ins a test asks for. Forms are found among the open ones and driven through
    /// their controls' names.
    /// </summary>
    sealed class App : IDisposable
    {
        private static readonly string Bin = Path.GetDirectoryName(typeof(App).Assembly.Location);
        public static readonly string Root = find_root(Bin);
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "garbevo-" + Guid.NewGuid().ToString("N"));
        private Thread ui;
        private Process reader, web;

        public App()
        {
            Directory.CreateDirectory(Dir);
            File.Copy(Path.Combine(Bin, "QM100_Config.ini"), ini_path);
            Environment.CurrentDirectory = Dir;
            // A new process would start with these values.
            Program.dev_connected = false;
            Program.conn_type = CONN_TYPE.SP;
            Program.software_version = Program.rf_software_version = Program.bt_software_version = Program.serial_number = string.Empty;
            Program.time_format = "dd/MM/yyyy HH:mm:ss";
            Program.region_idx = 0;
        }

        public string ini_path { get { return Path.Combine(Dir, "QM100_Config.ini"); } }

        private static string find_root(string dir)
        {
            while (!File.Exists(Path.Combine(dir, "stubs", "reader.py")))
            {
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            }
            return dir;
        }

        /// <summary>
        /// The reader stand-in, on the links named ("cable", "bt" or "cable,bt").
        /// </summary>
        public App with_reader(int baud, string links = "cable", string data = null)
        {
            reader = run("python3", string.Format("stubs/reader.py --baud {0} --links {1}{2}", baud, links, data == null ? "" : " --data " + data));
            reader.StandardOutput.ReadLine();
            return this;
        }

        /// <summary>
        /// The update website over folder (stubs/www unless named), and UpdateUrl pointing at it.
        /// </summary>
        public App with_website(string folder = null)
        {
            int port = free_port();
            web = run("python3", string.Format("-m http.server --bind 127.0.0.1 {0} --directory {1}", port, folder ?? Path.Combine(Root, "stubs", "www")));
            wait_until(() => { try { using (new TcpClient("127.0.0.1", port)) return true; } catch (SocketException) { return false; } });
            return with_update_url("http://127.0.0.1:" + port);
        }

        public App with_update_url(string url)
        {
            new Ini(ini_path).WriteValue("Settings", "UpdateUrl", url);
            return this;
        }

        public static int free_port()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private static Process run(string file, string args)
        {
            ProcessStartInfo info = new ProcessStartInfo(file, args) { WorkingDirectory = Root, UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            return Process.Start(info);
        }

        /// <summary>
        /// Runs Program.Main and waits for the main window.
        /// </summary>
        public App start()
        {
            Program.mainform = null;
            ui = new Thread(() => typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null));
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            wait_until(() => Program.mainform != null && Program.mainform.IsHandleCreated);
            return this;
        }

        public bool ended(int ms)
        {
            return ui.Join(ms);
        }

        /// <summary>
        /// Starts the program and closes the connection dialog once its scan has ended.
        /// </summary>
        public MainForm start_connected()
        {
            start();
            SP_Conn conn = form<SP_Conn>();
            wait_until(() => text(conn, "RTB_TIP").Contains("Connected to Reader"));
            click(conn, "BTN_OFFLINE");
            wait_until(() => !conn.Visible);
            return Program.mainform;
        }

        public static T form<T>(Func<T, bool> also = null) where T : Form
        {
            T found = null;
            wait_until(() =>
            {
                try
                {
                    found = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && (also == null || also(f)));
                }
                catch (InvalidOperationException)
                {
                }
                return found != null;
            });
            return found;
        }

        /// <summary>
        /// The message box that shows text, answered with the named button; it returns once the
        /// box has closed, since Mono's outer message loop misses a close that comes while a
        /// modal one is ending.
        /// </summary>
        public static void answer(string text_part, string button = "BTN_OK_MESSAGEBOXFORM")
        {
            NewMessageBox box = form<NewMessageBox>(f => text(f, "LB_TEXT").Contains(text_part));
            click(box, button);
            wait_until(() => box.IsDisposed || !box.Visible);
        }

        /// <summary>
        /// Mono's file and folder dialogs are forms too: the file name goes into the editable
        /// combo box, and the dialog's accept button, or Cancel, is clicked.
        /// </summary>
        public static void choose_file(string file_name, bool cancel = false)
        {
            Form dialog = form<Form>(f => f.GetType().Name == "DialogForm");
            on(dialog, () =>
            {
                if (file_name != null)
                {
                    all<ComboBox>(dialog).First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file_name;
                }
                all<Button>(dialog).First(b => (cancel ? new[] { "Cancel" } : new[] { "Save", "Open", "OK" }).Contains(b.Text.Replace("&", ""))).PerformClick();
                return true;
            });
        }

        private static System.Collections.Generic.IEnumerable<T> all<T>(Control parent) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                if (c is T)
                {
                    yield return (T)c;
                }
                foreach (T inner in all<T>(c))
                {
                    yield return inner;
                }
            }
        }

        public static T control<T>(Form f, string name) where T : Control
        {
            return (T)f.Controls.Find(name, true)[0];
        }

        public static string text(Form f, string name)
        {
            return on(f, () => control<Control>(f, name).Text);
        }

        public static bool enabled(Form f, string name)
        {
            return on(f, () => control<Control>(f, name).Enabled);
        }

        /// <summary>
        /// Clicks as a user would: on the form's own thread, without waiting for what it opens.
        /// </summary>
        public static void click(Form f, string name)
        {
            wait_until(() => enabled(f, name));
            f.BeginInvoke(new MethodInvoker(() => control<Button>(f, name).PerformClick()));
        }

        public static T on<T>(Form f, Func<T> fn)
        {
            return (T)f.Invoke(fn);
        }

        public static void wait_until(Func<bool> condition, int ms = 30000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > ms)
                {
                    throw new TimeoutException("condition not met in time");
                }
                Thread.Sleep(50);
            }
        }

        public void Dispose()
        {
            if (ui != null && ui.IsAlive && Program.mainform.IsHandleCreated)
            {
                Program.mainform.BeginInvoke(new MethodInvoker(Program.mainform.Close));
                ui.Join(10000);
            }
            foreach (Process p in new[] { reader, web })
            {
                if (p != null && !p.HasExited)
                {
                    Process.Start("kill", p.Id.ToString()).WaitForExit();
                    p.WaitForExit(5000);
                }
            }
            Environment.CurrentDirectory = Root;
        }
    }
}
