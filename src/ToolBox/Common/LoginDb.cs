/*
 * Keeps one remembered login in the LoginInfo table of the SQLite file lib/DB.mdb under the base
 * directory. SavePassword encrypts the password with the username plus a save timestamp as key and
 * stores that timestamp in dtime. CheckDBLogin rebuilds the same key from the row to decrypt it,
 * so both columns must stay unchanged.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Data.SQLite;

namespace ToolBox.Common
{
    /// <summary>
    /// 缓存文件的操作
    /// </summary>
    public class LoginDb
    {
        internal SQLiteDBHelper GetSQLiteDBHelper()
        {
            // A fresh helper is built on each call, and nothing is cached between methods.
            return new SQLiteDBHelper(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "lib", "DB.mdb"));
        }
        /// <summary>
        /// 获取缓存账号信息
        /// </summary>
        /// <returns></returns>
        internal Dictionary<string, string> CheckDBLogin()
        {
            SQLiteDBHelper sqlite = GetSQLiteDBHelper();
            DataTable dt = sqlite.ExecuteDataTable("select * from LoginInfo", null);
            if (dt != null && dt.Rows.Count > 0)
            {
                Dictionary<string, string> dct = new Dictionary<string, string>();
                // Only the first row is read, and SavePassword's delete-then-insert keeps at most
                // one row.
                string user = dt.Rows[0]["username"].ToString();
                string pwd = dt.Rows[0]["password"].ToString();
                // Convert.ToBoolean throws on a DBNull autologin value, and nothing here catches
                // it.
                bool auto = Convert.ToBoolean(dt.Rows[0]["autologin"]);
                string dtime = dt.Rows[0]["dtime"].ToString();
                dct["username"] = user;
                dct["password"] = AESEncryption.DecryptDES(pwd, user + dtime);
                dct["autologin"] = auto ? "1" : "0";
                return dct;
            }
            // Null, not an empty dictionary, means no login is cached.
            return null;
        }

        /// <summary>
        /// 调整自动登录状态
        /// </summary>
        /// <param name="autostatus"></param>
        /// <returns></returns>
        internal bool UpdateStatus(bool autostatus)
        {
            SQLiteDBHelper sqlite = GetSQLiteDBHelper();
            int result = sqlite.ExecuteNonQuery("update LoginInfo set autologin=@autologin", new SQLiteParameter[]{
                new SQLiteParameter("@autologin",autostatus)});
            // Updates every row, so the result is false when the table is empty.
            return result > 0;
        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="username"></param>
        /// <param name="password"></param>
        /// <param name="autologin"></param>
        internal bool SavePassword(string username, string password, bool autologin)
        {
            // A 14-digit local timestamp that is stored in dtime and forms part of the encryption
            // key.
            string dtime = DateTime.Now.ToString("yyyyMMddHHmmss");
            SQLiteDBHelper sqlite = GetSQLiteDBHelper();
            //先清空
            sqlite.ExecuteNonQuery("delete from LoginInfo", null);
            // Runs after the unconditional delete, so on success the table holds just this row.
            int result = sqlite.ExecuteNonQuery("insert into LoginInfo(username,password,autologin,dtime) " +
                               "values(@username,@password,@autologin,@dtime)", new SQLiteParameter[]{
                new SQLiteParameter("@username",username),
                new SQLiteParameter("@password",AESEncryption.EncryptDES(password,username+dtime)),
                new SQLiteParameter("@autologin",autologin),
                new SQLiteParameter("@dtime",dtime)
            });
            return result > 0;
        }
        /// <summary>
        /// 取消保存
        /// </summary>
        internal bool CancelSave()
        {
            //账号密码都为空了就不用登录了
            SQLiteDBHelper sqlite = GetSQLiteDBHelper();
            int result = sqlite.ExecuteNonQuery("delete from LoginInfo", null);
            // False when there was no saved row to delete.
            return result > 0;
        }
    }
}
