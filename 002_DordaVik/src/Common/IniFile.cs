/*
 * Reads single values from an INI file by scanning the whole file on each call; nothing is cached,
 * so edits to the file show up on the next read.
 */
using System;
using System.IO;
using System.Text;

namespace DordaVik.Common
{
    /// <summary>
    /// INI 配置文件读取
    /// </summary>
    public class IniFile
    {
        private string path;

        public IniFile(string path)
        {
            this.path = path;
        }

        /// <summary>
        /// 读取 [section] 下 key 的值；文件、节或键不存在时返回空字符串
        /// </summary>
        public string ReadValue(string section, string key)
        {
            if (!File.Exists(path))
            {
                return "";
            }
            string current = "";
            foreach (string raw in File.ReadAllLines(path, Encoding.UTF8))
            {
                string line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    // The section name is kept without brackets and surrounding spaces; keys
                    // before any section header belong to the empty section.
                    current = line.Substring(1, line.Length - 2).Trim();
                    continue;
                }
                int pos = line.IndexOf('=');
                // Lines starting with ; are skipped, a key must be non-empty (pos > 0), and
                // section and key match case-insensitively. The first match wins: two Url= lines
                // in one section return the first.
                if (pos > 0 && !line.StartsWith(";") && string.Equals(current, section, StringComparison.OrdinalIgnoreCase)
                    && string.Equals(line.Substring(0, pos).Trim(), key, StringComparison.OrdinalIgnoreCase))
                {
                    // The value is everything after the first =, trimmed, so it may itself contain
                    // =.
                    return line.Substring(pos + 1).Trim();
                }
            }
            return "";
        }
    }
}
