using System;
using Types;


namespace OtherFunc
{
    /// <summary>
    /// Класс хранит вспомогательные функции
    /// </summary>
    public partial class TOtherFunc
    {
        /// <summary>
        /// Таблица для вычисления кода CRC.
        /// </summary>
        private static ushort[] crcTable;

        /// <summary>
        /// All members are static; this constructor sets nothing and an instance holds no state.
        /// </summary>
        public TOtherFunc()
        {
        }



        #region полезные функции
        /// <summary>
        /// Создание слова из двух байт. Первый байт дает младшую часть слова. Второй байт -- старшую.
        /// </summary>
        /// <param name="b1">Младший байт</param>
        /// <param name="b2">Старший байт</param>
        /// <returns>Слово двух байт.</returns>
        public static ushort GetWord(byte b1, byte b2)
        {
            // BitConverter follows the machine byte order, so b1 becomes the low byte on
            // little-endian hardware. GetSignedWord uses shifts and does not depend on byte order.
            // Example: b1 = 0x34, b2 = 0x12 gives 0x1234.
            byte[] d = new byte[2];
            d[0] = b1;
            d[1] = b2;
            return BitConverter.ToUInt16(d, 0);                  
        }


        /// <summary>
        /// Снова создание слова из двух байт. Первый байт дает младшую часть слова. Второй байт -- старшую.
        /// </summary>
        /// <param name="b1">Младший байт</param>
        /// <param name="b2">Старший байт</param>
        /// <returns>Слово двух байт.</returns>
        public static short GetSignedWord(byte b1, byte b2)
        {
            // The shift yields 0..0xFFFF as an int, and the cast reinterprets bit 15 as the sign
            // in the default unchecked context. Example: b1 = 0xFE, b2 = 0xFF gives 0xFFFE, that
            // is -2.
            return (short)((b2 << 8) | b1);
        }

        /// <summary>
        /// Разложение слова на два байта. Первый байт дает младшую часть слова. Старший байт -- оставшуюся часть слова.
        /// </summary>
        /// <param name="word">Входное слово.</param>
        /// <returns>Байты, лежащие в слове.</returns>
        public static byte[] Get2ByteFromWord(ushort word)
        {
            byte[] brr = new byte[2];
            // Both halves are at most 0xFF, so Convert.ToByte never overflows. Example: 0x1234
            // gives {0x34, 0x12}, the order GetWord reads back.
            brr[0] = Convert.ToByte(word & 0x00FF);
            brr[1] = Convert.ToByte(word >> 8);
            return brr;
        }
                   
        
        /// <summary>
        /// Разложение двойного слова на четыре байта. Первый байт дает младшую часть слова. Старший байт -- старшую часть слова.
        /// </summary>
        /// <param name="dWord">Двойное слово.</param>
        /// <returns>Четыре байта, лежащие в двойном слове.</returns>
        public static byte[] Get4ByteFromDWord(uint dWord)
        {
            byte[] brr = new byte[4];
            
            // Least significant byte first: 0x12345678 gives {0x78, 0x56, 0x34, 0x12}. The last
            // shift needs no mask because a uint shifted right by 24 has at most 8 bits left.
            brr[0] = Convert.ToByte(dWord & 0x000000FF);
            brr[1] = Convert.ToByte((dWord >> 8) & 0x000000FF);
            brr[2] = Convert.ToByte((dWord >> 16) & 0x000000FF);
            brr[3] = Convert.ToByte((dWord >> 24));
            return brr;
        }
                
        
        /// <summary>
        /// Вычисление кода CRC, для контроля целостности массива байт.
        /// </summary>
        /// <param name="arr">Массив байт для вычисления CRC.</param>
        /// <param name="len">Длина массива байт для вычисления CRC.</param>
        /// <returns>Код CRC.</returns>
        public static ushort GetCRC16(byte[] arr, int len)
        {
            // crcTable must be filled before the loop. It is indexed by the high byte of the
            // 16-bit register, so it needs 256 entries.
            GenerateCRC16Table();
            ushort crc16 = 0;
            // Only the first len bytes are covered. len must not exceed arr.Length, and len 0
            // returns the starting value 0.
            for(int i = 0; i < len; ++i)
            {
                // This is a table-driven CRC, one byte at a time. The input byte is XORed into the
                // high byte of the register. The register is then shifted left 8 and XORed with
                // the table entry for the byte shifted out. The ushort casts drop bits above 16.
                crc16 = (ushort)(crc16 ^ (arr[i] << 8));
                crc16 = (ushort)((crc16 << 8) ^ crcTable[(crc16 >> 8)]);
            }
            return crc16;
        }


        /// <summary>
        /// Снимает флаг бита(устанавливает бит в ноль). Результат записывается во входной байт.
        /// </summary>
        /// <param name="Byte">Указатель на проверяемый байт.</param>
        /// <param name="BitNum">Номер сбрасываемого бита.</param>
        /// <returns>Результат обработки байта.</returns>
        public static byte ClearBit(ref byte Byte, int BitNum)
        {
            // A BitNum outside 0..7 matches no case and leaves the byte unchanged without an
            // error.
            switch(BitNum)
            {
                case 0:
                    Byte &= 254;    //11111110
                    break;
                case 1:
                    Byte &= 253;    //11111101
                    break;
                case 2:
                    Byte &= 251;    //11111011
                    break;
                case 3:
                    Byte &= 247;    //11110111
                    break;
                case 4:
                    Byte &= 239;    //11101111
                    break;
                case 5:
                    Byte &= 223;    //11011111
                    break;
                case 6:
                    Byte &= 191;    //10111111
                    break;
                case 7:
                    Byte &= 127;    //01111111
                    break;
                default:
                    break;
            } //switch (BitNum)
            // The result is both written through ref and returned, so callers may use either.
            return Byte;
        } //public byte ClearBit(ref byte Byte, int BitNum)


        /// <summary>
        /// Проставление/зануление бита в байте
        /// </summary>
        /// <param name="flag_">if true -> ставим бит -> else стираем бит</param>
        /// <param name="byte_">входной байт</param>
        /// <param name="bitNum_">в этой позиции надо поставить/стереть бит </param>
        public static void FillBit(bool flag_,ref byte byte_,int bitNum_)
        {            
            // The return values are not needed because SetBit and ClearBit already change byte_
            // through ref. A bitNum_ outside 0..7 changes nothing.
            if (flag_)
            {
                SetBit(ref byte_,bitNum_);
            }
            else
            {
                ClearBit(ref byte_,bitNum_);
            }
        } //FillBit



        /// <summary>
        /// Выставляет флаг бита(устанавливает бит в единицу).  Результат записывается во входной байт.
        /// </summary>
        /// <param name="Byte">Указатель на проверяемый байт.</param>
        /// <param name="BitNum">Номер выставляемого бита.</param>
        /// <returns>Результат обработки байта.</returns>
        public static byte SetBit(ref byte Byte, int BitNum)
        {
            // A BitNum outside 0..7 matches no case and leaves the byte unchanged without an
            // error.
            switch(BitNum)
            {
                    case 0:
                        Byte |= 1;  //00000001
                        break;
                    case 1:
                        Byte |= 2;  //00000010
                        break;
                    case 2:
                        Byte |= 4;  //00000100
                        break;
                    case 3:
                        Byte |= 8;  //00001000
                        break;
                    case 4:
                        Byte |= 16; //00010000
                        break;
                    case 5:
                        Byte |= 32; //00100000
                        break;
                    case 6:
                        Byte |= 64; //01000000
                        break;
                    case 7:
                        Byte |= 128;    //10000000
                        break;
                    default:
                        break;
            } //switch (BitNum)
            return Byte;
        } //public byte SetBit(ref byte Byte, int BitNum)
        


        /// <summary>
        /// Проверка значения бита в байте.
        /// </summary>
        /// <param name="Byte">Проверяемый байт.</param>
        /// <param name="BitNum">Номер проверяемого бита.</param>
        /// <returns>true - бит установлен в единицу, false - иначе.</returns>
        public static bool CheckBit(byte Byte, int BitNum)
        {
            // A BitNum outside 0..7 returns false, the same answer as for a cleared bit.
            bool res = false;
            switch (BitNum)
            {
                case 0:
                    return ((Byte & 0x01) == 0x01);
                case 1:
                    return ((Byte & 0x02) == 0x02);
                case 2:
                    return ((Byte & 0x04) == 0x04);
                case 3:
                    return ((Byte & 0x08) == 0x08);
                case 4:
                    return ((Byte & 0x10) == 0x10);
                case 5:
                    return ((Byte & 0x20) == 0x20);
                case 6:
                    return ((Byte & 0x40) == 0x40);
                case 7:
                    return ((Byte & 0x80) == 0x80);
                default:
                    return res;
            } //switch (BitNum)
        } //public bool CheckBit(byte Byte, int BitNum)
        #endregion





        #region функции для STA таблицы
        /// <summary>
        /// Собирает строку из 2х байт (строка есть для STA). Используется Для ключ Kiddy.
        /// </summary>
        /// <param name="b1">байт номера кнопки </param>
        /// <param name="b2">байт кода оператора если он есть</param>
        /// <returns></returns>
        public static string GetSTABtnStrFrom2Byte_Kiddy(byte b1,byte b2)
        {
            // The result is lowercase hex, b2 first and b1 after it, each as two digits. Example:
            // b2 = 0x0A, b1 = 0x05 gives "0a05", and b1 = 0x15 gives "0a15".
            string res = System.Convert.ToString(b2,16);
            if (res.Length == 1)
            {   res = res.Insert(0,"0");    }

            res += System.Convert.ToString(b1,16);
            // After the padded b2 the string has 2 characters, so length 3 means b1 had one digit.
            // The zero goes in front of that digit, at index 2.
            if (res.Length == 3)
            {   res = res.Insert(2,"0");    }

            return res;
        }

        #endregion




        #region DosToUnix, UnixToDos

        /// <summary>
        /// Число дней в месяцах невисокосного года.
        /// </summary>
        private static byte[] mctl = new byte[] { 31, 28, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31 };

        /// <summary>
        /// Перевод секунд с 1.1.1980 в дату и время DOS.
        /// </summary>
        /// <param name="total_date">Секунды в дате</param>
        /// <param name="total_time">Секунды во времени</param>
        /// <param name="dd">Дата</param>
        /// <param name="tt">Время</param>
        public static void UnixToDos(uint total_date, uint total_time,date1 dd,time1 tt)
	    {
		    uint sec;

		    // total_time is cut to the seconds within one day; whole days in it are ignored, and
		    // only total_date supplies the date.
		    sec = total_time %= 60*60*24;
		    tt.ti_sec = sec % 60;
		    sec /= 60;
		    tt.ti_min = sec % 60;
		    sec /= 60;
		    tt.ti_hour = sec % 24;
		
            // Only whole days of total_date count; its time-of-day part is dropped.
            sec = total_date /= 60*60*24;
		    uint leap = 1;
		    // 1461 = 366 + 365 * 3 days is one four-year cycle that begins with a leap year, as
		    // 1980 is. left is the day within the current cycle.
		    uint left = sec % (366+365*3);
		    // Each whole cycle adds four years. Example: day 1500 is 1 cycle with left 39, so the
		    // year offset is 4, giving 1984.
		    dd.da_year = ((sec - left) / (366+365*3))*4;
		    // Past the first (leap) year of the cycle, the remaining years have 365 days and a
		    // 28-day February. Example: day 400 leaves 34 after 366, giving 1981 and then 4
		    // February.
		    if (left >= 366)
            {
			    left -= 366;
			    dd.da_year += (left/365)+1;
			    left %= 365;
			    leap = 0;
		    }
		    dd.da_year += 1980;
		    uint span;
            int i;
		    for (i = 0; i < 12; i++)
            {
			    span = mctl[i];
			    // i == 1 is February, which gets a 29th day only in the leap year of the cycle.
			    if (leap == 1 && i == 1)
				    span++;
			    if (left < span)
				    break;
			    left -= span;
		    }
		    // i counts months from 0 and left counts days from 0, so both are shifted to 1-based
		    // numbering.
		    dd.da_mon = (byte)(i + 1);
		    dd.da_day = left + 1;
		
		    return;
	    } //public static void UnixToDos(uint total_date, uint total_time,date1 dd,time1 tt)
        

        /// <summary>
        /// Перевод даты и времени DOS в секунды с 1.1.1980.
        /// </summary>
        /// <param name="dd">дата структура</param>
        /// <param name="tt">время структура</param>
        /// <returns>Секунды с 1.1.1980</returns>
        public static uint DosToUnix(date1 dd,time1 tt) 
	    {
            uint sec, days;
		    sec = tt.ti_hour * 60 * 60 + tt.ti_min * 60 + tt.ti_sec;
		    // This counts the leap days of 1980, 1984, ... in years before da_year. Examples: 1980
		    // gives 3 / 4 = 0, 1981 gives 4 / 4 = 1, 1985 gives 8 / 4 = 2. da_year must be at
		    // least 1980, otherwise the uint subtraction wraps.
		    days = (dd.da_year - 1980) * 365 + (dd.da_year - 1977) / 4;
		    if (dd.da_mon > 1)
            {
			    // Adds the full months before da_mon using non-leap lengths; the leap day is added
			    // separately below.
			    for (int i = 0; i < dd.da_mon - 1; i++)
				    days += mctl[i];
		    }
		    // The year's own 29 February counts only once March is reached.
		    if (dd.da_year % 4 == 0 && dd.da_mon > 2)
			    days++;
		    days += dd.da_day - 1;
		    // Passing the result as both arguments of UnixToDos gives the same date and time back.
		    // Example: 1 January 1981 00:00:00 is 366 days, so 31622400 seconds.
		    return sec + 60 * 60 * 24 * days;
	    } //public static uint DosToUnix(date1 dd,time1 tt)
	    #endregion



        

        #region GetTimeFromSecond, GetSecondsFromHourMinute

        /// <summary>
        /// Получить 2 пары чисел, соответствующих часам и минутам и секундам.
        /// <param name="all_sec">Кол-во секунд.</param>
        /// <param name="tt">Выходная структура.</param>
        /// </summary>
	    public static void GetTimeFromSecond(uint all_sec, time1 tt)
	    {
		    // Получить все секунды	  
		    // Вычесть кол-во целых суток
		    uint sec = all_sec % (60 * 60 * 24);	    
		    
            // получить кол-во секунд
		    tt.ti_sec = sec % 60;
		    sec /= 60;
		    
            // получить кол-во минут
		    tt.ti_min  = sec % 60;
		    sec /= 60;

		    // получить кол-во часов		    
            tt.ti_hour = sec % 24;
	    } //public static void GetTimeFromSecond(uint all_sec, time1 tt)


        /// <summary>
        /// Получение кол-ва секунд из времени (часы,минуты,секунды).
        /// </summary>
        /// <param name="tt"></param>
        public static long GetSecondFromHourMinute(time1 tt)
        {              
            // This is the inverse of GetTimeFromSecond within one day: 1 h 2 min 3 s gives 3723.
            long sec = tt.ti_hour * 60 * 60 + tt.ti_min * 60 + tt.ti_sec;
            return sec;
        }       
        #endregion



        
        

        #region functions for serial port number
        /// <summary>
        /// Получение номера коробки,платы и порта из базового номера
        /// </summary>
        /// <param name="absNPort_"></param>
        /// <param name="boxNum"></param>
        /// <param name="plateNum"></param>
        /// <param name="portNum"></param>
        public static void GetPortParamsFromSerialNum_500(ushort absNPort_, ref byte boxNum, ref byte plateNum, ref byte portNum)
        {
            // Serial-number layout: bits 15..12 are the box, 11..8 the plate and 7..0 the port.
            // Example: 0x1305 gives box 1, plate 3, port 5. Each mask keeps its value within a
            // byte, so Convert.ToByte cannot overflow.
            boxNum = Convert.ToByte(absNPort_ >> 12);
            plateNum = Convert.ToByte((absNPort_ >> 8) & 0x000F);
            portNum = Convert.ToByte(absNPort_ & 0x00FF);
        }//public static void GetPortParamsFromSerialNum_500(ushort absNPort_, ref byte boxNum, ref byte plateNum, ref byte portNum)



        /// <summary>
        /// Получение номера коробки,платы и порта из базового номера
        /// </summary>
        /// <param name="absNPort_"></param>
        /// <param name="boxNum"></param>
        /// <param name="plateNum"></param>
        /// <param name="portNum"></param>
        public static void GetPortParamsFromSerialNum_500(ushort absNPort_, ref ushort boxNum, ref ushort plateNum, ref ushort portNum)
        {
            // Same layout and results as the byte overload, stored in ushort.
            boxNum = Convert.ToByte(absNPort_ >> 12);
            plateNum = Convert.ToByte((absNPort_ >> 8) & 0x000F);
            portNum = Convert.ToByte(absNPort_ & 0x00FF);
        }//public static void GetPortParamsFromSerialNum_500(ushort absNPort_, ref ushort boxNum, ref ushort plateNum, ref ushort portNum)



        /// <summary>
        /// Получение номера цифровой проги из последовательного.
        /// </summary>
        /// <param name="absNPort_"></param>
        /// <returns></returns>
        public static int GetAppNumFromSerialNum_500(ushort absNPort_)
        {
            // The application number is 2000 + 200 per box + 10 per plate + port. Example: 0x1305
            // gives 2000 + 200 + 30 + 5 = 2235. Only boxes 1 and 2 add an offset; any other box
            // value counts as box 0.
            int box = absNPort_ >> 12;
            int pl = (absNPort_ >> 8) & 0x000F;
            int port = absNPort_ & 0x00FF;
            int k = 0;
            if (box == 1)
                k = 200;
                
            if (box == 2)
                k=400;

            return (2000 + k + pl * 10 + port);
        }//GetAppNumFromSerialNum_500(ushort absNPort_)



        /// <summary>
        /// Получение базового номера из номера цифровой программы.
        /// </summary>
        /// <param name="appNum_"></param>
        /// <returns></returns>
        public static ushort GetSerialNumFromAppNum_500(int appNum_)
        {
            ushort serNumPort = 0;
            // Convert.ToUInt16 throws OverflowException for negative numbers or numbers above
            // 65535.
            ushort PPort = Convert.ToUInt16(appNum_);
            ushort boxNum;
            // 2000..2199 is box 0, 2200..2399 is box 1, and 2400 and up is box 2. Numbers below
            // 2000 also land in box 1, where the subtraction below goes negative and
            // Convert.ToUInt16 throws.
            if (PPort >= 2000 & PPort < 2200)
            {
                boxNum = 0x0000;
            }
            else
            {
                if (PPort < 2400)
                {
                    boxNum = 0x0001;                
                }
                else
                {
                    boxNum = 0x0002;                    
                }
            }                     
            
            // This is the inverse of GetAppNumFromSerialNum_500. Example: 2235 gives plate (2235 -
            // 2200) / 10 = 3 and port 2235 - 2200 - 30 = 5.
            ushort plateNumPort = Convert.ToUInt16((PPort - (2000 + 200*boxNum)) / 10 );
            ushort portNumPort = Convert.ToUInt16(PPort - (2000 + 200 * boxNum) - plateNumPort * 10 );
            serNumPort = portNumPort;

            // Port goes in bits 0..7, plate in 8..11 and box in 12..15, the layout
            // GetPortParamsFromSerialNum_500 reads back. Example: 2235 becomes 0x1305.
            serNumPort = Convert.ToUInt16((plateNumPort << 8) | serNumPort);
            serNumPort = Convert.ToUInt16((boxNum << 12) | serNumPort);
            return serNumPort;
        }//GetSerialNumFromAppNum_500(int appNum_)



        /// <summary>
        /// Получение базового номера ключа из номера цифровой программы.
        /// </summary>
        /// <param name="appNum_"></param>
        /// <returns></returns>
        public static ushort GetSerialNumFromAppNum_500(string appNum_)
        {            
            ushort serNumPort = 0;
            // The box is read from the second character of the string, while plate and port come
            // from its numeric value. Example: "2235" gives box 1, plate 3, port 5, serial 0x1305.
            ushort boxNum = GetBoxNumFromAppNum_500(appNum_);
            ushort plateNum = GetPlateNumFromAppNum_500(appNum_);
            ushort portNum = GetPortNumFromAppNum_500(appNum_);
            
            serNumPort = portNum;
            serNumPort = Convert.ToUInt16((plateNum << 8) | serNumPort);
            serNumPort = Convert.ToUInt16((boxNum << 12) | serNumPort);

            return serNumPort;
        }//GetSerialNumFromAppNum_500(string appNum_)



        /// <summary>
        /// Получить массив TPort из входного сетевого массива. FF FF не учитывается.
        /// </summary>
        /// <param name="arr_"></param>
        /// <returns></returns>
        public static TPort[] GetTPortArrFromByteArr(byte[] arr_)
        {
            // Fewer than two bytes give null rather than an empty array, and an odd length throws.
            // Every pair, 0xFFFF included, becomes one port with a little-endian serial number.
            if (arr_.Length < 2) return null;
            
            if (arr_.Length % 2 != 0)
            {
                throw new Exception("Не делится на 2 длина массива в ф-ции GetTPortArrFromByteArr");
            }
            TPort[] list = new TPort[arr_.Length / 2];

            int c = 0;
            for (int i = 0; i < list.Length; i++)
            {
                list[i].serialNum = OtherFunc.TOtherFunc.GetWord(arr_[c], arr_[c + 1]);
                list[i].appNum    = OtherFunc.TOtherFunc.GetAppNumFromSerialNum_500(list[i].serialNum).ToString();
                OtherFunc.TOtherFunc.GetPortParamsFromSerialNum_500(list[i].serialNum, ref list[i].boxNum,ref list[i].plateNum, ref list[i].portNum);
                c += 2;            
            }
            return list;
        }//GetTPortArrFromByteArr(byte[] arr_)


        
        /// <summary>
        /// Получить массив TPort из входного сетевого массива. FF FF  учитывается.
        /// </summary>
        /// <param name="arr_"></param>
        /// <returns></returns>
        public static TPort[] GetTPortArrFromByteArrWithoutFFFF(byte[] arr_)
        {
            // 0 bytes give null, and exactly FF FF gives an empty array. Any length above 2 must
            // be even, or the method throws.
            if (arr_.Length > 2)
            {
                if (arr_.Length % 2 != 0)
                {
                    throw new Exception("Не делится на 2 длина массива в ф-ции GetTPortArrFromByteArr");
                }
            }
            else
            {                
                if (arr_.Length == 0) return null;
                
                if (arr_.Length == 2)
                    if (OtherFunc.TOtherFunc.GetWord(arr_[0], arr_[1]) == 0xFFFF)
                        return new TPort[0];
            }
            TPort[] list;

            // A trailing FF FF pair is a terminator and gets no slot. Example: 6 bytes ending in
            // FF FF give 2 ports.
            if (arr_[arr_.Length - 1] == 0xFF & arr_[arr_.Length - 2] == 0xFF)
            { list = new TPort[arr_.Length / 2 - 1]; }
            else
            { list = new TPort[arr_.Length / 2]; }

            
            int c = 0;
            for (int i = 0; i < list.Length; i++)
            {
                list[i] = new TPort();
                list[i].serialNum = OtherFunc.TOtherFunc.GetWord(arr_[c], arr_[c + 1]);
                // A 0xFFFF met before the end stops decoding. That slot keeps only its serialNum,
                // and later slots are left unfilled, since the array is not shortened.
                if (list[i].serialNum == 0xFFFF)
                { break; }
                list[i].appNum = OtherFunc.TOtherFunc.GetAppNumFromSerialNum_500(list[i].serialNum).ToString();
                OtherFunc.TOtherFunc.GetPortParamsFromSerialNum_500(list[i].serialNum, ref list[i].boxNum, ref list[i].plateNum, ref list[i].portNum);
                c += 2;
            }
            return list;
        }//GetTPortArrFromByteArrWithoutFFFF(byte[] arr_)
        #endregion




        #region HexDecToAnsi

        /// <summary>
        /// Преобразование массива байт в строку телефонного номера.
        /// </summary>
        /// <param name="arr">Входной массив.</param>
        /// <param name="count">Длина выходной строки.</param>
        /// <param name="PrgNumFlag">True - нужно ли менять байты в слове для формирования номера - Да.</param>
        /// <returns>Строка телефонного номера.</returns>
        public static string HexDecToAnsi(byte[] arr, int count, bool PrgNumFlag)
        {
            byte tmp;
            string res = "";

            if (count == 0) /**Нулевой размер выходной строки*/
            {
                return "";
            }

            // The swap is done in the caller's array, so arr comes back changed. With PrgNumFlag
            // set, arr needs at least two bytes.
            if (PrgNumFlag)
            {
                tmp = arr[0];
                arr[0] = arr[1];
                arr[1] = tmp;
            }//if

            // Each byte adds its hex digits without padding, so a byte below 0x10 adds one digit.
            // count must not exceed arr.Length.
            for (int i = 0; i < count; i++)
            {
                res += System.Convert.ToString(arr[i], 16).ToUpper();
            } //for (int i=0; i<count; i++)

            // Nibble 0 is filler and is dropped, while digit 0 is stored as nibble A. The zeros
            // must go before A is turned into '0'. Example: {0x12, 0xA3, 0x50} gives "12A350",
            // then "12A35", then "12035".
            res = res.Replace("0", "");
            res = res.Replace('A', '0');
            res = res.Replace('a', '0');
            res = res.Replace('B', '*');
            res = res.Replace('C', '#');
            res = res.Replace('D', 'P');
            // This runs after A became '0', so the A produced here stays in the result.
            res = res.Replace('E', 'A');
            res = res.Replace('F', 'T');
            res = res.ToUpper();
            return res;
        } //public static string HexDecToAnsi(byte[] arr, int count, bool PrgNumFlag)
        #endregion




        #region GetSTAButtonNumFromString
        /// <summary>
        /// Получить два байта для STA 500-ого ключа.
        /// Входная строка обязательно должна быть степени 2.
        /// Переворот байт.
        /// </summary>
        /// <param name="str_">Входная строка.</param>
        /// <returns>Массив из двух байт. массив[0] - младший, массив[1] - старший</returns>
        public static byte[] GetSTAButtonNumFromString(string str_)
        {
            byte[] arr = new byte[2];
            arr[1] = arr[0] = 0;
            // More than four characters throw; null or empty give {0, 0}.
            if (str_ != null && str_.Length > 4)
            {
                throw new Exception("Длина входной строки в GetSTAButtonNumFromString более 4 символов.");
            }
            if (str_ == null || str_.Length == 0)
            {
                return arr;
            }

            // Digit 0 is written as hex A, the code HexDecToAnsi turns back into '0', so "120"
            // becomes "12A". Characters that are not hex digits make Convert.ToByte throw.
            str_ = str_.Replace("0", "A");
            // The last two characters form the low byte and the rest form the high byte. Examples:
            // "1234" gives {0x34, 0x12}, "123" gives {0x23, 0x01}, "12A" gives {0x2A, 0x01}.
            if (str_.Length > 2)
            {
                arr[1] = Convert.ToByte(str_.Substring(0, str_.Length - 2), 16);
                arr[0] = Convert.ToByte(str_.Substring(str_.Length - 2, 2), 16);
            }
            else
            {
                arr[0] = Convert.ToByte(str_, 16);
                arr[1] = 0;
            }
            return arr;
        } //public static byte[] GetSTAButtonNumFromString(string str_)
        #endregion




        #region getting SL_autodial from array

        /// <summary>
        /// Вернуть автонабор СЛ из сетевого массива.
        /// </summary>
        /// <param name="idx"></param>
        /// <param name="arr_"></param>
        /// <returns></returns>
        public static string GetAutoDial(int idx, byte[] arr_)
        {
            if (idx + 15 > arr_.Length)
            {
                throw new Exception("Массив, полученный от АТС или из файла имеет недостаточную длину для извлечения из него автонабора СЛ.");
            }
            
            
            string res = "";
            int temp, end_idx;
            // end_idx stops the scan after 16 bytes when no 0 byte ends the field first.
            end_idx = idx + 16;
            while (arr_[idx] != 0)
            {
                // Each byte is one symbol: 10 is '0', 11 '*', 12 '#', 15 'T', 16 'P', and other
                // values print in decimal. A low nibble of 13 or 14 marks a pause W or A whose
                // length is the high nibble times 5. Example: 0x2D gives "W(10)".
                if (arr_[idx] == 10)
                    res += "0";
                else if (arr_[idx] == 11)
                    res += "*";
                else if (arr_[idx] == 12)
                    res += "#";
                else if (arr_[idx] == 16)
                    res += "P";
                else if (arr_[idx] == 15)
                    res += "T";
                else
                    if ((arr_[idx] & 0x0F) == 13)
                    {
                        temp = arr_[idx] >> 4;
                        res += "W(";
                        // The extra zero keeps the number two digits long, so 0x1D gives "W(05)",
                        // the width ConvertExtNumToByteList reads back.
                        if (temp == 1)
                            res += "0";
                        res += (temp * 5).ToString() + ")";
                    }
                    else if ((arr_[idx] & 0x0F) == 14)
                    {
                        temp = arr_[idx] >> 4;
                        res += "A(";
                        if (temp == 1)
                            res += "0";
                        res += (temp * 5).ToString() + ")";
                    }
                    else
                        res += arr_[idx].ToString();
                idx++;
                if (idx == end_idx)
                    break;
            }//while (arr_[idx] != 0)
            return res;
        } //public static string GetAutoDial(int idx, byte[] arr_)
        #endregion




        #region functions for STA key Low and High

        /// <summary>
        /// Из байтового списка в строку с клавишами.
        /// </summary>
        /// <param name="bList_"></param>
        /// <returns></returns>
        public static string GetSTAKeysStr_500(TByteList bList_)
        {
            // Null or empty gives "". Decoding matches GetAutoDial, but every byte is used: there
            // is no 16-byte limit, and a 0 byte prints as "0" instead of ending the string.
            if (bList_ == null) return "";
            if (bList_.Count == 0) return "";

            byte[] arr_ = bList_.GetRange();
            string res = "";
            int temp;
            for (int i = 0; i < arr_.Length; i++)
            {
                if (arr_[i] == 10)
                    res += "0";
                else if (arr_[i] == 11)
                    res += "*";
                else if (arr_[i] == 12)
                    res += "#";
                else if (arr_[i] == 16)
                    res += "P";
                else if (arr_[i] == 15)
                    res += "T";
                else
                    if ((arr_[i] & 0x0F) == 13)
                    {
                        temp = arr_[i] >> 4;
                        res += "W(";
                        // Same two-digit padding as GetAutoDial, so "W(05)" can be parsed back.
                        if (temp == 1)
                            res += "0";
                        res += (temp * 5).ToString() + ")";
                    }
                    else if ((arr_[i] & 0x0F) == 14)
                    {
                        temp = arr_[i] >> 4;
                        res += "A(";
                        if (temp == 1)
                            res += "0";
                        res += (temp * 5).ToString() + ")";
                    }
                    else
                        res += arr_[i].ToString();
            }//for i
            return res;
        } //public static string GetSTAKeysStr_500(TByteList bList_)

        #endregion



        
        #region GetCommandStr
        /// <summary>
        /// Функция возвращает строку с описанием данной команды.        
        /// </summary>
        /// <param name="code_">Код команды на запись.</param>
        /// <returns>Строковое описание команды.</returns>
        public static string GetCommandStr(ushort code_)
        {

            // Codes without a case return "unknown command", so a new code needs its own case to
            // get a name.
            switch (code_)
            {
                case 0x0112:
                    {
                        return "Установки АЛ";
                    }
                case 0x0008:
                    {
                        return "Общесистемные установки";
                    }
                case 0xF002:
                    {
                        return "Состав АТС";
                    }
                case 0xF001:
                    {
                        return "Время АТС";
                    }
                case 0x0222:
                    {
                        return "Черные списки";
                    }
                case 0x000B:
                    {
                        return "Календарь АТС";
                    }
                case 0x0004:
                    {
                        return "Карта домофонов";
                    }
                case 0x0114:
                    {
                        return "Установки домофонов";
                    }
                case 0x0216:
                    {
                        return "Таблицы наведения";
                    }
                case 0xF203:
                    {
                        return "Дамп ошибок главной программы АТC";
                    }
                case 0x0003:
                    {
                        return "Таблица флешей";
                    }
                case 0x0005:
                    {
                        return "Карта ГГС";
                    }
                case 0x0219:
                    {
                        return "Общая записная книжка";
                    }
                case 0x0210:
                    {
                        return "Установки групп АЛ";
                    }
                case 0x0218:
                    {
                        return "Групповые записные книжки";
                    }                
                case 0x1289:
                    {
                        return "Закрытие потока записи звукового фрагмента";
                    }
                case 0x128A:
                    {
                        return "Удаление звукового фрагмента";
                    }
                case 0x1081:
                    {
                        return "Получение информации об обнаруженных в АТС звуковый фрагментах";
                    }
                case 0x1082:
                    {
                        return "Статус состояния системы записи звуковых фрагментов";
                    }
                case 0x1080:
                    {
                        return "Ресет потоков записи звуковых фрагментов";
                    }
                case 0x1288:
                    {
                        return "Запись блока звукового фрагмента";
                    }                
                case 0x040F:
                    {
                        return "Таблица имен портов";
                    }
                case 0x0006:
                    {
                        return "Таблица программных номеров";
                    }
                case 0x0007:
                    {
                        return "Программные номера внешних направлений";
                    }
                case 0x000A:
                    {
                        return "Таблица переадресаций";
                    }                
                case 0x0223:
                    {
                        return "Маршрутизатор";
                    }
                case 0x0113:
                    {
                        return "Установки СЛ";
                    }
                case 0x0211:
                    {
                        return "Установки групп СЛ";
                    }
                case 0x021A:
                    {
                        return "Списки СЛ";
                    }
                case 0x011B:
                    {
                        return "Клавиши СТА";
                    }
                case 0xF000:
                    {
                        return "Таблица статуса АТС";
                    }
                case 0x0002:
                    {
                        return "Временные установки";
                    }
                case 0x000C:
                    {
                        return "Временные зоны";
                    }
                case 0x0221:
                    {
                        return "Белые списки";
                    }
                default:
                    return "unknown command";
            }//switch
        } //public static string GetCommandStr(ushort code_)
    
        #endregion




        #region functions for representation of extension numbers

        /// <summary>
        /// Формирует массив с телефонным номером.
        /// </summary>
        /// <param name="s_">Строка</param>
        /// <returns>Выходной массив.</returns>
        public static TByteList ConvertExtNumToByteList(string s_)
        {
            TByteList byteList = new TByteList();

            // Null and empty both give a list holding only the terminating 0.
            if (s_ == null)
            {
                byteList.Add(val: 0);
                return byteList;
            }

            if (s_.Length == 0)
            {
                byteList.Add(val: 0);
                return byteList;
            }

            // Upper-casing lets lowercase letters match the cases below.
            s_ = s_.ToUpper();
            for (int i = 0; i < s_.Length; )
            {
                // Digit 0 is coded as 10 because the byte 0 ends the number.
                if (s_[i] == '0')
                {
                    byteList.Add(10);
                    i++;
                    continue;
                }

                // Digits 1..9 keep their own value; base 16 parsing gives the same result for
                // them.
                if (Char.IsDigit(s_[i]))
                {
                    byteList.Add(Convert.ToByte(s_[i].ToString(), 16));
                    i++;
                    continue;
                }

                // Characters with no case are skipped and add nothing.
                switch (s_[i])
                {
                    case '*':
                        byteList.Add(11);
                        break;
                    case '#':
                        byteList.Add(12);
                        break;
                    case 'T':
                        byteList.Add(15);
                        break;
                    case 'P':
                        byteList.Add(16);
                        break;
                    case 'A':
                        {
                            byte f;

                            // A pause is written as A(nn) or W(nn), with nn as two decimal digits,
                            // the form GetAutoDial produces. nn / 5 goes in the high nibble, and
                            // 14 for A or 13 for W in the low one. Example: "W(10)" gives 0x2D.
                            // Because of integer division, "W(12)" is stored the same as "W(10)".
                            try
                            {
                                f = Convert.ToByte(s_.Substring(i + 2, 2));
                            }
                            catch
                            {
                                // A malformed pause discards everything parsed so far and returns
                                // an empty list, without the terminating 0.
                                byteList.Clear();
                                return byteList;
                            }

                            f /= 5;
                            byte j0 = (byte)((f << 4) & 0xFF);
                            j0 |= 14;
                            byteList.Add(j0);
                            // Together with the i++ below, this skips the five characters of
                            // "A(nn)".
                            i += 4;
                            break;
                        }
                    case 'W':
                        {
                            byte f;

                            try
                            {
                                f = Convert.ToByte(s_.Substring(i + 2, 2));
                            }
                            catch
                            {
                                byteList.Clear();
                                return byteList;
                            }

                            f /= 5;
                            byte j0 = (byte)((f << 4) & 0xFF);
                            j0 |= 13;
                            byteList.Add(j0);
                            i += 4;
                            break;
                        }
                    default:
                        break;
                } //switch (s_[i])
                i++;
            } // for i=0...

            // Terminating 0, where GetAutoDial stops reading.
            byteList.Add(val: 0);
            return byteList;
        } //public static TByteList ConvertExtNumToByteList(string s_)
        #endregion




        #region function for getting Port numbers in Digital representation from some String values
        /// <summary>
        /// Если входная строка должна быть 2200 или выше.
        /// </summary>
        /// <param name="appNum_"></param>
        /// <returns></returns>
        private static ushort GetPortNumFromAppNum_500(string appNum_)
        {
            // Convert.ToInt16 throws for text that is not a number or is above 32767. The port is
            // the number minus the box base (2000, 2200 or 2400) minus 10 per plate. Example:
            // "2235" gives 2235 - 2200 - 30 = 5. Numbers 2160..2199 and 2360..2399 return 0.
            int PPort = Convert.ToInt16(appNum_);
            if (PPort < 2160)
            {
                return Convert.ToUInt16(PPort - 2000 - GetPlateNumFromAppNum_500(PPort) * 10 );
            }

            if (PPort > 2199 & PPort < 2360)
            {
                return Convert.ToUInt16(PPort - 2200 - GetPlateNumFromAppNum_500(PPort) * 10 );
            }

            if (PPort > 2399)
            {
                return Convert.ToUInt16(PPort - 2400 - GetPlateNumFromAppNum_500(PPort) * 10);
            } 
            return 0;

        }//private static ushort GetPortNumFromAppNum_500(string appNum_)



        
        /// <summary>
        /// Если входное слово должно быть 2200 или выше.
        /// </summary>
        /// <param name="appNum_"></param>
        /// <returns></returns>
        private static ushort GetPortNumFromAppNum_500(int appNum_)
        {
            // Same as the string overload, except that numbers from 2560 up also return 0.
            if (appNum_ < 2160)
            {
                return Convert.ToUInt16(appNum_ - 2000 - GetPlateNumFromAppNum_500(appNum_) * 10 );
            }

            if (appNum_ > 2199 & appNum_ < 2360)
            {
                return Convert.ToUInt16(appNum_ - 2200 - GetPlateNumFromAppNum_500(appNum_) * 10 );
            }

            if (appNum_ > 2399 & appNum_ < 2560)
            {
                return Convert.ToUInt16(appNum_ - 2400 - GetPlateNumFromAppNum_500(appNum_) * 10);
            }

            return 0;
        }//private static ushort GetPortNumFromAppNum_500(int appNum_)




        /// <summary>
        /// Если входное слово должно быть 2200 или выше.
        /// </summary>
        /// <param name="appNum_"></param>
        /// <returns></returns>
        private static ushort GetPlateNumFromAppNum_500(int appNum_)
        {
            // Each box covers 16 plates of 10 ports (2000..2159 for box 0), hence the limits 2160,
            // 2360 and 2560. The plate is the tens above the box base, so 2235 gives 3. Numbers
            // outside these ranges give 0.
            if (appNum_ < 2160)
            {
                return Convert.ToUInt16((appNum_ - 2000) / 10);
            }

            if (appNum_ > 2199 & appNum_ < 2360)
            {
                return Convert.ToUInt16((appNum_ - 2200) / 10);
            }

            if (appNum_ > 2399 & appNum_ < 2560)
            {
                return Convert.ToUInt16((appNum_ - 2400) / 10);
            }

            return 0;
        }//private static ushort GetPlateNumFromAppNum_500(int appNum_)





        /// <summary>
        /// Если входное слово должно быть 2200 или выше.
        /// </summary>
        /// <param name="appNum_"></param>
        /// <returns></returns>
        private static ushort GetPlateNumFromAppNum_500(string appNum_)
        {
            // Same as the int overload, except that numbers from 2400 up have no upper limit.
            int PPort = Convert.ToInt16(appNum_);
            if (PPort < 2160)
            {
                return Convert.ToUInt16((PPort - 2000) / 10);
            }

            if (PPort > 2199 & PPort < 2360)
            {
                return Convert.ToUInt16((PPort - 2200) / 10);
            }

            if (PPort > 2399)
            {
                return Convert.ToUInt16((PPort - 2400) / 10);
            }

            return 0;
        }//private static ushort GetPlateNumFromAppNum_500(string appNum_)







        /// <summary>
        /// Для аналоговых линий.
        /// </summary>
        /// <param name="appNum_"></param>
        /// <param name="box_"></param>
        /// <param name="plate_"></param>
        /// <param name="port_"></param>
        public static void GetPortParamsFromAppNum_500(int appNum_, ref ushort box_, ref ushort plate_, ref ushort port_)
        {
            // The box comes from the second decimal digit, while plate and port come from the
            // ranges. For 2000..2599 both methods give the same box.
            box_               = GetBoxNumFromAppNum_500(appNum_.ToString());
            plate_             = GetPlateNumFromAppNum_500(appNum_);
            port_              = GetPortNumFromAppNum_500(appNum_);
        }//GetPortParamsFromAppNum_500





        /// <summary>
        /// Для аналоговых линий.
        /// </summary>
        /// <param name="appNum_"></param>
        /// <param name="box_"></param>
        /// <param name="plate_"></param>
        /// <param name="port_"></param>
        public static void GetPortParamsFromAppNum_500(string appNum_, ref ushort box_, ref ushort plate_, ref ushort port_)
        {
            // Convert.ToUInt16 throws for text that is not a number or is out of range. The int
            // overloads then do the work, so the box here comes from ranges, not from the second
            // character.
            ushort iAppNum = Convert.ToUInt16(appNum_);

            box_ = GetBoxNumFromAppNum_500(iAppNum);
            plate_ = GetPlateNumFromAppNum_500(iAppNum);
            port_ = GetPortNumFromAppNum_500(iAppNum);
        }//public static void GetPortParamsFromAppNum_500(string appNum_, ref ushort box_, ref ushort plate_, ref ushort port_)





        /// <summary>
        /// Для широкополосных СЛ.
        /// </summary>
        /// <param name="appNum_"></param>
        public static ushort GetBoxNumFromAppNum_500(string appNum_)
        {
            // Only the second character counts, the hundreds digit of a four-digit number. '0' or
            // '1' gives box 0, '2' or '3' box 1, '4' or '5' box 2, and anything else 0. A string
            // shorter than two characters throws IndexOutOfRangeException.
            if (appNum_[1] == '0' | appNum_[1] == '1')
            {
                return 0;
            }
            if (appNum_[1] == '2' | appNum_[1] == '3')
            {
                return 1;
            }
            if (appNum_[1] == '4' | appNum_[1] == '5')
            {
                return 2;
            }
            return 0;
        }//public static ushort GetBoxNumFromAppNum_500(string appNum_)





        /// <summary>
        /// Для широкополосных СЛ.
        /// </summary>
        /// <param name="appNum_"></param>
        public static ushort GetBoxNumFromAppNum_500(int appNum_)
        {
            // There are no bounds at either end: everything below 2200 is box 0, and everything
            // from 2400 up is box 2.
            if (appNum_ < 2200)
            {
                return 0;
            }
            if (appNum_ > 2199 & appNum_ < 2400)
            {
                return 1;
            }
            if (appNum_ > 2399)
            {
                return 2;
            } 
            return 0;
        }//public static ushort GetBoxNumFromAppNum_500(int appNum_)








        /// <summary>
        /// Для Kiddy аналоговых линий.
        /// </summary>
        /// <param name="appNum_"></param>
        /// <param name="box_"></param>
        /// <param name="plate_"></param>
        /// <param name="port_"></param>
        public static void GetPortParamsFromAppNum_500(string appNum_, ref byte box_, ref byte plate_, ref byte port_)
        {
            // The box is always 0 and plates are not split into boxes, so plate can exceed 15.
            // Example: "2235" gives plate 23, port 5.
            ushort sPPort = Convert.ToUInt16(appNum_, 10);


            //для Kiddy				
            // boxF = 0 всегда  ноль
            // plateF = boxF * 16 + plateF;
            // portF  = num - (boxF * 16 + plateF) * 10  
            box_ = 0;
            plate_ = Convert.ToByte((sPPort - 2000) / 10);
            port_ = Convert.ToByte(sPPort - 2000 - plate_ * 10);
        }//public static void GetPortParamsFromAppNum_500(string appNum_, ref byte box_, ref byte plate_, ref byte port_)

        #endregion



        #region получение кода набора ключей по номеру порта для цифровой АТС Kiddy

        public static byte GetSerialNumFromAppNum_Kiddy(int appNum_)
        {
            // 200 maps to 1 and 254 to 55. The byte cast wraps instead of throwing in the default
            // unchecked context, so inputs outside 199..454 give wrapped values.
            return (byte)(appNum_ - 200 + 1);
        }//public static byte GetSerialNumFromAppNum_Kiddy(int appNum_)

        #endregion


        


        #region  получение кода набора ключей по номеру порта для -MP цифровой АТС Kiddy
        /// <summary>
        /// Получение порядкового номера СЛ из цифровой проги 
        /// </summary>
        /// <param name="appNum_"></param>
        /// <returns></returns>
        public static int GetSerialSLNumFromAppNum_MP(int appNum_)
        {
            // Only the listed numbers map. They step by 4, except that 20 has no case, so 24 gives
            // 6. Any other input returns -1.
            switch (appNum_)
                {
                case 0:
                    return 1;
                case 4:
                    return 2;
                case 8:
                    return 3;
                case 12:
                    return 4;
                case 16:
                    return 5;
                case 24:
                    return 6;
                case 28:
                    return 7;
                case 32:
                    return 8;
                default:
                    return -1;
            }
        }//public static int GetSerialSLNumFromAppNum_MP(int appNum_)
        #endregion





        #region случайные
        /// <summary>
        /// Функция возвращает строку из цифр со случайным содержанием следующих цифр цифр.        
        /// </summary>
        /// <param name="len_">Длина возвращаемой строки.</param>
        /// <returns>Строка из цифр со случайным содержанием следующих цифр цифр.</returns>
        
        public static string GetRandomDigitalString(int len_)
        {
            string str="";
            // Random.Next(0, 9) excludes its upper bound, so the digits are 0..8 and 9 never
            // appears. A len_ of 0 or less gives "".
            System.Random rand = new Random();
            for (int i = 0; i < len_; i++)
            {
                str = str + rand.Next(0, 9);
            }
            return str;
        } //public static string GetRandomDigitalString(int len_)



        /// <summary>
        /// Функция возвращает случайное значение bool.
        /// </summary>
        /// <returns>Случайное значение bool.</returns>
        public static bool GetRandomBool()
        {
            System.Random rand = new Random();
            // Next(0, 9) gives 0..8, and 0..4 count as true, so true comes with probability 5/9,
            // not 1/2.
            return ((rand.Next(0, 9) < 5));
        } //public static bool GetRandomBool()
        #endregion 
        
        
        
        
        
        #region вспомогательные классы и структуры
        /// <summary>
        /// Дата.
        /// </summary>
        public class date1
        {
            /// <summary>
            /// This is a class, so UnixToDos fills the instance the caller passes in. As filled
            /// there, da_mon is 1..12, da_day starts at 1, and da_year is the full year from 1980.
            /// </summary>
            public uint da_year;
            public uint da_mon;
            public uint da_day;
        }



        /// <summary>
        /// Время.
        /// </summary>
        public class time1
        {
            /// <summary>
            /// This is a class, so UnixToDos and GetTimeFromSecond fill the caller's instance. They
            /// leave ti_sec and ti_min in 0..59 and ti_hour in 0..23.
            /// </summary>
            public uint ti_sec;
            public uint ti_min;
            public uint ti_hour;
        } //public class time1
        #endregion
    }
}
