/*
 * Encrypts and decrypts short strings with RSA using two embedded XML key strings. RSAEncrypt
 * loads the public key, encrypts the UTF-8 bytes with PKCS#1 v1.5 padding and returns Base64;
 * passing false selects that padding over OAEP. RSADecrypt reverses each step with the matching
 * private key. A new provider is created per call, and no state is shared.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace ToolBox.Common
{
    public class SecurityData
    {
        public static string RSAEncrypt(string content)
        {
            string rsaPublickey = "<RSAKeyValue><Modulus>6brEBHOnztRKbWYCzZpSNe3zLGLZIDixppdUOeUF4LmJBt8lDLoB27N8NdQiCcZ9i4aMgYn+e0DtStXDpeuzFbzduw4KXsfYxS8yGo2DJY3j2p7A8HTTeNSD2DglVRJFNFRi9kA+l513hmHNALVGxNx8gxf1GhLmt77sTzm8alE=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>\r\n";
            RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();
            rsa.FromXmlString(rsaPublickey);
            // The whole input goes into one RSA block, so content longer than the key size allows
            // with PKCS#1 v1.5 padding makes Encrypt throw, since no chunking is done.
            var cipherbytes = rsa.Encrypt(Encoding.UTF8.GetBytes(content), false);
            return Convert.ToBase64String(cipherbytes);

        }
        public static string RSADecrypt(string content)
        {
            string rsaPrivatekey = "<RSAKeyValue><Modulus>6brEBHOnztRKbWYCzZpSNe3zLGLZIDixppdUOeUF4LmJBt8lDLoB27N8NdQiCcZ9i4aMgYn+e0DtStXDpeuzFbzduw4KXsfYxS8yGo2DJY3j2p7A8HTTeNSD2DglVRJFNFRi9kA+l513hmHNALVGxNx8gxf1GhLmt77sTzm8alE=</Modulus><Exponent>AQAB</Exponent><P>9dpT//tivkhHSCz7s2eTAQtshj8Zo5n56aV2/fH78hUN6Uz69wp4vd/vxk2OfPgtX8p6Xk5w7g+u/k64/od5uw==</P><Q>82BX5NeXpw+Jz2MLAql2oW3Asw797kT4JrVsM8CeQk3V+iyKVnESIW4Jm7P4rP53s2g+DmIzHk0kwgpI51QVYw==</Q><DP>6r681f7CGc4JwfCxpGuRAb5WsRgu8vdimKVVKMSVPGC+F7VZK+jjwOjBmScUll6hdIVwsftT+Psgq9Ge8emJYQ==</DP><DQ>jZ7qhofN/7DTCJMhvRLPrXAoSgnXSedoX14C8LqNXRfeBA4XEeYKHtnhTXGUq1YIYaWvNr9974wEb8V8VuBe8Q==</DQ><InverseQ>RnTVOJ3IZ+4SsU6cj4dd3mTlFvKWJ1elfRa1Z5lr5VXRQ/oYlSDEyET0g4Ao478GdZztrrZ2PbaLnu7V3MCYkA==</InverseQ><D>AZZIEHOslwXv/3Aq4rSCjGUyOoHtUX+xDR2H7+CzOoRn/sjzGnQE4TYFyOPI22IiphjiyVpjhPi648Ax1OWV0LOmLssr2h2lHIMwkYvr9W6SydyffAOGf4fDc254xvYMvFkX7LFpS6Pa6l8uRYQBpkWan6qsC1UeCJNI8sR4CWU=</D></RSAKeyValue>";
            RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();
            rsa.FromXmlString(rsaPrivatekey);
            // Input must be Base64 produced by RSAEncrypt, and invalid Base64 or a ciphertext from
            // another key throws.
            var cipherbytes = rsa.Decrypt(Convert.FromBase64String(content), false);
            return Encoding.UTF8.GetString(cipherbytes);
        }
    }
}
