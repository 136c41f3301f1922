#region
using Newtonsoft.Json.Linq;
using System;

#endregion

namespace DordaVik.Variables
{
    //当前环境
    public struct currentEnvironment
    {
        /// <summary>
        /// Fields of this struct are value members; copying the struct copies them, while jaSession
        /// stays a shared reference.
        /// </summary>
        public string path;//当前exe路径
        public string mac;//当前终端
        public string ip;//业务网络地址
        //医保终端设备号 aaz228
        //aav027
        public string signno;
        public string msgid;
        //业务服务端地址
        public string URL;
        //开发模式
        public bool enabledDebug;

        /// <summary>
        /// JArray is a reference type, so copies of this struct share one session array.
        /// </summary>
        public JArray jaSession;
        public CurEvtExtend ext;
    }

    //业务扩展信息
    public struct CurEvtExtend
    {
        //开启门诊预结算
        public bool isOpenAnalysis;
        //中心模式 0公共服务平台 1备案中心
        public string centerMode;
    }

    //医院接口信息
    public struct InterfaceInfo
    {
        public int interfaceDr;
        public string InsuRegionInterfaceDr;
        public string interfaceID;
        public string interfaceName;
        public int hisHospitalDr;
        public int hospitalDr;
        public string hospitalName;
        public string hospitalNO;
        public string centerURL;//余额查询	
        public string centerURL2;//重大性疾病等市级统筹查询接口
        public string cardURL;
        public string ecURL;
        /// <summary>
        /// Region codes are digits per city, for example 5 and 6 as listed.
        /// </summary>
        public string areaCode;//统筹区代码：柳州市5、河池市6、
        public string dllName;
        public string version;
        public string signatureType;
        public string recivedSystem;
        public string dev_no;//设备号
        public string dev_safe_info;//设备安全信息
        public string cainfo;//设备安全凭证

        /// <summary>
        /// Key material for SM2 signing and SM4 encryption is held as plain strings in this struct.
        /// </summary>
        public string sm2key;//sm2key
        public string sm4key;//sm4key
        public string fixedPointType;
        /// <summary>
        /// Each branch business keeps its own URL, app id and key set.
        /// </summary>
        public BranchBusinessInfo MobilePay;
        public BranchBusinessInfo PresCir;
    }

    //分支业务信息
    public struct BranchBusinessInfo
    {
        public string url;
        public string appid;//分支appid
        /// <summary>
        /// Secret and private keys are held here as plain strings.
        /// </summary>
        public string secretKey;//秘钥
        public string privateKey;//私钥
        public string channelPublicKey;//平台公钥
        public string publicKey;//分支公钥
    }

    //Iris配置
    public struct IrisConfigue
    {
        public string ip;
        public string url;
        public string authorization;//密钥
    }

    //当前用户
    public struct User
    {
        public string ID;//用户Dr
        public string name;//用户名
        public string type;//1医生 2护士 0无

        public string officeID;//科室Dr
        public string officeName;//科室名称
        public string deptID;//部门Dr
        public string deptName;//部门名称
    }

    //患者扩展信息
    public struct PatExtend
    {
        public string prm_auther_no;
        public string prm_auther_certno;
        public string prm_auther_name;
        public string prm_auther_insu_admdvs;
        public bool isMutualAid;
        public string ykc296;
        public string prm_yabtch;
    }

    //患者信息
    public struct Patients
    {
        public int adm_Dr;
        public string mdtrtID;//就诊ID
        public string name;//名称
        public string gend;//性别
        public string naty;//民族
        public string age;//年龄
        public string brdy;//出生
        public string psn_no;//社保卡号
        public string insuType;//人员险种类型
        public string medType;//医疗类别
        public string IDNO;//身份证号
        public string certNO;//证件号证件号
        public string certType;//证件类别
        public string mdtrtcertNO;//医疗证号
        /// <summary>
        /// Allowed values are 1 card, 2 identity card, 3 electronic credential, 9 other.
        /// </summary>
        public string mdtrtcertType;//凭证类型  1 - 就诊卡 2 - 身份证  3-电子凭证  9 - 其它
        public string admDiagCode;//入院病种编码
        public string admDiagName;//入院病种名称
        public string discDiagCode;//出院病种编码
        public string discDiagName;//出院病种名称       
        public string insuplc_admdvs;//参保人医保区划
        public Card card;//就诊卡
        public string settlID;//结算ID
        public string billID;//单据ID
        public string recordID;//回传DB单据ID
        public string psn_insu_date;//参保日期
        public string cvlserv_flag; //公务员标志
        public string balc;//个人账户余额
        public string emp_name;//单位名称
        public string psn_type;//人员类别
        public string psn_insu_stas;//人员参保状态
        public string paus_insu_date;//暂停参保日期
        /// <summary>
        /// Two encodings appear here: O for outpatient, and 1 inpatient or 4 outpatient.
        /// </summary>
        public int admType;//患者性质 门诊(O)、住院(1-住院 4-门诊)、急诊（1-住院 4-门诊）
        public bool isCommercialInsurance;//是否商业保险患者
        public string specAttribute;//是否特殊慢性病
        public bool bPresCirul;//电子处方查询
        public string personAccountUsedFlag;//是否使用个人账户
        public string ExpContent;//特殊业务单据
    }

    //当前结算信息
    public struct Settlements
    {
        public int adm_Dr;
        public string mdtrtID;//入院登记号
        public string settlID;//结算ID
        public string billID;//单据ID
        public string recordID;//回传DB单据ID
        /// <summary>
        /// 0 means final settlement and 1 means pre-settlement.
        /// </summary>
        public string clearingType;//结算类别 0：确定结算 1：预结算
        /// <summary>
        /// Codes 1 to 8 cover cash, card account, bank card, two mobile payments and three
        /// insurance funds.
        /// </summary>
        public string clearingWay;//结算方式 1现金支付 2扣卡账户 3银行卡 4微信 5支付宝 6医保门类 7医保个账 8医保统筹
        public string clearingOrgan;//清算经办机构
        /// <summary>
        /// Private, so only code inside this struct can set it; otherwise it stays
        /// default(DateTime).
        /// </summary>
        private DateTime occurTime;//经办时间
        public int hospitalizationsTimes;//住院次数
        public int hospitalizationsDays;//住院天数
        public string hisAdmTime;//住院登记时间
        public string hisDischargeTime;//HIS出院结算时间
        public string minpacunt_drug_trac_cnt;//最小包装计价次数
        public string mcs_trac_cnt;//诊疗单次数
    }
    //费用信息
    public struct Fees
    {
        public int adm_Dr;
        public string mdtrtID;//入院登记号
        public string feeDetlSn;//流水号
        public string orderNO;//医嘱序号
        public string hisCode;//医院编码
        public string hisName;//医院名称
        public string insuCode;//医保编码
        public string insuName;//医保名称
        /// <summary>
        /// Amounts, quantity and price are strings, so any arithmetic needs parsing first.
        /// </summary>
        public string sumamt;//总价
        public string count;//数量
        public string price;//单价

        public string billDeptCode;//开单科室编码
        public string billDeptName;//开单科室名称
        public string billDrCode;//开单医师编码
        public string billDrName;//开单医师名称

        public string acceptDeptCode;//执行科室编码
        public string acceptDeptName;//执行科室名称
        public string orderDrCode;//计价医师编码
        public string orderDrName;//计价医师名称

        public string limitUseFlag;//医嘱录入超限标志

        /// <summary>
        /// Private like the settlement time, so it keeps default(DateTime) unless set within the
        /// struct.
        /// </summary>
        private DateTime occurTime;//记账时间 
        public string insuplc_admdvs;//参保人医保区划
    }

    //就诊卡
    public struct Card
    {
        public string type;//就诊/身份证类型
        public string SN;//卡识别号
        /// <summary>
        /// The card password is held in plain text in this value type.
        /// </summary>
        public string password;//卡密码
        public string level;//卡安全级别
        public string NO;//身份证号/医保号        
    }
}
