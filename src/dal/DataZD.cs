// Stand-in for lc's data class of the dictionaries (DataZD table).
using System;

namespace dal
{
    public class DataZD
    {
        public string selectzd(string col, string where)
        {
            try
            {
                return DbHelper.Scalar("select " + col + " from DataZD " + where);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("dal.DataZD.selectzd: " + ex.Message);
                return "";
            }
        }
    }
}
