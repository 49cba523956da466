/*
 * Holds one SIM's settings: enable flags, phone number, access point name and credentials, a USSD
 * balance query string and two intervals. A new instance starts with GPRS on and empty strings.
 * SetDefault turns both flags off, empties all strings and zeroes both intervals.
 */
namespace libObjects
{
    public class SimSett
    {
        public bool Enabled { get; set; }

        public bool GPRSEnabled { get; set; } = true;

        public string NumberPhone { get; set; } = "";

        public string AccessPointName { get; set; } = "";

        public string UserNameSIM { get; set; } = "";

        public string PasswordSIM { get; set; } = "";

        public string USSDQueryBalansSim { get; set; } = "";

        public int IntervalBalans { get; set; }

        public int IntervalTest { get; set; }

        public void SetDefault()
        {
            Enabled = false;
            GPRSEnabled = false;
            NumberPhone = "";
            AccessPointName = "";
            UserNameSIM = "";
            PasswordSIM = "";
            USSDQueryBalansSim = "";
            IntervalBalans = 0;
            IntervalTest = 0;
        }
    }
}
