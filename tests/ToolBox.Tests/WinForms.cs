using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ToolBox.Tests
{
    /// <summary>
    /// 在另一个进程中运行登录服务替身,Dispose 时结束它
    /// </summary>
    internal class LoginServiceProcess : IDisposable
    {
        /// <summary>
        /// 替身的错误日志文件
        /// </summary>
        public static readonly string LogFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ErrorLog.txt");

        private readonly Process process;

        public LoginServiceProcess()
        {
            ProcessStartInfo start = new ProcessStartInfo("mono", "LoginService.exe");
            // mono resolves LoginService.exe against the working directory, so this must be the
            // test output folder.
            start.WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory;
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            process = Process.Start(start);
            process.StandardOutput.ReadLine(); //已启动
        }

        public void Dispose()
        {
            // WaitForExit makes sure the process is gone, freeing the address before the next test
            // starts another.
            process.Kill();
            process.WaitForExit();
        }
    }

    /// <summary>
    /// 在STA线程上运行程序和窗体
    /// </summary>
    internal static class WinForms
    {
        /// <summary>
        /// 带参数启动Program.Main,等到登录窗体打开后返回它
        /// </summary>
        public static LoginForm StartMain(out Thread main)
        {
            // The entry point is invoked through reflection with one argument, "runas". The string
            // array is wrapped in object[] because it is the single parameter.
            main = new Thread(() => typeof(LoginForm).Assembly.EntryPoint.Invoke(null, new object[] { new[] { "runas" } }));
            main.SetApartmentState(ApartmentState.STA);
            main.Start();
            // Polls up to 200 times at 50 ms, about 10 seconds.
            for (int i = 0; i < 200; i++)
            {
                LoginForm form = Application.OpenForms.OfType<LoginForm>().FirstOrDefault();
                // Control.Invoke needs a window handle, so the form is only returned once it has
                // one.
                if (form != null && form.IsHandleCreated)
                {
                    return form;
                }
                Thread.Sleep(50);
            }
            throw new TimeoutException("登录窗体没有打开");
        }

        /// <summary>
        /// 在STA线程上新建并显示登录窗体,对它运行action后关闭
        /// </summary>
        public static void WithLoginForm(bool isLogout, Action<LoginForm> action)
        {
            // 与 Program.Main 一样,SOAP 请求不等待 100-Continue
            System.Net.ServicePointManager.Expect100Continue = false;
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                try
                {
                    // The form lives only on this thread and runs no message loop. Show raises
                    // Load, so any automatic login has already run before the action starts.
                    using (LoginForm form = new LoginForm(isLogout))
                    {
                        form.Show();
                        action(form);
                    }
                }
                catch (Exception ex)
                {
                    // An exception left unhandled on this thread would end the whole test process.
                    // It is kept here and rethrown on the calling thread instead.
                    error = ex;
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (error != null)
            {
                throw new Exception(error.Message, error);
            }
        }

        /// <summary>
        /// 按名称取窗体上的控件
        /// </summary>
        public static T Get<T>(this LoginForm form, string name) where T : Control
        {
            // Looks up only the form's direct children by Name. A missing name gives null.
            return (T)form.Controls[name];
        }

        /// <summary>
        /// 填写账号密码并点击登录,返回窗体上的提示
        /// </summary>
        public static string Login(this LoginForm form, string username, string password)
        {
            form.Get<TextBox>("txtUserName").Text = username;
            form.Get<TextBox>("txtPassword").Text = password;
            // PerformClick fires only when the button can be selected, which is why WithLoginForm
            // shows the form first. It runs btnLogin_Click synchronously, so the message below is
            // already updated.
            form.Get<Button>("btnLogin").PerformClick();
            return form.Get<Label>("lblMessage").Text;
        }
    }
}
