/*
 * Shared compile-time constants for the configurator: size limits for tables and lists, COM port
 * number bounds, the help file name, and two display strings for unset or inherited values.
 * Referencing code reads them as static members of TCONST35.
 */
using System.Windows.Forms;
using Types;

namespace WinConf_S
{
    public class TCONST35
    {
        public const int MAX_DIRECTIONS_STRING_QUANTITY = 4;
        public const int MAX_DIRECTIONS_STRING_LEN = 5;
        public const int KIDDY_ATS_CODE = 10;
        public const string EMPTY_VALUE = "Нет значения";
        public const string LIKE_GROUP = "Как в группе";
        public const int MAX_GROUP_NUM_MP = 10;
        public const int MAX_GROUP_DIRECTIONS_STRING_LEN_MP = 5;
        public const int MAX_GROUP_ATS_ARR_LEN_MP = 32;
        public const int MAX_DIRECTIONS_TABLE_LEN_MP = 20;
        public const int MAX_BWLIST_LEN_MP = 60;
        public const int MAX_GLOB_EXT_NUM_MP = 30;
        public const int MAX_GROUP_EXT_NUM_MP = 20;
        public const int STA_ARR_LENGTH_MP = 120;
        public const int OLD_STA_ARR_LENGTH_MP = 96;
        public const int MAX_USER_SL_NUMBER = 32;
        public const int MAX_SL_QUANTITY = 8;
        /// <summary>
        /// TOptionsForm combines this name with the start directory to locate its help file.
        /// </summary>
        public const string HELP_FILE_NAME = "WinConf35.chm";
        /// <summary>
        /// MIN_COM_NUMBER and MAX_COM_NUMBER bound a COM port number to 1 through 255.
        /// </summary>
        public const int MIN_COM_NUMBER = 1;
        public const int MAX_COM_NUMBER = 255;
        public const int MAX_STA__SYS_BUTTONS = 60;
    }
}
