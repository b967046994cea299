// Stand-in for lc's data class of the budget (budget table).
using System;
using System.Data;

namespace dal
{
    public class budget
    {
        public DataTable ChaXunBudget(string cols, string where)
        {
            try
            {
                return DbHelper.Query("select " + cols + " from budget " + where);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("dal.budget.ChaXunBudget: " + ex.Message);
                return new DataTable();
            }
        }
    }
}
