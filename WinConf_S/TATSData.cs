/*
 * Holds a telephone exchange's configuration as nested table classes, each translating between a
 * masked byte image sent over a serial link and editable user fields. TStatus reads the status
 * block and its mask byte, and derives the counts that size the other tables; TATSConfig turns
 * hardware ID bytes into port lists. Each ReadATS sends a command through ReadTable, which unmasks
 * the reply into atsArr, and then DeshiferATSArr fills the user fields. WriteATS runs
 * DeshiferToATS and then WriteTable, which masks the bytes and appends a checksum. Initialize
 * gives every table the same TStatus, TATSConfig and I/O object, so status and configuration must
 * be read first.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using OtherFunc;
using HiLevelIO;



namespace WinConf_S
{
	/// <summary>
	/// TATSData - класс конфигурации АТС. Хранит все таблицы в байтовом представлении.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public class TATSData : ICloneable
	{
		/// <summary>
		/// Set from the comment_ argument of Initialize.
		/// </summary>
		public string comment;
		public TypeImage typeImage;  // MP или Kiddy
		/// <summary>
		/// Options passed to Initialize or InitializeComm; they supply the COM port number and the
		/// speed string, and are handed to TFileOfNames.
		/// </summary>
		private TOptions options;
		private ArrayList listOfExternalDevice = new ArrayList();   // Список внешних устройств с аппаратными номерами
		/// <summary>
		/// Serial I/O object shared with status and every table; Initialize and InitializeComm
		/// replace it.
		/// </summary>
		public TIOClass ioClass;
				
		#region Объявление классов АТС

		#region Глобальный класс
		/// <summary>
		/// Base of every table. It holds the working byte image atsArr and the shared status,
		/// configuration and progress form. It provides ReadTable, WriteTable and ClearTable, which
		/// all talk to the exchange through ioClass. Subclasses build a command array, call these
		/// methods, and convert atsArr to or from their own user fields.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		public class TAbstractATSTable
		{
			public TIOClass ioClass;	// Класс ввода/вывода(прямое соединение с порта через класс работы с COM-портом)
			public byte[] atsArr;		// Массив байт для хранения считанной таблицы
			public int lenATSArr;
			public string tableName;	// Строковое имя таблицы
			public TTableChoiceForm tableChoiceForm;	// Форма, где отображается прогресс
			public InitForm Progress;
			public TATSData.TStatus status;
			public TATSData.TATSConfig atsConfig;
			
			/// <summary>
			/// Конструктор таблицы АТС
			/// </summary>
			/// <param name="tName">Имя таблицы</param>
			/// <param name="ioClass_">Класс ввода/вывода в АТС</param>
			public TAbstractATSTable(string tName,TIOClass ioClass_)
			{
				// This form leaves status null, so ReadTable and WriteTable cannot be used on such
				// an object until status is assigned.
				atsArr = new byte[256];
				tableName = tName;
				ioClass = ioClass_;
			}

			/// <summary>
			/// Конструктор таблицы АТС
			/// </summary>
			/// <param name="tName">Имя таблицы</param>
			/// <param name="status_">Статусы АТС</param>
			/// <param name="tableChoiceForm_">Ссылка на форму, где отображается прогресс работы</param>
			/// <param name="atsConfig_">Аппаратная конфигурация АТС</param>
			public TAbstractATSTable(string tName,TStatus status_,TTableChoiceForm tableChoiceForm_,TATSData.TATSConfig atsConfig_)
			{
				// This form leaves ioClass null; Initialize assigns it right after construction,
				// and every I/O call depends on that.
				tableName = tName;
				status = status_;
				tableChoiceForm = tableChoiceForm_;
				atsConfig = atsConfig_;
			}

			/// <summary>
			/// Parameterless form; every field stays at its default.
			/// </summary>
			public TAbstractATSTable()
			{

			}

			/// <summary>
			/// Процедура считывания таблицы АТС
			/// </summary>
			/// <param name="commandArr">Командный массив</param>
			protected int ReadTable(byte[] commandArr)
			{
				// Reads one table: purges the port, pings, sends the command, reads a reply and
				// unmasks it into a new 256-byte atsArr. It returns the reply length, which
				// callers use as the number of meaningful bytes. Any failure, including a lost
				// link, comes out as an exception whose message names the table.
				try
				{
					int i;
					byte[] atsReadArr = new byte[256];

					// Purging first drops any stale bytes, so the reply read below belongs to this
					// command.
					ioClass.syncComm.Purge();
					// A failed ping throws at once; the catch below wraps that message again with
					// the table name.
					if (!ioClass.PingComm_VAS())
					{
						throw new Exception(" -- " + tableName + " : Потеряна связь с АТС -- ");
					}

					ioClass.Write(commandArr);
					// Flush pushes the command out before the blocking read of the reply.
					ioClass.syncComm.Flush();
					// The length of this payload becomes the method's result.
					atsReadArr = ioClass.Read_VAS_ByteArr();

					// The form is optional: tables built without one still read, just without
					// progress ticks. Each read adds one tick, which GetTicksQuantity counts in
					// advance.
					if (tableChoiceForm != null)
					{
						tableChoiceForm.rwSmoothProgressBar.Value += 1;
					}

					// A fresh 256-byte buffer means bytes past the reply are zero, so decoders
					// that index a fixed offset past a short reply see zeros. A reply longer than
					// 256 bytes makes the copy throw.
					atsArr = new byte[256];
					Array.Copy(atsReadArr, 0, atsArr, 0, atsReadArr.Length);

					// Only the received bytes are unmasked, so the zero tail stays zero rather
					// than becoming the mask value. Example: mask 0x5A and received byte 0x5B give
					// 0x01.
					for (i = 0; i < atsReadArr.Length; i++)
					{
						atsArr[i] = (byte)(atsArr[i] ^ status.mask);
					}

					// A 50 ms pause after each read spaces out consecutive commands to the
					// exchange.
					System.Threading.Thread.Sleep(50);
					return atsReadArr.Length;
				}
					#region Обработка исключений
				catch (Exception e)
				{
					// The user-abort message is matched by exact text. Both branches rethrow with
					// the table name; the abort case uses its fixed wording.
					if (e.Message != "Чтение АТС было прервано пользователем.")
					{
						throw new Exception(" -- " + tableName + " ReadTable exception : " + e.Message + " -- ");
					}
					else
					{						
						throw new Exception(" -- " + tableName + " ReadTable exception : Чтение АТС было прервано пользователем. -- ");
					}
				}
					#endregion

			}

			/// <summary>
			/// Процедура записи таблицы в АТС
			/// </summary>
			/// <param name="commandArr">Массив комманд, отсылаемых в устройство</param>
			protected void WriteTable(byte[] commandArr)
			{
				// Sends atsArr to the exchange: ping, command, then one packet of length byte,
				// masked data and checksum, then a wait for an empty acknowledgement packet. A
				// failed ping or a missing acknowledgement throws.
				if (!ioClass.PingComm_VAS())
				{
					// Потеряна связь с АТС
					throw new Exception(" -- " + tableName + " WriteTable :  Потеряна связь с АТС -- ");
				}
				
				// Пишем комманду записи таблицы АТС
				ioClass.Write(commandArr);

				int i;
				byte[] WArr;
				byte sum = 0;

				// Пишем длину и данные таблицы
				WArr = new byte[atsArr.Length + 2];
				// The length byte is sent unmasked and is the array length cast to byte. atsArr
				// must therefore be at most 255 bytes; a 256-byte array would be sent with length
				// 0.
				WArr[0] = (byte)atsArr.Length;
				Array.Copy(atsArr, 0, WArr, 1, atsArr.Length);

				// вычисление контрольной суммы
				for (i = 1; i < WArr.Length - 1; i++)
				{
					// The checksum is the byte-wise sum, modulo 256, of the masked data bytes; the
					// length byte is left out. Example: data 01 02 with mask 0x10 sends 11 12 and
					// checksum 0x23.
					sum += (byte)(atsArr[i - 1] ^ status.mask);
					WArr[i] = (byte)(WArr[i] ^ status.mask);
				}
				// запись контрольной суммы
				WArr[WArr.Length - 1] = sum;

				// Command and data go out as two separate writes, and the acknowledgement is read
				// only after the data packet.
				ioClass.Write(WArr);

				// An empty acknowledgement counts as success and adds one progress tick.
				if (ioClass.Read_VAS_EmptyPacket())
				{					
					// Не потеряна связь
					if (tableChoiceForm != null)
					{
						tableChoiceForm.rwSmoothProgressBar.Value += 1;
						// The refresh is queued on the form's thread with BeginInvoke instead of
						// running inline.
						tableChoiceForm.BeginInvoke(new SimpleDelegate(tableChoiceForm.rwSmoothProgressBar.Refresh));
					}
				}
				else
				{
					// Потеряна связь с АТС
					throw new Exception(" -- " + tableName + " WriteTable exception : нет подтверждения записи таблицы. -- ");
				}
			}
			
			/// <summary>
			/// Процедура очистки данных в АТС по какой-либо таблице
			/// </summary>
			/// <param name="commandArr">Массив команд</param>
			protected void ClearTable(byte[] commandArr)
			{
				// Sends the same packet as WriteTable (length byte, masked data, checksum), with
				// three differences. It waits 100 ms before reading the acknowledgement, never
				// throws when none arrives, and uses tableChoiceForm without a null check, so a
				// form must be set.
				if (!ioClass.PingComm_VAS())
				{
					// Потеряна связь с АТС
					throw new Exception("Потеряна связь с АТС");
				}

				int delay = 100;

				// Пишем комманду
				ioClass.Write(commandArr);
			
				int i;
				
				byte[] WArr;

				byte sum = 0;

				// Пишем длину и данные таблицы
				WArr = new byte[atsArr.Length + 2];
				WArr[0] = (byte)atsArr.Length;
				Array.Copy(atsArr, 0, WArr, 1, atsArr.Length);

				// подсчет контрольной суммы
				for (i = 1; i < WArr.Length - 1; i++)
				{
					sum += (byte)(atsArr[i - 1] ^ status.mask);
					WArr[i] = (byte)(WArr[i] ^ status.mask);
				}
				// запись контрольной суммы
				WArr[WArr.Length - 1] = sum;			

				ioClass.Write(WArr);

				// The fixed delay gives the exchange time to finish before its reply is read.
				System.Threading.Thread.Sleep(delay);

				// Unlike WriteTable, a missing acknowledgement is passed over here without an
				// error.
				if (ioClass.Read_VAS_EmptyPacket())
				{					
					// Не потеряна связь
					tableChoiceForm.rwSmoothProgressBar.Value += 1;
					tableChoiceForm.rwSmoothProgressBar.Refresh();
				}
			
			}

		}
		#endregion

		#region Класс инициализации вспомогательной информации
		/// <summary>
		/// Status block of the exchange. ReadStatus fetches and unmasks the raw bytes into
		/// statusArr, then DeshiferATSArr decodes them into the fields below. Every table reads
		/// mask, alQuantity, maxDf, maxGGS, DirectionsTableQuantity and timeDiskret from this one
		/// shared instance, so it must be decoded before any table is read or written.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		public class TStatus
		{
			public TIOClass ioClass;
			/// <summary>
			/// Raw status bytes stored as boxed bytes. After ReadStatus every index except 11 is
			/// unmasked; index 11 keeps the mask value itself.
			/// </summary>
			public ArrayList statusArr = new ArrayList(100);	//  Массив, хранящий данные считанных с АТС статусов
			/// <summary>
			/// Sum of beginDate and beginTime, in seconds.
			/// </summary>
			public uint atsUnixTime;		// Дата и время АТС
			/// <summary>
			/// XOR key taken from status byte 11 and applied to every table byte read or written.
			/// </summary>
			public byte mask;				// байт, хранящий маску уровня безопасности
			public int timeDiskret;      // Дискрета времени в АТС (2c, 4c, 6c)
			public string stName;           // Строка-наименование станции
			public date1 beginDD = new date1();  // DT.H - Дата и время начала работы УСС с прошлой перегрузки  (без учета счетчика))
			public time1 beginTT = new time1();  // DT.L - Дата и время начала работы УСС с прошлой перегрузки  (без учета счетчика))
			// Дата и время буфера тарификации
			public uint beginDate;
			/// <summary>
			/// beginDate and beginTime are both in seconds: the day word times 86400, and the time
			/// word times timeDiskret.
			/// </summary>
			public uint beginTime; 
			/// <summary>
			/// Version text "major,minor" built in DeshiferATSArr, with the major part in
			/// hexadecimal and the minor part as one nibble.
			/// </summary>
			public string prgVer;
			/// <summary>
			/// Count taken from status byte 8.
			/// </summary>
			public int slQuantity;
			/// <summary>
			/// Count taken from status byte 9; it sizes the line tables TAL, TRedirect, TFlash and
			/// TPrgNum.
			/// </summary>
			public int alQuantity;
			/// <summary>
			/// Word built from status bytes 14 and 15.
			/// </summary>
			public uint plantNumber;
			public int maxDf;				// Максимальное кол-во домофонов
			public int DirectionsTableQuantity;  // Максимальное кол-во таблиц наведения
			public int maxGGS;				// Максимальное кол-во GGS
			/// <summary>
			/// Taken from the byte after maxGGS, and only when the status block is long enough;
			/// otherwise it keeps its earlier value.
			/// </summary>
			public int maxSTA;
			public uint inBufferRec;        // Количество записанных записей в буфере тарификации
			public uint maxBufferRec;       // Максимальное количество записей в буфере тарификации

			/// <summary>
			/// Compares two "major,minor" strings as text after padding a one-character minor part
			/// with a leading zero, and returns string.Compare plus one, so equal versions give 1.
			/// If either string lacks a comma it returns -1 without comparing. Example: "30,8"
			/// becomes "30,08" and then equals "30,08".
			/// </summary>
			public static int CompareVersions(string ver1,string ver2)
			{
				if (!ver1.Contains(",") || !ver2.Contains(","))
				{
					return -1;
				}
				// The pad goes in at index 3, which is just after the comma only when the major
				// part has two characters.
				if (ver1.Length-ver1.IndexOf(',') == 2)
				{
					ver1 = ver1.Insert(3,"0");
				}

				if (ver2.Length-ver2.IndexOf(',') == 2)
				{
					ver2 = ver2.Insert(3,"0");
				}
				return string.Compare(ver1,ver2)+1;
			
			}

			// Функция чтения статусов АТС
			public void ReadStatus()   
			{
				// Reads the status block: pings twice with a 200 ms pause, sends READ_STATUS,
				// stores the reply in statusArr and unmasks it with the key found in byte 11. Only
				// after this are mask and statusArr ready for DeshiferATSArr.
				byte[] StatusArr = new byte[1];
				// Clearing first means a failed read leaves statusArr empty rather than holding
				// the previous block.
				statusArr.Clear();

				if (!ioClass.PingComm_VAS())
				{
					System.Threading.Thread.Sleep(200);
					if (!ioClass.PingComm_VAS())
					{
						// Потеряна связь с АТС
						throw new Exception(" -- TStatus.ReadStatus message : нет связи с АТС -- ");
					}
				}
			
				try
				{
					// Пишем комманду
					StatusArr[0] = TCOMMAND_CONST.READ_STATUS;
					ioClass.Write(StatusArr);
				
					// Журнал
					statusArr.AddRange(ioClass.Read_VAS_ByteArr());
				}
				catch (Exception e)
				{
					throw new Exception(" -- TStatus.ReadStatus exception : " + e.Message + " -- ");
				}

				// расшифровка
				mask = (byte)statusArr[11];
								
				// The mask is taken from byte 11 before this loop, and byte 11 is the one byte
				// left as it is. XOR of two bytes stays within 0..255, so Convert.ToByte cannot
				// overflow.
				for (int i = 0; i < statusArr.Count; i++)
				{
					if (i != 11)  // Номер 11-ого байта - это собственно и есть маска
					{
						statusArr[i] = Convert.ToByte((byte)statusArr[i] ^ mask);
					}
				}
			}

			// Дешифровка считанного массива ATSArr и заполнеие соответствующих полей класса
			public void DeshiferATSArr(bool fileFlag_)
			{
				// Временной дискрет в АТС
				if ((byte)statusArr[13] == 0)
				{
					// Decodes statusArr, which ReadStatus must already have unmasked, into the
					// fields above; when fileFlag_ is false it also queries the tariff buffer over
					// the link. Byte 13 is the time step in seconds, and 0 is read as 6. The
					// day/night and calendar conversions later divide or multiply by this step.
					timeDiskret = 6;			// для более ранних версий(4.3-)
				}
				else
				{
					timeDiskret = (byte)statusArr[13];
				}

				// Дата и время
				try
				{
					// Any exception while building these two values zeroes both and warns the
					// user. Example: a day word of 20000 gives 1,728,000,000 seconds.
					beginDate = Convert.ToUInt32(TOtherFunc.GetWord(Convert.ToByte(statusArr[0]),Convert.ToByte(statusArr[1])) * 86400);
					beginTime = Convert.ToUInt32(TOtherFunc.GetWord(Convert.ToByte(statusArr[2]),Convert.ToByte(statusArr[3])) * timeDiskret); 
				}
				catch (Exception)
				{
					beginDate = 0;
					beginTime = 0;
					System.Windows.Forms.MessageBox.Show("Время в АТС полностью бредовое.");
				}
				// atsUnixTime is the plain sum of the two parts; UnixToDos then splits the same
				// values into beginDD and beginTT.
				atsUnixTime = Convert.ToUInt32(beginDate + beginTime);
				
				TTimeFunc.UnixToDos(beginDate,beginTime,beginDD,beginTT);

				// Наименование станции
				stName = "";
				// The station name runs from byte 16 up to a zero byte or the end of the block. A
				// zero at byte 16 leaves it empty, and the name's length shifts every field read
				// after it.
				if ((byte)statusArr[16] != 0)
				{
					int i;
					for (i = 16;i != statusArr.Count && (byte)statusArr[i] != 0;i++)
					{
						stName += Convert.ToChar((byte)statusArr[i]);
					}
				}

				// Версия программы
				byte stepNum = (byte)statusArr[5];   // Этот байт не используется на данный момент
				// The version packs three nibbles: the low nibble of byte 6 is the minor part, and
				// byte 7 followed by the high nibble of byte 6 form the major part, printed in
				// hex. Example: byte 7 = 0x03 and byte 6 = 0x08 give tmpVer2 = 0x30 and tmpVer1 =
				// 8, so prgVer is "30,8".
				uint tmpVer1 = (uint)((((byte)statusArr[6])&15));
				uint tmpVer2 = (byte)statusArr[7];
				tmpVer2 <<= 4;
				uint tmpVer3 = (uint)(((byte)statusArr[6])>>4);
				tmpVer2 |= tmpVer3;
				prgVer = Convert.ToString(tmpVer2,16) + "," + tmpVer1.ToString();	

				// Кол-во СЛ и АЛ
				slQuantity = (byte)statusArr[8];
				alQuantity = (byte)statusArr[9];
												
				// Аппаратный номер станции
				plantNumber = TOtherFunc.GetWord(Convert.ToByte(statusArr[14]),Convert.ToByte(statusArr[15]));

				// These three counts sit right after the name's terminating zero, so their offsets
				// grow with stName.Length. Example: a 5-character name puts maxDf at byte 22, the
				// direction table count at 23 and maxGGS at 24.
				maxDf = (byte)statusArr[17 + stName.Length];

				DirectionsTableQuantity = (byte)statusArr[18 + stName.Length];

				// A stored count of 0 means the default of 48 direction tables.
				if (DirectionsTableQuantity == 0)
				{
					DirectionsTableQuantity = 48;
				}

				maxGGS = (byte)statusArr[19 + stName.Length];

				// The byte after maxGGS exists only in longer blocks, so maxSTA is read only when
				// it is present.
				if (statusArr.Count > 20 + stName.Length)
				{
					maxSTA = (byte)statusArr[20 + stName.Length];
				}

				// Считаем данные буфера тарификации
				
				if (!fileFlag_)
				{
					// Decoding from a file skips this block. Otherwise a two-byte command reads
					// the tariff buffer parameters, and a failed ping shows a message and throws.
					byte[] BArr = new byte[256];
					byte[] BurParamArr = new byte[2];

					if (ioClass.PingComm_VAS())
					{
						BurParamArr[0] = TCOMMAND_CONST.GET_TAR_BUF_1;
						BurParamArr[1] = TCOMMAND_CONST.GET_TAR_BUF_2;

						ioClass.Write(BurParamArr);

						BArr = ioClass.Read_VAS_ByteArr();
					}
					else
					{
						MessageBox.Show("Не могу прочитать данные буфера тарификации, нет связи с АТС", "", MessageBoxButtons.OK);
						throw new Exception(" -- TStatus.DeshiferATSArr exception : Пропала связь с АТС -- ");
					}

					// The reply is copied into a 256-byte buffer and every byte unmasked, but only
					// the first six bytes matter. Bytes 0-1 give the maximum record count, and the
					// stored count is the word at bytes 2-3 minus the word at bytes 4-5.
					byte[] tmpArr = new byte[256];
					Array.Copy(BArr, 0, tmpArr, 0, BArr.Length);

					for (int i = 0; i < tmpArr.Length; i++)
					{
						tmpArr[i] = (byte)(tmpArr[i] ^ mask);
					}
				
					maxBufferRec = TOtherFunc.GetWord(tmpArr[0], tmpArr[1]);
					inBufferRec = (uint)TOtherFunc.GetWord(tmpArr[2], tmpArr[3]) - (uint)TOtherFunc.GetWord(tmpArr[4], tmpArr[5]);
				}
			}
		}
		#endregion

		#region Класс порта АТС
		/// <summary>
		/// One port: a hardware number, its type and an optional program number. Setting appNum
		/// also refreshes appNumS, padded to two digits; for example, 4 becomes "04" and 201 stays
		/// "201".
		/// </summary>
		public class TPort
		{
			private int appNumI;
			/// <summary>
			/// Text form kept in step by the appNum setter; assigning it directly does not change
			/// appNum.
			/// </summary>
			public string appNumS;
			public PortType portType;	// Тип порта
			/// <summary>
			/// Starts empty. TPrgNum.DeshiferATSArr fills it through TATSConfig.SetPrgNumForAppNum
			/// as "1" followed by the decoded digits.
			/// </summary>
			public string prgNum;	// Программный номер
			
			// аппаратный номер кабеля
			public int appNum
			{
				set
				{
					appNumI = value;
					appNumS = value.ToString();

					if (appNumS.Length == 1)
					{
						appNumS = appNumS.Insert(0,"0");
					}
				}
				
				get
				{
					return appNumI;
				}
			}
			
			public TPort()
			{
				prgNum = "";
			}
		}
		#endregion

		#region Класс аппаратных конфигураций АТС
		/// <summary>
		/// Hardware configuration: reads an ID block and turns it into port lists. SL ports use the
		/// node number as their hardware number, analog line ports use 200 plus the node, and STA
		/// ports are 240 and 242. TAL, TSL, TRedirect and TPrgNum iterate over these lists.
		/// </summary>
		public class TATSConfig : TAbstractATSTable
		{
			/// <summary>
			/// Every line-side port: analog lines plus STA ports. alList holds the analog lines
			/// only.
			/// </summary>
			public ArrayList allALList;
			public ArrayList alList;    // Обычные аналоговые АЛ
			public ArrayList slList;    // АЛ типа СЛ
			public int allPortQuantity;  // Общее кол-во портов (Обычных АЛ AL+ ASЛ2000 + STA) 
			public int alQuantity;      // Общее кол-во АЛ
			public int allALQuantity;   // Общее кол-во аналоговых АЛ (AL + ASЛ2000) 
			public int staQuantity;     // Общее кол-во портов STA
			public int slQuantity;
			public bool staPlate;		// Наличие платы STA

			/// <summary>
			/// Count of allALList; it is 0 before DeshiferATSArr has built the list.
			/// </summary>
			public int AllALListCount
			{
				get
				{
					if (allALList != null)
					{
						return allALList.Count;
					}
					return 0;
				}
			}
						
			public TATSConfig(string tName, TStatus status_, TTableChoiceForm tableChoiceForm, TATSData.TATSConfig atsConfig_) : 
				base(tName, status_, tableChoiceForm, atsConfig_)
			{
			
			}
			
			/// <summary>
			/// Процедура чтения аппаратной конфигурации из АТС
			/// </summary>
			public void ReadATS()
			{
				// Reads the hardware block with the two-byte GET_APP_CONFIG command and decodes it
				// at once.
				byte[] commandArr = new byte[2];
				
				// Пишем комманду
				commandArr[0] = TCOMMAND_CONST.GET_APP_CONFIG_1;
				commandArr[1] = TCOMMAND_CONST.GET_APP_CONFIG_2;
				ReadTable(commandArr);
				DeshiferATSArr();
			}

			// Функция расшифровывает массив
			public void DeshiferATSArr()
			{
				// Rebuilds all three lists from the first five bytes of atsArr. If bytes 1-3 are
				// all 0xFF, byte 0 alone picks one of four fixed layouts. Otherwise byte 0 picks a
				// 10-node base, bytes 1 and 2 add extension blocks, and byte 3 confirms a second
				// block. Byte 4 adds STA ports in either case. Unknown IDs throw.
				allALList	= new ArrayList();
				alList		= new ArrayList();
				slList		= new ArrayList();
				byte nodeID;
				TPort tmpPort;

				// The non-short-circuit & evaluates all three comparisons; the result is the same
				// as with &&.
				if (atsArr[1] == 0xFF & atsArr[2] == 0xFF & atsArr[3] == 0xFF)
				{
					byte id0 = atsArr[0];

					switch (id0)
					{
						#region etalon 01.02.05
						case 0x01:
						// МТ
						alQuantity = 7;
						slQuantity = 1;
						for (nodeID = 0; nodeID < 8; nodeID++)
						{
							if (nodeID == 0)
							{
								tmpPort = new TPort();

								tmpPort.appNum = nodeID;
								tmpPort.portType = PortType.SL;
					
								slList.Add(tmpPort);
							}
							else
							{
								tmpPort = new TPort();
					
								tmpPort.appNum = 200 + nodeID;
								tmpPort.portType = PortType.AnalogAL;

								allALList.Add(tmpPort);
								alList.Add(tmpPort);
							}
						}
						break;
						#endregion

						#region etalon 15.10.01
						case 0x02:
						// ASЛ21
						alQuantity = 6;
						slQuantity = 1;
						for (nodeID = 0; nodeID < 7; nodeID++)
						{
							if (nodeID == 0)
							{
								tmpPort = new TPort();

								tmpPort.appNum = nodeID;
								tmpPort.portType = PortType.SL;
					
								slList.Add(tmpPort);
							}
							else
							{
								tmpPort = new TPort();
					
								tmpPort.appNum = 200 + nodeID;
								tmpPort.portType = PortType.AnalogAL;

								allALList.Add(tmpPort);
								alList.Add(tmpPort);
							}
						}
						break;
						#endregion

						#region etalon 08.07.03
						case 0x04:
						// АТС на 4 АЛ
						alQuantity = 4;
						slQuantity = 1;
						for (nodeID = 0; nodeID < 5; nodeID++)
						{
							if (nodeID == 0)
							{
								tmpPort = new TPort();

								tmpPort.appNum = nodeID;
								tmpPort.portType = PortType.SL;
					
								slList.Add(tmpPort);
							}
							else
							{
								tmpPort = new TPort();
					
								tmpPort.appNum = 200 + nodeID;
								tmpPort.portType = PortType.AnalogAL;

								allALList.Add(tmpPort);
								alList.Add(tmpPort);
							}
						}
						break;
						#endregion

						#region etalon 18.06.01
						case 0x05:
						// ВАТС21 и её руский вариант
						alQuantity = 6;
						slQuantity = 2;
						allPortQuantity = alQuantity + slQuantity;
						allALList	= new ArrayList();
						slList		= new ArrayList();
						for (nodeID = 0; nodeID < 8; nodeID++)
						{
							if ((nodeID != 4) & (nodeID != 0))
							{
								tmpPort = new TPort();

								tmpPort.appNum = 200 + nodeID;
								tmpPort.portType = PortType.AnalogAL;

								allALList.Add(tmpPort);
								alList.Add(tmpPort);
							}
							else
							{
								tmpPort = new TPort();

								tmpPort.appNum = nodeID;
								tmpPort.portType = PortType.SL;
					
								slList.Add(tmpPort);
							}
						}
						break;
						#endregion

						default:
						throw new Exception("Непонятные данные в апп. конфигурации АТС.");
					}
				}// end if common

				else if (atsArr[0] == 0x10)  // MP35 и 50
				{
					alQuantity = 7;
					slQuantity = 3;
					allALList	= new ArrayList();
					slList		= new ArrayList();
					for (nodeID = 0; nodeID < 10; nodeID++)
					{
						if ((nodeID == 0) | (nodeID == 4)| (nodeID == 8))
						{
							tmpPort = new TPort();

							tmpPort.appNum = nodeID;
							tmpPort.portType = PortType.SL;
					
							slList.Add(tmpPort);
						}
						else
						{
							tmpPort = new TPort();

							tmpPort.appNum = 200 + nodeID;
							tmpPort.portType = PortType.AnalogAL;

							allALList.Add(tmpPort);
							alList.Add(tmpPort);
						}
					}
				}
				else if (atsArr[0] == 0x30)  //MP50G77-2
				{
					alQuantity = 7;
					slQuantity = 2;
					for (nodeID = 0; nodeID < 10; nodeID++)
					{
						if ((nodeID != 0) & (nodeID != 4) & (nodeID != 8))
						{
							tmpPort = new TPort();

							tmpPort.appNum = 200 + nodeID;
							tmpPort.portType = PortType.AnalogAL;

							allALList.Add(tmpPort);
							alList.Add(tmpPort);
						}
						else if (nodeID != 8)
						{
							tmpPort = new TPort();

							tmpPort.appNum = nodeID;
							tmpPort.portType = PortType.SL;
					
							slList.Add(tmpPort);
						}
					}
				}
				else
				{
					// A byte 0 other than 0x10 or 0x30, with bytes 1-3 not all 0xFF, is rejected.
					throw new Exception("Получен некорректный ID0 от АТС(MP35).");
				}// end if MP35

				// Extension blocks apply only to the 10-node bases; the fixed layouts skip
				// straight to the STA check.
				if (!(atsArr[1] == 0xFF & atsArr[2] == 0xFF & atsArr[3] == 0xFF))
				{
				switch (atsArr[1])
				{
						#region etalon 27.06.11
					case 0x1A:
					// Абонентские блоки MTAE на 16,
					alQuantity += 6;
					slQuantity += 1;
					for (nodeID = 10; nodeID < 17; nodeID++)
					{
						if (nodeID != 12)
						{
							tmpPort = new TPort();

							tmpPort.appNum = 200 + nodeID;
							tmpPort.portType = PortType.AnalogAL;

							allALList.Add(tmpPort);
							alList.Add(tmpPort);
						}
						else
						{
							tmpPort = new TPort();

							tmpPort.appNum = nodeID;
							tmpPort.portType = PortType.SL;
					
							slList.Add(tmpPort);
						}
					}
					break;
						#endregion

						#region etalon 06.10.01
					case 0x19:
					// Абонентские блоки MTAE на 15
					alQuantity += 5;
					slQuantity += 1;
					for (nodeID = 10; nodeID < 16; nodeID++)
					{
						if (nodeID != 12)
						{
							tmpPort = new TPort();

							tmpPort.appNum = 200 + nodeID;
							tmpPort.portType = PortType.AnalogAL;

							allALList.Add(tmpPort);
							alList.Add(tmpPort);
						}
						else
						{
							tmpPort = new TPort();

							tmpPort.appNum = nodeID;
							tmpPort.portType = PortType.SL;
					
							slList.Add(tmpPort);
						}
					}
					break;
						#endregion

						#region etalon 22.06.01
					case 0x18:
					// Абонентские блоки MTAE на 13
					alQuantity += 3;
					slQuantity += 1;
					for (nodeID = 10; nodeID < 14; nodeID++)
					{
						if (nodeID != 12)
						{
							tmpPort = new TPort();

							tmpPort.appNum = 200 + nodeID;
							tmpPort.portType = PortType.AnalogAL;

							allALList.Add(tmpPort);
							alList.Add(tmpPort);
						}
						else
						{
							tmpPort = new TPort();

							tmpPort.appNum = nodeID;
							tmpPort.portType = PortType.SL;
					
							slList.Add(tmpPort);
						}
					}
					break;
						#endregion

						#region etalon 09.07.01
					// One line, 210, plus an SL port with hardware number 2.
					case 0x17:
					// Блоки A1E
					alQuantity += 1;
					slQuantity += 1;
					tmpPort = new TPort();
					tmpPort.appNum = 210;
					tmpPort.portType = PortType.AnalogAL;

					allALList.Add(tmpPort);
					alList.Add(tmpPort);
					tmpPort = new TPort();

					tmpPort.appNum = 2;
					tmpPort.portType = PortType.SL;
					slList.Add(tmpPort);
					break;
						#endregion

						#region etalon 14.11.11
					// Same lines as 0x1A, but node 12 is skipped and no SL port is added, so
					// slQuantity is unchanged.
					case 0x16:
					// Абонентские блоки A1E на 16
					alQuantity += 6;
					slQuantity = slQuantity;
					for (nodeID = 10; nodeID < 17; nodeID++)
					{
						if (nodeID != 12)
						{
							tmpPort = new TPort();

							tmpPort.appNum = 200 + nodeID;
							tmpPort.portType = PortType.AnalogAL;

							allALList.Add(tmpPort);
							alList.Add(tmpPort);
						}
					}
					break;
						#endregion

						#region etalon 21.06.01
					case 0x15:
					// Абонентские блоки A1E на 15
					alQuantity += 5;
					slQuantity = slQuantity;
					for (nodeID = 10; nodeID < 16; nodeID++)
					{
						if (nodeID != 12)
						{
							tmpPort = new TPort();

							tmpPort.appNum = 200 + nodeID;
							tmpPort.portType = PortType.AnalogAL;

							allALList.Add(tmpPort);
							alList.Add(tmpPort);
						}
					}
					break;
						#endregion

						#region etalon 20.06.01
					case 0x14:
					// Абонентские блоки A1E на 12
					alQuantity += 2;
					slQuantity = slQuantity;
					for (nodeID = 10; nodeID < 12; nodeID++)
					{
						tmpPort = new TPort();
						
						tmpPort.appNum = 200 + nodeID;
						tmpPort.portType = PortType.AnalogAL;

						allALList.Add(tmpPort);
						alList.Add(tmpPort);
					}
					break;
						#endregion

						#region etalon 09.07.01
					case 0x13:
					// Блоки A1E
					alQuantity += 1;
					slQuantity = slQuantity;
					tmpPort = new TPort();

					tmpPort.appNum = 210;
					tmpPort.portType = PortType.AnalogAL;

					allALList.Add(tmpPort);
					alList.Add(tmpPort);
					break;
						#endregion

						#region etalon 23.06.11
					// No extension block in the first expansion position.
					case 0x11:
					// Всё ОК
					alQuantity		= alQuantity;
					slQuantity		= slQuantity;
					break;
						#endregion

					default:
					throw new Exception("Получен некорректный ID1 от АТС.");
				}

				#region etalon 01.09.11
				// Byte 2 describes the second expansion position. 0xFF means empty, and a value
				// not listed here adds nothing.
				if (atsArr[2] != 0xFF)
				{
					switch (atsArr[2])
					{
						// Nodes 20-27: node 20 is an SL port, and 221-227 become lines.
						case 0x01:
						// MTAE или блоки A1E 20 незатоновых линий
						alQuantity += 7;
						slQuantity += 1;
						for (nodeID = 20; nodeID < 28; nodeID++)
						{
							if (nodeID != 20)
							{
								tmpPort = new TPort();

								tmpPort.appNum = 200 + nodeID;
								tmpPort.portType = PortType.AnalogAL;

								allALList.Add(tmpPort);
								alList.Add(tmpPort);
							}
							else
							{
								tmpPort = new TPort();

								tmpPort.appNum = nodeID;
								tmpPort.portType = PortType.SL;
					
								slList.Add(tmpPort);
							}
						}
						break;

						case 0x05:
						// A1E не затоновых линий
						alQuantity += 6;
						slQuantity += 2;
						for (nodeID = 20; nodeID < 28; nodeID++)
						{
							if (nodeID != 20 & nodeID != 24)
							{
								tmpPort = new TPort();

								tmpPort.appNum = 200 + nodeID;
								tmpPort.portType = PortType.AnalogAL;

								allALList.Add(tmpPort);
								alList.Add(tmpPort);
							}
							else
							{
								tmpPort = new TPort();

								tmpPort.appNum = nodeID;
								tmpPort.portType = PortType.SL;
					
								slList.Add(tmpPort);
							}
						}
						break;

						// These counts already include the block at nodes 30-35. Nodes 20-29 add 7
						// lines and 3 SL ports (20, 24, 28), and nodes 30-35 add 5 lines and SL
						// port 32, for totals of 12 and 4. That second block is required, so byte
						// 3 must be 0x19 or the method throws.
						case 0x10:
								// MTAE блоки 3х32
						alQuantity += 12;
						slQuantity += 4;
						for (nodeID = 20; nodeID < 30; nodeID++)
						{
							if (nodeID != 20 & nodeID != 24 & nodeID != 28)
							{
								tmpPort = new TPort();

								tmpPort.appNum = 200 + nodeID;
								tmpPort.portType = PortType.AnalogAL;

								allALList.Add(tmpPort);
								alList.Add(tmpPort);
							}
							else
							{
								tmpPort = new TPort();

								tmpPort.appNum = nodeID;
								tmpPort.portType = PortType.SL;
					
								slList.Add(tmpPort);
							}
						}
								
						if (atsArr[3] == 0x19)
						{
							// еще блок с MTAE
							for (nodeID = 30; nodeID < 36; nodeID++)
							{
								if (nodeID != 32)
								{
									tmpPort = new TPort();

									tmpPort.appNum = 200 + nodeID;
									tmpPort.portType = PortType.AnalogAL;

									allALList.Add(tmpPort);
									alList.Add(tmpPort);
								}
								else
								{
									tmpPort = new TPort();

									tmpPort.appNum = nodeID;
									tmpPort.portType = PortType.SL;
					
									slList.Add(tmpPort);
								}
							}
						}
						else
						{
							throw new Exception("Ролучен некорректный ID3 от АТС(MP35)");
						}
								
						break;
					}
				}
				#endregion
				}

				#region STA
				// Byte 4 = 0x12 adds STA ports to allALList only, not to alList. With no first
				// extension (byte 1 = 0x11) there is one STA at 240; otherwise there are two, at
				// 240 and 242. allALQuantity counts them together with the analog lines.
				if (atsArr[4] == 0x12)
				{
					if (atsArr[1] == 0x11)
					{
						staQuantity = 1;
						allALQuantity = alQuantity + staQuantity;
						tmpPort = new TPort();

						tmpPort.appNum = 240;
						tmpPort.portType = PortType.STA;

						allALList.Add(tmpPort);
						
					}
					else
					{
						staQuantity = 2;
						allALQuantity = alQuantity + staQuantity;
						
						tmpPort = new TPort();

						tmpPort.appNum = 240;
						tmpPort.portType = PortType.STA;

						allALList.Add(tmpPort);

						staQuantity = 2;
					
						tmpPort = new TPort();

						tmpPort.appNum = 242;
						tmpPort.portType = PortType.STA;

						allALList.Add(tmpPort);						
					}
				}
				else 
				{
					staQuantity  = 0;
					allALQuantity = alQuantity;
				}
				#endregion
				
				// Total over all port kinds. Example: base 0x10 with byte 1 = 0x1A, byte 2 = 0xFF
				// and byte 4 = 0x12 gives 13 lines, 4 SL ports and 2 STA ports, so 19.
				allPortQuantity = alQuantity + slQuantity + staQuantity;
			}

			/// <summary>
			/// Возвращает программный номер по аппаратному
			/// </summary>
			/// <param name="appNum_">Аппаратный номер</param>
			public string GetPrgNumByAppNum(int appNum_)
			{
				// Linear search of allALList. An unknown number gives an empty string, the same as
				// a port with no program number.
				foreach (TPort item in allALList)
				{
					if (item.appNum == appNum_)
					{
						return item.prgNum;
					}
				}
				return "";
			}

			/// <summary>
			/// Назначает программный номер конкретной АЛ
			/// </summary>
			/// <param name="appNum_">Аппаратный номер АЛ</param>
			/// <param name="prgNum_">Программный номер</param>
			public bool SetPrgNumForAppNum(int appNum_, string prgNum_)
			{
				// Sets the program number on the first port with that hardware number and reports
				// whether one was found.
				bool stat = false;

				foreach (TPort item in allALList)
				{
					if (item.appNum == appNum_)
					{
						item.prgNum = prgNum_;
						stat = true;
						break;
					}
				}
				return stat;
			}

			/// <summary>
			/// True when the number belongs to a port in allALList, which includes STA ports 240
			/// and 242 when present.
			/// </summary>
			public bool IsReallyALAppNum(int appNum)
			{
				int i;
				bool result = false;

				for (i = 0; i < allALList.Count; i++)
				{
					if (appNum == ((TPort)allALList[i]).appNum)
					{
						result = true;
						break;
					}
				}
				return result;
			}

			/// <summary>
			/// True when the number is in slList.
			/// </summary>
			public bool IsReallySLAppNum(int num_)
			{
				int i;
				bool result = false;

				for (i = 0; i < slList.Count; i++)
				{
					if (num_ == ((TPort)slList[i]).appNum)
					{
						result = true;
						break;
					}
				}
				
				return result;
			}

			/// <summary>
			/// Text overload: a string that does not parse as an integer gives false instead of
			/// throwing. Example: "04" parses to 4 and is then looked up.
			/// </summary>
			public bool IsReallySLAppNum(string num_)
			{
				int i;
				int num=0;

				try
				{
					num = Convert.ToInt32(num_);
				}
				catch
				{
					return false;
				}

				for (i = 0; i < slList.Count; i++)
				{
					if (num == ((TPort)slList[i]).appNum)
					{
						return true;
					}
				}				
				return false;
			}

			/// <summary>
			/// Checks the fixed set of SL positions 0, 4, 8, 12, 20, 24, 28 and 32, whatever
			/// hardware is present.
			/// </summary>
			public bool IsPossibleSLAppNum(int slAppNum_)
			{
				if (slAppNum_ == 0 | slAppNum_ == 4 | slAppNum_ == 8 |
					slAppNum_ == 12 | slAppNum_ == 20 | slAppNum_ == 24 |
					slAppNum_ == 28 | slAppNum_ == 32)
				{
					return true;
				}
				else
				{
					return false;
				}
			}

			/// <summary>
			/// True for 201 through 242; 200 and 243 are excluded. Unlike IsReallyALAppNum, it
			/// ignores the actual configuration.
			/// </summary>
			public bool IsPossibleALAppNum(int alAppNum_)
			{
				if (alAppNum_ > 200 & alAppNum_ < 243)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
		}
		#endregion

		#region Класс таблицы default таймингов
		/// <summary>
		/// Read-only table of default timings: each of 26 words splits into a 4-bit value and a
		/// 12-bit step count in quarter units.
		/// </summary>
		public class TDefTimeTable : TAbstractATSTable
		{
			public TDefTime userDefTimeStruct;

			/// <summary>
			/// T10-T35 hold the top 4 bits of each word; the matching TxxStep holds the low 12 bits
			/// times 0.25.
			/// </summary>
			[StructLayout(LayoutKind.Sequential)]
			public struct TDefTime
			{
				public ushort T10;
				public ushort T11;
				public ushort T12;
				public ushort T13;
				public ushort T14;
				public ushort T15;
				public ushort T16;
				public ushort T17;
				public ushort T18;
				public ushort T19;

				public ushort T20;
				public ushort T21;
				public ushort T22;
				public ushort T23;
				public ushort T24;
				public ushort T25;
				public ushort T26;
				public ushort T27;
				public ushort T28;
				public ushort T29;

				public ushort T30;
				public ushort T31;
				public ushort T32;
				public ushort T33;
				public ushort T34;
				public ushort T35;

				public float T10Step;
				public float T11Step;
				public float T12Step;
				public float T13Step;
				public float T14Step;
				public float T15Step;
				public float T16Step;
				public float T17Step;
				public float T18Step;
				public float T19Step;

				public float T20Step;
				public float T21Step;
				public float T22Step;
				public float T23Step;
				public float T24Step;
				public float T25Step;
				public float T26Step;
				public float T27Step;
				public float T28Step;
				public float T29Step;

				public float T30Step;
				public float T31Step;
				public float T32Step;
				public float T33Step;
				public float T34Step;
				public float T35Step;
			}

			public TDefTimeTable(string tName, TStatus status_, TTableChoiceForm tableChoiceForm, TATSData.TATSConfig atsConfig_) : 
								base(tName, status_, tableChoiceForm, atsConfig_)
			{
				userDefTimeStruct = new TDefTime();
			}

			
			/// <summary>
			/// Процедура считывания из АТС
			/// </summary>
			public void ReadATS()
			{
				// Single-byte command, followed by immediate decoding.
				byte[] commandArr = new byte[1];
				commandArr[0] = TCOMMAND_CONST.GET_DEFAULT_TIME_TABLE;
				ReadTable(commandArr);
				DeshiferATSArr();
			}

			/// <summary>
			/// Процедура расшифровки
			/// </summary>
			public void DeshiferATSArr()
			{
				// Word n comes from bytes 2n and 2n+1. Example: a word of 0x2028 gives T = 2 and
				// Step = 40 × 0.25 = 10. Needs 52 bytes in atsArr, which ReadTable's 256-byte
				// buffer always provides.
				userDefTimeStruct.T10	= (ushort)(TOtherFunc.GetWord(Convert.ToByte(atsArr[0]),Convert.ToByte(atsArr[1])) >> 12);
				userDefTimeStruct.T10Step	= (float)0.25 * (TOtherFunc.GetWord(Convert.ToByte(atsArr[0]),Convert.ToByte(atsArr[1])) & 4095);
				userDefTimeStruct.T11	= (ushort)(TOtherFunc.GetWord(Convert.ToByte(atsArr[2]),Convert.ToByte(atsArr[3])) >> 12);
				userDefTimeStruct.T11Step	= (float)0.25 * (TOtherFunc.GetWord(Convert.ToByte(atsArr[2]),Convert.ToByte(atsArr[3])) & 4095);
				userDefTimeStruct.T12	= (ushort)(TOtherFunc.GetWord(Convert.ToByte(atsArr[4]),Convert.ToByte(atsArr[5])) >> 12);
				userDefTimeStruct.T12Step	= (float)0.25 * (TOtherFunc.GetWord(Convert.ToByte(atsArr[4]),Convert.ToByte(atsArr[5])) & 4095);
				userDefTimeStruct.T13	= (ushort)(TOtherFunc.GetWord(Convert.ToByte(atsArr[6]),Convert.ToByte(atsArr[7])) >> 12);
				userDefTimeStruct.T13Step	= (float)0.25 * (TOtherFunc.GetWord(Convert.ToByte(atsArr[6]),Convert.ToByte(atsArr[7])) & 4095);
				userDefTimeStruct.T14	= (ushort)(TOtherFunc.GetWord(Convert.ToByte(atsArr[8]),Convert.ToByte(atsArr[9])) >> 12);
				userDefTimeStruct.T14Step	= (float)0.25 * (TOtherFunc.GetWord(Convert.ToByte(atsArr[8]),Convert.ToByte(atsArr[9])) & 4095);
				userDefTimeStruct.T15	= (ushort)(TOtherFunc.GetWord(Convert.ToByte(atsArr[10]),Convert.ToByte(atsArr[11])) >> 12);
				userDefTimeStruct.T15Step	= (float)0.25 * (TOtherFunc.GetWord(Convert.ToByte(atsArr[10]),Convert.ToByte(atsArr[11])) & 4095);
				userDefTimeStruct.T16	= (ushort)(TOtherFunc.GetWord(Convert.ToByte(atsArr[12]),Convert.ToByte(atsArr[13])) >> 12);
				userDefTimeStruct.T16Step	= (float)0.25 * (TOtherFunc.GetWord(Convert.ToByte(atsArr[12]),Convert.ToByte(atsArr[13])) & 4095);
				userDefTimeStruct.T17	= (ushort)(TOtherFunc.GetWord(Convert.ToByte(atsArr[14]),Convert.ToByte(atsArr[15])) >> 12);
				userDefTimeStruct.T17Step	= (float)0.25 * (TOtherFunc.GetWord(Convert.ToByte(atsArr[14]),Convert.ToByte(atsArr[15])) & 4095);
				userDefTimeStruct.T18	= (ushort)(TOtherFunc.GetWord(Convert.ToByte(atsArr[16]),Convert.ToByte(atsArr[17])) >> 12);
				userDefTimeStruct.T18Step	= (float)0.25 * (TOtherFunc.GetWord(Convert.ToByte(atsArr[16]),Convert.ToByte(atsArr[17])) & 4095);
				userDefTimeStruct.T19	= (ushort)(TOtherFunc.GetWord(Convert.ToByte(atsArr[18]),Convert.ToByte(atsArr[19])) >> 12);
				userDefTimeStruct.T19Step	= (float)0.25 * (TOtherFunc.GetWord(Convert.ToByte(atsArr[18]),Convert.ToByte(atsArr[19])) & 4095);
				userDefTimeStruct.T20	= (ushort)(TOtherFunc.GetWord(Convert.ToByte(atsArr[20]),Convert.ToByte(atsArr[21])) >> 12);
				userDefTimeStruct.T20Step	= (float)0.25 * (TOtherFunc.GetWord(Convert.ToByte(atsArr[20]),Convert.ToByte(atsArr[21])) & 4095);
				userDefTimeStruct.T21	= (ushort)(TOtherFunc.GetWord(Convert.ToByte(atsArr[22]),Convert.ToByte(atsArr[23])) >> 12);
				userDefTimeStruct.T21Step	= (float)0.25 * (TOtherFunc.GetWord(Convert.ToByte(atsArr[22]),Convert.ToByte(atsArr[23])) & 4095);
				userDefTimeStruct.T22	= (ushort)(TOtherFunc.GetWord(Convert.ToByte(atsArr[24]),Convert.ToByte(atsArr[25])) >> 12);
				userDefTimeStruct.T22Step	= (float)0.25 * (TOtherFunc.GetWord(Convert.ToByte(atsArr[24]),Convert.ToByte(atsArr[25])) & 4095);
				userDefTimeStruct.T23	= (ushort)(TOtherFunc.GetWord(Convert.ToByte(atsArr[26]),Convert.ToByte(atsArr[27])) >> 12);
				userDefTimeStruct.T23Step	= (float)0.25 * (TOtherFunc.GetWord(Convert.ToByte(atsArr[26]),Convert.ToByte(atsArr[27])) & 4095);
				userDefTimeStruct.T24	= (ushort)(TOtherFunc.GetWord(Convert.ToByte(atsArr[28]),Convert.ToByte(atsArr[29])) >> 12);
				userDefTimeStruct.T24Step	= (float)0.25 * (TOtherFunc.GetWord(Convert.ToByte(atsArr[28]),Convert.ToByte(atsArr[29])) & 4095);
				userDefTimeStruct.T25	= (ushort)(TOtherFunc.GetWord(Convert.ToByte(atsArr[30]),Convert.ToByte(atsArr[31])) >> 12);
				userDefTimeStruct.T25Step	= (float)0.25 * (TOtherFunc.GetWord(Convert.ToByte(atsArr[30]),Convert.ToByte(atsArr[31])) & 4095);
				userDefTimeStruct.T26	= (ushort)(TOtherFunc.GetWord(Convert.ToByte(atsArr[32]),Convert.ToByte(atsArr[33])) >> 12);
				userDefTimeStruct.T26Step	= (float)0.25 * (TOtherFunc.GetWord(Convert.ToByte(atsArr[32]),Convert.ToByte(atsArr[33])) & 4095);
				userDefTimeStruct.T27	= (ushort)(TOtherFunc.GetWord(Convert.ToByte(atsArr[34]),Convert.ToByte(atsArr[35])) >> 12);
				userDefTimeStruct.T27Step	= (float)0.25 * (TOtherFunc.GetWord(Convert.ToByte(atsArr[34]),Convert.ToByte(atsArr[35])) & 4095);
				userDefTimeStruct.T28	= (ushort)(TOtherFunc.GetWord(Convert.ToByte(atsArr[36]),Convert.ToByte(atsArr[37])) >> 12);
				userDefTimeStruct.T28Step	= (float)0.25 * (TOtherFunc.GetWord(Convert.ToByte(atsArr[36]),Convert.ToByte(atsArr[37])) & 4095);
				userDefTimeStruct.T29	= (ushort)(TOtherFunc.GetWord(Convert.ToByte(atsArr[38]),Convert.ToByte(atsArr[39])) >> 12);
				userDefTimeStruct.T29Step	= (float)0.25 * (TOtherFunc.GetWord(Convert.ToByte(atsArr[38]),Convert.ToByte(atsArr[39])) & 4095);
				userDefTimeStruct.T30	= (ushort)(TOtherFunc.GetWord(Convert.ToByte(atsArr[40]),Convert.ToByte(atsArr[41])) >> 12);
				userDefTimeStruct.T30Step	= (float)0.25 * (TOtherFunc.GetWord(Convert.ToByte(atsArr[40]),Convert.ToByte(atsArr[41])) & 4095);
				userDefTimeStruct.T31	= (ushort)(TOtherFunc.GetWord(Convert.ToByte(atsArr[42]),Convert.ToByte(atsArr[43])) >> 12);
				userDefTimeStruct.T31Step	= (float)0.25 * (TOtherFunc.GetWord(Convert.ToByte(atsArr[42]),Convert.ToByte(atsArr[43])) & 4095);
				userDefTimeStruct.T32	= (ushort)(TOtherFunc.GetWord(Convert.ToByte(atsArr[44]),Convert.ToByte(atsArr[45])) >> 12);
				userDefTimeStruct.T32Step	= (float)0.25 * (TOtherFunc.GetWord(Convert.ToByte(atsArr[44]),Convert.ToByte(atsArr[45])) & 4095);
				userDefTimeStruct.T33	= (ushort)(TOtherFunc.GetWord(Convert.ToByte(atsArr[46]),Convert.ToByte(atsArr[47])) >> 12);
				userDefTimeStruct.T33Step	= (float)0.25 * (TOtherFunc.GetWord(Convert.ToByte(atsArr[46]),Convert.ToByte(atsArr[47])) & 4095);
				userDefTimeStruct.T34	= (ushort)(TOtherFunc.GetWord(Convert.ToByte(atsArr[48]),Convert.ToByte(atsArr[49])) >> 12);
				userDefTimeStruct.T34Step	= (float)0.25 * (TOtherFunc.GetWord(Convert.ToByte(atsArr[48]),Convert.ToByte(atsArr[49])) & 4095);
				userDefTimeStruct.T35	= (ushort)(TOtherFunc.GetWord(Convert.ToByte(atsArr[50]),Convert.ToByte(atsArr[51])) >> 12);
				userDefTimeStruct.T35Step	= (float)0.25 * (TOtherFunc.GetWord(Convert.ToByte(atsArr[50]),Convert.ToByte(atsArr[51])) & 4095);

			}
		}
		#endregion 

		#region Класс пользовательской таблицы временных установок
		/// <summary>
		/// User timing table: 26 words in units of 0.125, decoded into TTime and encoded back for
		/// writing.
		/// </summary>
		public class TTimeTable : TAbstractATSTable
		{
			public TTime userTimeStruct;

			/// <summary>
			/// Field names and count matter: DeshiferToATS finds these fields by reflection and
			/// reads them as "t" plus 10 to 35. Adding a public field changes the loop count and
			/// breaks the name lookup.
			/// </summary>
			[StructLayout(LayoutKind.Sequential)]
			public class TTime
			{
				public TTime()
				{					
				}

				public float t10;
				public float t11;
				public float t12;
				public float t13;
				public float t14;
				public float t15;
				public float t16;
				public float t17;
				public float t18;
				public float t19;

				public float t20;
				public float t21;
				public float t22;
				public float t23;
				public float t24;
				public float t25;
				public float t26;
				public float t27;
				public float t28;
				public float t29;

				public float t30;
				public float t31;
				public float t32;
				public float t33;
				public float t34;
				public float t35;
			}		
		
			public TTimeTable(string tName, TStatus status_, TTableChoiceForm tableChoiceForm, TATSData.TATSConfig atsConfig_) : base(tName, status_, tableChoiceForm, atsConfig_)
			{
			}
				
			/// <summary>
			/// Процедура считывания из АТС
			/// </summary>
			public void ReadATS()
			{
				byte[] commandArr = new byte[1];
				commandArr[0] = TCOMMAND_CONST.GET_TIME_TABLE;
				ReadTable(commandArr);	
				DeshiferATSArr();
			}

			// Расшифровка считанного массива
			public void DeshiferATSArr()
			{
				// Each word becomes a value at 0.125 per unit. Example: word 40 gives 5.0.
				userTimeStruct = new TTime();
				float step = (float)0.125;
				userTimeStruct.t10	= TOtherFunc.GetWord(Convert.ToByte(atsArr[0]),Convert.ToByte(atsArr[1])) * step;
				userTimeStruct.t11	= TOtherFunc.GetWord(Convert.ToByte(atsArr[2]),Convert.ToByte(atsArr[3])) * step;
				userTimeStruct.t12	= TOtherFunc.GetWord(Convert.ToByte(atsArr[4]),Convert.ToByte(atsArr[5])) * step;
				userTimeStruct.t13	= TOtherFunc.GetWord(Convert.ToByte(atsArr[6]),Convert.ToByte(atsArr[7])) * step;
				userTimeStruct.t14	= TOtherFunc.GetWord(Convert.ToByte(atsArr[8]),Convert.ToByte(atsArr[9])) * step;
				userTimeStruct.t15	= TOtherFunc.GetWord(Convert.ToByte(atsArr[10]),Convert.ToByte(atsArr[11])) * step;
				userTimeStruct.t16	= TOtherFunc.GetWord(Convert.ToByte(atsArr[12]),Convert.ToByte(atsArr[13])) * step;
				userTimeStruct.t17	= TOtherFunc.GetWord(Convert.ToByte(atsArr[14]),Convert.ToByte(atsArr[15])) * step;
				userTimeStruct.t18	= TOtherFunc.GetWord(Convert.ToByte(atsArr[16]),Convert.ToByte(atsArr[17])) * step;
				userTimeStruct.t19	= TOtherFunc.GetWord(Convert.ToByte(atsArr[18]),Convert.ToByte(atsArr[19])) * step;
				userTimeStruct.t20	= TOtherFunc.GetWord(Convert.ToByte(atsArr[20]),Convert.ToByte(atsArr[21])) * step;
				userTimeStruct.t21	= TOtherFunc.GetWord(Convert.ToByte(atsArr[22]),Convert.ToByte(atsArr[23])) * step;
				userTimeStruct.t22	= TOtherFunc.GetWord(Convert.ToByte(atsArr[24]),Convert.ToByte(atsArr[25])) * step;
				userTimeStruct.t23	= TOtherFunc.GetWord(Convert.ToByte(atsArr[26]),Convert.ToByte(atsArr[27])) * step;
				userTimeStruct.t24	= TOtherFunc.GetWord(Convert.ToByte(atsArr[28]),Convert.ToByte(atsArr[29])) * step;
				userTimeStruct.t25	= TOtherFunc.GetWord(Convert.ToByte(atsArr[30]),Convert.ToByte(atsArr[31])) * step;
				userTimeStruct.t26	= TOtherFunc.GetWord(Convert.ToByte(atsArr[32]),Convert.ToByte(atsArr[33])) * step;
				userTimeStruct.t27	= TOtherFunc.GetWord(Convert.ToByte(atsArr[34]),Convert.ToByte(atsArr[35])) * step;
				userTimeStruct.t28	= TOtherFunc.GetWord(Convert.ToByte(atsArr[36]),Convert.ToByte(atsArr[37])) * step;
				userTimeStruct.t29	= TOtherFunc.GetWord(Convert.ToByte(atsArr[38]),Convert.ToByte(atsArr[39])) * step;
				userTimeStruct.t30	= TOtherFunc.GetWord(Convert.ToByte(atsArr[40]),Convert.ToByte(atsArr[41])) * step;
				userTimeStruct.t31	= TOtherFunc.GetWord(Convert.ToByte(atsArr[42]),Convert.ToByte(atsArr[43])) * step;
				userTimeStruct.t32	= TOtherFunc.GetWord(Convert.ToByte(atsArr[44]),Convert.ToByte(atsArr[45])) * step;
				userTimeStruct.t33	= TOtherFunc.GetWord(Convert.ToByte(atsArr[46]),Convert.ToByte(atsArr[47])) * step;
				userTimeStruct.t34	= TOtherFunc.GetWord(Convert.ToByte(atsArr[48]),Convert.ToByte(atsArr[49])) * step;
				userTimeStruct.t35	= TOtherFunc.GetWord(Convert.ToByte(atsArr[50]),Convert.ToByte(atsArr[51])) * step;
			}

			/// <summary>
			/// Процедура расшифровки пользовательской таблицы в соответствии с форматом АТС
			/// </summary>
			public void DeshiferToATS()
			{
				// Encodes userTimeStruct into 52 bytes. The reflected field count (26) bounds the
				// loop, and field t<i> goes to bytes 2(i-10) and 2(i-10)+1.
				atsArr = new byte[52];
				float tmp;

				System.Reflection.FieldInfo[] fieldArr;
				Type type1Struct = typeof(TTime);

				fieldArr = type1Struct.GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance);
			
				for (int i = 10, j = 0; i < fieldArr.Length + 10; i++, j += 2)
				{
					tmp =(float)userTimeStruct.GetType().GetField("t" + Convert.ToString(i)).GetValue(userTimeStruct);
					// The division by 0.125 is done in double, and Convert.ToUInt16 rounds to the
					// nearest integer, so 2.5 gives 20. A result that rounds outside 0..65535
					// throws OverflowException, so values above about 8191.9 cannot be written.
					Array.Copy(TOtherFunc.Get2ByteFromWord(Convert.ToUInt16(tmp / 0.125)), 0, atsArr, j, 2);
				}
			}
		
			// Работа с АТС

			/// <summary>
			/// Процедура записи  в АТС значений в пользовательской таблице декодированной
			/// </summary>
			public void WriteATS()
			{
				// userTimeStruct must already be set, by a read or ClearATS, because DeshiferToATS
				// rebuilds atsArr from it.
				byte[] commandArr = new byte[1];
				commandArr[0] = TCOMMAND_CONST.SET_TIME_TABLE;
				DeshiferToATS();
				WriteTable(commandArr);			
			}

			/// <summary>
			/// Установка в АТС штатных времменых установок
			/// </summary>
			public void ClearATS()
			{
				// Loads a fixed 52-byte default image and decodes it into userTimeStruct. Nothing
				// is sent until WriteATS, which re-encodes from userTimeStruct.
				atsArr = new byte[52];

				atsArr[0] = 160;
				atsArr[1] = 0;
				atsArr[2] = 40;
				atsArr[3] = 0;
				atsArr[4] = 160;
				atsArr[5] = 0;
				atsArr[6] = 40 ;
				atsArr[7] = 0;
				atsArr[8] = 160;
				atsArr[9] = 0;
				atsArr[10] = 224;
				atsArr[11] = 1;
				atsArr[12] = 40;
				atsArr[13] = 0;
				atsArr[14] = 160;
				atsArr[15] = 0;
				atsArr[16] = 8;
				atsArr[17] = 0;
				atsArr[18] = 16;
				atsArr[19] = 0;
				atsArr[20] = 64;
				atsArr[21] = 1;
				atsArr[22] = 240;
				atsArr[23] = 0;
				atsArr[24] = 240;
				atsArr[25] = 0;
				atsArr[26] = 240;
				atsArr[27] = 0;
				atsArr[28] = 80;
				atsArr[29] = 0;
				atsArr[30] = 224;
				atsArr[31] = 1;
				atsArr[32] = 224;
				atsArr[33] = 1;
				atsArr[34] = 192;
				atsArr[35] = 93;
				atsArr[36] = 40;
				atsArr[37] = 0;
				atsArr[38] = 128;
				atsArr[39] = 37;
				atsArr[40] = 48;
				atsArr[41] = 0;
				atsArr[42] = 32;
				atsArr[43] = 0;
				atsArr[44] = 224;
				atsArr[45] = 1;
				atsArr[46] = 8;
				atsArr[47] = 0;
				atsArr[48] = 240;
				atsArr[49] = 0;
				atsArr[50] = 24;
				atsArr[51] = 0;

				this.DeshiferATSArr();
			}
		}
		#endregion
		
		#region Класс таблицы общесистемных установок
		/// <summary>
		/// System-wide settings: byte 0 holds eight flags bit by bit, and two words give the day
		/// and night start times in steps of status.timeDiskret seconds.
		/// </summary>
		public class TAllSys : TAbstractATSTable
		{
			// Общесистемные установки
			public bool pereborSL;			// Установка "Перебор СЛ" =Вкл
			public bool globOnTarInCall;	// Установка "Тональный набор при вх."=Вкл
			public bool globOnDTMF;			// Установка "Имп/Тональный набор"=Вкл 
			public bool globOffNonMejgorod;	// Установка "Запрет н/м"=Вкл 
			public bool offPrgMainSposob;	// Установка "Отключ Просьба гл.сп."=Вкл 
			public bool onRemovOldTar;		// Установка "Удал стар импульс тар."=Вкл 
			public bool globOnSignalForDISA; // Установка Сигнал готовности DISAD глобально
			public bool mnTo00;				// Установка Запись номера с 00

			/// <summary>
			/// Only Hour and Minute are meaningful; the date part stays 0001-01-01.
			/// </summary>
			public DateTime dayTime;		// Установка "Дневное время"
			public DateTime nightTime;		// Установка "Ночное время"

			public TAllSys(string tName, TStatus status_,TTableChoiceForm tableChoiceForm, TATSData.TATSConfig atsConfig_) : base(tName, status_, tableChoiceForm, atsConfig_ )
			{
				
			}

			/// <summary>
			/// Процедура считывания данных из АТС
			/// </summary>
			public void ReadATS()
			{
				byte[] commandArr = new byte[1];
				commandArr[0] = TCOMMAND_CONST.GET_ALLSYS_TABLE;
				// ReadTable replaces this array with its own 256-byte buffer, so the decoded bytes
				// are the first five of the reply.
				atsArr = new byte[5];
				ReadTable(commandArr);				
				DeshiferATSArr();
			}

			/// <summary>
			/// Процедура дешифровки массива, считанного из АТС
			/// </summary>
			public void DeshiferATSArr()
			{
				// Установки общесистемных таблиц
				pereborSL	= ((atsArr[0] & 0x01) == 0x01);
				globOnTarInCall	= ((atsArr[0]&0x02) == 0x02);
				globOnDTMF		= ((atsArr[0]&0x04) == 0x04);
				globOffNonMejgorod = ((atsArr[0]&0x08) == 0x08);
				offPrgMainSposob = ((atsArr[0]&0x10) == 0x10);
				onRemovOldTar	= ((atsArr[0]&0x20) == 0x20);
				globOnSignalForDISA	= ((atsArr[0]&0x40) == 0x40);
				mnTo00  = ((atsArr[0]&0x80) == 0x80);

				// Times are rebuilt from midnight of year 1 as word × timeDiskret seconds.
				// Example: word 4500 with a 6-second step is 27000 s, i.e. 07:30.
				dayTime= new DateTime(1,1,1,0,0,0);
				nightTime= new DateTime(1,1,1,0,0,0);
				
				dayTime	= dayTime.AddSeconds(TOtherFunc.GetWord(atsArr[1],atsArr[2]) * status.timeDiskret);
				nightTime = nightTime.AddSeconds(TOtherFunc.GetWord(atsArr[3],atsArr[4]) * status.timeDiskret);
			}

			/// <summary>
			/// Процедура записи значений таблицы в АТС
			/// </summary>
			public void WriteATS()
			{
				byte[] commandArr = new byte[1];

				DeshiferToATS();
				commandArr[0] = TCOMMAND_CONST.SET_ALLSYS_TABLE;
				WriteTable(commandArr);
			}

			/// <summary>
			/// Записывает в АТС пустые общесистемные таблицы
			/// </summary>
			public void ClearATS()
			{
				// A zeroed image decodes to all flags off and both times at 00:00; nothing is sent
				// here.
				atsArr = new byte[5];
				this.DeshiferATSArr();
			}

			public void SetTimeStrings(string dStr, string nStr)
			{
				int i;
				while (dStr.IndexOf(" ") >= 0)
				{
					i = dStr.IndexOf(" ");
					dStr = dStr.Remove(i, 1);
				}
				while (nStr.IndexOf(" ") >=0)
				{
					i = nStr.IndexOf(" ");
					nStr = nStr.Remove(i, 1);
				}

				dayTime = new DateTime(1,1,1,0,0,0);
				string tmpStr;

				i = dStr.IndexOf(":");
				tmpStr = dStr.Substring(0, i);
				double tmpVal;
				tmpVal = System.Convert.ToDouble(tmpStr);
				dayTime = dayTime.AddHours(tmpVal);
				tmpStr = dStr.Substring(i+1, dStr.Length-i-1);
				tmpVal = System.Convert.ToDouble(tmpStr);
				dayTime = dayTime.AddMinutes(tmpVal);

				nightTime = new DateTime(1,1,1,0,0,0);
				i = nStr.IndexOf(":");
				tmpStr = nStr.Substring(0, i);
				tmpVal = Convert.ToDouble(tmpStr);
				nightTime = nightTime.AddHours(tmpVal);
				tmpStr = nStr.Substring(i+1, nStr.Length-i-1);
				tmpVal = Convert.ToDouble(tmpStr);
				nightTime = nightTime.AddMinutes(tmpVal);

			}

			public void DeshiferToATS()
			{

				// пишем установки по битам

				atsArr = new byte[5];

				// Each flag is written with an explicit set or clear on a fresh zeroed array, in
				// the same bit order DeshiferATSArr decodes (bit 0 pereborSL up to bit 7 mnTo00).
				if (this.pereborSL)
				{
					TOtherFunc.SetBit(ref atsArr[0], 0);
				}
				else
				{
					TOtherFunc.ClearBit(ref atsArr[0], 0);
				}
			
				if (this.globOnTarInCall)
				{
					TOtherFunc.SetBit(ref atsArr[0], 1);
				}
				else
				{
					TOtherFunc.ClearBit(ref atsArr[0], 1);
				}
			
				if (this.globOnDTMF)
				{
					TOtherFunc.SetBit(ref atsArr[0], 2);
				}
				else
				{
					TOtherFunc.ClearBit(ref atsArr[0], 2);
				}
			
				if (this.globOffNonMejgorod)
				{
					TOtherFunc.SetBit(ref atsArr[0], 3);
				}
				else
				{
					TOtherFunc.ClearBit(ref atsArr[0], 3);
				}
			
				if (this.offPrgMainSposob)
				{
					TOtherFunc.SetBit(ref atsArr[0], 4);
				}
				else
				{
					TOtherFunc.ClearBit(ref atsArr[0], 4);
				}
			
				if (this.onRemovOldTar)
				{
					TOtherFunc.SetBit(ref atsArr[0], 5);
				}
				else
				{
					TOtherFunc.ClearBit(ref atsArr[0], 5);
				}

				if (this.globOnSignalForDISA)
				{
					TOtherFunc.SetBit(ref atsArr[0], 6);
				}
				else
				{
					TOtherFunc.ClearBit(ref atsArr[0], 6);
				}

				if (this.mnTo00)
				{
					TOtherFunc.SetBit(ref atsArr[0], 7);
				}
				else
				{
					TOtherFunc.ClearBit(ref atsArr[0], 7);
				}

				// день
				ushort dtemp;
				// Seconds of the day are divided by the time step with integer division, so
				// seconds that do not fill a whole step are dropped. Example: 07:30 with
				// timeDiskret 6 gives 27000 / 6 = 4500.
				dtemp = (ushort)((this.dayTime.Hour * 3600 + this.dayTime.Minute * 60)/status.timeDiskret);
				byte[] tmpArr = new byte[2];
				tmpArr = TOtherFunc.Get2ByteFromWord(dtemp); 
			
				atsArr[1] = tmpArr[0];
				atsArr[2] = tmpArr[1];

				// ночь
				dtemp = (ushort)((this.nightTime.Hour * 3600 + this.nightTime.Minute * 60)/status.timeDiskret);
				tmpArr = TOtherFunc.Get2ByteFromWord(dtemp);
			
				atsArr[3] = tmpArr[0];
				atsArr[4] = tmpArr[1];
			}

			/// <summary>
			/// Formats the chosen time as "HH:MM" with leading zeros; for example, 7:05 gives
			/// "07:05". Any value other than day selects the night time.
			/// </summary>
			public string GetTimeString(DayNightTime dnTime)
			{
				string sTime;

				if (dnTime == DayNightTime.day)
				{					
					sTime = dayTime.Hour.ToString();
					if (sTime.Length == 1)
					{
						sTime = sTime.Insert(0, "0");
					}
					sTime += ":";
					if (dayTime.Minute.ToString().Length == 1)
					{
						sTime += "0";
					}
					sTime += dayTime.Minute.ToString();
				}
				else
				{
					sTime = nightTime.Hour.ToString();
					if (sTime.Length == 1)
					{
						sTime = sTime.Insert(0, "0");
					}
					sTime += ":";
					if (nightTime.Minute.ToString().Length == 1)
					{
						sTime += "0";
					}
					sTime += nightTime.Minute.ToString();
				}
				return sTime;
			}
		}
		#endregion
		
		#region Класс таблицы установок АЛ
		/// <summary>
		/// Per-line settings: each analog line has a 19-byte row in alArr, indexed by hardware
		/// number minus 200, and decoded into one TUserStruct per row. "_ON"/"_OFF" fields copy
		/// bits directly, while "_Switch" fields store inverted bits from bytes 11-15 and 18.
		/// </summary>
		public class TAL : TAbstractATSTable
		{
			public TUserStruct[] userStructArr;
			/// <summary>
			/// Rows of 19 bytes; the row index is hardware number minus 200.
			/// </summary>
			public byte[,] alArr;

			public TAL(string tName, TStatus status_, TTableChoiceForm tableChoiceForm, TATSData.TATSConfig atsConfig_) : base(tName, status_, tableChoiceForm, atsConfig_ )
			{
			}

			/// <summary>
			/// Процедура кроссировки
			/// </summary>
			public void Crossing(int app1_, int app2_)
			{
				// Swaps the settings of two lines given by hardware number. Both structs are
				// cloned, so their bool arrays are not shared afterwards. Both numbers must be at
				// least 200; an offset at or past the array length shows a message and changes
				// nothing.
				int app1 = app1_ - 200;
				int app2 = app2_ - 200;
				if (userStructArr == null)
				{
					System.Windows.Forms.MessageBox.Show("Не загружен список АЛ из АТС.", "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
					return;
				}

				if (app1 < userStructArr.Length & app2 < userStructArr.Length)
				{
					TUserStruct tmpStruct = userStructArr[app1].Clone();
					userStructArr[app1] = userStructArr[app2].Clone();
					userStructArr[app2] = tmpStruct;
				}
				else
				{
					System.Windows.Forms.MessageBox.Show("Одна из АЛ имеет некорректный аппаратный номер.", "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
				}
			}

			/// <summary>
			/// The bit comments give the source byte. The SL arrays map eight SL slots to bits 0-3
			/// and 5-7 of one byte and bit 0 of the next, skipping bit 4.
			/// </summary>
			[StructLayout(LayoutKind.Sequential)]
			public struct TUserStruct			
			{				
				#region Правая колонка( +=вкл, - =выкл)
				public bool secondJoining_OFF;	// "Вторичное соединение"=Выкл (бит 0 <Байт 0>)
				public bool dtmf_ON;			// "Имп./Тональный набор"=Вкл (бит 1 <Байт 0>)	(клиент)
				public bool requiresCallSignal_OFF;	// "Требует сигнала вызова"=Выкл (бит 2 <Байт 0>)
				public bool df01OpenAllAL_ON;	// "Широкое открытие домофона 1"=Вкл (бит 3 <Байт 0>)
				public bool df02OpenAllAL_ON;	// "Широкое открытие домофона 2"=Вкл (бит 4 <Байт 0>)
				public bool rusSTA_ON;			// "Рус. СТА"=Вкл (бит 7 <Байт 0>)
				public bool redirect_OFF;		// "Переадресация"=Выкл (бит 0 <Байт 1>)
				public bool nonWorry_ON;		// "Не беспокоить"=Вкл (бит 1 <Байт 1>)
				public bool ggsUse_OFF;			// "Входящий поиск ГГС"=Выкл (бит 2 <Байт 1>)
				public bool usePipeOfOrder_OFF;	// "Канал избала"=Выкл (бит 3 <Байт 1>)
				public bool interceptVoidCall_OFF; // "Переадр. неотвеч. выз." =Выкл (бит 4<Байт 1>)
				public bool allGGSUse_ON;		// "Иметь дост. к ГГС" = Вкл (бит 5 <Байт 1>)
				public bool slOutput_OFF;		// "Выход в СЛ"=Выкл (бит 0 <Байт 2>)
				public bool mgOutput_OFF;		// "Выход в ГОРОД"=Выкл (бит 1 <Байт 2>)
				public bool mnOutput_OFF;		// "Выход в МН"=Выкл (бит 2 <Байт 2>)
				public bool autoDialer_OFF;		// "Автонабор"=Выкл (бит 3 <Байт 2>)
				public bool faxRegime_ON;		// "Факс режим"=Вкл (бит 4 <Байт 2>)
				public bool sect1White_ON;		// "Белый список.Разделит "=Вкл (бит 0 <Байт 17>)
				public bool sect2White_ON;		// "Белый список. Раздел 2"=Вкл (бит 1 <Байт 17>)
				public bool sect3White_ON;		// "Белый список. Раздел 3"=Вкл (бит 2 <Байт 17>)
				public bool sect4White_ON;		// "Белый список. Раздел 4"=Вкл (бит 3 <Байт 17>)
				public bool sect5White_ON;		// "Белый список. Раздел 5"=Вкл (бит 4 <Байт 17>)
				public bool blackBook_ON;		// "Чёрный список" =Вкл (бит 5 <Байт 17>)
				public bool mBAdapter_ON;		// мбиттерный приемопередатчик

				public bool[] slOFFArr;			// СЛ, к которым АЛ‑Выкл(бит 0-7, <Байт 3>; бит7 <Байт 4>)
				public int priority;			// Приоритет (0-9), <Байт 6>
				public int parentGroup;			// Группа, которая доступна этой АЛ (255-всех групп), <Байт 10>
				public int ggsNum;				// Позиция ГГС (0-3) <Байт 7>
				public string directCall;		// Прямозвонок
				public string prgNum;			// Программируемый номер
				#endregion
				#region Левая колонка
				public bool secondJoining_Switch; // "Вторичное соединение"(бит 0 <Байт 11>)
				public bool dtmf_Switch;		// "Имп./Тональный набор" (бит 1 <Байт 11>)
				public bool requiresCallSignal_Switch;	// "Требует сигнала вызова"(бит 2 <Байт 11>)
				public bool df01OpenAllAL_Switch;	// "Широкое открытие домофона 1"(бит 3 <Байт 11>)
				public bool df02OpenAllAL_Switch;	// "Широкое открытие домофона 2"(бит 4 <Байт 11>)
				public bool df03OpenAllAL_Switch;	// "Широкое открытие домофона 3"(бит 5 <Байт 11>)
				public bool df04OpenAllAL_Switch;	// "Широкое открытие домофона 4"(бит 6 <Байт 11>)
				public bool redirect_Switch;	// "Переадресация" (бит 0 <Байт 12>)
				public bool nonWorry_Switch;	// "Не беспокоить"(бит 1 <Байт 12>)
				public bool ggsUse_Switch;		// "Исходящий поиск ГГС"(бит 2 <Байт 12>)
				public bool usePipeOfOrder_Switch;	// "Канал избала"(бит 3 <Байт 12>)
				public bool interceptVoidCall_Switch;	// "Переадр. неотвеч. выз." (бит 4 <Байт 12>)
				public bool allGGSUse_Switch;	// "Иметь дост. к ГГС"(бит 5 <Байт 12>)
				public bool slOutput_Switch;	// "Выход в СЛ"(бит 0 <Байт 13>)
				public bool mgOutput_Switch;	// "Выход в ГОРОД"(бит 1 <Байт 13>)
				public bool mnOutput_Switch;	// "Выход в МН"(бит 2 <Байт 13>)
				public bool autoDialer_Switch;	// "Автонабор"(бит 3 <Байт 13>)
				public bool faxRegime_Switch;	// "Факс режим"(бит 4 <Байт 13>)
				public bool rusSTA_Switch;		// "Русифик. СТА"	(бит 7 <Байт 11>)					
				public bool sect1White_Switch;	// "Белый список. Раздел 1 (бит 0 <Байт 18>)
				public bool sect2White_Switch;	// "Белый список. Раздел 2 (бит 1 <Байт 18>)
				public bool sect3White_Switch;	// "Белый список. Раздел 3 (бит 2 <Байт 18>)
				public bool sect4White_Switch;	// "Белый список. Раздел 4 (бит 3 <Байт 18>)
				public bool sect5White_Switch;	// "Белый список. Раздел 5 (бит 4 <Байт 18>)
				public bool blackBook_Switch;	// "Чёрный список" (бит 5 <Байт 18>)
				public bool mBAdapter_Switch;	// мбиттерный приемопередатчик
				public bool[] switchSLArr;		// СЛ, которые входят в минимальное множество установок
				#endregion
			
				/// <summary>
				/// MemberwiseClone copies the value fields, and the two bool arrays are cloned too,
				/// so the copy can be edited independently. Both arrays must be non-null.
				/// </summary>
				public TUserStruct Clone()
				{
					TUserStruct tmp;
					tmp = (TUserStruct) MemberwiseClone();
					tmp.slOFFArr = (bool[])slOFFArr.Clone();
					tmp.switchSLArr = (bool[])switchSLArr.Clone();
					return tmp;
				}
			}

			/// <summary>
			/// Процедура чтения таблиц с АТС
			/// </summary>
			public void ReadATS() 
			{
				byte i,j;
				byte[] commandArr = new byte[2];

				// Reads one 19-byte row per port in allALList with command [GET_AL_TABLE, hardware
				// number − 200] and stores it at that row, then decodes. The row count is
				// status.alQuantity, so every port's offset must be below it.
				alArr = new byte[status.alQuantity,19];
			
				// Пишем комманду чтения Абоненских линий
				commandArr[0] = TCOMMAND_CONST.GET_AL_TABLE;

				for (i = 0 ; i < atsConfig.allALList.Count; i++)
				{
					// Пишем номер АЛ
					j = Convert.ToByte(((TATSData.TPort)atsConfig.allALList[i]).appNum - 200);

					commandArr[1] = j;
					ReadTable(commandArr);
					for (int k = 0; k < 19; k++)
					{
						alArr[j,k] = atsArr[k];
					}
				}
				// закончили считывание АЛ, дешифруем
				DeshiferATSArr();
			}

			// Функция расшифровки входного массива в пользовательский
			public void DeshiferATSArr()
			{
				int i,j;

				// One struct per row, so the struct index is hardware number minus 200; rows of
				// missing lines decode from zeros.
				userStructArr = new TUserStruct[status.alQuantity];	
	
				for(j= 0; j < userStructArr.Length; j++)
				{
					i = j;

					userStructArr[i].slOFFArr = new bool[8];
					userStructArr[i].switchSLArr = new bool[8];

					// Установки режимов а правой колонке (true = On)
					userStructArr[i].secondJoining_OFF   =	TOtherFunc.CheckBit(alArr[j,0],0);
					userStructArr[i].dtmf_ON			=	TOtherFunc.CheckBit(alArr[j,0],1);
					userStructArr[i].requiresCallSignal_OFF	=	TOtherFunc.CheckBit(alArr[j,0],2);
					userStructArr[i].df01OpenAllAL_ON		=	TOtherFunc.CheckBit(alArr[j,0],3);
					userStructArr[i].df02OpenAllAL_ON		=	TOtherFunc.CheckBit(alArr[j,0],4);
					userStructArr[i].rusSTA_ON			=	TOtherFunc.CheckBit(alArr[j,0],7);
					userStructArr[i].redirect_OFF			=	TOtherFunc.CheckBit(alArr[j,1],0);
					userStructArr[i].nonWorry_ON	=	TOtherFunc.CheckBit(alArr[j,1],1);
					userStructArr[i].ggsUse_OFF	=	TOtherFunc.CheckBit(alArr[j,1],2);
					userStructArr[i].usePipeOfOrder_OFF		=	TOtherFunc.CheckBit(alArr[j,1],3);
					userStructArr[i].interceptVoidCall_OFF		=	TOtherFunc.CheckBit(alArr[j,1],4);
					userStructArr[i].allGGSUse_ON			=	TOtherFunc.CheckBit(alArr[j,1],5);
					userStructArr[i].slOutput_OFF			=	TOtherFunc.CheckBit(alArr[j,2],0);
					userStructArr[i].mgOutput_OFF			=	TOtherFunc.CheckBit(alArr[j,2],1);
					userStructArr[i].mnOutput_OFF			=	TOtherFunc.CheckBit(alArr[j,2],2);
					userStructArr[i].autoDialer_OFF		=	TOtherFunc.CheckBit(alArr[j,2],3);
					userStructArr[i].faxRegime_ON			=	TOtherFunc.CheckBit(alArr[j,2],4);
					userStructArr[i].mBAdapter_ON			=	TOtherFunc.CheckBit(alArr[j,2],5);

					int n;
					// SL slot mapping: bits 0-3 of byte 3 fill slots 0-3, bit 4 is skipped, bits
					// 5-7 fill slots 4-6, and bit 0 of byte 4 fills slot 7.
					for (n = 0; n < 4; n++)
					{
						userStructArr[i].slOFFArr[n] = TOtherFunc.CheckBit(alArr[i,3],n);
					}
					for (n = 5; n < 8; n++)
					{
						userStructArr[i].slOFFArr[n-1] = TOtherFunc.CheckBit(alArr[i,3],n);
					}
					userStructArr[i].slOFFArr[7]  = TOtherFunc.CheckBit(alArr[i,4],0);

					userStructArr[i].priority	  = alArr[j,6];
					userStructArr[i].ggsNum		  = alArr[j,7];
					
					// The direct-call number is stored as hex digits in byte 9, then byte 8. The
					// hex text is joined without padding, all "0" characters are removed, and "A"
					// then stands for digit 0. Example: byte 9 = 0x12 and byte 8 = 0xA0 give
					// "12A0", then "12A", then "120".
					userStructArr[i].directCall = "";
				
					// Прямозвонок
					for (n = 9; n > 7; n--) 
					{
						userStructArr[i].directCall += Convert.ToString(alArr[j,n],16).ToUpper(); 
					}
					userStructArr[i].directCall	  = userStructArr[i].directCall.Replace("0","");
					userStructArr[i].directCall = userStructArr[i].directCall.Replace("A","0");
					userStructArr[i].directCall = userStructArr[i].directCall.Replace("a","0");

					// Группа
					if (alArr[j,10] >= 0 & alArr[j,10] <10)
					{
						// Byte 10 values 0-9 are a group number; anything else becomes 255.
						userStructArr[i].parentGroup = alArr[j,10];
					}
					else
					{
						userStructArr[i].parentGroup = 255;
					}

					userStructArr[i].sect1White_ON = TOtherFunc.CheckBit(alArr[j,17],0);
					userStructArr[i].sect2White_ON = TOtherFunc.CheckBit(alArr[j,17],1);
					userStructArr[i].sect3White_ON = TOtherFunc.CheckBit(alArr[j,17],2);
					userStructArr[i].sect4White_ON = TOtherFunc.CheckBit(alArr[j,17],3);
					userStructArr[i].sect5White_ON = TOtherFunc.CheckBit(alArr[j,17],4);
					userStructArr[i].blackBook_ON = TOtherFunc.CheckBit(alArr[j,17],5);
			
					// Установки выключения АЛ к основным СЛ)
					userStructArr[i].secondJoining_Switch   =	!(TOtherFunc.CheckBit(alArr[j,11],0));
					// Switch flags are stored inverted: a clear bit means the switch is set, so a
					// zeroed row decodes with every switch true.
					userStructArr[i].dtmf_Switch			=	!(TOtherFunc.CheckBit(alArr[j,11],1));
					userStructArr[i].requiresCallSignal_Switch	=	!(TOtherFunc.CheckBit(alArr[j,11],2));
					userStructArr[i].df01OpenAllAL_Switch		=	!(TOtherFunc.CheckBit(alArr[j,11],3));
					userStructArr[i].df02OpenAllAL_Switch		=	!(TOtherFunc.CheckBit(alArr[j,11],4));
					userStructArr[i].rusSTA_Switch			=	!(TOtherFunc.CheckBit(alArr[j,11],7));
					userStructArr[i].redirect_Switch			=	!(TOtherFunc.CheckBit(alArr[j,12],0));
					userStructArr[i].nonWorry_Switch	=	!(TOtherFunc.CheckBit(alArr[j,12],1));
					userStructArr[i].ggsUse_Switch	=	!(TOtherFunc.CheckBit(alArr[j,12],2));
					userStructArr[i].usePipeOfOrder_Switch		=	!(TOtherFunc.CheckBit(alArr[j,12],3));
					if (userStructArr[i].usePipeOfOrder_Switch) // Если есть в основных, то он не может быть в исключительных
					{
						userStructArr[i].usePipeOfOrder_OFF = false;
					}
					userStructArr[i].interceptVoidCall_Switch		=	!(TOtherFunc.CheckBit(alArr[j,12],4));
					userStructArr[i].allGGSUse_Switch			=	!(TOtherFunc.CheckBit(alArr[j,12],5));
					userStructArr[i].slOutput_Switch			=	!(TOtherFunc.CheckBit(alArr[j,13],0));
					userStructArr[i].mgOutput_Switch			=	!(TOtherFunc.CheckBit(alArr[j,13],1));
					userStructArr[i].mnOutput_Switch			=	!(TOtherFunc.CheckBit(alArr[j,13],2));
					userStructArr[i].autoDialer_Switch		=	!(TOtherFunc.CheckBit(alArr[j,13],3));
					userStructArr[i].faxRegime_Switch			=	!(TOtherFunc.CheckBit(alArr[j,13],4));
					userStructArr[i].mBAdapter_Switch			=	!(TOtherFunc.CheckBit(alArr[j,13],5));
				
					// Same slot mapping as slOFFArr, but read inverted from bytes 14 and 15.
					for (n = 0; n < 4; n++)
					{
						userStructArr[i].switchSLArr[n] = !(TOtherFunc.CheckBit(alArr[i,14],n));
					}
					for (n = 5; n < 8; n++)
					{
						userStructArr[i].switchSLArr[n-1] = !(TOtherFunc.CheckBit(alArr[i,14],n));
					}
					userStructArr[i].switchSLArr[7]  = !(TOtherFunc.CheckBit(alArr[i,15],0));

					userStructArr[i].sect1White_Switch = !TOtherFunc.CheckBit(alArr[j,18],0);
					userStructArr[i].sect2White_Switch = !TOtherFunc.CheckBit(alArr[j,18],1);
					userStructArr[i].sect3White_Switch = !TOtherFunc.CheckBit(alArr[j,18],2);
					userStructArr[i].sect4White_Switch = !TOtherFunc.CheckBit(alArr[j,18],3);
					userStructArr[i].sect5White_Switch = !TOtherFunc.CheckBit(alArr[j,18],4);
					userStructArr[i].blackBook_Switch = !TOtherFunc.CheckBit(alArr[j,18],5);
				}			
			}
			
			// Функция шифрации
			// Получает пользовательскую структуру и заполняет массив alArr в формате АТС
			public void DeshiferToATS()
			{		
				// Encodes userStructArr back into fresh zeroed rows; flags are only ever set, so
				// false flags stay zero. It needs userStructArr at least status.alQuantity long,
				// with both bool arrays present in every struct.
				alArr = new byte[status.alQuantity,19];

				int i,n; 
				int indexPort = 0;
				int indexConfPort=indexPort;

				for (i = 0; i < status.alQuantity; i++)
				{
					indexConfPort = i;

					if (userStructArr[indexConfPort].secondJoining_OFF)
					{
						TOtherFunc.SetBit(ref alArr[i,0],0);
					}
					if (userStructArr[indexConfPort].dtmf_ON)
					{
						TOtherFunc.SetBit(ref alArr[i,0],1);
					}
					if (userStructArr[indexConfPort].requiresCallSignal_OFF)
					{
						TOtherFunc.SetBit(ref alArr[i,0],2);
					}
					if (userStructArr[indexConfPort].df01OpenAllAL_ON)
					{
						TOtherFunc.SetBit(ref alArr[i,0],3);
					}
					if (userStructArr[indexConfPort].df02OpenAllAL_ON)
					{
						TOtherFunc.SetBit(ref alArr[i,0],4);
					}
					if (userStructArr[indexConfPort].rusSTA_ON)
					{
						TOtherFunc.SetBit(ref alArr[i,0],7);
					}
					if (userStructArr[indexConfPort].redirect_OFF)
					{
						TOtherFunc.SetBit(ref alArr[i,1],0);
					}
					if (userStructArr[indexConfPort].nonWorry_ON)
					{
						TOtherFunc.SetBit(ref alArr[i,1],1);
					}
					if (userStructArr[indexConfPort].ggsUse_OFF)
					{
						TOtherFunc.SetBit(ref alArr[i,1],2);
					}
					if (userStructArr[indexConfPort].usePipeOfOrder_OFF)
					{
						TOtherFunc.SetBit(ref alArr[i,1],3);
					}
					if (userStructArr[indexConfPort].interceptVoidCall_OFF)
					{
						TOtherFunc.SetBit(ref alArr[i,1],4);
					}
					if (userStructArr[indexConfPort].allGGSUse_ON)
					{
						TOtherFunc.SetBit(ref alArr[i,1],5);
					}
					if (userStructArr[indexConfPort].slOutput_OFF)
					{
						TOtherFunc.SetBit(ref alArr[i,2],0);
					}
					if (userStructArr[indexConfPort].mgOutput_OFF)
					{
						TOtherFunc.SetBit(ref alArr[i,2],1);
					}
					if (userStructArr[indexConfPort].mnOutput_OFF)
					{
						TOtherFunc.SetBit(ref alArr[i,2],2);
					}
					if (userStructArr[indexConfPort].autoDialer_OFF)
					{
						TOtherFunc.SetBit(ref alArr[i,2],3);
					}
					if (userStructArr[indexConfPort].faxRegime_ON)
					{
						TOtherFunc.SetBit(ref alArr[i,2],4);
					}
					if (userStructArr[indexConfPort].mBAdapter_ON)
					{
						TOtherFunc.SetBit(ref alArr[i,2],5);
					}

					// Slot n goes to bit n of byte 3 for n 0-3, to bit n+1 of byte 3 for n 4-6,
					// and to bit 0 of byte 4 for n 7, the inverse of the decoding.
					for (n = 0; n < userStructArr[indexConfPort].slOFFArr.Length; n++)
					{
						if (n > 3)
						{
							if (n == 7)
							{
								TOtherFunc.FillBit(userStructArr[indexConfPort].slOFFArr[n],ref alArr[i,4],0);
							}
							else
							{
								TOtherFunc.FillBit(userStructArr[indexConfPort].slOFFArr[n],ref alArr[i,3],n+1);
							}
						}
						else
						{
							TOtherFunc.FillBit(userStructArr[indexConfPort].slOFFArr[n],ref alArr[i,3],n);
						}
					}
				
					alArr[i,6] =  Convert.ToByte(userStructArr[indexConfPort].priority);
					alArr[i,7] = Convert.ToByte(userStructArr[indexConfPort].ggsNum);

					int j;
					byte[] tmpArr = new byte[2];
				
					// Direct-call encoding: "0" becomes "A", and an odd length gets a "0" pad
					// nibble, added after the swap so it is not read as a digit. Hex pairs then
					// fill two bytes, with the first pair going to byte 9. Example: "120" gives
					// "12A0", so byte 9 = 0x12 and byte 8 = 0xA0. At most four digits fit the
					// two-byte buffer.
					string tmp = userStructArr[indexConfPort].directCall;
					tmp = tmp.Replace("0","A");
					if (tmp.Length % 2 != 0)
					{
						tmp += "0";
					}
					j = 0;
					tmpArr[0] = 0;
					tmpArr[1] = 0;
					for (n = 0; n < tmp.Length; n = n+2)
					{
						string tmp1 = tmp.Substring(n,2);
						tmpArr[j] = byte.Parse(tmp1, System.Globalization.NumberStyles.HexNumber);
						j++;
					}
					alArr[i,8] = tmpArr[1];
					alArr[i,9] = tmpArr[0];

					alArr[i,10] = Convert.ToByte(userStructArr[i].parentGroup);

					// Switch flags are written inverted, matching the decoding: a true switch
					// leaves its bit clear.
					if (!userStructArr[indexConfPort].secondJoining_Switch)
					{
						TOtherFunc.SetBit(ref alArr[i,11],0);
					}

					if (!userStructArr[indexConfPort].dtmf_Switch)
					{
						TOtherFunc.SetBit(ref alArr[i,11],1);
					}

					if (!userStructArr[indexConfPort].requiresCallSignal_Switch)
					{
						TOtherFunc.SetBit(ref alArr[i,11],2);
					}

					if (!userStructArr[indexConfPort].df01OpenAllAL_Switch)
					{
						TOtherFunc.SetBit(ref alArr[i,11],3);
					}

					if (!userStructArr[indexConfPort].df02OpenAllAL_Switch)
					{
						TOtherFunc.SetBit(ref alArr[i,11],4);
					}

					if (!userStructArr[indexConfPort].rusSTA_Switch)
					{
						TOtherFunc.SetBit(ref alArr[i,11],7);
					}

					if (!userStructArr[indexConfPort].redirect_Switch)
					{
						TOtherFunc.SetBit(ref alArr[i,12],0);
					}

					if (!userStructArr[indexConfPort].nonWorry_Switch)
					{
						TOtherFunc.SetBit(ref alArr[i,12],1);
					}
					
					if (!userStructArr[indexConfPort].ggsUse_Switch)
					{
						TOtherFunc.SetBit(ref alArr[i,12],2);
					}


					if (!userStructArr[indexConfPort].usePipeOfOrder_Switch)
					{
						TOtherFunc.SetBit(ref alArr[i,12],3);
					}

					if (!userStructArr[indexConfPort].interceptVoidCall_Switch)
					{
						TOtherFunc.SetBit(ref alArr[i,12],4);
					}

					if (!userStructArr[indexConfPort].allGGSUse_Switch)
					{
						TOtherFunc.SetBit(ref alArr[i,12],5);
					}

					if (!userStructArr[indexConfPort].slOutput_Switch)
					{
						TOtherFunc.SetBit(ref alArr[i,13],0);
					}

					if (!userStructArr[indexConfPort].mgOutput_Switch)
					{
						TOtherFunc.SetBit(ref alArr[i,13],1);
					}

					if (!userStructArr[indexConfPort].mnOutput_Switch)
					{
						TOtherFunc.SetBit(ref alArr[i,13],2);
					}

					if (!userStructArr[indexConfPort].autoDialer_Switch)
					{
						TOtherFunc.SetBit(ref alArr[i,13],3);
					}

					if (!userStructArr[indexConfPort].faxRegime_Switch)
					{
						TOtherFunc.SetBit(ref alArr[i,13],4);
					}

					if (!userStructArr[indexConfPort].mBAdapter_Switch)
					{
						TOtherFunc.SetBit(ref alArr[i,13],5);
					}

					// This loop is bounded by slOFFArr's length but writes switchSLArr, inverted,
					// with the same slot-to-bit mapping into bytes 14 and 15.
					for (n = 0; n < userStructArr[indexConfPort].slOFFArr.Length; n++)
					{
						if (n > 3)
						{
							if (n == 7)
							{
								TOtherFunc.FillBit(!userStructArr[indexConfPort].switchSLArr[n],ref alArr[i,15],0);
							}
							else
							{
								TOtherFunc.FillBit(!userStructArr[indexConfPort].switchSLArr[n],ref alArr[i,14],n+1);
							}
						}
						else
						{
							TOtherFunc.FillBit(!userStructArr[indexConfPort].switchSLArr[n],ref alArr[i,14],n);
						}
					}

					if (userStructArr[indexConfPort].sect1White_ON)
					{
						TOtherFunc.SetBit(ref alArr[i,17],0);
					}
					if (userStructArr[indexConfPort].sect2White_ON)
					{
						TOtherFunc.SetBit(ref alArr[i,17],1);
					}
					if (userStructArr[indexConfPort].sect3White_ON)
					{
						TOtherFunc.SetBit(ref alArr[i,17],2);
					}
					if (userStructArr[indexConfPort].sect4White_ON)
					{
						TOtherFunc.SetBit(ref alArr[i,17],3);
					}
					if (userStructArr[indexConfPort].sect5White_ON)
					{
						TOtherFunc.SetBit(ref alArr[i,17],4);
					}
					if (userStructArr[indexConfPort].blackBook_ON)
					{
						TOtherFunc.SetBit(ref alArr[i,17],5);
					}

					if (!userStructArr[indexConfPort].sect1White_Switch)
					{
						TOtherFunc.SetBit(ref alArr[i,18],0);
					}

					if (!userStructArr[indexConfPort].sect2White_Switch)
					{
						TOtherFunc.SetBit(ref alArr[i,18],1);
					}

					if (!userStructArr[indexConfPort].sect3White_Switch)
					{
						TOtherFunc.SetBit(ref alArr[i,18],2);
					}

					if (!userStructArr[indexConfPort].sect4White_Switch)
					{
						TOtherFunc.SetBit(ref alArr[i,18],3);
					}

					if (!userStructArr[indexConfPort].sect5White_Switch)
					{
						TOtherFunc.SetBit(ref alArr[i,18],4);
					}

					if (!userStructArr[indexConfPort].blackBook_Switch)
					{
						TOtherFunc.SetBit(ref alArr[i,18],5);
					}
				}
			}

			public void WriteATS()
			{
				// Encodes all rows, then sends only the rows whose hardware number 200 + i is a
				// configured port. Each goes out as 19 bytes with command [SET_AL_TABLE, i], and
				// each write adds one progress tick.
				int j,i;
				byte[] commandArr = new byte[2];

				DeshiferToATS();

				// Пишем комманду записи в АТС
				commandArr[0]=TCOMMAND_CONST.SET_AL_TABLE;
				for (i = 0; i < status.alQuantity; i++) // Всего портов (АЛ) status.alQuantity
				{
					j = i;
					if (atsConfig.IsReallyALAppNum(j+200))
					{
						// Пишем номер АЛ
						commandArr[1] = (byte)j;

						atsArr = new byte[19];
						for (int k = 0; k < 19; k++)
						{
							atsArr[k] = alArr[i,k];
						}
					
						WriteTable(commandArr);
					}
				}
			}
		
			/// <summary>
			/// Установка станционных пустых установок в таблицу АЛ
			/// </summary>
			public void ClearATS()
			{
				// All-zero rows decode to every plain flag off, every switch on, group 0 and no
				// direct call; nothing is sent until WriteATS.
				alArr = new byte[status.alQuantity,19];
				this.DeshiferATSArr();
			}


		} // конец класса TAL
		#endregion

		#region Класс таблицы установок СЛ
		/// <summary>
		/// SL settings: one 12-byte row per SL port, requested by a serial number derived from the
		/// hardware number. Decoded entries live in a 33-slot array indexed directly by hardware
		/// number (0-32), while raw rows follow slList order.
		/// </summary>
		public class TSL : TAbstractATSTable
		{
			public TUserStruct[] userStructArr;
			/// <summary>
			/// Rows in slList order; 256 bytes wide after a read and 12 after encoding.
			/// </summary>
			public byte[,] slArr;

			public TSL(string tName, TStatus status_, TTableChoiceForm tableChoiceForm, TATSData.TATSConfig atsConfig_) : 
								base(tName, status_, tableChoiceForm, atsConfig_)
			{
			}

			/// <summary>
			/// Процедура чтения установок СЛ из АТС
			/// </summary>
			public void ReadATS()
			{
				byte i;
				byte[] commandArr = new byte[2];
				commandArr[0] = TCOMMAND_CONST.GET_SL_TABLE;
				// Reads each SL row with command [GET_SL_TABLE, serial number], copies the full
				// 256-byte buffer, then decodes. It uses atsConfig.slQuantity as the count, which
				// must not exceed slList.Count.
				slArr = new byte[atsConfig.slQuantity, 256];

				for (i = 0; i < atsConfig.slQuantity; i++)
				{
					commandArr[1] = GetSerialNumByAppNum(((TATSData.TPort)atsConfig.slList[i]).appNum);
					ReadTable(commandArr);
					for (int j = 0; j < atsArr.Length; j++) 
					{
						slArr[i,j] = atsArr[j];	
					}
				}
				DeshiferATSArr();
			}

			[StructLayout(LayoutKind.Sequential)]
			public struct TUserStruct
			{
				public bool dir01_ON;	// | Направление 1
				public bool dir02_ON;	// | Направление 2
				public bool dir03_ON;	// |  Направление 3
				public bool dir04_ON;	// | Направление 4
				public bool dir05_ON;	// | Направление 5
				public bool outgoingCall_OFF;	// | Исходящий
				public bool dir9_ON;	// | Направление 9
				public bool autoOFFSL_ON;	// | Автоотключение СЛ
				public bool fax_ON;		// | Факс
				public bool mBAdapter_ON; // | Приемопередатчик
				public bool tarINCall_ON;	// | Тар. ИМП. при входящ. звонке
				public bool toneDial_ON; // | Тон. набор
				public bool replacementSignal_ON; // | Сигнал готовности при отбое(СГов)
				public bool retreatInCall_ON; // | Сигнал готовности при входящей отбое (СГвхо)
				public bool disa_ON;	// | Приём DISA
				public bool notInterCityTar_OFF;	// | Запрет н/м
				public bool offDISAForRetreatSignal_OFF;	// | Запрет приема DISA будучи в отбое с линией
				public bool signalToSLForDISA_ON;	// | Сигнал готовности к приему DISA для СЛ
				public bool pauseOffInAutoDial_ON;	// | Пауза в автонаборе(0-нет,1-есть)
				public int dayNavedenTable;	// | Таблица наведения(день)
				public int nightNavedenTable;	// | Таблица наведения(ночь)
				public int mgDigit; // | Подключение к МГ через цифру
				public int slType;	//  | Тип соединителя(В.кол-во портов-1)
				public string autoDial;			// | Автонабор
				private string _blockingSL;
				/// <summary>
				/// Wrapper around _blockingSL holding the paired SL as text, or the "no value"
				/// marker that DeshiferToATS and SetBlockingSL compare against.
				/// </summary>
				public string blockingSL
				{
					get
					{
						return _blockingSL;
					}
					set
					{
						_blockingSL = value;
					}
				}
			}

			/// <summary>
			/// Расшифровка массива считанного из АТС
			/// </summary>
			public void DeshiferATSArr()
			{
				// Slots are indexed by SL hardware number, so 33 slots cover 0 to 32; slots for
				// absent SL numbers stay at their defaults.
				userStructArr = new TUserStruct[33];

				for (int i = 0; i < atsConfig.slList.Count; i++)
				{
					int k;
					k = ((TATSData.TPort)atsConfig.slList[i]).appNum;

					userStructArr[k].dir01_ON	= TOtherFunc.CheckBit(slArr[i,0],0);
					userStructArr[k].dir02_ON	= TOtherFunc.CheckBit(slArr[i,0],1);
					userStructArr[k].dir03_ON	= TOtherFunc.CheckBit(slArr[i,0],2);
					userStructArr[k].dir04_ON	= TOtherFunc.CheckBit(slArr[i,0],3);
					userStructArr[k].dir05_ON	= TOtherFunc.CheckBit(slArr[i,0],4);
					userStructArr[k].outgoingCall_OFF = TOtherFunc.CheckBit(slArr[i,0],6);
					userStructArr[k].dir9_ON	= TOtherFunc.CheckBit(slArr[i,0],7);
					userStructArr[k].autoOFFSL_ON = TOtherFunc.CheckBit(slArr[i,1],0);
					userStructArr[k].fax_ON	= TOtherFunc.CheckBit(slArr[i,1],1);
					userStructArr[k].tarINCall_ON = TOtherFunc.CheckBit(slArr[i,1],2);
					userStructArr[k].toneDial_ON = TOtherFunc.CheckBit(slArr[i,1],3);
					userStructArr[k].replacementSignal_ON = TOtherFunc.CheckBit(slArr[i,1],4);
					userStructArr[k].retreatInCall_ON = TOtherFunc.CheckBit(slArr[i,1],5);
					userStructArr[k].disa_ON = TOtherFunc.CheckBit(slArr[i,1],6);
					userStructArr[k].notInterCityTar_OFF = TOtherFunc.CheckBit(slArr[i,1],7);
					// Bytes 2-5 are plain numbers. slType is stored minus one, so a byte of 0
					// decodes as 1.
					userStructArr[k].dayNavedenTable = slArr[i,2];
					userStructArr[k].nightNavedenTable = slArr[i,3];
					userStructArr[k].mgDigit = slArr[i,4];
					userStructArr[k].slType = slArr[i,5] + 1; // Тип соединителя(В.кол-во портов-1)
							
					// декодируем АОН
					byte[] tmp = new byte[8];
					int t;
					for (t = 0; t < 4; t++)
					{
						tmp[t] = 0;
					}
							
									
					int n;
					// The auto-dial digits fill bytes 6-9 as nibble pairs, and a byte whose high
					// nibble is 0 ends the number. A zero high nibble in byte 6 therefore means no
					// auto-dial; otherwise HexDecToAnsi converts the bytes before that point.
					if ((slArr[i,6] >> 4) != 0)
					{
						n = 0;

						for (t = 6; t < 10; t++)
						{	
							if ((slArr[i,t] >> 4) != 0)
							{
								tmp[n] = slArr[i,t];
								n++;
							}
							else
							{
								t++;
								break;
							}
						}
								
						userStructArr[k].autoDial = TOtherFunc.HexDecToAnsi(tmp,n,false);
					}
					else
					{
						userStructArr[k].autoDial = "";
					}

					userStructArr[k].offDISAForRetreatSignal_OFF = // "Сигн гот DISAD оФФ(11)
						(TOtherFunc.CheckBit(slArr[i,10],0));
							
					userStructArr[k].signalToSLForDISA_ON = // "Сигнал готовности DISAD для СЛ"
						(TOtherFunc.CheckBit(slArr[i,10],1));
							
					userStructArr[k].pauseOffInAutoDial_ON = // "Пауза автонабора выкл"
						(TOtherFunc.CheckBit(slArr[i,10],2));

					// Сблокированная СЛ
					if ((slArr[i,11] < 0) | (slArr[i,11] > 32))
					{
						// A byte 11 above 32 is treated as invalid: it is reset to 0, the user is
						// warned, and blockingSL is not set.
						slArr[i,11] = 0;
						MessageBox.Show("В установках СЛ №" + k.ToString() + " обнаружено недопустимое значение, номер сблокированной СЛ = " + k.ToString(),"",MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
					else
					{
						// A valid byte 11 is a serial number, which
						// CCommonFunc.GetBlockingSLAppNumFromSerialNum turns into the hardware
						// number as text.
						userStructArr[k].blockingSL = CCommonFunc.GetBlockingSLAppNumFromSerialNum(slArr[i,11]);
					}
				}
			}

			/// <summary>
			///  Процедура расшифровки в АТС-формат
			/// </summary>
			public void DeshiferToATS()
			{
				// Encodes each SL from its hardware-number slot into a fresh 12-byte row in slList
				// order; flags are only ever set on the zeroed row.
				slArr = new byte[atsConfig.slQuantity, 12];

				for (int i = 0; i < atsConfig.slQuantity; i++)
				{
					int j, n;
					int k;

					// кодируем установки в байты массива АТС

					k = ((TATSData.TPort)atsConfig.slList[i]).appNum; 

					if (userStructArr[k].dir01_ON)
					{
						TOtherFunc.SetBit(ref slArr[i,0],0);
					}
					if (userStructArr[k].dir02_ON)
					{
						TOtherFunc.SetBit(ref slArr[i,0],1);
					}
					if (userStructArr[k].dir03_ON)
					{
						TOtherFunc.SetBit(ref slArr[i,0],2);
					}
					if (userStructArr[k].dir04_ON)
					{
						TOtherFunc.SetBit(ref slArr[i,0],3);
					}
					if (userStructArr[k].dir05_ON)
					{
						TOtherFunc.SetBit(ref slArr[i,0],4);
					}
					if (userStructArr[k].outgoingCall_OFF)
					{
						TOtherFunc.SetBit(ref slArr[i,0],6);
					}
					if (userStructArr[k].dir9_ON)
					{
						TOtherFunc.SetBit(ref slArr[i,0],7);
					}
					if (userStructArr[k].autoOFFSL_ON)
					{
						TOtherFunc.SetBit(ref slArr[i,1],0);
					}
					if (userStructArr[k].fax_ON)
					{
						TOtherFunc.SetBit(ref slArr[i,1],1);
					}
					if (userStructArr[k].tarINCall_ON)
					{
						TOtherFunc.SetBit(ref slArr[i,1],2);
					}
					if (userStructArr[k].toneDial_ON)
					{
						TOtherFunc.SetBit(ref slArr[i,1],3);
					}
					if (userStructArr[k].replacementSignal_ON)
					{
						TOtherFunc.SetBit(ref slArr[i,1],4);
					}
					if (userStructArr[k].retreatInCall_ON)
					{
						TOtherFunc.SetBit(ref slArr[i,1],5);
					}
					if (userStructArr[k].disa_ON)
					{
						TOtherFunc.SetBit(ref slArr[i,1],6);
					}
					if (userStructArr[k].notInterCityTar_OFF)
					{
						TOtherFunc.SetBit(ref slArr[i,1],7);
					}
			
					slArr[i,2] = Convert.ToByte(userStructArr[k].dayNavedenTable);
					slArr[i,3] = Convert.ToByte(userStructArr[k].nightNavedenTable);
					slArr[i,4] = Convert.ToByte(userStructArr[k].mgDigit); 
					slArr[i,5] = Convert.ToByte(userStructArr[k].slType - 1);
							
					byte[] tmp = new byte[4];
					// Auto-dial encoding: "*", "#", "P", "A" and "T" map to nibbles b, c, d, e and
					// F (either case), then "0" becomes "A". The zero swap must come last, or
					// those A's would become e. autoDial must be non-null, and an odd length gets
					// a 0 pad nibble. Example: "*05" becomes "bA5" and then "bA50", so bytes 0xBA
					// and 0x50. More than eight characters overflow the four-byte buffer.
					string tmpChar = userStructArr[k].autoDial;

					tmpChar = tmpChar.Replace("*","b");
					tmpChar = tmpChar.Replace("#","c");
					tmpChar = tmpChar.Replace("P","d");
					tmpChar = tmpChar.Replace("p","d");
					tmpChar = tmpChar.Replace("A","e");
					tmpChar = tmpChar.Replace("a","e");
					tmpChar = tmpChar.Replace("T","F");
					tmpChar = tmpChar.Replace("t","F");
					tmpChar = tmpChar.Replace("0","A");

					if ((Convert.ToString(tmpChar).Length & 1) != 0)
					{
						tmpChar = tmpChar + Convert.ToString(0);
					}

					// декодирую обратно
					
					byte t = 0;
					for (n = 0; n < tmpChar.Length; n+=2)
					{
						string tmpStr = tmpChar.Substring(n,2);
						tmp[t] = byte.Parse(tmpStr, System.Globalization.NumberStyles.HexNumber);
						t++;
					}
					// The four auto-dial bytes always go to bytes 6-9; unused ones stay 0, which
					// the decoder reads as the end of the number.
					t = 6;
					for (n =0; n < 4; n++)
					{					
						if (t < 10)
						{
							slArr[i,t] = tmp[n];
							t++;
						}
					}                     
							
					// "Сигн гот Анзов. вкл(11)
					if (userStructArr[k].offDISAForRetreatSignal_OFF)
					{
						slArr[i,10] = TOtherFunc.SetBit(ref slArr[i,10],0);
					}
							
					// "СЛ готова к приему DISAD вкл"
					if (userStructArr[k].signalToSLForDISA_ON)
					{
						slArr[i,10] = TOtherFunc.SetBit(ref slArr[i,10],1);
					}		
							
					// "пауза автонабора выкл.(0-есть,1-нет)"
					if (userStructArr[k].pauseOffInAutoDial_ON)
					{
						slArr[i,10] = TOtherFunc.SetBit(ref slArr[i,10],2);
					}		
							
					// Выбранный блок СЛ
					if (userStructArr[k].blockingSL != "Нет значения")
					{
						// A paired SL is stored as its serial number through
						// GetSerialSLNumFromAppNum_MP; 0 means none.
						int tmpAppNum = Convert.ToInt32(userStructArr[k].blockingSL);
						slArr[i,11] = Convert.ToByte(TOtherFunc.GetSerialSLNumFromAppNum_MP(tmpAppNum));
					}
					else 
					{
						slArr[i,11] = 0;
					}
					

				}
			}

			/// <summary>
			/// Назначает сблокированные линии
			/// </summary>
			/// <param name="slNum_">Номер линии</param>
			/// <param name="blockingSLAppNum_">Номер линии для блокировки</param>
			public bool SetBlockingSL(int slNum_, string blockingSLAppNum_)
			{
				// Pairs or unpairs SLs by hardware number and updates both sides. Example: pairing
				// 4 with "08" sets slot 4 to "08" and slot 8 to "04". Unpairing clears slNum_ and
				// every slot that names it in two-digit form. Any error, such as a non-numeric
				// string or an index outside 0-32, shows a message and returns false.
				bool stat = true;

				try
				{
					int i;
					if (blockingSLAppNum_ == "Нет значения")
					{
						userStructArr[slNum_].blockingSL = "Нет значения";
						for (i = 0; i < userStructArr.Length; i++)
						{
							if (userStructArr[i].blockingSL == slNum_.ToString("D2"))
							{
								userStructArr[i].blockingSL = "Нет значения";
							}
						}
					}
					else
					{
						i = System.Convert.ToInt32(blockingSLAppNum_);
						userStructArr[slNum_].blockingSL = blockingSLAppNum_;
						userStructArr[i].blockingSL = slNum_.ToString("D2");
					}
				}
				catch (Exception e)
				{
					System.Windows.Forms.MessageBox.Show("При назначении сблокированной СЛ произошла ошибка (" + e.Message + ").", "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
					stat = false;
				}

				return stat;
			}

			/// <summary>
			/// Процедура записи установок СЛ в АТС
			/// </summary>
			public void WriteATS()
			{
				// Encodes, then sends each row in slList order with command [SET_SL_TABLE, serial
				// number] and exactly 12 bytes.
				byte[] commandArr = new byte[2];

				DeshiferToATS();

				// Пишем комманду записи в АТС
				commandArr[0] = TCOMMAND_CONST.SET_SL_TABLE;
				for (byte i = 0; i < atsConfig.slQuantity; i++)
				{
					commandArr[1] = GetSerialNumByAppNum(((TATSData.TPort)atsConfig.slList[i]).appNum);
					atsArr = new byte[12];
					for (byte j = 0; j < 12; j++)
					{
						atsArr[j] = slArr[i,j];
					}
					this.WriteTable(commandArr);
				}
			}
			
			// Возвращает порядковый номер СЛ по аппаратному 
			private byte GetSerialNumByAppNum(int appNum_)
			{
				// Maps SL hardware numbers to serial numbers: 0, 4, 8 and 12 give 0-3, and 20, 24,
				// 28 and 32 give 5-8, so serial 4 is never produced. Any other number returns 0,
				// the same as hardware 0.
				switch (appNum_)
				{
					case 0:  return 0;
					case 4:  return 1;
					case 8:  return 2;
					case 12: return 3;
					case 20: return 5;
					case 24: return 6;
					case 28: return 7;
					case 32: return 8;
				}
				return 0;
			}

			/// <summary>
			/// Установка в АТС пустые установки СЛ 
			/// </summary>
			public void ClearATS()
			{
				// Zeroes every row, gives each byte 4 the value 8, and sets bit 7 of byte 0 on the
				// first row only, which decodes as dir9_ON for the first SL in slList. Then it
				// decodes; nothing is sent here. Needs at least one SL.
				slArr = new byte[atsConfig.slQuantity, 256];

				for (int i = 0; i < atsConfig.slQuantity; i++)
				{
					slArr[i,4] = 8;  // Не Fax, а DIALVOX
				}
            
				TOtherFunc.FillBit(true,ref slArr[0,0],7);
				
				DeshiferATSArr();
			}
		} // конец класса TSL
		#endregion

		#region Класс таблицы групп
		/// <summary>
		/// Settings for ten groups of 32 bytes each. Bytes 0-9 follow the line table layout. From
		/// byte 10 on the layout is variable: up to five direction numbers, up to five extra
		/// intercepts, then the local day and night tables and the list bits.
		/// </summary>
		public class TGroup : TAbstractATSTable
		{
			public TUserGroup[] userGroupStructArr;
			public byte[,] groupArr;

			public TGroup(string tName, TStatus status_, TTableChoiceForm tableChoiceForm, TATSData.TATSConfig atsConfig_) : 
								base(tName, status_, tableChoiceForm, atsConfig_)
			{
			}
		
			/// <summary>
			/// Процедура считывания таблицы групп из АТС
			/// </summary>
			public void ReadATS()
			{
				byte i;
				int k;
				byte[] commandArr = new byte[2] ;
				// Reads groups 0-9 with command [GET_GROUP_TABLE, group] and keeps the first 32
				// bytes of each.
				groupArr = new byte[10, 32];

				// Пишем комманду чтения групп
				commandArr[0] = TCOMMAND_CONST.GET_GROUP_TABLE;
											
				for (i = 0; i < 10; i++)
				{
					// Пишем номер группы
					commandArr[1] = i;
					ReadTable(commandArr);
					for (k = 0; k < 32; k++) 
					{
						groupArr[i,k] = atsArr[k];
					}
				}
				DeshiferATSArr();
			}

			// Пользовательская Структура для таблицы групп
			[StructLayout(LayoutKind.Sequential)]
			public struct TUserGroup
			{
				public bool secondJoining_OFF;		// "Вторичное соединение"=Выкл
				public bool dtmf_ON;				// "Имп./Тональный набор"=Вкл
				public bool requiresCallSignal_OFF;		// "Требует сигнала вызова"=Выкл
				public bool df01OpenAllAL_ON;			// "Широкое открытие домофона 1"=Вкл
				public bool df02OpenAllAL_ON;			// "Широкое открытие домофона 2"=Вкл
				public bool redirect_OFF;			// "Переадресация"=Выкл
				public bool nonWorry_ON;		// "Не беспокоить"=Вкл
				public bool ggsUse_OFF;		// "Входящий поиск ГГС"=Выкл
				public bool usePipeOfOrder_OFF;			// "Канал избала"=Выкл
				public bool interceptVoidCall_OFF;		// "Переадр. неотвеч. выз." =Выкл
				public bool allGGSUse_ON;			// "Иметь дост. к ГГС" = Вкл
				public bool slOutput_OFF;			// "Выход в СЛ"=Выкл
				public bool mgOutput_OFF;			// "Выход в ГОРОД"=Выкл
				public bool mnOutput_OFF;			// "Выход в МН"=Выкл
				public bool autoDialer_OFF;			// "Автонабор"=Выкл
				public bool faxRegime_ON;			// "Факс режим"=Вкл
				public bool rusSTA_ON;				// "Рус. СТА"=Вкл(бит 7 <Байт 0>)
				public bool sect1White_ON;				// "Белый список.Разделит "=Вкл 
				public bool sect2White_ON;				// "Белый список. Раздел 2"=Вкл
				public bool sect3White_ON;				// "Белый список. Раздел 3"=Вкл
				public bool sect4White_ON;				// "Белый список. Раздел 4"=Вкл
				public bool sect5White_ON;				// "Белый список. Раздел 5"=Вкл
				public bool blackBook_ON;				// "Чёрный список" =Вкл
				public bool mBAdapter_ON;				// мбиттерный приемопередатчик
				public int priority;					// Приоритет (0-9)
				public int ggsNum;						// Позиция ГГС (0-3)
				public string directCall;					// Прямозвонок	
				public ArrayList groupNavedenStr;			// Направления
				public bool[] slOFFArr;					//  "СЛ ‑ Выкл" выключенные СЛ
				public TLocaleGroupNavedenTable localeGroupNavedenTable;	// Локальная таблица наведения
				public ArrayList additionalIntercept;		// Дополнительный перехват

			}

			// Структура локальной таблицы наведения
			public struct TLocaleGroupNavedenTable
			{
				public int day;
				public int night;
			}

			/// <summary>
			/// Дешифровка считанного массива
			/// </summary>
			public void DeshiferATSArr()
			{
				int i;
				// Every struct gets fresh lists first, so decoding always starts from empty
				// collections.
				userGroupStructArr = new TUserGroup[10];
				for (i = 0; i < 10; i++)
				{
					userGroupStructArr[i].groupNavedenStr	= new ArrayList();
					userGroupStructArr[i].localeGroupNavedenTable = new TLocaleGroupNavedenTable();
					userGroupStructArr[i].additionalIntercept = new ArrayList();
					userGroupStructArr[i].slOFFArr = new bool[8];
				}
				for (i = 0; i < 10; i++)
				{
					// Установки режимов а правой колонке (с Байта 0)
					userGroupStructArr[i].secondJoining_OFF   =	TOtherFunc.CheckBit(groupArr[i,0],0);
					userGroupStructArr[i].dtmf_ON		=	TOtherFunc.CheckBit(groupArr[i,0],1);
					userGroupStructArr[i].requiresCallSignal_OFF =	TOtherFunc.CheckBit(groupArr[i,0],2);
					userGroupStructArr[i].df01OpenAllAL_ON		=	TOtherFunc.CheckBit(groupArr[i,0],3);
					userGroupStructArr[i].df02OpenAllAL_ON		=	TOtherFunc.CheckBit(groupArr[i,0],4);
					userGroupStructArr[i].rusSTA_ON			=	TOtherFunc.CheckBit(groupArr[i,0],7);
					userGroupStructArr[i].redirect_OFF	=	TOtherFunc.CheckBit(groupArr[i,1],0);
					userGroupStructArr[i].nonWorry_ON	=	TOtherFunc.CheckBit(groupArr[i,1],1);
					userGroupStructArr[i].ggsUse_OFF	=	TOtherFunc.CheckBit(groupArr[i,1],2);
					userGroupStructArr[i].usePipeOfOrder_OFF	=	TOtherFunc.CheckBit(groupArr[i,1],3);
					userGroupStructArr[i].interceptVoidCall_OFF	=	TOtherFunc.CheckBit(groupArr[i,1],4);
					userGroupStructArr[i].allGGSUse_ON		=	TOtherFunc.CheckBit(groupArr[i,1],5);
					userGroupStructArr[i].slOutput_OFF		=	TOtherFunc.CheckBit(groupArr[i,2],0);
					userGroupStructArr[i].mgOutput_OFF		=	TOtherFunc.CheckBit(groupArr[i,2],1);
					userGroupStructArr[i].mnOutput_OFF		=	TOtherFunc.CheckBit(groupArr[i,2],2);
					userGroupStructArr[i].autoDialer_OFF	=	TOtherFunc.CheckBit(groupArr[i,2],3);
					userGroupStructArr[i].faxRegime_ON		=	TOtherFunc.CheckBit(groupArr[i,2],4);
					userGroupStructArr[i].mBAdapter_ON		=	TOtherFunc.CheckBit(groupArr[i,2],5);
					// Out-of-range bytes fall back to 0: priority must be below 10 and ggsNum
					// below 3.
					userGroupStructArr[i].priority			=	(groupArr[i,6] >= 10) ? 0 : groupArr[i,6];
					userGroupStructArr[i].ggsNum			=	(groupArr[i,7] >= 3) ? 0 : groupArr[i,7];
					
					// формируем прямозвонок
					int yet; 
					// Direct call as in TAL: byte 9 then byte 8 as unpadded hex, zeros dropped,
					// and "A" read as 0. directCall starts null, and appending to null yields just
					// the new text.
					int j = 9;
					for (; j > 7; j--) 
					{
						userGroupStructArr[i].directCall += Convert.ToString(groupArr[i,j],16).ToUpper(); 
					}

					// удаляем нулевые знаки в конце
					userGroupStructArr[i].directCall     = userGroupStructArr[i].directCall.Replace("0","");
					// АОН = 0
					userGroupStructArr[i].directCall = userGroupStructArr[i].directCall.Replace("A","0");

					// заполняем сблокированные линии
					for (yet = 0; yet < 4; yet++)
					{
						// Same SL slot mapping as the line table: bits 0-3 and 5-7 of byte 3, then
						// bit 0 of byte 4.
						userGroupStructArr[i].slOFFArr[yet] = TOtherFunc.CheckBit(groupArr[i,3],yet);
					}
					for (yet = 5; yet < 8; yet++)
					{
						userGroupStructArr[i].slOFFArr[yet-1] = TOtherFunc.CheckBit(groupArr[i,3],yet);
					}
					userGroupStructArr[i].slOFFArr[7] = TOtherFunc.CheckBit(groupArr[i,4],0);

					// заполняем таблицу наведения
					j = 10;
					// Direction numbers start at byte 10: up to five non-zero bytes, ended by a
					// zero that is also consumed. With five entries no terminator is read, so the
					// next field starts right after them.
					for (yet = 0; yet < 5; yet++)
					{
						if (groupArr[i,j] != 0)
						{
							userGroupStructArr[i].groupNavedenStr.Add((int)groupArr[i,j]);					
						}
						else
						{
							j++;
							break;
						}
						j++;
					}

					// дополнительный перехват
					int kolAdIntRec = 0;
					// Extra intercepts follow the same rule and are stored as text plus 9.
					// Example: bytes from 10 reading 3, 7, 0, 2, 0, 5, 6 give directions [3, 7],
					// intercept ["11"], day table 5, night table 6, and list bits in byte 17.
					for (yet = 0; yet < 5; yet++)
					{
						if (groupArr[i,j] != 0)
						{
							// +9 - это потому, что идет смещение на указанное кол-во портов;
							userGroupStructArr[i].additionalIntercept.Add((groupArr[i,j]+9).ToString()); 
							kolAdIntRec++;
						}
						else
						{
							j++;
							break;
						}
						j++;
					}

					// локальная таблица наведения
					userGroupStructArr[i].localeGroupNavedenTable.day = groupArr[i,j];
					j++;
					userGroupStructArr[i].localeGroupNavedenTable.night = groupArr[i,j];
					j++;

					// установки белого списка

					userGroupStructArr[i].sect1White_ON = TOtherFunc.CheckBit(groupArr[i,j],0);
					userGroupStructArr[i].sect2White_ON = TOtherFunc.CheckBit(groupArr[i,j],1);
					userGroupStructArr[i].sect3White_ON = TOtherFunc.CheckBit(groupArr[i,j],2);
					userGroupStructArr[i].sect4White_ON = TOtherFunc.CheckBit(groupArr[i,j],3);
					userGroupStructArr[i].sect5White_ON = TOtherFunc.CheckBit(groupArr[i,j],4);
					userGroupStructArr[i].blackBook_ON = TOtherFunc.CheckBit(groupArr[i,j],5);
				}
			}
						
			/// <summary>
			/// Шифрация
			/// </summary>
			/// <remarks>Получает пользовательскую структуру и заполняет массив groupArr в закодированном для АТС виде.</remarks>
			public void DeshiferToATS()
			{
				int i, j;
				int k;
				byte[] tmpArr = new byte[2];

				// Re-encodes the ten groups into fresh zeroed 32-byte rows, mirroring
				// DeshiferATSArr; the longest variable part ends at byte 22, inside the row.
				groupArr = new byte[10,32];

				// кодируем установки в байты массива АТС
				
				for (i = 0; i < 10; i++)
				{
					if (userGroupStructArr[i].secondJoining_OFF)
					{
						TOtherFunc.SetBit(ref groupArr[i,0],0);
					}
					if (userGroupStructArr[i].dtmf_ON)
					{
						TOtherFunc.SetBit(ref groupArr[i,0],1);
					}
					if (userGroupStructArr[i].requiresCallSignal_OFF)
					{
						TOtherFunc.SetBit(ref groupArr[i,0],2);
					}
					if (userGroupStructArr[i].df01OpenAllAL_ON)
					{
						TOtherFunc.SetBit(ref groupArr[i,0],3);
					}
					if (userGroupStructArr[i].df02OpenAllAL_ON)
					{
						TOtherFunc.SetBit(ref groupArr[i,0],4);
					}
					if (userGroupStructArr[i].rusSTA_ON)
					{
						TOtherFunc.SetBit(ref groupArr[i,0],7);
					}
					if (userGroupStructArr[i].redirect_OFF)
					{
						TOtherFunc.SetBit(ref groupArr[i,1],0);
					}
					if (userGroupStructArr[i].nonWorry_ON)
					{
						TOtherFunc.SetBit(ref groupArr[i,1],1);
					}
					if (userGroupStructArr[i].ggsUse_OFF)
					{
						TOtherFunc.SetBit(ref groupArr[i,1],2);
					}
					if (userGroupStructArr[i].usePipeOfOrder_OFF)
					{
						TOtherFunc.SetBit(ref groupArr[i,1],3);
					}
					if (userGroupStructArr[i].interceptVoidCall_OFF)
					{
						TOtherFunc.SetBit(ref groupArr[i,1],4);
					}
					if (userGroupStructArr[i].allGGSUse_ON)
					{
						TOtherFunc.SetBit(ref groupArr[i,1],5);
					}
					if (userGroupStructArr[i].slOutput_OFF)
					{
						TOtherFunc.SetBit(ref groupArr[i,2],0);
					}
					if (userGroupStructArr[i].mgOutput_OFF)
					{
						TOtherFunc.SetBit(ref groupArr[i,2],1);
					}
					if (userGroupStructArr[i].mnOutput_OFF)
					{
						TOtherFunc.SetBit(ref groupArr[i,2],2);
					}
					if (userGroupStructArr[i].autoDialer_OFF)
					{
						TOtherFunc.SetBit(ref groupArr[i,2],3);
					}
					if (userGroupStructArr[i].faxRegime_ON)
					{
						TOtherFunc.SetBit(ref groupArr[i,2],4);
					}
					if (userGroupStructArr[i].mBAdapter_ON)
					{
						TOtherFunc.SetBit(ref groupArr[i,2],5);
					}
					for (j = 0; j < userGroupStructArr[i].slOFFArr.Length; j++)
					{
						if (j > 3)
						{
							if (j == 7)
							{
								TOtherFunc.FillBit(userGroupStructArr[i].slOFFArr[j],ref groupArr[i,4],0);
							}
							else
							{
								TOtherFunc.FillBit(userGroupStructArr[i].slOFFArr[j],ref groupArr[i,3],(j+1));
							}
						}
						else
						{
							TOtherFunc.FillBit(userGroupStructArr[i].slOFFArr[j],ref groupArr[i,3],j);
						}
					}
				
					groupArr[i,6] =  Convert.ToByte(userGroupStructArr[i].priority);
					groupArr[i,7] =	 Convert.ToByte(userGroupStructArr[i].ggsNum);

					// Same direct-call encoding as TAL: zeros become "A", an odd length gets a 0
					// pad nibble, and the first hex pair goes to byte 9 and the second to byte 8.
					// At most four digits fit.
					string tmp = userGroupStructArr[i].directCall;
					tmp = tmp.Replace("0","A");
					if (tmp.Length % 2 != 0)
					{
						tmp += "0";
					}
					j = 0;
					tmpArr[0] = 0;
					tmpArr[1] = 0;
					for (k = 0; k < tmp.Length; k = k+2)
					{
						string tmp1 = tmp.Substring(k,2);
						tmpArr[j] = byte.Parse(tmp1, System.Globalization.NumberStyles.HexNumber);
						j++;
					}
					groupArr[i,8] = tmpArr[1];
					groupArr[i,9] = tmpArr[0];

					// A zero terminator is written only when fewer than five directions are
					// present, which is exactly what the decoder expects. More than five
					// directions would run into the following fields.
					j = 10;
					for (k = 0; k < userGroupStructArr[i].groupNavedenStr.Count; k++)							
					{
						groupArr[i,j] = Convert.ToByte((int)userGroupStructArr[i].groupNavedenStr[k]);
						j+=1;
					}
					if (userGroupStructArr[i].groupNavedenStr.Count < 5)
					{
						groupArr[i,j] = 0;
						j+=1;
					}

					for (k = 0; k < userGroupStructArr[i].additionalIntercept.Count; k++)							
					{
						// Intercepts are stored minus 9, the reverse of the decoding, so "11"
						// becomes 2; each value must be from 9 to 264 to fit a byte.
						groupArr[i,j] = Convert.ToByte((Convert.ToInt32((string)userGroupStructArr[i].additionalIntercept[k])-9));
						j+=1;
					}
					if (userGroupStructArr[i].additionalIntercept.Count < 5)
					{
						groupArr[i,j] = 0;
						j+=1;
					}

					groupArr[i,j] = Convert.ToByte(userGroupStructArr[i].localeGroupNavedenTable.day);
					j+=1;
					groupArr[i,j] = Convert.ToByte(userGroupStructArr[i].localeGroupNavedenTable.night);
					j+=1;

					if (userGroupStructArr[i].sect1White_ON)
					{
						groupArr[i,j] = TOtherFunc.SetBit(ref groupArr[i,j],0);
					}
					if (userGroupStructArr[i].sect2White_ON)
					{
						groupArr[i,j] = TOtherFunc.SetBit(ref groupArr[i,j],1);
					}
					if (userGroupStructArr[i].sect3White_ON)
					{
						groupArr[i,j] = TOtherFunc.SetBit(ref groupArr[i,j],2);
					}
					if (userGroupStructArr[i].sect4White_ON)
					{
						groupArr[i,j] = TOtherFunc.SetBit(ref groupArr[i,j],3);
					}
					if (userGroupStructArr[i].sect5White_ON)
					{
						groupArr[i,j] = TOtherFunc.SetBit(ref groupArr[i,j],4);
					}
					if (userGroupStructArr[i].blackBook_ON)
					{
						groupArr[i,j] = TOtherFunc.SetBit(ref groupArr[i,j],5);
					}
				}
			}

			/// <summary>
			/// Записывает в АТС
			/// </summary>
			public void WriteATS()
			{
				int i;
				byte j;

				byte[] commandArr = new byte[2];
				// Encodes, then writes groups 0-9 as 32-byte packets with command
				// [SET_GROUP_TABLE, group].
				DeshiferToATS();
				commandArr[0] = TCOMMAND_CONST.SET_GROUP_TABLE;
				for (j = 0; j < 10; j++)
				{
					commandArr[1] = j;
					atsArr = new byte[32];
					for (i = 0; i < 32; i++)
					{
						atsArr[i] = groupArr[j,i];
					}
					WriteTable(commandArr);
				}
			}

			/// <summary>
			/// Устанавливает в АТС пустые группы
			/// </summary>
			public void ClearATS()
			{
				// Zeroed rows with bit 1 of byte 0 set in each, which decodes as dtmf_ON for every
				// group; nothing is sent here.
				groupArr = new byte[10, 32];

				// По умолчанию у всех установка 1
				for(int i = 0; i < 10; i++)
				{
					TOtherFunc.SetBit(ref groupArr[i,0],1);
				}

				DeshiferATSArr();
			}

		} // конец класса TGroup
		#endregion
		
		#region Класс таблицы направлений
		/// <summary>
		/// Direction tables: each raw table is up to 20 bytes of port serial numbers with zero row
		/// separators, decoded into a 4 × 5 grid of hardware numbers.
		/// </summary>
		public class TDirections : TAbstractATSTable
		{
			/// <summary>
			/// Raw tables: 20 bytes after a read, trimmed to the bytes actually used after
			/// encoding.
			/// </summary>
			public TTable[] directionsArr;
			/// <summary>
			/// Decoded grids of 4 rows with up to 5 hardware numbers each; 0 marks an empty cell.
			/// </summary>
			public TUserTable[] userTableArr;

			[StructLayout(LayoutKind.Sequential)]
			public struct TTable
			{
				public byte[] arr;
			}

			[StructLayout(LayoutKind.Sequential)]
			public struct TUserTable
			{
				public int[,] arr;
			}

			/// <summary>
			/// Swaps two hardware numbers wherever they appear in any grid, so after lines are
			/// crossed every table still points at the same physical ports. Each cell changes at
			/// most once.
			/// </summary>
			public void CrossingAL(int app1_, int app2_)
			{
				for (int i = 0; i < this.userTableArr.Length; i++)
				{
					for (int j = 0; j < 4; j++)
					{
						for (int k = 0; k < 5; k++)
						{
							if (userTableArr[i].arr[j,k] == app1_)
							{
								userTableArr[i].arr[j,k] = app2_;
							}
							else if (userTableArr[i].arr[j,k] == app2_)
							{
								userTableArr[i].arr[j,k] = app1_;
							}
						}
					}
				}
			}



			public TDirections(string tName, TStatus status_, TTableChoiceForm tableChoiceForm, TATSData.TATSConfig atsConfig_) :
				base(tName, status_, tableChoiceForm, atsConfig_)
			{
				// Sized from the status count at construction time, so status must be decoded
				// before Initialize; ReadATS, DeshiferToATS and ClearATS reallocate with the
				// current count.
				directionsArr = new TTable[status.DirectionsTableQuantity];
			}

			/// <summary>
			/// Считывание направлений из АТС
			/// </summary>
			public void ReadATS()
			{
				byte i;
				byte[] commandArr = new byte[2];

				// Пишем комманду чтения установок встроенных таблиц наведения
				commandArr[0] = TCOMMAND_CONST.GET_DIRECTIONS_TABLE;
			
				// Reads every table with command [GET_DIRECTIONS_TABLE, index] and keeps its first
				// 20 bytes. The byte loop variable limits the count to 255.
				directionsArr = new TTable[status.DirectionsTableQuantity];
                
				for (i = 0; i < status.DirectionsTableQuantity; i++) // Всего 48 таблиц
				{
					directionsArr[i].arr = new byte[20];
					// Пишем номер встроенной таблицы наведения
					commandArr[1] = i;
					ReadTable(commandArr);
					if (atsArr.Length > 0)
					{
						Array.Copy(atsArr, 0, directionsArr[i].arr, 0, directionsArr[i].arr.Length);
					}
				}
				
				DeshiferATSArr();
			}

			/// <summary>
			/// Процедура дешифровки считанных таблиц в пользовательскую форму
			/// </summary>
			public void DeshiferATSArr()
			{
				userTableArr = new TUserTable[status.DirectionsTableQuantity];

				// инициализация
				for (int i = 0; i < status.DirectionsTableQuantity; i++)
				{
					userTableArr[i].arr = new int[4,5];
					for (int j = 0; j < 4; j++)
					{
						for (int k = 0; k < 5; k++)
						{
							userTableArr[i].arr[j,k] = 0;
						}
					}
				}

				//заполнение
				for (int i = 0; i < status.DirectionsTableQuantity; i++)
				{
					// проверяем пустое ли направление
					if (directionsArr[i].arr[0] != 0)
					{
						// A table whose first byte is 0 stays all zeros. Otherwise each non-zero
						// byte plus 199 becomes a hardware number and fills the current row left
						// to right. A zero ends the row, and a fifth entry moves on to the next
						// row by itself. Example: bytes 2, 3, 0, 5, 0 give row 0 = [201, 202] and
						// row 1 = [204]. Decoding stops after row 3.
						int j = 0;
						int k = 0;
						for (int l = 0; l < 20; l++)
						{
							if (j > 3)
							{
								break;
							}

							// прибавляем смещение для обычных портов
							if (directionsArr[i].arr[l] != 0)
							{
								userTableArr[i].arr[j,k] = directionsArr[i].arr[l]+199;
								k++;
								if (k > 4)
								{
									j++;
									k = 0;
								}
							}
							else
							{
								k = 0;
								j++;
							}
						}
					}
				}
			}

			/// <summary>
			/// Дешифровка пользовательских встроенных таблиц в АТС-формат
			/// </summary>
			public void DeshiferToATS()
			{
				// Encodes each grid row: non-zero cells become serial numbers through
				// GetSerialNumFromAppNum_Kiddy, and the first empty cell writes one zero separator
				// and ends the row. A full row writes no separator. The result is trimmed, so an
				// empty table becomes four zero bytes.
				directionsArr = new TTable[status.DirectionsTableQuantity];

				byte[] tmpArr;
				int j, k;
                int i = 0;
				for (; i < status.DirectionsTableQuantity; i++) // Всего 48 таблиц
				{
					directionsArr[i].arr = new byte[20];
					j = 0;
					for (int br = 0; br < 4; br++)//для видимости текущего состояния
					{
						for (k = 0; k < 5; k++)
						{
							if (this.userTableArr[i].arr[br,k] != 0)
							{
								directionsArr[i].arr[j] = TOtherFunc.GetSerialNumFromAppNum_Kiddy(userTableArr[i].arr[br,k]);
								j++;
							}
							else
							{
								if (k < status.DirectionsTableQuantity-1 || k==0)
								{
									directionsArr[i].arr[j] = 0;
								}
								j++; break;
							}
						}

					}
					
					tmpArr = new byte[j];
					Array.Copy(directionsArr[i].arr, 0, tmpArr, 0, j);
					directionsArr[i].arr = tmpArr;
				}
			}
			
			// Работа с АТС

			/// <summary>
			/// Процедура записи встроенных таблиц в АТС
			/// </summary>
			public void WriteATS()
			{
				// Encodes, then writes each trimmed table with command [SET_DIRECTIONS_TABLE,
				// index]; the packet length is the trimmed length.
				byte[] commandArr = new byte[2];

				this.DeshiferToATS();

				// Пишем комманду записи встроенных таблиц
				commandArr[0] = TCOMMAND_CONST.SET_DIRECTIONS_TABLE;
				for (byte i = 0; i < status.DirectionsTableQuantity; i++) // Всего 48 таблиц
				{
					// Пишем номер встроенной таблицы
					commandArr[1] = i;
					atsArr = directionsArr[i].arr;
					WriteTable(commandArr);
				}
			}

			/// <summary>
			/// Установка в АТС пустых направлений
			/// </summary>
			public void ClearATS()
			{
				// Zeroed 20-byte tables decode to empty grids; nothing is sent here.
				directionsArr = new TTable[status.DirectionsTableQuantity];
						for (int i = 0; i < status.DirectionsTableQuantity; i++) // Всего 48 таблиц
						{
							directionsArr[i].arr = new byte[20];
						}
				
				this.DeshiferATSArr();
			}
		} // конец класса TDirections
		#endregion

		#region Класс таблицы установок домофонов
		/// <summary>
		/// Intercom settings, one short row per intercom (status.maxDf rows). Byte 0 holds two
		/// flags, bytes 1 and 2 the day and night table numbers, and byte 3 the linked port as
		/// hardware number minus 199. A 0 in bytes 1-3 means "no value".
		/// </summary>
		public class TDf : TAbstractATSTable
		{	
			public TUserDfStruct[] userStructArr;
			public byte[,] dfArr;
			
			[StructLayout(LayoutKind.Sequential)]
			public struct TUserDfStruct
			{
				public bool allAlOpening;			// Открытие все АЛ
				public bool inCallOff;				// Запрет на входящих
				public bool openToneCoding;		// Тональное кодирование открытия
				public string dayTable;					// ТН(день)
				public string nightTable;			// ТН(ночь)
				public string linkPort;				// Привязанный к домофону кабель
				public string openingCode;
			}

			public TDf(string tName, TStatus status_, TTableChoiceForm tableChoiceForm, TATSData.TATSConfig atsConfig_) : 
				base(tName, status_, tableChoiceForm, atsConfig_)
			{
			}

			/// <summary>
			/// Процедура считывания таблицы домофонов из АТС
			/// </summary>
			public void ReadATS()
			{
				byte i;
				int k;
				byte[] dfParamArr = new byte[2];

				// Пишем комманду чтения установок домофонов
				dfParamArr[0] = TCOMMAND_CONST.GET_DF_TABLE;
			
				// Each row keeps exactly as many bytes as the reply returned; the rest stay zero.
				dfArr = new byte[status.maxDf ,256];

				for (i = 0; i < status.maxDf; i++)
				{
					// Пишем номер домофона
					dfParamArr[1] = i;
					// Возвращает длину таблицы
				
					{
						k = ReadTable(dfParamArr);
						for (int j = 0; j < k; j++)
						{
							dfArr[i,j] = atsArr[j];
						}
					}
				}

				DeshiferATSArr();
			}

			/// <summary>
			/// Процедура расшифровки считанного массива
			/// </summary>
			public void DeshiferATSArr()
			{
				try
				{
					// Decodes the rows. If any row has a day or night table above 10, the whole
					// table is reset through ClearATS, which re-enters this method with zeros, and
					// the user is warned. Other exceptions are rethrown with the method name.
					userStructArr = new TUserDfStruct[status.maxDf];
					int i;
					
					for (i = 0; i < status.maxDf; i++)
					{
						if (dfArr[i,1] > 10 | dfArr[i,2] > 10)
						{
							this.ClearATS();
							MessageBox.Show("В таблице домофонов содержится мусор. Таблица очищена, не забудьте переписать данные в АТС или файл.", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
							return;
						}
					}

					// расшифровываем данные
					for (i = 0; i < status.maxDf; i++)
					{
						// открытие всех АЛ
						userStructArr[i].allAlOpening = TOtherFunc.CheckBit(dfArr[i,0],0); 
					
						// запрет на входящих при включении режима открытия домофона
						userStructArr[i].inCallOff	= TOtherFunc.CheckBit(dfArr[i,0],1);  

						// ТН день
						if (dfArr[i,1] != 0)
						{
							userStructArr[i].dayTable		= Convert.ToString(dfArr[i,1]);
						}
						else
						{
							userStructArr[i].dayTable = "Нет значения";
						}

						// ТН ночь
						if (dfArr[i,2] != 0)
						{
							userStructArr[i].nightTable   = Convert.ToString(dfArr[i,2]);
						}
						else
						{
							userStructArr[i].nightTable = "Нет значения";
						}	
						
						// Привязанный кабель
						if (dfArr[i,3] != 0)
						{
							// Byte 3 is the port offset plus one; for example, 3 gives "202".
							userStructArr[i].linkPort = Convert.ToString(dfArr[i,3] + 200 - 1);
						}
						else
						{
							userStructArr[i].linkPort = "Нет значения";
						}
					}
				}
				catch (Exception e)
				{
					throw new Exception("-- Произошла ошибка в ф-ции TDf.DeshiferATSArr: " + e.Message + " --");
				}
			}
			
			/// <summary>
			/// Процедура декодирует данные пользовательской таблицы домофонов в АТС-формат
			/// </summary>
			public byte DeshiferToATS(int i) 
			{

				// Encodes intercom i into a 4-byte atsArr, ready for WriteTable, and returns that
				// length. The table numbers must parse as bytes, and the port text must be from
				// 199 to 255 so the result fits a byte.
				atsArr = new byte[4];

				if (userStructArr[i].allAlOpening)
				{
					TOtherFunc.SetBit(ref atsArr[0],0);
				}
				else
				{
					TOtherFunc.ClearBit(ref atsArr[0],0);
				}

				if (userStructArr[i].inCallOff)
				{
					TOtherFunc.SetBit(ref atsArr[0],1);
				}
				else
				{
					TOtherFunc.ClearBit(ref atsArr[0],1);
				}

				// ТН(день)
				if (userStructArr[i].dayTable != "Нет значения")
				{
					atsArr[1] = Convert.ToByte(Convert.ToByte(userStructArr[i].dayTable));
				}
				else
				{
					atsArr[1] = 0;
				}

				// ТН(ночь)
				if (userStructArr[i].nightTable != "Нет значения")
				{
					atsArr[2] = Convert.ToByte(Convert.ToByte(userStructArr[i].nightTable));
				}
				else
				{
					atsArr[2] = 0;
				}

				// Привязанный кабель
				if (userStructArr[i].linkPort != "Нет значения")
				{
					atsArr[3] = Convert.ToByte(Convert.ToByte(userStructArr[i].linkPort) - 200 + 1);
				}
				else
				{
					atsArr[3] = 0;
				}
			
				return (byte)atsArr.Length;
			}

			/// <summary>
			/// Процедура записи всех таблиц данных в АТС из пользовательской таблицы
			/// </summary>
			public void WriteATS()
			{
				byte[] commandArr = new byte[2];

				// Пишем комманду записи установок домофонов в АТС
				commandArr[0] = TCOMMAND_CONST.SET_DF_TABLE;
				// Each intercom is encoded and sent on its own, with command [SET_DF_TABLE,
				// index].
				for (byte i = 0; i < status.maxDf; i++)
				{

					DeshiferToATS(i);
					commandArr[1] = i;
					WriteTable(commandArr);
				}
			}

			/// <summary>
			/// Указывает, занят ли указанный порт
			/// </summary>
			/// <param name="appNum_">Аппаратный номер проверяемого порта</param>
			public bool PortIsBusy(string appNum_)
			{
				// True when any intercom is linked to that port; the "no value" marker itself is
				// never reported busy.
				if (userStructArr != null)
				{
					for (int i = 0; i < userStructArr.Length; i++)
					{
						if (appNum_ != "Нет значения")
						{
							if (userStructArr[i].linkPort == appNum_)
							{
								return true;
							}
						}
					}
				}
				return false;
			}

			/// <summary>
			/// Устанавливает в АТС пустые(неактивизированные) домофоны
			/// </summary>
			public void ClearATS()
			{
				// Zeroed rows decode to both flags off and "no value" in all three text fields.
				this.dfArr = new byte[this.status.maxDf, 256];
				this.DeshiferATSArr();
			}
			
		} // конец класса TDf
		#endregion
		
		#region Класс таблицы установок ГГС
		/// <summary>
		/// Settings per GGS unit (status.maxGGS units): byte 0 is the linked port as hardware
		/// number minus 199, and bit 0 of byte 1 is the auto-off flag.
		/// </summary>
		public class TGGS : TAbstractATSTable
		{
			public TUserGGSStruct[] userStructArr;
			public byte[,] ggsArr;

			[StructLayout(LayoutKind.Sequential)]
			public struct TUserGGSStruct
			{
				public bool autoOff;				// Автовыключение
				public string linkPort;			// Привязанный к ГГС кабель
			}

			public TGGS(string tName, TStatus status_, TTableChoiceForm tableChoiceForm, TATSData.TATSConfig atsConfig_) : 
				base(tName, status_, tableChoiceForm, atsConfig_)
			{
			}
				
			/// <summary>
			/// Процедура считывания таблицы ГГС из АТС
			/// </summary>
			public void ReadATS()
			{
				byte i;
				int k;
				byte[] ggsParamArr = new byte[2];

				// Пишем комманду чтения установок таблиц ГГС
				ggsParamArr[0] = TCOMMAND_CONST.GET_GGS_TABLE;
			
				// Reads each unit with [GET_GGS_TABLE, index], copying as many bytes as were
				// returned.
				ggsArr = new byte[status.maxGGS, 256];

				for (i = 0; i < status.maxGGS; i++)
				{
					// Пишем номер ГГС
					ggsParamArr[1] = i;
					k = ReadTable(ggsParamArr);
					for (int j = 0; j < k; j++)
					{
						ggsArr[i,j] = atsArr[j];
					}
				}
				DeshiferATSArr();
			}

			/// <summary>
			/// Дешифровка считанной таблицы и расположение ее в пользовательском формате
			/// </summary>
			public void DeshiferATSArr()
			{
				// Only ports 202 and 203, i.e. byte 0 values 3 and 4, are accepted as links. Zero
				// and every other value decode to "no value".
				userStructArr = new TUserGGSStruct[status.maxGGS];
				for (int i = 0; i < status.maxGGS; i++)
				{	
					if (ggsArr[i,0] == 0)
					{
						userStructArr[i].linkPort = "";
					}
					else
					{
						userStructArr[i].linkPort = Convert.ToString(200 + ggsArr[i,0] - 1);
					}
					if (userStructArr[i].linkPort != "202" & userStructArr[i].linkPort != "203")
					{
						userStructArr[i].linkPort = "Нет значения";
					}
					
					// Автовыключение
					userStructArr[i].autoOff = TOtherFunc.CheckBit(ggsArr[i,1],0);
				}
			}


			/// <summary>
			/// Процедура расшифровки содержимого пользовательской таблицы данных ГГС в формате файла
			/// </summary>
			public byte DeshiferToATS(int i) 
			{
				// Encodes unit i into 2 bytes and returns that length; the port text must parse as
				// an integer.
				atsArr = new byte[2];

				// привязанный кабель
				if (userStructArr[i].linkPort != "Нет значения")
				{
					atsArr[0] = Convert.ToByte(Convert.ToInt32(userStructArr[i].linkPort) - 200 + 1);
				}
				else
				{
					atsArr[0] = 0;
				}

				// автовыктючение
				if (userStructArr[i].autoOff)
				{
					TOtherFunc.SetBit(ref atsArr[1],0);									
				}
				else
				{
					TOtherFunc.ClearBit(ref atsArr[1],0);
				}

				return (byte)atsArr.Length;
			}
			

			/// <summary>
			/// Процедура записи таблицы ГГС в АТС
			/// </summary>
			public void WriteATS()
			{
				byte[] commandArr = new byte[2];

				// Пишем комманду записи установок ГГС в АТС
				commandArr[0] = TCOMMAND_CONST.SET_GGS_TABLE;
				// Each unit is encoded and written separately with [SET_GGS_TABLE, index].
				for (byte i = 0; i < this.status.maxGGS; i++)
				{
					this.DeshiferToATS(i);
					commandArr[1] = i;
					this.WriteTable (commandArr);
				}
			}

			/// <summary>
			/// Указывает, занят ли указанный порт
			/// </summary>
			/// <param name="appNum_">Аппаратный номер проверяемого порта</param>
			public bool PortIsBusy(string appNum_)
			{
				// Same check as TDf.PortIsBusy, made against the GGS links.
				if (this.userStructArr != null)
				{
					for (int i = 0; i < this.userStructArr.Length; i++)
					{
						if (appNum_ != "Нет значения")
						{
							if (this.userStructArr[i].linkPort == appNum_)
							{
								return true;
							}
						}
					}
				}
				return false;
			}

			/// <summary>
			/// Устанавливает в АТС пустые ГГС
			/// </summary>
			public void ClearATS()
			{
				// Zeroed rows decode to "no value" with auto-off cleared.
				ggsArr = new byte[this.status.maxGGS, 256];
				this.DeshiferATSArr();
			}
		} // конец класса TGGS
		#endregion

		#region Класс таблицы переадресации
		/// <summary>
		/// Call forwarding per line: one array indexed by hardware number minus 200, where each
		/// byte is the target line's offset. A byte equal to its own index means no forwarding.
		/// </summary>
		public class TRedirect : TAbstractATSTable
		{
			public TUserStruct[] userStructArr;

			[StructLayout(LayoutKind.Sequential)]
			public struct TUserStruct
			{
				public int appNum;	// Аппаратный номер
				public string redirectNum; // Переадресация
			}
			
			public TRedirect(string tName, TStatus status_, TTableChoiceForm tableChoiceForm, TATSData.TATSConfig atsConfig_) : 
				base(tName, status_,tableChoiceForm, atsConfig_)
			{
			}

			/// <summary>
			/// Процедура считывания таблицы переадресаций из АТС
			/// </summary>
			public void ReadATS()
			{
				try
				{
					byte[] commandArr = new byte[2];
					commandArr[0] = TCOMMAND_CONST.GET_REDIRECT_TABLE_1;
					commandArr[1] = TCOMMAND_CONST.GET_REDIRECT_TABLE_2;
					// Reads the whole table with one two-byte command and copies it into a
					// zero-filled 256-byte buffer before decoding.
					int lenAtsArr = ReadTable(commandArr);
					
					byte[] tmpArr = new byte[256];
					Array.Copy(atsArr, 0, tmpArr, 0, lenAtsArr);
					atsArr = tmpArr;
			
					DeshiferATSArr();
				}
				catch (Exception e)
				{
					throw new Exception(" Чтение таблицы переадресаций - " + e.Message);
				}
			}

			/// <summary>
			/// Процедура дешифрует содержимое таблицы переадресаций из АТС в пользовательский формат
			/// </summary>
			public void DeshiferATSArr()
			{
				int i;
				int k = 0;

				userStructArr = new TUserStruct[atsConfig.AllALListCount];
				
				for (i = 0; i < status.alQuantity; i++)
				{
					if (atsConfig.IsReallyALAppNum(i + 200))
					{
						userStructArr[k].appNum = i+200;
						if (atsArr[i] != i)
						{
							userStructArr[k].redirectNum = Convert.ToString(200+atsArr[i]);
						}
						else
						{
							userStructArr[k].redirectNum = "";
						}
						k++;
                    
						if (k > userStructArr.Length)
						{
							MessageBox.Show("Индекс userStructArr превышен при расшифровке станционных данных(переадресация).", "Непонятная ситуация.");
						}
					}
				}
			}
			
			/// <summary>
			///  Процедура дешифрации пользовательской таблицы переадресаций в АТС-формат
			/// </summary>
			public void DeshiferToATS()
			{
				// Starts from the identity map of length status.alQuantity, i.e. no forwarding,
				// then overwrites entries for configured lines. A target text must be from 200 to
				// 455 to fit a byte.
				atsArr = new byte[status.alQuantity];

				for (byte i = 0; i < atsArr.Length; i++)
				{
					atsArr[i] = i;	
				}

				for (int i = 0; i < userStructArr.Length; i++)
				{
					if (atsConfig.IsReallyALAppNum(userStructArr[i].appNum))
					{
						int a;
						a = userStructArr[i].appNum - 200;
						if (userStructArr[i].redirectNum == "")
						{
							atsArr[a] = Convert.ToByte(a);
						}
						else
						{
							atsArr[a] = Convert.ToByte(Convert.ToInt32(userStructArr[i].redirectNum)-200);
						}
					}
				}
			}

			/// <summary>
			/// Процедура записи таблицы переадресаций в АТС
			/// </summary>
			public void WriteATS()
			{
				// Encodes, then writes the whole table in one packet.
				DeshiferToATS();

				byte[] commandArr = new byte[2];
				commandArr[0] = TCOMMAND_CONST.SET_REDIRECT_TABLE_1;
				commandArr[1] = TCOMMAND_CONST.SET_REDIRECT_TABLE_2; 
				WriteTable(commandArr);
			}

			/// <summary>
			/// Установка в АТС пустые станционные установки в таблицу переадресаций
			/// </summary>
			public void ClearATS()
			{
				// The identity image decodes to no forwarding for every line; nothing is sent
				// here.
				atsArr = new byte[status.alQuantity];

				for (byte i = 0; i < atsArr.Length; i++)
				{
					atsArr[i] = i;
				}
				
				DeshiferATSArr();
			}
		} // конец класса TRedirect
		#endregion

		#region Класс таблицы Flash
		/// <summary>
		/// Per-line flash values kept as raw bytes only, one per line, with no user-format
		/// decoding.
		/// </summary>
		public class TFlash : TAbstractATSTable
		{
			public TFlash(string tName, TStatus status_, TTableChoiceForm tableChoiceForm, TATSData.TATSConfig atsConfig_) : 
				base(tName, status_, tableChoiceForm, atsConfig_)
			{
			}

			/// <summary>
			/// Процедура считывания данных из АТС
			/// </summary>
			public void ReadATS()
			{
				byte[] commandArr = new byte[2];
				commandArr[0] = TCOMMAND_CONST.GET_FLASH_TABLE_1;
				commandArr[1] = TCOMMAND_CONST.GET_FLASH_TABLE_2;
				// Keeps the first status.alQuantity bytes of the reply.
				ReadTable(commandArr);
				byte[] tmpArr = new byte[status.alQuantity];
				Array.Copy(atsArr, 0, tmpArr, 0, status.alQuantity);
				atsArr = new byte[status.alQuantity];
				Array.Copy(tmpArr, 0, atsArr, 0, status.alQuantity);
			}

			/// <summary>
			///  Процедура дешифровки  флэш файла в АТС-формат
			/// </summary>
			public byte[] DeshiferToATS()
			{
				// Returns atsArr's length as two bytes and leaves atsArr unchanged.
				byte[] tmpArr = TOtherFunc.Get2ByteFromWord(Convert.ToUInt16(atsArr.Length));
				return tmpArr; 
			}

			/// <summary>
			/// Процедура записи таблицы в АТС
			/// </summary>
			public void WriteATS()
			{
				// An empty array is not sent.
				if (atsArr.Length > 0)
				{
					byte[] commandArr = new byte[2];

					commandArr[0] = TCOMMAND_CONST.SET_FLASH_TABLE_1;
					commandArr[1] = TCOMMAND_CONST.SET_FLASH_TABLE_2;
					WriteTable(commandArr);
				}
			}

			/// <summary>
			/// Установка в АТС пустые данные таблицы flash установок
			/// </summary>
			public void ClearATS()
			{
				// Every line gets the fixed value 50; nothing is sent here.
				atsArr = new byte[status.alQuantity];
				for (int i = 0; i < atsArr.Length; i++)
				{
					atsArr[i] = 50;
				}
			}
		} // конец класса TFlash
		#endregion
		
		#region Класс таблицы программных номеров
		/// <summary>
		/// Program numbers: two bytes per line at offset (hardware number − 200) × 2, each holding
		/// up to four hex nibbles with "A" for digit 0. Decoded numbers go onto the TPort objects
		/// in atsConfig, prefixed with "1".
		/// </summary>
		public class TPrgNum : TAbstractATSTable
		{		
			public string[] userPrgNumArr;   // Динамический массив, индексированный по аппаратным номерам

			public TPrgNum(string tName, TStatus status_,TTableChoiceForm tableChoiceForm, TATSData.TATSConfig atsConfig_) : 
				base(tName, status_,tableChoiceForm, atsConfig_)
			{
			}

			/// <summary>
			/// Процедура считывания таблицы программных номеров из АТС
			/// </summary>
			public void ReadATS()
			{
				byte[] commandArr = new byte[2];
				commandArr[0] = TCOMMAND_CONST.GET_PRG_NUM_TABLE1_1;
				commandArr[1] = TCOMMAND_CONST.GET_PRG_NUM_TABLE1_2;
				int lenAtsArr = ReadTable(commandArr);
				DeshiferATSArr(lenAtsArr);
			}

			/// <summary>
			/// Функция работает со считанным массивом и декодирует данные в пользовательский формат
			/// </summary>
			/// <param name="len_">Длина массива</param>
			public void DeshiferATSArr(int len_)
			{
				byte[] tmpStr = new byte[2];
				// Reset to one empty string per port in allPortQuantity.
				userPrgNumArr = new string[atsConfig.allPortQuantity];
				int j = 0;
				for (j = 0; j < userPrgNumArr.Length; j++)
				{
					userPrgNumArr[j] = "";
				}
				
				int i = 0, k;
				
				// An odd length gets one extra zero byte so the data ends on a whole pair; this
				// writes into atsArr, which has room when it came from ReadTable.
				if ((len_ % 2) != 0)
				{
					atsArr[len_] = 0;
					len_++;
				}

				tmpStr = new byte[status.alQuantity * 2];
				
				// Bytes beyond two per line are dropped, and a short reply leaves the remaining
				// pairs zero.
				if (len_ > tmpStr.Length)
				{
					len_ = tmpStr.Length;
				}

				// Перекопируем в массив нужной длины
				Array.Copy(atsArr, 0, tmpStr, 0, len_);
				atsArr = tmpStr;
				
				// Декодируем считанные данные в пользовательский массив
				i = 0;
				string outStr;
				bool error=true;

				for (j = 0; j < status.alQuantity * 2; j += 2)
				{
					if (atsArr[j] != 0)
					{
						tmpStr[0] = atsArr[j];
						tmpStr[1] = atsArr[j+1];
      
						outStr = TOtherFunc.HexDecToAnsi(tmpStr, 2, true);
						for (k = 0; k < outStr.Length; k++)
						{
							if (Char.IsDigit(outStr[k]) == false)
							{
								error=false;
							}
						}
						atsConfig.SetPrgNumForAppNum(200 + i,"1" + outStr);
					}
					else
					{
						atsConfig.SetPrgNumForAppNum(200 + i,"");
					}
					i++;
				}

				if (!error)
				{
					MessageBox.Show("В программных номерах содержатся подозрительные экземпляры. Проверьте и не забудьте перезаписать данные в АТС или файле после исправлений.", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
			
			/// <summary>
			///  Функция дешифрует пользовательскую таблицу программных номеров в АТС-формат 
			/// </summary>
			public byte[] DeshiferToATS()
			{
				// Encodes from the first allALQuantity ports of allALList; ports with fewer than
				// two characters are left as zero. The first character is dropped, "0" becomes
				// "A", and the rest is parsed as a hex word. Example: "1205" becomes "2A5", i.e.
				// 0x02A5, stored at offset (hardware number − 200) × 2. More than four remaining
				// digits, or a non-hex character, throws. Returns atsArr's length as two bytes.
				atsArr = new byte[status.alQuantity*2];
				TPort tmpPort;
				int i = 0;
				int n;
				ushort e;
				string str1;
				byte[] tmpStr;

				while (i < atsConfig.allALQuantity)
				{	
					// выбираем из массива
					tmpPort = (TPort)atsConfig.allALList[i];
					if (tmpPort.prgNum.Length > 1)
					{
						// удаляем первую "1"
						str1 = tmpPort.prgNum;
						str1 = str1.Remove(0,1);

						// расчитываем байт для записи, так как имеем дело только с аналоговыми линиями,
						// то машем лапкой на смещения и т.п.
						n = (tmpPort.appNum - 200) * 2;

						// кодируем 
						str1 = str1.Replace("0","A");
						try
						{
							e = ushort.Parse(str1, System.Globalization.NumberStyles.AllowHexSpecifier);
						}
						catch (Exception exx)
						{
							throw new Exception("-- В ф-ции TPrgNum.DeshiferToATS произошла ошибка: " + exx.Message + " текущий программный номер (без первой 1) = " + str1 + " --");
						}
		
						// декомпозицируем в массив
						Array.Copy(TOtherFunc.Get2ByteFromWord(e), 0, atsArr, n, 2);
					}
					i++;
				}
				tmpStr = TOtherFunc.Get2ByteFromWord(Convert.ToUInt16(atsArr.Length));
				return tmpStr;
			}

			/// <summary>
			/// Процедура записи таблицы программных номеров в АТС
			/// </summary>
			public void WriteATS()
			{
				// Encodes into atsArr and sends the whole table in one packet.
				this.DeshiferToATS();

				byte[] commandArr = new byte[2];
				commandArr[0] = TCOMMAND_CONST.SET_PRG_NUM_TABLE1_1;
				commandArr[1] = TCOMMAND_CONST.SET_PRG_NUM_TABLE1_2;
				WriteTable(commandArr);
			}

			/// <summary>
			/// Устанавливает в АТС пустые программные номера
			/// </summary>
			public void ClearATS()
			{
				// An empty image decodes to an empty program number on every line; nothing is sent
				// here.
				atsArr = new byte[0];
				this.DeshiferATSArr(0);
			}
		}
		#endregion

		#region Класс таблицы общей записной книжки
		/// <summary>
		/// Common phone book: 30 entries in three sections of ten, each section read and written as
		/// its own packet. An entry is a run of nibble-coded bytes ended by a zero; an 8-byte entry
		/// has no terminator, and a lone zero is an empty entry.
		/// </summary>
		public class TGlobExtNum : TAbstractATSTable
		{
			/// <summary>
			/// Thirty flags, initialised to false by the constructor.
			/// </summary>
			public bool[] long_num;
			public byte[] atsArr1;        // Дополнительный массив, байты не очищаются
			public byte[] atsArr2;        // Дополнительный массив, байты не очищаются
			public byte[] atsArr0;        // Дополнительный массив, байты не очищаются
			public string[] userExtNumArr;  // Пользовательский массив
			public TGlobExtNum(string tName, TStatus status, TTableChoiceForm tableChoiceForm, TATSData.TATSConfig atsConfig_) : 
							base(tName, status, tableChoiceForm, atsConfig_)
			{
				long_num = new bool[30];
				for (int i = 0; i < 30; i++)
				{
					long_num[i] = false;
				}
			}

			/// <summary>
			/// Процедура декодирует данные в пользовательском формате
			/// </summary>
			public void DeshiferToUser(byte[] sourceArr, int userArrIndex)
			{
				// Parses sourceArr into consecutive entries starting at userArrIndex, converting
				// each run with HexDecToAnsi. The k++/k-- pairs make the outer loop's own k++ land
				// on the first byte of the next entry. A section must hold no more than ten
				// entries, or they spill into the next section's slots.
				byte[] tmpStr = new byte[32];
				int i = 0; 
				int j = userArrIndex;

				if (sourceArr.Length > 0)
				{
					for (int k = 0; k < sourceArr.Length; k++)
					{
						tmpStr[i] = sourceArr[k];
						i++;
						k++;           
						// A first byte of 0 is an empty entry and takes one byte.
						if (tmpStr[i-1] == 0)
						{
							userExtNumArr[j] = TOtherFunc.HexDecToAnsi(tmpStr, i, false);
							j++;
							k--;
							i = 0;
						}
						else
						{
							// Copies bytes until a zero terminator, the end of the data, or eight
							// bytes in all; a terminator is then consumed by the outer loop's
							// increment.
							do
							{
								if (k == sourceArr.Length)
								{
									userExtNumArr[j] = TOtherFunc.HexDecToAnsi(tmpStr, i, false);
									j++;
									i = 0;
									break;
								}
								if (sourceArr[k] != 0)
								{
									tmpStr[i] = sourceArr[k];
									k++;
									i++;
								}
								else
								{
									userExtNumArr[j] = TOtherFunc.HexDecToAnsi(tmpStr, i, false);
									j++;
									i = 0;
									break;
								}

							} while (i < 8);
							// Eight bytes were reached without a terminator, so k steps back and
							// the outer increment lands on the next entry's first byte.
							if (i > 0)
							{
								k--;
								userExtNumArr[j] = TOtherFunc.HexDecToAnsi(tmpStr, i, false);
								j++;
								i = 0;
							}
						}
					}
				}
			}

			/// <summary>
			/// Процедура считывания таблицы из АТС
			/// </summary>
			public void ReadATS()
			{
				byte[] commandArr = new byte[1];
				int lenAtsArr;

				// Reads the three sections with single-byte commands, keeping exactly the returned
				// bytes of each, then decodes them into slots 0, 10 and 20.
				commandArr[0] = TCOMMAND_CONST.GET_GLOB_EXT_NUM0;
				lenAtsArr = ReadTable(commandArr);
				atsArr0 = new byte[lenAtsArr];
				Array.Copy(atsArr, 0, atsArr0, 0, lenAtsArr);

				commandArr[0] = TCOMMAND_CONST.GET_GLOB_EXT_NUM1;
				lenAtsArr = ReadTable(commandArr);
				atsArr1 = new byte[lenAtsArr];
				Array.Copy(atsArr, 0, atsArr1, 0, lenAtsArr);
		
				commandArr[0] = TCOMMAND_CONST.GET_GLOB_EXT_NUM2;
				lenAtsArr = ReadTable(commandArr);
				atsArr2 = new byte[lenAtsArr];
				Array.Copy(atsArr, 0, atsArr2, 0, lenAtsArr);

				userExtNumArr = new string[30];
				DeshiferToUser(atsArr0, 0);
				DeshiferToUser(atsArr1, 10);
				DeshiferToUser(atsArr2, 20);
			}

			/// <summary>
			/// Процедура декодирования таблицы в АТС-формат
			/// </summary>
			/// <param name="sectionNum">Номер секции</param>
			public void DeshiferToATS(int sectionNum)
			{
				// Encodes entries sectionNum × 10 to sectionNum × 10 + 9 into a byte list stored
				// in atsArr0, atsArr1 or atsArr2; other section numbers build the list but store
				// nothing.
				string tmpStr;

				int i;
				
				System.Collections.ArrayList list1 = new ArrayList();

				for (i = sectionNum*10; i < sectionNum * 10 + 10; i++)
				{
					tmpStr = userExtNumArr[i];
					if (tmpStr != null)
					{
						if (tmpStr.Length > 0)
						{
							// Symbols map to nibbles: "*" to B, "#" to C, "P" to D, "A" to E and
							// "T" to F (either case), then "0" becomes "A". The zero swap comes
							// last so its A's are not remapped to E.
							tmpStr = tmpStr.Replace("*","B");
							tmpStr = tmpStr.Replace("#","C");
							tmpStr = tmpStr.Replace("P","D");
							tmpStr = tmpStr.Replace("p","D");
							tmpStr = tmpStr.Replace("A","E");
							tmpStr = tmpStr.Replace("a","E");
							tmpStr = tmpStr.Replace("T","F");
							tmpStr = tmpStr.Replace("t","F");
							tmpStr = tmpStr.Replace("0","A");
						}
					}
					else
					{
						tmpStr = "";
					}

					// Null or empty entries become one zero byte. Other entries are padded to even
					// length with a 0 nibble and get a zero terminator when shorter than eight
					// bytes. Example: "*12" becomes "B120", i.e. bytes 0xB1, 0x20 and then 0.
					if (tmpStr == "")
					{
						list1.Add((Byte)0);
					}
					else
					{
						if ((tmpStr.Length % 2) != 0)
						{
							tmpStr += "0";
						}

						for (int k = 0; k < tmpStr.Length; k += 2)
						{
							string tmp;
							tmp = tmpStr.Substring(k,2);
							list1.Add(byte.Parse(tmp,System.Globalization.NumberStyles.HexNumber));
						}

						if (tmpStr.Length/2 < 8)
						{
							list1.Add((Byte)0);
						}
					}
				}
				
				if (sectionNum == 0)
				{
					atsArr0 = (byte[])list1.ToArray(typeof(byte));
				}
				if (sectionNum == 1)
				{
					atsArr1 = (byte[])list1.ToArray(typeof(byte));
				}
				if (sectionNum == 2)
				{
					atsArr2 = (byte[])list1.ToArray(typeof(byte));
				}
			}

			/// <summary>
			/// Подготовка всех секций таблицы и запись в АТС 
			/// </summary>
			public void WriteATS()
			{
				// All three sections are encoded before any packet goes out. The three writes then
				// reuse atsArr one section at a time, each adding a progress tick.
				DeshiferToATS(0);
				DeshiferToATS(1);
				DeshiferToATS(2);

				byte[] commandArr = new byte[1];

				commandArr[0] = TCOMMAND_CONST.SET_GLOB_EXT_NUM0;
				atsArr = atsArr0;
				WriteTable(commandArr);
		
				commandArr[0] = TCOMMAND_CONST.SET_GLOB_EXT_NUM1;
				atsArr = atsArr1;
				WriteTable(commandArr);
		
				commandArr[0] = TCOMMAND_CONST.SET_GLOB_EXT_NUM2;
				atsArr = atsArr2;
				WriteTable(commandArr);
			}

			/// <summary>
			/// Устанавливает в АТС пустые общие номера
			/// </summary>
			public void ClearATS()
			{
				// Empty sections decode to nothing, so every entry becomes null, which
				// DeshiferToATS treats as empty; nothing is sent here.
				this.atsArr0 = new byte[0];
				this.atsArr1 = new byte[0];
				this.atsArr2 = new byte[0];
				
				this.userExtNumArr = new string[30];
				this.DeshiferToUser(this.atsArr0, 0);
				this.DeshiferToUser(this.atsArr1, 10);
				this.DeshiferToUser(this.atsArr2, 20);
			}
		} // конец класса TGlobExtNum
		#endregion

		#region Класс таблицы групповых записных книжек
		/// <summary>
		/// Phone books for ten groups, 20 entries each in two sections. Section 0 of group g is
		/// addressed as g and section 1 as g + 32; the byte format is the same as the common phone
		/// book's.
		/// </summary>
		public class TGroupExtNum : TAbstractATSTable
		{
			public TGroupExtNums[] userStructArr;
			public string[,] userExtNumArr;
			public bool[,] long_num;

			[StructLayout(LayoutKind.Sequential)]
			public struct TGroupExtNums
			{
				public byte[] Sect0;
				public byte[] Sect1;
			}

			
			public TGroupExtNum(string tName, TStatus status, TTableChoiceForm tableChoiceForm, TATSData.TATSConfig atsConfig_) : 
										base(tName, status, tableChoiceForm, atsConfig_)
			{
				// Room for 20 raw section pairs; the read and write loops address indices 0-9.
				this.userStructArr = new TGroupExtNums[20];
				this.long_num = new bool[10,20];
			}
			
			/// <summary>
			/// Декодирует Sect1 или Sect2 в пользовательский формат
			/// </summary>
			/// <param name="sourceArr">Расшифровываемый массив</param>
			/// <param name="groupNum">Номер группы</param>
			/// <param name="userArrIndex">Начальный индекс в пользовательском массиве</param>
			protected void DeshiferToUser(byte[] sourceArr, int groupNum, int userArrIndex)
			{
				// Same entry parser as TGlobExtNum.DeshiferToUser, writing into row groupNum of
				// userExtNumArr from userArrIndex on; each section must hold at most ten entries.
				byte[] tmpStr_=new byte[32];
				int i=0; 
				int j=userArrIndex;

				if (sourceArr.Length > 0)
				{
					for (int k = 0; k < sourceArr.Length; k++)
					{
						tmpStr_[i] = sourceArr[k];
						i++;
						k++;           
						if (tmpStr_[i-1] == 0)
						{
							this.userExtNumArr[groupNum, j] = TOtherFunc.HexDecToAnsi(tmpStr_, i, false);
							j++;
							k--;
							i = 0;
						}
						else
						{
							do
							{
								if (k == sourceArr.Length)
								{
									this.userExtNumArr[groupNum, j] = TOtherFunc.HexDecToAnsi(tmpStr_, i,false);
									j++;
									i=0;
									break;                            
								}
								if (sourceArr[k] != 0)
								{
									tmpStr_[i] = sourceArr[k];
									k++;
									i++;
								}
								else
								{
									this.userExtNumArr[groupNum, j] = TOtherFunc.HexDecToAnsi(tmpStr_, i, false);
									j++;
									i=0;
									break;
								}

							} while (i < 8);
							if (i > 0)
							{
								k--;
								this.userExtNumArr[groupNum, j] = TOtherFunc.HexDecToAnsi(tmpStr_, i, false);
								j++;
								i=0;
							}
						}
					}
				}
			}

			/// <summary>
			/// Процедура считывания таблицы из АТС
			/// </summary>
			public void ReadATS()
			{
				byte[] commandArr = new byte[2];
				int lenAtsArr;

				commandArr[0] = TCOMMAND_CONST.GET_GROUP_EXT_NUM_TABLE;

				// Цикл по Групповым записным книжкам

				for (byte i = 0; i < 10; i++)
				{
					// For each group, section 0 uses second command byte g and section 1 uses g +
					// 32; each keeps exactly the returned bytes.
					commandArr[1] = i;
					lenAtsArr = this.ReadTable(commandArr);
					this.userStructArr[i].Sect0 = new byte[lenAtsArr];
					Array.Copy(atsArr, 0, this.userStructArr[i].Sect0, 0, lenAtsArr);

					commandArr[1] = (byte)(i + 32);
					lenAtsArr = this.ReadTable(commandArr);
					this.userStructArr[i].Sect1 = new byte[lenAtsArr];
					Array.Copy(atsArr, 0, this.userStructArr[i].Sect1, 0, lenAtsArr);
				}

				this.DeshiferATSArr();
			}

			/// <summary>
			/// Процедура дешифровки считанной таблицы в пользовательский формат
			/// </summary>
			public void DeshiferATSArr()
			{
				// userExtNumArr is recreated, so entries not found in the raw sections are null.
				this.userExtNumArr = new string[10,20];
				for (int i = 0; i < 10; i++)
				{
					this.DeshiferToUser(this.userStructArr[i].Sect0, i, 0);
					this.DeshiferToUser(this.userStructArr[i].Sect1, i, 10);
				}
			}

			/// <summary>
			/// Процедура декодирует таблицу в АТС-формат
			/// </summary>
			/// <param name="nGroup">номер группы (от 0 до 9)</param>
			/// <param name="sectionNum">Номер секции</param>
			public void DeshiferToATS(int nGroup, int sectionNum)
			{
				// Encodes one section of one group into atsArr with the same nibble mapping and
				// terminator rule as the common phone book, so each result must be sent before the
				// next section is encoded.
				int i, j;
				string tmpStr, tmpStr1;

				System.Collections.ArrayList list1 = new ArrayList();

				for (i = sectionNum * 10; i < sectionNum * 10 + 10; i++)
				{
					tmpStr = this.userExtNumArr[nGroup, i];
					if (tmpStr == null)
					{
						tmpStr = "";
					}
					if (tmpStr.Length > 0)
					{
						tmpStr = tmpStr.Replace("*","B");
						tmpStr = tmpStr.Replace("#","C");
						tmpStr = tmpStr.Replace("P","D");
						tmpStr = tmpStr.Replace("p","D");
						tmpStr = tmpStr.Replace("A","E");
						tmpStr = tmpStr.Replace("a","E");
						tmpStr = tmpStr.Replace("T","F");
						tmpStr = tmpStr.Replace("t","F");
						tmpStr = tmpStr.Replace("0","A");
					}
					if (tmpStr == "")
					{
						list1.Add((Byte)0);
					}
					else
					{
						if ((tmpStr.Length % 2) != 0)
						{
							tmpStr += "0";
						}
						
						for (j = 0; j < tmpStr.Length; j += 2)
						{
							tmpStr1 = tmpStr.Substring(j,2);
							list1.Add(byte.Parse(tmpStr1,System.Globalization.NumberStyles.HexNumber));
						}
						
						if (tmpStr.Length/2 < 8)
						{
							list1.Add((Byte)0);
						}
					}
				}
				this.atsArr = (byte[])list1.ToArray(typeof(byte));
			}

			/// <summary>
			/// Пишет в АТС все секции для всех таблиц
			/// </summary>
			public void WriteATS()
			{
				byte[] commandArr = new byte[2];

				// Encodes and writes each section at once, because DeshiferToATS reuses atsArr:
				// section 0 of group g goes with [SET_GROUP_EXT_NUM_TABLE, g], then section 1 with
				// g + 32.
				commandArr[0] = TCOMMAND_CONST.SET_GROUP_EXT_NUM_TABLE;

				for (byte i = 0; i < 10; i++)
				{
					this.DeshiferToATS(i, 0);
					commandArr[1] = i;
					this.WriteTable(commandArr);

					this.DeshiferToATS(i, 1);
					commandArr[1] = (byte)(i + 32);
					this.WriteTable(commandArr);

				}
			}

			/// <summary>
			/// Устанавливает в АТС пустые групповые записные книжки
			/// </summary>
			public void ClearATS()
			{
				// Empty sections decode to all-null entries; nothing is sent here.
				for (int i = 0; i < 10; i++)
				{
					this.userStructArr[i].Sect0 = new byte[0];
					this.userStructArr[i].Sect1 = new byte[0];
				}
				this.DeshiferATSArr();
			}
		} // конец класса TGroupExtNum
		#endregion

		#region Класс таблицы белых и черного списка
		/// <summary>
		/// White and black lists: 60 entries in one packet, each up to 4 bytes (8 nibbles) and
		/// ended by a zero unless full.
		/// </summary>
		public class TBWList : TAbstractATSTable
		{
			public string[] userArr;

			public TBWList(string tName, TStatus status, TTableChoiceForm tableChoiceForm, TATSData.TATSConfig atsConfig_) : 
								base(tName, status,tableChoiceForm, atsConfig_)
			{
			}
		
			/// <summary>
			/// Процедура считывания таблицы из АТС
			/// </summary>
			public void ReadATS()
			{
				byte[] commandArr = new byte[2];
				int lenAtsArr;

				commandArr[0] = TCOMMAND_CONST.GET_BW_EXT_NUM1;
				commandArr[1] = TCOMMAND_CONST.GET_BW_EXT_NUM2;
				lenAtsArr = ReadTable(commandArr);
				DeshiferATSArr(lenAtsArr);
			}

			/// <summary>
			/// Процедура дешифровки считанной таблицы в пользовательский формат
			/// </summary>
			/// <param name="len_">Длина считанного массива atsArr</param>
			public void DeshiferATSArr(int len_)
			{
				// Same parser as the phone books, but with a four-byte entry limit and 60 slots.
				// It reads atsArr up to len_, and more than 60 entries would overflow userArr.
				userArr = new string[60];

				byte[] tmpStr_ = new byte[8];
				int i = 0; 
				int j = 0;
				
				if (len_ > 0)
				{
					for (int k = 0; k < len_; k++)
					{
						tmpStr_[i] = atsArr[k];
						i++;
						k++;           
						if (tmpStr_[i-1] == 0)
						{
							userArr[j] = TOtherFunc.HexDecToAnsi(tmpStr_, i, false);
							j++;
							k--;
							i = 0;
						}
						else
						{
							do
							{
								if (k == atsArr.Length)
								{
									userArr[j] = TOtherFunc.HexDecToAnsi(tmpStr_, i,false);
									j++;
									i=0;
									break;                            
								}
								if (atsArr[k] != 0)
								{
									tmpStr_[i] = atsArr[k];
									k++;
									i++;
								}
								else
								{
									userArr[j] = TOtherFunc.HexDecToAnsi(tmpStr_, i, false);
									j++;
									i=0;
									break;
								}

							} while (i < 4);
							if (i > 0)
							{
								k--;
								userArr[j] = TOtherFunc.HexDecToAnsi(tmpStr_, i, false);
								j++;
								i=0;
							}
						}
					}
				}
			}

			/// <summary>
			/// Процедура декодирования таблицы в АТС-формат
			/// </summary>
			public void DeshiferToATS()
			{
				// Encodes all 60 entries into one list with the phone-book nibble mapping; an
				// entry shorter than eight characters (four bytes) gets a zero terminator.
				// Example: "123" becomes "1230", i.e. bytes 0x12, 0x30 and 0.
				string tmpStr;

				int i, j;
				
				System.Collections.ArrayList list1 = new ArrayList();

				for (i = 0; i < userArr.Length; i++)
				{
					tmpStr = userArr[i];
					if (tmpStr == null)
					{
						tmpStr = "";
					}
					if (tmpStr.Length > 0)
					{
						tmpStr = tmpStr.Replace("*","B");
						tmpStr = tmpStr.Replace("#","C");
						tmpStr = tmpStr.Replace("P","D");
						tmpStr = tmpStr.Replace("p","D");
						tmpStr = tmpStr.Replace("A","E");
						tmpStr = tmpStr.Replace("a","E");
						tmpStr = tmpStr.Replace("T","F");
						tmpStr = tmpStr.Replace("t","F");
						tmpStr = tmpStr.Replace("0","A");
					}
					if (tmpStr == "")
					{
						list1.Add((Byte)0);
					}
					else
					{
						if ((tmpStr.Length % 2) != 0)
						{
							tmpStr += "0";
						}
						
						for (j = 0; j < tmpStr.Length; j += 2)
						{
							string tmp;
							tmp = tmpStr.Substring(j,2);
							list1.Add(byte.Parse(tmp,System.Globalization.NumberStyles.HexNumber));
						}
						
						if (tmpStr.Length < 8)
						{
							list1.Add((Byte)0);
						}
					}
				}
				atsArr = (byte[])list1.ToArray(typeof(byte));
			}

			/// <summary>
			/// Подготовка массива и запись таблицы в АТС 
			/// </summary>
			public void WriteATS()
			{
				byte[] commandArr = new byte[2];

				commandArr[0] = TCOMMAND_CONST.SET_BW_EXT_NUM1;
				commandArr[1] = TCOMMAND_CONST.SET_BW_EXT_NUM2;

				this.DeshiferToATS();
				WriteTable(commandArr);
			}

			/// <summary>
			/// Устанавливает в АТС станционные установки : пустые таблицы белых и черного списка
			/// </summary>
			public void ClearATS()
			{
				// An empty image decodes to 60 null entries; nothing is sent here.
				this.atsArr = new byte[0];
				this.DeshiferATSArr(0);
			}

		} // конец класса TBWList
	
		#endregion

		#region Класс таблицы STA
		/// <summary>
		/// Button tables for the two STA ports, requested as tables 20 and 21. The table length
		/// depends on ver: 30,8 or later uses STA_ARR_LENGTH_MP, and older versions use
		/// OLD_STA_ARR_LENGTH_MP. One extra trailing byte (22 in table 20, 21 in table 21) marks a
		/// link to the other port's table.
		/// </summary>
		public class TSTAButtons : TAbstractATSTable
		{
			/// <summary>
			/// Version text in "major,minor" decimal form, set by the caller before any read,
			/// decode or encode.
			/// </summary>
			public string ver;
			/// <summary>
			/// Button strings indexed [STA, button], up to 60 buttons per STA.
			/// </summary>
			public string[,] userArray;
			public bool link240To242;
			public bool link242To240;
			public TATSStructArr[] atsArray;

			[StructLayout(LayoutKind.Sequential)]
			public struct TATSStructArr
			{
				public byte[] atsSTAArr;
			}
		
			public TSTAButtons(string tName,TStatus status, TTableChoiceForm tableChoiceForm,TATSData.TATSConfig atsConfig_) : 
								base(tName,status,tableChoiceForm, atsConfig_)
			{
			}

			/// <summary>
			/// Процедура считывания таблицы из АТС
			/// </summary>
			public void ReadATS()
			{
				string[] tmpStr1 = ver.Split(',');
				int lenArr;

				// Version test: a major part above 30, or 30 with a minor part of 8 or more.
				// Example: "30,8" and "31,0" use the new length, and "30,7" uses the old one.
				if (Convert.ToInt32(tmpStr1[0],10) > 30 || (Convert.ToInt32(tmpStr1[0],10) == 30 && Convert.ToInt32(tmpStr1[1],10) >= 8))
				{
					lenArr = TCONST35.STA_ARR_LENGTH_MP;
				}
				else
				{
					lenArr = TCONST35.OLD_STA_ARR_LENGTH_MP;
				}

				byte[] commandArr = new byte[2];
				int lenAtsArr;

				atsArray = new TATSStructArr[2];
				commandArr[0] = TCOMMAND_CONST.GET_STA_BUTTON;

				commandArr[1] = 20;
				lenAtsArr = ReadTable(commandArr);
				// A reply one byte longer than the table keeps the link byte. Any other length
				// gets an array of exactly the table length: a shorter reply leaves zeros at the
				// end, and a longer one makes the copy throw.
				if (lenAtsArr==lenArr+1)
				{
					atsArray[0].atsSTAArr = new byte[lenAtsArr];
				}
				else
				{
					atsArray[0].atsSTAArr = new byte[lenArr];
				}
				Array.Copy(atsArr, 0, atsArray[0].atsSTAArr, 0, lenAtsArr);

				commandArr[1] = 21;

				lenAtsArr = ReadTable(commandArr);
				if (lenAtsArr==lenArr+1)
				{
					atsArray[1].atsSTAArr = new byte[lenAtsArr];
				}
				else
				{
					atsArray[1].atsSTAArr = new byte[lenArr];
				}
				Array.Copy(atsArr, 0, atsArray[1].atsSTAArr, 0, lenAtsArr);

				this.DeshiferATSArr();
			}

			/// <summary>
			/// Процедура дешифровки считанной таблицы в пользовательский формат
			/// </summary>
			public void DeshiferATSArr()
			{
				string tmpStr="";

				string[] tmpStr1 = ver.Split(',');
				int lenArr;
				
				int n;

				if (Convert.ToInt32(tmpStr1[0],10) > 30 || (Convert.ToInt32(tmpStr1[0],10) == 30 && Convert.ToInt32(tmpStr1[1],10) >= 8))
				{
					lenArr = TCONST35.STA_ARR_LENGTH_MP;
				}
				else
				{
					lenArr = TCONST35.OLD_STA_ARR_LENGTH_MP;
				}
				
				// Each pair of bytes becomes one button string. There are up to 60 per STA, so the
				// table length must be at most 120 bytes.
				this.userArray = new string[2,60];
				int i;

				// Цикл по STA
				for (i = 0 ; i < this.atsArray.Length; i++)
				{
					n = 0;

					// Цикл по таблицам в контроллере

					for (int j = 0; j < lenArr; j+=2)
					{
						try
						{
							// An index error exactly at the old table length, as with an array of
							// the old length decoded with the new one, ends this STA's buttons
							// early. Any other index error is rethrown.
							tmpStr = TOtherFunc.GetSTABtnStrFrom2Byte_Kiddy(atsArray[i].atsSTAArr[j],atsArray[i].atsSTAArr[j+1]);
						}
						catch (IndexOutOfRangeException e)
						{
							if (j==TCONST35.OLD_STA_ARR_LENGTH_MP)
							{
								break;
							}
							else
							{
								throw e;
							}
						}
						// "0000" is an empty button. A four-character string loses its leading
						// zeros and uses "A" for digit 0. Example: "0A15" becomes "A15" and then
						// "015".
						if (tmpStr == "0000")
						{
							tmpStr = "";
						}
						if (tmpStr.Length != 0)
						{
							if (tmpStr.Length == 4)
							{
								while (tmpStr[0] == '0')
								{
									tmpStr = tmpStr.Remove(0,1);
								}
								tmpStr = tmpStr.Replace("A","0");
								tmpStr = tmpStr.Replace("a","0");
							}
						}
						// A one-character result other than "9" gets a leading zero; for example,
						// "7" becomes "07".
						switch (tmpStr.Length)          // длина строки
						{
							case 1:
								if (tmpStr != "9")
								{
									tmpStr = "0" + tmpStr;
								}
								break;

							case 2:
							case 3:
							case 4:
								break;

							default:
								this.userArray[i,n] = "";
								break;
						}
						this.userArray[i,n] = tmpStr;
						n++;
					}
				}

				// переключение на дополнительную таблицу
				if (atsArray[0].atsSTAArr.Length == lenArr+1)
				{
					// The link flags come from the extra byte: 22 in table 20 sets link240To242,
					// and 21 in table 21 sets link242To240. A table of plain length clears the
					// flag; an extra byte with another value leaves it as it was.
					if (atsArray[0].atsSTAArr[lenArr] == 22)
					{
						link240To242 = true;
					}
				}
				else
				{
					link240To242 = false;
				}

				if (atsArray[1].atsSTAArr.Length == lenArr+1)
				{
					if (atsArray[1].atsSTAArr[lenArr] == 21)
					{
						link242To240 = true;
					}
				}
				else
				{
					link242To240 = false;
				}
			}
		

			/// <summary>
			/// Процедура декодирования данных в АТС-формат
			/// </summary>
			public void DeshiferToATS()
			{
				atsArray = new TATSStructArr[2];

				string[] tmpStr1 = this.ver.Split(',');
				int lenArr;

				if (Convert.ToInt32(tmpStr1[0],10) > 30 || (Convert.ToInt32(tmpStr1[0],10) == 30 && Convert.ToInt32(tmpStr1[1],10) >= 8))
				{
					lenArr = TCONST35.STA_ARR_LENGTH_MP;
				}
				else
				{
					lenArr = TCONST35.OLD_STA_ARR_LENGTH_MP;
				}

				// The link flags decide the array length: a linked table gets one extra byte
				// holding the marker the decoder looks for.
				if (link240To242)
				{
					atsArray[0].atsSTAArr = new byte[lenArr+1];
					this.atsArray[0].atsSTAArr[lenArr] = 22;
				}
				else
				{
					atsArray[0].atsSTAArr = new byte[lenArr];
				}
				if (link242To240)
				{
					 atsArray[1].atsSTAArr = new byte[lenArr+1];
					 atsArray[1].atsSTAArr[lenArr] = 21;
				}
				else
				{
					atsArray[1].atsSTAArr = new byte[lenArr];
				}

				int i, j, n;
				string tmpStr;
				// Цикл по STA
				for (i = 0 ; i < 2; i++)
				{
					j=0;
					// Цикл по таблицам в контроллере

					for (n = 0; n < (lenArr/2); n++)
					{
						// Null buttons leave their two bytes zero; others are converted by
						// GetSTAButtonNumFromString.
						tmpStr = userArray[i,n];
						if (tmpStr != null)
						{
							System.Array.Copy(TOtherFunc.GetSTAButtonNumFromString(tmpStr),0,atsArray[i].atsSTAArr,j,2);
						}
						j+=2;
					}
				}
			}
			
			///////////////////////////////////// Работа с АТС /////////////////////////////////////////////

			/// <summary>
			/// Процедура записи в АТС
			/// </summary>
			public void WriteATS()
			{
				byte[] commandArr = new byte[2];

				// Пишем комманду записи кнопок АТС
				commandArr[0] = TCOMMAND_CONST.SET_STA_BUTTON;

				// Encodes both tables, then writes table 20 and table 21, each with its own
				// length.
				DeshiferToATS();
				commandArr[1] = 20;
				atsArr = atsArray[0].atsSTAArr;
				WriteTable(commandArr);

				commandArr[1] = 21;
				atsArr = atsArray[1].atsSTAArr;
				WriteTable(commandArr);
			}

			/// <summary>
			/// Устанавливает в АТС пустые таблицы STA
			/// </summary>
			public void ClearATS()
			{
				// Two zeroed tables of the new length with no link byte, so both link flags clear
				// on decoding; nothing is sent here.
				this.atsArray = new TATSStructArr[2];
				this.atsArray[0].atsSTAArr = new byte[TCONST35.STA_ARR_LENGTH_MP];
				this.atsArray[1].atsSTAArr = new byte[TCONST35.STA_ARR_LENGTH_MP];
				
				this.DeshiferATSArr();
			}
		} // конец класса TSTAButtons

		#endregion

		#endregion
		
		/// <summary>
		/// Shared by every table; it must be non-null before Initialize, which sets its ioClass.
		/// </summary>
		public TStatus status;
		/// <summary>
		/// Created in Initialize and handed to every table built after it.
		/// </summary>
		public TATSConfig atsConfig;
		public TDefTimeTable defTimeTable;
		public TTimeTable timeTable;
		public TAllSys allSys;
		public TDirections directions;
		public TAL al;
		public TSL sl;
		public TGroup group;
		public TDf df;
		public TGGS ggs;
		public TRedirect redirect;
		public TFlash flash;
		public TPrgNum prgNum;
		public TGlobExtNum globExtNum;
		public TGroupExtNum groupExtNum;
		public TBWList bwList;
		public TSTAButtons staButtons;
		public TFileOfNames fileOfNames;
		public System.Timers.Timer timer;
		/// <summary>
		/// Set by SetTime to the time value sent to the exchange, and raised by one in
		/// MyTimerEvent.
		/// </summary>
		public uint timerCount;
		public TTableChoiceForm tableChoiceForm;

		public TATSData()
		{
			timerCount = 0;
		}

		/// <summary>
		/// Timer handler that adds one to timerCount per elapsed event.
		/// </summary>
		public void MyTimerEvent(object source, System.Timers.ElapsedEventArgs e)
		{
			timerCount++;
		}


		/// <summary>
		/// Процедура инициализации конфигурации АТС
		/// </summary>
		/// <remarks>Процедура создает классы всех таблиц, при этом в каждый класс передаются ссылки,
		/// а ссылки передают значения, то без процедуры <c>Initialize</c> не возможно пользоваться конфигурацией</remarks>
		public void Initialize(TIOClass io, string comment_,TTableChoiceForm tableChoiceForm,TOptions options_)
		{
			// Creates every table object around the shared status, tableChoiceForm and the new
			// atsConfig, and gives each the I/O object. Tables read counts from status when their
			// methods run, except TDirections, which sizes its array in its constructor, so status
			// should be decoded first.
			comment = comment_;
			ioClass = io;
			options = options_;

			status.ioClass = io;

			// The atsConfig argument here is the field's value from before this line; every later
			// table receives the newly built object.
			atsConfig = new  TATSData.TATSConfig("Аппаратная конфигурация АТС", status, tableChoiceForm, atsConfig);
			atsConfig.ioClass = io;
			defTimeTable = new TATSData.TDefTimeTable("Таблица умолчаний временных установок", status, tableChoiceForm, atsConfig ); 
			defTimeTable.ioClass = io;
			timeTable = new TATSData.TTimeTable("Таблица временных установок", status, tableChoiceForm, atsConfig);
			timeTable.ioClass = io;
			allSys	= new TATSData.TAllSys("Таблица общесистемных установок", status, tableChoiceForm, atsConfig);
			allSys.ioClass = io;
			al = new TATSData.TAL("Таблица установок АЛ", status, tableChoiceForm, atsConfig);
			al.ioClass = io;
			sl = new TATSData.TSL("Таблица установок СЛ", status, tableChoiceForm, atsConfig);
			sl.ioClass = io;
			group = new TATSData.TGroup("Таблица установок групп", status, tableChoiceForm, atsConfig);
			group.ioClass = io;
			directions = new TATSData.TDirections("Таблицы наведения", status, tableChoiceForm, atsConfig);
			directions.ioClass = io;
			df = new TATSData.TDf("Таблица установок домофонов", status, tableChoiceForm, atsConfig );
			df.ioClass = io;
			ggs = new TATSData.TGGS("Таблица установок ГГС", status, tableChoiceForm, atsConfig);
			ggs.ioClass = io;
			redirect = new TATSData.TRedirect("Таблица переадресаций(\"Следуй за мной\")", status, tableChoiceForm, atsConfig);
			redirect.ioClass = io;
			flash = new TATSData.TFlash("Таблица flash", status, tableChoiceForm, atsConfig);
			flash.ioClass = io;
			prgNum = new TATSData.TPrgNum("Таблица программных номеров", status, tableChoiceForm, atsConfig);
			prgNum.ioClass = io;
			globExtNum = new TATSData.TGlobExtNum("Общая записная книжка", status, tableChoiceForm, atsConfig );
			globExtNum.ioClass = io;
			groupExtNum = new TATSData.TGroupExtNum("Групповые записные книжки", status, tableChoiceForm, atsConfig);
			groupExtNum.ioClass = io;
			bwList = new TATSData.TBWList("Белые и черный списки", status, tableChoiceForm, atsConfig );
			bwList.ioClass = io;
			staButtons = new TATSData.TSTAButtons("Белые и черный списки", status, tableChoiceForm, atsConfig);
			staButtons.ioClass = io;

			fileOfNames = new TFileOfNames(options);
		}
		
		/// <summary>
		/// Процедура инициализации RS - порта
		/// </summary>
		/// <param name="io_">Класс работы с ATS</param>
		/// <param name="opt_">Ссылка на опции</param>
		public int InitializeComm(TIOClass io_, TOptions opt_)
		{
			// Points this object and status at the given I/O object. It maps options.commSpeed
			// ("19200" or "33600") to a port speed, falling back to 19200 with a message, and
			// opens a direct connection on options.nComm. Always returns 0.
			ioClass = io_;
			status.ioClass = io_;

			options = opt_;
			CommClass.COMSpeed tmpSpeed;
			switch (options.commSpeed)
			{
				case "19200":
					tmpSpeed = CommClass.COMSpeed.s19200;
					break;
				case "33600":
					tmpSpeed = CommClass.COMSpeed.s33600;
					break;
				default:
					tmpSpeed = CommClass.COMSpeed.s19200;
					MessageBox.Show(" TATSData.InitializeComm message : incorrect COM baudrate, 19200 enabled. s");
					break;
			}
			ioClass.Initialize(options.nComm, tmpSpeed,HiLevelIO.TypeOfConnect.directConnection, CommClass.Kiddy.kiddyNone);
			return 0;
		}

		/// <summary>
		///  Процедура записи контроллера АТС
		///  fromPCFlag == true :  выставляет дату и время в АТС как на ПК
		///  fromPCFlag == false : берет выставленные даные в dtPicker
		/// </summary>
		/// <param name="fromPCFlag"></param>
		public bool SetTime(bool fromPCFlag, DateTimePicker dtPicker)
		{
			// Sends a new calendar time to the exchange, taken from the PC clock or from the
			// picker, and returns true only when the exchange acknowledges it. If the port was
			// closed, it is opened at 19200 for this call and closed again on every path.
			byte mMonth, mDay, mSec, mMin;
			ushort mDate, mTime;
			UInt32 atsTime;
			time1 tmpTime = new time1();
			date1 tmpDate = new date1();

			if (fromPCFlag)
			{
				tmpDate.da_year = (uint)(DateTime.Now.Year);
				tmpDate.da_mon = (uint)DateTime.Now.Month;
				tmpDate.da_day = (uint)DateTime.Now.Day;

				tmpTime.ti_hour = (uint)DateTime.Now.Hour;
				tmpTime.ti_min = (uint)DateTime.Now.Minute;
				tmpTime.ti_sec = (uint)DateTime.Now.Second;
			}
			else
			{
				tmpDate.da_year = (uint)(dtPicker.Value.Year);
				tmpDate.da_mon = (uint)dtPicker.Value.Month;
				tmpDate.da_day = (uint)dtPicker.Value.Day;

				tmpTime.ti_hour = (uint)dtPicker.Value.Hour;
				tmpTime.ti_min = (uint)dtPicker.Value.Minute;
				tmpTime.ti_sec = (uint)dtPicker.Value.Second;
			}
			
			// The same value also seeds timerCount.
			atsTime = TTimeFunc.DosToUnix(tmpDate, tmpTime);

			timerCount = atsTime;

			// The date goes as whole days from the epoch used by DosToUnix, and the time as
			// seconds of the day divided by the time step. Example: 12:00:00 with timeDiskret 6
			// gives 43200 / 6 = 7200 = 0x1C20, so the high byte 0x1C goes in mMin and the low byte
			// 0x20 in mSec. mDay and mMonth likewise carry the low and high bytes of the day
			// count.
			mDate = Convert.ToUInt16(atsTime / 86400);
			mTime = Convert.ToUInt16((tmpTime.ti_hour * 3600 + tmpTime.ti_min * 60 + tmpTime.ti_sec) / status.timeDiskret);  

			byte MSB, LSB;
 
			MSB = (byte)(mDate >> 8);
			LSB = (byte)(mDate & 255);
			mMonth = MSB;
			mDay = LSB;

			MSB = (byte)(mTime >> 8);
			LSB = (byte)(mTime & 255);
			mMin = MSB;
			mSec = LSB;

			bool portIsOpen = true;
			if (!ioClass.comOpen)
			{
				portIsOpen = false;
				ioClass.Initialize(options.nComm,CommClass.COMSpeed.s19200,HiLevelIO.TypeOfConnect.directConnection, CommClass.Kiddy.kiddyNone);
			}

			// Пишем комманду + данные + контрольную сумму
			// Все начинается с присылки комманды 0xCD - установка времени красной кнопкой
			// после этого АТС возвращает свой пакет - пустой ответ 0xFF
			if (ioClass.PingComm_VAS())
			{
				// Packet layout: command, length 4, then day low, day high, time low and time
				// high, each masked with status.mask, then the unmasked sum of the four masked
				// bytes modulo 256.
				byte[] timeArr = new byte[7];
				byte sum = 0;

				timeArr[0] = TCOMMAND_CONST.SET_CALENDAR_TIME;
				timeArr[1] = 4; // длина пакета
				timeArr[2] = (byte)(mDay ^ status.mask);
				timeArr[3] = (byte)(mMonth ^ status.mask);
				timeArr[4] = (byte)(mSec ^ status.mask);
				timeArr[5] = (byte)(mMin ^ status.mask);

				sum = timeArr[2];
				sum = (byte)(sum + timeArr[3]);
				sum = (byte)(sum + timeArr[4]);
				sum = (byte)(sum + timeArr[5]);
				timeArr[6] = sum;


				ioClass.Write(timeArr);
				if (ioClass.Read_VAS_EmptyPacket())
				{
					if (!portIsOpen)
					{
						ioClass.Close();
					}
					System.Threading.Thread.Sleep(2);
					return true;
				}
				else
				{
					if (!portIsOpen)
					{
						ioClass.Close();
					}
					System.Threading.Thread.Sleep(2);
					return false;
				}
			}
			else
			{
				if (!portIsOpen)
				{
					ioClass.Close();
				}

				return false;
			}
		}

		/// <summary>
		/// Функция возвращает количество делений отсека отдельной таблицы, 
		/// а точнее, то, что измениться при однократной записи таблицы в АТС.
		/// </summary>
		/// <param name="tC">Видимо. установки какой таблиц будут записываться</param>
		public int GetTicksQuantity(TTableChoice tC) 
		{
			// Counts the progress ticks a read or write of the chosen tables will produce, one per
			// ReadTable or WriteTable packet. That is one per line port, SL port, direction table,
			// intercom and GGS unit; 10 for groups; 3 for the common phone book; 20 for group
			// phone books (10 groups × 2 sections); and 1 for each single-packet table.
			int result = 0;

			// определяем кол-во АЛ
			if (tC.al) 
			{
				result += 
					this.atsConfig.allALList.Count;
			}

			// определяем кол-во СЛ
			if (tC.sl) 
			{ 
				result += this.atsConfig.slList.Count ; 
			}

			// определяем кол-во ГС
			if (tC.group) 
			{ 
				result += 10;
			}

			// определяем кол-во таблиц наведения
			if (tC.directions) 
			{ 
				result += this.status.DirectionsTableQuantity ; 
			}

			// определяем общесистемные установки
			if (tC.allSys) 
			{ 
				result += 1;
			}

			// определяем новые домофоноые установки
			if (tC.df) 
			{
				result += this.status.maxDf;
			}

			// определяем установки ГГС
			if (tC.ggs) 
			{
				result += this.status.maxGGS;
			}

			// определяем переадресации
			if (tC.redirect) 
			{ 
				result += 1;
			}   

			// определяем установки flash
			if (tC.flash)
			{
				result += 1;
			}

			// определяем глобальные записные книжки
			if (tC.globalExtNum) 
			{ 
				result += 3;
			}

			// определяем Групповые записные книжки
			if (tC.groupExtNums) 
			{ 
				result += 20;
			}

			// определяем программные номера
			if (tC.prgNum)
			{
				result += 1;
			}

			// определяем установки времени
			if (tC.timeSettings) 
			{ 
				result += 1;
			}

			// определяем белые и черный списки
			if (tC.bwList) 
			{ 
				result += 1;
			}

			return result;
		}

		public void IncrementSmoothProgressBar()
		{
			// Adds one step directly and repaints; tableChoiceForm must be set.
			this.tableChoiceForm.rwSmoothProgressBar.Value += 1;
			this.tableChoiceForm.rwSmoothProgressBar.Refresh();
		}

		public object Clone()
		{
			// Shallow copy: the clone shares status, atsConfig, ioClass and every table object
			// with the original, so a change made to a table through one is seen through the
			// other.
			return this.MemberwiseClone();
		}
   }
}
