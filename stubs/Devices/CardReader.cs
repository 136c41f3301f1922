// Stand-in for the card reader libraries (national e-voucher and the provincial card reader)
// that DordaVik calls; no device is attached here. Written from DordaVik's callers.
// What lies on the reader (the e-voucher code shown, the social-security card and its PIN) is read
// from CardReader.txt beside this assembly.
using System;
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json.Linq;

/// <summary>
/// 电子凭证读卡
/// </summary>
public class CardReader
{
    /// <summary>
    /// 电子凭证交易：读到的电子凭证码作为 data.ecQrCode 随入参发给电子凭证服务 url；
    /// 返回 "0000" 与服务的应答，失败时返回错误码与原因
    /// </summary>
    public string NationEcTrans(string url, string input, out string output)
    {
        string code = Presented.Value("ecQrCode");
        if (code == "")
        {
            output = "未读到电子凭证";
            return "1001";
        }
        try
        {
            JObject jo = JObject.Parse(input);
            jo["data"]["ecQrCode"] = code;
            using (WebClient wc = new WebClient { Encoding = Encoding.UTF8 })
            {
                wc.Headers[HttpRequestHeader.ContentType] = "application/json";
                output = wc.UploadString(url, jo.ToString());
            }
            return "0000";
        }
        catch (Exception ex)
        {
            output = "电子凭证服务调用失败：" + ex.Message;
            return "2001";
        }
    }
}

/// <summary>
/// 社保卡读卡器
/// </summary>
public class CardReader_HLJ
{
    /// <summary>
    /// 读卡基本信息："0,参保区划|证件号码|卡号|卡识别码|姓名"；没有卡时 "-1,原因"
    /// </summary>
    public string readCardBas(int cardType, string hospitalNO)
    {
        string card = Presented.Value("card");
        return card == "" ? "-1,未检测到社保卡" : "0," + card;
    }

    /// <summary>
    /// 校验卡密码："0,验密成功"；不符时 "-1,密码错误"
    /// </summary>
    public string VerifyPIN(int cardType, string password, string hospitalNO)
    {
        return password == Presented.Value("pin") ? "0,验密成功" : "-1,密码错误";
    }
}

/// <summary>
/// 读卡器上放着的电子凭证与社保卡：CardReader.txt 中“名称=值”的行
/// </summary>
static class Presented
{
    public static string Value(string name)
    {
        // CodeBase: where the assembly was loaded from, also when a test runner shadow-copies it
        string file = Path.Combine(Path.GetDirectoryName(new Uri(typeof(Presented).Assembly.CodeBase).LocalPath), "CardReader.txt");
        foreach (string line in File.ReadAllLines(file, Encoding.UTF8))
        {
            if (line.StartsWith(name + "=")) return line.Substring(name.Length + 1).Trim();
        }
        return "";
    }
}
