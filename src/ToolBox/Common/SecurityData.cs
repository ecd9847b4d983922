using System;
using System.Security.Cryptography;
using System.Text;

namespace ToolBox.Common
{
    public class SecurityData
    {
        public static string RSAEncrypt(string content)
        {
            string rsaPublickey = "<RSAKeyValue><Modulus>sqJIXkojxZhKfIW3g1K+7D1pFpqfNK9EdIr1uZ2XWpF7R4KPn6G1W7ulgSFZ0nZ46ZTCjSvYPUQcYT1gG6M1eSZBSIyIAXnJO38Z7OrLL7Sc0f0RTA14EFAkPzU9BYfacP0Rn9nwSWDj/UP/EKVeRdErPys9vvKO4xBzIFxa0nM=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>\r\n";
            RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();
            rsa.FromXmlString(rsaPublickey);
            var cipherbytes = rsa.Encrypt(Encoding.UTF8.GetBytes(content), false);
            return Convert.ToBase64String(cipherbytes);

        }
        public static string RSADecrypt(string content)
        {
            string rsaPrivatekey = "<RSA_PRIVATE_KEY_XML_PLACEHOLDER>";
            RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();
            rsa.FromXmlString(rsaPrivatekey);
            var cipherbytes = rsa.Decrypt(Convert.FromBase64String(content), false);
            return Encoding.UTF8.GetString(cipherbytes);
        }
    }
}
