
/*
 * Holds the identity of one taxpayer, keyed by SIN, along with the database driver used for that
 * person's data and the transmitter contact and address details. All fields are public and can be
 * changed by any caller. The constructor sets the name, SIN, province and driver, starts Status at
 * OK, and clears the confirmation and phone fields. Every other field keeps its declared default.
 */
namespace ZenleRex.TaxEngine2021
{
    public class UserId
    {
        public UserId(string fname, string lname, int sin, string prov, DbDriverInterface driver)
        {
            FirstName = fname;
            LastName = lname;
            SIN = sin;
            DbDriver = driver;
            Province = prov;

            Status = ReturnStatus.OK;
            EFILEConfirmation = "";
            PhoneNumber = "";

            // A new instance has no status details.
            StatusInfo = null;
            StatusInfo2 = null;
        }

        public string FirstName;
        public string LastName;
        public string Province;
        public int SIN;
        /// <summary>
        /// The constructor never sets LinkedSIN, so it stays 0.
        /// </summary>
        public int LinkedSIN;
        public object StatusInfo;
        public object StatusInfo2;
        public ReturnStatus Status;
        public DbDriverInterface DbDriver;

        // transmitter basic info
        public string PhoneNumber = "";
        public string EFILEConfirmation = "";
        public string FileTime = "";
        public string EFILEConfirmationQC = "";
        public string FileTimeQC = "";
        public string HrwrID = "";

        // transmitter info description
        public string Desc = "";
        /// <summary>
        /// Address parts start as empty strings rather than null, so callers can read Length or
        /// concatenate them without a null check.
        /// </summary>
        public string Ad_AptNumb = "";
        public string Ad_StreetNumb = "";
        public string Ad_StreetName = "";
        public string Ad_PoBox = "";
        public string Ad_CareOf = "";
        public string Ad_RR = "";
        public string Ad_City = "";
        public string Ad_ProvTerr = "";
        public string Ad_PostalCode = "";
        public string W_PhoneNumber = "";
        public string W_PhoneExt = "";
        public string Email = "";
    }
}
