/*
 * Holds three separate pieces of code that share only a namespace. conclass is a plain data
 * holder: each contact detail it names, such as birthday, company, email or the home and work
 * address parts, has two string properties, one plain and one ending in _value, next to an integer
 * SNo. fileExt keeps one file name and one file text in static storage, so every caller in the
 * process reads and writes the same pair. FileSizeFormatter turns a byte count into a short text
 * with one decimal place and a unit suffix. None of the accessors check or change what they store,
 * so whatever is assigned, null included, comes back unchanged.
 */
using System;
using System.Windows.Forms;
namespace Install
{
    /// <summary>
    /// Has no constructor, so a new instance starts with SNo at 0 and every string property null
    /// until a caller assigns it. No member reads another, so setting a plain property such as
    /// company never fills or clears its _value twin, and callers must set each of the two on their
    /// own.
    /// </summary>
    class conclass
    {

        
        /// <summary>
        /// The explicit 0 is the same value an int field gets by default, so removing the
        /// initializer would not change behaviour.
        /// </summary>
        private int _SNo = 0;
        /// <summary>
        /// Accepts any int, negative and duplicate numbers included, because the setter stores the
        /// value as given.
        /// </summary>
        public int SNo
        {
            get { return  _SNo; }
            set { _SNo  = value; }
        }


        private string _birthday;
        /// <summary>
        /// Kept as a string, so no date format is checked or parsed here, and an empty or malformed
        /// value is stored as given.
        /// </summary>
        public string birthday
        {
            get { return _birthday; }
            set { _birthday = value; }
        }


        /// <summary>
        /// Like birthday, this is a free string with no parsing, so code that reads it has to
        /// handle any text and null.
        /// </summary>
        private string _birthday_value;
        public string birthday_value
        {
            get { return _birthday_value; }
            set { _birthday_value = value; }
        }


        private string _company;
        public string company
        {
            get { return _company; }
            set { _company = value; }
        }

        private string _company_value;
        public string company_value
        {
            get { return _company_value; }
            set { _company_value = value; }
        }

        private string _department;
        public string department
        {
            get { return _department; }
            set { _department = value; }
        }


        private string _department_value;
        public string department_value
        {
            get { return _department_value; }
            set { _department_value = value; }
        }









        private string _email;
        public string email
        {
            get { return _email; }
            set { _email = value; }
        }


        private string _email_value;
        public string email_value
        {
            get { return _email_value; }
            set { _email_value = value; }
        }



        /// <summary>
        /// A separate slot from email and email_value, so filling this pair leaves the first email
        /// pair as it was.
        /// </summary>
        private string _email2;
        public string email2
        {
            get { return _email2; }
            set { _email2 = value; }
        }

        private string _email2_value;
        public string email2_value
        {
            get { return _email2_value; }
            set { _email2_value = value; }
        }
        private string _firstname;
        public string firstname
        {
            get { return _firstname; }
            set { _firstname = value; }
        }

        private string _firstname_value;
        public string firstname_value
        {
            get { return _firstname_value; }
            set { _firstname_value = value; }
        }
        private string _fullname;
        public string fullname
        {
            get { return _fullname; }
            set { _fullname = value; }
        }

        private string _fullname_value;
        public string fullname_value
        {
            get { return _fullname_value; }
            set { _fullname_value = value; }
        }
        private string _homecity;
        public string homecity
        {
            get { return _homecity; }
            set { _homecity = value; }
        }

        private string _homecity_value;
        public string homecity_value
        {
            get { return _homecity_value; }
            set { _homecity_value = value; }
        }
        private string _homecountry;
        public string homecountry
        {
            get { return _homecountry; }
            set { _homecountry = value; }
        }


        private string _homecountry_value;
        public string homecountry_value
        {
            get { return _homecountry_value; }
            set { _homecountry_value = value; }
        }
        private string _homephone;
        public string homephone
        {
            get { return _homephone; }
            set { _homephone = value; }
        }


        private string _homephone_value;
        public string homephone_value
        {
            get { return _homephone_value; }
            set { _homephone_value = value; }
        }



        private string _homepostalcode;
        public string homepostalcode
        {
            get { return _homepostalcode; }
            set { _homepostalcode = value; }
        }

        private string _homepostalcode_value;
        public string homepostalcode_value
        {
            get { return _homepostalcode_value; }
            set { _homepostalcode_value = value; }
        }
        private string _homestate;
        public string homestate
        {
            get { return _homestate; }
            set { _homestate = value; }
        }

        private string _homestate_value;
        public string homestate_value
        {
            get { return _homestate_value; }
            set { _homestate_value = value; }
        }
        private string _homestreet;
        public string homestreet
        {
            get { return _homestreet; }
            set { _homestreet = value; }
        }

        private string _homestreet_value;
        public string homestreet_value
        {
            get { return _homestreet_value; }
            set { _homestreet_value = value; }
        }
        private string _homeurl;
        public string homeurl
        {
            get { return _homeurl; }
            set { _homeurl = value; }
        }

        private string _homeurl_value;
        public string homeurl_value
        {
            get { return _homeurl_value; }
            set { _homeurl_value = value; }
        }
        private string _jobtitle;
        public string jobtitle
        {
            get { return _jobtitle; }
            set { _jobtitle = value; }
        }

        private string _jobtitle_value;
        public string jobtitle_value
        {
            get { return _jobtitle_value; }
            set { _jobtitle_value = value; }
        }
        private string _lastname;
        public string lastname
        {
            get { return _lastname; }
            set { _lastname = value; }
        }

        private string _lastname_value;
        public string lastname_value
        {
            get { return _lastname_value; }
            set { _lastname_value = value; }
        }

        private string _nickname;
        public string nickname
        {
            get { return _nickname; }
            set { _nickname = value; }
        }

        private string _nickname_value;
        public string nickname_value
        {
            get { return _nickname_value; }
            set { _nickname_value = value; }
        }
        private string _workcity;
        public string workcity
        {
            get { return _workcity; }
            set { _workcity = value; }
        }

        private string _workcity_value;
        public string workcity_value
        {
            get { return _workcity_value; }
            set { _workcity_value = value; }
        }
        private string _workcountry;
        public string workcountry
        {
            get { return _workcountry; }
            set { _workcountry = value; }
        }

        private string _workcountry_value;
        public string workcountry_value
        {
            get { return _workcountry_value; }
            set { _workcountry_value = value; }
        }
        private string _workphone;
        public string workphone
        {
            get { return _workphone; }
            set { _workphone = value; }
        }

        private string _workphone_value;
        public string workphone_value
        {
            get { return _workphone_value; }
            set { _workphone_value = value; }
        }


        private string _workpostalcode;
        public string workpostalcode
        {
            get { return _workpostalcode; }
            set { _workpostalcode = value; }
        }

        private string _workpostalcode_value;
        public string workpostalcode_value
        {
            get { return _workpostalcode_value; }
            set { _workpostalcode_value = value; }
        }
        private string _workstate;
        public string workstate
        {
            get { return _workstate; }
            set { _workstate = value; }
        }

        private string _workstate_value;
        public string workstate_value
        {
            get { return _workstate_value; }
            set { _workstate_value = value; }
        }
        private string _workstreet;
        public string workstreet
        {
            get { return _workstreet; }
            set { _workstreet = value; }
        }

        private string _workstreet_value;
        public string workstreet_value
        {
            get { return _workstreet_value; }
            set { _workstreet_value = value; }
        }
        private string _workurl;
        public string workurl
        {
            get { return _workurl; }
            set { _workurl = value; }
        }

        private string _workurl_value;
        public string workurl_value
        {
            get { return _workurl_value; }
            set { _workurl_value = value; }
        }
        /// <summary>
        /// The mobile, pager and work fax pairs below follow the same pattern of two independent
        /// strings per detail.
        /// </summary>
        private string _mobilephone;
        public string mobilephone
        {
            get { return _mobilephone; }
            set { _mobilephone = value; }
        }

        private string _mobilephone_value;
        public string mobilephone_value
        {
            get { return _mobilephone_value; }
            set { _mobilephone_value = value; }
        }
        private string _pager;
        public string pager
        {
            get { return _pager; }
            set { _pager = value; }
        }

        private string _pager_value;
        public string pager_value
        {
            get { return _pager_value; }
            set { _pager_value = value; }
        }

        private string _workfax;
        public string workfax
        {
            get { return _workfax; }
            set { _workfax = value; }
        }

        private string _workfax_value;
        public string workfax_value
        {
            get { return _workfax_value; }
            set { _workfax_value = value; }
        }
        private string _middlename;
        public string middlename
        {
            get { return _middlename; }
            set { _middlename = value; }
        }

        private string _middlename_value;
        public string middlename_value
        {
            get { return _middlename_value; }
            set { _middlename_value = value; }
        }
    }

    /// <summary>
    /// The class itself is not static, but all of its members are, so creating an instance gives no
    /// separate storage and every part of the program works on the one shared name and text.
    /// </summary>
    public class fileExt
    {
        /// <summary>
        /// Starts null and stays null until FileName is first assigned.
        /// </summary>
        static string _FileName;
        /// <summary>
        /// Changing the name does not change FileText, so when the name and text must describe the
        /// same file, callers have to assign both before either is read.
        /// </summary>
        public static string FileName
        {
            get { return _FileName; }
            set { _FileName = value; }
        }

        static string _FileText;
        public static string FileText
        {
            get { return _FileText; }
            set { _FileText = value; }
        }

    }

    /// <summary>
    /// Used through FormatSize alone; the class keeps no state between calls besides the fixed
    /// suffix table.
    /// </summary>
    public static class FileSizeFormatter
    {
        /// <summary>
        /// The array index is the number of times the value was divided by 1024, from 0 for bytes
        /// to 5 for PB. Each suffix begins with a space, so the number and the unit come out
        /// separated, as in "1.5 KB".
        /// </summary>
        static readonly string[] suffixes =
    { " Bytes", " KB", " MB", " GB", " TB", " PB" };
        /// <summary>
        /// The count is converted to decimal so that repeated division keeps its fraction instead
        /// of truncating as integer division would. For example, 5,368,709,120 bytes becomes
        /// 5,242,880 after one division, then 5,120, then 5, which leaves counter at 3 and gives
        /// "5.0 GB".
        /// </summary>
        public static string FormatSize(Int64 bytes)
        {
            int counter = 0;
            decimal number = (decimal)bytes;
            // A value switches unit once it reaches a whole next unit, so 600 bytes stays "600.0
            // Bytes" and 1536 bytes gives "1.5 KB". It stops at PB, the last suffix, so larger
            // values show as many PB. Negative and zero inputs never enter the loop and print in
            // bytes, such as "0.0 Bytes".
            while (number / 1024 >= 1 && counter < suffixes.Length - 1)
            {
                // Divides by 1024 rather than 1000, so the units are binary multiples and
                // 1,000,000 bytes gives about 976.6 KB, not 1 MB.
                number = number / 1024;
                counter++;
            }
            // The n1 format rounds to one decimal place and uses the current culture's digit
            // grouping and decimal mark. Rounding happens after the unit is chosen: 1,048,535
            // bytes divides once to about 1023.96, which is below 1024, so it stays in KB and
            // prints as "1,024.0 KB" under an English culture. A value past the PB limit keeps its
            // group separators, as in "2,048.0 PB".
            return string.Format("{0:n1}{1}", number, suffixes[counter]);
        }
    }
}
