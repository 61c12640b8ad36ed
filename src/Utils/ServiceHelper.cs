using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Net;

namespace PDF.Utils
{
    /// <summary>
    /// 本机的选项（机器码、激活码）和激活服务器
    /// </summary>
    public static class ServiceHelper
    {
        public const string DEVICE_CODE = "device_code";
        public const string ACTIVITY_CODE = "activity_code";

        /// <summary>
        /// 选项文件：用户应用数据文件夹下的 key=value 行
        /// </summary>
        private static readonly string OptionsFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "PDF", "options.ini");

        /// <summary>
        /// 读取选项，没有时返回 string.Empty
        /// </summary>
        public static string ReadOptions(string key)
        {
            if (File.Exists(OptionsFile))
            {
                foreach (string line in File.ReadAllLines(OptionsFile))
                {
                    if (line.StartsWith(key + "="))
                    {
                        return line.Substring(key.Length + 1);
                    }
                }
            }
            return string.Empty;
        }

        private static void WriteOptions(string key, string value)
        {
            List<string> lines = new List<string>();
            if (File.Exists(OptionsFile))
            {
                lines.AddRange(File.ReadAllLines(OptionsFile));
            }
            lines.RemoveAll(line => line.StartsWith(key + "="));
            lines.Add(key + "=" + value);
            Directory.CreateDirectory(Path.GetDirectoryName(OptionsFile));
            File.WriteAllLines(OptionsFile, lines);
        }

        /// <summary>
        /// 本机的机器码，第一次使用时生成并保存
        /// </summary>
        public static string GetDeviceCode()
        {
            string code = ReadOptions(DEVICE_CODE);
            if (code == string.Empty)
            {
                code = Guid.NewGuid().ToString("N").Substring(0, 16).ToUpper();
                WriteOptions(DEVICE_CODE, code);
            }
            return code;
        }

        /// <summary>
        /// 保存的激活码是否仍被激活服务器认可
        /// </summary>
        public static bool IsActivity()
        {
            string code = ReadOptions(ACTIVITY_CODE);
            return code != string.Empty && CheckCode(code);
        }

        /// <summary>
        /// 向激活服务器提交激活码，认可时保存它
        /// </summary>
        public static bool Activate(string code)
        {
            if (!CheckCode(code))
            {
                return false;
            }
            WriteOptions(ACTIVITY_CODE, code);
            return true;
        }

        /// <summary>
        /// 激活服务器认可本机的这个激活码时回答 200 和 OK；连不上或被拒绝都为 false
        /// </summary>
        private static bool CheckCode(string code)
        {
            try
            {
                WebRequest request = WebRequest.Create(ConfigurationManager.AppSettings["LicenceServer"] + "?device=" + Uri.EscapeDataString(GetDeviceCode()) + "&code=" + Uri.EscapeDataString(code));
                request.Timeout = 5000;
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                {
                    return response.StatusCode == HttpStatusCode.OK && reader.ReadToEnd().Trim() == "OK";
                }
            }
            catch
            {
                return false;
            }
        }
    }
}
