/*
 * Holds run settings as plain mutable properties: login credentials, a phone format and phone
 * filter, a flag for keeping only records that have a phone, a filter URL, and paired minimum and
 * maximum intervals for three waiting stages.
 */
namespace Obsalin
{
    public class AppSettings
    {
        public string PhoneFormat { get; set; }
        public string FilterPhoneInitial { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public bool IsSaveOnlyHasPhone { get; set; } = false;

        /// <summary>
        /// Each Min/Max pair defaults to 1 and 5, and nothing here checks that Min stays at or
        /// below Max, so whoever sets them must keep that order.
        /// </summary>
        public int IntervalListMin { get; set; } = 1;
        public int IntervalListMax { get; set; } = 5;
        public int IntervalNextPageMin { get; set; } = 1;
        public int IntervalNextPageMax { get; set; } = 5;
        public int IntervalDetailMin { get; set; } = 1;
        public int IntervalDetailMax { get; set; } = 5;

        public AppSettings()
        {
            Username = "";
            Password = "";
            // Both phone settings take their defaults from the Ext_AESDecrypt_ extension rather
            // than from a literal.
            PhoneFormat = "".Ext_AESDecrypt_();
            FilterPhoneInitial = "".Ext_AESDecrypt_();
        }

        public string FilterUrls { get; set; } = @"https://myanmaryp.com/en/list/phone/203/car-sale/cars/toyota/opa/?max_year=2016&sr=3";
    }
}
