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

        /// <summary>
        /// 在STA线程上新建并显示登录窗体,对它运行action后关闭
        /// </summary>
        public static void WithLoginForm(bool isLogout, Action<LoginForm> action)
        {
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                try
                {
                    using (LoginForm form = new LoginForm(isLogout))
                    {
                        form.Show();
                        action(form);
                    }
                }
                catch (Exception ex)
                {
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
            return (T)form.Controls[name];
        }

        /// <summary>
        /// 填写账号密码并点击登录,返回窗体上的提示
        /// </summary>
        public static string Login(this LoginForm form, string username, string password)
        {
            form.Get<TextBox>("txtUserName").Text = username;
            form.Get<TextBox>("txtPassword").Text = password;
            form.Get<Button>("btnLogin").PerformClick();
            return form.Get<Label>("lblMessage").Text;
        }
    }
}
