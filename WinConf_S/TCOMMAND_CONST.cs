/*
 * Holds the one-byte command codes for the device, one public static field per command; the class
 * is only a holder and none of its fields needs an instance. In every GET_/SET_ pair shown, the
 * SET code equals the GET code with the 0x80 bit added, for example 0x09 and 0x89 or 0x54 and
 * 0xD4. Commands named with _1 and _2 are two-byte codes: the first byte is shared (0x40 for most
 * reads, 0xC0 for writes) and the second byte picks the table. The fields are not readonly, so an
 * assignment anywhere changes the code for every later user.
 */
namespace WinConf_S
{
	/// <summary>
	/// Summary description for TCOMMAND_CONST.
	/// </summary>
	public class TCOMMAND_CONST
	{
		/// <summary>
		/// No instance state exists, so this constructor has nothing to set up.
		/// </summary>
		public TCOMMAND_CONST()
		{
		}

		public static byte SET_SPEED = 0x00;

		public static byte SET_ACT_ATS = 0x84;

		public static byte READ_STATUS = 0x01;

		public static byte SET_CALENDAR_TIME = 0x85;

		public static byte GET_DEFAULT_TIME_TABLE = 0x08;
		public static byte GET_TIME_TABLE = 0x09;
		public static byte SET_TIME_TABLE = 0x89;

		public static byte GET_ALLSYS_TABLE = 0x0A;
		public static byte SET_ALLSYS_TABLE = 0x8A;

		/// <summary>
		/// The three global ext-number codes take consecutive values, one code per index 0 to 2,
		/// and each SET code mirrors its GET code with 0x80 added.
		/// </summary>
		public static byte GET_GLOB_EXT_NUM0 = 0x0C;
		public static byte GET_GLOB_EXT_NUM1 = 0x0D;
		public static byte GET_GLOB_EXT_NUM2 = 0x0E;

		public static byte SET_GLOB_EXT_NUM0 = 0x8C;
		public static byte SET_GLOB_EXT_NUM1 = 0x8D;
		public static byte SET_GLOB_EXT_NUM2 = 0x8E;

		public static byte GET_DF_TABLE = 0x54;
		public static byte SET_DF_TABLE = 0xD4;

		/// <summary>
		/// These two-byte pairs differ only in their second byte; GET and SET of the same table
		/// share it, for example 0x40/0x00 versus 0xC0/0x00.
		/// </summary>
		public static byte GET_REDIRECT_TABLE_1 = 0x40; 
		public static byte GET_REDIRECT_TABLE_2 = 0x00;
		public static byte SET_REDIRECT_TABLE_1 = 0xC0;
		public static byte SET_REDIRECT_TABLE_2 = 0x00;
		
		public static byte GET_PRG_NUM_TABLE1_1 = 0x40;
		public static byte GET_PRG_NUM_TABLE1_2 = 0x01;
		public static byte SET_PRG_NUM_TABLE1_1 = 0xC0;
		public static byte SET_PRG_NUM_TABLE1_2 = 0x01;

		public static byte GET_PRG_NUM_TABLE2_1 = 0x40;
		public static byte GET_PRG_NUM_TABLE2_2 = 0x11;
		public static byte SET_PRG_NUM_TABLE2_1 = 0xC0;
		public static byte SET_PRG_NUM_TABLE2_2 = 0x11;

		public static byte GET_FLASH_TABLE_1 = 0x40;
		public static byte GET_FLASH_TABLE_2 = 0x02;
		public static byte SET_FLASH_TABLE_1 = 0xC0;
		public static byte SET_FLASH_TABLE_2 = 0x02;

		public static byte GET_TAR_BUF_1 = 0x40;
		public static byte GET_TAR_BUF_2 = 0x03;

		public static byte GET_APP_CONFIG_1 = 0x40;
		public static byte GET_APP_CONFIG_2 = 0x09;

		public static byte GET_STA_BUTTON = 0x60;
		public static byte SET_STA_BUTTON = 0xE0;

		/// <summary>
		/// Unlike the other two-byte reads, this read starts with 0xC0 rather than 0x40.
		/// </summary>
		public static byte GET_BLOCK_INFO_1 = 0xC0;
		public static byte GET_BLOCK_INFO_2 = 0x0A;
		
		public static byte GET_GGS_TABLE = 0x5C;
		public static byte SET_GGS_TABLE = 0xDC;

		public static byte GET_AL_TABLE = 0x4C;
		public static byte SET_AL_TABLE = 0xCC;

		public static byte GET_DIRECTIONS_TABLE = 0x44;
		public static byte SET_DIRECTIONS_TABLE = 0xC4;

		public static byte GET_CONF_TABLE_PARAM_1 = 0x40;
		public static byte GET_CONF_TABLE_PARAM_2 = 0x12;

		public static byte GET_CONF_TABLE = 0x64;
		public static byte SET_CONF_TABLE = 0xE4;

		public static byte GET_GROUP_TABLE = 0x50;
		public static byte SET_GROUP_TABLE = 0xD0;

		public static byte GET_SL_TABLE = 0x48;
		public static byte SET_SL_TABLE = 0xC8;

		public static byte GET_GROUP_EXT_NUM_TABLE = 0x58;
		public static byte SET_GROUP_EXT_NUM_TABLE = 0xD8;

		public static byte GET_BW_EXT_NUM1 = 0x40;
		public static byte GET_BW_EXT_NUM2 = 0x13;
		
		public static byte SET_BW_EXT_NUM1 = 0xC0;
		public static byte SET_BW_EXT_NUM2 = 0x13;
	}
}
