/*
 * Keeps the program's user-facing Russian texts as public static strings: section captions, mode
 * suffixes, result messages and step-by-step instructions for adding, finding and deleting radio
 * devices and keys. All of them are mutable fields or properties rather than constants, so any
 * code can replace a text at run time, and readers get whatever value is current.
 */
using System;
using System.Windows.Forms;


namespace libObjects
{
    public static class StaticText
    {
        /// <summary>
        /// Section captions. The instruction texts below refer to the «Зоны» and «Радиоустройства»
        /// tabs by these same names.
        /// </summary>
        public static string NameCaptionDevices = "Радиоустройства";
        public static string NameCaptionKeys = "Ключи, брелки, пароли";
        public static string NameCaptionZones = "Зоны";
        public static string NameCaptionDopBlocks = "Дополнительные блоки";
        public static string NameCaptionTaktics = "Тактики";
        public static string NameCaptionRele = "Реле";
        public static string NameCaptionModem = "Оповещение (ContactID)";

        /// <summary>
        /// Each suffix already includes its parentheses, so it can be appended to a caption after a
        /// single space.
        /// </summary>
        public static string ModeAdd = "(режим добавления)";
        public static string ModeEdit = "(режим редактирования)";
        public static string ModeDelete = "(режим удаления)";
        public static string NoName = "Нет названия";
        /// <summary>
        /// Success and failure texts come in pairs, one pair for clearing the journal and one for
        /// setting the device clock.
        /// </summary>
        public static string ClearJournalOk = "Журнал успешно отчищен";
        public static string ClearJournalError = "Журнал не был отчищен";

        public static string SetTimeToPriborOk = "Дата и время успешно установлено в прибор";
        public static string SetTimeToPriborError = "Дата и время не были установлены";

        /// <summary>
        /// These two are auto-properties with initialisers, unlike the fields around them, though
        /// both kinds can be reassigned.
        /// </summary>
        public static string PanelMoveDevice { get; set; } = "Для перемещения устройства необходимо выбрать нужную зону и нажать кнопку применить.";
        public static string PanelMoveKey { get; set; } = "Для перемещения ключа необходимо выбрать нужные зоны и нажать кнопку применить.";

        /// <summary>
        /// Embedded \n breaks split the text into lines. This one gives four numbered steps for
        /// binding a radio device to zone 1 to 12 or to the notification zone.
        /// </summary>
        public static string DeviceAddText = "Для закрепления радиоканального устройства (РУ) за зоной прибора: \n1) Во вкладке «Зоны» выберите зону: 1…12 либо зона «Оповещения». \n2) Включите питание РУ, и на плате РУ, переведите переключатель «СРВ» в положение «ON» либо замкните перемычку «СРВ» (в зависимости от типа РУ) – светодиод РУ при этом мигнет два раза зелёным цветом. \n3) На расстоянии не более 1 метра от прибора, двойным нажатием на кнопку РУ, закрепите его за зоной.  Если РУ закреплено, то светодиод РУ в течение 3-х секунд засветится зелёным. \n4) Закреплённое РУ добавится в перечень во вкладке «Радиоустройства».";
        /// <summary>
        /// The find texts first describe the running-lights indication on the device's front panel,
        /// then list, as dash items, what the user does on the device.
        /// </summary>
        public static string DeviceFindText = "На лицевой панели прибора появится индикация «БЕГУЩИЕ ОГНИ» красным цветом; \n- переведите переключатель «СРВ» в положение «ON» / замкните перемычку «СРВ» (в зависимости от типа) на плате радиоканального устройства; \n- двойным нажатием на кнопку радиоканального устройства запустите проверку.";
        public static string DeviceDeleteText = "Для удаления выбранных радиоустройств необходимо нажать кнопку \"Применить\"";

        /// <summary>
        /// Gives three numbered ways to register a Touch Memory key, a key fob or a «Портал-Р»
        /// panel code on a zone or group of zones.
        /// </summary>
        public static string KeyAddText = "Для прописывания ключа ТМ, брелка, пароля панели «Портал-Р» на зону  или на группу зон прибора, во вкладке «Зоны» выберите зону: 1…12, либо группу зон – соответствующие индикаторы на приборе засветятся красным. Далее: \n1) Для прописывания ключа ТМ, прикоснитесь ключом к контактам считывателя.Ключ Touch Memory добавится в перечень во вкладке «Ключи, Брелки, Пароли». \n2) Для прописывания брелка, длительно(более трёх секунд), одновременно нажмите на кнопки 3 и 4 брелка.Брелок добавится в перечень во вкладке «Ключи, Брелки, Пароли».\n3) Для прописывания кода панели «Портал-Р» снимите крышку панели нажмите сервисную кнопку «СРВ», закройте крышку панели.Наберите на панели четыре цифры кода пользователя и нажмите «#». Пароль (код панели) добавится в перечень во вкладке «Ключи, Брелки, Пароли».";
        public static string KeyFindText = "На лицевой панели прибора появится индикация «БЕГУЩИЕ ОГНИ» красным цветом; \n- для ключей ТМ: прикоснитесь ключом ТМ к контактам считывателя; \n- для брелков: нажмите и удерживайте более 3-х секунд кнопки 3 и 4 одновременно; \n- для панелей: откройте крышку, нажмите кнопку «СРВ», закройте крышку, наберите на клавиатуре панели четыре цифры кода пользователя и нажмите «#».";
        /// <summary>
        /// The delete texts only tell the user to press «Применить»; the quotes inside them are
        /// escaped with backslashes.
        /// </summary>
        public static string KeyDeleteText = "Для удаления выбранных ключей необходимо нажать кнопку \"Применить\"";

    }
}
