namespace OtherFunc
{
    /// <summary>
    /// Класс, содержащий константы переменные для протокола IO300-at21
    /// </summary> 
    public class C_IO_CONST
    {
        /// <summary>
        /// Длина служебных полей в ответе (код команды + квитанция и т.д.)
        /// </summary>
        public const int RECEIPT_LEN = 9;

        /// <summary>
        /// Command code 4, packet length 2, CRC 2 and receipt 1 byte add up to RECEIPT_LEN: 4 + 2 +
        /// 2 + 1 = 9. Changing any of these lengths means changing RECEIPT_LEN as well.
        /// </summary>
        public const int COMMAND_CODE_LEN = 4;
        public const int LEN_PACKET_LEN = 2;
        public const int CRC_LEN = 2;
        public const int RECEIPT_DATA_LEN = 1;


        /// <summary>
        /// Таймаут получения байта в мксек
        /// </summary>
        public const int GET_BYTE_TOUT = 500;

        /// <summary>
        /// Таймаут получения байта в мксек
        /// </summary>
        public const int GET_BYTE_LONG_TOUT = 1000;



        /// <summary>
        /// Количество мьютексов, с помощью которых осуществляется бронировка COM-порта <b>совмещенных</b> приложений.
        /// </summary>
        public const int COM_PORT_QUANTITY = 8;

        /// <summary>
        /// Количество запросов на прием пакета от <b>выделенных</b> лицензий в IO300-at21
        /// </summary>
        public const int REQUEST_NUMBER = 2;
    }
}
