/*
 * Holds process-wide static state and writes timestamped log entries. Each writer builds the
 * folder from curEvt.path plus \Log and a per-day file name whose suffix sets the category (_YB,
 * _Encrypt or _iris). It then creates a Log object for that file and writes a header line followed
 * by the content. curEvt must be assigned before any log call. IsNeedEncrypt only looks up a
 * function code in a fixed list.
 */
using System;
using System.Collections.Generic;
using DordaVik.Common;
namespace DordaVik.Variables
{
    public static class Global
    {
        /// <summary>
        /// These fields are static and unsynchronized, so every caller in the process shares the
        /// same values.
        /// </summary>
        public static IrisConfigue hisConfig;
        public static IrisConfigue insuConfig;
        public static InterfaceInfo inf;
        public static Patients pat;
        public static currentEnvironment curEvt;
        public static User user;
        public static string businessType;
        public static Settlements settl;
        public static void writeLog(string content)
        {
            // The path is joined with a literal backslash, so a path of C:\App gives C:\App\Log.
            string logFolder = curEvt.path + @"\Log";
            // The yyyy-MM-dd prefix starts a new file each calendar day, and the three-argument
            // writeLog uses the same file.
            string logFileName = DateTime.Now.ToString("yyyy-MM-dd") + "_YB.Log";
            Log log = new Log(logFolder, logFileName);
            // The ffff part of the timestamp adds ten-thousandths of a second, so two entries
            // within one second can be told apart.
            string loginfo = "**********" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ffff") + "***********\r\n";
            log.Write(loginfo + content);
        }
        /// <summary>
        /// Same layout as writeLog but goes to _Encrypt.Log; HisCallAtten writes its exceptions
        /// here.
        /// </summary>
        public static void writeLog_encrypt(string content)
        {
            string logFolder = curEvt.path + @"\Log";
            string logFileName = DateTime.Now.ToString("yyyy-MM-dd") + "_Encrypt.Log";
            Log log = new Log(logFolder, logFileName);
            string loginfo = "**********" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ffff") + "***********\r\n";
            log.Write(loginfo + content);
        }
        // 由于加密算法执行耗时，为了不影响总体性能，不对以下与算法无关的接口进行加密
        public static bool IsNeedEncrypt(string funNO)
        {
            // The list is rebuilt on every call, and matching is exact and case-sensitive, so
            // 2101A matches but 2101a does not.
            List<string> notEncryptedInterface = new List<string>() 
            {
                // 系统管理
                "10000", "9001", "9002",
                // 挂号管理
                "1101",
                // 门诊处方
                "1201",
                // 医保基础信息 
                "2001","2101","2101A", "2102","2102A", "2103","2201", "2202","2203","2203A","2204", "2205",
                "2206", "2207", "2208", "2301", "2302", "2303", "2304", "2305","2401", "2402", "2403" , "2404" , "2405",
                "2501", "2501A","2502","2503","2504","2505", "2506", "2601", "3101", "3102", "5101" , "5102",
                "5201" , "5202" , "5203" , "5204" , "5205" , "5206" , "5301" , "5302" , "5303" , "5304",
                "5401" , "5402" ,"1160","5260","3261","5261", "1161"
            };
            // Returns true only when funNO equals one of the listed codes; a null code gives
            // false.
            return notEncryptedInterface.Contains(funNO);
        }

        /// <summary>
        /// HisCallFace.zjHisFunCall calls this from its finally block, so every face call is
        /// logged, even one that threw.
        /// </summary>
        public static void writeLog(string tradeName, string inParam, string outParam)
        {
            string logFolder = curEvt.path + @"\Log";
            string logFileName = DateTime.Now.ToString("yyyy-MM-dd") + "_YB.Log";
            Log log = new Log(logFolder, logFileName);

            string loginfo = "****************************交易开始(" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ffff") + ")****************************\r\n";
            loginfo += "交易名称：" + tradeName + "\r\n";
            loginfo += "交易入参：\t" + inParam + "\r\n";
            loginfo += "交易出参：\t" + outParam + "\r\n";
            log.Write(loginfo);
        }
        public static void writeLog_Iris(string content)
        {
            string logFolder = curEvt.path + @"\Log";
            string logFileName = DateTime.Now.ToString("yyyy-MM-dd") + "_iris.Log";
            Log log = new Log(logFolder, logFileName);
            string loginfo = "**********" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ffff") + "***********\r\n";
            log.Write(loginfo + content);
        }
        /// <summary>
        /// Same block layout as the three-argument writeLog, but written to the _iris.Log file.
        /// </summary>
        public static void writeLog_Iris(string tradeName, string inParam, string outParam)
        {
            string logFolder = curEvt.path + @"\Log";
            string logFileName = DateTime.Now.ToString("yyyy-MM-dd") + "_iris.Log";
            Log log = new Log(logFolder, logFileName);

            string loginfo = "****************************交易开始(" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ffff") + ")****************************\r\n";
            loginfo += "交易名称：" + tradeName + "\r\n";
            loginfo += "交易入参：\t" + inParam + "\r\n";
            loginfo += "交易出参：\t" + outParam + "\r\n";
            log.Write(loginfo);
        }
    }
}
