/*
 * Appends lines to a log file, creating the folder when the object is constructed.
 */
using System.IO;
using System.Text;

namespace DordaVik.Common
{
    /// <summary>
    /// 日志：追加写入 folder\fileName，目录不存在时创建
    /// </summary>
    public class Log
    {
        private string filePath;

        public Log(string folder, string fileName)
        {
            Directory.CreateDirectory(folder);
            filePath = Path.Combine(folder, fileName);
        }

        public void Write(string content)
        {
            // Each entry ends with CRLF and is written as UTF-8; the file is opened and closed on
            // every call.
            File.AppendAllText(filePath, content + "\r\n", Encoding.UTF8);
        }
    }
}
