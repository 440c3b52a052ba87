/*
 * Settings are read once from the application config when the class is first used, and both lists
 * split comma-separated entries without trimming them.
 */
namespace SyraTo
{
    using Microsoft.VisualBasic.CompilerServices;
    using System.Collections;
    using System.Configuration;

    [StandardModule]
    internal sealed class gDeclartion
    {
        public static string gs_ConnectionString = ConfigurationManager.AppSettings["ConnectionString"];
        /// <summary>
        /// A missing key makes Split throw.
        /// </summary>
        public static ArrayList al_EmpVenContactSettings = new ArrayList(ConfigurationManager.AppSettings["EmpVenContactSettings"].Split(','));
        public static ArrayList al_ClientContactSettings = new ArrayList(ConfigurationManager.AppSettings["ClientContactSettings"].Split(','));
    }
}
