using System;
using System.Windows.Forms;
using Xunit;

namespace WinConf_S.Tests
{
	public class ExchangeTests : ExchangeTestBase
	{
		/// <summary>Reads the exchange as the main window's "Чтение АТС" dialog does.</summary>
		private TATSList ReadExchange(MainForm mainForm)
		{
			TTableChoiceForm frm = new TTableChoiceForm();
			frm.atsList = mainForm.atsList;
			frm.Text = "Чтение АТС";
			frm.Show();
			Click(frm, "okButton");
			PumpUntil(() => frm.IsDisposed && mainForm.atsList.currentATSData != null);
			return mainForm.atsList;
		}

		[Fact]
		public void ReadGivesTheExchangeTables()
		{
			Exchange.tables[ATS.TATSStandIn.Key(0x4C, 3)] = new byte[19] { 0x02, 0, 0, 0, 0, 0, 7, 0, 0, 0, 4, 0, 0, 0, 0, 0, 0, 0, 0 };
			MainForm mainForm = NewMainForm();
			TATSData data = ReadExchange(mainForm).currentATSData;
			Assert.True(MessageShown("АТС успешно прочитана"));
			Assert.Equal("ATS-STUB", data.status.stName);
			Assert.Equal("30,8", data.status.prgVer);
			Assert.Equal(8, data.status.alQuantity);
			Assert.Equal(1, data.status.slQuantity);
			Assert.Equal(7, data.atsConfig.allALList.Count);
			Assert.True(data.al.userStructArr[3].dtmf_ON);
			Assert.Equal(7, data.al.userStructArr[3].priority);
			Assert.Equal(4, data.al.userStructArr[3].parentGroup);
			Assert.False(data.al.userStructArr[2].dtmf_ON);
			mainForm.Close();
		}
	}
}
