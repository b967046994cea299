// Stand-in for lc's data class of the assets register (assetsdengji table).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using Mono.Data.Sqlite;

namespace dal
{
    public class assets
    {
        /// <summary>
        /// 下一个资产编号: yyyyMMdd + 4 位流水号.
        /// </summary>
        public string AssetsBianHao(string riqi)
        {
            return LiuShui.XiaYiGe("assetsdengji", "assetsID", riqi, 4);
        }

        public DataTable AssetsFill(string cols, string where)
        {
            try
            {
                return DbHelper.Query("select " + cols + " from assetsdengji " + where);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("dal.assets.AssetsFill: " + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Sum over the assets; HSH is the amount in the base currency (assetsmoney × rate in beizhuTwo).
        /// </summary>
        public string AssetsSum(string col, string where)
        {
            return LiuShui.Sum("select sum(" + col + ") from (select assetsdengji.*, assetsmoney*ifnull(nullif(beizhuTwo,''),1) as HSH from assetsdengji) as assetsdengji " + where);
        }

        /// <summary>
        /// ht: SQL text → SqliteParameter[]; all run in one transaction.
        /// </summary>
        public bool ExTran(Hashtable ht)
        {
            List<KeyValuePair<string, SqliteParameter[]>> ls = new List<KeyValuePair<string, SqliteParameter[]>>();
            foreach (DictionaryEntry de in ht)
            {
                ls.Add(new KeyValuePair<string, SqliteParameter[]>((string)de.Key, (SqliteParameter[])de.Value));
            }
            return DbHelper.ExecuteTran(ls);
        }
    }
}
