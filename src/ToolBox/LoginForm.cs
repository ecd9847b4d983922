using System.Windows.Forms;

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

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="isLogout">true:注销后打开,记住的账号不自动登录</param>
        public LoginForm(bool isLogout)
        {
            InitializeComponent();
            this.isLogout = isLogout;
        }
    }
}
