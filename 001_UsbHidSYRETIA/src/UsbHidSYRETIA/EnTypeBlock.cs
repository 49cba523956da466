/*
 * Defines the numeric codes that identify blocks of device data. Each primary code carries a
 * System.ComponentModel Description holding its display text, and several extra names reuse the
 * same numbers as aliases.
 */
using System.ComponentModel;

namespace UsbHidSYRETIA
{
    public enum EnTypeBlock
    {
        /// <summary>
        /// The negative codes sit outside the 0 to 17 data range, while default(EnTypeBlock) is 0,
        /// which is SettPribor rather than either of these.
        /// </summary>
        [Description("Старт программирования")] StartProgramming = -2,
        [Description("Таблица блоков")] TableBlocks = -1,
        [Description("Общие настройки прибора")] SettPribor = 0,
        [Description("Настройки ШС/зон")] SettZone = 1,
        [Description("Настройки ключей")] SettKey = 2,
        [Description("Настройки коммуникаторов")] SettModemGen = 3,
        [Description("Настройки коммуникаторов (резерв)")] SettModemReserv = 4,
        [Description("Настройки радиоустройств(АЭ)")] SettRR = 5,
        [Description("Настройки сценариев")] SettScript = 6,
        [Description("Состояние(статус) прибора")] StatePribor = 7,
        [Description("Состояние(статус) прибора")] StateZone = 8,
        [Description("Состояние коммуникаторов ")] StateModemGen = 9,
        [Description("Состояние коммуникаторов (резерв) ")] StateModemReserv = 10,
        [Description("Состояние АЭ(адресных элементов)")] StateRR = 11,
        [Description("Текстовые поля (идентификаторов, зон, АЭ, сценариев)")] TextField = 12,
        /// <summary>
        /// No member has code 13 or 14, so casting either number produces an unnamed value.
        /// </summary>
        [Description("Технологическая/отладочная (специфичная для прибора)")] TechnoDebug = 15,
        [Description("Сигнатура прибора 4 байта")] Signature = 16,
        [Description("Серийник 4 байта")] SerialNumber = 17,
        /// <summary>
        /// An alias shares its target's value, so ToString on that value may return either name,
        /// and reading a Description from the alias field finds none.
        /// </summary>
        System = SettPribor,
        Service = SettZone,
        DevKey = SettKey,
        Rout = SettModemGen,
        Pim = SettRR,
        Panel = StatePribor,
        enStateData = StatePribor,
        enExStateData = StateZone,
        GsmSetting = StateModemGen,
        StateModem = StateModemGen,
        StateRadiosystem = StateRR,
        User = TextField,
        TypePeribor = Signature,
        SerialPribor = SerialNumber,
        [Description("Добавить ключь")] AddKey = 90,
        [Description("Поиск ключа")] FindKey = 91,
        [Description("Отчистить буффер ключей")] ClearBuffKey = 92,
    }
}
