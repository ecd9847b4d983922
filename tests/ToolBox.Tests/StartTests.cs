/*
 * Runs the program's entry point on its own STA thread. It checks that closing the login form ends
 * the program, and that a UI-thread exception reaches the service's error log only while the
 * service runs.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using Xunit;

namespace ToolBox.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainOpensLoginFormAndEndsWhenItCloses()
        {
            Thread main;
            LoginForm form = WinForms.StartMain(out main);
            form.Invoke(new Action(form.Close));
            // Join returns false if Main is still running after 10 seconds.
            Assert.True(main.Join(10000));
        }

        [Fact]
        public void ThreadExceptionIsReportedToServiceAndQuietWithoutIt()
        {
            File.Delete(LoginServiceProcess.LogFile);
            Thread main;
            LoginForm form;
            using (new LoginServiceProcess())
            {
                form = WinForms.StartMain(out main);
                // This raises Application.ThreadException on the UI thread, the same event an
                // exception escaping a form handler would raise.
                form.Invoke(new Action(() => Application.OnThreadException(new Exception("测试崩溃"))));
            }
            string log = File.ReadAllText(LoginServiceProcess.LogFile);
            // The report names the program as 将军令 followed by the assembly version.
            Assert.Contains("将军令" + typeof(LoginForm).Assembly.GetName().Version, log);
            Assert.Contains("测试崩溃", log);
            Assert.Contains("操作系统:", log);
            // The service has stopped, so this report cannot be delivered. The form must survive
            // that, since it is closed and Main must still end.
            form.Invoke(new Action(() => Application.OnThreadException(new Exception("无服务"))));
            form.Invoke(new Action(form.Close));
            Assert.True(main.Join(10000));
            Assert.DoesNotContain("无服务", File.ReadAllText(LoginServiceProcess.LogFile));
        }
    }
}
