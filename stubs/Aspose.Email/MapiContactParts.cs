// Stand-in for the paid contact library (Aspose.Email), which can't be had here: the parts of a
// contact that the program's forms set and read, written from those callers.
using System;

namespace Aspose.Email
{
    public class MailMessage
    {
        public string Subject { get; set; }
    }
}

namespace Aspose.Email.Mapi
{
    public enum ContactSaveFormat { VCard }

    public enum MapiContactGender { Unspecified, Female, Male }

    public enum MapiSensitivity { None, Personal, Private, Confidential }

    public class MapiContactNamePropertySet
    {
        public string GivenName { get; set; }
        public string MiddleName { get; set; }
        public string Surname { get; set; }
        public string Nickname { get; set; }
        public string DisplayName { get; set; }
        public string DisplayNamePrefix { get; set; }
        public string Initials { get; set; }
    }

    public class MapiContactTelephonePropertySet
    {
        public string MobileTelephoneNumber { get; set; }
        public string BusinessTelephoneNumber { get; set; }
        public string HomeTelephoneNumber { get; set; }
    }

    public class MapiContactPhysicalAddress
    {
        /// <summary>The whole address as one text.</summary>
        public string Address { get; set; }
        public string Street { get; set; }
        public string City { get; set; }
        public string StateOrProvince { get; set; }
        public string PostalCode { get; set; }
        public string Country { get; set; }
        public string CountryCode { get; set; }
    }

    public class MapiContactPhysicalAddressPropertySet
    {
        public MapiContactPhysicalAddress WorkAddress { get; set; } = new MapiContactPhysicalAddress();
        public MapiContactPhysicalAddress HomeAddress { get; set; } = new MapiContactPhysicalAddress();
        public MapiContactPhysicalAddress OtherAddress { get; set; } = new MapiContactPhysicalAddress();
    }

    public class MapiContactElectronicAddress
    {
        public string EmailAddress { get; set; }
        public string FaxNumber { get; set; }

        /// <summary>A plain address string may be assigned where an e-mail is expected.</summary>
        public static implicit operator MapiContactElectronicAddress(string emailAddress)
        {
            return new MapiContactElectronicAddress { EmailAddress = emailAddress };
        }

        public override string ToString()
        {
            return EmailAddress;
        }
    }

    public class MapiContactElectronicAddressPropertySet
    {
        public MapiContactElectronicAddress Email1 { get; set; } = new MapiContactElectronicAddress();
        public MapiContactElectronicAddress Email2 { get; set; } = new MapiContactElectronicAddress();
        public MapiContactElectronicAddress Email3 { get; set; } = new MapiContactElectronicAddress();
        public MapiContactElectronicAddress BusinessFax { get; set; } = new MapiContactElectronicAddress();
        public MapiContactElectronicAddress HomeFax { get; set; } = new MapiContactElectronicAddress();
    }

    public class MapiContactProfessionalPropertySet
    {
        public string Title { get; set; }
        public string CompanyName { get; set; }
        public string DepartmentName { get; set; }
        public string Profession { get; set; }
        public string ManagerName { get; set; }
    }

    public class MapiContactPersonalInfoPropertySet
    {
        public string BusinessHomePage { get; set; }
        public string PersonalHomePage { get; set; }
        public string Notes { get; set; }
        public string Hobbies { get; set; }
        public string SpouseName { get; set; }
        public string Location { get; set; }
        public MapiContactGender Gender { get; set; }
    }

    /// <summary>Dates left at DateTime.MinValue count as not set.</summary>
    public class MapiContactEventPropertySet
    {
        public DateTime Birthday { get; set; }
        public DateTime WeddingAnniversary { get; set; }
    }

    public class MapiContactOtherPropertySet
    {
        public string UserField1 { get; set; }
        public string UserField2 { get; set; }
        public string UserField3 { get; set; }
    }
}
