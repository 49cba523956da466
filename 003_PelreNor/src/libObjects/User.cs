/*
 * User holds one notification subscriber: a phone number, a password, a channel, dialing and SMS
 * settings, an event mask and a line mask. The constructor seeds every field with fixed defaults,
 * and the class itself has no behaviour.
 */
namespace libObjects
{
    public class User
    {
        public string _NumberPhone { get; set; }
        public string _Password { get; set; }

        public int _NumberUser { get; set; }
        public int _Canal { get; set; }
        public int _TimeDialing { get; set; }
        public byte[] _Event { get; set; }
        public byte[] _IdLine { get; set; }
        public int _SettingSMS { get; set; }
        public int _IdKey { get; set; }
        public int _NotSendTM { get; set; }
        public int _FailtGSM { get; set; }
        public int _idNumm { get; set; }

        /// <summary>
        /// Starts with an empty phone and password, channel 0 and a dial time of 1. It also creates
        /// a 5-byte line array and a 7-byte event array with fixed leading bytes and zeros after
        /// them.
        /// </summary>
        public User(int numberUser)
        {
            _NumberUser = numberUser;
            _NumberPhone = "";
            _TimeDialing = 1;
            _Password = "";
            _Canal = 0;
            _IdLine = new byte[5];
            _IdLine[0] = 0x07;
            _IdLine[1] = 0x00;
            _IdLine[2] = 0x00;
            _IdLine[3] = 0x00;
            _IdLine[4] = 0x00;
            _Event = new byte[7];
            _Event[0] = 0x35;
            _Event[1] = 0x3d;
            _Event[2] = 0x0c;
            _Event[3] = 0x00;
            _Event[4] = 0x00;
            _Event[5] = 0x00;
            _Event[6] = 0x00;
        }
    }
}
