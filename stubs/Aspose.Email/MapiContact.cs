// Stand-in for the paid contact library (Aspose.Email), which can't be had here: a contact that
// reads and writes vCard files itself and hands Outlook .msg writing on to the MsgKit package.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace Aspose.Email.Mapi
{
    public class MapiContact
    {
        public MapiContactNamePropertySet NameInfo { get; set; } = new MapiContactNamePropertySet();
        public MapiContactTelephonePropertySet Telephones { get; set; } = new MapiContactTelephonePropertySet();
        public MapiContactPhysicalAddressPropertySet PhysicalAddresses { get; set; } = new MapiContactPhysicalAddressPropertySet();
        public MapiContactElectronicAddressPropertySet ElectronicAddresses { get; set; } = new MapiContactElectronicAddressPropertySet();
        public MapiContactProfessionalPropertySet ProfessionalInfo { get; set; } = new MapiContactProfessionalPropertySet();
        public MapiContactPersonalInfoPropertySet PersonalInfo { get; set; } = new MapiContactPersonalInfoPropertySet();
        public MapiContactEventPropertySet Events { get; set; } = new MapiContactEventPropertySet();
        public MapiContactOtherPropertySet OtherFields { get; set; } = new MapiContactOtherPropertySet();
        public string[] Categories { get; set; }
        public string Mileage { get; set; }
        public string Billing { get; set; }
        public MapiSensitivity Sensitivity { get; set; }

        /// <summary>
        /// Text properties that vCard has no line for, written and read as X- lines.
        /// </summary>
        static readonly Dictionary<string, Func<MapiContact, string>> xGet = new Dictionary<string, Func<MapiContact, string>>
        {
            { "X-INITIALS", c => c.NameInfo.Initials },
            { "X-MANAGER", c => c.ProfessionalInfo.ManagerName },
            { "X-SPOUSE", c => c.PersonalInfo.SpouseName },
            { "X-HOBBIES", c => c.PersonalInfo.Hobbies },
            { "X-LOCATION", c => c.PersonalInfo.Location },
            { "X-MILEAGE", c => c.Mileage },
            { "X-BILLING", c => c.Billing },
            { "X-USERFIELD1", c => c.OtherFields.UserField1 },
            { "X-USERFIELD2", c => c.OtherFields.UserField2 },
            { "X-USERFIELD3", c => c.OtherFields.UserField3 },
            { "X-WORK-COUNTRYCODE", c => c.PhysicalAddresses.WorkAddress.CountryCode },
            { "X-HOME-COUNTRYCODE", c => c.PhysicalAddresses.HomeAddress.CountryCode },
            { "X-OTHER-COUNTRYCODE", c => c.PhysicalAddresses.OtherAddress.CountryCode },
            { "X-GENDER", c => c.PersonalInfo.Gender == MapiContactGender.Unspecified ? null : c.PersonalInfo.Gender.ToString() },
            { "X-SENSITIVITY", c => c.Sensitivity == MapiSensitivity.None ? null : c.Sensitivity.ToString() },
            { "X-ANNIVERSARY", c => FormatDate(c.Events.WeddingAnniversary) },
        };

        static readonly Dictionary<string, Action<MapiContact, string>> xSet = new Dictionary<string, Action<MapiContact, string>>
        {
            { "X-INITIALS", (c, v) => c.NameInfo.Initials = v },
            { "X-MANAGER", (c, v) => c.ProfessionalInfo.ManagerName = v },
            { "X-SPOUSE", (c, v) => c.PersonalInfo.SpouseName = v },
            { "X-HOBBIES", (c, v) => c.PersonalInfo.Hobbies = v },
            { "X-LOCATION", (c, v) => c.PersonalInfo.Location = v },
            { "X-MILEAGE", (c, v) => c.Mileage = v },
            { "X-BILLING", (c, v) => c.Billing = v },
            { "X-USERFIELD1", (c, v) => c.OtherFields.UserField1 = v },
            { "X-USERFIELD2", (c, v) => c.OtherFields.UserField2 = v },
            { "X-USERFIELD3", (c, v) => c.OtherFields.UserField3 = v },
            { "X-WORK-COUNTRYCODE", (c, v) => c.PhysicalAddresses.WorkAddress.CountryCode = v },
            { "X-HOME-COUNTRYCODE", (c, v) => c.PhysicalAddresses.HomeAddress.CountryCode = v },
            { "X-OTHER-COUNTRYCODE", (c, v) => c.PhysicalAddresses.OtherAddress.CountryCode = v },
            { "X-GENDER", (c, v) => c.PersonalInfo.Gender = (MapiContactGender)Enum.Parse(typeof(MapiContactGender), v, true) },
            { "X-SENSITIVITY", (c, v) => c.Sensitivity = (MapiSensitivity)Enum.Parse(typeof(MapiSensitivity), v, true) },
            { "X-ANNIVERSARY", (c, v) => c.Events.WeddingAnniversary = ParseDate(v) },
        };

        #region vCard writing
        /// <summary>
        /// Writes one vCard 2.1 holding every property that is set.
        /// </summary>
        public void Save(string path, ContactSaveFormat format)
        {
            // This stub ignores the format argument and always writes vCard 2.1 text, unlike
            // Aspose.Email, where the ContactSaveFormat passed decides the output (Msg, for
            // example, writes an Outlook message instead of a vCard).
            StringBuilder sb = new StringBuilder();
            sb.Append("BEGIN:VCARD\r\nVERSION:2.1\r\n");
            AddLine(sb, "N", NameInfo.Surname, NameInfo.GivenName, NameInfo.MiddleName, NameInfo.DisplayNamePrefix, null);
            AddLine(sb, "FN", NameInfo.DisplayName);
            AddLine(sb, "NICKNAME", NameInfo.Nickname);
            AddLine(sb, "ORG", ProfessionalInfo.CompanyName, ProfessionalInfo.DepartmentName);
            AddLine(sb, "TITLE", ProfessionalInfo.Title);
            AddLine(sb, "ROLE", ProfessionalInfo.Profession);
            AddLine(sb, "TEL;CELL", Telephones.MobileTelephoneNumber);
            AddLine(sb, "TEL;WORK;VOICE", Telephones.BusinessTelephoneNumber);
            AddLine(sb, "TEL;HOME;VOICE", Telephones.HomeTelephoneNumber);
            AddLine(sb, "TEL;WORK;FAX", ElectronicAddresses.BusinessFax.FaxNumber);
            AddLine(sb, "TEL;HOME;FAX", ElectronicAddresses.HomeFax.FaxNumber);
            AddAddress(sb, "WORK", PhysicalAddresses.WorkAddress);
            AddAddress(sb, "HOME", PhysicalAddresses.HomeAddress);
            AddAddress(sb, "POSTAL", PhysicalAddresses.OtherAddress);
            foreach (MapiContactElectronicAddress mail in new[] { ElectronicAddresses.Email1, ElectronicAddresses.Email2, ElectronicAddresses.Email3 })
                if (mail != null)
                    AddLine(sb, "EMAIL;INTERNET", mail.EmailAddress);
            AddLine(sb, "URL;WORK", PersonalInfo.BusinessHomePage);
            AddLine(sb, "URL;HOME", PersonalInfo.PersonalHomePage);
            AddLine(sb, "NOTE", PersonalInfo.Notes);
            AddLine(sb, "BDAY", FormatDate(Events.Birthday));
            if (Categories != null && Categories.Length > 0)
                AddRaw(sb, "CATEGORIES", string.Join(",", Categories.Select(Escape)));
            foreach (KeyValuePair<string, Func<MapiContact, string>> x in xGet)
                AddLine(sb, x.Key, x.Value(this));
            sb.Append("END:VCARD\r\n");
            File.WriteAllText(path, sb.ToString());
        }

        static void AddAddress(StringBuilder sb, string type, MapiContactPhysicalAddress a)
        {
            if (a == null)
                return;
            AddLine(sb, "ADR;" + type, null, null, a.Street, a.City, a.StateOrProvince, a.PostalCode, a.Country);
            AddLine(sb, "LABEL;" + type, a.Address);
        }

        /// <summary>
        /// Adds a line when any of its parts is set; several parts make a structured value.
        /// </summary>
        static void AddLine(StringBuilder sb, string name, params string[] parts)
        {
            if (parts.All(string.IsNullOrEmpty))
                return;
            AddRaw(sb, name, string.Join(";", parts.Select(Escape)));
        }

        static void AddRaw(StringBuilder sb, string name, string value)
        {
            if (value.Any(ch => ch > 127))
                name += ";CHARSET=UTF-8";
            sb.Append(name).Append(':').Append(value).Append("\r\n");
        }

        static string Escape(string value)
        {
            if (value == null)
                return string.Empty;
            return value.Replace("\\", "\\\\").Replace(";", "\\;").Replace(",", "\\,").Replace("\r\n", "\\n").Replace("\n", "\\n");
        }

        static string FormatDate(DateTime date)
        {
            return date == DateTime.MinValue ? null : date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        }
        #endregion

        #region vCard reading
        /// <summary>
        /// Reads the first vCard (2.1 or 3.0) of a file. A file without one throws.
        /// </summary>
        public static MapiContact FromVCard(string path)
        {
            List<string> lines = new List<string>();
            foreach (string line in File.ReadAllLines(path))
            {
                int last = lines.Count - 1;
                if (last >= 0 && line.Length > 0 && (line[0] == ' ' || line[0] == '\t'))
                    lines[last] += line.Substring(1);
                else if (last >= 0 && lines[last].EndsWith("=") && IsQuotedPrintable(lines[last]))
                    lines[last] = lines[last].Substring(0, lines[last].Length - 1) + line;
                else
                    lines.Add(line);
            }

            int begin = lines.FindIndex(l => l.Trim().Equals("BEGIN:VCARD", StringComparison.OrdinalIgnoreCase));
            if (begin < 0)
                throw new FormatException(path + " is not a vCard file.");

            MapiContact contact = new MapiContact();
            for (int i = begin + 1; i < lines.Count; i++)
            {
                if (lines[i].Trim().Equals("END:VCARD", StringComparison.OrdinalIgnoreCase))
                    break;
                contact.ReadLine(lines[i]);
            }
            return contact;
        }

        static bool IsQuotedPrintable(string line)
        {
            int colon = line.IndexOf(':');
            return colon > 0 && line.Substring(0, colon).ToUpperInvariant().Contains("QUOTED-PRINTABLE");
        }

        void ReadLine(string line)
        {
            int colon = line.IndexOf(':');
            if (colon <= 0)
                return;
            string[] head = line.Substring(0, colon).Split(';');
            string value = line.Substring(colon + 1);
            string name = head[0].ToUpperInvariant();
            name = name.Substring(name.LastIndexOf('.') + 1);

            HashSet<string> types = new HashSet<string>();
            bool quoted = false;
            string charset = "UTF-8";
            foreach (string param in head.Skip(1))
            {
                string[] kv = param.Split(new[] { '=' }, 2);
                string key = kv[0].Trim().ToUpperInvariant();
                if (kv.Length == 1)
                {
                    if (key == "QUOTED-PRINTABLE") quoted = true;
                    else types.Add(key);
                }
                else if (key == "TYPE")
                    foreach (string t in kv[1].Split(','))
                        types.Add(t.Trim().Trim('"').ToUpperInvariant());
                else if (key == "ENCODING")
                    quoted = kv[1].Trim().ToUpperInvariant() == "QUOTED-PRINTABLE";
                else if (key == "CHARSET")
                    charset = kv[1].Trim().Trim('"');
            }
            if (quoted)
                value = DecodeQuotedPrintable(value, charset);

            string[] parts = Split(value, ';');
            string text = Unescape(value);
            switch (name)
            {
                case "N":
                    NameInfo.Surname = Part(parts, 0);
                    NameInfo.GivenName = Part(parts, 1);
                    NameInfo.MiddleName = Part(parts, 2);
                    NameInfo.DisplayNamePrefix = Part(parts, 3);
                    break;
                case "FN": NameInfo.DisplayName = NullIfEmpty(text); break;
                case "NICKNAME": NameInfo.Nickname = NullIfEmpty(text); break;
                case "TITLE": ProfessionalInfo.Title = NullIfEmpty(text); break;
                case "ROLE": ProfessionalInfo.Profession = NullIfEmpty(text); break;
                case "NOTE": PersonalInfo.Notes = NullIfEmpty(text); break;
                case "ORG":
                    ProfessionalInfo.CompanyName = Part(parts, 0);
                    ProfessionalInfo.DepartmentName = Part(parts, 1);
                    break;
                case "TEL":
                    if (types.Contains("FAX"))
                    {
                        if (types.Contains("HOME")) ElectronicAddresses.HomeFax.FaxNumber = text;
                        else ElectronicAddresses.BusinessFax.FaxNumber = text;
                    }
                    else if (types.Contains("CELL")) Telephones.MobileTelephoneNumber = text;
                    else if (types.Contains("WORK")) Telephones.BusinessTelephoneNumber = text;
                    else if (types.Contains("HOME") || Telephones.HomeTelephoneNumber == null) Telephones.HomeTelephoneNumber = text;
                    break;
                case "ADR":
                    MapiContactPhysicalAddress adr = AddressOf(types);
                    adr.Street = Part(parts, 2);
                    adr.City = Part(parts, 3);
                    adr.StateOrProvince = Part(parts, 4);
                    adr.PostalCode = Part(parts, 5);
                    adr.Country = Part(parts, 6);
                    break;
                case "LABEL": AddressOf(types).Address = NullIfEmpty(text); break;
                case "EMAIL":
                    if (string.IsNullOrEmpty(ElectronicAddresses.Email1.EmailAddress)) ElectronicAddresses.Email1.EmailAddress = text;
                    else if (string.IsNullOrEmpty(ElectronicAddresses.Email2.EmailAddress)) ElectronicAddresses.Email2.EmailAddress = text;
                    else if (string.IsNullOrEmpty(ElectronicAddresses.Email3.EmailAddress)) ElectronicAddresses.Email3.EmailAddress = text;
                    break;
                case "URL":
                    if (types.Contains("WORK")) PersonalInfo.BusinessHomePage = text;
                    else PersonalInfo.PersonalHomePage = text;
                    break;
                case "BDAY": Events.Birthday = ParseDate(text); break;
                case "CATEGORIES": Categories = Split(value, ',').Where(c => c != string.Empty).ToArray(); break;
                default:
                    Action<MapiContact, string> set;
                    if (text != string.Empty && xSet.TryGetValue(name, out set))
                        set(this, text);
                    break;
            }
        }

        MapiContactPhysicalAddress AddressOf(HashSet<string> types)
        {
            if (types.Contains("WORK")) return PhysicalAddresses.WorkAddress;
            if (types.Contains("HOME")) return PhysicalAddresses.HomeAddress;
            return PhysicalAddresses.OtherAddress;
        }

        static string Part(string[] parts, int index)
        {
            return index < parts.Length ? NullIfEmpty(parts[index]) : null;
        }

        static string NullIfEmpty(string value)
        {
            return string.IsNullOrEmpty(value) ? null : value;
        }

        /// <summary>
        /// Splits on separators that are not escaped with a backslash, then unescapes each part.
        /// </summary>
        static string[] Split(string value, char separator)
        {
            List<string> parts = new List<string>();
            StringBuilder current = new StringBuilder();
            for (int i = 0; i < value.Length; i++)
            {
                if (value[i] == '\\' && i + 1 < value.Length)
                    current.Append(value[i]).Append(value[++i]);
                else if (value[i] == separator)
                {
                    parts.Add(Unescape(current.ToString()));
                    current.Clear();
                }
                else
                    current.Append(value[i]);
            }
            parts.Add(Unescape(current.ToString()));
            return parts.ToArray();
        }

        static string Unescape(string value)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < value.Length; i++)
            {
                if (value[i] == '\\' && i + 1 < value.Length)
                {
                    char next = value[++i];
                    sb.Append(next == 'n' || next == 'N' ? "\n" : next.ToString());
                }
                else
                    sb.Append(value[i]);
            }
            return sb.ToString();
        }

        static string DecodeQuotedPrintable(string value, string charset)
        {
            List<byte> bytes = new List<byte>();
            for (int i = 0; i < value.Length; i++)
            {
                if (value[i] == '=' && i + 2 < value.Length && Uri.IsHexDigit(value[i + 1]) && Uri.IsHexDigit(value[i + 2]))
                {
                    bytes.Add(Convert.ToByte(value.Substring(i + 1, 2), 16));
                    i += 2;
                }
                else
                    bytes.AddRange(Encoding.UTF8.GetBytes(value[i].ToString()));
            }
            Encoding encoding;
            try { encoding = Encoding.GetEncoding(charset); }
            catch (ArgumentException) { encoding = Encoding.UTF8; }
            return encoding.GetString(bytes.ToArray());
        }

        static DateTime ParseDate(string value)
        {
            DateTime date;
            string[] formats = { "yyyy-MM-dd", "yyyyMMdd", "yyyy-MM-ddTHH:mm:ssZ", "yyyy-MM-ddTHH:mm:ss", "yyyyMMddTHHmmssZ" };
            if (DateTime.TryParseExact(value.Trim(), formats, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                return date;
            return DateTime.Parse(value, CultureInfo.InvariantCulture);
        }
        #endregion

        #region Outlook .msg writing
        /// <summary>
        /// Writes an Outlook contact message (IPM.Contact) through MsgKit.
        /// </summary>
        public void Save(string path)
        {
            string email = ElectronicAddresses.Email1 == null ? null : ElectronicAddresses.Email1.EmailAddress;
            string display = NameInfo.DisplayName ?? string.Join(" ", new[] { NameInfo.GivenName, NameInfo.Surname }.Where(n => !string.IsNullOrEmpty(n)));
            using (MsgKit.Contact msg = new MsgKit.Contact(new MsgKit.Sender(email ?? string.Empty, display), display, false, false))
            {
                msg.AddProperty(MsgKit.PropertyTags.PR_DISPLAY_NAME_W, display, MsgKit.Enums.PropertyFlags.PROPATTR_READABLE | MsgKit.Enums.PropertyFlags.PROPATTR_WRITABLE);
                msg.GivenName = NameInfo.GivenName;
                msg.MiddleName = NameInfo.MiddleName;
                msg.SurName = NameInfo.Surname;
                msg.NickName = NameInfo.Nickname;
                msg.Initials = NameInfo.Initials;
                msg.Title = ProfessionalInfo.Title;
                msg.DepartmentName = ProfessionalInfo.DepartmentName;
                msg.Profession = ProfessionalInfo.Profession;
                msg.ManagerName = ProfessionalInfo.ManagerName;
                msg.CompanyMain = new MsgKit.ContactCompanyMain { Name = ProfessionalInfo.CompanyName };
                msg.SpouseName = PersonalInfo.SpouseName;
                msg.PersonalHomePage = PersonalInfo.PersonalHomePage;
                msg.BodyText = PersonalInfo.Notes;
                msg.MobileTelephoneNumber = Telephones.MobileTelephoneNumber;
                msg.Work = new MsgKit.ContactWork
                {
                    Address = PhysicalAddresses.WorkAddress.Address,
                    Street = PhysicalAddresses.WorkAddress.Street,
                    City = PhysicalAddresses.WorkAddress.City,
                    PostalCode = PhysicalAddresses.WorkAddress.PostalCode,
                    Country = PhysicalAddresses.WorkAddress.Country,
                    CountryCode = PhysicalAddresses.WorkAddress.CountryCode,
                };
                msg.Business = new MsgKit.ContactBusiness
                {
                    State = PhysicalAddresses.WorkAddress.StateOrProvince,
                    TelephoneNumber = Telephones.BusinessTelephoneNumber,
                    FaxNumber = ElectronicAddresses.BusinessFax.FaxNumber,
                    HomePage = PersonalInfo.BusinessHomePage,
                };
                msg.Home = new MsgKit.ContactHome
                {
                    Address = PhysicalAddresses.HomeAddress.Address,
                    Street = PhysicalAddresses.HomeAddress.Street,
                    City = PhysicalAddresses.HomeAddress.City,
                    State = PhysicalAddresses.HomeAddress.StateOrProvince,
                    PostalCode = PhysicalAddresses.HomeAddress.PostalCode,
                    Country = PhysicalAddresses.HomeAddress.Country,
                    TelephoneNumber = Telephones.HomeTelephoneNumber,
                    FaxNumber = ElectronicAddresses.HomeFax.FaxNumber,
                };
                msg.Other = new MsgKit.ContactOther
                {
                    Address = PhysicalAddresses.OtherAddress.Address,
                    Street = PhysicalAddresses.OtherAddress.Street,
                    City = PhysicalAddresses.OtherAddress.City,
                    State = PhysicalAddresses.OtherAddress.StateOrProvince,
                    PostalCode = PhysicalAddresses.OtherAddress.PostalCode,
                    Country = PhysicalAddresses.OtherAddress.Country,
                };
                if (!string.IsNullOrEmpty(email))
                    msg.Email1 = new MsgKit.Address(email, display);
                if (!string.IsNullOrEmpty(ElectronicAddresses.Email2.EmailAddress))
                    msg.Email2 = new MsgKit.Address(ElectronicAddresses.Email2.EmailAddress, display);
                if (!string.IsNullOrEmpty(ElectronicAddresses.Email3.EmailAddress))
                    msg.Email3 = new MsgKit.Address(ElectronicAddresses.Email3.EmailAddress, display);
                if (Events.Birthday != DateTime.MinValue)
                    msg.BirthDay = Events.Birthday;
                if (Events.WeddingAnniversary != DateTime.MinValue)
                    msg.WeddingAnniversary = Events.WeddingAnniversary;
                msg.Private = Sensitivity == MapiSensitivity.Private;
                msg.Save(path);
            }
        }
        #endregion
    }
}
