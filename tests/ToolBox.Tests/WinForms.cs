using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ToolBox.Tests
{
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
            main = new Thread(() => typeof(LoginForm).Assembly.EntryPoint.Invoke(null, new object[] { new[] { "runas" } }));
            main.SetApartmentState(ApartmentState.STA);
            main.Start();
            for (int i = 0; i < 200; i++)
            {
                LoginForm form = Application.OpenForms.OfType<LoginForm>().FirstOrDefault();
                if (form != null && form.IsHandleCreated)
                {
                    return form;
                }
                Thread.Sleep(50);
            }
            throw new TimeoutException("登录窗体没有打开");
        }
    }
}
