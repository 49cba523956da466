/*
 * Partition holds plain settings for one partition, reached through underscore-prefixed
 * properties. Each property reads and writes its private field, and the constructor derives the
 * 1-based partition number from a 0-based index.
 */
namespace libObjects
{
    public class Partition
    {
        private int indexPart;

        private int nummPart;

        private bool isChecked;

        private int nummObject;

        private int idObject;

        private int kodPart;

        private int modeRemotePart;

        private bool isDel;

        private string def = "";

        public string _def { get { return def; } set { def = value; } }
        public int _indexPart { get { return indexPart; } set { indexPart = value; } }
        public int _nummPart { get { return nummPart; } set { nummPart = value; } }
        public bool _isChecked { get { return isChecked; } set { isChecked = value; } }
        public int _nummObject { get { return nummObject; } set { nummObject = value; } }
        public int _idObject { get { return idObject; } set { idObject = value; } }
        public int _kodPart { get { return kodPart; } set { kodPart = value; } }
        public int _modeRemotePart { get { return modeRemotePart; } set { modeRemotePart = value; } }
        public bool _isDel { get { return isDel; } set { isDel = value; } }

        /// <summary>
        /// The number is the index plus one, so index 0 gives partition 1. All other fields start
        /// at their defaults.
        /// </summary>
        public Partition(int index)
        {
            indexPart = index;
            isChecked = false;
            nummPart = index + 1;
        }
    }
}
