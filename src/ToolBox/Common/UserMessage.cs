/*
 * Window message numbers: WM_SHOWFORM is a private message at WM_USER (0x0400) + 101, which is
 * 0x0465, and the others are standard mouse messages.
 */
namespace ToolBox.Common
{
    /// <summary>
    /// 自定义消息常量。
    /// </summary>
    internal class UserMessage
    {
        public const int USER = 0x0400;
        public const int WM_SHOWFORM = USER + 101;
        public const int WM_LBUTTONDBLCLK = 0x0203;// 双击左键
        public const int WM_RBUTTONDOWN = 0x0204;  // 按下右键
    }
}
