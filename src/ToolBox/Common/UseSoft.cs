/*
 * Keeps a most-recently-used list of up to ten names in UseSoft.txt beside the executable, one
 * name per line. GetList reads the file and returns an empty list when it is missing or
 * unreadable. Insert moves a name to the front and rewrites the file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace ToolBox.Common
{
    /// <summary>
    /// 保存常用产品操作
    /// </summary>
    public static class UseSoft
    {
        private static string FileName = "UseSoft.txt";
        private static string FilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, FileName);

        /// <summary>
        /// 获取列表
        /// </summary>
        /// <returns></returns>
        public static List<string> GetList()
        {
            try
            {
                if (File.Exists(FilePath))
                {
                    return File.ReadLines(FilePath).ToList();
                }
                return new List<string>();
            }
            catch
            {
                return new List<string>();
            }
        }

        /// <summary>
        /// 插入
        /// </summary>
        /// <param name="name"></param>
        public static void Insert(string name)
        {
            if (string.IsNullOrEmpty(name))
                return;
            List<string> list = GetList();
            // Removing first and then inserting at index 0 moves an existing name to the top
            // instead of duplicating it.
            list.Remove(name);
            list.Insert(0, name);
            //保留十条
            list = list.Take(10).ToList();
            try
            {
                // Write errors are swallowed, so a failed save leaves the old file in place and
                // goes unreported.
                File.WriteAllLines(FilePath, list);
            }
            catch
            {

            }
        }
    }
}
