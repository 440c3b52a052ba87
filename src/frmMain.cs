/*
 * Handles main-form menu commands: opening a new appointment dialog and copying Outlook contacts
 * into the Employee, Vendor or Client table. An import handler passes a table name to
 * fp_ImportOutlookContacts, which walks the contact items through late-bound COM calls. For each
 * item it hands nine ref strings to one of two detail helpers, chosen by table name. Each helper
 * reads the global settings list for that table kind to pick which Outlook address, phone, fax and
 * e-mail properties to use. The helpers return every value wrapped in single quotes, and the
 * importer strips those quotes before binding the values as parameters of one INSERT per contact.
 */
using System;
using System.Collections;
using System.Data.OleDb;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using BQUserManager;
using Microsoft.VisualBasic.CompilerServices;
using ADODB;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;
using Microsoft.Win32;
using BQTimeControl90;
using System.Security.Cryptography.X509Certificates;

namespace SyraTo
{
    public partial class frmMain
    {
        /// <summary>
        /// Opens the appointment dialog modally with this form as owner, so the main form is
        /// blocked until the dialog closes; nothing is read back from it here.
        /// </summary>
        private void mnuNewAppointment_Click(object sender, EventArgs e)
        {
            new frmappointmentdialog().ShowDialog(this);
        }

        /// <summary>
        /// The three import handlers differ only in the literal passed; that string becomes the
        /// target table name in the INSERT and also selects the settings list ("Client" versus
        /// everything else).
        /// </summary>
        private void mnuImportEmployees_Click(object sender, EventArgs e)
        {
            this.fp_ImportOutlookContacts("Employee");
        }

        private void mnuImportVendors_Click(object sender, EventArgs e)
        {
            this.fp_ImportOutlookContacts("Vendor");
        }

        private void mnuImportClients_Click(object sender, EventArgs e)
        {
            this.fp_ImportOutlookContacts("Client");
        }

        /// <summary>
        /// Adds one row to sTable (Employee, Vendor or Client) for each contact in Outlook's contacts folder.
        /// </summary>
        private void fp_ImportOutlookContacts(string sTable)
        {
            // Starts or attaches to Outlook through late-bound COM, so no Outlook interop assembly
            // is referenced; every member access below is resolved by name at run time.
            object oOutlook = Interaction.CreateObject("Outlook.Application", "");
            object oNamespace = NewLateBinding.LateGet(oOutlook, null, "GetNamespace", new object[] { "MAPI" }, null, null, null);
            // The folder whose Items are enumerated is fixed by this numeric argument to
            // GetDefaultFolder; the loop imports every item it yields, with no filtering or
            // duplicate check against rows already in the table.
            object oFolder = NewLateBinding.LateGet(oNamespace, null, "GetDefaultFolder", new object[] { 10 }, null, null, null);
            foreach (object oitems in (IEnumerable)NewLateBinding.LateGet(oFolder, null, "Items", new object[0], null, null, null))
            {
                // All nine values start as null and are filled by ref; both helpers assign every
                // one of them on every branch, which the Substring call below depends on, since a
                // null here would throw.
                string street = null, street2 = null, City = null, State = null, Country = null, Zip = null, phone = null, fax = null, email = null;
                // Only the exact, case-sensitive string "Client" uses the client settings;
                // "Employee", "Vendor" or any other value falls through to the employee/vendor
                // settings.
                if (sTable == "Client")
                {
                    this.fp_ClientClientContactDetails(oitems, ref street, ref street2, ref City, ref State, ref Country, ref Zip, ref phone, ref fax, ref email);
                }
                else
                {
                    this.fp_EmployeeVendorContactDetails(oitems, ref street, ref street2, ref City, ref State, ref Country, ref Zip, ref phone, ref fax, ref email);
                }
                // The order of this array must match the column list after Name in the INSERT
                // (Street, Street2, City, State, Country, Zip, Phone, Fax, Email), because the
                // parameters are positional "?" markers.
                string[] sValues = new string[] { street, street2, City, State, Country, Zip, phone, fax, email };
                // Ten slots: index 0 for Name, indexes 1 to 9 for the nine strings above, shifted
                // by one in the loop.
                object[] oValues = new object[10];
                // FullName is read straight from the item and passed through GlobalModule.CheckIt
                // with 50; unlike the other fields it is not wrapped in quotes, so it is not
                // trimmed below.
                oValues[0] = GlobalModule.CheckIt(NewLateBinding.LateGet(oitems, null, "FullName", new object[0], null, null, null), 50);
                for (int i = 0; i < sValues.Length; i++)
                {
                    // Removes the first and last character, which are the quotes the helpers add.
                    // Example: "'Main St'" has length 9, so Substring(1, 7) gives "Main St"; the
                    // empty form "''" gives Substring(1, 0), an empty string. Each value must
                    // therefore be at least two characters long, which the helpers' quoting
                    // guarantees.
                    oValues[i + 1] = sValues[i].Substring(1, sValues[i].Length - 2);
                }
                // Values are passed as parameters rather than pasted into the SQL text, but the
                // table name is concatenated in directly, so it must be one of the table names the
                // handlers pass. One statement runs per contact, so rows are inserted as the loop
                // goes.
                GlobalModule.ExecuteSQL("INSERT INTO " + sTable + " (Name, Street, Street2, City, State, Country, Zip, Phone, Fax, Email) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?)", oValues);
            }
        }

        /// <summary>
        /// Fills the nine ref strings for an employee or vendor according to
        /// gDeclartion.al_EmpVenContactSettings: index 0 picks the address set, 1 the street
        /// column, 2 the phone, 3 the fax, 4 the e-mail. Every result is the CheckIt output wrapped
        /// in single quotes, and the method always returns null; callers use only the ref values.
        /// </summary>
        private object fp_EmployeeVendorContactDetails(object oitems, ref string street, ref string street2, ref string City, ref string State, ref string Country, ref string Zip, ref string phone, ref string fax, ref string email)
        {
            // Comparisons use the VB runtime with textCompare false, meaning a binary,
            // case-sensitive match; a setting of "business" would not match here and would fall to
            // the Other address branch.
            if (Operators.ConditionalCompareObjectEqual(gDeclartion.al_EmpVenContactSettings[0], "Business", false))
            {
                // Only the street line is routed: "Street1" stores the Outlook street in street
                // and leaves street2 as the quoted empty "''"; any other value swaps them. Either
                // way exactly one of the two carries the address text.
                if (Operators.ConditionalCompareObjectEqual(gDeclartion.al_EmpVenContactSettings[1], "Street1", false))
                {
                    street = "'" + GlobalModule.CheckIt(NewLateBinding.LateGet(oitems, null, "BusinessAddressStreet", new object[0], null, null, null), 55) + "'";
                    street2 = "''";
                }
                else
                {
                    street = "''";
                    street2 = "'" + GlobalModule.CheckIt(NewLateBinding.LateGet(oitems, null, "BusinessAddressStreet", new object[0], null, null, null), 55) + "'";
                }
                // The numbers passed to CheckIt differ per field (55 street, 45 city, 3 state, 35
                // country, 10 postal code) and are applied the same way in all three address
                // branches.
                City = "'" + GlobalModule.CheckIt(NewLateBinding.LateGet(oitems, null, "BusinessAddressCity", new object[0], null, null, null), 45) + "'";
                State = "'" + GlobalModule.CheckIt(NewLateBinding.LateGet(oitems, null, "BusinessAddressState", new object[0], null, null, null), 3) + "'";
                Country = "'" + GlobalModule.CheckIt(NewLateBinding.LateGet(oitems, null, "BusinessAddressCountry", new object[0], null, null, null), 35) + "'";
                Zip = "'" + GlobalModule.CheckIt(NewLateBinding.LateGet(oitems, null, "BusinessAddressPostalCode", new object[0], null, null, null), 10) + "'";
            }
            else if (Operators.ConditionalCompareObjectEqual(gDeclartion.al_EmpVenContactSettings[0], "Home", false))
            {
                if (Operators.ConditionalCompareObjectEqual(gDeclartion.al_EmpVenContactSettings[1], "Street1", false))
                {
                    street = "'" + GlobalModule.CheckIt(NewLateBinding.LateGet(oitems, null, "HomeAddressStreet", new object[0], null, null, null), 55) + "'";
                    street2 = "''";
                }
                else
                {
                    street = "''";
                    street2 = "'" + GlobalModule.CheckIt(NewLateBinding.LateGet(oitems, null, "HomeAddressStreet", new object[0], null, null, null), 55) + "'";
                }
                City = "'" + GlobalModule.CheckIt(NewLateBinding.LateGet(oitems, null, "HomeAddressCity", new object[0], null, null, null), 45) + "'";
                State = "'" + GlobalModule.CheckIt(NewLateBinding.LateGet(oitems, null, "HomeAddressState", new object[0], null, null, null), 3) + "'";
                Country = "'" + GlobalModule.CheckIt(NewLateBinding.LateGet(oitems, null, "HomeAddressCountry", new object[0], null, null, null), 35) + "'";
                Zip = "'" + GlobalModule.CheckIt(NewLateBinding.LateGet(oitems, null, "HomeAddressPostalCode", new object[0], null, null, null), 10) + "'";
            }
            else
            {
                // Reached for any address setting other than "Business" or "Home", so unrecognised
                // or empty settings import the Other address properties.
                if (Operators.ConditionalCompareObjectEqual(gDeclartion.al_EmpVenContactSettings[1], "Street1", false))
                {
                    street = "'" + GlobalModule.CheckIt(NewLateBinding.LateGet(oitems, null, "OtherAddressStreet", new object[0], null, null, null), 55) + "'";
                    street2 = "''";
                }
                else
                {
                    street = "''";
                    street2 = "'" + GlobalModule.CheckIt(NewLateBinding.LateGet(oitems, null, "OtherAddressStreet", new object[0], null, null, null), 55) + "'";
                }
                City = "'" + GlobalModule.CheckIt(NewLateBinding.LateGet(oitems, null, "OtherAddressCity", new object[0], null, null, null), 45) + "'";
                State = "'" + GlobalModule.CheckIt(NewLateBinding.LateGet(oitems, null, "OtherAddressState", new object[0], null, null, null), 3) + "'";
                Country = "'" + GlobalModule.CheckIt(NewLateBinding.LateGet(oitems, null, "OtherAddressCountry", new object[0], null, null, null), 35) + "'";
                Zip = "'" + GlobalModule.CheckIt(NewLateBinding.LateGet(oitems, null, "OtherAddressPostalCode", new object[0], null, null, null), 10) + "'";
            }
            // Phone source is chosen by an exact label; any label not listed, including an empty
            // one, falls back to the mobile number.
            if (Operators.ConditionalCompareObjectEqual(gDeclartion.al_EmpVenContactSettings[2], "Home", false))
            {
                phone = "'" + GlobalModule.CheckIt(NewLateBinding.LateGet(oitems, null, "HomeTelephoneNumber", new object[0], null, null, null), 25) + "'";
            }
            else if (Operators.ConditionalCompareObjectEqual(gDeclartion.al_EmpVenContactSettings[2], "Home2", false))
            {
                phone = "'" + GlobalModule.CheckIt(NewLateBinding.LateGet(oitems, null, "Home2TelephoneNumber", new object[0], null, null, null), 25) + "'";
            }
            else if (Operators.ConditionalCompareObjectEqual(gDeclartion.al_EmpVenContactSettings[2], "Primary", false))
            {
                phone = "'" + GlobalModule.CheckIt(NewLateBinding.LateGet(oitems, null, "PrimaryTelephoneNumber", new object[0], null, null, null), 25) + "'";
            }
            else if (Operators.ConditionalCompareObjectEqual(gDeclartion.al_EmpVenContactSettings[2], "Assistant", false))
            {
                phone = "'" + GlobalModule.CheckIt(NewLateBinding.LateGet(oitems, null, "AssistantTelephoneNumber", new object[0], null, null, null), 25) + "'";
            }
            else if (Operators.ConditionalCompareObjectEqual(gDeclartion.al_EmpVenContactSettings[2], "Business Phone", false))
            {
                phone = "'" + GlobalModule.CheckIt(NewLateBinding.LateGet(oitems, null, "BusinessTelephoneNumber", new object[0], null, null, null), 25) + "'";
            }
            else if (Operators.ConditionalCompareObjectEqual(gDeclartion.al_EmpVenContactSettings[2], "Business Phone2", false))
            {
                phone = "'" + GlobalModule.CheckIt(NewLateBinding.LateGet(oitems, null, "Business2TelephoneNumber", new object[0], null, null, null), 25) + "'";
            }
            else
            {
                phone = "'" + GlobalModule.CheckIt(NewLateBinding.LateGet(oitems, null, "MobileTelephoneNumber", new object[0], null, null, null), 25) + "'";
            }
            // Strips parentheses, hyphens and spaces after quoting; the quotes themselves survive,
            // so the importer's trim still works. Example: "'(555) 123-4567'" becomes
            // "'5551234567'". Other separators such as dots or a leading "+" are kept.
            phone = phone.Replace("(", "").Replace(")", "").Replace("-", "").Replace(" ", "");
            // Only "Home Fax" selects the home fax; every other setting uses the business fax.
            if (Operators.ConditionalCompareObjectEqual(gDeclartion.al_EmpVenContactSettings[3], "Home Fax", false))
            {
                fax = "'" + GlobalModule.CheckIt(NewLateBinding.LateGet(oitems, null, "HomeFaxNumber", new object[0], null, null, null), 25) + "'";
            }
            else
            {
                fax = "'" + GlobalModule.CheckIt(NewLateBinding.LateGet(oitems, null, "BusinessFaxNumber", new object[0], null, null, null), 25) + "'";
            }
            // Same separator stripping as the phone, so fax values are stored as digits plus any
            // other characters CheckIt leaves.
            fax = fax.Replace("(", "").Replace(")", "").Replace("-", "").Replace(" ", "");
            // "E-Mail" and "E-Mail2" choose the first and second addresses; anything else takes
            // the third. Employee and vendor e-mails use 75 with CheckIt, the client helper uses
            // 30.
            if (Operators.ConditionalCompareObjectEqual(gDeclartion.al_EmpVenContactSettings[4], "E-Mail", false))
            {
                email = "'" + GlobalModule.CheckIt(NewLateBinding.LateGet(oitems, null, "Email1Address", new object[0], null, null, null), 75) + "'";
            }
            else if (Operators.ConditionalCompareObjectEqual(gDeclartion.al_EmpVenContactSettings[4], "E-Mail2", false))
            {
                email = "'" + GlobalModule.CheckIt(NewLateBinding.LateGet(oitems, null, "Email2Address", new object[0], null, null, null), 75) + "'";
            }
            else
            {
                email = "'" + GlobalModule.CheckIt(NewLateBinding.LateGet(oitems, null, "Email3Address", new object[0], null, null, null), 75) + "'";
            }

            // The return value carries nothing; the results travel only through the ref
            // parameters.
            return null;
        }

        /// <summary>
        /// Same routine as fp_EmployeeVendorContactDetails but driven by
        /// gDeclartion.al_ClientContactSettings, with identical index meanings (0 address set, 1
        /// street column, 2 phone, 3 fax, 4 e-mail); the only difference in output is the 30 passed
        /// to CheckIt for e-mail instead of 75.
        /// </summary>
        private object fp_ClientClientContactDetails(object oitems, ref string street, ref string street2, ref string City, ref string State, ref string Country, ref string Zip, ref string phone, ref string fax, ref string email)
        {
            // Index 0 of the client settings picks Business, Home or, for any other value, the
            // Other address properties, using the same case-sensitive match as the employee/vendor
            // helper.
            if (Operators.ConditionalCompareObjectEqual(gDeclartion.al_ClientContactSettings[0], "Business", false))
            {
                if (Operators.ConditionalCompareObjectEqual(gDeclartion.al_ClientContactSettings[1], "Street1", false))
                {
                    street = "'" + GlobalModule.CheckIt(NewLateBinding.LateGet(oitems, null, "BusinessAddressStreet", new object[0], null, null, null), 55) + "'";
                    street2 = "''";
                }
                else
                {
                    street = "''";
                    street2 = "'" + GlobalModule.CheckIt(NewLateBinding.LateGet(oitems, null, "BusinessAddressStreet", new object[0], null, null, null), 55) + "'";
                }
                City = "'" + GlobalModule.CheckIt(NewLateBinding.LateGet(oitems, null, "BusinessAddressCity", new object[0], null, null, null), 45) + "'";
                State = "'" + GlobalModule.CheckIt(NewLateBinding.LateGet(oitems, null, "BusinessAddressState", new object[0], null, null, null), 3) + "'";
                Country = "'" + GlobalModule.CheckIt(NewLateBinding.LateGet(oitems, null, "BusinessAddressCountry", new object[0], null, null, null), 35) + "'";
                Zip = "'" + GlobalModule.CheckIt(NewLateBinding.LateGet(oitems, null, "BusinessAddressPostalCode", new object[0], null, null, null), 10) + "'";
            }
            else if (Operators.ConditionalCompareObjectEqual(gDeclartion.al_ClientContactSettings[0], "Home", false))
            {
                if (Operators.ConditionalCompareObjectEqual(gDeclartion.al_ClientContactSettings[1], "Street1", false))
                {
                    street = "'" + GlobalModule.CheckIt(NewLateBinding.LateGet(oitems, null, "HomeAddressStreet", new object[0], null, null, null), 55) + "'";
                    street2 = "''";
                }
                else
                {
                    street = "''";
                    street2 = "'" + GlobalModule.CheckIt(NewLateBinding.LateGet(oitems, null, "HomeAddressStreet", new object[0], null, null, null), 55) + "'";
                }
                City = "'" + GlobalModule.CheckIt(NewLateBinding.LateGet(oitems, null, "HomeAddressCity", new object[0], null, null, null), 45) + "'";
                State = "'" + GlobalModule.CheckIt(NewLateBinding.LateGet(oitems, null, "HomeAddressState", new object[0], null, null, null), 3) + "'";
                Country = "'" + GlobalModule.CheckIt(NewLateBinding.LateGet(oitems, null, "HomeAddressCountry", new object[0], null, null, null), 35) + "'";
                Zip = "'" + GlobalModule.CheckIt(NewLateBinding.LateGet(oitems, null, "HomeAddressPostalCode", new object[0], null, null, null), 10) + "'";
            }
            else
            {
                // Fallback address branch: taken for any value that is neither "Business" nor
                // "Home", including a missing or misspelled setting.
                if (Operators.ConditionalCompareObjectEqual(gDeclartion.al_ClientContactSettings[1], "Street1", false))
                {
                    street = "'" + GlobalModule.CheckIt(NewLateBinding.LateGet(oitems, null, "OtherAddressStreet", new object[0], null, null, null), 55) + "'";
                    street2 = "''";
                }
                else
                {
                    street = "''";
                    street2 = "'" + GlobalModule.CheckIt(NewLateBinding.LateGet(oitems, null, "OtherAddressStreet", new object[0], null, null, null), 55) + "'";
                }
                City = "'" + GlobalModule.CheckIt(NewLateBinding.LateGet(oitems, null, "OtherAddressCity", new object[0], null, null, null), 45) + "'";
                State = "'" + GlobalModule.CheckIt(NewLateBinding.LateGet(oitems, null, "OtherAddressState", new object[0], null, null, null), 3) + "'";
                Country = "'" + GlobalModule.CheckIt(NewLateBinding.LateGet(oitems, null, "OtherAddressCountry", new object[0], null, null, null), 35) + "'";
                Zip = "'" + GlobalModule.CheckIt(NewLateBinding.LateGet(oitems, null, "OtherAddressPostalCode", new object[0], null, null, null), 10) + "'";
            }
            // Unmatched phone labels fall back to the mobile number, as in the employee/vendor
            // helper.
            if (Operators.ConditionalCompareObjectEqual(gDeclartion.al_ClientContactSettings[2], "Home", false))
            {
                phone = "'" + GlobalModule.CheckIt(NewLateBinding.LateGet(oitems, null, "HomeTelephoneNumber", new object[0], null, null, null), 25) + "'";
            }
            else if (Operators.ConditionalCompareObjectEqual(gDeclartion.al_ClientContactSettings[2], "Home2", false))
            {
                phone = "'" + GlobalModule.CheckIt(NewLateBinding.LateGet(oitems, null, "Home2TelephoneNumber", new object[0], null, null, null), 25) + "'";
            }
            else if (Operators.ConditionalCompareObjectEqual(gDeclartion.al_ClientContactSettings[2], "Primary", false))
            {
                phone = "'" + GlobalModule.CheckIt(NewLateBinding.LateGet(oitems, null, "PrimaryTelephoneNumber", new object[0], null, null, null), 25) + "'";
            }
            else if (Operators.ConditionalCompareObjectEqual(gDeclartion.al_ClientContactSettings[2], "Assistant", false))
            {
                phone = "'" + GlobalModule.CheckIt(NewLateBinding.LateGet(oitems, null, "AssistantTelephoneNumber", new object[0], null, null, null), 25) + "'";
            }
            else if (Operators.ConditionalCompareObjectEqual(gDeclartion.al_ClientContactSettings[2], "Business Phone", false))
            {
                phone = "'" + GlobalModule.CheckIt(NewLateBinding.LateGet(oitems, null, "BusinessTelephoneNumber", new object[0], null, null, null), 25) + "'";
            }
            else if (Operators.ConditionalCompareObjectEqual(gDeclartion.al_ClientContactSettings[2], "Business Phone2", false))
            {
                phone = "'" + GlobalModule.CheckIt(NewLateBinding.LateGet(oitems, null, "Business2TelephoneNumber", new object[0], null, null, null), 25) + "'";
            }
            else
            {
                phone = "'" + GlobalModule.CheckIt(NewLateBinding.LateGet(oitems, null, "MobileTelephoneNumber", new object[0], null, null, null), 25) + "'";
            }
            // Removes "(", ")", "-" and " " while leaving the wrapping quotes in place for the
            // importer to trim.
            phone = phone.Replace("(", "").Replace(")", "").Replace("-", "").Replace(" ", "");
            if (Operators.ConditionalCompareObjectEqual(gDeclartion.al_ClientContactSettings[3], "Home Fax", false))
            {
                fax = "'" + GlobalModule.CheckIt(NewLateBinding.LateGet(oitems, null, "HomeFaxNumber", new object[0], null, null, null), 25) + "'";
            }
            else
            {
                fax = "'" + GlobalModule.CheckIt(NewLateBinding.LateGet(oitems, null, "BusinessFaxNumber", new object[0], null, null, null), 25) + "'";
            }
            fax = fax.Replace("(", "").Replace(")", "").Replace("-", "").Replace(" ", "");
            // Client e-mail values go through CheckIt with 30, so a client and an employee
            // imported from the same contact may store different e-mail text if CheckIt shortens
            // by that number.
            if (Operators.ConditionalCompareObjectEqual(gDeclartion.al_ClientContactSettings[4], "E-Mail", false))
            {
                email = "'" + GlobalModule.CheckIt(NewLateBinding.LateGet(oitems, null, "Email1Address", new object[0], null, null, null), 30) + "'";
            }
            else if (Operators.ConditionalCompareObjectEqual(gDeclartion.al_ClientContactSettings[4], "E-Mail2", false))
            {
                email = "'" + GlobalModule.CheckIt(NewLateBinding.LateGet(oitems, null, "Email2Address", new object[0], null, null, null), 30) + "'";
            }
            else
            {
                email = "'" + GlobalModule.CheckIt(NewLateBinding.LateGet(oitems, null, "Email3Address", new object[0], null, null, null), 30) + "'";
            }
            // Always null; every output is delivered through the ref parameters, all nine of which
            // have been assigned by this point.
            return null;
        }
    }

}
