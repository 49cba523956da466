using PelreNor.FormIntegrated;
using System;
using System.IO;
using System.Windows.Forms;

namespace PelreNor
{
    static class Program
    {
        /// <summary>
        /// The page of us2ZoneState whose blocks the panel's answers are applied to.
        /// </summary>
        public static usZoneBlock.EnTypeDataPanel TypePage { get; set; }

        /// <summary>
        /// The log is written to PelreNor.log beside the program.
        /// </summary>
        [STAThread]
        static void Main()
        {
            writeLogFile.writeLogFile.dirStart = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PelreNor.log");

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
