/*
 * Converts between calendar date and time and second counts measured from 1 January 1980.
 * UnixToDos fills date1 and time1, and DosToUnix reverses it; both walk the month table mctl.
 */
namespace WinConf_S
{
	// Для получения времени используется класс time
	//структура для установки времени
	public class time1 
	{
		public uint ti_sec;   // 0-60 
		public uint ti_min;   // 0-59 
		public uint ti_hour;  //
	}

	// Для получения даты используется класс time
	public class date1
	{
		public uint da_year; //установка года	
		public uint da_mon;  // 1-12   
		public uint da_day;  // 1-31
	}

	public class TTimeFunc
	{

		public TTimeFunc()
		{
		}
		/// <summary>
		/// Month lengths of a non-leap year. February gains a day where a leap year applies.
		/// </summary>
		static byte[] mctl = new byte[12]{31,28,31,30,31,30,31,31,30,31,30,31};

        public static void UnixToDos(uint total_date, uint total_time, date1 dd, time1 tt)
		{
			uint sec = total_time % 86400;
			tt.ti_sec = sec % 60;
			sec /= 60;
			tt.ti_min = sec % 60;
			sec /= 60;
			tt.ti_hour = sec % 24;
			uint days = total_date/ 86400;   //дней в текущем времени
			uint visflag = 1;
			// Gives the position inside a 1461-day four-year cycle that starts with leap 1980. For
			// example, days = 400 leaves 34 days into 1981; January's 31 leaves 3, giving 4
			// February 1981.
			uint i_l2 = days % 1461;
			dd.da_year = (days - i_l2)/1461*4; 
			if (i_l2 >= 366)
			{
				i_l2 -= 366;
				dd.da_year += i_l2/365+1;
				i_l2 %= 365;
				visflag = 0;
			}
			dd.da_year += 1980;
			uint monlen;
			int i_l3;
			for(i_l3 = 0;i_l3<12;i_l3++)
			{
				monlen = mctl[i_l3];
				if ((visflag==1)&&(i_l3==1)) monlen++;
				if (i_l2<monlen) break;
				i_l2-=monlen;
			}
			dd.da_mon = (uint)(i_l3+1);
			dd.da_day = i_l2+1;
		}

		public static uint DosToUnix(date1 dd, time1 tt)
		{
			uint ti = tt.ti_hour*3600+tt.ti_min*60+tt.ti_sec;
			// (year-1977)/4 counts leap years from 1980 before the given year. For 1981 this gives
			// 365 + 1 = 366 days.
			uint tmp1 = (dd.da_year - 1980)*365+(dd.da_year-1977)/4;
			if (dd.da_mon > 1)
				for(int i_l2 = 0;i_l2 < dd.da_mon-1; i_l2++)
					tmp1 += mctl[i_l2];
			if ((dd.da_year % 4==0) && (dd.da_mon>2))
				tmp1++;
			tmp1 += dd.da_day-1;
			return ti+86400*tmp1;
		}
//Вычисляет часы и минуты от количества секунд.
		public static void GetTimeFromSecond(uint all_sec, time1 tt)
		{
			uint sec = all_sec % 86400;
			tt.ti_sec = sec % 60;
			sec /= 60;
			tt.ti_min = sec % 60;
			sec /= 60;
			tt.ti_hour = sec % 24;
		}

		private long GetSecondFromHourMinute(time1 tt)
		{
			long all_sec = tt.ti_hour*3600+tt.ti_min*60+tt.ti_sec;
			return all_sec;
		}
	}
}
