[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace SyraTo.Tests
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using Xunit;

    internal static class TestDatabase
    {
        /// <summary>Makes a fresh SQLite file from src/schema.sql with the sqlite3 command, runs the SQL given, and points the program at it.</summary>
        public static void Create(string sSQL)
        {
            string sFile = Path.Combine(Path.GetTempPath(), "syrato-test-" + Guid.NewGuid() + ".db");
            string sSchema = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "schema.sql");
            ProcessStartInfo psi = new ProcessStartInfo("sqlite3", "\"" + sFile + "\"") { UseShellExecute = false, RedirectStandardInput = true };
            Process p = Process.Start(psi);
            p.StandardInput.Write(File.ReadAllText(sSchema) + sSQL);
            p.StandardInput.Close();
            p.WaitForExit();
            Assert.Equal(0, p.ExitCode);
            gDeclartion.gs_ConnectionString = "Driver=SQLite3;Database=" + sFile;
        }
    }
}
