/*
 * Declares small enums that tag sections, on/off flags, zone types, device work modes, program
 * connection state and communicator settings fields.
 */
namespace libObjects
{
    public enum ListSection
    {
        /// <summary>
        /// Numbering starts at 1, so default(ListSection), which is 0, matches no member.
        /// </summary>
        Zone = 1, 
        Modem = 2,
        Key = 3,
        Device = 4
    }

    public enum EnOnOff
    {
        On = 1,
        Off = 0,
    }

    public enum typeZonePribor
    {
        NoUse = 0,
        SecuryZone = 1,
        FireZone = 2,
        Technologic1 = 3,
        Technologic4 = 4,        
        Address = 5,
        AddressNotification = 6,
        OXRANN = SecuryZone,
        POGG = FireZone,
        Technological_2 = Technologic4
    }

    public enum modeWorkPribor
    {
        /// <summary>
        /// NULL is 0, which makes it the default value of any modeWorkPribor field.
        /// </summary>
        Loader = 122,
        General = 1,
        AfterTaktik = 2,
        HandTaktik = 3,
        NULL = 0
    }
    public enum ModeProgramm
    {
        Normal = 0,
        Load = 1,
        NoConnect = Normal,
        Connect = Load
    }

    public enum ListParamm
    {
        /// <summary>
        /// Values are implicit and follow declaration order in groups of four, one per SIM, so
        /// position sets each number. For example, chbSim3Fault is 3 times 4 plus 2, which is 14,
        /// and reordering the members changes them all.
        /// </summary>
        chbIsUseSim1,
        chbIsUseSim2,
        chbIsUseSim3,
        chbIsUseSim4,
        tbNumber1,
        tbNumber2,
        tbNumber3,
        tbNumber4,
        chbSim1Fire,
        chbSim2Fire,
        chbSim3Fire,
        chbSim4Fire,
        chbSim1Fault,
        chbSim2Fault,
        chbSim3Fault,
        chbSim4Fault,
        chbSim1Post,
        chbSim2Post,
        chbSim3Post,
        chbSim4Post,
        chbSim1Other,
        chbSim2Other,
        chbSim3Other,
        chbSim4Other,
        chbSim1Call,
        chbSim2Call,
        chbSim3Call,
        chbSim4Call
    }
}
