/*
 * Edits settings for two ГГС entries of the current ATS data held by atsList: a name, an auto-off
 * flag and a link port each. On load it restores saved form parameters, refills both port lists,
 * warns when a stored port is busy in df, and copies the stored values into the controls. OK
 * rejects equal ports and ports busy in df, then writes everything back and closes. Closing always
 * saves form parameters and disposes the form, whichever way it was closed.
 */
namespace WinConf_S
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Collections.Generic;

    	public class TGGSForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Must be assigned before the form is shown, because Load, OK and Closing all read
		/// currentATSData or options through it.
		/// </summary>
		public TATSList atsList;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.GroupBox ggs0GroupBox;
        private System.Windows.Forms.GroupBox ggs1GroupBox;
        private System.Windows.Forms.Label ggs0NameLabel;
        private System.Windows.Forms.Label ggs1NameLabel;
        private System.Windows.Forms.TextBox ggs0TextBox;
        private System.Windows.Forms.TextBox ggs1TextBox;
        private System.Windows.Forms.CheckBox ggs0CheckBox;
        private System.Windows.Forms.CheckBox ggs1CheckBox;
        private System.Windows.Forms.Label ggs0PortLabel;
        private System.Windows.Forms.Label ggs1PortLabel;
        private System.Windows.Forms.ComboBox ggs1PortComboBox;
        private System.Windows.Forms.ComboBox ggs0PortComboBox;
        private System.Windows.Forms.HelpProvider helpProvider1;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public TGGSForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void
            Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
		

            #region Windows Form Designer generated code
            /// <summary>
            /// Required method for Designer support - do not modify
            /// the contents of this method with the code editor.
            /// </summary>
            private void InitializeComponent()
            {
                System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TGGSForm));
                this.panel1 = new System.Windows.Forms.Panel();
                this.okButton = new System.Windows.Forms.Button();
                this.cancelButton = new System.Windows.Forms.Button();
                this.panel2 = new System.Windows.Forms.Panel();
                this.ggs1GroupBox = new System.Windows.Forms.GroupBox();
                this.ggs1PortComboBox = new System.Windows.Forms.ComboBox();
                this.ggs1PortLabel = new System.Windows.Forms.Label();
                this.ggs1CheckBox = new System.Windows.Forms.CheckBox();
                this.ggs1TextBox = new System.Windows.Forms.TextBox();
                this.ggs1NameLabel = new System.Windows.Forms.Label();
                this.ggs0GroupBox = new System.Windows.Forms.GroupBox();
                this.ggs0PortLabel = new System.Windows.Forms.Label();
                this.ggs0PortComboBox = new System.Windows.Forms.ComboBox();
                this.ggs0CheckBox = new System.Windows.Forms.CheckBox();
                this.ggs0TextBox = new System.Windows.Forms.TextBox();
                this.ggs0NameLabel = new System.Windows.Forms.Label();
                this.helpProvider1 = new System.Windows.Forms.HelpProvider();
                this.panel1.SuspendLayout();
                this.panel2.SuspendLayout();
                this.ggs1GroupBox.SuspendLayout();
                this.ggs0GroupBox.SuspendLayout();
                this.SuspendLayout();
                // 
                // panel1
                // 
                this.panel1.Controls.Add(this.okButton);
                this.panel1.Controls.Add(this.cancelButton);
                this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
                this.panel1.Location = new System.Drawing.Point(0, 212);
                this.panel1.Name = "panel1";
                this.panel1.Size = new System.Drawing.Size(284, 30);
                this.panel1.TabIndex = 1;
                this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
                // 
                // okButton
                // 
                this.okButton.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
                this.okButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
                this.okButton.Location = new System.Drawing.Point(195, 4);
                this.okButton.Name = "okButton";
                this.okButton.Size = new System.Drawing.Size(80, 23);
                this.okButton.TabIndex = 1;
                this.okButton.Text = "OK";
                this.okButton.Click += new System.EventHandler(this.okButton_Click);
                // 
                // cancelButton
                // 
                this.cancelButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
                this.cancelButton.Location = new System.Drawing.Point(8, 4);
                this.cancelButton.Name = "cancelButton";
                this.cancelButton.Size = new System.Drawing.Size(96, 23);
                this.cancelButton.TabIndex = 0;
                this.cancelButton.Text = "Отмена";
                this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
                // 
                // panel2
                // 
                this.panel2.BorderStyle = BorderStyle.Fixed3D;
                this.panel2.Controls.Add(this.ggs1GroupBox);
                this.panel2.Controls.Add(this.ggs0GroupBox);
                this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
                this.panel2.Location = new System.Drawing.Point(0, 0);
                this.panel2.Name = "panel2";
                this.panel2.Size = new System.Drawing.Size(284, 212);
                this.panel2.TabIndex = 2;
                this.panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.panel2_Paint);
                // 
                // ggs1GroupBox
                // 
                this.ggs1GroupBox.Controls.Add(this.ggs1PortComboBox);
                this.ggs1GroupBox.Controls.Add(this.ggs1PortLabel);
                this.ggs1GroupBox.Controls.Add(this.ggs1CheckBox);
                this.ggs1GroupBox.Controls.Add(this.ggs1TextBox);
                this.ggs1GroupBox.Controls.Add(this.ggs1NameLabel);
                this.ggs1GroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
                this.ggs1GroupBox.Location = new System.Drawing.Point(8, 108);
                this.ggs1GroupBox.Name = "ggs1GroupBox";
                this.ggs1GroupBox.Size = new System.Drawing.Size(270, 100);
                this.ggs1GroupBox.TabIndex = 1;
                this.ggs1GroupBox.TabStop = false;
                this.ggs1GroupBox.Text = "ГГС 2";
                // 
                // ggs1PortComboBox
                // 
                this.ggs1PortComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
                this.ggs1PortComboBox.DropDownWidth = 100;
                this.ggs1PortComboBox.Items.AddRange(new object[] {
														  "",
														  "202",
														  "203"});
                this.ggs1PortComboBox.Location = new System.Drawing.Point(112, 70);
                this.ggs1PortComboBox.Name = "ggs1PortComboBox";
                this.ggs1PortComboBox.Size = new System.Drawing.Size(80, 21);
                this.ggs1PortComboBox.TabIndex = 6;
                this.ggs1PortComboBox.SelectedIndexChanged += new System.EventHandler(this.ggs1PortComboBox_SelectedIndexChanged);
                // 
                // ggs1PortLabel
                // 
                this.ggs1PortLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
                this.ggs1PortLabel.Location = new System.Drawing.Point(8, 72);
                this.ggs1PortLabel.Name = "ggs1PortLabel";
                this.ggs1PortLabel.Size = new System.Drawing.Size(96, 17);
                this.ggs1PortLabel.TabIndex = 5;
                this.ggs1PortLabel.Text = "Порт приписки:";
                // 
                // ggs1CheckBox
                // 
                this.ggs1CheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
                this.ggs1CheckBox.Location = new System.Drawing.Point(8, 38);
                this.ggs1CheckBox.Name = "ggs1CheckBox";
                this.ggs1CheckBox.Size = new System.Drawing.Size(256, 24);
                this.ggs1CheckBox.TabIndex = 3;
                this.ggs1CheckBox.Text = "Разрешение автоотключения";
                // 
                // ggs1TextBox
                // 
                this.ggs1TextBox.Location = new System.Drawing.Point(72, 16);
                this.ggs1TextBox.Name = "ggs1TextBox";
                this.ggs1TextBox.Size = new System.Drawing.Size(192, 20);
                this.ggs1TextBox.TabIndex = 2;
                this.ggs1TextBox.Text = "";
                // 
                // ggs1NameLabel
                // 
                this.ggs1NameLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
                this.ggs1NameLabel.Location = new System.Drawing.Point(8, 16);
                this.ggs1NameLabel.Name = "ggs1NameLabel";
                this.ggs1NameLabel.Size = new System.Drawing.Size(64, 16);
                this.ggs1NameLabel.TabIndex = 1;
                this.ggs1NameLabel.Text = "Имя ГГС:";
                // 
                // ggs0GroupBox
                // 
                this.ggs0GroupBox.Controls.Add(this.ggs0PortLabel);
                this.ggs0GroupBox.Controls.Add(this.ggs0PortComboBox);
                this.ggs0GroupBox.Controls.Add(this.ggs0CheckBox);
                this.ggs0GroupBox.Controls.Add(this.ggs0TextBox);
                this.ggs0GroupBox.Controls.Add(this.ggs0NameLabel);
                this.ggs0GroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
                this.ggs0GroupBox.Location = new System.Drawing.Point(8, 5);
                this.ggs0GroupBox.Name = "ggs0GroupBox";
                this.ggs0GroupBox.Size = new System.Drawing.Size(270, 100);
                this.ggs0GroupBox.TabIndex = 0;
                this.ggs0GroupBox.TabStop = false;
                this.ggs0GroupBox.Text = "ГГС 1";
                // 
                // ggs0PortLabel
                // 
                this.ggs0PortLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
                this.ggs0PortLabel.Location = new System.Drawing.Point(8, 72);
                this.ggs0PortLabel.Name = "ggs0PortLabel";
                this.ggs0PortLabel.Size = new System.Drawing.Size(96, 17);
                this.ggs0PortLabel.TabIndex = 4;
                this.ggs0PortLabel.Text = "Порт приписки:";
                // 
                // ggs0PortComboBox
                // 
                this.ggs0PortComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
                this.ggs0PortComboBox.DropDownWidth = 100;
                this.ggs0PortComboBox.Items.AddRange(new object[] {
														  "",
														  "202",
														  "203"});
                this.ggs0PortComboBox.Location = new System.Drawing.Point(112, 70);
                this.ggs0PortComboBox.Name = "ggs0PortComboBox";
                this.ggs0PortComboBox.Size = new System.Drawing.Size(80, 21);
                this.ggs0PortComboBox.TabIndex = 3;
                this.ggs0PortComboBox.SelectedIndexChanged += new System.EventHandler(this.ggs0PortComboBox_SelectedIndexChanged);
                // 
                // ggs0CheckBox
                // 
                this.ggs0CheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
                this.ggs0CheckBox.Location = new System.Drawing.Point(8, 40);
                this.ggs0CheckBox.Name = "ggs0CheckBox";
                this.ggs0CheckBox.Size = new System.Drawing.Size(256, 24);
                this.ggs0CheckBox.TabIndex = 2;
                this.ggs0CheckBox.Text = "Разрешение автоотключения";
                // 
                // ggs0TextBox
                // 
                this.ggs0TextBox.Location = new System.Drawing.Point(72, 16);
                this.ggs0TextBox.Name = "ggs0TextBox";
                this.ggs0TextBox.Size = new System.Drawing.Size(192, 20);
                this.ggs0TextBox.TabIndex = 1;
                this.ggs0TextBox.Text = "";
                // 
                // ggs0NameLabel
                // 
                this.ggs0NameLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
                this.ggs0NameLabel.Location = new System.Drawing.Point(8, 16);
                this.ggs0NameLabel.Name = "ggs0NameLabel";
                this.ggs0NameLabel.Size = new System.Drawing.Size(64, 16);
                this.ggs0NameLabel.TabIndex = 0;
                this.ggs0NameLabel.Text = "Имя ГГС:";
                // 
                // TGGSForm
                // 
                this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
                this.ClientSize = new System.Drawing.Size(284, 242);
                this.Controls.Add(this.panel2);
                this.Controls.Add(this.panel1);
                this.FormBorderStyle = FormBorderStyle.FixedSingle;
                this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
                this.MaximizeBox = false;
                this.Name = "TGGSForm";
                this.Text = "ГГС";
                this.Closing += new System.ComponentModel.CancelEventHandler(this.TGGSForm_Closing);
                this.Load += new System.EventHandler(this.TGGSForm_Load);
                this.panel1.ResumeLayout(false);
                this.panel2.ResumeLayout(false);
                this.ggs1GroupBox.ResumeLayout(false);
                this.ggs0GroupBox.ResumeLayout(false);
                this.ResumeLayout(false);

            }
            #endregion

    
        /// <summary>
        /// Runs three checks and shows a warning on the first failure, leaving the form open. For
        /// example, both lists on "202" stops at the first check.
        /// </summary>
        private void okButton_Click(object sender, System.EventArgs e)
        {
            // True only when both texts are equal and not "Нет значения", so two empty slots pass
            // while two "203" entries are rejected.
            if ((ggs0PortComboBox.Text==ggs1PortComboBox.Text) & (ggs0PortComboBox.Text!="Нет значения"))
            {
                MessageBox.Show("Порт приписки одного из ГГС совпадает с портом приписки другого ГГС. Исправьте.", "",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;                    
            }

            // When df is null, both domofon checks are skipped and any port choice passes.
            if (atsList.currentATSData.df != null && atsList.currentATSData.df.PortIsBusy(ggs0PortComboBox.Text))
            {
                MessageBox.Show("Порт приписки одного из ГГС совпадает с одним из портов приписки домофонов.", "",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (atsList.currentATSData.df != null && atsList.currentATSData.df.PortIsBusy(ggs1PortComboBox.Text))
            {
                MessageBox.Show("Порт приписки одного из ГГС совпадает с одним из портов приписки домофонов.", "",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Reached only after every check passes, so a rejected click leaves the ATS data
            // unchanged.
            atsList.currentATSData.ggs.userStructArr[0].linkPort =ggs0PortComboBox.Text;
            atsList.currentATSData.ggs.userStructArr[1].linkPort =ggs1PortComboBox.Text;

            atsList.currentATSData.ggs.userStructArr[0].autoOff = ggs0CheckBox.Checked;
            atsList.currentATSData.ggs.userStructArr[1].autoOff =ggs1CheckBox.Checked;

            // Name slots 0 and 1 in fileOfNames line up with userStructArr indices 0 and 1.
            atsList.currentATSData.fileOfNames.SetName(FilesOfNames.GGS, ggs0TextBox.Text, 0);
            atsList.currentATSData.fileOfNames.SetName(FilesOfNames.GGS, ggs1TextBox.Text, 1);
            // Close raises Closing, which saves form parameters and disposes the form.
            Close();
        }

        /// <summary>
        /// Writes nothing back, but Closing still saves the form parameters.
        /// </summary>
        private void cancelButton_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void panel2_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
        }

        private void panel1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
        }

        private void TGGSForm_Load(object sender, System.EventArgs e)
        {
            // Points F1 help at the help file in the start directory, opened on the external
            // devices topic.
            this.helpProvider1.HelpNamespace = atsList.options.startDir + "\\" + TCONST35.HELP_FILE_NAME;
            this.helpProvider1.SetHelpNavigator(this, HelpNavigator.Topic);
            this.helpProvider1.SetHelpKeyword(this, "external_devices.htm");

            TRecoveryFormsParam recoveryParam = new TRecoveryFormsParam(atsList, this);
            recoveryParam.LoadParam();
            okButton.Enabled = true;
            // Clearing replaces the designer items, so index 0 becomes "Нет значения" and the
            // switches below rely on that order.
            ggs0PortComboBox.Items.Clear();
            ggs1PortComboBox.Items.Clear();
            ggs0PortComboBox.Items.Add("Нет значения");
            ggs1PortComboBox.Items.Add("Нет значения");
            // When df is null, only "Нет значения" is in the list, so only index 0 exists.
            if (atsList.currentATSData.df != null)
            {
                // Adds "202" and "203" at indices 1 and 2.
                for (int i = 202; i<204; i++)
                {
                    ggs0PortComboBox.Items.Add(i.ToString());
                    ggs1PortComboBox.Items.Add(i.ToString());
                }
            }
            // Only a warning: the stored port is still selected as it is.
            if (atsList.currentATSData.df != null && atsList.currentATSData.df.PortIsBusy(atsList.currentATSData.ggs.userStructArr[0].linkPort))
            {
                MessageBox.Show("Порт приписки одного из домофонов совпадает с одним из портов приписки ГГС.", "",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // Maps the stored text to a list index: "Нет значения" to 0, "202" to 1, "203" to 2.
            // Any other text matches no case and leaves the list without a selection.
            switch (atsList.currentATSData.ggs.userStructArr[0].linkPort)
            {
                case "Нет значения":
                    ggs0PortComboBox.SelectedIndex = 0;
                    break;

                case "202":
                    ggs0PortComboBox.SelectedIndex = 1;
                    break;

                case "203":
                    ggs0PortComboBox.SelectedIndex = 2;
                    break;
            }
            if (atsList.currentATSData.df != null && atsList.currentATSData.df.PortIsBusy(atsList.currentATSData.ggs.userStructArr[1].linkPort))
            {
                MessageBox.Show("Порт приписки одного из домофонов совпадает с одним из портов приписки ГГС.", "",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            switch (atsList.currentATSData.ggs.userStructArr[1].linkPort)
            {
                case "Нет значения":
                    ggs1PortComboBox.SelectedIndex = 0;
                    break;

                case "202":
                    ggs1PortComboBox.SelectedIndex = 1;
                    break;

                case "203":
                    ggs1PortComboBox.SelectedIndex = 2;
                    break;
            }
            // The flags and names are loaded without any check.
            ggs0CheckBox.Checked = atsList.currentATSData.ggs.userStructArr[0].autoOff;
            ggs1CheckBox.Checked = atsList.currentATSData.ggs.userStructArr[1].autoOff;

            ggs0TextBox.Text = atsList.currentATSData.fileOfNames.GetName(FilesOfNames.GGS, 0);
            ggs1TextBox.Text = atsList.currentATSData.fileOfNames.GetName(FilesOfNames.GGS, 1);
        }

        /// <summary>
        /// Runs for OK, Cancel and the window's close box alike, so layout parameters are saved
        /// every time the form closes.
        /// </summary>
        private void TGGSForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            TRecoveryFormsParam recoveryParam = new TRecoveryFormsParam(atsList, this);
            recoveryParam.SaveParam();
            Dispose();
        }

        /// <summary>
        /// Both handlers only re-enable OK. Load has already enabled it.
        /// </summary>
        private void ggs0PortComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            okButton.Enabled = true;        
        }

        private void ggs1PortComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            okButton.Enabled = true;        
        }
	}
}
