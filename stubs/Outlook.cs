// Stand-in for Outlook, a host program that is not on this machine; there is no COM here, and Mono's
// Interaction.CreateObject makes the class whose ProgId fits. The namespace and the contacts folder are the
// application itself; its Items are the contacts in the CSV file that the environment variable
// OUTLOOK_CONTACTS names: first line the ContactItem property names, then one contact a line.
namespace Outlook
{
    using System;
    using System.Collections;
    using System.IO;
    using System.Runtime.InteropServices;

    [ProgId("Outlook.Application")]
    public class Application
    {
        public Application GetNamespace(string sType)
        {
            return this;
        }

        public Application GetDefaultFolder(int iFolder)
        {
            return this;
        }

        public ArrayList Items
        {
            get
            {
                ArrayList alItems = new ArrayList();
                string[] sLines = File.ReadAllLines(Environment.GetEnvironmentVariable("OUTLOOK_CONTACTS"));
                string[] sNames = sLines[0].Split(',');
                for (int i = 1; i < sLines.Length; i++)
                {
                    string[] sValues = sLines[i].Split(',');
                    ContactItem oItem = new ContactItem();
                    for (int j = 0; j < sNames.Length; j++)
                    {
                        typeof(ContactItem).GetProperty(sNames[j].Trim()).SetValue(oItem, sValues[j], null);
                    }
                    alItems.Add(oItem);
                }
                return alItems;
            }
        }
    }

    public class ContactItem
    {
        public string FullName { get; set; }
        public string BusinessAddressStreet { get; set; }
        public string BusinessAddressCity { get; set; }
        public string BusinessAddressState { get; set; }
        public string BusinessAddressCountry { get; set; }
        public string BusinessAddressPostalCode { get; set; }
        public string HomeAddressStreet { get; set; }
        public string HomeAddressCity { get; set; }
        public string HomeAddressState { get; set; }
        public string HomeAddressCountry { get; set; }
        public string HomeAddressPostalCode { get; set; }
        public string OtherAddressStreet { get; set; }
        public string OtherAddressCity { get; set; }
        public string OtherAddressState { get; set; }
        public string OtherAddressCountry { get; set; }
        public string OtherAddressPostalCode { get; set; }
        public string HomeTelephoneNumber { get; set; }
        public string Home2TelephoneNumber { get; set; }
        public string PrimaryTelephoneNumber { get; set; }
        public string AssistantTelephoneNumber { get; set; }
        public string BusinessTelephoneNumber { get; set; }
        public string Business2TelephoneNumber { get; set; }
        public string MobileTelephoneNumber { get; set; }
        public string HomeFaxNumber { get; set; }
        public string BusinessFaxNumber { get; set; }
        public string Email1Address { get; set; }
        public string Email2Address { get; set; }
        public string Email3Address { get; set; }
    }
}
