/*
 * Holds a modem number entry with channel and state codes. Each code is exposed both as a public
 * field and as a property that wraps it. ToString returns the number so that list controls can
 * show it without a display member.
 */
namespace libObjects
{
  public  class modemNumm
    {
        public int idKodCanal;
        public int _idKodCanal
        {
            get
            {
                return this.idKodCanal;
            }
            set
            {
                this.idKodCanal = value;
            }
        }

        public string numm;
        public string _numm
        {
            get
            {
                return this.numm;
            }
            set
            {
                this.numm = value;
            }
        }
        public int idCanal;
        public int _idCanal
        {
            get
            {
                return this.idCanal;
            }
            set
            {
                this.idCanal = value;
            }
        }
        public int idCanalDB;
        public int _idCanalDB
        {
            get
            {
                // Each read recomputes the value from idCanal: 2 gives 3 and 255 gives 2. For any
                // other idCanal the last stored idCanalDB is returned, which is 0 at first.
                switch (this.idCanal)
                {
                    case 2:
                        this.idCanalDB = 3;
                        break;
                    case 255:
                        this.idCanalDB = 2;
                        break;
                }
                return this.idCanalDB;
            }
            set
            {
                // Stores 255 for 2 and 2 for 3 in idCanalDB, without touching idCanal. Other
                // values are ignored. Because the getter overrides the stored value when idCanal
                // is 2 or 255, a value written here reads back only for other idCanal values.
                switch (value)
                {
                    case 2:
                        this.idCanalDB = 255;
                        break;
                    case 3:
                        this.idCanalDB = 2;
                        break;
                }
            }
        }
        public int idKodState;
        public int _idKodState
        {
            get
            {
                return this.idKodState;
            }
            set
            {
                this.idKodState = value;
            }
        }

        public modemNumm() { }
        public modemNumm(int idKodCanal, string numm, int idCanal, int idKodState)
        {
            // Assigns the fields directly. idCanalDB stays 0 until _idCanalDB is read or written.
            this.idKodCanal = idKodCanal;
            this.numm = numm;
            this.idCanal = idCanal;
            this.idKodState = idKodState;
        }

        /// <summary>
        /// если использовать этотметод то при заполнени выпадающего меню автоматически 
        /// без DispalyMember заполняется свойство nummer
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return numm;
        }
    }
}
