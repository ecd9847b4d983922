/*
 * Starts the Windows Forms application, makes sure it runs with administrator rights by
 * relaunching itself elevated when needed, and then shows the login form. Unhandled exceptions
 * from the UI thread and from the app domain are formatted as text and passed to WriteLog, which
 * sends them with the OS version and bitness to a remote error-log web service. Each handler and
 * helper swallows its own failures, so error reporting cannot raise a second exception. Helpers
 * for deleting and creating desktop shortcuts sit alongside.
 */
using System;
using System.Windows.Forms;
using System.Net;
using System.IO;
using System.Security.Principal;
using ToolBox;
using ToolBox.Common;
using ToolBox.LoginService;
using System.Diagnostics;
using Microsoft.Win32;

namespace ToolBox
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Turns off the HTTP Expect: 100-continue handshake for the whole process, so POSTs
            // such as the SOAP calls send their body at once instead of waiting for the server's
            // interim reply.
            System.Net.ServicePointManager.Expect100Continue = false;

            #region 绑定异常处理事件
            // Must run before any form is created; CatchException sends exceptions on the UI
            // thread to the ThreadException event instead of ending the process.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);
            // Covers exceptions from non-UI threads; the process cannot recover from these, so the
            // handler only logs them.
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
            #endregion
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            try
            {
                #region
                //判断是否为管理员身份,并询问提权
                WindowsIdentity WindowsID = WindowsIdentity.GetCurrent();
                WindowsPrincipal WindowsPal = new WindowsPrincipal(WindowsID);
                // Any command-line argument counts as an already relaunched instance. The elevated
                // copy started below gets "runas" as its argument, so it goes straight to the
                // login form even if the role check fails, and it never relaunches itself again.
                if (WindowsPal.IsInRole(WindowsBuiltInRole.Administrator) || (args != null && args.Length != 0))
                {
                    Application.Run(new LoginForm(false));
                }
                else
                {
                    // With the default shell-execute start, the runas verb asks Windows to show
                    // the elevation prompt; if the user declines, Process.Start throws and control
                    // reaches the catch below.
                    ProcessStartInfo start = new ProcessStartInfo();
                    start.FileName = Application.ExecutablePath;
                    start.Arguments = "runas";
                    start.Verb = "runas";
                    Process.Start(start);
                    // The unelevated instance ends here, so only the elevated copy keeps running.
                    Application.Exit();
                }
                #endregion
            }
            catch (Exception)
            {
                // Fallback when the role check or the relaunch throws, for example after elevation
                // is refused.
                ApplicationMant.Start(new LoginForm(false));
            }
        }
        #region 删除桌面快捷键
        static void DeleteShortcut()
        {
            try
            {
                String FilePath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                // Searches the all-users desktop rather than the current user's, including every
                // subfolder; only the first file whose path contains the fixed shortcut name is
                // deleted.
                string[] files = Directory.GetFiles("C:\\Users\\Public\\Desktop", "*.lnk", SearchOption.AllDirectories);//得到公共桌面下所有.lnk 文件的绝对路径
                foreach (string file in files)
                {
                    if (file.Contains("星芒工具箱.lnk"))
                    {
                        File.Delete(file);
                        break;
                    }
                }
            }
            catch { ;}
        }
        #endregion

        #region
        //处理未捕获的异常  
        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            try
            {
                string exceptionStr;

                Exception error = e.ExceptionObject as Exception;
                string strDateInfo = "出现应用程序未处理的异常：" + DateTime.Now.ToString() + "\r\n";
                if (error != null)
                {
                    exceptionStr = string.Format(strDateInfo + "Application UnhandledException:{0};\n\r堆栈信息:{1}", error.Message, error.StackTrace);
                }
                else
                {
                    // When ExceptionObject is not an Exception, only the event args' ToString is
                    // logged, without the timestamp.
                    exceptionStr = string.Format("Application UnhandledError:{0}", e);
                }

                WriteLog(exceptionStr);
            }
            catch
            {
            }
        }

        //处理UI线程异常  
        private static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            try
            {
                string exceptionStr;
                string strDateInfo = "出现应用程序未处理的异常：" + DateTime.Now.ToString() + "\r\n";
                Exception error = e.Exception;
                if (error != null)
                {
                    exceptionStr = string.Format(strDateInfo + "异常类型：{0}\r\n异常消息：{1}\r\n异常信息：{2}\r\n", error.GetType().Name, error.Message, error.StackTrace);
                }
                else
                {
                    exceptionStr = string.Format("应用程序线程错误:{0}", e);
                }

                WriteLog(exceptionStr);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Opens a new SOAP client for each call and closes it afterwards; network and service
        /// failures are swallowed, so logging from inside an exception handler cannot throw again.
        /// </summary>
        private static void WriteLog(string info)
        {
            try
            {
                string osinfo = "操作系统:" + Environment.OSVersion.VersionString + "; X:" + Detect32or64();
                LoginServiceSoapClient client = new LoginServiceSoapClient();
                client.ErrorLog("将军令" + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString(), info, osinfo);
                client.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 判断操作系统位数
        /// </summary>
        private static string Detect32or64()
        {
            string result;
            // Reports the bitness of the OS, not of the process, so a 32-bit build running on
            // 64-bit Windows still gives "64".
            if (Environment.Is64BitOperatingSystem)
            {
                result = "64";
            }
            else
            {
                result = "32";
            }
            return result;
        }
        #endregion
        private static void CreateLnk(string lnkPath)
        {
            try
            {
                // A file that already exists at lnkPath is left as it is, so the settings of an
                // existing shortcut are never refreshed.
                if (!File.Exists(lnkPath))
                {
                    // Creates the COM object by late binding; dynamic lets CreateShortcut be
                    // called without a compile-time reference to its class, and the result is used
                    // through the IWshShortcut interface.
                    Type shellType = Type.GetTypeFromCLSID(Guid.Parse("72C24DD5-D70A-438B-8A42-98424B88AFB8"));
                    dynamic shell = Activator.CreateInstance(shellType);
                    IWshRuntimeLibrary.IWshShortcut shortcut = shell.CreateShortcut(lnkPath);
                    shortcut.TargetPath = Application.ExecutablePath;
                    shortcut.WindowStyle = 1;
                    shortcut.Description = Application.ProductName + Application.ProductVersion;
                    // Takes the icon embedded in the executable itself.
                    shortcut.IconLocation = Application.ExecutablePath;
                    shortcut.WorkingDirectory = Application.StartupPath;
                    shortcut.Save();
                }
            }
            catch { ;}
        }
    }
}
