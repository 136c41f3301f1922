/*
 * Small static helpers: picking one field from a delimited string, and unzipping an archive with
 * status returned as a code plus message.
 */
using System;
using System.IO;
using System.IO.Compression;

namespace DordaVik.Common
{
    public class tools
    {
        public static string getDestPosStrBySpliter(string source, int pos, string spliter = "|")
        {
            string[] parts = source.Split(new string[] { spliter }, StringSplitOptions.None);
            // pos is 1-based. For example, "a|b|c" with pos 2 gives "b". A pos of 0 or past the
            // last field throws.
            return parts[pos - 1];
        }

        public static int ExtractFile(string sourcePath, string destPath, out string error)
        {
            error = "";
            try
            {
                if (File.Exists(sourcePath) == false)
                {
                    error = "原始文件不存在";
                    return -1;
                }
                // Any exception here, such as an unreadable archive, is caught below and reported
                // as -1 with its message.
                ZipFile.ExtractToDirectory(sourcePath, destPath);
                return 0;
            }
            catch(Exception e)
            {
                error = "提取文件异常：" + e.Message;
                return -1;
            }
        }

    }
}
