using System;
using System.Runtime.InteropServices;   //dll 引用
using System.Text;
using DordaVik.Variables;

namespace DordaVik.Helper
{
    class HisCallFace
    {
        /// <summary>
        /// This extern takes StringBuilder arguments, which keeps it apart from the public wrapper
        /// of the same name that takes a string.
        /// </summary>
        [DllImport("HisCallFace.dll", EntryPoint = "zjHisFunCall", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        static extern int zjHisFunCall(StringBuilder inputJson, StringBuilder outJson);

        [DllImport("HisCallFace.dll", EntryPoint = "HisCallAtten", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        static extern int HisCallAtten(string hisMsg,ref byte outMsg);

        /// <summary>
        /// 人脸调用方法
        /// </summary>
        /// <param name="inputJson"></param>
        /// <param name="outJson"></param>
        /// <returns></returns>
        public int zjHisFunCall(string inputJson, out string outJson)
        {
            outJson = "";
            try
            {
                StringBuilder inBuilder = new StringBuilder(inputJson);
                // The native call writes into this buffer, and 51200 characters is the room it is
                // given for the result.
                StringBuilder outBuilder = new StringBuilder(51200);
                int result = zjHisFunCall(inBuilder, outBuilder);
                outJson = outBuilder.ToString();
                return result;
            }
            catch (Exception ex)
            {
                // On an exception the error text becomes the output, so the finally block still
                // logs something useful and callers get -1.
                outJson = "zjHisFunCall 异常:" + ex.Message;
                return -1;
            }
            finally
            {
                // Runs on both success and failure, so every face check is logged with its input
                // and output.
                Global.writeLog("人脸验证", inputJson, outJson);
            }
        }

        /// <summary>
        /// 签名调用方法
        /// </summary>
        /// <param name="hisMsg"></param>
        /// <param name="outMsg"></param>
        /// <returns></returns>
        public int HisCallAtten(string hisMsg, out string outMsg)
        {

            outMsg = "";
            try
            {
                // The native side gets a pointer to the first byte through ref outBuffer[0], and
                // 10240 bytes is all the room it has.
                var outBuffer = new byte[10240];
                int resut = HisCallAtten(hisMsg,ref outBuffer[0]);//调用dll的方法
                // Decodes with the system's default ANSI code page, matching CharSet.Ansi on the
                // import.
                // The reply ends at the first null byte; the rest of the buffer is not part of it.
                outMsg= Encoding.Default.GetString(outBuffer, 0, outBuffer.Length).TrimEnd('\0');//转换格式
                return resut;
            }
            catch (Exception ex)
            {
                // Signature failures are logged to the encryption log, not the transaction log,
                // and -1 is returned.
                Global.writeLog_encrypt(@"签名异常" + ex.Message);
                return -1;
            }
        }
    }
}
