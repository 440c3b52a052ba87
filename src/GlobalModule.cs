/*
 * Shared helpers: CheckIt trims a field value to a column width, and the other two run ODBC
 * queries and statements on the configured connection string.
 */
namespace SyraTo
{
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;
    using System;
    using System.Data;
    using System.Data.Odbc;

    [StandardModule]
    internal sealed class GlobalModule
    {
        /// <summary>
        /// Null and DBNull both give an empty string; otherwise the text is cut to iLength
        /// characters, so "62701-12345" with 10 gives "62701-1234", and shorter text comes back
        /// whole.
        /// </summary>
        public static string CheckIt(object oValue, int iLength)
        {
            if ((oValue == null) || Convert.IsDBNull(oValue))
            {
                return "";
            }
            return Strings.Left(Conversions.ToString(oValue), iLength);
        }

        public static DataTable GetDataTable(string sSQL)
        {
            DataTable dtTable = new DataTable();
            new OdbcDataAdapter(sSQL, gDeclartion.gs_ConnectionString).Fill(dtTable);
            return dtTable;
        }

        public static int ExecuteSQL(string sSQL, object[] oValues)
        {
            OdbcConnection cnConnection = new OdbcConnection(gDeclartion.gs_ConnectionString);
            try
            {
                OdbcCommand cmdCommand = new OdbcCommand(sSQL, cnConnection);
                foreach (object oValue in oValues)
                {
                    // ODBC parameters are positional, so oValues must follow the order of the ?
                    // marks in sSQL.
                    cmdCommand.Parameters.AddWithValue("?", oValue);
                }
                cnConnection.Open();
                return cmdCommand.ExecuteNonQuery();
            }
            finally
            {
                // Runs even when Open or ExecuteNonQuery throws, so the connection is not left
                // open.
                cnConnection.Close();
            }
        }
    }
}
