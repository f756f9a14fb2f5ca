using System;
using System.IO;
using System.Windows.Forms;
using OtherFunc;
using Types;
using Xunit;

namespace WinConf_S.Tests
{
	public class TimeAndCrcTests
	{
		[Fact]
		public void DosTimeConversionsAgreeWithTheCalendar()
		{
			// Seconds from 1.1.1980 to the moment under test. 29 February checks leap-year
			// handling.
			uint expected = (uint)(new DateTime(2024, 2, 29, 13, 45, 10) - new DateTime(1980, 1, 1)).TotalSeconds;

			date1 dd = new date1 { da_year = 2024, da_mon = 2, da_day = 29 };
			time1 tt = new time1 { ti_hour = 13, ti_min = 45, ti_sec = 10 };
			Assert.Equal(expected, TTimeFunc.DosToUnix(dd, tt));
			date1 d2 = new date1(); time1 t2 = new time1();
			TTimeFunc.UnixToDos(expected, expected, d2, t2);
			Assert.Equal(new uint[] { 2024, 2, 29, 13, 45, 10 }, new uint[] { d2.da_year, d2.da_mon, d2.da_day, t2.ti_hour, t2.ti_min, t2.ti_sec });

			// TOtherFunc has its own date1/time1 types and conversions, and both sets must agree
			// with the calendar.
			TOtherFunc.date1 od = new TOtherFunc.date1 { da_year = 2024, da_mon = 2, da_day = 29 };
			TOtherFunc.time1 ot = new TOtherFunc.time1 { ti_hour = 13, ti_min = 45, ti_sec = 10 };
			Assert.Equal(expected, TOtherFunc.DosToUnix(od, ot));
			TOtherFunc.date1 od2 = new TOtherFunc.date1(); TOtherFunc.time1 ot2 = new TOtherFunc.time1();
			TOtherFunc.UnixToDos(expected, expected, od2, ot2);
			Assert.Equal(new uint[] { 2024, 2, 29, 13, 45, 10 }, new uint[] { od2.da_year, od2.da_mon, od2.da_day, ot2.ti_hour, ot2.ti_min, ot2.ti_sec });
			TOtherFunc.GetTimeFromSecond(expected, ot2);
			// GetTimeFromSecond keeps only the time of day, so the round trip gives expected %
			// 86400.
			Assert.Equal(expected % 86400, (uint)TOtherFunc.GetSecondFromHourMinute(ot2));
		}

		[Fact]
		public void Crc16IsCcittMsbFirst()
		{
			byte[] data = System.Text.Encoding.ASCII.GetBytes("123456789");
			// 0x31C3 is the standard CRC-16/CCITT check value for "123456789" with initial value
			// 0. A zero length returns that initial value.
			Assert.Equal(0x31C3, TOtherFunc.GetCRC16(data, data.Length));
			Assert.Equal(0, TOtherFunc.GetCRC16(data, 0));
		}

		[Fact]
		public void StatusWithALongNameAndNoStaCountDecodes()
		{
			// Bytes 16..23 hold the name and byte 24 its terminator, so after 25..27 the STA count
			// is absent and must decode as 0.
			byte[] arr = new byte[28];		// name, 0, intercoms, directions, GGS: no STA count
			arr[6] = 0x08; arr[7] = 0x03; arr[13] = 2;
			System.Text.Encoding.ASCII.GetBytes("ATS-2000").CopyTo(arr, 16);
			arr[25] = 2; arr[26] = 48; arr[27] = 2;
			TATSData.TStatus status = new TATSData.TStatus();
			status.statusArr.AddRange(arr);
			status.DeshiferATSArr(true);
			Assert.Equal("ATS-2000", status.stName);
			Assert.Equal("30,8", status.prgVer);
			Assert.Equal(2, status.maxGGS);
			Assert.Equal(0, status.maxSTA);
		}
	}

	public class ListTests
	{
		private static TPort Port(string app, ushort serial, Types.PortType type = Types.PortType.AL)
		{
			return new TPort { appNum = app, serialNum = serial, portType = type };
		}

		[Fact]
		public void PortListComparesFindsAndClones()
		{
			TPortList a = new TPortList(), b = new TPortList(), none = null;
			// == compares contents, and comparing with null must not throw.
			Assert.True(a == b);
			Assert.True(none == null && a != null && !(a == null) && !(none != null));
			a.Add(Port("2001", 1)); a.Add(Port("2002", 2, Types.PortType.SL));
			b.Add(Port("2001", 1)); b.Add(Port("2002", 3));
			Assert.True(a != b);
			b[1] = Port("2002", 2);
			// Equal although a[1] is SL and b[1] is AL: the comparison ignores portType.
			Assert.True(a == b);
			Assert.Equal(1, a.FindIndexOfApp(2002));
			Assert.Equal(-1, a.FindIndexOfApp("2003"));
			Assert.Null(a.FindPort_AL_App(2));
			Assert.Equal("2001", a.FindPort_AllAL_App("2001").appNum);
			TPort copy = a.GetPort(1);
			copy.appNum = "9999";
			Assert.Equal("2001", a[0].appNum);
			// Every item is followed by "; ", including the last.
			Assert.Equal("2001; 2002; ", a.GetStrRange());
			Assert.Null(new TPortList().GetStrArrRange());
			a.Truncate(0);
			// Truncate(n) keeps indices 0..n, so Truncate(0) leaves one item.
			Assert.Single(a);
			Assert.Throws<Exception>(() => a[5]);
		}

		[Fact]
		public void StringListFindsAndCutsRanges()
		{
			// The constructor adds two "x" entries first, so "COM1" lands at index 2.
			TStringList list = new TStringList("x", 2);
			list.AddRange(new[] { "COM1", "/dev/ttyS0", "COM10" });
			Assert.Equal(2, list.FindIndexOf("COM1", 0));
			// Matching is by substring: "ttyS" finds "/dev/ttyS0".
			Assert.Equal(3, list.FindIndexOf("ttyS", 5));
			Assert.Equal(-1, list.FindIndexOf("COM2", 0));
			// Out-of-range bounds are clipped rather than rejected.
			Assert.Equal(new[] { "/dev/ttyS0", "COM10" }, list.GetRange(3, 10));
			Assert.Equal(new[] { "x" }, list.GetRange(-1, 1));
			list.Truncate(1);
			Assert.Equal(new[] { "x", "x" }, list.ToArray());
		}
	}

	public class StartTests : TestBase
	{
		[Fact]
		public void FirstStartWritesTheConfigAndTheNextStartReadsIt()
		{
			TOptions options = new TOptions();
			// The first start writes a default config with COM1 and creates the ATSFiles folder.
			Assert.True(MessageShown("Нет файла конфигурации"));
			string cfg = Path.Combine(dir, "cfg", "WinConf500.cfg");
			Assert.Contains("Comm=COM1", File.ReadAllLines(cfg));
			Assert.True(Directory.Exists(Path.Combine(dir, "ATSFiles")));

			File.WriteAllText(cfg, File.ReadAllText(cfg).Replace("Comm=COM1", "Comm=COM3")
				.Replace("AUTOSTART=NO", "AUTOSTART=YES").Replace("ForceSetTime=False", "ForceSetTime=True"));
			options = new TOptions();
			Assert.Equal("COM3", options.nComm);
			Assert.Equal("YES", options.autoStart);
			Assert.True(options.forceSetTime);
			// CommSpeed was not edited and keeps its default.
			Assert.Equal("19200", options.commSpeed);
		}

		[Fact]
		public void EveryFormWithAnIconResourceOpens()
		{
			Form[] forms = { new TTimeSettingsForm(), new ForceSetTimeIndicationForm(), new TPrgNumForm(), new TOptionsForm(),
				new TALForm(), new TClearSetsForm(), new TGGSForm(), new TGroupForm(), new TAllSysForm(),
				new TTableChoiceForm(), new TAboutForm() };
			foreach (Form f in forms)
			{
				Assert.NotNull(f.Icon);
				f.Dispose();
			}
		}

		[Fact]
		public void AllSysTimesRoundTripAndTheFormRejectsABadHour()
		{
			WriteFullConfig();
			TATSList atsList = new TATSList(null);
			atsList.currentATSData = new TATSData();
			atsList.currentATSData.status = new TATSData.TStatus();
			atsList.currentATSData.status.timeDiskret = 2;
			atsList.currentATSData.Initialize(atsList.ioClass, "", null, atsList.options);
			TATSData.TAllSys allSys = atsList.currentATSData.allSys;
			allSys.ClearATS();

			// A leading space is accepted, and the time is read back zero-padded.
			allSys.SetTimeStrings(" 8:05", "20:30");
			// Round trip through the exchange byte form.
			allSys.DeshiferToATS();
			allSys.DeshiferATSArr();
			Assert.Equal("08:05", allSys.GetTimeString(DayNightTime.day));
			Assert.Equal("20:30", allSys.GetTimeString(DayNightTime.night));

			TAllSysForm frm = new TAllSysForm();
			frm.atsList = atsList;
			frm.Show();
			Control<TextBox>(frm, "dayTimeTextBox").Text = "25:00";
			Click(frm, "okButton");
			// An hour of 25 is refused: the form stays open and the stored time is unchanged.
			PumpUntil(() => MessageShown("Неправильно указано время перехода на дневной режим"));
			Assert.False(frm.IsDisposed);
			Assert.Equal("08:05", allSys.GetTimeString(DayNightTime.day));
			frm.Close();
		}
	}
}
