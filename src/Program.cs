using System;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System.Security.AccessControl;

namespace NorlaTro
{
    /// <summary>
    /// Entry point and shared application state; the static fields below are read and written
    /// across the forms.
    /// </summary>
    static class Program
    {
        public static MainForm mainform;

        // Add Open Folder Access
        static bool SetAccess(string user, string folder)
        {
            // dis rights
            FileSystemAccessRule oFileSystemAccessRule_Dis;
            bool isModified_Dis;

            FileSystemAccessRule oFileSystemAccessRule;
            bool isModified;
            DirectoryInfo DirInfo = new DirectoryInfo(folder);
            DirectorySecurity DirSec = DirInfo.GetAccessControl(AccessControlSections.Access);

            // Add Dis Inherit
            oFileSystemAccessRule_Dis = new FileSystemAccessRule(user, FileSystemRights.FullControl, InheritanceFlags.None, PropagationFlags.NoPropagateInherit, AccessControlType.Allow);
            // Set replaces this user's existing allow rules on the folder, while the Add below
            // appends the inheritable rule alongside it.
            DirSec.ModifyAccessRule(AccessControlModification.Set, oFileSystemAccessRule_Dis, out isModified_Dis);
            if (!isModified_Dis) return false;

            // Add Folder Inherit
            oFileSystemAccessRule = new FileSystemAccessRule(user, FileSystemRights.FullControl, InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit, PropagationFlags.InheritOnly, AccessControlType.Allow);
            DirSec.ModifyAccessRule(AccessControlModification.Add, oFileSystemAccessRule, out isModified);
            if (!isModified) return false;

            // Nothing changes on disk until this call; a failure before it leaves permissions
            // untouched.
            DirInfo.SetAccessControl(DirSec);

            return true;
        }

        [STAThread]
        static void Main()
        {
            try
            {

                // Runs before the log folder is first created, so ErrLog made under the startup
                // path inherits this user's access; the result is ignored. Mono has no ACLs and
                // throws PlatformNotSupportedException, a standard user may not change the folder's
                // rights, and either way the start goes on without them.
                try
                {
                    SetAccess(Environment.UserName, Application.StartupPath);
                }
                catch (PlatformNotSupportedException)
                {
                }
                catch (UnauthorizedAccessException)
                {
                }

                Application.EnableVisualStyles();

                Application.SetCompatibleTextRenderingDefault(false);

                // CatchException must be set before any form is created, or Windows Forms throws.
                Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);

                // UI-thread exceptions go to the log and the application keeps running.
                Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);

                // Exceptions from other threads are only logged; the process may still end, as
                // IsTerminating records.
                AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);

                mainform = new MainForm();

                Application.Run(mainform);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString() + ex.StackTrace.ToString());
            }
            
        }

        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            writeLog("CurrentDomain_UnhandledException\nIsTerminating : " + e.IsTerminating.ToString() + "\n" + e.ExceptionObject.ToString());
        }

        static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            // e.Exception.Message is read before the null check, so the check never protects that
            // read.
            writeLog("Application_ThreadException: " + e.Exception.Message + "\n" + (e.Exception != null ? e.Exception.ToString() : null));
        }

        static void writeLog(string str)
        {
            // The log goes under the startup folder, whose access SetAccess opened, whatever the
            // current working directory.
            string folder = Path.Combine(Application.StartupPath, "ErrLog");
            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }
            // true appends, so the log keeps growing across runs.
            using (StreamWriter sw = new StreamWriter(Path.Combine(folder, "ErrLog.txt"), true))
            {
                sw.WriteLine(DateTime.Now.ToString() + "---------------------------Exception Start------------------------------");
                sw.WriteLine(str);
                sw.WriteLine("---------------------------Exception End-------------------------------");
                sw.Close();
            }
        }

        public static string tool_name = "GarbeVo SOFTWARE";

        public static string tool_version = " VERSION V2.7";

        /// <summary>
        /// which region has selected
        /// default: National(0)
        /// </summary>
        public static int region_idx = 0;

        /// <summary>
        /// which client has selected
        /// </summary>
        public static string pic_code = string.Empty;

        /// <summary>
        /// which client is logined
        /// </summary>
        public static string account_type = "Producer";

        public static string user_name = string.Empty;

        public static string password = string.Empty;

        public static string email = "user@mail.example";

        /// <summary>
        /// baud rate with periperals
        /// </summary>
        public static int baud_rate = 9600;

        public static bool dev_connected = false;

        public static string readerupdate_savepath = string.Empty;

        /// <summary>
        /// to store device infos
        /// </summary>
        public static string software_version = string.Empty;
        public static string rf_software_version = string.Empty;
        public static string bt_software_version = string.Empty;
        public static string serial_number = string.Empty;

        public static int display_format = 0;

        public static CONN_TYPE conn_type = CONN_TYPE.SP;

        public static DEVICE_TYPE device_type = DEVICE_TYPE.G100;

        public static string time_format = "dd/MM/yyyy HH:mm:ss";
    }
}
