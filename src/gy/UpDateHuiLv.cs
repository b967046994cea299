/*
 * Reads a UTF-8 text file of name=rate lines and writes each rate into the mrz column of the
 * matching currency entries. The whole file is parsed first, so one bad line leaves every rate
 * unchanged. Only then does it run one update per name and report whether any row changed.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Mono.Data.Sqlite;

namespace gy
{
    /// <summary>
    /// 更新汇率：读汇率源，写入各币种的 DataZDMX.mrz（1 单位该币种折合本位币的金额）。
    /// 汇率源为文本（UTF-8），每行“币种名称=汇率”，如“美元=6.3500”；空行和 # 开头的行忽略。
    /// 源的位置：程序目录下的 HuiLv.txt
    /// </summary>
    public static class UpDateHuiLv
    {
        private static string _huiLvUrl;

        /// <summary>
        /// 汇率源文件，未设置时为程序目录下的 HuiLv.txt
        /// </summary>
        public static string HuiLvUrl
        {
            get
            {
                // An unset or empty value falls back to HuiLv.txt beside the executable.
                return string.IsNullOrEmpty(_huiLvUrl) ? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "HuiLv.txt") : _huiLvUrl;
            }
            set { _huiLvUrl = value; }
        }

        /// <summary>
        /// 读取汇率源并更新币种汇率；源读不到、格式不对或没有更新任何币种时返回 false（不改任何汇率）
        /// </summary>
        public static bool GetHuiLv()
        {
            string text;
            try
            {
                text = File.ReadAllText(HuiLvUrl, Encoding.UTF8);
            }
            catch (Exception)
            {
                return false;
            }
            //先整体解析，有一行不对就不更新
            Dictionary<string, decimal> huilv = new Dictionary<string, decimal>();
            // Splitting on '\n' and then trimming also strips a trailing '\r', so Windows line
            // endings parse.
            foreach (string line in text.Split('\n'))
            {
                string s = line.Trim();
                if (s == "" || s.StartsWith("#"))
                {
                    continue;
                }
                int i = s.IndexOf('=');
                decimal d;
                // A line fails when '=' is missing or first, when the rate is not an
                // invariant-culture number, or when the rate is zero or negative.
                if (i <= 0 || !decimal.TryParse(s.Substring(i + 1).Trim(), NumberStyles.Number, CultureInfo.InvariantCulture, out d) || d <= 0)
                {
                    return false;
                }
                // A repeated name keeps the last rate read.
                huilv[s.Substring(0, i).Trim()] = d;
            }
            int n = 0;
            foreach (KeyValuePair<string, decimal> kv in huilv)
            {
                // The rate is written as an invariant-culture string, and only DataZDMX rows whose
                // zdID belongs to a DataZD row named 币种 are touched.
                n += dal.DbHelper.Execute("update DataZDMX set mrz=@mrz where name=@name and zdID in (select zdID from DataZD where zdname='币种')",
                    new SqliteParameter("@mrz", kv.Value.ToString(CultureInfo.InvariantCulture)), new SqliteParameter("@name", kv.Key));
            }
            // An empty file, or names matching no row, leave n at 0 and give false.
            return n > 0;
        }
    }
}
