/*
 * Holds the settings of the directory download program. Init first reads the HIS and INSU sections
 * of INSUConfigure.ini in the program directory into Global.hisConfig and Global.insuConfig. It
 * then parses the JSON passed in for the hospital, interface, operator and area settings. Most
 * properties here store nothing themselves: they read and write through to Global.inf, Global.user
 * and Global.insuConfig. A value set through this class is therefore the same value that other
 * code reads from Global.
 */
using System;
using Newtonsoft.Json.Linq;
using DordaVik.Common;
using DordaVik.Variables;

namespace DordaVik
{
    /// <summary>
    /// 目录下载程序的全局变量；与 InsuBusiness 的 Global 共用同一份接口、用户、IRIS 配置
    /// </summary>
    public static class GlobalVariables
    {
        public static int interfaceDr_Download;
        /// <summary>
        /// These two names are plain fields, unlike the properties below, so Init also copies them
        /// into Global.inf.hospitalName and Global.user.name for code that reads Global.
        /// </summary>
        public static string hospitalName;
        public static string operatorName;

        public static string hospitalNO { get { return Global.inf.hospitalNO; } set { Global.inf.hospitalNO = value; } }
        public static int hospitalDr { get { return Global.inf.hospitalDr; } set { Global.inf.hospitalDr = value; } }
        public static string interfaceNO { get { return Global.inf.interfaceID; } set { Global.inf.interfaceID = value; } }
        public static int interfaceDr { get { return Global.inf.interfaceDr; } set { Global.inf.interfaceDr = value; } }
        public static string centerURL { get { return Global.inf.centerURL; } set { Global.inf.centerURL = value; } }
        public static string businessDllName { get { return Global.inf.dllName; } set { Global.inf.dllName = value; } }
        public static string patientMedInsuAreaCode { get { return Global.inf.areaCode; } set { Global.inf.areaCode = value; } }
        public static string operatorNO { get { return Global.user.ID; } set { Global.user.ID = value; } }
        /// <summary>
        /// The three IRIS properties have no setter; they only change when Init reads the INSU
        /// section of the ini file.
        /// </summary>
        public static string irisServiceIP { get { return Global.insuConfig.ip; } }
        public static string irisServiceURL { get { return Global.insuConfig.url; } }
        public static string irisServiceAuthorization { get { return Global.insuConfig.authorization; } }

        /// <summary>
        /// 初始化：读取程序目录下的 INSUConfigure.ini 及传入的医院、接口、操作员配置
        /// </summary>
        public static void Init(string json)
        {
            // Trailing slashes and backslashes are trimmed so that appending "\\INSUConfigure.ini"
            // leaves a single separator, e.g. "C:\App\" becomes "C:\App" and the file is
            // "C:\App\INSUConfigure.ini".
            Global.curEvt.path = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/');
            IniFile inif = new IniFile(Global.curEvt.path + "\\INSUConfigure.ini");
            Global.hisConfig.ip = inif.ReadValue("HIS", "ip");
            Global.hisConfig.url = inif.ReadValue("HIS", "url");
            Global.hisConfig.authorization = inif.ReadValue("HIS", "authorization");
            Global.insuConfig.ip = inif.ReadValue("INSU", "ip");
            Global.insuConfig.url = inif.ReadValue("INSU", "url");
            Global.insuConfig.authorization = inif.ReadValue("INSU", "authorization");

            // A missing string key gives null through the (string) casts, while a missing
            // HospitalDr or InterfaceDr makes the (int) cast throw, so Init stops partway with the
            // ini values already stored.
            JObject config = JObject.Parse(json);
            hospitalNO = (string)config["HospitalNO"];
            hospitalName = (string)config["HospitalName"];
            Global.inf.hospitalName = hospitalName;
            interfaceNO = (string)config["InterfaceID"];
            hospitalDr = (int)config["HospitalDr"];
            interfaceDr = (int)config["InterfaceDr"];
            centerURL = (string)config["CenterURL"];
            operatorNO = (string)config["operatorNO"];
            operatorName = (string)config["operatorName"];
            Global.user.name = operatorName;
            Global.user.type = (string)config["operatoType"];
            patientMedInsuAreaCode = (string)config["hospitalMedInsuAreaCode"];
            Global.pat.insuplc_admdvs = "";
        }

        public static void writeLog(string content)
        {
            Global.writeLog(content);
        }
    }
}
