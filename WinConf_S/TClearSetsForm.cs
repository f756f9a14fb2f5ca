/*
 * Shows a dialog where the user picks which sections of the current ATS data to reset to factory
 * values. When the form loads, each section's check box starts ticked only if that section already
 * holds user data. Pressing OK asks for confirmation, then calls ClearATS on each ticked section
 * in a fixed order and reports when it is done. The form closes after OK whether or not the user
 * confirmed, and it closes on Cancel without clearing anything. The caller must set atsList before
 * the form is shown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using OtherFunc;

namespace WinConf_S
{
	public class TClearSetsForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Supplied by the caller and read by both the Load handler and the OK handler through
		/// currentATSData, so it must not be null when the form loads.
		/// </summary>
		public TATSList atsList;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.CheckBox slCheckBox;
		private System.Windows.Forms.CheckBox alCheckBox;
		private System.Windows.Forms.CheckBox groupCheckBox;
		private System.Windows.Forms.CheckBox allSysCheckBox;
		private System.Windows.Forms.CheckBox timeCheckBox;
		private System.Windows.Forms.CheckBox prgNumCheckBox;
		private System.Windows.Forms.CheckBox groupExtNumCheckBox;
		private System.Windows.Forms.CheckBox globalExtNumCheckBox;
		private System.Windows.Forms.CheckBox flashCheckBox;
		private System.Windows.Forms.CheckBox redirectCheckBox;
		private System.Windows.Forms.CheckBox ggsCheckBox;
		private System.Windows.Forms.CheckBox dfCheckBox;
		private System.Windows.Forms.CheckBox directionsCheckBox;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.CheckBox bwListCheckBox;
		private System.Windows.Forms.CheckBox staButtonsCheckBox;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Only builds the controls; atsList is still unset at this point.
		/// </summary>
		public TClearSetsForm()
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
			// The designer container is released only on an explicit Dispose, not during
			// finalization.
			if( disposing )
			{
				if(components != null)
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TClearSetsForm));
			this.panel2 = new System.Windows.Forms.Panel();
			this.cancelButton = new System.Windows.Forms.Button();
			this.okButton = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.staButtonsCheckBox = new System.Windows.Forms.CheckBox();
			this.label1 = new System.Windows.Forms.Label();
			this.bwListCheckBox = new System.Windows.Forms.CheckBox();
			this.timeCheckBox = new System.Windows.Forms.CheckBox();
			this.prgNumCheckBox = new System.Windows.Forms.CheckBox();
			this.groupExtNumCheckBox = new System.Windows.Forms.CheckBox();
			this.globalExtNumCheckBox = new System.Windows.Forms.CheckBox();
			this.flashCheckBox = new System.Windows.Forms.CheckBox();
			this.redirectCheckBox = new System.Windows.Forms.CheckBox();
			this.ggsCheckBox = new System.Windows.Forms.CheckBox();
			this.dfCheckBox = new System.Windows.Forms.CheckBox();
			this.directionsCheckBox = new System.Windows.Forms.CheckBox();
			this.allSysCheckBox = new System.Windows.Forms.CheckBox();
			this.groupCheckBox = new System.Windows.Forms.CheckBox();
			this.alCheckBox = new System.Windows.Forms.CheckBox();
			this.slCheckBox = new System.Windows.Forms.CheckBox();
			this.panel2.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel2
			// 
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel2.Controls.Add(this.cancelButton);
			this.panel2.Controls.Add(this.okButton);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel2.Location = new System.Drawing.Point(0, 287);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(264, 31);
			this.panel2.TabIndex = 2;
			this.panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.panel2_Paint);
			// 
			// cancelButton
			// 
			this.cancelButton.Location = new System.Drawing.Point(8, 4);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(96, 24);
			this.cancelButton.TabIndex = 1;
			this.cancelButton.Text = "Отмена";
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// okButton
			// 
			this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.okButton.Location = new System.Drawing.Point(173, 4);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(80, 23);
			this.okButton.TabIndex = 0;
			this.okButton.Text = "OK";
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.staButtonsCheckBox);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.bwListCheckBox);
			this.panel1.Controls.Add(this.timeCheckBox);
			this.panel1.Controls.Add(this.prgNumCheckBox);
			this.panel1.Controls.Add(this.groupExtNumCheckBox);
			this.panel1.Controls.Add(this.globalExtNumCheckBox);
			this.panel1.Controls.Add(this.flashCheckBox);
			this.panel1.Controls.Add(this.redirectCheckBox);
			this.panel1.Controls.Add(this.ggsCheckBox);
			this.panel1.Controls.Add(this.dfCheckBox);
			this.panel1.Controls.Add(this.directionsCheckBox);
			this.panel1.Controls.Add(this.allSysCheckBox);
			this.panel1.Controls.Add(this.groupCheckBox);
			this.panel1.Controls.Add(this.alCheckBox);
			this.panel1.Controls.Add(this.slCheckBox);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(264, 287);
			this.panel1.TabIndex = 3;
			// 
			// staButtonsCheckBox
			// 
			this.staButtonsCheckBox.Location = new System.Drawing.Point(8, 138);
			this.staButtonsCheckBox.Name = "staButtonsCheckBox";
			this.staButtonsCheckBox.Size = new System.Drawing.Size(104, 16);
			this.staButtonsCheckBox.TabIndex = 27;
			this.staButtonsCheckBox.Text = "Клавиши СТА";
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label1.Location = new System.Drawing.Point(152, 257);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(100, 18);
			this.label1.TabIndex = 26;
			// 
			// bwListCheckBox
			// 
			this.bwListCheckBox.Location = new System.Drawing.Point(8, 261);
			this.bwListCheckBox.Name = "bwListCheckBox";
			this.bwListCheckBox.TabIndex = 25;
			this.bwListCheckBox.Text = "Ч/б книжки";
			// 
			// timeCheckBox
			// 
			this.timeCheckBox.Location = new System.Drawing.Point(8, 243);
			this.timeCheckBox.Name = "timeCheckBox";
			this.timeCheckBox.Size = new System.Drawing.Size(227, 24);
			this.timeCheckBox.TabIndex = 24;
			this.timeCheckBox.Text = "Временные установки";
			// 
			// prgNumCheckBox
			// 
			this.prgNumCheckBox.Location = new System.Drawing.Point(8, 225);
			this.prgNumCheckBox.Name = "prgNumCheckBox";
			this.prgNumCheckBox.Size = new System.Drawing.Size(227, 24);
			this.prgNumCheckBox.TabIndex = 23;
			this.prgNumCheckBox.Text = "Программные номера";
			// 
			// groupExtNumCheckBox
			// 
			this.groupExtNumCheckBox.Location = new System.Drawing.Point(8, 207);
			this.groupExtNumCheckBox.Name = "groupExtNumCheckBox";
			this.groupExtNumCheckBox.Size = new System.Drawing.Size(227, 24);
			this.groupExtNumCheckBox.TabIndex = 22;
			this.groupExtNumCheckBox.Text = "Групповые записные книжки";
			// 
			// globalExtNumCheckBox
			// 
			this.globalExtNumCheckBox.Location = new System.Drawing.Point(8, 189);
			this.globalExtNumCheckBox.Name = "globalExtNumCheckBox";
			this.globalExtNumCheckBox.Size = new System.Drawing.Size(227, 24);
			this.globalExtNumCheckBox.TabIndex = 21;
			this.globalExtNumCheckBox.Text = "Общая записная книжка";
			// 
			// flashCheckBox
			// 
			this.flashCheckBox.Location = new System.Drawing.Point(8, 170);
			this.flashCheckBox.Name = "flashCheckBox";
			this.flashCheckBox.Size = new System.Drawing.Size(227, 24);
			this.flashCheckBox.TabIndex = 20;
			this.flashCheckBox.Text = "flash";
			// 
			// redirectCheckBox
			// 
			this.redirectCheckBox.Location = new System.Drawing.Point(8, 153);
			this.redirectCheckBox.Name = "redirectCheckBox";
			this.redirectCheckBox.Size = new System.Drawing.Size(227, 24);
			this.redirectCheckBox.TabIndex = 19;
			this.redirectCheckBox.Text = "Таблица переадресаций";
			// 
			// ggsCheckBox
			// 
			this.ggsCheckBox.Location = new System.Drawing.Point(8, 116);
			this.ggsCheckBox.Name = "ggsCheckBox";
			this.ggsCheckBox.Size = new System.Drawing.Size(202, 24);
			this.ggsCheckBox.TabIndex = 18;
			this.ggsCheckBox.Text = "Таблицы ГГС";
			// 
			// dfCheckBox
			// 
			this.dfCheckBox.Location = new System.Drawing.Point(8, 98);
			this.dfCheckBox.Name = "dfCheckBox";
			this.dfCheckBox.Size = new System.Drawing.Size(202, 24);
			this.dfCheckBox.TabIndex = 17;
			this.dfCheckBox.Text = "Таблицы домофонов";
			// 
			// directionsCheckBox
			// 
			this.directionsCheckBox.Location = new System.Drawing.Point(8, 62);
			this.directionsCheckBox.Name = "directionsCheckBox";
			this.directionsCheckBox.Size = new System.Drawing.Size(202, 24);
			this.directionsCheckBox.TabIndex = 16;
			this.directionsCheckBox.Text = "Таблицы наведения";
			// 
			// allSysCheckBox
			// 
			this.allSysCheckBox.Location = new System.Drawing.Point(8, 80);
			this.allSysCheckBox.Name = "allSysCheckBox";
			this.allSysCheckBox.Size = new System.Drawing.Size(232, 24);
			this.allSysCheckBox.TabIndex = 3;
			this.allSysCheckBox.Text = "Общесистемные установки";
			// 
			// groupCheckBox
			// 
			this.groupCheckBox.Location = new System.Drawing.Point(8, 44);
			this.groupCheckBox.Name = "groupCheckBox";
			this.groupCheckBox.Size = new System.Drawing.Size(176, 24);
			this.groupCheckBox.TabIndex = 2;
			this.groupCheckBox.Text = "Группы";
			this.groupCheckBox.CheckedChanged += new System.EventHandler(this.groupCheckBox_CheckedChanged);
			// 
			// alCheckBox
			// 
			this.alCheckBox.Location = new System.Drawing.Point(8, 26);
			this.alCheckBox.Name = "alCheckBox";
			this.alCheckBox.Size = new System.Drawing.Size(192, 24);
			this.alCheckBox.TabIndex = 1;
			this.alCheckBox.Text = "Установки АЛ";
			// 
			// slCheckBox
			// 
			this.slCheckBox.Location = new System.Drawing.Point(8, 8);
			this.slCheckBox.Name = "slCheckBox";
			this.slCheckBox.Size = new System.Drawing.Size(236, 24);
			this.slCheckBox.TabIndex = 0;
			this.slCheckBox.Text = "Установки СЛ";
			// 
			// TClearSetsForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(264, 318);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.panel2);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "TClearSetsForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Установка заводских параметров";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.TClearSetsForm_Closing);
			this.Load += new System.EventHandler(this.TClearSetsForm_Load);
			this.panel2.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Each box is preset from whether that section's user array is non-null. For example, if
		/// sl.userStructArr is null, the SL box starts unchecked. The user can still change any box
		/// before pressing OK.
		/// </summary>
		private void TClearSetsForm_Load(object sender, System.EventArgs e)
		{
			slCheckBox.Checked=atsList.currentATSData.sl.userStructArr!=null;
			alCheckBox.Checked=atsList.currentATSData.al.userStructArr!=null;
			groupCheckBox.Checked=atsList.currentATSData.group.userGroupStructArr!=null;
			directionsCheckBox.Checked=atsList.currentATSData.directions.userTableArr!=null;
			allSysCheckBox.Checked=atsList.currentATSData.allSys.atsArr!=null;
			dfCheckBox.Checked=atsList.currentATSData.df.userStructArr!=null;
			ggsCheckBox.Checked=atsList.currentATSData.ggs.userStructArr!=null;
			staButtonsCheckBox.Checked = atsList.currentATSData.staButtons.userArray != null;
			redirectCheckBox.Checked=atsList.currentATSData.redirect.userStructArr!=null;
			flashCheckBox.Checked=atsList.currentATSData.flash.atsArr!=null;
			globalExtNumCheckBox.Checked=atsList.currentATSData.globExtNum.userExtNumArr!=null;
			groupExtNumCheckBox.Checked=atsList.currentATSData.groupExtNum.userExtNumArr!=null;
			prgNumCheckBox.Checked=atsList.currentATSData.prgNum.userPrgNumArr!=null;
			timeCheckBox.Checked=atsList.currentATSData.timeTable.userTimeStruct!=null;
			bwListCheckBox.Checked=atsList.currentATSData.bwList.userArr!=null;
		}

		private void TClearSetsForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			return;
		}

		private void okButton_Click(object sender, System.EventArgs e)
		{
			// Nothing is cleared unless the user answers OK; choosing Cancel here skips straight
			// to closing the form.
			if(MessageBox.Show("Вы уверены?","Внимание!",MessageBoxButtons.OKCancel,MessageBoxIcon.Warning)==DialogResult.OK)
			{
				label1.Text="ЖДИТЕ...";
				// Forces a repaint so the wait text appears before the ClearATS calls run on the
				// UI thread and block further painting.
				Refresh();
				// Only the ticked sections are cleared, one after another, in the order the boxes
				// are listed here.
				if(slCheckBox.Checked) atsList.currentATSData.sl.ClearATS();
				if(alCheckBox.Checked) atsList.currentATSData.al.ClearATS();
				if(groupCheckBox.Checked) atsList.currentATSData.group.ClearATS();
				if(directionsCheckBox.Checked) atsList.currentATSData.directions.ClearATS();
				if(allSysCheckBox.Checked) atsList.currentATSData.allSys.ClearATS();
				if(dfCheckBox.Checked) atsList.currentATSData.df.ClearATS();
				if(ggsCheckBox.Checked) atsList.currentATSData.ggs.ClearATS();
				if (staButtonsCheckBox.Checked) atsList.currentATSData.staButtons.ClearATS();
				if(redirectCheckBox.Checked) atsList.currentATSData.redirect.ClearATS();
				if(flashCheckBox.Checked) atsList.currentATSData.flash.ClearATS();
				if(globalExtNumCheckBox.Checked) atsList.currentATSData.globExtNum.ClearATS();
				if(groupExtNumCheckBox.Checked) atsList.currentATSData.groupExtNum.ClearATS();
				if(prgNumCheckBox.Checked) atsList.currentATSData.prgNum.ClearATS();
				if(timeCheckBox.Checked) atsList.currentATSData.timeTable.ClearATS();
				if(bwListCheckBox.Checked) atsList.currentATSData.bwList.ClearATS();
				// Removes the wait text once every selected section has been cleared.
				label1.Text="";
				MessageBox.Show("Установлены заводские значения в таблицах АТС.","", MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
			}
			// Reached on both branches, so the dialog closes whether or not the user confirmed.
			this.Close();
		}

		private void groupCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			return;
		}

		/// <summary>
		/// Closes without clearing any section.
		/// </summary>
		private void cancelButton_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void panel2_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			return;
		}
	}
}
