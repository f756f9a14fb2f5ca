namespace OtherFunc
{
    /// <summary>
    /// Общие константы
    /// </summary> 
    public class TCONST
    {
        /// <summary>
        /// Константа, применяемае в вычислении кода CRC. 
        /// </summary>
        public const ushort CRC16_CONSTANT = 0x1021;


        /// <summary>
        /// Максимальная длина входного и выходного массива для ф-ции составления пакета.
        /// </summary>
        public const int MAX_ARR_LEN = 2048;

        /// <summary>
        /// Максимальная длина входного и выходного массива состояний входов-выходов
        /// </summary>
        public const int MAX_STATUS_ARR_LEN = 128;

        /// <summary>
        /// Таймаут (мсек) за которое АТС должно ответить на запрос передачи данных.
        /// </summary>
        public const int MAX_TIME_OUT_TO_READ = 3000;

        /// <summary>
        /// Длина одной из 5 таблиц имен СА+ВЛ+ГИ+ГС+ПУТЕВ,СС+ДП,ВЛМТС,ИстПит,Входы-Выходы
        /// </summary>
        public const int ONE_NAMES_TABLE_LEN = 480;

        /// <summary>
        /// 252
        /// </summary>
        public const ushort S_LEN256 = 252;

        /// <summary>
        /// 124
        /// </summary>
        public const ushort S_LEN128 = 124;


        /// <summary>
        /// Команда на получение первого слова из звукового буфера
        /// </summary>
        public const byte SEND_SOUND_1 = 0x01;


        /// <summary>
        /// Команда на получение второго слова из звукового буфера
        /// </summary>
        public const byte SEND_SOUND_2 = 0x01;


        /// <summary>
        /// Проверочный код для первого слова
        /// </summary>
        public const byte CHECK_CODE_1 = 0x01;


        /// <summary>
        /// Проверочный код для второго слова
        /// </summary>
        public const byte CHECK_CODE_2 = 0x02;



        /// <summary>
        /// Максимальное допустимое число ошибок в команде c кодом 0x8401
        /// </summary>
        public const ushort MAX_SOUND_ERROR_NUMBER = 10;


        /// <summary>
        /// Число плат в коробке
        /// </summary>
        public const int MAX_PLATE_QUANTITY_IN_BOX = 16;


        /// <summary>
        /// Максимальное число аналоговых линий в коробке
        /// </summary>
        public const int MAX_AL_IN_BOX = 160;


        /// <summary>
        /// Таймаут для пинга в 0.01 сек
        /// </summary>
        public const int PING_COMM_TIME_OUT = 10;


        /// <summary>
        /// В случае ошибки квитанции ф-ция чтения буфера от АТС будет повторять чтение буфера до MAX_READING_ATTEMPT - 1 раз
        /// </summary>
        public const int MAX_READING_ATTEMPT = 100;


        /// <summary>
        /// Задержка 500 мсек
        /// </summary>
        public const int DEF_DELAY_500 = 100;


        /// <summary>
        /// Константа для заполнения таблицы флешей и статуса АТС.
        /// </summary>
        public const byte MXM500_CODE = 0x01;


        /// <summary>
        /// Минимально допустимый размер таблицы флешей
        /// </summary>
        public const int MIN_FLASH_TABLE_LEN = 70;


        /// <summary>
        /// Максимальное число подтаблиц в общегрупповой записной книжке
        /// </summary>
        public const int MAX_SUBTABLES_IN_GLOB_PH_BOOK = 15;


        /// <summary>
        /// Максимальное число подтаблиц в групповой записной книжке
        /// </summary>
        public const int MAX_SUBTABLES_IN_GROUP_PH_BOOK = 10;


        /// <summary>
        /// Максимальное число телефонных номеров на одну подтаблицу в записной книжке
        /// </summary>
        public const int MAX_NUMBER_IN_SUB_TABLE = 20;


        /// <summary>
        /// Максимальное число записей в общегрупповой записной книжке
        /// </summary>
        public const int MAX_NUMBER_IN_GLOB_EXT_NUM = 300;


        /// <summary>
        /// Максимальное число записей в групповой записной книжке
        /// </summary>
        public const int MAX_NUMBER_OF_GROUP_PH_BOOK_RECORD = 200;


        /// <summary>
        /// Максимальное число СЛ в группе
        /// </summary>
        public const int MAX_NUMBER_SL_GROUP = 50;


        /// <summary>
        /// Максимальное число АЛ в группе
        /// </summary>
        public const int MAX_NUMBER_AL_GROUP = 40;


        /// <summary>
        /// Число таблиц маршрутизации в директории масштабируемого оборудования. 
        /// </summary>
        public const int DIR_TABLE_QUANTITY = 99;


        /// <summary>
        /// Максимальное число дополнительных фильтров
        /// </summary>
        public const int MAX_NUMBER_DF = 10;


        /// <summary>
        /// Длина таблицы установок фильтров расширители.
        /// </summary>
        public const int DF_SETS_TABLE_LENGTH = 32;


        /// <summary>
        /// Максимальное число расширителей линий (СЛ, АЛ)
        /// </summary>
        public const int MAX_NUMBER_GGS = 10;


        /// <summary>
        /// Максимальное число внешних направлений модификации Low + High
        /// </summary>
        public const int MAX_NUMBER_EXT_DIRECTIONS = 50;


        /// <summary>
        /// Максимальное число внешних направлений модификации Kiddy
        /// </summary>
        public const int TOTAL_NUMBER_EXT_DIRECTIONS = 500;


        /// <summary>
        /// Максимальное число приоритетных номеров.
        /// </summary>
        public const int MAX_PRIORITY_NUMBER = 10;


        /// <summary>
        /// Максимальная длина времязоны.
        /// </summary>
        public const int TIME_ZONE_LENGTH = 60;


        /// <summary>
        /// Длина автонабора СЛ
        /// </summary>
        public const int MAX_AUTO_DIAL_LENGTH = 15;


        /// <summary>
        /// Максимальное количество портов. которые можно закрыть командой увеличения маршрутизации
        /// </summary>
        public const int MAX_PORT_QUANTITY_IN_DIRECTION_TABLE = 64;


        /// <summary>
        /// Длина одного из списков
        /// </summary>
        public const int W_LIST_QUANTITY = 24;


        /// <summary>
        /// Длина одного блэк-листа
        /// </summary>
        public const int B_LIST_QUANTITY = 8;


        /// <summary>
        /// Длина одной таблицы черно-белого списка
        /// </summary>
        public const int BW_LIST_TABLE_LEN = 24;


        /// <summary>
        /// Количество таблиц для маршрутизатора
        /// </summary>
        public const int ROUTER_TABLES_QUANTITY = 60;


        /// <summary>
        /// Длина одной таблицы листов маршрутизатора
        /// </summary>
        public const int ROUTER_LIST_TABLE_LEN = 24;


        /// <summary>
        /// Длина автонабора линии (слова)
        /// </summary>
        public const int SL_AUTODIAL_LEN = 15;


        /// <summary>
        /// Длина таблицы внешнего номера для всех фильтров
        /// </summary>
        public const int MAX_EXT_NUM_LEN = 50;


        /// <summary>
        /// Длина аналоговой таблицы АТС.
        /// </summary>
        public const int AL_TABLE_LENGTH = 172;


        /// <summary>
        /// Длина групповой аналоговой таблицы.
        /// </summary>
        public const int GROUP_AL_TABLE_LENGTH = 130;


        /// <summary>
        /// Длина таблицы установок для СЛ.
        /// </summary>
        public const int SL_TABLE_LENGTH = 52;
    }
}
