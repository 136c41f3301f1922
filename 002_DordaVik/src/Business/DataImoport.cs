/*
 * Turns directory text files and dictionary arrays into JSON rows and sends them to the insurance
 * platform service in batches. Each importing method builds a JArray of row objects and passes it
 * to importByBatch. importByBatch slices the rows, wraps each slice as {code, params} and calls
 * invokeInsuService through the shared InvokeHelper. The first batch whose reply parses to a
 * nonzero status stops the run, and that reply is returned. Exceptions while reading files or
 * building rows become an error reply from setExceptionJson instead of being thrown;
 * importDataToIrisByJson has no such catch.
 */
using System;
using System.IO;
using System.Text;
using Newtonsoft.Json.Linq;
using DordaVik.Helper;
using Sunny.UI;

namespace DordaVik.Business
{
    /// <summary>
    /// 将中心下载的目录、字典导入医保平台（IRIS）
    /// </summary>
    class DataImoport
    {
        /// <summary>
        /// Used for every service call made by this class.
        /// </summary>
        InvokeHelper invoker = new InvokeHelper();

        /// <summary>
        /// 目录文件的列：编码、名称、规格、单位、生产企业、备注、有效标志、版本号（制表符分隔）
        /// </summary>
        static readonly string[] directoryColumns = { "Code", "Name", "Spec", "Unit", "Manufacturer", "Remark", "ValiFlag", "VersionNO" };

        /// <summary>
        /// 按批次调用平台服务，每批 batchCount 条，进度显示在 uiProcessBar；返回最后一批的结果，失败时返回该批结果
        /// </summary>
        private JObject importByBatch(string code, JArray rows, int batchCount, UIProcessBar uiProcessBar, string tradeName)
        {
            // Default reply built with code 0; it is what comes back when rows is empty, because
            // the loop then never runs.
            JObject joRtn = JsonHelper.setIrisReturnValue(0, "", null);
            if (uiProcessBar != null)
            {
                // Math.Max keeps the maximum at 1 or more even when there are no rows.
                uiProcessBar.Maximum = Math.Max(rows.Count, 1);
                uiProcessBar.Value = 0;
            }
            // Walks the rows in steps of batchCount; e.g. 120 rows with batchCount 50 give batches
            // starting at 0, 50 and 100, holding 50, 50 and 20 rows.
            for (int i = 0; i < rows.Count; i += batchCount)
            {
                JArray batch = new JArray();
                // Math.Min trims the last batch so it never reads past the end of rows.
                for (int j = i; j < Math.Min(i + batchCount, rows.Count); j++)
                {
                    batch.Add(rows[j]);
                }
                JObject jo = new JObject();
                jo.Add("code", code);
                jo.Add("params", batch);
                joRtn = invoker.invokeInsuService(jo.ToString(), tradeName);
                string msg;
                // A nonzero status stops the import at this batch: earlier batches have already
                // been sent, and later ones are not sent.
                if (JsonHelper.parseIrisRtnValue(joRtn, out msg) != 0)
                {
                    return joRtn;
                }
                if (uiProcessBar != null)
                {
                    // Progress is the number of rows sent so far, the batch start plus its size;
                    // DoEvents lets the form repaint while this loop holds the UI thread.
                    uiProcessBar.Value = i + batch.Count;
                    System.Windows.Forms.Application.DoEvents();
                }
            }
            return joRtn;
        }

        /// <summary>
        /// 导入目录文件（文件或解压后的文件夹中的 txt）09010004
        /// </summary>
        public JObject importDataToIrisByTxt(string path, int batchCount, int directoryType, UIProcessBar uiProcessBar)
        {
            try
            {
                // A folder path expands to its top-level .txt files; any other path is read as a
                // single file.
                string[] files = Directory.Exists(path) ? Directory.GetFiles(path, "*.txt") : new string[] { path };
                JArray rows = new JArray();
                foreach (string file in files)
                {
                    // All files are read as UTF-8 and merged into one row list before any call, so
                    // one batch can hold lines from two files.
                    foreach (string line in File.ReadAllLines(file, Encoding.UTF8))
                    {
                        // Blank and whitespace-only lines produce no row.
                        if (line.Trim() == "")
                        {
                            continue;
                        }
                        string[] values = line.Split('\t');
                        JObject row = new JObject();
                        row.Add("DirectoryType", directoryType);
                        for (int i = 0; i < directoryColumns.Length; i++)
                        {
                            // Fields map to directoryColumns by position: missing trailing fields
                            // become empty strings, and fields after the eighth are ignored. E.g.
                            // a line with 3 tab-separated fields fills Code, Name and Spec and
                            // leaves the other five empty.
                            row.Add(directoryColumns[i], i < values.Length ? values[i] : "");
                        }
                        rows.Add(row);
                    }
                }
                return importByBatch("09010004", rows, batchCount, uiProcessBar, "导入目录");
            }
            catch (Exception ex)
            {
                return JsonHelper.setExceptionJson(-1, "importDataToIrisByTxt", ex.Message);
            }
        }

        /// <summary>
        /// 导入中心字典 09010007，type 为空时取每条记录的 type
        /// </summary>
        public JObject importDictionary(UIProcessBar uiProcessBar, JArray jaDictionary, string type)
        {
            try
            {
                JArray rows = new JArray();
                foreach (JToken item in jaDictionary)
                {
                    dynamic row = new JObject();
                    // A null or empty type argument means each item's own type field is used;
                    // otherwise the argument is applied to every item.
                    row.Type = string.IsNullOrEmpty(type) ? (string)item["type"] : type;
                    // Dictionary keys are renamed to the platform's property names; the dynamic
                    // assignments create properties with exactly these names.
                    row.Value = item["value"];
                    row.Label = item["label"];
                    row.ParentValue = item["parent_value"];
                    row.ValiFlag = item["vali_flag"];
                    rows.Add(row);
                }
                // Dictionary batches are fixed at 50 rows, whatever the caller's settings.
                return importByBatch("09010007", rows, 50, uiProcessBar, "导入字典");
            }
            catch (Exception ex)
            {
                return JsonHelper.setExceptionJson(-1, "importDictionary", ex.Message);
            }
        }

        /// <summary>
        /// 以 JSON 数据调用平台服务 code 导入
        /// </summary>
        public JObject importDataToIrisByJson(string json, string code)
        {
            // Parse errors are not caught here and reach the caller.
            JToken data = JToken.Parse(json);
            JObject jo = new JObject();
            jo.Add("code", code);
            // A single object or value is wrapped in a one-element array so params is always an
            // array; an array is sent as is, in one call without batching.
            jo.Add("params", data is JArray ? data : new JArray(data));
            return invoker.invokeInsuService(jo.ToString(), "导入数据");
        }
    }
}
