/*
 * Wraps calls to the central insurance service, the catalogue download service and the data
 * importer, and turns each JSON reply into an int status where 0 is success and -1 is failure,
 * with the detail in an out string. Each method creates its helper objects fresh on every call, so
 * the class keeps no state between calls. Catalogue work runs in two stages: fetch the file for a
 * version, then import it in batches while moving the given progress bar. AutoDownload repeats
 * that pair of stages, asking for the latest version number each time round.
 */
using Newtonsoft.Json.Linq;
using DordaVik.Helper;

using Sunny.UI;

namespace DordaVik.Business
{
    class HisBusiness
    {
        /// <summary>
        /// Returns 0, with the raw reply text in Outpar, only when parseIrisRtnValue accepts the
        /// reply. Otherwise Outpar stays empty, the reply or the exception text goes to the log,
        /// and the result is -1.
        /// </summary>
        public int InsuMedQuery(JObject joData, string funNo, out string Outpar)
        {
            string message = "";
            Outpar = "";
            int rv = -1;
            try
            {
                CenterBusiness cbs = new CenterBusiness();
                JObject joRet = cbs.InvokeMedicalInsuranceInquiry(funNo, joData);

                // 解析his服务接收平台返回的结果
                if (JsonHelper.parseIrisRtnValue(joRet, out message) == 0)
                {
                    rv = 0;
                    Outpar = joRet.ToString();
                    return 0;
                }
                else
                {
                    GlobalVariables.writeLog(joRet.ToString());
                    message = "调用交易" + funNo + "出现错误，请查看日志！";
                    return rv;
                }
            }
            catch (System.Exception ex)
            {
                // The message is built here and logged; callers see only -1.
                message = "InvokeMedicalInsuranceInquiry提示:" + ex.Message;
                GlobalVariables.writeLog(message);
                return rv;
            }
        }

        /// <summary>
        /// Passes sInput and Code to the JSON importer and reports success only when
        /// parseBusinessJson returns 0. A rejected reply is logged and errMsg gets a fixed text,
        /// while an exception puts its own message in errMsg.
        /// </summary>
        public int MedicalInstitutionSave(string sInput, string Code, out string errMsg)
        {
            string message = "";
            int rv = -1;
            errMsg = "";
            try
            {
                DataImoport dataImport = new DataImoport();
                JObject joRet = dataImport.importDataToIrisByJson(sInput,Code);

                if (JsonHelper.parseBusinessJson(joRet, out message) == 0)
                {
                    rv = 0; 
                }else {
                    GlobalVariables.writeLog(joRet.ToString());
                    message = "导入医疗机构数据出现错误，请查看日志！";
                    errMsg = message;
                    return rv;
                }
                return rv;
            }
            catch (System.Exception ex)
            {
                errMsg = ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// Returns 0 only when both the download and the import are accepted. Every failure returns
        /// -1 with its reason in errorMessage.
        /// </summary>
        public int SingleDownload(string ver, int directoryType,UIProcessBar uiProcessBar, out string errorMessage)
        {
            //调用目录文件下载交易，保存、解析目录文件
            string filepath = string.Empty;
            errorMessage = "";
            int rv = -1;
            string funNo = "";
            // Maps directoryType 0–13 to a catalogue transaction number: for example, 0 gives 1301
            // and 13 gives 1315. A value outside the switch leaves funNo empty, and it is still
            // sent to DownloadDirectory.
            switch (directoryType)
            {
                case 0: funNo = "1301"; break;//药品目录
                case 1: funNo = "1305"; break;//医疗服务设施目录
                case 2: funNo = "1306"; break;//医用耗材目录
                case 3: funNo = "1307"; break;//部分医疗服务设施目录
                case 4: funNo = "1308"; break;//医疗机构目录
                case 5: funNo = "1309"; break;//医师目录
                case 6: funNo = "1310"; break;//定点人员医师目录
                case 7: funNo = "1311"; break;//药师目录
                // Type 8 has no catalogue download.
                case 8: errorMessage = "诊疗项目目录暂未实现"; return -1;//诊疗项目目录（暂未实现）
                case 9: funNo = "1302"; break;//西药
                case 10: funNo = "1303"; break;//中药
                case 11: funNo = "1313"; break;//中医诊疗项目
                case 12: funNo = "1314"; break;//医疗服务设施
                case 13: funNo = "1315"; break;//疾病目录
            }

            try
            {
                JObject outDownloadResultPar = new HisMainBusiness().DownloadDirectory(funNo, ver);
                // If the download reply is rejected, rv stays -1 and errorMessage keeps the text
                // from parseBusinessJson, with nothing logged.
                if (JsonHelper.parseBusinessJson(outDownloadResultPar, out errorMessage) == 0)
                {
                    filepath = outDownloadResultPar["filePath"].ToString();
                    DataImoport dataImport = new DataImoport();
                    //分批保存目录文件到目录子表，批处理数量50
                    JObject outSaveDataResultPar = dataImport.importDataToIrisByTxt(filepath, 50, directoryType + 1,uiProcessBar);
                    if (JsonHelper.parseBusinessJson(outSaveDataResultPar, out errorMessage) == 0)
                    {
                        rv = 0;
                    }
                    else
                    {
                        GlobalVariables.writeLog(outSaveDataResultPar.ToString());
                        errorMessage = "导入数据出现错误，请查看日志！";
                    }
                }
                return rv;
            }
            catch (System.Exception ex)
            {
                errorMessage = "SingleDownload提示:" + ex.Message;
                return -1;
            }
        }


        /// <summary>
        /// Sends joData as the dictionary request and checks the reply with parseCenterJson rather
        /// than parseBusinessJson. It then imports the records found under output.list. A failure
        /// at either check leaves -1 with that check's message.
        /// </summary>
        public int downloadDicionary(JObject joData, UIProcessBar uiProcessBar, out string errorMessage)
        {
            //调用字典表下载交易，并解析返回值
            errorMessage = "";
            int rv = -1;

            try
            {
                CenterBusiness cbs = new CenterBusiness();
                JObject outDownloadResultPar = cbs.DownDictionay(joData);
                if (JsonHelper.parseCenterJson(outDownloadResultPar, out errorMessage) == 0)
                {
                    DataImoport dataImport = new DataImoport();
                    JArray recordList =JArray.Parse(JsonHelper.getJsonValue(outDownloadResultPar, "output.list"));
                    JObject outImportResultPar = dataImport.importDictionary(uiProcessBar, recordList, "");
                    if (JsonHelper.parseBusinessJson(outImportResultPar, out errorMessage) == 0)
                    {
                        rv = 0;
                    }
                    else
                    {
                        GlobalVariables.writeLog(outImportResultPar.ToString());
                        errorMessage = "导入数据出现错误，请查看日志！";
                    }
                }
                return rv;
            }
            catch (System.Exception ex)
            {
                errorMessage = "downloadDicionary提示:" + ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// Loops for as long as the version query and SingleDownload both return 0, asking for the
        /// current maximum version again on each pass. It stops at the first non-zero status and
        /// returns it, so this method never returns 0.
        /// </summary>
        public int AutoDownload(int directoryType,UIProcessBar uiProcessBar, out string errorMessage)
        {
            int mark = 0;
            errorMessage = "";
            try
            {
                while (mark == 0)
                {
                    IrisInterfaceService iris = new IrisInterfaceService();
                    JObject joVersion = iris.getDirectoryMaxVersionNO(directoryType);
                    // The version is read before the status check below, so a reply without
                    // result.MaxVersionNO throws and is returned as -1 through the catch.
                    string ver = joVersion["result"]["MaxVersionNO"].ToString();
                    // A failed version query ends the loop before any download.
                    mark = JsonHelper.parseBusinessJson(joVersion, out errorMessage);
                    if (mark == 0) mark = SingleDownload(ver, directoryType, uiProcessBar, out errorMessage);
                }
                return mark;
            }
            catch (System.Exception ex)
            {
                errorMessage = ex.Message;
                return -1;
            }
        }
    }
}
