/*
 * Drives a COM component found by its ProgID through late-bound InvokeMember calls. Init must run
 * first: it resolves the type and creates the instance held in the two fields, which Call and
 * Destroy then reuse. Values the component writes back reach the caller only because the argument
 * array is passed with a ParameterModifier that marks those slots by-reference. The call then
 * copies them back into the array.
 */
using System;
using System.Reflection;

namespace DordaVik
{
    class YinHaiCom
    {
        private string progID = "YinHai.CHS.InterfaceSCS";

        private Type YinHaiComType;
        private object YinHaiComInstance;
        public int Init()
        {
            // Returns null rather than throwing when the ProgID is not registered, which leads to
            // the else branch returning 1.
            YinHaiComType = Type.GetTypeFromProgID(progID);
            if (YinHaiComType != null)
            {
                GlobalVariables.writeLog("开始COM组件Init");
                //类实例化   
                YinHaiComInstance = Activator.CreateInstance(YinHaiComType); 
                if (YinHaiComInstance != null)
                {
                    GlobalVariables.writeLog("Init实例创建成功");
                }
                object[] oArrayParams = new object[2];
                oArrayParams[0] = 0;
                oArrayParams[1] = "";
                ParameterModifier[] PMArray = new ParameterModifier[1];
                // Both arguments are by-reference: slot 0 comes back as the status code that Init
                // returns, and slot 1 as a message that is only logged.
                PMArray[0] = new ParameterModifier(2);
                PMArray[0][0] = true;
                PMArray[0][1] = true;
                YinHaiComType.InvokeMember("yh_CHS_init", BindingFlags.InvokeMethod, null, YinHaiComInstance, oArrayParams, PMArray, null, null);
                string res = "加载成功：" + oArrayParams[1].ToString();
                GlobalVariables.writeLog(res + "___" + oArrayParams[0].ToString());
                // The cast assumes the component writes back an Int32; any other type would throw
                // InvalidCastException.
                return (int)oArrayParams[0];
            }
            else
            {
                string res = "YinHaiComType加载失败！";
                GlobalVariables.writeLog(res);
               return 1;
            }
        }

        public void Call(string infno,string input, out string output)
        {
            if (YinHaiComType != null)
            {
                if (YinHaiComInstance != null)
                {
                    GlobalVariables.writeLog("实例创建成功,准备调用Call服务");
                }
                else
                {
                    output = "实例不存在！";
                    GlobalVariables.writeLog("实例不存在");
                    return;
                }
                GlobalVariables.writeLog("入参infno:" + infno);
                GlobalVariables.writeLog("入参input:" + input);
                object[] oArrayParams = new object[3];
                oArrayParams[0] = infno;
                oArrayParams[1] = input;
                oArrayParams[2] = "";
                ParameterModifier[] PMArray = new ParameterModifier[1];
                PMArray[0] = new ParameterModifier(3);
                // Only the third slot is by-reference and carries the component's reply, while
                // infno and input are passed by value.
                PMArray[0][2] = true;
                YinHaiComType.InvokeMember("yh_CHS_call", BindingFlags.InvokeMethod, null, YinHaiComInstance, oArrayParams, PMArray, null, null);
                output = oArrayParams[2].ToString();
            }
            else
            {
                output = "COM加载失败！";
                GlobalVariables.writeLog("COM加载失败！");
            }
        }

        public void Destroy(out string output)
        {
            if (YinHaiComType != null)
            {
                if (YinHaiComInstance != null)
                {
                    GlobalVariables.writeLog("实例创建成功,准备调用Call服务");
                }
                else
                {
                    output = "实例不存在！";
                    GlobalVariables.writeLog("实例不存在");
                    return;
                }
                object[] oArrayParams = new object[0];
                ParameterModifier[] PMArray = null;
                // The output text is fixed and does not depend on the component, while exceptions
                // from the call reach the caller. The fields are not cleared afterwards.
                YinHaiComType.InvokeMember("yh_CHS_destroy", BindingFlags.InvokeMethod, null, YinHaiComInstance, oArrayParams, PMArray, null, null);
                output = "destroy成功！";
            }
            else
            {
                output = "COM加载失败！";
                GlobalVariables.writeLog("COM加载失败！");
            }

        }
    }
    
}
