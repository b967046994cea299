// Stand-in for lc's carrier of one income entry handed to Frmincome.DYIncomeADD.
namespace dal
{
    /// <summary>
    /// Holds one entry's values as plain properties with no logic of their own. Every non-bool
    /// property is a string, so any number or date it carries is parsed and checked by the code
    /// that fills or reads it. The five bool flags start as false until set.
    /// </summary>
    public class IncomeDAL
    {
        public string AssID { get; set; }
        public string AssType { get; set; }
        public string AssMC { get; set; }
        public string AssLY { get; set; }
        public string AssDate { get; set; }
        public string AssSYZT { get; set; }
        public string AssSL { get; set; }
        public string AssMoney { get; set; }
        public string AssPhotos { get; set; }
        public bool AssZhi { get; set; }
        public string IncomeID { get; set; }
        public string IncomeDate { get; set; }
        public string IncomeMoney { get; set; }
        public string Incomebeizhu { get; set; }
        public string IncomeAccount { get; set; }
        public string IncomeAccountTypeID { get; set; }
        public string IncomeWLDWID { get; set; }
        public bool IncomeSR { get; set; }
        public bool IncomeDS { get; set; }
        public bool IncomeZC { get; set; }
        public bool IncomeDZ { get; set; }
        public string IncomeType { get; set; }
        public string IncomeTypeID { get; set; }
    }
}
