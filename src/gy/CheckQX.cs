/*
 * Answers two access questions from the database. GetGuoQi reports paid features as locked unless
 * a VIPxinxi value decrypts to "1". GetQX allows a module when Users holds a row whose bianhao
 * equals dal.User.BenRenID.
 */
using System;
using Mono.Data.Sqlite;

namespace gy
{
    /// <summary>
    /// 权限检查：收费功能（VIP）是否锁定，当前用户能否使用模块
    /// </summary>
    public static class CheckQX
    {
        /// <summary>
        /// 收费功能是否锁定（true：锁定，调用方显示 Frm_viptishi）。
        /// 只有 VIPxinxi 中的 VIP 或试用标记（Encryptor 加密的 "1"）才解锁；没有记录即锁定
        /// </summary>
        /// <param name="gongneng">功能：金额与数字的计算器、账户和收支的附件、自定义账户、账户管理、实物资产买入</param>
        public static bool GetGuoQi(string gongneng)
        {
            dal.VIPxinxi vip = new dal.VIPxinxi();
            Encryptor jie = new Encryptor();
            string vipjishi = vip.selectstr("vipjishi", "");
            string shiyong = vip.selectstr("shiyong", "");
            // A missing value counts as "0". Text that jiemi cannot decrypt comes back as an empty
            // string, which also fails the "1" test. So either flag alone unlocks, and anything
            // else locks.
            vipjishi = String.IsNullOrEmpty(vipjishi) ? "0" : jie.jiemi(vipjishi);
            shiyong = String.IsNullOrEmpty(shiyong) ? "0" : jie.jiemi(shiyong);
            return !(vipjishi == "1" || shiyong == "1");
        }

        /// <summary>
        /// 当前用户（本人）是否可以使用模块（人脉管理、日程任务）
        /// </summary>
        public static bool GetQX(string mokuai)
        {
            // 家庭版只有本人一个用户，本人可用全部模块
            try
            {
                // A count of zero denies access. Any SqliteException also denies, while other
                // exceptions reach the caller.
                return dal.DbHelper.Scalar("select count(*) from Users where bianhao=@id", new SqliteParameter("@id", dal.User.BenRenID)) != "0";
            }
            catch (SqliteException)
            {
                return false;
            }
        }
    }
}
