// Stand-in for the card reader libraries (national e-voucher and the provincial card reader)
// that DordaVik calls; no device is attached here. Written from DordaVik's callers.
using System;

/// <summary>
/// 电子凭证读卡
/// </summary>
public class CardReader
{
    public string NationEcTrans(string url, string input, out string output)
    {
        throw new NotImplementedException("Card reading and patient information: GetPatientInfo M1 and Z1 (H2)");
    }
}

/// <summary>
/// 社保卡读卡器
/// </summary>
public class CardReader_HLJ
{
    public string readCardBas(int cardType, string hospitalNO)
    {
        throw new NotImplementedException("Card reading and patient information: GetPatientInfo M1 and Z1 (H2)");
    }

    public string VerifyPIN(int cardType, string password, string hospitalNO)
    {
        throw new NotImplementedException("Card reading and patient information: GetPatientInfo M1 and Z1 (H2)");
    }
}
