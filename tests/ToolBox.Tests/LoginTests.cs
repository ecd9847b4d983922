using System;
using System.Windows.Forms;
using ToolBox.Common;
using Xunit;

namespace ToolBox.Tests
{
    public class LoginTests : IDisposable
    {
        public LoginTests()
        {
            new LoginDb().CancelSave();
        }

        public void Dispose()
        {
            new LoginDb().CancelSave();
        }

        [Fact]
        public void RightPasswordLogsInAndWrongOneIsRefused()
        {
            // User is static and other tests set it, so it is reset to see what this test changes.
            User.uid = 0;
            User.Wangwang = null;
            using (new LoginServiceProcess())
            {
                WinForms.WithLoginForm(false, form =>
                {
                    Assert.Equal("账号或密码错误", form.Login("测试用户", "123456"));
                    Assert.Equal(0, User.uid);
                    Assert.Null(User.Wangwang);
                    // The success message contains the user name, so only containment is checked.
                    Assert.Contains("测试用户", form.Login("测试用户", "654321"));
                });
            }
            // These are checked after the service has stopped, showing the values outlive the
            // form.
            Assert.Equal(1002, User.uid);
            Assert.Equal("测试用户", User.Wangwang);
        }

        [Fact]
        public void EmptyFieldGivesMessageWithoutCallingService()
        {
            // 没有服务在监听:一旦调用服务就会抛出异常
            WinForms.WithLoginForm(false, form =>
            {
                Assert.Equal("请输入账号和密码", form.Login("admin", ""));
                Assert.Equal("请输入账号和密码", form.Login("", "123456"));
            });
        }

        [Fact]
        public void RememberedAccountLogsInByItselfUnlessOpenedAfterLogout()
        {
            using (new LoginServiceProcess())
            {
                LogInRemembered(true);
                // The stored password must not be the plain text that was typed.
                Assert.DoesNotContain("123456", (string)new LoginDb().GetSQLiteDBHelper().ExecuteDataTable("select password from LoginInfo", null).Rows[0]["password"]);
                User.uid = 0;
                // Not opened after logout and auto-login is remembered, so Load logs in by itself
                // during Show and sets uid to 1001.
                WinForms.WithLoginForm(false, form => AssertFilled(form, true));
                Assert.Equal(1001, User.uid);
                User.uid = 0;
                // Opened after logout, the fields are still filled, but no login happens and uid
                // stays 0.
                WinForms.WithLoginForm(true, form => AssertFilled(form, true));
                Assert.Equal(0, User.uid);
            }
        }

        [Fact]
        public void UncheckingAutoLoginOnlyFillsTheNextWindow()
        {
            using (new LoginServiceProcess())
            {
                LogInRemembered(true);
                // Unchecking fires CheckedChanged, which stores the new status without a login.
                WinForms.WithLoginForm(true, form => form.Get<CheckBox>("chkAutoLogin").Checked = false);
                User.uid = 0;
                WinForms.WithLoginForm(false, form => AssertFilled(form, false));
                Assert.Equal(0, User.uid);
            }
        }

        [Fact]
        public void LoginWithRememberUncheckedForgetsTheAccount()
        {
            using (new LoginServiceProcess())
            {
                LogInRemembered(false);
                WinForms.WithLoginForm(false, form =>
                {
                    form.Get<CheckBox>("chkRemember").Checked = false;
                    // A successful login with remember unchecked calls CancelSave.
                    form.Login("admin", "123456");
                });
            }
            // The service is stopped by now. That is harmless because nothing is remembered, so
            // Load neither fills the fields nor logs in.
            WinForms.WithLoginForm(false, form => Assert.Equal("", form.Get<TextBox>("txtUserName").Text));
        }

        private static void LogInRemembered(bool autoLogin)
        {
            WinForms.WithLoginForm(false, form =>
            {
                form.Get<CheckBox>("chkRemember").Checked = true;
                form.Get<CheckBox>("chkAutoLogin").Checked = autoLogin;
                form.Login("admin", "123456");
            });
        }

        private static void AssertFilled(LoginForm form, bool autoLogin)
        {
            Assert.Equal("admin", form.Get<TextBox>("txtUserName").Text);
            Assert.Equal("123456", form.Get<TextBox>("txtPassword").Text);
            Assert.True(form.Get<CheckBox>("chkRemember").Checked);
            Assert.Equal(autoLogin, form.Get<CheckBox>("chkAutoLogin").Checked);
        }
    }
}
