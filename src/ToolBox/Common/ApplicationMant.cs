using System.Windows.Forms;

namespace ToolBox.Common
{
    /// <summary>
    /// 应用程序管理
    /// </summary>
    public static class ApplicationMant
    {
        /// <summary>
        /// 以指定窗体为主窗体运行应用程序
        /// </summary>
        /// <param name="form">主窗体</param>
        public static void Start(Form form)
        {
            Application.Run(form);
        }
    }
}
