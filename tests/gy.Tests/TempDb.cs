using System;
using System.IO;

namespace gy.Tests
{
    /// <summary>
    /// Points dal.DbHelper at a fresh temporary database for one test class.
    /// </summary>
    public class TempDb : IDisposable
    {
        public readonly string Path;

        public TempDb()
        {
            Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "gytest_" + Guid.NewGuid().ToString("N") + ".db");
            dal.DbHelper.DbPath = Path;
        }

        public void Dispose()
        {
            try { File.Delete(Path); }
            catch (IOException) { }
        }
    }
}
