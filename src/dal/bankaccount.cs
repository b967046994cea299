// Stand-in for lc's data class of the bank card details (bankaccount table).
using System;

namespace dal
{
    public class bankaccount
    {
        /// <summary>
        /// 下一个银行卡资料编号 (4 位).
        /// </summary>
        public string autoid()
        {
            return LiuShui.XiaYiGe("bankaccount", "bankaccountID", "", 4);
        }

        public int insertmm(string sql)
        {
            return LiuShui.Zhixing(sql);
        }
    }
}
