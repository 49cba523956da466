/*
 * Splits a raw modem state reply into two StateModemItems, one per modem. It then passes a
 * separate technological-channel buffer to the same two items.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace libObjects
{
    public class StateModem
    {
        public List<StateModemItems> StateModems { get; set; } = new List<StateModemItems>();
        
        /// <summary>
        /// Byte 0 is skipped. Modem 1 takes bytes 1–151 and modem 2 takes bytes 152–302, so data
        /// needs at least 303 bytes. Empty data leaves the list empty, and dataTechno is then never
        /// read.
        /// </summary>
        public StateModem(byte[] data, byte[] dataTechno)
        {
            if (data.Length != 0)
            {
               StateModems = new List<StateModemItems>();

                //Первый модем
                byte[] modem1 = new byte[151];
                Array.Copy(data, 1, modem1, 0, modem1.Length);
                StateModems.Add(new StateModemItems(modem1, 1));

                //Второй модем
                byte[] modem2 = new byte[151];
                Array.Copy(data, 152, modem2, 0, modem2.Length);
                StateModems.Add(new StateModemItems(modem2, 2));

                //Данные с технологического канала
                ParseDataTechno(dataTechno);
            }

        }

        // Переносит данные с технологического канала в Objects
        public void ParseDataTechno(byte[] data)
        {
            //Первый модем
            byte[] modem1 = new byte[66];
            // Needs at least 132 bytes: the first 66 go to modem 1 and the next 66 to modem 2. It
            // indexes StateModems[0] and [1], so both items must already exist.
            Array.Copy(data, 0, modem1, 0, modem1.Length);
            StateModems[0].ParseDataTechnoDebug(modem1);

            //Второй модем
            byte[] modem2 = new byte[66];
            Array.Copy(data, modem1.Length, modem2, 0, modem2.Length);
            StateModems[1].ParseDataTechnoDebug(modem2);
        }
    }
}
