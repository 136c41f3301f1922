/*
 * Wraps EasyGmUtils SM2, SM3 and SM4 calls in helpers that take and return strings. One SM4 pair
 * keys the cipher with the first 16 characters of a given key and carries ciphertext as Base64.
 * The other pair derives its key from appId and appSecret and carries ciphertext as uppercase hex.
 * The JObject sign and verify build the signed text with SignUtil.getSignText and pass appSecret
 * as the signer ID, with Base64 keys and signatures.
 */
using System;
using System.Text;

using Org.BouncyCastle.Utilities.Encoders;

using DordaVik.Variables;
using Newtonsoft.Json.Linq;
/**
*国密助手工具
*/
namespace SM2Crypto.Lib
{
    internal class SMUtil
    {
        public static string encrypt(string data, string sm4Key)
        {
            // Substring throws when sm4Key is shorter than 16 characters, and any characters after
            // the 16th are ignored.
            byte[] encrypted = EasyGmUtils.sm4Encrypt(Encoding.UTF8.GetBytes(sm4Key.Substring(0, 16)), Encoding.UTF8.GetBytes(data));
            return Base64.ToBase64String(encrypted);
        }

        public static string decrypt(string data, string sm4Key)
        {
            string dataStr = Encoding.UTF8.GetString(EasyGmUtils.sm4Decrypt(Encoding.UTF8.GetBytes(sm4Key.Substring(0, 16)), Base64.Decode(data)));
            return dataStr;
        }

        public static string sign(string jsonString, string sm2key)
        {
            // Unlike the JObject overload, the JSON text is signed exactly as given rather than
            // rebuilt by SignUtil.getSignText.
            byte[] sign = EasyGmUtils.signSm3WithSm2BySM2(Encoding.UTF8.GetBytes(jsonString), Encoding.UTF8.GetBytes(""), Base64.Decode(sm2key));
            string output = Base64.ToBase64String(sign);
            return output;
        }

        /*
        * SM3 加签
        */
        public static string EncryptBySM3HASH(string plain)
        {
            byte[] data = Encoding.UTF8.GetBytes(plain);
            byte[] hash = EasyGmUtils.sm3(data);
            string strHash = Org.BouncyCastle.Utilities.Encoders.Hex.ToHexString(hash);
            return strHash;
        }


        public static bool verify(JObject jsonObject, string appSecret, string publicKey, string responseSign)
        {
            Global.writeLog("待验签串：" + SignUtil.getSignText(jsonObject, appSecret));

            byte[] data = Encoding.UTF8.GetBytes(SignUtil.getSignText(jsonObject, appSecret));
            byte[] userId = Encoding.UTF8.GetBytes(appSecret);
            byte[] publicKeyBytes = Base64.Decode(publicKey);
            byte[] responseSignBytes = Base64.Decode(responseSign);
            return EasyGmUtils.verifySm3WithSm2(data, userId, responseSignBytes, publicKeyBytes);
        }

        public static bool verify(string jsonString, string appSecret, string publicKey, string responseSign)
        {
            // Parsing lets the raw response go through the same sign-text builder as the JObject
            // overload; malformed JSON makes JObject.Parse throw before any check.
            JObject jsonObject = JObject.Parse(jsonString);
            byte[] data = Encoding.UTF8.GetBytes(SignUtil.getSignText(jsonObject, appSecret));
            byte[] userId = Encoding.UTF8.GetBytes(appSecret);
            byte[] publicKeyBytes = Base64.Decode(publicKey);
            byte[] responseSignBytes = Base64.Decode(responseSign);
            return EasyGmUtils.verifySm3WithSm2(data, userId, responseSignBytes, publicKeyBytes);
        }

        public static string sign(JObject jsonObject, string appSecret, string privateKey)
        {
            Global.writeLog("待签名串：" + SignUtil.getSignText(jsonObject, appSecret));

            byte[] data = Encoding.UTF8.GetBytes(SignUtil.getSignText(jsonObject, appSecret));
            byte[] userId = Encoding.UTF8.GetBytes(appSecret);
            byte[] privateKeyBytes = Base64.Decode(privateKey);
            string outsend = Base64.ToBase64String(EasyGmUtils.signSm3WithSm2(data, userId, privateKeyBytes));
            return outsend;
        }

        public static string encrypt(string data, string appId, string appSecret)
        {

            // appSecret is SM4-encrypted under the first 16 characters of appId, that ciphertext
            // becomes uppercase hex, and its first 16 hex characters become the key bytes; decrypt
            // repeats these steps to rebuild the key.
            byte[] encrypted = EasyGmUtils.sm4Encrypt(Encoding.UTF8.GetBytes(appId.Substring(0, 16)), Encoding.UTF8.GetBytes(appSecret));
            byte[] key = Encoding.UTF8.GetBytes(Hex.ToHexString(encrypted).ToUpper().Substring(0, 16));
            string encryptedStr = Hex.ToHexString(EasyGmUtils.sm4Encrypt(key, Encoding.UTF8.GetBytes(data))).ToUpper();
            return encryptedStr;
        }

        public static string decrypt(string data, string appId, string appSecret)
        {
            byte[] encrypted = EasyGmUtils.sm4Encrypt(Encoding.UTF8.GetBytes(appId.Substring(0, 16)), Encoding.UTF8.GetBytes(appSecret));
            byte[] key = Encoding.UTF8.GetBytes(Hex.ToHexString(encrypted).ToUpper().Substring(0, 16));
            // data must be hex text made by encrypt with the same appId and appSecret.
            string decryptedString = Encoding.UTF8.GetString(EasyGmUtils.sm4Decrypt(key, Hex.Decode(data)));
            return decryptedString;
        }
    }
}
