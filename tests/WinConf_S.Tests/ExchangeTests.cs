using System;
using System.IO.Ports;
using System.Windows.Forms;
using HiLevelIO;
using Xunit;

namespace WinConf_S.Tests
{
	public class ExchangeTests : ExchangeTestBase
	{
		/// <summary>
		/// 0x4C has bit 6 set, so the AL number becomes the second byte of the key.
		/// </summary>
		private static int AlKey(int alNum) { return ATS.TATSStandIn.Key(0x4C, (byte)alNum); }

		[Fact]
		public void ReadGivesTheExchangeTables()
		{
			// Table of AL 3: bit 0x02 of byte 0 is dtmf_ON, byte 6 is the priority (7), and byte
			// 10 is the parent group (4).
			Exchange.tables[AlKey(3)] = new byte[19] { 0x02, 0, 0, 0, 0, 0, 7, 0, 0, 0, 4, 0, 0, 0, 0, 0, 0, 0, 0 };
			MainForm mainForm = NewMainForm();
			TATSData data = ReadExchange(mainForm);
			Assert.True(MessageShown("АТС успешно прочитана"));
			Assert.Equal("ATS-STUB", data.status.stName);
			Assert.Equal("30,8", data.status.prgVer);
			Assert.Equal(8, data.status.alQuantity);
			Assert.Equal(1, data.status.slQuantity);
			// The status reports 8 ALs, but the port list has 7 entries.
			Assert.Equal(7, data.atsConfig.allALList.Count);
			Assert.True(data.al.userStructArr[3].dtmf_ON);
			Assert.Equal(7, data.al.userStructArr[3].priority);
			Assert.Equal(4, data.al.userStructArr[3].parentGroup);
			Assert.False(data.al.userStructArr[2].dtmf_ON);
			mainForm.Close();
		}

		[Fact]
		public void WrittenChangesAreReadBack()
		{
			MainForm mainForm = NewMainForm();
			TATSData data = ReadExchange(mainForm);
			data.al.userStructArr[5].dtmf_ON = true;
			data.al.userStructArr[5].priority = 3;
			data.allSys.SetTimeStrings("07:10", "21:40");

			RunTableChoice(mainForm, "Запись данных в АТС");
			Assert.True(MessageShown("Данные успешно записаны в АТС"));
			// The stored table of AL 5 carries the dtmf bit that was written.
			Assert.Equal(0x02, Exchange.tables[AlKey(5)][0] & 0x02);

			data = ReadExchange(mainForm);
			Assert.True(data.al.userStructArr[5].dtmf_ON);
			Assert.Equal(3, data.al.userStructArr[5].priority);
			Assert.Equal("07:10", data.allSys.GetTimeString(DayNightTime.day));
			Assert.Equal("21:40", data.allSys.GetTimeString(DayNightTime.night));
			mainForm.Close();
		}

		[Fact]
		public void ClockIsCheckedAndSetOnRead()
		{
			MainForm mainForm = NewMainForm();
			TATSData data = ReadExchange(mainForm);
			DateTimePicker picker = new DateTimePicker();
			picker.Value = DateTime.Now.AddHours(-2);
			Assert.True(data.SetTime(false, picker));
			uint now = (uint)(DateTime.Now - new DateTime(1980, 1, 1)).TotalSeconds;
			// The clock was set two hours back. The range allows about ±10 s around 7200.
			Assert.InRange(now - Exchange.Clock, 7190u, 7210u);

			// Declining the clock prompt leaves the exchange clock two hours off.
			Answer = DialogResult.Cancel;
			ReadExchange(mainForm);
			Assert.True(MessageShown("Время в АТС заметно отличается от времени в компьютере"));
			Assert.InRange(now - Exchange.Clock, 7190u, 7210u);

			Answer = DialogResult.OK;
			// With forceSetTime a read sets the clock to computer time, checked within 30 s.
			mainForm.atsList.options.forceSetTime = true;
			ReadExchange(mainForm);
			now = (uint)(DateTime.Now - new DateTime(1980, 1, 1)).TotalSeconds;
			Assert.InRange((long)now - Exchange.Clock, -30, 30);
			mainForm.Close();
		}

		[Fact]
		public void FactoryResetWritesFactoryTables()
		{
			// Nonzero content, so the reset must visibly overwrite AL 2.
			Exchange.tables[AlKey(2)] = new byte[19] { 0xFF, 0xFF, 0xFF, 0, 0, 0, 9, 0, 0, 0, 1, 0, 0, 0, 0, 0, 0, 0, 0 };
			MainForm mainForm = NewMainForm();
			Control<MenuItem>(mainForm, "defaultATSMenuItem").PerformClick();
			Assert.True(MessageShown("Сбросить АТС в заводские установки?"));
			Assert.True(mainForm.atsList.Progress.IsDisposed);
			Assert.Equal(new byte[19], Exchange.tables[AlKey(2)]);
			Assert.Equal(0x02, Exchange.tables[ATS.TATSStandIn.Key(0x50, 0)][0]);
			Assert.Equal(TypeImage.ats, mainForm.atsList.currentATSData.typeImage);
			mainForm.Close();
		}
	}

	public class NoAnswerTests : ExchangeTestBase
	{
		public NoAnswerTests() : base(false)
		{
		}

		[Fact]
		public void ReadingWithNothingAnsweringFails()
		{
			WriteFullConfig();
			TATSList atsList = new TATSList(null);
			atsList.options.nComm = Port;
			atsList.tableChoiceForm = new TTableChoiceForm();
			// A failed read returns -1, keeps no image and closes the port.
			Assert.Equal(-1, atsList.CreateATSImage("", TypeImage.ats, new TTableChoice(true)));
			Assert.True(MessageShown("нет связи с АТС"));
			Assert.Null(atsList.currentATSData);
			Assert.False(atsList.ioClass.comOpen);
		}

		[Fact]
		public void PacketsWithABadSumOrCutShortAreRefused()
		{
			TIOClass io = new TIOClass();
			io.Initialize(Port, CommClass.COMSpeed.s19200, TypeOfConnect.directConnection, CommClass.Kiddy.kiddyNone);
			SerialPort peer = new SerialPort(AtsEnd);
			peer.Open();
			try
			{
				// Packet layout: length, data, then the byte sum of the data; for {1, 2} the sum
				// is 3.
				peer.Write(new byte[] { 2, 1, 2, 3 }, 0, 4);
				Assert.Equal(new byte[] { 1, 2 }, io.Read_VAS_ByteArr());
				peer.Write(new byte[] { 2, 1, 2, 99 }, 0, 4);
				Assert.Contains("контрольной суммы", Assert.Throws<Exception>(() => io.Read_VAS_ByteArr()).Message);
				// A length of 3 with one byte sent runs into the read timeout.
				peer.Write(new byte[] { 3, 1 }, 0, 2);
				Assert.Contains("таймаут", Assert.Throws<Exception>(() => io.Read_VAS_ByteArr()).Message);
				peer.Write(new byte[] { 0 }, 0, 1);
				Assert.False(io.Read_VAS_EmptyPacket());
				// Nothing answers the ping byte here, so the ping fails.
				Assert.False(io.PingComm_VAS());
			}
			finally
			{
				peer.Close();
				io.Close();
			}
		}
	}
}
