namespace libObjects
{
    public class JournalBlock
    {
        public enum EnTypeJournalBlock
        {
            [System.ComponentModel.Description("Постановка на охрану")]
            PostSecury = 1           
        }

        /// <summary>
        /// Codes are mixed hex and decimal. For example EventRuTm 68 is 0x44, and RestartSettings
        /// 0x50 is 80. Values must stay unique.
        /// </summary>
        public enum EnCommandJournal
        {
            GetRowNumber = 0x15,
            ClearJournal = 0x16,
            GetLastRow = 0x26,
            AnswerJournal = 0x92,
            SetTime = 0x11,

            /// <summary>
            /// Запрос времени
            /// </summary>
            GetTime = 0x34,
            /// <summary>
            /// Ответ на запрос времени
            /// </summary>
            AnswerTime = 0x35,
            /// <summary>
            /// Передача идентификатора ключа
            /// </summary>
            IdentificatorKey = 0x33,
            /// <summary>
            /// Установка маркера отправленых сообщений
            /// </summary>
            MarkerSend = 0x36,
            /// <summary>
            /// Запрос номера последнего отправленого сообщения
            /// </summary>
            MarkerGet = 0x37,

            EventRuTm = 68,

            AnswerModePribor = 69,

            EventRU_OK = 70,

            RestartSettings = 0x50
        }

        private byte[] data;
        //Публичные свойства
        //Тип блока
        public EnTypeJournalBlock TypeBlock { get; set; }
        //Порядковый номер блока
        public int Number;
        /// <summary>
        /// Only stores the buffer. Number stays 0 until ConvertDataToObject is called.
        /// </summary>
        public JournalBlock(byte[] _data)
        {
            this.data = _data;
        }

        /// <summary>
        /// Конвертация данных data в объект
        /// </summary>
        public void ConvertDataToObject()
        {
            // Only byte 3 is used, so Number is 0–255. The buffer needs at least 4 bytes.
            this.Number = (int)data[3];
        }
    }
}
