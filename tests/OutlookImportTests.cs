/*
 * Imports two fixed contacts through each frmMain import menu item and compares the stored rows.
 * It checks which address, phone, fax and e-mail each contact settings list selects, and how the
 * values are cleaned. Each import starts from an empty database and a temporary contacts file
 * named by an environment variable.
 */
namespace SyraTo.Tests
{
    using System;
    using System.Collections;
    using System.Data;
    using System.IO;
    using System.Linq;
    using Xunit;

    public class OutlookImportTests
    {
        /// <summary>
        /// Ann's row holds over-long values to exercise truncation: "Illinois" is stored as "Ill",
        /// "62701-12345" as "62701-1234", and her 34-character home e-mail as its first 30
        /// characters. Phone numbers lose their spaces, dashes and brackets, so "(217) 555-0101"
        /// becomes "2175550101".
        /// </summary>
        private const string CONTACTS =
            "FullName,BusinessAddressStreet,BusinessAddressCity,BusinessAddressState,BusinessAddressCountry,BusinessAddressPostalCode," +
            "HomeAddressStreet,HomeAddressCity,HomeAddressState,HomeAddressCountry,HomeAddressPostalCode," +
            "OtherAddressStreet,OtherAddressCity,OtherAddressState,OtherAddressCountry,OtherAddressPostalCode," +
            "BusinessTelephoneNumber,MobileTelephoneNumber,PrimaryTelephoneNumber,BusinessFaxNumber,HomeFaxNumber,Email1Address,Email2Address,Email3Address\n" +
            "Ann O'Neil,1 Main St,Springfield,Illinois,USA,62701-12345,9 Elm Rd,Decatur,IL,USA,62521,5 Lake Dr,Peoria,IL,USA,61602," +
            "(217) 555-0101,217 555 0199,217-555-0100,(217) 555-0102,217-555-0198,ann@work.example.com,ann.oneil.at.home@mail.example.com,ann@other.example.com\n" +
            "Bob Lee,2 Oak Ave,Portland,OR,USA,97201,3 Ash Ct,Salem,OR,USA,97301,4 Bay Rd,Bend,OR,USA,97701," +
            "503-555-0110,503-555-0119,503-555-0117,503-555-0111,503-555-0118,bob@work.example.com,bob@home.example.com,bob@other.example.com\n";

        /// <summary>Imports the two contacts through the frmMain menu item that the caller picks; gives the rows of sTable.</summary>
        private static string[] Import(Func<frmMain, System.Windows.Forms.ToolStripMenuItem> fnItem, string sTable)
        {
            TestDatabase.Create("");
            string sFile = Path.GetTempFileName();
            File.WriteAllText(sFile, CONTACTS);
            Environment.SetEnvironmentVariable("OUTLOOK_CONTACTS", sFile);
            using (frmMain frm = new frmMain())
            {
                // PerformClick runs the import handler to completion before the form is disposed.
                fnItem(frm).PerformClick();
            }
            // Sorting by Name fixes the row order, with Ann before Bob.
            DataTable dt = GlobalModule.GetDataTable("SELECT * FROM " + sTable + " ORDER BY Name");
            // Null columns join as empty text, which is why an unused street column shows as "||".
            return dt.Rows.Cast<DataRow>().Select(dr => string.Join("|", dr.ItemArray)).ToArray();
        }

        [Fact]
        public void EmployeesGetTheBusinessDetailsOfTheDefaultSettings()
        {
            Assert.Equal(new[] {
                "Ann O'Neil|1 Main St||Springfield|Ill|USA|62701-1234|2175550101|2175550102|ann@work.example.com",
                "Bob Lee|2 Oak Ave||Portland|OR|USA|97201|5035550110|5035550111|bob@work.example.com" },
                Import(frm => frm.mnuImportEmployees, "Employee"));
        }

        [Fact]
        public void ClientsGetTheDetailsTheirSettingsChoose()
        {
            // The home address goes in the second street column, along with the mobile number,
            // home fax and second e-mail.
            gDeclartion.al_ClientContactSettings = new ArrayList { "Home", "Street2", "Mobile", "Home Fax", "E-Mail2" };
            Assert.Equal(new[] {
                "Ann O'Neil||9 Elm Rd|Decatur|IL|USA|62521|2175550199|2175550198|ann.oneil.at.home@mail.example",
                "Bob Lee||3 Ash Ct|Salem|OR|USA|97301|5035550119|5035550118|bob@home.example.com" },
                Import(frm => frm.mnuImportClients, "Client"));
        }

        [Fact]
        public void VendorsGetTheOtherAddressAndTheThirdEMail()
        {
            // The settings list is shared static state, so the finally block restores it for the
            // tests that rely on the defaults.
            ArrayList alDefault = gDeclartion.al_EmpVenContactSettings;
            gDeclartion.al_EmpVenContactSettings = new ArrayList { "Other", "Street1", "Primary", "Business Fax", "E-Mail3" };
            try
            {
                Assert.Equal(new[] {
                    "Ann O'Neil|5 Lake Dr||Peoria|IL|USA|61602|2175550100|2175550102|ann@other.example.com",
                    "Bob Lee|4 Bay Rd||Bend|OR|USA|97701|5035550117|5035550111|bob@other.example.com" },
                    Import(frm => frm.mnuImportVendors, "Vendor"));
            }
            finally
            {
                gDeclartion.al_EmpVenContactSettings = alDefault;
            }
        }
    }
}
