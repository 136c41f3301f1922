/*
 * Wraps the SMUtil SM2 signing, SM4 encryption and decryption, and SM3 digest calls. The keys come
 * from Global.inf. Failures come back as a message string in place of the result, with no
 * exception thrown. A caller can only tell success from failure by the returned text.
 */
using System;
using System.Windows.Forms;
using DordaVik.Variables;

namespace DordaVik.Common
{
    class FensaVoEncrypt
    {
        /// <summary>
        /// These field initializers copy both keys when the instance is created, so later
        /// reassignments in Global.inf are not seen by an existing instance.
        /// </summary>
        string sm2key = Global.inf.sm2key;
        string sm4key = Global.inf.sm4key;
        /// <summary>

        /// 数字签名

        /// </summary>

        /// <param name="plain">待签名内容</param>

        /// <returns>返回数字签名值</returns>

        public string Signature(string plain)
        {

            string result = "";
             try

             {

                 result = SM2Crypto.Lib.SMUtil.sign(plain, sm2key);   //签名
                 return result;

             }
             catch (Exception e)
             {

                 // The error text is returned where a signature is expected and is not logged.
                 return "签名异常：" + e.Message;

             }


        }

        /// <summary>

        /// 加密 将明文通过sm4密钥进行加密

        /// </summary>

        /// <param name="plain">待加密内容</param>

        /// <returns>返回加密值 字符串格式</returns>

        public string Encrypt(string plain)

        {

             try

             {
                 string cipher = SM2Crypto.Lib.SMUtil.encrypt(plain, sm4key);   //加密数据
                 // The ciphertext is logged on every successful call.
                 Global.writeLog_encrypt("Encrypt_encryptData:" + cipher);
                return cipher;

             }

             catch (Exception e)

             {
                Global.writeLog_encrypt("加密异常" + e.Message);
                return "加密异常：" + e.Message;

             }


        }

        /// <summary>

        /// 解密 将密文通过sm4密钥解密

        /// </summary>

        /// <param name="cipher">待解密内容</param>

        /// <returns>返回解密值 字符串格式</returns>

        public string Decrypt(string cipher)

        {
            // Null or empty input shows a message box and returns an empty string without reaching
            // the decryption library.
            if(string.IsNullOrEmpty(cipher) )
            {
                MessageBox.Show("密文传入为空");
                return "";
            }

             try

             {
                 string decryptData = SM2Crypto.Lib.SMUtil.decrypt(cipher, sm4key);    //解密数据
                 // Only the incoming cipher is logged, never the decrypted plaintext. It is logged
                 // only after decryption succeeds.
                 Global.writeLog_encrypt("Decrypt_cipher:" + cipher);
                 return decryptData;

             }

             catch (Exception e)
             {
                Global.writeLog_encrypt("解密异常" + e.Message);
                return "解密异常：" + e.Message;

             }


        }

        /// <summary>

        /// 摘要计算

        /// </summary>

        /// <param name="plain">计算摘要的原文</param>

        /// <returns>运行摘要之后的字符串</returns>

        public static string EncryptBySM3HASH(string plain)
        {

             try

             {

                 // The digest uses no key, which is why this method is static and needs no
                 // instance.
                 string cipher = SM2Crypto.Lib.SMUtil.EncryptBySM3HASH(plain);  //摘要计算
                 return cipher;

             }

             catch (Exception e)

             {

                 Global.writeLog_encrypt("SM3加密异常：" + e.Message);
                 return "SM3加密异常：" + e.Message;

             }

        }
    }
}
