// 登录服务的替身(stand-in):真正的登录服务器在这里无法获得。
// 它用 HttpListener 在 App.config 的客户端终结点指定的本机地址上,像 .asmx 服务一样
// 回答 SOAP 1.1,只实现程序调用的 Login 和 ErrorLog 两个方法。
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.ServiceModel.Configuration;
using System.Text;
using System.Xml.Linq;
using ToolBox.Common;

namespace LoginService
{
    static class Program
    {
        /// <summary>
        /// 账号文件,每行:uid,账号,密码
        /// </summary>
        private static readonly string AccountsFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "accounts.txt");

        /// <summary>
        /// 错误日志文件
        /// </summary>
        private static readonly string LogFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ErrorLog.txt");

        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly XNamespace Tempuri = "http://tempuri.org/";

        static void Main()
        {
            ClientSection client = (ClientSection)ConfigurationManager.GetSection("system.serviceModel/client");
            string prefix = client.Endpoints[0].Address.GetLeftPart(UriPartial.Authority) + "/";
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            Console.WriteLine("登录服务替身已启动:" + prefix);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                try
                {
                    Answer(context);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                    context.Response.StatusCode = 500;
                }
                context.Response.Close();
            }
        }

        /// <summary>
        /// 读取 SOAP 请求,调用同名方法,写回 方法名Response/方法名Result
        /// </summary>
        private static void Answer(HttpListenerContext context)
        {
            XElement call = XDocument.Load(context.Request.InputStream).Descendants(Soap + "Body").Elements().First();
            Func<string, string> arg = name => call.Elements().First(e => e.Name.LocalName == name).Value;
            string method = call.Name.LocalName;
            XElement response = new XElement(Tempuri + (method + "Response"));
            if (method == "Login")
            {
                response.Add(new XElement(Tempuri + "LoginResult", Login(arg("username"), arg("password"))));
            }
            else if (method == "ErrorLog")
            {
                ErrorLog(arg("softName"), arg("info"), arg("osinfo"));
            }
            else
            {
                throw new NotSupportedException(method);
            }
            byte[] body = Encoding.UTF8.GetBytes(new XElement(Soap + "Envelope", new XElement(Soap + "Body", response)).ToString());
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
        }

        /// <summary>
        /// 解密密码后在账号文件中查找,返回uid,找不到返回0
        /// </summary>
        private static int Login(string username, string password)
        {
            string plain = SecurityData.RSADecrypt(password);
            foreach (string line in File.ReadLines(AccountsFile))
            {
                string[] fields = line.Split(',');
                if (fields.Length == 3 && fields[1] == username && fields[2] == plain)
                {
                    return int.Parse(fields[0]);
                }
            }
            return 0;
        }

        private static void ErrorLog(string softName, string info, string osinfo)
        {
            string report = DateTime.Now + " " + softName + "\r\n" + info + "\r\n" + osinfo + "\r\n";
            File.AppendAllText(LogFile, report);
            Console.WriteLine(report);
        }
    }
}
