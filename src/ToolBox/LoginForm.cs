/*
 * Runs the login window. On load it fills the fields from the account LoginDb remembered and may
 * log in by itself. The button sends the account and an RSA-encrypted password to the SOAP login
 * service. A non-zero uid from the service goes into the static User class, and the account is
 * then saved or forgotten according to the remember box. isLogout is fixed at construction and
 * only stops the automatic login; the fields are still filled.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ToolBox.Common;
using ToolBox.LoginService;

namespace ToolBox
{
    /// <summary>
    /// 登录窗体
    /// </summary>
    public partial class LoginForm : Form
    {
        /// <summary>
        /// 是否注销后打开(注销后不自动登录)
        /// </summary>
        private bool isLogout;

        private LoginDb loginDb = new LoginDb();

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="isLogout">true:注销后打开,记住的账号不自动登录</param>
        public LoginForm(bool isLogout)
        {
            InitializeComponent();
            this.isLogout = isLogout;
        }

        /// <summary>
        /// 读取记住的账号,设置了自动登录且不是注销后打开时直接登录
        /// </summary>
        private void LoginForm_Load(object sender, EventArgs e)
        {
            // Null means no account is remembered, so the fields stay empty and the boxes stay
            // unchecked.
            Dictionary<string, string> dct = loginDb.CheckDBLogin();
            if (dct == null)
            {
                return;
            }
            txtUserName.Text = dct["username"];
            txtPassword.Text = dct["password"];
            chkRemember.Checked = true;
            // Setting Checked here fires chkAutoLogin_CheckedChanged when the value changes, which
            // writes the same status back through UpdateStatus.
            chkAutoLogin.Checked = dct["autologin"] == "1";
            if (chkAutoLogin.Checked && !isLogout)
            {
                Login();
            }
        }

        private void chkAutoLogin_CheckedChanged(object sender, EventArgs e)
        {
            // Runs on every toggle, even in a window opened after logout and without logging in.
            // So unchecking the box alone stops the next window from logging in by itself.
            loginDb.UpdateStatus(chkAutoLogin.Checked);
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            Login();
        }

        /// <summary>
        /// 登录:账号和加密后的密码交给登录服务,服务返回用户ID,0为登录失败
        /// </summary>
        private void Login()
        {
            string username = txtUserName.Text;
            string password = txtPassword.Text;
            if (string.IsNullOrEmpty(username) || string.IsNullOrEmpty(password))
            {
                lblMessage.Text = "请输入账号和密码";
                return;
            }
            LoginServiceSoapClient client = new LoginServiceSoapClient();
            // The call is synchronous on the UI thread and nothing here catches its exceptions. If
            // the service is unreachable, the exception leaves the click handler.
            int uid = client.Login(username, SecurityData.RSAEncrypt(password));
            if (uid == 0)
            {
                lblMessage.Text = "账号或密码错误";
                return;
            }
            // This is set before the remember choice is handled, so it stays set even if saving
            // fails.
            User.uid = uid;
            User.Wangwang = username;
            if (chkRemember.Checked)
            {
                // Receives the password as typed, not the RSA form sent to the service.
                loginDb.SavePassword(username, password, chkAutoLogin.Checked);
            }
            else
            {
                loginDb.CancelSave();
            }
            lblMessage.Text = "登录成功，当前用户：" + username;
        }
    }
}
