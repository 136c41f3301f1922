using System;
using System.Collections.Generic;
using System.Text;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
/**
*签名原文构造
*/
namespace SM2Crypto.Lib
{
    internal static class SignUtil
    {
        /*
        * 待签名串
        */
        public static string getSignText(JObject json, string appSecret)
        {
            if (json == null)
                throw new ArgumentNullException(nameof(json));

            // Rule: top-level members except null/empty-string values and the keys signData, encData, extra, sorted by key (ordinal), as key=value joined by "&", then "&key=" + appSecret.
            List<KeyValuePair<string, string>> items = new List<KeyValuePair<string, string>>();
            foreach (JProperty property in json.Properties())
            {
                string name = property.Name;
                if (name == "signData" || name == "encData" || name == "extra")
                    continue;

                string value = valueText(property.Value);
                if (string.IsNullOrEmpty(value))
                    continue;

                items.Add(new KeyValuePair<string, string>(name, value));
            }
            items.Sort((a, b) => string.CompareOrdinal(a.Key, b.Key));

            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<string, string> item in items)
            {
                if (sb.Length > 0)
                    sb.Append('&');
                sb.Append(item.Key).Append('=').Append(item.Value);
            }
            sb.Append("&key=").Append(appSecret);
            return sb.ToString();
        }

        /*
        * 取值文本：字符串原样；对象/数组为紧凑 JSON；数字/布尔为 JSON 字面量；null 返回 null（被跳过）
        */
        private static string valueText(JToken token)
        {
            if (token == null)
                return null;

            switch (token.Type)
            {
                case JTokenType.Null:
                case JTokenType.Undefined:
                    return null;
                case JTokenType.String:
                    return (string)token;
                case JTokenType.Object:
                case JTokenType.Array:
                    return token.ToString(Formatting.None);
            }

            string json = token.ToString(Formatting.None);
            // Date/Guid/Uri/TimeSpan tokens (e.g. ISO date strings auto-converted by JObject.Parse) serialize as
            // quoted strings: use the unquoted text so they sign like the plain string they came from.
            if (json.Length >= 2 && json[0] == '"')
            {
                JsonSerializerSettings settings = new JsonSerializerSettings { DateParseHandling = DateParseHandling.None };
                return JsonConvert.DeserializeObject<string>(json, settings);
            }
            return json;
        }
    }
}
