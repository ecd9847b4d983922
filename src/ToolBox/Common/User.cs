namespace ToolBox.Common
{
    /// <summary>
    /// Static members hold one current user for the whole process.
    /// </summary>
    public class User
    {
        /// <summary>
        /// 唯一ID
        /// </summary>
        public static int uid { get; set; }

        /// <summary>
        /// 旺旺名
        /// </summary>
        public static string Wangwang { get; set; }
    }
}
