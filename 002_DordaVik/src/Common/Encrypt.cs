/*
 * Computes an HMAC-SHA1 digest of a text under a key and returns the 20-byte result as Base64. The
 * three static methods differ only in how the key and text strings become bytes.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace DordaVik.Common
{
    class Encrypt
    {
        public static string ToBase64hmac(string strText, string strKey)
        {
            //以sha1加密方式创建key
            HMACSHA1 hmacsha1 = new HMACSHA1(Encoding.UTF8.GetBytes(strKey));
            //加密Byte
            byte[] bytes = hmacsha1.ComputeHash(Encoding.UTF8.GetBytes(strText));
            //把Byte[]加密后转换成字符串
            return Convert.ToBase64String(bytes);
        }

        public static string HMACSHA1Text(string EncryptText, string EncryptKey)
        {
            ////HMACSHA1加密
            System.Text.ASCIIEncoding ascii = new System.Text.ASCIIEncoding();
            // ASCII encoding turns every non-ASCII character into '?'. For text or keys outside
            // ASCII, this result therefore differs from the two UTF-8 variants.
            byte[] keyBytes = ascii.GetBytes(EncryptKey);
            HMACSHA1 hmacsha1 = new HMACSHA1(keyBytes);
            byte[] dataBytes = ascii.GetBytes(EncryptText);
            byte[] bytes = hmacsha1.ComputeHash(dataBytes);
            return Convert.ToBase64String(bytes);
        }
        public static string HMACSHA1Text2(string EncryptText, string EncryptKey)
        {
            //HMACSHA1加密
            HMACSHA1 myhmacsha1 = new HMACSHA1();
            // Assigning Key after the parameterless constructor replaces its random key, so this
            // gives the same output as ToBase64hmac.
            myhmacsha1.Key = System.Text.Encoding.UTF8.GetBytes(EncryptKey);
            byte[] byteText = System.Text.Encoding.UTF8.GetBytes(EncryptText);
            byte[] bytes = myhmacsha1.ComputeHash(byteText);
            return Convert.ToBase64String(bytes);
        }
    }



}
