/*
 * Holds one contact as text properties whose names also serve as the field list of the mapping
 * step. CsvSecondForm reads these names by reflection, puts a blank choice ahead of them, and
 * stores the chosen name in MappingClass.VCardColumn.
 */
namespace Install
{
    /// <summary>
    /// One mapped row: a property per vCard field of the mapping step. Every value starts null,
    /// and only fields whose cell was filled are set.
    /// </summary>
    public class VCardClass
    {
        /// <summary>
        /// FileName is a public string property like the others, so it is also offered as a mapping
        /// target.
        /// </summary>
        public string FileName { get; set; }
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }
        public string NickName { get; set; }
        public string FullName { get; set; }
        public string GivenName { get; set; }
        public string EmailAddress { get; set; }
        /// <summary>
        /// EmailAddress, EmailAddress2 and EmailAddress3 are separate choices, so three source
        /// columns can each fill one address.
        /// </summary>
        public string EmailAddress2 { get; set; }
        public string EmailAddress3 { get; set; }
        public string JobTitle { get; set; }
        public string MobileTelephoneNumber { get; set; }
        public string CompanyName { get; set; }
        public string Department { get; set; }
        public string BusinessAddress { get; set; }
        public string BusinessAddressStreet { get; set; }
        public string BusinessAddressCity { get; set; }
        public string BusinessAddressState { get; set; }
        public string BusinessAddressPostalCode { get; set; }
        public string BusinessAddressCountry { get; set; }
        public string BusinessFaxNumber { get; set; }
        public string BusinessTelephoneNumber { get; set; }
        public string BusinessHomePage { get; set; }
        public string HomeAddress { get; set; }
        public string HomeAddressStreet { get; set; }
        public string HomeAddressCity { get; set; }
        public string HomeAddressState { get; set; }
        public string HomeAddressPostalCode { get; set; }
        public string HomeAddressCountry { get; set; }
        public string HomeFaxNumber { get; set; }
        public string HomeTelephoneNumber { get; set; }
        public string HomeAddress_CountryCode { get; set; }
        public string OtherAddress_CountryCode { get; set; }
        public string WorkAddress_CountryCode { get; set; }
        public string PersonalHomePage { get; set; }
        public string Notes { get; set; }
        /// <summary>
        /// Categories1 to Categories3 are three separate text slots, each filled from its own
        /// source column.
        /// </summary>
        public string Categories1 { get; set; }
        public string Categories2 { get; set; }
        public string Categories3 { get; set; }
        public string Mileage { get; set; }
        public string OtherFields_UserField1 { get; set; }
        public string OtherFields_UserField2 { get; set; }
        public string OtherFields_UserField3 { get; set; }
        public string NameInfo_DisplayNamePrefix { get; set; }
        public string NameInfo_Initials { get; set; }
        /// <summary>
        /// Birthday and WeddingAnniversary are strings, so the mapped cell text is kept as written,
        /// with no date parsing in this class.
        /// </summary>
        public string Birthday { get; set; }
        public string WeddingAnniversary { get; set; }
        public string Hobbies { get; set; }
        public string Senstivity { get; set; }
        public string Occupation { get; set; }
        public string Location { get; set; }
        public string Billing_Information { get; set; }
        public string SpouseName { get; set; }
        public string Gender { get; set; }
        /// <summary>
        /// A property added here becomes a new mapping choice with no other change, and renaming a
        /// property changes the VCardColumn string stored for it.
        /// </summary>
        public string Manager_Name { get; set; }
    }
}
