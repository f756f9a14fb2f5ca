/*
 * A dialog that edits the system-wide settings held in atsList.currentATSData.allSys. Load sets up
 * help, restores saved form parameters, then copies the settings into eight check boxes and two
 * time boxes. OK validates both time strings, writes everything back and closes, while Cancel
 * closes without writing. atsList must be assigned before the form loads, because Load reads
 * through it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace WinConf_S
{
	public class TAllSysForm : Form
	{
		public TATSList atsList;
		private Panel panel1;
		private Button cancelButton;
		private Button okButton;
		private Panel panel2;
		private Panel panel3;
		private CheckBox globTarInCallCheckBox;
		private CheckBox equalSLCheckBox;
		private CheckBox prgTAMainMethodOFFCheckBox;
		private CheckBox globNonFarCityCallTarOFFCheckBox;
		private CheckBox globDTMFALCheckBox;
		private CheckBox oldTarRecEraseONCheckBox;
		private CheckBox globDISASignalToSLONCheckBox;
		private TextBox dayTimeTextBox;
		private TextBox nightTimeTextBox;
		private Label label1;
		private Label label2;
		private CheckBox mnTo00CheckBox;
		private ToolTip toolTip1;
		private HelpProvider helpProvider1;
		private IContainer components;

		public TAllSysForm()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(TAllSysForm));
			panel1 = new Panel();
			okButton = new Button();
			cancelButton = new Button();
			panel2 = new Panel();
			panel3 = new Panel();
			mnTo00CheckBox = new CheckBox();
			label2 = new Label();
			label1 = new Label();
			nightTimeTextBox = new TextBox();
			dayTimeTextBox = new TextBox();
			globDISASignalToSLONCheckBox = new CheckBox();
			oldTarRecEraseONCheckBox = new CheckBox();
			prgTAMainMethodOFFCheckBox = new CheckBox();
			globNonFarCityCallTarOFFCheckBox = new CheckBox();
			globTarInCallCheckBox = new CheckBox();
			globDTMFALCheckBox = new CheckBox();
			equalSLCheckBox = new CheckBox();
			toolTip1 = new ToolTip(components);
			helpProvider1 = new HelpProvider();
			panel1.SuspendLayout();
			panel2.SuspendLayout();
			panel3.SuspendLayout();
			this.SuspendLayout();
			// panel1
			panel1.BorderStyle = BorderStyle.FixedSingle;
			panel1.Controls.Add(okButton);
			panel1.Controls.Add(cancelButton);
			panel1.Dock = DockStyle.Bottom;
			panel1.Location = new Point(0, 198);
			panel1.Name = "panel1";
			panel1.Size = new Size(511, 30);
			panel1.TabIndex = 0;
			// okButton
			okButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			okButton.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 204);
			okButton.Location = new Point(389, 4);
			okButton.Name = "okButton";
			okButton.Size = new Size(112, 23);
			okButton.TabIndex = 1;
			okButton.Text = "OK";
			okButton.Click += new EventHandler(okButton_Click);
			// cancelButton
			cancelButton.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 204);
			cancelButton.Location = new Point(8, 4);
			cancelButton.Name = "cancelButton";
			cancelButton.Size = new Size(96, 23);
			cancelButton.TabIndex = 0;
			cancelButton.Text = "Отмена";
			cancelButton.Click += new EventHandler(cancelButton_Click);
			// panel2
			panel2.BorderStyle = BorderStyle.Fixed3D;
			panel2.Controls.Add(panel3);
			panel2.Dock = DockStyle.Fill;
			panel2.Location = new Point(0, 0);
			panel2.Name = "panel2";
			panel2.Size = new Size(511, 198);
			panel2.TabIndex = 1;
			// panel3
			panel3.AutoScroll = true;
			panel3.BorderStyle = BorderStyle.Fixed3D;
			panel3.Controls.Add(mnTo00CheckBox);
			panel3.Controls.Add(label2);
			panel3.Controls.Add(label1);
			panel3.Controls.Add(nightTimeTextBox);
			panel3.Controls.Add(dayTimeTextBox);
			panel3.Controls.Add(globDISASignalToSLONCheckBox);
			panel3.Controls.Add(oldTarRecEraseONCheckBox);
			panel3.Controls.Add(prgTAMainMethodOFFCheckBox);
			panel3.Controls.Add(globNonFarCityCallTarOFFCheckBox);
			panel3.Controls.Add(globTarInCallCheckBox);
			panel3.Controls.Add(globDTMFALCheckBox);
			panel3.Controls.Add(equalSLCheckBox);
			panel3.Dock = DockStyle.Fill;
			panel3.Location = new Point(0, 0);
			panel3.Name = "panel3";
			panel3.Size = new Size(507, 194);
			panel3.TabIndex = 0;
			// mnTo00CheckBox
			mnTo00CheckBox.Location = new Point(6, 129);
			mnTo00CheckBox.Name = "mnTo00CheckBox";
			mnTo00CheckBox.Size = new Size(495, 16);
			mnTo00CheckBox.TabIndex = 16;
			mnTo00CheckBox.Text = "Цифры МГ и МН - 0 и 00 соотв. ";
			toolTip1.SetToolTip(mnTo00CheckBox, "Если не установлена эта опция, то работает старая схема обработки межгорода и международа - 8 и 10. Цифра МГ выставляется в уст. СЛ.");
			// label2
			label2.Location = new Point(208, 160);
			label2.Name = "label2";
			label2.Size = new Size(96, 18);
			label2.TabIndex = 15;
			label2.Text = "Ночное время:";
			// label1
			label1.Location = new Point(10, 160);
			label1.Name = "label1";
			label1.Size = new Size(96, 18);
			label1.TabIndex = 14;
			label1.Text = "Дневное время:";
			// nightTimeTextBox
			nightTimeTextBox.Location = new Point(304, 160);
			nightTimeTextBox.Name = "nightTimeTextBox";
			nightTimeTextBox.Size = new Size(65, 20);
			nightTimeTextBox.TabIndex = 13;
			nightTimeTextBox.TextChanged += new EventHandler(nightTimeTextBox_TextChanged);
			// dayTimeTextBox
			dayTimeTextBox.Location = new Point(116, 160);
			dayTimeTextBox.Name = "dayTimeTextBox";
			dayTimeTextBox.Size = new Size(65, 20);
			dayTimeTextBox.TabIndex = 12;
			dayTimeTextBox.TextChanged += new EventHandler(dayTimeTextBox_TextChanged);
			// globDISASignalToSLONCheckBox
			globDISASignalToSLONCheckBox.Location = new Point(6, 110);
			globDISASignalToSLONCheckBox.Name = "globDISASignalToSLONCheckBox";
			globDISASignalToSLONCheckBox.Size = new Size(495, 16);
			globDISASignalToSLONCheckBox.TabIndex = 11;
			globDISASignalToSLONCheckBox.Text = "Глобальное разрешение подачи сигнала в СЛ при включении режима DISA";
			globDISASignalToSLONCheckBox.Click += new EventHandler(globDISASignalToSLONCheckBox_Click);
			// oldTarRecEraseONCheckBox
			oldTarRecEraseONCheckBox.Location = new Point(6, 92);
			oldTarRecEraseONCheckBox.Name = "oldTarRecEraseONCheckBox";
			oldTarRecEraseONCheckBox.Size = new Size(495, 16);
			oldTarRecEraseONCheckBox.TabIndex = 10;
			oldTarRecEraseONCheckBox.Text = "Разрешение автоматического стирания старых записей тарификации";
			oldTarRecEraseONCheckBox.Click += new EventHandler(oldTarRecEraseONCheckBox_Click);
			// prgTAMainMethodOFFCheckBox
			prgTAMainMethodOFFCheckBox.Location = new Point(6, 74);
			prgTAMainMethodOFFCheckBox.Name = "prgTAMainMethodOFFCheckBox";
			prgTAMainMethodOFFCheckBox.Size = new Size(495, 16);
			prgTAMainMethodOFFCheckBox.TabIndex = 9;
			prgTAMainMethodOFFCheckBox.Text = "Запрет программирования с ТА основным способом";
			prgTAMainMethodOFFCheckBox.Click += new EventHandler(prgTAMainMethodOFFCheckBox_Click);
			// globNonFarCityCallTarOFFCheckBox
			globNonFarCityCallTarOFFCheckBox.Location = new Point(6, 56);
			globNonFarCityCallTarOFFCheckBox.Name = "globNonFarCityCallTarOFFCheckBox";
			globNonFarCityCallTarOFFCheckBox.Size = new Size(495, 16);
			globNonFarCityCallTarOFFCheckBox.TabIndex = 8;
			globNonFarCityCallTarOFFCheckBox.Text = "Глобальный запрет тарификации немеждугородних исходящих соединений";
			globNonFarCityCallTarOFFCheckBox.Click += new EventHandler(globNonFarCityCallTarOFFCheckBox_Click);
			// globTarInCallCheckBox
			globTarInCallCheckBox.Location = new Point(6, 22);
			globTarInCallCheckBox.Name = "globTarInCallCheckBox";
			globTarInCallCheckBox.Size = new Size(495, 16);
			globTarInCallCheckBox.TabIndex = 7;
			globTarInCallCheckBox.Text = "Глобальное разрешение тарификации входящих соединений";
			globTarInCallCheckBox.Click += new EventHandler(globTarInCallCheckBox_Click);
			// globDTMFALCheckBox
			globDTMFALCheckBox.Location = new Point(6, 39);
			globDTMFALCheckBox.Name = "globDTMFALCheckBox";
			globDTMFALCheckBox.Size = new Size(495, 16);
			globDTMFALCheckBox.TabIndex = 6;
			globDTMFALCheckBox.Text = "Глобальное разрешение тонального набора по АЛ";
			globDTMFALCheckBox.Click += new EventHandler(globDTMFALCheckBox_Click);
			// equalSLCheckBox
			equalSLCheckBox.Location = new Point(6, 4);
			equalSLCheckBox.Name = "equalSLCheckBox";
			equalSLCheckBox.Size = new Size(495, 16);
			equalSLCheckBox.TabIndex = 5;
			equalSLCheckBox.Text = "Равномерная загрузка СЛ";
			equalSLCheckBox.Click += new EventHandler(equalSLCheckBox_Click);
			// TAllSysForm
			AutoScaleBaseSize = new Size(5, 13);
			ClientSize = new Size(511, 228);
			this.Controls.Add(panel2);
			this.Controls.Add(panel1);
			Icon = (Icon)resources.GetObject("$this.Icon");
			this.MaximumSize = new Size(519, 262);
			this.MinimumSize = new Size(519, 262);
			this.Name = "TAllSysForm";
			this.Text = "Общесистемные установки";
			Load += new EventHandler(TAllSysForm_Load);
			Activated += new EventHandler(TAllSysForm_Activated);
			Closing += new CancelEventHandler(TAllSysForm_Closing);
			panel1.ResumeLayout(false);
			panel2.ResumeLayout(false);
			panel3.ResumeLayout(false);
			panel3.PerformLayout();
			this.ResumeLayout(false);
		}

		private void TAllSysForm_Load(object sender, EventArgs e)
		{
			helpProvider1.HelpNamespace = atsList.options.startDir + "\\" + TCONST35.HELP_FILE_NAME;
			helpProvider1.SetHelpNavigator(this, HelpNavigator.Topic);
			helpProvider1.SetHelpKeyword(this, "all_sys.htm");
			// Saved form parameters are restored first, and only then does RefreshUserData fill
			// the controls from allSys.
			TRecoveryFormsParam recoveryParam = new TRecoveryFormsParam(atsList, this);
			recoveryParam.LoadParam();
			RefreshUserData();
		}

		private void TAllSysForm_Closing(object sender, CancelEventArgs e)
		{
			// Form parameters are saved on every close, whether from OK or Cancel, because both
			// buttons end in Close().
			TRecoveryFormsParam recoveryParam = new TRecoveryFormsParam(atsList, this);
			recoveryParam.SaveParam();
		}

		/// <summary>
		/// Checks an H:M time after removing every space: the length must be 3 to 5, the first and
		/// last characters must be digits, the hour 0-23 and the minute 0-59. For example " 7 : 05"
		/// becomes "7:05" and passes, while "24:00" fails on the hour. Only the local copy is
		/// stripped.
		/// </summary>
		private bool CheckTimeStrings(string s)
		{
			bool result = true;
			string part;
			int value;
			while (s.IndexOf(" ") >= 0)
			{
				value = s.IndexOf(" ");
				s = s.Remove(value, 1);
			}
			if ((s.Length >= 3) & (s.Length <= 5))
			{
				if (!char.IsDigit(s[0]) | !char.IsDigit(s[s.Length - 1]))
					return false;
				int colonPos = s.IndexOf(":");
				if (colonPos == -1)
					return false;
				part = s.Substring(0, colonPos);
				try
				{
					// Non-digit text or a value beyond the ushort range throws, and the catch
					// turns that into false.
					value = Convert.ToUInt16(part);
					if (value > 23)
						return false;
				}
				catch (Exception)
				{
					return false;
				}
				// The minute part is everything after the first colon, so "1:2:3" yields "2:3",
				// which fails conversion.
				part = s.Substring(colonPos + 1, s.Length - colonPos - 1);
				try
				{
					value = Convert.ToUInt16(part);
					if (value > 59)
						return false;
				}
				catch (Exception)
				{
					return false;
				}
			}
			else
			{
				return false;
			}
			return result;
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			// Both times are checked before anything is written, so a bad entry leaves allSys
			// untouched and the form open.
			if (!CheckTimeStrings(dayTimeTextBox.Text))
			{
				MessageBox.Show("Неправильно указано время перехода на дневной режим", "Ошибка");
				return;
			}
			if (!CheckTimeStrings(nightTimeTextBox.Text))
			{
				MessageBox.Show("Неправильно указано время перехода на ночной режим", "Ошибка");
				return;
			}
			atsList.currentATSData.allSys.pereborSL = equalSLCheckBox.Checked;
			atsList.currentATSData.allSys.globOnTarInCall = globTarInCallCheckBox.Checked;
			atsList.currentATSData.allSys.globOnDTMF = globDTMFALCheckBox.Checked;
			atsList.currentATSData.allSys.globOffNonMejgorod = globNonFarCityCallTarOFFCheckBox.Checked;
			atsList.currentATSData.allSys.offPrgMainSposob = prgTAMainMethodOFFCheckBox.Checked;
			atsList.currentATSData.allSys.onRemovOldTar = oldTarRecEraseONCheckBox.Checked;
			atsList.currentATSData.allSys.globOnSignalForDISA = globDISASignalToSLONCheckBox.Checked;
			atsList.currentATSData.allSys.mnTo00 = mnTo00CheckBox.Checked;
			// The raw text, spaces included, is passed on, because only CheckTimeStrings' local
			// copy was stripped.
			atsList.currentATSData.allSys.SetTimeStrings(dayTimeTextBox.Text, nightTimeTextBox.Text);
			Close();
		}

		private void equalSLCheckBox_Click(object sender, EventArgs e)
		{
			// Each change handler simply enables OK, and nothing in this form disables it again.
			okButton.Enabled = true;
		}

		private void globTarInCallCheckBox_Click(object sender, EventArgs e)
		{
			okButton.Enabled = true;
		}

		private void globDTMFALCheckBox_Click(object sender, EventArgs e)
		{
			okButton.Enabled = true;
		}

		private void globNonFarCityCallTarOFFCheckBox_Click(object sender, EventArgs e)
		{
			okButton.Enabled = true;
		}

		private void prgTAMainMethodOFFCheckBox_Click(object sender, EventArgs e)
		{
			okButton.Enabled = true;
		}

		private void oldTarRecEraseONCheckBox_Click(object sender, EventArgs e)
		{
			okButton.Enabled = true;
		}

		private void globDISASignalToSLONCheckBox_Click(object sender, EventArgs e)
		{
			okButton.Enabled = true;
		}

		private void cancelButton_Click(object sender, EventArgs e)
		{
			Close();
		}

		public void RefreshUserData()
		{
			// Assigning the time boxes below raises TextChanged whenever the text differs, which
			// enables OK.
			equalSLCheckBox.Checked = atsList.currentATSData.allSys.pereborSL;
			globTarInCallCheckBox.Checked = atsList.currentATSData.allSys.globOnTarInCall;
			globDTMFALCheckBox.Checked = atsList.currentATSData.allSys.globOnDTMF;
			globNonFarCityCallTarOFFCheckBox.Checked = atsList.currentATSData.allSys.globOffNonMejgorod;
			prgTAMainMethodOFFCheckBox.Checked = atsList.currentATSData.allSys.offPrgMainSposob;
			oldTarRecEraseONCheckBox.Checked = atsList.currentATSData.allSys.onRemovOldTar;
			globDISASignalToSLONCheckBox.Checked = atsList.currentATSData.allSys.globOnSignalForDISA;
			mnTo00CheckBox.Checked = atsList.currentATSData.allSys.mnTo00;
			dayTimeTextBox.Text = atsList.currentATSData.allSys.GetTimeString(DayNightTime.day);
			nightTimeTextBox.Text = atsList.currentATSData.allSys.GetTimeString(DayNightTime.night);
		}

		private void TAllSysForm_Activated(object sender, EventArgs e)
		{
		}

		private void dayTimeTextBox_TextChanged(object sender, EventArgs e)
		{
			okButton.Enabled = true;
		}

		private void nightTimeTextBox_TextChanged(object sender, EventArgs e)
		{
			okButton.Enabled = true;
		}
	}
}
