using System;
using Newtonsoft.Json.Linq;
using DordaVik.Helper;
using DordaVik.Variables;

namespace DordaVik.Business
{
    /// <summary>
    /// HIS 服务（IRIS）
    /// </summary>
    partial class HisIrisServices
    {
        InvokeHelper invoker = new InvokeHelper();
    }
}
