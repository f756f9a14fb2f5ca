using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using OtherFunc;
using Types;
using Xunit;

namespace WinConf_S.Tests
{
	/// <summary>Image files, names and program settings, through the main window.</summary>
	public class FileAndSettingsTests : ExchangeTestBase
	{
		private MainForm mainForm;

		public override void Dispose()
		{
			// The main form is closed before the base teardown.
			if (mainForm != null) mainForm.Close();
			base.Dispose();
		}

		/// <summary>Every table of the image in the exchange's byte form.</summary>
		private static List<byte[]> Tables(TATSData d)
		{
			// Each table is converted to byte form first, so the lists below hold current values.
			d.al.DeshiferToATS(); d.sl.DeshiferToATS(); d.group.DeshiferToATS(); d.directions.DeshiferToATS();
			d.allSys.DeshiferToATS(); d.staButtons.DeshiferToATS(); d.redirect.DeshiferToATS(); d.prgNum.DeshiferToATS();
			d.timeTable.DeshiferToATS(); d.bwList.DeshiferToATS(); d.globExtNum.DeshiferToATS(0);
			// Only the first 12 bytes of slArr are compared.
			List<byte[]> t = new List<byte[]> { d.al.alArr.Cast<byte>().ToArray(), d.sl.slArr.Cast<byte>().Take(12).ToArray(),
				d.group.groupArr.Cast<byte>().ToArray(), d.directions.directionsArr.SelectMany(x => x.arr).ToArray(),
				d.allSys.atsArr, d.staButtons.atsArray[0].atsSTAArr, d.redirect.atsArr, d.flash.atsArr, d.prgNum.atsArr,
				d.timeTable.atsArr, d.bwList.atsArr, d.globExtNum.atsArr0 };
			// DF and GGS counts follow the status fields maxDf and maxGGS; group books cover ten
			// groups.
			for (int i = 0; i < d.status.maxDf; i++) { d.df.DeshiferToATS(i); t.Add(d.df.atsArr); }
			for (int i = 0; i < d.status.maxGGS; i++) { d.ggs.DeshiferToATS(i); t.Add(d.ggs.atsArr); }
			for (int i = 0; i < 10; i++) { d.groupExtNum.DeshiferToATS(i, 0); t.Add(d.groupExtNum.atsArr); }
			return t;
		}

		private void SaveImage(string file, string comment, params string[] uncheck)
		{
			// The save path comes from options, so no file dialog is needed.
			mainForm.atsList.options.saveFileName = file;
			// The handler is registered before ShowTableChoiceForm opens the form.
			OnShown<TTableChoiceForm>(f =>
			{
				Control<TextBox>(f, "fileCommentTextBox").Text = comment;
				foreach (string box in uncheck) Control<CheckBox>(f, box).Checked = false;
				Click(f, "okButton");
			});
			mainForm.ShowTableChoiceForm("Запись файла.");
		}

		private TATSData OpenImage(string file)
		{
			// Cleared so the result can only be the opened image, not the one read earlier.
			mainForm.atsList.currentATSData = null;
			mainForm.atsList.options.openFileName = file;
			OnShown<TTableChoiceForm>(f =>
			{
				// If the last box is unchecked, "Отметить все" is pressed so every table loads.
				if (!Control<CheckBox>(f, "bwListCheckBox").Checked) Click(f, "selectButton");	// "Отметить все"
				Click(f, "okButton");
			});
			mainForm.ShowTableChoiceForm("Чтение файла.");
			return mainForm.atsList.currentATSData;
		}

		[Fact]
		public void SavedImageOpensEqual()
		{
			// Many fields of AL 6 are nonzero, so their survival through the file is checked.
			Exchange.tables[ATS.TATSStandIn.Key(0x4C, 6)] = new byte[19] { 0x12, 1, 2, 0x03, 0, 0, 4, 1, 0x12, 0x0A, 2, 0, 0, 0, 0, 0, 0, 0x21, 0 };
			mainForm = NewMainForm();
			TATSData read = ReadExchange(mainForm);
			read.allSys.SetTimeStrings("06:30", "22:10");
			read.groupExtNum.userExtNumArr[3, 2] = "94951234567";
			read.atsConfig.SetPrgNumForAppNum(202, "102");
			string file = Path.Combine(dir, "ATSFiles", "office.ats");
			SaveImage(file, "Офис, этаж 2");
			// The second save must move the first file to office.bak beside it, not into dir.
			SaveImage(file, "Офис, этаж 2");
			Assert.True(MessageShown("Файл записан успешно"));
			Assert.True(File.Exists(Path.Combine(dir, "ATSFiles", "office.bak")) && !File.Exists(Path.Combine(dir, "office.bak")));
			List<byte[]> saved = Tables(read);

			TATSData opened = OpenImage(file);
			Assert.True(MessageShown("Файл прочитан успешно"));
			Assert.Equal(TypeImage.file, opened.typeImage);
			Assert.Equal("Офис, этаж 2", opened.comment);
			Assert.Equal("ATS-STUB", opened.status.stName);
			Assert.Equal("102", opened.atsConfig.GetPrgNumByAppNum(202));
			// Every table opened from the file is byte-equal to the saved one.
			Assert.Equal(saved, Tables(opened));
			Assert.Equal("Офис, этаж 2 (файл)", mainForm.imageTreeView.Nodes[0].Text);
		}

		[Fact]
		public void AFileWithoutATableOpensTheRest()
		{
			mainForm = NewMainForm();
			TATSData read = ReadExchange(mainForm);
			read.allSys.SetTimeStrings("05:45", "23:00");
			string file = Path.Combine(dir, "part.ats");
			// With the black-white list unchecked, the file lacks that table. Opening reports
			// this, leaves atsArr null and still loads the rest.
			SaveImage(file, "", "bwListCheckBox");
			TATSData opened = OpenImage(file);
			Assert.True(MessageShown("Таблица черно-белых книжек не найдена"));
			Assert.Null(opened.bwList.atsArr);
			Assert.Equal("05:45", opened.allSys.GetTimeString(DayNightTime.day));
			Assert.NotNull(opened.al.userStructArr);
		}

		[Fact]
		public void NamesTypedInEditorsAreKeptForTheNextStart()
		{
			mainForm = NewMainForm();
			ReadExchange(mainForm);
			string cwd = Directory.GetCurrentDirectory();
			OnShown<TALForm>(f => { Control<TextBox>(f, "alNameTextBox").Text = "Reception"; Click(f, "okButton"); });
			// Under the root, AL section child 1 is АЛ 202, whose tag and name index are 2.
			mainForm.OpenNode(mainForm.imageTreeView.Nodes[0].Nodes[0].Nodes[1]);
			OnShown<TGroupForm>(f => { Control<TextBox>(f, "groupNameTextBox").Text = "Sales"; Click(f, "okButton"); });
			// Group node 3 is "Группа 13", with name index 3.
			mainForm.OpenNode(mainForm.imageTreeView.Nodes[0].Nodes[1].Nodes[3]);
			OnShown<TGroupExtNumForm>(f => { Control<ListView>(f, "listView1").Items[2].SubItems[3].Text = "Taxi"; Click(f, "okButton"); });
			mainForm.OpenNode(mainForm.imageTreeView.Nodes[0].Nodes[2].Nodes[1]);
			// The editors must leave the current directory unchanged.
			Assert.Equal(cwd, Directory.GetCurrentDirectory());

			// A fresh TFileOfNames reads from disk, proving the names were saved.
			TFileOfNames names = new TFileOfNames(new TOptions());
			Assert.Equal("Reception", names.GetName(FilesOfNames.AL, 2));
			Assert.Equal("Sales", names.GetName(FilesOfNames.Group, 3));
			Assert.Equal("Taxi", names.GetName(FilesOfNames.GroupExtNum, 22));
			// An AL that was never named gives "", not null.
			Assert.Equal("", names.GetName(FilesOfNames.AL, 3));
			Assert.True(File.Exists(Path.Combine(dir, "names", "al.nms")));
		}

		[Fact]
		public void ProgramSettingsAreSavedAndReadAtTheNextStart()
		{
			string machinePort = "/dev/ttyS_WinConfTest";
			// A symlink provides a non-COM port name, using sudo if plain ln fails.
			Process.Start("sh", "-c \"ln -sfn " + Port + " " + machinePort + " || sudo -n ln -sfn " + Port + " " + machinePort + "\"").WaitForExit();
			try
			{
				mainForm = NewMainForm();
				List<string> listed = null;
				OnShown<TOptionsForm>(f =>
				{
					Control<CheckBox>(f, "activeFCCheckBox").Checked = true;
					ComboBox ports = Control<ComboBox>(f, "forcedCOMComboBox");
					listed = ports.Items.Cast<string>().ToList();
					ports.SelectedItem = machinePort;
					Control<CheckBox>(f, "autoStartCheckBox").Checked = true;
					Control<CheckBox>(f, "forceSetTimeCheckBox").Checked = true;
					Click(f, "okButton");
				});
				Control<MenuItem>(mainForm, "optionsMenuItem").PerformClick();
				Assert.Contains(machinePort, listed);
				// In the running session the chosen port is used as is.
				Assert.Equal(machinePort, mainForm.atsList.options.nComm);
			}
			finally
			{
				Process.Start("sh", "-c \"rm -f " + machinePort + " || sudo -n rm -f " + machinePort + "\"").WaitForExit();
			}
			string cfg = Path.Combine(dir, "cfg", "WinConf500.cfg");
			Assert.Contains("Comm=" + machinePort, File.ReadAllLines(cfg));

			TOptions next = new TOptions();
			Assert.Equal("YES", next.autoStart);
			Assert.True(next.forceSetTime);
			Assert.True(next.forcedSerial);
			Assert.Equal("COM1", next.nComm);		// TOptions keeps only COM... ports
			// The config always has 8 lines.
			Assert.Equal(8, File.ReadAllLines(cfg).Length);
		}

		[Fact]
		public void AboutShowsNameVersionAndConfigurations()
		{
			mainForm = NewMainForm();
			string version = null, text = null;
			OnShown<TAboutForm>(f =>
			{
				version = Control<Label>(f, "VerPO_label").Text;
				text = Control<RichTextBox>(f, "richTextBox1").Text;
				Click(f, "Close_button");
			});
			Control<MenuItem>(mainForm, "aboutMenuItem").PerformClick();
			Assert.Equal("WinConf_S версия 3.5.0", version);
			Assert.Contains("Поддерживаются следующие конфигурации", text);
			Assert.Contains("1х7x2", text);
		}
	}

	public class ConfigRuleTests : TestBase
	{
		[Fact]
		public void AConfigWithMissingLinesIsRewrittenWhole()
		{
			// A config with only two lines is completed with defaults and rewritten in fixed
			// order, without the missing-file message.
			WriteConfig("Comm=COM2", "AUTOSTART=YES");
			TOptions options = new TOptions();
			Assert.Equal("COM2", options.nComm);
			Assert.Equal("YES", options.autoStart);
			string[] lines = File.ReadAllLines(Path.Combine(dir, "cfg", "WinConf500.cfg"));
			Assert.Equal(new[] { "Comm=COM2", "CommSpeed=19200", "ForcedSerial=False", "AUTOSTART=YES" }, lines.Take(4).ToArray());
			Assert.Equal(8, lines.Length);
			Assert.False(MessageShown("Нет файла конфигурации"));
		}
	}

	public class OtherFuncTests
	{
		[Fact]
		public void ExtensionNumbersEncodeAndDecode()
		{
			// '1'→1, '0'→10, '*'→11, '#'→12, 't'→15, 'p'→16, followed by the terminating 0.
			Assert.Equal(new byte[] { 1, 10, 11, 12, 15, 16, 0 }, TOtherFunc.ConvertExtNumToByteList("10*#tp").GetRange());
			Assert.Equal(new byte[] { 0x2D, 5, 0 }, TOtherFunc.ConvertExtNumToByteList("W(10)5").GetRange());
			// Null gives just the terminator; an invalid string gives an empty list.
			Assert.Equal(new byte[] { 0 }, TOtherFunc.ConvertExtNumToByteList(null).GetRange());
			Assert.Empty(TOtherFunc.ConvertExtNumToByteList("Axx").GetRange());
			Assert.Equal("10*#", TOtherFunc.HexDecToAnsi(new byte[] { 1, 10, 11, 12 }, 4, false));
			// With the last argument true, the digits come out in reverse order.
			Assert.Equal("21", TOtherFunc.HexDecToAnsi(new byte[] { 1, 2 }, 2, true));
			Assert.Equal("", TOtherFunc.HexDecToAnsi(new byte[] { 1 }, 0, false));
			TByteList keys = new TByteList();
			keys.AddRange(new byte[] { 2, 10, 0x2D, 0x1E, 11 });
			Assert.Equal("20W(10)A(05)*", TOtherFunc.GetSTAKeysStr_500(keys));
			Assert.Equal("", TOtherFunc.GetSTAKeysStr_500(null));
		}

		[Fact]
		public void AppAndSerialNumbersMapBothWays()
		{
			foreach (int app in new[] { 2000, 2157, 2200, 2359, 2400, 2513 })
				Assert.Equal(app, TOtherFunc.GetAppNumFromSerialNum_500(TOtherFunc.GetSerialNumFromAppNum_500(app)));
			// 2235 maps to 0x1305, and an int or a string gives the same result. 0x2305 maps back
			// to 2435.
			Assert.Equal(0x1305, TOtherFunc.GetSerialNumFromAppNum_500(2235));
			Assert.Equal(0x1305, TOtherFunc.GetSerialNumFromAppNum_500("2235"));
			Assert.Equal(2435, TOtherFunc.GetAppNumFromSerialNum_500(0x2305));
		}

		[Fact]
		public void BitsAreSetClearedAndChecked()
		{
			byte b = 0;
			for (int bit = 0; bit < 8; bit++)
			{
				Assert.Equal((byte)(1 << bit), TOtherFunc.SetBit(ref b, bit));
				Assert.True(TOtherFunc.CheckBit(b, bit));
				Assert.False(TOtherFunc.CheckBit(b, (bit + 1) % 8));
				Assert.Equal(0, TOtherFunc.ClearBit(ref b, bit));
			}
			// Bit 8 is outside a byte: SetBit leaves the value unchanged, and CheckBit returns
			// false.
			TOtherFunc.SetBit(ref b, 8);
			Assert.Equal(0, b);
			Assert.False(TOtherFunc.CheckBit(0xFF, 9));
			// Setting bit 3 gives 8.
			TOtherFunc.FillBit(true, ref b, 3);
			Assert.Equal(8, b);
		}
	}
}
