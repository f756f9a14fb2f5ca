using System;


namespace OtherFunc
{
    /// <summary>
    /// Константы для ключ МПХ
    /// </summary>
    public class TCONST35
    {
        /// <summary>
        /// Максимальное число строк ГС
        /// </summary>
        public const int MAX_DIRECTIONS_STRING_QUANTITY = 4;
        /// <summary>
        /// Максимальное число цифр в одной строке ГС
        /// </summary>
        public const int MAX_DIRECTIONS_STRING_LEN = 5;


        /// <summary>
        /// Код Кидди для ATS таблицы
        /// </summary>
        public const int KIDDY_ATS_CODE = 10;

        /// <summary>
        /// Text shown in place of an absent value. As a const string it is copied into each
        /// assembly that uses it at compile time, so a new text takes effect there only after those
        /// assemblies are rebuilt. Code that compares against it should use this constant rather
        /// than a literal.
        /// </summary>
        public const String EMPTY_VALUE = "Нет значения";



        /// <summary>
        ///  Максимальное число строк ГС для групповой таблицы.
        /// </summary>
        public const int MAX_GROUP_NUM_MP = 10;

        /// <summary>
        /// Максиимальное число цифр в группе ГС.
        /// </summary>
        public const int MAX_GROUP_DIRECTIONS_STRING_LEN_MP = 5;

        /// <summary>
        /// Максимальная длина групповой таблицы ГС.
        /// </summary>
        public const int MAX_GROUP_ATS_ARR_LEN_MP = 32;

        /// <summary>
        /// Максимальная длина основной таблицы ГС со всеми подгруппами.
        /// </summary>
        public const int MAX_DIRECTIONS_TABLE_LEN_MP = 20;





        /// <summary>
        /// Максимальная длина таблицы для белого/черного списка
        /// </summary>
        public const int MAX_BWLIST_LEN_MP = 60;





        /// <summary>
        /// Максимальное число внешних номеров для маршрутизатора.
        /// </summary>
        public const int MAX_GLOB_EXT_NUM_MP = 30;





        /// <summary>
        /// Максимальное число внешних номеров для таблиц наведения
        /// </summary>
        public const int MAX_GROUP_EXT_NUM_MP = 20;





        /// <summary>
        /// <b>Константа: Длина таблицы статуса АТС</b>
        /// </summary>
        public const int STA_ARR_LENGTH_MP = 96;

        /// <summary>
        /// <b>Константа. Максимальное количество СЛ</b>
        /// </summary>
        public const int MAX_SL_NUMBER = 32;
    }
}
