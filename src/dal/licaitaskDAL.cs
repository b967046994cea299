// Stand-in for lc's data class of the financial plan projects (licai table).
using System;
using System.Data;

namespace dal
{
    public class licaitaskDAL
    {
        /// <summary>
        /// 理财项目: lczt ('0' = 已结束, skipped by the forms), licaiID (4 位项目, 6 位子项),
        /// licainame (项目名), lcxcmc (子项名); parents before children.
        /// </summary>
        public DataTable FillLCtask(string where)
        {
            try
            {
                return DbHelper.Query("select lczt, licaiID, licainame, lcxcmc from licai " + where + " order by licaiID");
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("dal.licaitaskDAL.FillLCtask: " + ex.Message);
                return null;
            }
        }
    }
}
