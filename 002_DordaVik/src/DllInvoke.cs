/*
 * Loads a managed assembly from a file path, creates an instance of a named class with its
 * parameterless constructor and calls one of its public methods by name through reflection.
 * Failures are not thrown but returned as text in place of the result, so a caller cannot tell an
 * error message from a method that itself returns a string.
 */
using System;
using System.Reflection;

namespace DordaVik
{
    /// <summary>
    /// 调用本地DLL中的服务
    /// </summary>
    class DllInvoke
    {
        /// <summary>
        /// 托管方式调用
        /// </summary>
        /// <param name="DllFileName">DLL绝对路径</param>
        /// <param name="NameSpace">类所在的命名空间</param>
        /// <param name="ClassName">类名称</param>
        /// <param name="MethodName">方法名称</param>
        /// <param name="ObjArrayParams">方法参数，若无参数传入null</param>
        /// <returns>方法返回值</returns>
        public static object ManagedInvoke(string DllFileName, string NameSpace, string ClassName, string MethodName, object[] ObjArrayParams)
        {
            // This placeholder is what comes back when the class is found but has no public method
            // of that name.
            object RetVal = new object();

            string strErrMsg = "";
            try
            {
                Assembly ass = Assembly.LoadFile(DllFileName);
                Type type = ass.GetType(NameSpace + "." + ClassName);
                if (type == null)
                {
                    RetVal = NameSpace + "." + ClassName + "未获取到DllType";
                    return RetVal;
                }
                MethodInfo mInfo = type.GetMethod(MethodName);
                if (mInfo != null)
                {
                    object obj = Activator.CreateInstance(type);
                    try
                    {
                        if (ObjArrayParams == null)
                        {
                            RetVal = mInfo.Invoke(obj, null);
                        }
                        else
                        {
                            // Only the first argument is passed, converted with ToString, so the
                            // target method must take a single string and any further elements are
                            // ignored.
                            RetVal = mInfo.Invoke(obj, new object[] { ObjArrayParams[0].ToString() });
                        }
                      
                    }
                    catch (Exception ex)
                    {
                        RetVal = ex.ToString();

                        // Invoke wraps exceptions thrown by the called method in
                        // TargetInvocationException, so the inner message is the method's own
                        // error.
                        if (ex.InnerException != null)
                        {
                            strErrMsg = ex.InnerException.Message;
                            RetVal = strErrMsg;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                RetVal = ex.ToString();
                if (ex.InnerException != null)
                {
                    strErrMsg = ex.InnerException.Message;
                    RetVal = strErrMsg;
                }
            }
            return RetVal;
        }
    }
}
