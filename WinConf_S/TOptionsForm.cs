/*
 * Settings dialog that edits the serial port and startup flags stored in a TOptions object. On
 * load it copies the options into the controls. RefreshCommInfo then asks TIOClass for the
 * available COM ports and either enables the eight fixed radio buttons or fills the forced-port
 * combo box, depending on the forced checkbox. OK writes the controls back into options and calls
 * SaveParam, while Cancel closes without writing. The caller must set options and atsList before
 * the form loads.
 */
using System;
using System.Windows.Forms;
using Types;
using HiLevelIO;


namespace WinConf_S
{
	/// <summary>
	/// Program settings dialog.
	/// </summary>
	public class TOptionsForm : Form
	{
        /// <summary>
        /// Set by the caller before the form is shown; Load reads from it and OK writes into it.
        /// </summary>
        public TOptions options;
        /// <summary>
        /// Created on the first refresh if the caller left it null, then reused for later port
        /// queries.
        /// </summary>
        public TIOClass ioClass;
        /// <summary>
        /// Only its options.startDir is read, to build the help file path.
        /// </summary>
        public TATSList  atsList;
        private Button okButton;
        private Button cancelButton;
        private GroupBox nCommGroupBox;
        private RadioButton comm8RadioButton;
        private RadioButton comm7RadioButton;
        private RadioButton comm6RadioButton;
        private RadioButton comm5RadioButton;
        private RadioButton comm4RadioButton;
        private RadioButton comm3RadioButton;
        private RadioButton comm2RadioButton;
        private RadioButton comm1RadioButton;
        private Button refreshButton;
        private System.ComponentModel.IContainer components;
        private ToolTip toolTip1;
        private CheckBox autoStartCheckBox;
        private CheckBox forceSetTimeCheckBox;
        private HelpProvider helpProvider1;
        private GroupBox forcedCommGroupBox;
        private ComboBox forcedCOMComboBox;
        private CheckBox activeFCCheckBox;


		public TOptionsForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TOptionsForm));
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.nCommGroupBox = new System.Windows.Forms.GroupBox();
            this.comm8RadioButton = new System.Windows.Forms.RadioButton();
            this.comm7RadioButton = new System.Windows.Forms.RadioButton();
            this.comm6RadioButton = new System.Windows.Forms.RadioButton();
            this.comm5RadioButton = new System.Windows.Forms.RadioButton();
            this.comm4RadioButton = new System.Windows.Forms.RadioButton();
            this.comm3RadioButton = new System.Windows.Forms.RadioButton();
            this.comm2RadioButton = new System.Windows.Forms.RadioButton();
            this.comm1RadioButton = new System.Windows.Forms.RadioButton();
            this.refreshButton = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.autoStartCheckBox = new System.Windows.Forms.CheckBox();
            this.forceSetTimeCheckBox = new System.Windows.Forms.CheckBox();
            this.forcedCommGroupBox = new System.Windows.Forms.GroupBox();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.forcedCOMComboBox = new System.Windows.Forms.ComboBox();
            this.activeFCCheckBox = new System.Windows.Forms.CheckBox();
            this.nCommGroupBox.SuspendLayout();
            this.forcedCommGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // okButton
            // 
            this.okButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.okButton.Location = new System.Drawing.Point(216, 176);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(64, 23);
            this.okButton.TabIndex = 6;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cancelButton.Location = new System.Drawing.Point(8, 176);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(64, 23);
            this.cancelButton.TabIndex = 5;
            this.cancelButton.Text = "Отмена";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // nCommGroupBox
            // 
            this.nCommGroupBox.Controls.Add(this.comm8RadioButton);
            this.nCommGroupBox.Controls.Add(this.comm7RadioButton);
            this.nCommGroupBox.Controls.Add(this.comm6RadioButton);
            this.nCommGroupBox.Controls.Add(this.comm5RadioButton);
            this.nCommGroupBox.Controls.Add(this.comm4RadioButton);
            this.nCommGroupBox.Controls.Add(this.comm3RadioButton);
            this.nCommGroupBox.Controls.Add(this.comm2RadioButton);
            this.nCommGroupBox.Controls.Add(this.comm1RadioButton);
            this.nCommGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.nCommGroupBox.Location = new System.Drawing.Point(8, 4);
            this.nCommGroupBox.Name = "nCommGroupBox";
            this.nCommGroupBox.Size = new System.Drawing.Size(272, 67);
            this.nCommGroupBox.TabIndex = 4;
            this.nCommGroupBox.TabStop = false;
            this.nCommGroupBox.Text = "Номер СОМ-порта";
            this.nCommGroupBox.Enter += new System.EventHandler(this.nCommGroupBox_Enter);
            // 
            // comm8RadioButton
            // 
            this.comm8RadioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.comm8RadioButton.Location = new System.Drawing.Point(200, 40);
            this.comm8RadioButton.Name = "comm8RadioButton";
            this.comm8RadioButton.Size = new System.Drawing.Size(64, 24);
            this.comm8RadioButton.TabIndex = 7;
            this.comm8RadioButton.Text = "COM8";
            // 
            // comm7RadioButton
            // 
            this.comm7RadioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.comm7RadioButton.Location = new System.Drawing.Point(200, 20);
            this.comm7RadioButton.Name = "comm7RadioButton";
            this.comm7RadioButton.Size = new System.Drawing.Size(56, 16);
            this.comm7RadioButton.TabIndex = 6;
            this.comm7RadioButton.Text = "COM7";
            // 
            // comm6RadioButton
            // 
            this.comm6RadioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.comm6RadioButton.Location = new System.Drawing.Point(136, 40);
            this.comm6RadioButton.Name = "comm6RadioButton";
            this.comm6RadioButton.Size = new System.Drawing.Size(56, 24);
            this.comm6RadioButton.TabIndex = 5;
            this.comm6RadioButton.Text = "COM6";
            // 
            // comm5RadioButton
            // 
            this.comm5RadioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.comm5RadioButton.Location = new System.Drawing.Point(136, 16);
            this.comm5RadioButton.Name = "comm5RadioButton";
            this.comm5RadioButton.Size = new System.Drawing.Size(56, 24);
            this.comm5RadioButton.TabIndex = 4;
            this.comm5RadioButton.Text = "COM5";
            // 
            // comm4RadioButton
            // 
            this.comm4RadioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.comm4RadioButton.Location = new System.Drawing.Point(72, 40);
            this.comm4RadioButton.Name = "comm4RadioButton";
            this.comm4RadioButton.Size = new System.Drawing.Size(64, 24);
            this.comm4RadioButton.TabIndex = 3;
            this.comm4RadioButton.Text = "COM4";
            // 
            // comm3RadioButton
            // 
            this.comm3RadioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.comm3RadioButton.Location = new System.Drawing.Point(72, 16);
            this.comm3RadioButton.Name = "comm3RadioButton";
            this.comm3RadioButton.Size = new System.Drawing.Size(64, 24);
            this.comm3RadioButton.TabIndex = 2;
            this.comm3RadioButton.Text = "COM3";
            // 
            // comm2RadioButton
            // 
            this.comm2RadioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.comm2RadioButton.Location = new System.Drawing.Point(8, 40);
            this.comm2RadioButton.Name = "comm2RadioButton";
            this.comm2RadioButton.Size = new System.Drawing.Size(64, 24);
            this.comm2RadioButton.TabIndex = 1;
            this.comm2RadioButton.Text = "COM2";
            // 
            // comm1RadioButton
            // 
            this.comm1RadioButton.Checked = true;
            this.comm1RadioButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.comm1RadioButton.Location = new System.Drawing.Point(8, 16);
            this.comm1RadioButton.Name = "comm1RadioButton";
            this.comm1RadioButton.Size = new System.Drawing.Size(64, 24);
            this.comm1RadioButton.TabIndex = 0;
            this.comm1RadioButton.TabStop = true;
            this.comm1RadioButton.Text = "COM1";
            // 
            // refreshButton
            // 
            this.refreshButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.refreshButton.Location = new System.Drawing.Point(80, 176);
            this.refreshButton.Name = "refreshButton";
            this.refreshButton.Size = new System.Drawing.Size(95, 23);
            this.refreshButton.TabIndex = 8;
            this.refreshButton.Text = "Обновить";
            this.toolTip1.SetToolTip(this.refreshButton, "Обновить информацию о СОМ-портах");
            this.refreshButton.Click += new System.EventHandler(this.refreshButton_Click);
            // 
            // autoStartCheckBox
            // 
            this.autoStartCheckBox.Enabled = false;
            this.autoStartCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.autoStartCheckBox.Location = new System.Drawing.Point(8, 123);
            this.autoStartCheckBox.Name = "autoStartCheckBox";
            this.autoStartCheckBox.Size = new System.Drawing.Size(168, 24);
            this.autoStartCheckBox.TabIndex = 10;
            this.autoStartCheckBox.Text = "Автостарт";
            this.toolTip1.SetToolTip(this.autoStartCheckBox, "Автоматическое считывание АТС при запуске программы");
            // 
            // forceSetTimeCheckBox
            // 
            this.forceSetTimeCheckBox.Location = new System.Drawing.Point(8, 147);
            this.forceSetTimeCheckBox.Name = "forceSetTimeCheckBox";
            this.forceSetTimeCheckBox.Size = new System.Drawing.Size(256, 24);
            this.forceSetTimeCheckBox.TabIndex = 11;
            this.forceSetTimeCheckBox.Text = "Устанавливать время принудительно.";
            this.toolTip1.SetToolTip(this.forceSetTimeCheckBox, "При чтении АТС время будет выставлено принудительно, без запроса.");
            // 
            // forcedCommGroupBox
            // 
            this.forcedCommGroupBox.Controls.Add(this.activeFCCheckBox);
            this.forcedCommGroupBox.Controls.Add(this.forcedCOMComboBox);
            this.forcedCommGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.forcedCommGroupBox.Location = new System.Drawing.Point(8, 72);
            this.forcedCommGroupBox.Name = "forcedCommGroupBox";
            this.forcedCommGroupBox.Size = new System.Drawing.Size(272, 49);
            this.forcedCommGroupBox.TabIndex = 9;
            this.forcedCommGroupBox.TabStop = false;
            this.forcedCommGroupBox.Text = "Выставить СОМ принудительно";
            // 
            // forcedCOMComboBox
            // 
            this.forcedCOMComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.forcedCOMComboBox.Location = new System.Drawing.Point(176, 16);
            this.forcedCOMComboBox.MaxDropDownItems = 10;
            this.forcedCOMComboBox.Name = "forcedCOMComboBox";
            this.forcedCOMComboBox.Size = new System.Drawing.Size(88, 21);
            this.forcedCOMComboBox.TabIndex = 0;
            // 
            // activeFCCheckBox
            // 
            this.activeFCCheckBox.Location = new System.Drawing.Point(8, 16);
            this.activeFCCheckBox.Name = "activeFCCheckBox";
            this.activeFCCheckBox.TabIndex = 2;
            this.activeFCCheckBox.Text = "Включить";
            this.activeFCCheckBox.CheckedChanged += new System.EventHandler(this.activeFCCheckBox_CheckedChanged);
            // 
            // TOptionsForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 13);
            this.ClientSize = new System.Drawing.Size(287, 207);
            this.Controls.Add(this.forceSetTimeCheckBox);
            this.Controls.Add(this.autoStartCheckBox);
            this.Controls.Add(this.forcedCommGroupBox);
            this.Controls.Add(this.refreshButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.nCommGroupBox);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "TOptionsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Настройки программы";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.TOptionsForm_Closing);
            this.Load += new System.EventHandler(this.TOptionsForm_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.TOptionsForm_HelpRequested);
            this.nCommGroupBox.ResumeLayout(false);
            this.forcedCommGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

        private void nCommGroupBox_Enter(object sender, EventArgs e)
        {

        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The port comes from the radio buttons unless forced mode is on. In forced mode the
        /// selected combo text is stored as it is, so port names beyond COM8 can be saved.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            if (!this.activeFCCheckBox.Checked) 
            {
                if (this.comm1RadioButton.Checked) options.nComm = "COM1";
                if (this.comm2RadioButton.Checked) options.nComm = "COM2";
                if (this.comm3RadioButton.Checked) options.nComm = "COM3";
                if (this.comm4RadioButton.Checked) options.nComm = "COM4";
                if (this.comm5RadioButton.Checked) options.nComm = "COM5";
                if (this.comm6RadioButton.Checked) options.nComm = "COM6";
                if (this.comm7RadioButton.Checked) options.nComm = "COM7";
                if (this.comm8RadioButton.Checked) options.nComm = "COM8";
            }
            else 
            {
                options.nComm = forcedCOMComboBox.Items[forcedCOMComboBox.SelectedIndex].ToString();
            }
            options.forcedSerial = this.activeFCCheckBox.Checked;
            // autoStart is stored as the string YES or NO, the same values TOptionsForm_Load
            // compares against.
            if (this.autoStartCheckBox.Checked) options.autoStart = "YES";
            else options.autoStart = "NO";
            options.forceSetTime = this.forceSetTimeCheckBox.Checked;
            // Settings are persisted only here, so closing by any other path leaves the saved
            // settings unchanged.
            options.SaveParam();
            this.Close();
        }

        /// <summary>
        /// Rebuilds the port controls from the live port list. In radio mode it enables only the
        /// buttons whose COMn name is in the list and reselects the saved port. In forced mode it
        /// lists every reported port in the combo box.
        /// </summary>
        void RefreshCommInfo()
        {
            if (this.ioClass == null) this.ioClass = new TIOClass();
            Types.TStringList slist = this.ioClass.GetCOMPortList();
            
            if (!activeFCCheckBox.Checked)
            {
                // i runs from 1 to 8. Each button is matched on the first five characters of its
                // name, so comm1RadioButton matches comm1.
                for (int i = 1; i < 9; i++)
                {
                    String str1 = "comm" + i;
                    String str2 = "COM" + i;
                    foreach (Control ctrl in nCommGroupBox.Controls)
                    {
                        if (ctrl is RadioButton)
                            if (ctrl.Name.Substring(0, 5) == str1)
                                ((RadioButton)ctrl).Enabled = !(slist.FindIndexOf(str2, 0) == -1);
                    }
                }
                // flag stays true only when no radio button is enabled; the method then returns
                // before restoring the saved selection.
                bool flag = true;
                foreach (Control ctrl in nCommGroupBox.Controls)
                {
                    if (ctrl is RadioButton)
                        if (ctrl.Enabled) flag = false;
                }
                if (flag)
                {
                    MessageBox.Show("У Вас нет ни одного доступного СОМ-порта",
                        "ВНИМАНИЕ !", MessageBoxButtons.OK);
                    return;
                }

                if (options.nComm == "COM1") comm1RadioButton.Checked = true;
                if (options.nComm == "COM2") comm2RadioButton.Checked = true;
                if (options.nComm == "COM3") comm3RadioButton.Checked = true;
                if (options.nComm == "COM4") comm4RadioButton.Checked = true;
                if (options.nComm == "COM5") comm5RadioButton.Checked = true;
                if (options.nComm == "COM6") comm6RadioButton.Checked = true;
                if (options.nComm == "COM7") comm7RadioButton.Checked = true;
                if (options.nComm == "COM8") comm8RadioButton.Checked = true;

                // If the saved port's button is checked but disabled, every enabled button is
                // checked in turn. The group holds comm8 first and comm1 last, so the
                // lowest-numbered enabled port ends up selected. Example: saved COM1 with only
                // COM3 and COM5 present gives nComm = COM3.
                foreach (Control ctrl in nCommGroupBox.Controls)
                {
                    if ((ctrl is RadioButton) && (((RadioButton)ctrl).Checked & !(ctrl.Enabled)))
                    {
                        foreach (Control ctrl2 in nCommGroupBox.Controls)
                        {
                            if (ctrl2 is RadioButton)
                                if (ctrl2.Enabled)
                                {
                                    ((RadioButton)ctrl2).Checked = true;
                                    // Character 4 of a name like comm3RadioButton is the port
                                    // digit.
                                    options.nComm = "COM" + ctrl2.Name.Substring(4, 1);
                                }
                        }
                    }

                }
            }
            // Forced serial port choice...
            else
            {
                // The combo items are copied from slist, so an index returned by FindIndexOf is
                // also a valid combo index.
                forcedCOMComboBox.Items.Clear();
                forcedCOMComboBox.Items.AddRange(slist.GetRange());
               
                for (int i = 0; i < forcedCOMComboBox.Items.Count; )
                {
                    i = slist.FindIndexOf(options.nComm, i);
                    if (i != -1)
                    {
                        if (options.nComm.CompareTo(slist[i]) == 0)
                        {
                            forcedCOMComboBox.SelectedIndex = i;
                            return;
                        }
                    }
                    else
                    {
                        // If the saved port is not in the list, the first reported port is
                        // selected instead.
                        forcedCOMComboBox.SelectedIndex = 0;
                        return;
                    }                        
                }
            }
        }

        /// <summary>
        /// Setting Checked raises CheckedChanged only when the value changes, so the handler is
        /// called directly to sync the enabled states. The port list is refreshed once more after
        /// the other options are copied.
        /// </summary>
        private void TOptionsForm_Load(object sender, EventArgs e)
        {
            helpProvider1.HelpNamespace = atsList.options.startDir + "\\" + TCONST35.HELP_FILE_NAME;
            helpProvider1.SetHelpNavigator(this, HelpNavigator.Topic);
            helpProvider1.SetHelpKeyword(this, "options.htm");

            activeFCCheckBox.Checked = this.options.forcedSerial;
            activeFCCheckBox_CheckedChanged(sender, e);

            if (this.options.autoStart == "YES") this.autoStartCheckBox.Checked = true;
            else this.autoStartCheckBox.Checked = false;

            this.forceSetTimeCheckBox.Checked = this.options.forceSetTime;
            RefreshCommInfo();
        }

        private void refreshButton_Click(object sender, EventArgs e)
        {
            RefreshCommInfo();
        }

        private void groupBox2_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Handles F1 by opening the help file named here, which is separate from the one
        /// configured on helpProvider1 in Load.
        /// </summary>
        private void TOptionsForm_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            HelpProvider HelpProv = new HelpProvider();

            HelpProv.HelpNamespace = "WinConf500_Help.chm";
            HelpProv.SetHelpNavigator(this, HelpNavigator.KeywordIndex);
            HelpProv.SetHelpKeyword(this, "Настройки программы");

	    Help.ShowHelp(this, "WinConf500_Help.chm");
        }

        private void TOptionsForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        /// <summary>
        /// Makes the combo box active in forced mode and the radio group active otherwise, then
        /// reloads the ports so the active group shows current choices.
        /// </summary>
        private void activeFCCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (!activeFCCheckBox.Checked)
            {
                forcedCOMComboBox.Enabled = false;
                nCommGroupBox.Enabled = true;
            }
            else 
            {
                forcedCOMComboBox.Enabled = true;
                nCommGroupBox.Enabled = false;
            }
            RefreshCommInfo();

        }
	}
}
