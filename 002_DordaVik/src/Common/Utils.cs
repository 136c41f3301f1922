/*
 * Date and Unix-timestamp conversions with a fixed eight-hour offset, generic and JSON object
 * merging, and helpers that read Global.pat. Based on the patient's insured-area code,
 * convertAdmDr decides whether to alter the admission number. When it does, it also stores the new
 * value in Global.pat.ExpContent.
 */
using Newtonsoft.Json.Linq;
using DordaVik.Variables;
using System;
using System.Linq;

namespace DordaVik.Common
{
    public class Utils
    {
        public static long GetTimeStamp(DateTime dateTime)
        {
            // The epoch is 1970-01-01 08:00, so dateTime is read as a UTC+8 wall-clock time.
            DateTime startTime = new DateTime(1970, 1, 1, 8, 0, 0);
            // Convert.ToInt32 rounds to the nearest second and throws if the count leaves the
            // Int32 range.
            long ts = Convert.ToInt32((dateTime - startTime).TotalSeconds);
            return ts;
        }

        public static DateTime GetDateTime(long timestamp)
        {
            //C#将Unix时间戳转换为时间

            DateTime startTime = TimeZoneInfo.ConvertTime(new System.DateTime(1970, 1, 1), TimeZoneInfo.Local);
            // The timestamp is taken as milliseconds, not seconds.
            DateTime utcTime = startTime.AddMilliseconds(timestamp);
            // A fixed +8 hours is applied. Timestamp 0 gives 1970-01-01 08:00.
            DateTime destTime = utcTime.AddHours(+8.0);
            return destTime;
        }

        public static void convertTimestamp(JObject joObject, string key)
        {
            if (joObject.ContainsKey(key))
                Global.writeLog(string.Format("当前对象[{0}]的类型为:{1}",
                    key, joObject.GetValue(key).Type));
            // Only non-string values are converted, so a second call on the same key leaves it
            // alone. A value of 86400000 becomes "1970-01-02". A non-integer number makes
            // long.Parse throw.
            if (joObject.ContainsKey(key) &&
                joObject.GetValue(key).Type != JTokenType.String)
            {
                long timestamp = long.Parse(joObject.GetValue(key).ToString());
                string dateStr = Utils.GetDateTime(timestamp).ToString("yyyy-MM-dd");
                joObject[key] = dateStr;
                Global.writeLog(string.Format("转换后的日期为:{0}", dateStr));
            }
        }


        /// <summary>
        /// 对象合并
        /// </summary>
        /// <param name="forceCover">是否强行覆盖</param>
        public static T merge<T>(T entity, T addtional, bool forceCover)
        {
            if (entity == null) return addtional;
            if (addtional == null) return entity;
            Type objType = typeof(T);
            // T needs a public parameterless constructor, and only public properties are copied;
            // fields keep their defaults.
            dynamic result = Activator.CreateInstance(objType);
            var properties = objType.GetProperties();
            properties.ToList().ForEach(p =>
            {
                var valOne = p.GetValue(entity);
                var valTwo = p.GetValue(addtional);
                if (forceCover)
                {
                    // With forceCover, the second object's value wins even when it is null.
                    valOne = valTwo;
                }
                else
                {
                    // Without forceCover, entity's value is kept unless it is null.
                    valOne = valOne == null ? valTwo : valOne;
                }
                p.SetValue(result, valOne);
            });
            return result;
        }

        //和并是将对象a合并到对象b中
        public static T merge<T>(T entity, T addtional)
        {
            return merge<T>(entity, addtional, false);
        }

        private static JObject merge(JObject to, JObject from)
        {
            // Nested objects are merged recursively, and scalar values from 'from' replace those
            // in 'to'. Under the JSON.NET default settings, null values in 'from' are ignored and
            // arrays are concatenated.
            to.Merge(from);
            return to;
        }

        public static T mergeObject<T>(T to, T from)
        {
            // Both objects go through JSON, so only members the serializer writes and reads
            // survive the round trip.
            JObject joTo = JObject.FromObject(to);
            JObject joFrom = JObject.FromObject(from);
            JObject mergedInfo = merge(joTo, joFrom);
            return mergedInfo.ToObject<T>();
        }

        public static JObject Wrapper(JObject jsonInParam)
        {
            // The input is returned unchanged.
            return jsonInParam;
        }

        public static JObject removeWrapper(JObject jsonInParam)
        {
            // The input is returned unchanged.
            return jsonInParam;
        }

        public static bool isOtherCityPatient()
        {
            string insuplc_admdvs = Global.pat.insuplc_admdvs;
            // A code that is null, empty or at most two characters long counts as local. Only
            // longer codes not starting with "50" count as another city.
            if (!string.IsNullOrEmpty(insuplc_admdvs) &&
                insuplc_admdvs.Length > 2 && insuplc_admdvs.Substring(0, 2) != "50")
                return true;
            return false;
        }

        public static string convertAdmDr(string admNo)
        {
            if (isOtherCityPatient() )
            {
                //异地患者，住院id字段上传门诊号+时间
                string admDr = admNo + "-" + DateTime.Now.ToString("HHmm");
                JObject tempJson = new JObject();
                tempJson.Add("admDr", admDr);
                // This overwrites any earlier ExpContent with a JSON object holding only admDr.
                Global.pat.ExpContent = tempJson.ToString();
                return admDr;
            }
            return admNo;
        }
    }
}
