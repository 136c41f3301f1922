/*
 * Builds the nested request body for the 3101 analysis call from a JSON payload plus a Patients
 * object, with Global settings filling gaps. The constructor parses the payload once and stores
 * the first patient's first encounter's diagnosis, order and operation arrays; every builder reads
 * those fields instead of reparsing. Get3101Inpar calls GetPatient_dtos, which calls
 * GetFsi_encounter_dtos, which in turn calls the diagnosis, order and operation builders, each
 * nesting its array into the parent. Each builder catches its own exceptions, shows a message box
 * and returns null; the null then makes the parent's [0] throw, so one failure ends as a null from
 * Get3101Inpar. setPatientByHisBaseInfo is separate and fills Global.pat from the HIS base-info
 * call.
 */
using System;
using Newtonsoft.Json.Linq;
using DordaVik.Helper;
using DordaVik.Variables;

namespace DordaVik.Business
{
    class PreAndInProcessAnalysis
    {
        /// <summary>
        /// Used only by setPatientByHisBaseInfo to fetch the HIS base-info JSON.
        /// </summary>
        HisIrisServices hIS = new HisIrisServices();
        /// <summary>
        /// Used only by GetFsi__order_dtos to convert the price-normalised order rows.
        /// </summary>
        MIIrisServices mis = new MIIrisServices();

        /// <summary>
        /// Set only in the constructor; only element 0 is ever read.
        /// </summary>
        JArray patient_dtos;
        JArray fsi_encounter_dtos;
        JArray fsi_diagnose_dtos;
        /// <summary>
        /// GetFsi__order_dtos rewrites prices inside this array, so the changes stay for later
        /// calls on the same instance.
        /// </summary>
        JArray fsi_order_dtos;
        JArray fsi_operation_dtos;
        public PreAndInProcessAnalysis(string inpar)
        {
            // The payload must hold result.patient_dtos[0].fsi_encounter_dtos[0] with the three
            // child arrays; a parse error or a missing level is logged and rethrown, so no
            // instance exists with unset arrays.
            try
            {
                JObject json = JObject.Parse(inpar);
                JObject jo = JObject.FromObject(json["result"]);
                patient_dtos = JArray.FromObject(jo["patient_dtos"]);

                // Any further patients or encounters in the payload are ignored.
                fsi_encounter_dtos = JArray.FromObject(patient_dtos[0]["fsi_encounter_dtos"]);
                fsi_diagnose_dtos = JArray.FromObject(fsi_encounter_dtos[0]["fsi_diagnose_dtos"]);
                fsi_order_dtos = JArray.FromObject(fsi_encounter_dtos[0]["fsi_order_dtos"]);
                fsi_operation_dtos = JArray.FromObject(fsi_encounter_dtos[0]["fsi_operation_dtos"]);
            }
            catch (System.Exception ex)
            {
                Global.writeLog("PreAndInProcessAnalysis构造异常：" + ex.Message);
                throw;
            }
        }
        /// <summary>
        /// Returns 0 on success, or -1 with msg holding either the HIS result text or the exception
        /// message; on success it overwrites seven Global.pat fields.
        /// </summary>
        public int setPatientByHisBaseInfo(out string msg)
        {
            string results = string.Empty;
            msg = "";
            try
            {
                // A nonzero return means failure, and results then carries the error text rather
                // than JSON.
                if (hIS.GetHisPatBaseInfo(out results) != 0)
                {
                    msg = results;
                    return -1;
                }
                JObject json = JObject.Parse(results);
                Global.pat.name = JsonHelper.getDestValue(json, "result.patName");//患者姓名
                Global.pat.brdy = JsonHelper.getDestValue(json, "result.patBirthdate");//生日
                Global.pat.gend = JsonHelper.getDestValue(json, "result.patSex");//性别
                Global.pat.age = JsonHelper.getDestValue(json, "result.Age");//患者年龄
                Global.pat.naty = JsonHelper.getDestValue(json, "result.naty");//民族
                Global.pat.certNO = JsonHelper.getDestValue(json, "result.credNo");//身份证号
                Global.pat.certType = JsonHelper.getDestValue(json, "result.credCode");//身份证类型
                return 0;
            }
            catch (Exception ex)
            {
                msg = ex.Message;
                return -1;
            }
        }

        //创建3101输入参数
        public JObject Get3101Inpar(string trig_scen, Patients p)
        {
            try
            {
                // The result has the shape {"data": {syscode, patientDtos, rule_ids, task_id,
                // trigScen}}; if GetPatient_dtos returns null, its [0] throws and this catch
                // returns null.
                JObject data = new JObject();
                data.Add("syscode", "YBJK");
                // Unwraps the single patient object from the one-element array.
                data.Add("patientDtos", GetPatient_dtos(trig_scen,p)[0]);
                // Written as a JSON null value.
                data.Add("rule_ids", null);
                data.Add("task_id", GetMsgID());
                data.Add("trigScen", trig_scen);
                JObject res = new JObject();
                res.Add("data", data);
                return res;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Get3101Inpar:" + ex.Message);
                return null;
            }
        }
        //获取交易流水号
        private string GetMsgID()
        {
            // Appends an 18-digit timestamp (year through ten-thousandths of a second) to the
            // hospital number, so two calls within the same tenth of a millisecond give the same
            // id.
            return Global.inf.hospitalNO + DateTime.Now.ToString("yyyyMMddHHmmssffff");
        }
        //创建patient_dtos节点
        public JArray GetPatient_dtos(string trig_scen, Patients p)
        {
            try
            {
                string curr_mdtrt_id = p.mdtrtID;
                // An mdtrtID that is null or empty falls back to the global adm_Dr, the same rule
                // GetFsi_encounter_dtos uses for mdtrtId.
                if (string.IsNullOrEmpty(curr_mdtrt_id))
                {
                    curr_mdtrt_id = Global.pat.adm_Dr.ToString();
                }
                JObject res = new JObject();
                res.Add("patnId", p.psn_no);
                res.Add("patnName", p.name);
                string sex = p.gend;
                // The male and female texts become "1" and "2"; any other value, including codes
                // already numeric, passes through unchanged.
                if (sex == "男") sex = "1";
                if (sex == "女") sex = "2";
                res.Add("gend", sex);
                res.Add("brdy", p.brdy);
                // Only an exact empty string falls back, and the fallback is written back into p,
                // so the caller's object changes.
                if (p.insuplc_admdvs == "") p.insuplc_admdvs = Global.pat.insuplc_admdvs;
                res.Add("poolarea", p.insuplc_admdvs);
                res.Add("curr_mdtrt_id", curr_mdtrt_id);
                // A null from the encounter builder makes [0] throw here, landing in the catch
                // below.
                res.Add("encounterDtos", GetFsi_encounter_dtos(trig_scen, p)[0]);
                res.Add("fsi_his_data_dto", new JArray());

                JArray data = new JArray();
                data.Add(res);
                return data;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("GetPatient_dtos:" + ex.Message);
                return null;
            }

        }
        //创建fsi_encounter_dtos节点
        public JArray GetFsi_encounter_dtos(string trig_scen, Patients p)
        {
            try
            {
                // Every field not taken from p or Global comes from the first stored encounter,
                // read by its snake_case key and emitted under a camelCase key.
                JObject ch = JObject.FromObject(fsi_encounter_dtos[0]);
                JObject res = new JObject();
                string mdtrtId = p.mdtrtID;
                // Kept identical to curr_mdtrt_id at patient level so both levels name the same
                // visit.
                if (string.IsNullOrEmpty(mdtrtId)) mdtrtId = Global.pat.adm_Dr.ToString();
                res.Add("mdtrtId", mdtrtId);
                res.Add("medinsId", Global.inf.hospitalNO);
                res.Add("medinsName", Global.inf.hospitalName);
                res.Add("medinsAdmdvs", Global.inf.areaCode);
                res.Add("medinsType", "A512");
                res.Add("medinsLv", "04");

                res.Add("wardareaCodg", JsonHelper.getDestValue(ch, "wardarea_codg"));
                res.Add("wardno", JsonHelper.getDestValue(ch, "wardno"));
                res.Add("bedno", JsonHelper.getDestValue(ch, "bedno"));
                res.Add("admDate", JsonHelper.getDestValue(ch, "adm_date"));
                res.Add("dscgDate", JsonHelper.getDestValue(ch, "dscg_date"));
                res.Add("dscgMainDiseCodg", JsonHelper.getDestValue(ch, "dscg_main_dise_codg"));
                res.Add("dscgMainDiseName", JsonHelper.getDestValue(ch, "dscg_main_dise_name"));
                // Diagnoses come from the stored array alone; trig_scen and p are passed but not
                // read there.
                res.Add("diagnoseDtos", GetFsi_diagnose__dtos(trig_scen, p));
                res.Add("drCodg", JsonHelper.getDestValue(ch, "dr_codg"));
                res.Add("admDeptCodg", JsonHelper.getDestValue(ch, "adm_dept_codg"));
                res.Add("admDeptName", JsonHelper.getDestValue(ch, "adm_dept_name"));
                res.Add("dscgDeptCodg", JsonHelper.getDestValue(ch, "dscg_dept_codg"));
                res.Add("dscgDeptName", JsonHelper.getDestValue(ch, "dscg_dept_name"));
                res.Add("medMdtrtType", JsonHelper.getDestValue(ch, "med_mdtrt_type"));
                string medType = JsonHelper.getDestValue(ch, "med_type");
                // A blank med_type falls back to Global.pat.medType.
                if (string.IsNullOrEmpty(medType))
                {
                    medType = Global.pat.medType;
                }
                res.Add("medType", medType);
                // This call also rewrites prices in the stored order array before they are
                // converted.
                res.Add("orderDtos", GetFsi__order_dtos(trig_scen, p));

                string matn_stas = JsonHelper.getDestValue(ch,"matn_stas");
                // A blank maternity status defaults to "0".
                if(string.IsNullOrEmpty(matn_stas)) matn_stas = "0";
                res.Add("matnStas", matn_stas);
                res.Add("medfeeSumamt", JsonHelper.getDestValue(ch, "medfee_sumamt"));
                res.Add("ownpayAmt", JsonHelper.getDestValue(ch, "ownpay_amt"));
                res.Add("selfpayAmt", JsonHelper.getDestValue(ch, "selfpay_amt"));
                res.Add("acctPayamt", JsonHelper.getDestValue(ch, "acct_payamt"));
                res.Add("maAmt", JsonHelper.getDestValue(ch, "ma_amt"));
                res.Add("hifpPayamt", JsonHelper.getDestValue(ch, "hifp_payamt"));
                res.Add("setlTotlnum", JsonHelper.getDestValue(ch, "setl_totlnum"));
                string insutype = JsonHelper.getDestValue(ch, "insutype");
                // Only an exact empty string falls back here, whereas medType above also treats
                // null as blank.
                if (insutype == "") insutype = Global.pat.insuType;
                res.Add("insutype", insutype);
                string reim_flag = JsonHelper.getDestValue(ch, "reim_flag");

                // A blank reim_flag defaults to "1".
                if (string.IsNullOrEmpty(reim_flag))
                {
                    reim_flag = "1";
                }
                res.Add("reimFlag", reim_flag);

                string out_setl_flag = JsonHelper.getDestValue(ch, "out_setl_flag");

                // When the payload gives no flag, Utils.isOtherCityPatient() decides: "1" if it
                // returns true, otherwise "0".
                if (string.IsNullOrEmpty(out_setl_flag))
                {
                    if (DordaVik.Common.Utils.isOtherCityPatient())
                    {
                        out_setl_flag = "1";
                    }
                    else
                    {
                        out_setl_flag = "0";
                    }
                }
                res.Add("outSetlFlag", out_setl_flag);
                // The operation array is sent as stored, so its keys keep their snake_case names,
                // unlike diagnoses and orders.
                res.Add("fsi_operation_dtos", GetFsi__operation__dtos(trig_scen, p));
                JArray data = new JArray();
                data.Add(res);
                return data;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("GetPatient_dtos:" + ex.Message);
                return null;
            }
        }
        //创建Fsi_diagnose__dtos
        public JArray GetFsi_diagnose__dtos(string trig_scen, Patients p)
        {
            try
            {
                JArray data = new JArray();
                // One output object per stored diagnosis, so an empty array gives an empty list; a
                // missing source key adds a null value rather than failing.
                for (int i = 0; i < fsi_diagnose_dtos.Count; i++)
                {
                    JObject jo = new JObject();
                    jo.Add("diseId", fsi_diagnose_dtos[i]["dise_id"]);
                    jo.Add("maindiseFlag", fsi_diagnose_dtos[i]["maindise_flag"]);
                    jo.Add("diasSrtNo", fsi_diagnose_dtos[i]["dias_srt_no"]);
                    jo.Add("diseDate", fsi_diagnose_dtos[i]["dise_date"]);
                    jo.Add("diseCodg", fsi_diagnose_dtos[i]["dise_codg"]);
                    jo.Add("diseName", fsi_diagnose_dtos[i]["dise_name"]);
                    jo.Add("inoutDiseType", fsi_diagnose_dtos[i]["inout_dise_type"]);
                    data.Add(jo);
                }
                return data;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("GetPatient_dtos:" + ex.Message);
                return null;
            }
        }
        //创建fsi__operation__dtos
        public JArray GetFsi__operation__dtos(string trig_scen, Patients p)
        {
            try
            {
                // No remapping takes place, so the key names are those of the payload.
                return fsi_operation_dtos;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("GetPatient_dtos:" + ex.Message);
                return null;
            }
        }
        //创建fsi__order_dtos
        public JArray GetFsi__order_dtos(string trig_scen, Patients p)
        {
            string results = "";
            try
            {
                // Prices are normalised in the stored array first, because that array, not a copy,
                // is what gets converted.
                JArray data = new JArray();
                //处理金额是 0.00000 结尾的问题
                for (int i = 0; i < fsi_order_dtos.Count; i++)
                {
                    // A missing or non-numeric pric throws, and the method returns null; e.g.
                    // "12.50000" is parsed to 12.5 and written back as "12.50".
                    decimal pric = decimal.Parse(fsi_order_dtos[i]["pric"].ToString());
                    fsi_order_dtos[i]["pric"] = pric.ToString("#0.00");
                    // The insurance list price keeps its own value; only a blank one takes the
                    // hospital price.
                    string hilist = fsi_order_dtos[i]["hilist_pric"].ToString();
                    fsi_order_dtos[i]["hilist_pric"] = (hilist == "" ? pric : decimal.Parse(hilist)).ToString("#0.00");
                }
                // A nonzero return is a failure; results then holds the message, which is shown
                // before returning null.
                if (mis.convertFsiOrderDtos(fsi_order_dtos, out results) != 0)
                {
                    System.Windows.Forms.MessageBox.Show("GetFsi__order_dtos:" + results);
                    return null;
                }
                JObject joConverted = JObject.Parse(results);
                // The converted "data" rows are matched to source rows by index, so a converted
                // array longer than the source makes fsi_order_dtos[i] throw and the method
                // returns null.
                JArray res = JArray.FromObject(joConverted["data"]);

                for (int i = 0; i < res.Count; i++)
                {
                    JObject jo = new JObject();
                    jo.Add("lv3HospItemPric", res[i]["lv3_hosp_item_pric"]);
                    // hilist_pric was filled above, so the 999999 default for a blank one is not
                    // reached. The value is written back into the source as hilistPrc, but the
                    // request takes its price from the converted row.
                    decimal hilistPric = decimal.Parse(fsi_order_dtos[i]["hilist_pric"].ToString());
                    if (string.IsNullOrEmpty(fsi_order_dtos[i]["hilist_pric"].ToString()))
                    {
                        hilistPric = 999999;
                    }
                    fsi_order_dtos[i]["hilistPrc"] = hilistPric.ToString("#0.00");
                    jo.Add("hilistPrc", res[i]["hilist_pric"]);
                    jo.Add("hilist_pric", res[i]["hilist_pric"]);
                    jo.Add("specUnt", res[i]["spec_unt"]);
                    jo.Add("drordBhvr", res[i]["drord_bhvr"]);
                    jo.Add("drordDrCodg", res[i]["drord_dr_codg"]);
                    // The blank test reads the source row while the value comes from the converted
                    // row; a source row lacking chrg_type makes ToString on null throw, so the
                    // method returns null.
                    if (string.IsNullOrEmpty(fsi_order_dtos[i]["chrg_type"].ToString()))
                    {
                        jo.Add("chrgType", "14");
                    }
                    else
                    {
                        jo.Add("chrgType", res[i]["chrg_type"]);
                    }
                    jo.Add("drordDeptName", res[i]["drord_dept_name"]);
                    jo.Add("drordDrName", res[i]["drord_dr_name"]);
                    if (string.IsNullOrEmpty(fsi_order_dtos[i]["spec"].ToString()))
                    {
                        // A blank spec is sent as the text for "none".
                        jo.Add("spec", "无");
                    }
                    else
                    {
                        jo.Add("spec", res[i]["spec"]);
                    }
                    jo.Add("longDrordFlag", res[i]["long_drord_flag"]);
                    jo.Add("drordBegnDate", res[i]["drord_begn_date"]);
                    jo.Add("hilistName", res[i]["hilist_name"]);
                    jo.Add("currDrordFlag", res[i]["curr_drord_flag"]);
                    jo.Add("hosplistName", res[i]["hosplist_name"]);
                    jo.Add("lv1HospItemPric", res[i]["lv1_hosp_item_pric"]);
                    jo.Add("hilistMemo", res[i]["hilist_memo"]);
                    // This is the converted row's price, not the two-decimal string written into
                    // the source above.
                    jo.Add("pric", res[i]["pric"]);
                    jo.Add("hosplistCode", res[i]["hosplist_code"]);
                    jo.Add("hilistCode", res[i]["hilist_code"]);
                    jo.Add("hilistDosform", res[i]["hilist_dosform"]);
                    jo.Add("hilistType", res[i]["hilist_type"]);
                    jo.Add("grpno", res[i]["grpno"]);
                    jo.Add("cnt", res[i]["cnt"]);
                    jo.Add("selfpayAmt", res[i]["selfpay_amt"]);
                    jo.Add("drordDeptCodg", res[i]["drord_dept_codg"]);
                    jo.Add("lv2HospItemPric", res[i]["lv2_hosp_item_pric"]);
                    jo.Add("drordStopDate", res[i]["drord_stop_date"]);
                    jo.Add("rxno", res[i]["rxno"]);
                    jo.Add("hosplistDosform", res[i]["hosplist_dosform"]);
                    jo.Add("rxId", res[i]["rx_id"]);
                    jo.Add("ownpayAmt", res[i]["ownpay_amt"]);
                    // A blank title in the source row is sent as the fixed code "234", otherwise
                    // the converted value is used.
                    if (string.IsNullOrEmpty(fsi_order_dtos[i]["drord_dr_profttl"].ToString()))
                    {
                        jo.Add("drordDrProfttl", "234");
                    }
                    else
                    {
                        jo.Add("drordDrProfttl", res[i]["drord_dr_profttl"]);
                    }
                    jo.Add("hilistLv", res[i]["hilist_lv"]);
                    jo.Add("sumamt", res[i]["sumamt"]);
                    data.Add(jo);
                }
                return data;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("GetFsi__order_dtos:" + ex.Message);
                return null;
            }
        }

    }

}
