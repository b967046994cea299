// Stand-in for lc's data class of the licence record (VIPxinxi table; shipped empty).
using System;

namespace dal
{
    public class VIPxinxi
    {
        public string selectstr(string col, string where)
        {
            try
            {
                return DbHelper.Scalar("select " + col + " from VIPxinxi " + where);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("dal.VIPxinxi.selectstr: " + ex.Message);
                return "";
            }
        }
    }
}
