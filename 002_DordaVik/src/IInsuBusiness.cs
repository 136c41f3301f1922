/*
 * Declares the insurance operations; each takes one string parameter and returns a string, so
 * callers exchange text-encoded requests and results.
 */
namespace DordaVik
{
    /// <summary>
    /// 基础信息接口
    /// </summary>
    interface IInsuBusiness
    {
        #region 医保接口

        string Init(string InParam);
        string GetPatientInfo(string InParam);
        string Register(string InParam);
        string FeeUpload(string InParam);
        string Settlement(string InParam);
        string AgentFun(string InParam);
        string PlatformDirectConnect(string InParam);

        #endregion
    }
}
