/*
 * Dialog that edits the settings of one group in the current ATS data. TGroupForm_Load copies the
 * group name and the entry userGroupStructArr[groupNum] into checkboxes, combo boxes and lists.
 * okButton_Click copies the controls back into that same entry, renames the selected row of LV,
 * then closes; cancel closes without writing, so the shared data changes only on OK. The caller
 * must set atsList, groupNum and LV before the form loads, because Load reads atsList and groupNum
 * at once. While the dialog is open, the context menu and the Delete key edit the
 * additional-intercept list, and the five direction-string combo boxes switch the day/night table
 * choice on or off through SetEnabledDirections.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;

namespace WinConf_S
{
	/// <summary>
	/// Summary description for TGroupForm.
	/// </summary>
	public class TGroupForm : System.Windows.Forms.Form
	{
		
		/// <summary>
		/// Static caption strings for the trigger options, kept in a struct that has no instance
		/// data. Each text equals the Text that InitializeComponent gives the matching checkbox, so
		/// editing a caption in one place leaves the other unchanged.
		/// </summary>
		public struct TTriggerStr
		{
			public static string offCallSecond = "Запрет инициирования второго соединения";
			
			public static string onDTMF = "Разрешение DTMF набора";
			
			public static string offSignalDemandJoin = "Запрет сигнала \"Требование соединения\"";
			
			public static string offRedirect = "Запрет переадресации";

			public static string onNonWorry = "Разрешение включения режима \"Не беспокоить\"";

			public static string offGGS = "Запрет включения ГГС";

			public static string offOrderJoinUse = "Запрет использования заказа соединения";

			public static string offInterceptVoidCall = "Запрет перехвата неопределенного вызова";

			public static string onAllGGSCall = "Разрешение вызова всех ГГС";

			public static string offAllSL = "Ограничение выхода на все СЛ";

			public static string offMG = "Ограничение выхода на междугороднюю связь";

			public static string offMN = "Ограничение выхода на международную связь";

			public static string offAutoCall = "Запрет использования автодозвона";

			public static string onFax = "Режим \"Факс\"";

			public static string onRusSTA = "Русификация СТА";
									

		} // TTriggerStr
		
		/// <summary>
		/// Source and target of all edits: Load reads group, AL, status and config data from
		/// atsList.currentATSData, and okButton_Click writes back into the same objects. It must be
		/// set before the form is shown, or Load fails on the first access.
		/// </summary>
		public TATSList atsList;
		/// <summary>
		/// Zero-based index into userGroupStructArr and the names file. The number shown to the
		/// user is groupNum + 10, so index 0 appears as group 10.
		/// </summary>
		public int groupNum = 0;
		
		/// <summary>
		/// List view owned by the caller whose selected row is renamed on OK. It must have a
		/// selected item with at least two subitems when OK is pressed.
		/// </summary>
		public System.Windows.Forms.ListView LV;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.GroupBox triggerGroupBox;
		private System.Windows.Forms.TextBox groupNameTextBox;
		private System.Windows.Forms.Label groupNameLabel;
		private System.Windows.Forms.GroupBox dfGroupBox;
		private System.Windows.Forms.GroupBox allALGroupBox;
		private System.Windows.Forms.GroupBox digitDataGroupBox;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.GroupBox groupCallGroupBox;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Panel editRowPanel;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.ComboBox dayDirectionsComboBox;
		private System.Windows.Forms.Button groupExtNumButton;
		private System.Windows.Forms.CheckBox secondJoining_OFFCheckBox;
		private System.Windows.Forms.CheckBox dtmf_ONCheckBox;
		private System.Windows.Forms.CheckBox requiresCallSignal_OFFCheckBox;
		private System.Windows.Forms.CheckBox redirect_OFFCheckBox;
		private System.Windows.Forms.CheckBox nonWorry_ONCheckBox;
		private System.Windows.Forms.CheckBox ggsUse_OFFCheckBox;
		private System.Windows.Forms.CheckBox usePipeOfOrder_OFFCheckBox;
		private System.Windows.Forms.CheckBox interceptVoidCall_OFFCheckBox;
		private System.Windows.Forms.CheckBox allGGSUse_ONCheckBox;
		private System.Windows.Forms.CheckBox slOutput_OFFCheckBox;
		private System.Windows.Forms.CheckBox mgOutput_OFFCheckBox;
		private System.Windows.Forms.CheckBox mnOutput_OFFCheckBox;
		private System.Windows.Forms.CheckBox autoDialer_OFFCheckBox;
		private System.Windows.Forms.CheckBox faxRegime_ONCheckBox;
		private System.Windows.Forms.CheckBox rusSTA_ONCheckBox;
		private System.Windows.Forms.CheckBox sect1White_ONCheckBox;
		private System.Windows.Forms.CheckBox sect2White_ONCheckBox;
		private System.Windows.Forms.CheckBox sect3White_ONCheckBox;
		private System.Windows.Forms.CheckBox sect4White_ONCheckBox;
		private System.Windows.Forms.CheckBox sect5White_ONCheckBox;
		private System.Windows.Forms.CheckBox blackBook_ON;
		private System.Windows.Forms.ComboBox ggsComboBox;
		private System.Windows.Forms.ComboBox priorityComboBox;
		private System.Windows.Forms.ComboBox str5DirectionComboBox;
		private System.Windows.Forms.ComboBox str4DirectionComboBox;
		private System.Windows.Forms.ComboBox str3DirectionComboBox;
		private System.Windows.Forms.ComboBox str2DirectionComboBox;
		private System.Windows.Forms.ComboBox str1DirectionComboBox;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.ContextMenu contextMenu1;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.MenuItem menuItem5;
		private System.Windows.Forms.MenuItem menuItem6;
		private System.Windows.Forms.MenuItem menuItem7;
		private System.Windows.Forms.MenuItem menuItem8;
		private System.Windows.Forms.MenuItem menuItem9;
		private System.Windows.Forms.MenuItem menuItem10;
		private System.Windows.Forms.MenuItem menuItem11;
		private System.Windows.Forms.MenuItem menuItem12;
		private System.Windows.Forms.MenuItem menuItem13;
		private System.Windows.Forms.GroupBox offSLALBox;
		private System.Windows.Forms.CheckBox sl00CheckBox;
		private System.Windows.Forms.CheckBox df2CheckBox;
		private System.Windows.Forms.CheckBox df1CheckBox;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.TextBox directCallTextBox;
		private System.Windows.Forms.ListBox addInterceptListBox;
		private System.Windows.Forms.ComboBox nightDirectionsComboBox;
		private System.Windows.Forms.CheckBox sl28CheckBox;
		private System.Windows.Forms.CheckBox sl24CheckBox;
		private System.Windows.Forms.CheckBox sl04CheckBox;
		private System.Windows.Forms.GroupBox directionsGroupBox;
		private System.Windows.Forms.ListBox alListBox;
		private System.Windows.Forms.CheckBox sl32CheckBox;
		private System.Windows.Forms.CheckBox sl08CheckBox;
		private System.Windows.Forms.CheckBox sl12CheckBox;
		private System.Windows.Forms.CheckBox sl20CheckBox;
		private System.Windows.Forms.HelpProvider helpProvider1;
		private System.Windows.Forms.CheckBox mBAdapter_ONCheckBox;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Only builds the controls; no data is loaded until the Load event, after the caller has
		/// assigned atsList, groupNum and LV.
		/// </summary>
		public TGroupForm()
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
			// Components in the designer container, such as the tooltip, are released only on an
			// explicit dispose, not from a finalizer.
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
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TGroupForm));
			this.panel1 = new System.Windows.Forms.Panel();
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.panel2 = new System.Windows.Forms.Panel();
			this.offSLALBox = new System.Windows.Forms.GroupBox();
			this.sl20CheckBox = new System.Windows.Forms.CheckBox();
			this.sl32CheckBox = new System.Windows.Forms.CheckBox();
			this.sl28CheckBox = new System.Windows.Forms.CheckBox();
			this.sl24CheckBox = new System.Windows.Forms.CheckBox();
			this.sl12CheckBox = new System.Windows.Forms.CheckBox();
			this.sl04CheckBox = new System.Windows.Forms.CheckBox();
			this.sl08CheckBox = new System.Windows.Forms.CheckBox();
			this.sl00CheckBox = new System.Windows.Forms.CheckBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.addInterceptListBox = new System.Windows.Forms.ListBox();
			this.contextMenu1 = new System.Windows.Forms.ContextMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.menuItem5 = new System.Windows.Forms.MenuItem();
			this.menuItem6 = new System.Windows.Forms.MenuItem();
			this.menuItem7 = new System.Windows.Forms.MenuItem();
			this.menuItem8 = new System.Windows.Forms.MenuItem();
			this.menuItem9 = new System.Windows.Forms.MenuItem();
			this.menuItem10 = new System.Windows.Forms.MenuItem();
			this.menuItem11 = new System.Windows.Forms.MenuItem();
			this.menuItem12 = new System.Windows.Forms.MenuItem();
			this.menuItem13 = new System.Windows.Forms.MenuItem();
			this.groupExtNumButton = new System.Windows.Forms.Button();
			this.groupCallGroupBox = new System.Windows.Forms.GroupBox();
			this.directionsGroupBox = new System.Windows.Forms.GroupBox();
			this.nightDirectionsComboBox = new System.Windows.Forms.ComboBox();
			this.dayDirectionsComboBox = new System.Windows.Forms.ComboBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.editRowPanel = new System.Windows.Forms.Panel();
			this.str5DirectionComboBox = new System.Windows.Forms.ComboBox();
			this.str4DirectionComboBox = new System.Windows.Forms.ComboBox();
			this.str3DirectionComboBox = new System.Windows.Forms.ComboBox();
			this.str2DirectionComboBox = new System.Windows.Forms.ComboBox();
			this.str1DirectionComboBox = new System.Windows.Forms.ComboBox();
			this.digitDataGroupBox = new System.Windows.Forms.GroupBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.directCallTextBox = new System.Windows.Forms.TextBox();
			this.ggsComboBox = new System.Windows.Forms.ComboBox();
			this.priorityComboBox = new System.Windows.Forms.ComboBox();
			this.allALGroupBox = new System.Windows.Forms.GroupBox();
			this.alListBox = new System.Windows.Forms.ListBox();
			this.dfGroupBox = new System.Windows.Forms.GroupBox();
			this.df2CheckBox = new System.Windows.Forms.CheckBox();
			this.df1CheckBox = new System.Windows.Forms.CheckBox();
			this.triggerGroupBox = new System.Windows.Forms.GroupBox();
			this.mBAdapter_ONCheckBox = new System.Windows.Forms.CheckBox();
			this.blackBook_ON = new System.Windows.Forms.CheckBox();
			this.sect5White_ONCheckBox = new System.Windows.Forms.CheckBox();
			this.sect4White_ONCheckBox = new System.Windows.Forms.CheckBox();
			this.sect3White_ONCheckBox = new System.Windows.Forms.CheckBox();
			this.sect2White_ONCheckBox = new System.Windows.Forms.CheckBox();
			this.sect1White_ONCheckBox = new System.Windows.Forms.CheckBox();
			this.rusSTA_ONCheckBox = new System.Windows.Forms.CheckBox();
			this.faxRegime_ONCheckBox = new System.Windows.Forms.CheckBox();
			this.autoDialer_OFFCheckBox = new System.Windows.Forms.CheckBox();
			this.mnOutput_OFFCheckBox = new System.Windows.Forms.CheckBox();
			this.mgOutput_OFFCheckBox = new System.Windows.Forms.CheckBox();
			this.slOutput_OFFCheckBox = new System.Windows.Forms.CheckBox();
			this.allGGSUse_ONCheckBox = new System.Windows.Forms.CheckBox();
			this.interceptVoidCall_OFFCheckBox = new System.Windows.Forms.CheckBox();
			this.usePipeOfOrder_OFFCheckBox = new System.Windows.Forms.CheckBox();
			this.ggsUse_OFFCheckBox = new System.Windows.Forms.CheckBox();
			this.nonWorry_ONCheckBox = new System.Windows.Forms.CheckBox();
			this.redirect_OFFCheckBox = new System.Windows.Forms.CheckBox();
			this.requiresCallSignal_OFFCheckBox = new System.Windows.Forms.CheckBox();
			this.dtmf_ONCheckBox = new System.Windows.Forms.CheckBox();
			this.secondJoining_OFFCheckBox = new System.Windows.Forms.CheckBox();
			this.groupNameTextBox = new System.Windows.Forms.TextBox();
			this.groupNameLabel = new System.Windows.Forms.Label();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.offSLALBox.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupCallGroupBox.SuspendLayout();
			this.directionsGroupBox.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.editRowPanel.SuspendLayout();
			this.digitDataGroupBox.SuspendLayout();
			this.allALGroupBox.SuspendLayout();
			this.dfGroupBox.SuspendLayout();
			this.triggerGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.okButton);
			this.panel1.Controls.Add(this.cancelButton);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 493);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(584, 30);
			this.panel1.TabIndex = 6;
			// 
			// okButton
			// 
			this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.okButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.okButton.Location = new System.Drawing.Point(496, 4);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(72, 23);
			this.okButton.TabIndex = 1;
			this.okButton.Text = "OK";
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.cancelButton.Location = new System.Drawing.Point(8, 4);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(96, 23);
			this.cancelButton.TabIndex = 0;
			this.cancelButton.Text = "Отмена";
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click_1);
			// 
			// panel2
			// 
			this.panel2.AutoScroll = true;
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel2.Controls.Add(this.offSLALBox);
			this.panel2.Controls.Add(this.groupBox3);
			this.panel2.Controls.Add(this.groupExtNumButton);
			this.panel2.Controls.Add(this.groupCallGroupBox);
			this.panel2.Controls.Add(this.digitDataGroupBox);
			this.panel2.Controls.Add(this.allALGroupBox);
			this.panel2.Controls.Add(this.dfGroupBox);
			this.panel2.Controls.Add(this.triggerGroupBox);
			this.panel2.Controls.Add(this.groupNameTextBox);
			this.panel2.Controls.Add(this.groupNameLabel);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(584, 493);
			this.panel2.TabIndex = 7;
			// 
			// offSLALBox
			// 
			this.offSLALBox.Controls.Add(this.sl20CheckBox);
			this.offSLALBox.Controls.Add(this.sl32CheckBox);
			this.offSLALBox.Controls.Add(this.sl28CheckBox);
			this.offSLALBox.Controls.Add(this.sl24CheckBox);
			this.offSLALBox.Controls.Add(this.sl12CheckBox);
			this.offSLALBox.Controls.Add(this.sl04CheckBox);
			this.offSLALBox.Controls.Add(this.sl08CheckBox);
			this.offSLALBox.Controls.Add(this.sl00CheckBox);
			this.offSLALBox.Location = new System.Drawing.Point(382, 27);
			this.offSLALBox.Name = "offSLALBox";
			this.offSLALBox.Size = new System.Drawing.Size(97, 144);
			this.offSLALBox.TabIndex = 23;
			this.offSLALBox.TabStop = false;
			this.offSLALBox.Text = "Закрытые СЛ";
			// 
			// sl20CheckBox
			// 
			this.sl20CheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.sl20CheckBox.Location = new System.Drawing.Point(8, 78);
			this.sl20CheckBox.Name = "sl20CheckBox";
			this.sl20CheckBox.Size = new System.Drawing.Size(66, 16);
			this.sl20CheckBox.TabIndex = 7;
			this.sl20CheckBox.Text = "20";
			// 
			// sl32CheckBox
			// 
			this.sl32CheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.sl32CheckBox.Location = new System.Drawing.Point(8, 124);
			this.sl32CheckBox.Name = "sl32CheckBox";
			this.sl32CheckBox.Size = new System.Drawing.Size(66, 16);
			this.sl32CheckBox.TabIndex = 6;
			this.sl32CheckBox.Text = "32";
			// 
			// sl28CheckBox
			// 
			this.sl28CheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.sl28CheckBox.Location = new System.Drawing.Point(8, 108);
			this.sl28CheckBox.Name = "sl28CheckBox";
			this.sl28CheckBox.Size = new System.Drawing.Size(66, 16);
			this.sl28CheckBox.TabIndex = 5;
			this.sl28CheckBox.Text = "28";
			// 
			// sl24CheckBox
			// 
			this.sl24CheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.sl24CheckBox.Location = new System.Drawing.Point(8, 93);
			this.sl24CheckBox.Name = "sl24CheckBox";
			this.sl24CheckBox.Size = new System.Drawing.Size(66, 16);
			this.sl24CheckBox.TabIndex = 4;
			this.sl24CheckBox.Text = "24";
			// 
			// sl12CheckBox
			// 
			this.sl12CheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.sl12CheckBox.Location = new System.Drawing.Point(8, 62);
			this.sl12CheckBox.Name = "sl12CheckBox";
			this.sl12CheckBox.Size = new System.Drawing.Size(66, 16);
			this.sl12CheckBox.TabIndex = 3;
			this.sl12CheckBox.Text = "12";
			// 
			// sl04CheckBox
			// 
			this.sl04CheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.sl04CheckBox.Location = new System.Drawing.Point(8, 30);
			this.sl04CheckBox.Name = "sl04CheckBox";
			this.sl04CheckBox.Size = new System.Drawing.Size(66, 16);
			this.sl04CheckBox.TabIndex = 2;
			this.sl04CheckBox.Text = "04";
			// 
			// sl08CheckBox
			// 
			this.sl08CheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.sl08CheckBox.Location = new System.Drawing.Point(8, 46);
			this.sl08CheckBox.Name = "sl08CheckBox";
			this.sl08CheckBox.Size = new System.Drawing.Size(66, 16);
			this.sl08CheckBox.TabIndex = 1;
			this.sl08CheckBox.Text = "08";
			// 
			// sl00CheckBox
			// 
			this.sl00CheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.sl00CheckBox.Location = new System.Drawing.Point(8, 15);
			this.sl00CheckBox.Name = "sl00CheckBox";
			this.sl00CheckBox.Size = new System.Drawing.Size(66, 16);
			this.sl00CheckBox.TabIndex = 0;
			this.sl00CheckBox.Text = "00";
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.addInterceptListBox);
			this.groupBox3.Location = new System.Drawing.Point(382, 318);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(193, 84);
			this.groupBox3.TabIndex = 22;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Дополнительный перехват";
			// 
			// addInterceptListBox
			// 
			this.addInterceptListBox.ContextMenu = this.contextMenu1;
			this.addInterceptListBox.Location = new System.Drawing.Point(8, 18);
			this.addInterceptListBox.Name = "addInterceptListBox";
			this.addInterceptListBox.Size = new System.Drawing.Size(174, 56);
			this.addInterceptListBox.TabIndex = 0;
			this.addInterceptListBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.addInterceptListBox_KeyDown);
			// 
			// contextMenu1
			// 
			this.contextMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						 this.menuItem1,
																						 this.menuItem2,
																						 this.menuItem3,
																						 this.menuItem4,
																						 this.menuItem5,
																						 this.menuItem6,
																						 this.menuItem7,
																						 this.menuItem8,
																						 this.menuItem9,
																						 this.menuItem10,
																						 this.menuItem11,
																						 this.menuItem12,
																						 this.menuItem13});
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 0;
			this.menuItem1.Text = "Удалить";
			this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 1;
			this.menuItem2.Text = "-";
			// 
			// menuItem3
			// 
			this.menuItem3.Index = 2;
			this.menuItem3.Text = "Добавить:";
			// 
			// menuItem4
			// 
			this.menuItem4.Index = 3;
			this.menuItem4.Text = "Гр.10";
			this.menuItem4.Click += new System.EventHandler(this.menuItem4_Click);
			// 
			// menuItem5
			// 
			this.menuItem5.Index = 4;
			this.menuItem5.Text = "Гр.11";
			this.menuItem5.Click += new System.EventHandler(this.menuItem5_Click);
			// 
			// menuItem6
			// 
			this.menuItem6.Index = 5;
			this.menuItem6.Text = "Гр.12";
			this.menuItem6.Click += new System.EventHandler(this.menuItem6_Click);
			// 
			// menuItem7
			// 
			this.menuItem7.Index = 6;
			this.menuItem7.Text = "Гр.13";
			this.menuItem7.Click += new System.EventHandler(this.menuItem7_Click);
			// 
			// menuItem8
			// 
			this.menuItem8.Index = 7;
			this.menuItem8.Text = "Гр.14";
			this.menuItem8.Click += new System.EventHandler(this.menuItem8_Click);
			// 
			// menuItem9
			// 
			this.menuItem9.Index = 8;
			this.menuItem9.Text = "Гр.15";
			this.menuItem9.Click += new System.EventHandler(this.menuItem9_Click);
			// 
			// menuItem10
			// 
			this.menuItem10.Index = 9;
			this.menuItem10.Text = "Гр.16";
			this.menuItem10.Click += new System.EventHandler(this.menuItem10_Click);
			// 
			// menuItem11
			// 
			this.menuItem11.Index = 10;
			this.menuItem11.Text = "Гр.17";
			this.menuItem11.Click += new System.EventHandler(this.menuItem11_Click);
			// 
			// menuItem12
			// 
			this.menuItem12.Index = 11;
			this.menuItem12.Text = "Гр.18";
			this.menuItem12.Click += new System.EventHandler(this.menuItem12_Click);
			// 
			// menuItem13
			// 
			this.menuItem13.Index = 12;
			this.menuItem13.Text = "Гр.19";
			this.menuItem13.Click += new System.EventHandler(this.menuItem13_Click);
			// 
			// groupExtNumButton
			// 
			this.groupExtNumButton.Location = new System.Drawing.Point(426, 5);
			this.groupExtNumButton.Name = "groupExtNumButton";
			this.groupExtNumButton.Size = new System.Drawing.Size(146, 20);
			this.groupExtNumButton.TabIndex = 21;
			this.groupExtNumButton.Text = "Записная книжка";
			this.groupExtNumButton.Visible = false;
			// 
			// groupCallGroupBox
			// 
			this.groupCallGroupBox.Controls.Add(this.directionsGroupBox);
			this.groupCallGroupBox.Controls.Add(this.groupBox1);
			this.groupCallGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.groupCallGroupBox.Location = new System.Drawing.Point(8, 406);
			this.groupCallGroupBox.Name = "groupCallGroupBox";
			this.groupCallGroupBox.Size = new System.Drawing.Size(568, 78);
			this.groupCallGroupBox.TabIndex = 20;
			this.groupCallGroupBox.TabStop = false;
			this.groupCallGroupBox.Text = "Групповой вызов";
			// 
			// directionsGroupBox
			// 
			this.directionsGroupBox.Controls.Add(this.nightDirectionsComboBox);
			this.directionsGroupBox.Controls.Add(this.dayDirectionsComboBox);
			this.directionsGroupBox.Controls.Add(this.label5);
			this.directionsGroupBox.Controls.Add(this.label4);
			this.directionsGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.directionsGroupBox.Location = new System.Drawing.Point(330, 15);
			this.directionsGroupBox.Name = "directionsGroupBox";
			this.directionsGroupBox.Size = new System.Drawing.Size(231, 57);
			this.directionsGroupBox.TabIndex = 7;
			this.directionsGroupBox.TabStop = false;
			this.directionsGroupBox.Text = "Таблицы наведения";
			// 
			// nightDirectionsComboBox
			// 
			this.nightDirectionsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.nightDirectionsComboBox.Location = new System.Drawing.Point(159, 22);
			this.nightDirectionsComboBox.Name = "nightDirectionsComboBox";
			this.nightDirectionsComboBox.Size = new System.Drawing.Size(56, 21);
			this.nightDirectionsComboBox.TabIndex = 3;
			// 
			// dayDirectionsComboBox
			// 
			this.dayDirectionsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.dayDirectionsComboBox.Location = new System.Drawing.Point(50, 22);
			this.dayDirectionsComboBox.Name = "dayDirectionsComboBox";
			this.dayDirectionsComboBox.Size = new System.Drawing.Size(58, 21);
			this.dayDirectionsComboBox.TabIndex = 2;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(119, 24);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(40, 15);
			this.label5.TabIndex = 1;
			this.label5.Text = "Ночь";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(7, 24);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(34, 15);
			this.label4.TabIndex = 0;
			this.label4.Text = "День";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.editRowPanel);
			this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.groupBox1.Location = new System.Drawing.Point(7, 15);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(318, 57);
			this.groupBox1.TabIndex = 6;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Строка наведения";
			// 
			// editRowPanel
			// 
			this.editRowPanel.Controls.Add(this.str5DirectionComboBox);
			this.editRowPanel.Controls.Add(this.str4DirectionComboBox);
			this.editRowPanel.Controls.Add(this.str3DirectionComboBox);
			this.editRowPanel.Controls.Add(this.str2DirectionComboBox);
			this.editRowPanel.Controls.Add(this.str1DirectionComboBox);
			this.editRowPanel.Location = new System.Drawing.Point(6, 14);
			this.editRowPanel.Name = "editRowPanel";
			this.editRowPanel.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.editRowPanel.Size = new System.Drawing.Size(303, 37);
			this.editRowPanel.TabIndex = 6;
			// 
			// str5DirectionComboBox
			// 
			this.str5DirectionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.str5DirectionComboBox.Location = new System.Drawing.Point(241, 8);
			this.str5DirectionComboBox.Name = "str5DirectionComboBox";
			this.str5DirectionComboBox.Size = new System.Drawing.Size(58, 21);
			this.str5DirectionComboBox.TabIndex = 10;
			this.str5DirectionComboBox.SelectionChangeCommitted += new System.EventHandler(this.str5DirectionComboBox_SelectionChangeCommitted);
			// 
			// str4DirectionComboBox
			// 
			this.str4DirectionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.str4DirectionComboBox.Location = new System.Drawing.Point(183, 8);
			this.str4DirectionComboBox.Name = "str4DirectionComboBox";
			this.str4DirectionComboBox.Size = new System.Drawing.Size(58, 21);
			this.str4DirectionComboBox.TabIndex = 9;
			this.str4DirectionComboBox.SelectionChangeCommitted += new System.EventHandler(this.str4DirectionComboBox_SelectionChangeCommitted);
			// 
			// str3DirectionComboBox
			// 
			this.str3DirectionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.str3DirectionComboBox.Location = new System.Drawing.Point(125, 8);
			this.str3DirectionComboBox.Name = "str3DirectionComboBox";
			this.str3DirectionComboBox.Size = new System.Drawing.Size(58, 21);
			this.str3DirectionComboBox.TabIndex = 8;
			this.str3DirectionComboBox.SelectionChangeCommitted += new System.EventHandler(this.str3DirectionComboBox_SelectionChangeCommitted);
			// 
			// str2DirectionComboBox
			// 
			this.str2DirectionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.str2DirectionComboBox.Location = new System.Drawing.Point(67, 8);
			this.str2DirectionComboBox.Name = "str2DirectionComboBox";
			this.str2DirectionComboBox.Size = new System.Drawing.Size(58, 21);
			this.str2DirectionComboBox.TabIndex = 7;
			this.str2DirectionComboBox.SelectionChangeCommitted += new System.EventHandler(this.str2DirectionComboBox_SelectionChangeCommitted);
			// 
			// str1DirectionComboBox
			// 
			this.str1DirectionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.str1DirectionComboBox.Location = new System.Drawing.Point(9, 8);
			this.str1DirectionComboBox.Name = "str1DirectionComboBox";
			this.str1DirectionComboBox.Size = new System.Drawing.Size(58, 21);
			this.str1DirectionComboBox.TabIndex = 6;
			this.str1DirectionComboBox.SelectionChangeCommitted += new System.EventHandler(this.str1DirectionComboBox_SelectionChangeCommitted);
			// 
			// digitDataGroupBox
			// 
			this.digitDataGroupBox.Controls.Add(this.label3);
			this.digitDataGroupBox.Controls.Add(this.label2);
			this.digitDataGroupBox.Controls.Add(this.label1);
			this.digitDataGroupBox.Controls.Add(this.directCallTextBox);
			this.digitDataGroupBox.Controls.Add(this.ggsComboBox);
			this.digitDataGroupBox.Controls.Add(this.priorityComboBox);
			this.digitDataGroupBox.Location = new System.Drawing.Point(382, 226);
			this.digitDataGroupBox.Name = "digitDataGroupBox";
			this.digitDataGroupBox.Size = new System.Drawing.Size(192, 90);
			this.digitDataGroupBox.TabIndex = 18;
			this.digitDataGroupBox.TabStop = false;
			this.digitDataGroupBox.Text = "Цифровые данные";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(11, 65);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(85, 15);
			this.label3.TabIndex = 5;
			this.label3.Text = "Прямой вызов";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(10, 41);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(86, 15);
			this.label2.TabIndex = 4;
			this.label2.Text = "Номер ГГС";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(11, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(82, 15);
			this.label1.TabIndex = 3;
			this.label1.Text = "Приоритет";
			// 
			// directCallTextBox
			// 
			this.directCallTextBox.Location = new System.Drawing.Point(106, 62);
			this.directCallTextBox.Name = "directCallTextBox";
			this.directCallTextBox.Size = new System.Drawing.Size(77, 20);
			this.directCallTextBox.TabIndex = 2;
			this.directCallTextBox.Text = "";
			this.directCallTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.directCallTextBox_KeyPress);
			// 
			// ggsComboBox
			// 
			this.ggsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ggsComboBox.Location = new System.Drawing.Point(106, 38);
			this.ggsComboBox.Name = "ggsComboBox";
			this.ggsComboBox.Size = new System.Drawing.Size(77, 21);
			this.ggsComboBox.TabIndex = 1;
			// 
			// priorityComboBox
			// 
			this.priorityComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.priorityComboBox.Location = new System.Drawing.Point(106, 14);
			this.priorityComboBox.Name = "priorityComboBox";
			this.priorityComboBox.Size = new System.Drawing.Size(77, 21);
			this.priorityComboBox.TabIndex = 0;
			// 
			// allALGroupBox
			// 
			this.allALGroupBox.Controls.Add(this.alListBox);
			this.allALGroupBox.Location = new System.Drawing.Point(486, 27);
			this.allALGroupBox.Name = "allALGroupBox";
			this.allALGroupBox.Size = new System.Drawing.Size(87, 196);
			this.allALGroupBox.TabIndex = 17;
			this.allALGroupBox.TabStop = false;
			this.allALGroupBox.Text = "АЛ группы";
			// 
			// alListBox
			// 
			this.alListBox.Location = new System.Drawing.Point(8, 15);
			this.alListBox.Name = "alListBox";
			this.alListBox.Size = new System.Drawing.Size(70, 173);
			this.alListBox.TabIndex = 20;
			// 
			// dfGroupBox
			// 
			this.dfGroupBox.Controls.Add(this.df2CheckBox);
			this.dfGroupBox.Controls.Add(this.df1CheckBox);
			this.dfGroupBox.Location = new System.Drawing.Point(382, 173);
			this.dfGroupBox.Name = "dfGroupBox";
			this.dfGroupBox.Size = new System.Drawing.Size(98, 50);
			this.dfGroupBox.TabIndex = 16;
			this.dfGroupBox.TabStop = false;
			this.dfGroupBox.Text = "Домофоны";
			this.toolTip1.SetToolTip(this.dfGroupBox, "Разрешение включения замка домофонов");
			// 
			// df2CheckBox
			// 
			this.df2CheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.df2CheckBox.Location = new System.Drawing.Point(12, 30);
			this.df2CheckBox.Name = "df2CheckBox";
			this.df2CheckBox.Size = new System.Drawing.Size(66, 16);
			this.df2CheckBox.TabIndex = 5;
			this.df2CheckBox.Text = "2";
			// 
			// df1CheckBox
			// 
			this.df1CheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.df1CheckBox.Location = new System.Drawing.Point(12, 14);
			this.df1CheckBox.Name = "df1CheckBox";
			this.df1CheckBox.Size = new System.Drawing.Size(66, 16);
			this.df1CheckBox.TabIndex = 4;
			this.df1CheckBox.Text = "1";
			// 
			// triggerGroupBox
			// 
			this.triggerGroupBox.Controls.Add(this.mBAdapter_ONCheckBox);
			this.triggerGroupBox.Controls.Add(this.blackBook_ON);
			this.triggerGroupBox.Controls.Add(this.sect5White_ONCheckBox);
			this.triggerGroupBox.Controls.Add(this.sect4White_ONCheckBox);
			this.triggerGroupBox.Controls.Add(this.sect3White_ONCheckBox);
			this.triggerGroupBox.Controls.Add(this.sect2White_ONCheckBox);
			this.triggerGroupBox.Controls.Add(this.sect1White_ONCheckBox);
			this.triggerGroupBox.Controls.Add(this.rusSTA_ONCheckBox);
			this.triggerGroupBox.Controls.Add(this.faxRegime_ONCheckBox);
			this.triggerGroupBox.Controls.Add(this.autoDialer_OFFCheckBox);
			this.triggerGroupBox.Controls.Add(this.mnOutput_OFFCheckBox);
			this.triggerGroupBox.Controls.Add(this.mgOutput_OFFCheckBox);
			this.triggerGroupBox.Controls.Add(this.slOutput_OFFCheckBox);
			this.triggerGroupBox.Controls.Add(this.allGGSUse_ONCheckBox);
			this.triggerGroupBox.Controls.Add(this.interceptVoidCall_OFFCheckBox);
			this.triggerGroupBox.Controls.Add(this.usePipeOfOrder_OFFCheckBox);
			this.triggerGroupBox.Controls.Add(this.ggsUse_OFFCheckBox);
			this.triggerGroupBox.Controls.Add(this.nonWorry_ONCheckBox);
			this.triggerGroupBox.Controls.Add(this.redirect_OFFCheckBox);
			this.triggerGroupBox.Controls.Add(this.requiresCallSignal_OFFCheckBox);
			this.triggerGroupBox.Controls.Add(this.dtmf_ONCheckBox);
			this.triggerGroupBox.Controls.Add(this.secondJoining_OFFCheckBox);
			this.triggerGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.triggerGroupBox.Location = new System.Drawing.Point(8, 27);
			this.triggerGroupBox.Name = "triggerGroupBox";
			this.triggerGroupBox.Size = new System.Drawing.Size(368, 375);
			this.triggerGroupBox.TabIndex = 14;
			this.triggerGroupBox.TabStop = false;
			this.triggerGroupBox.Text = "Триггерные установки";
			// 
			// mBAdapter_ONCheckBox
			// 
			this.mBAdapter_ONCheckBox.Location = new System.Drawing.Point(8, 352);
			this.mBAdapter_ONCheckBox.Name = "mBAdapter_ONCheckBox";
			this.mBAdapter_ONCheckBox.Size = new System.Drawing.Size(352, 20);
			this.mBAdapter_ONCheckBox.TabIndex = 21;
			this.mBAdapter_ONCheckBox.Text = "Аппаратная поддержка  адаптеров \"ТЧ\" и \"МБ\"";
			// 
			// blackBook_ON
			// 
			this.blackBook_ON.Location = new System.Drawing.Point(8, 336);
			this.blackBook_ON.Name = "blackBook_ON";
			this.blackBook_ON.Size = new System.Drawing.Size(352, 20);
			this.blackBook_ON.TabIndex = 20;
			this.blackBook_ON.Text = "Доступ к черной  книжке";
			// 
			// sect5White_ONCheckBox
			// 
			this.sect5White_ONCheckBox.Location = new System.Drawing.Point(8, 320);
			this.sect5White_ONCheckBox.Name = "sect5White_ONCheckBox";
			this.sect5White_ONCheckBox.Size = new System.Drawing.Size(352, 20);
			this.sect5White_ONCheckBox.TabIndex = 19;
			this.sect5White_ONCheckBox.Text = "Доступ к 5-й секции белой книжки";
			// 
			// sect4White_ONCheckBox
			// 
			this.sect4White_ONCheckBox.Location = new System.Drawing.Point(8, 304);
			this.sect4White_ONCheckBox.Name = "sect4White_ONCheckBox";
			this.sect4White_ONCheckBox.Size = new System.Drawing.Size(352, 20);
			this.sect4White_ONCheckBox.TabIndex = 18;
			this.sect4White_ONCheckBox.Text = "Доступ к 4-й секции белой книжки";
			// 
			// sect3White_ONCheckBox
			// 
			this.sect3White_ONCheckBox.Location = new System.Drawing.Point(8, 288);
			this.sect3White_ONCheckBox.Name = "sect3White_ONCheckBox";
			this.sect3White_ONCheckBox.Size = new System.Drawing.Size(352, 20);
			this.sect3White_ONCheckBox.TabIndex = 17;
			this.sect3White_ONCheckBox.Text = "Доступ к 3-й секции белой книжки";
			// 
			// sect2White_ONCheckBox
			// 
			this.sect2White_ONCheckBox.Location = new System.Drawing.Point(8, 272);
			this.sect2White_ONCheckBox.Name = "sect2White_ONCheckBox";
			this.sect2White_ONCheckBox.Size = new System.Drawing.Size(352, 20);
			this.sect2White_ONCheckBox.TabIndex = 16;
			this.sect2White_ONCheckBox.Text = "Доступ ко 2-й секции белой книжки";
			// 
			// sect1White_ONCheckBox
			// 
			this.sect1White_ONCheckBox.Location = new System.Drawing.Point(8, 256);
			this.sect1White_ONCheckBox.Name = "sect1White_ONCheckBox";
			this.sect1White_ONCheckBox.Size = new System.Drawing.Size(352, 20);
			this.sect1White_ONCheckBox.TabIndex = 15;
			this.sect1White_ONCheckBox.Text = "Доступ к 1-й секции белой книжки";
			// 
			// rusSTA_ONCheckBox
			// 
			this.rusSTA_ONCheckBox.Location = new System.Drawing.Point(8, 240);
			this.rusSTA_ONCheckBox.Name = "rusSTA_ONCheckBox";
			this.rusSTA_ONCheckBox.Size = new System.Drawing.Size(352, 20);
			this.rusSTA_ONCheckBox.TabIndex = 14;
			this.rusSTA_ONCheckBox.Text = "Русификация СТА";
			// 
			// faxRegime_ONCheckBox
			// 
			this.faxRegime_ONCheckBox.Location = new System.Drawing.Point(8, 224);
			this.faxRegime_ONCheckBox.Name = "faxRegime_ONCheckBox";
			this.faxRegime_ONCheckBox.Size = new System.Drawing.Size(352, 20);
			this.faxRegime_ONCheckBox.TabIndex = 13;
			this.faxRegime_ONCheckBox.Text = "Режим \"Факс\"";
			// 
			// autoDialer_OFFCheckBox
			// 
			this.autoDialer_OFFCheckBox.Location = new System.Drawing.Point(8, 208);
			this.autoDialer_OFFCheckBox.Name = "autoDialer_OFFCheckBox";
			this.autoDialer_OFFCheckBox.Size = new System.Drawing.Size(352, 20);
			this.autoDialer_OFFCheckBox.TabIndex = 12;
			this.autoDialer_OFFCheckBox.Text = "Запрет использования автодозвона";
			// 
			// mnOutput_OFFCheckBox
			// 
			this.mnOutput_OFFCheckBox.Location = new System.Drawing.Point(8, 192);
			this.mnOutput_OFFCheckBox.Name = "mnOutput_OFFCheckBox";
			this.mnOutput_OFFCheckBox.Size = new System.Drawing.Size(352, 20);
			this.mnOutput_OFFCheckBox.TabIndex = 11;
			this.mnOutput_OFFCheckBox.Text = "Ограничение выхода на международную связь";
			// 
			// mgOutput_OFFCheckBox
			// 
			this.mgOutput_OFFCheckBox.Location = new System.Drawing.Point(8, 176);
			this.mgOutput_OFFCheckBox.Name = "mgOutput_OFFCheckBox";
			this.mgOutput_OFFCheckBox.Size = new System.Drawing.Size(352, 20);
			this.mgOutput_OFFCheckBox.TabIndex = 10;
			this.mgOutput_OFFCheckBox.Text = "Ограничение выхода на междугороднюю связь";
			// 
			// slOutput_OFFCheckBox
			// 
			this.slOutput_OFFCheckBox.Location = new System.Drawing.Point(8, 160);
			this.slOutput_OFFCheckBox.Name = "slOutput_OFFCheckBox";
			this.slOutput_OFFCheckBox.Size = new System.Drawing.Size(352, 20);
			this.slOutput_OFFCheckBox.TabIndex = 9;
			this.slOutput_OFFCheckBox.Text = "Ограничение выхода на все СЛ";
			// 
			// allGGSUse_ONCheckBox
			// 
			this.allGGSUse_ONCheckBox.Location = new System.Drawing.Point(8, 144);
			this.allGGSUse_ONCheckBox.Name = "allGGSUse_ONCheckBox";
			this.allGGSUse_ONCheckBox.Size = new System.Drawing.Size(352, 20);
			this.allGGSUse_ONCheckBox.TabIndex = 8;
			this.allGGSUse_ONCheckBox.Text = "Разрешение вызова всех ГГС";
			// 
			// interceptVoidCall_OFFCheckBox
			// 
			this.interceptVoidCall_OFFCheckBox.Location = new System.Drawing.Point(8, 128);
			this.interceptVoidCall_OFFCheckBox.Name = "interceptVoidCall_OFFCheckBox";
			this.interceptVoidCall_OFFCheckBox.Size = new System.Drawing.Size(352, 20);
			this.interceptVoidCall_OFFCheckBox.TabIndex = 7;
			this.interceptVoidCall_OFFCheckBox.Text = "Запрет перехвата неопределенного вызова";
			// 
			// usePipeOfOrder_OFFCheckBox
			// 
			this.usePipeOfOrder_OFFCheckBox.Location = new System.Drawing.Point(8, 112);
			this.usePipeOfOrder_OFFCheckBox.Name = "usePipeOfOrder_OFFCheckBox";
			this.usePipeOfOrder_OFFCheckBox.Size = new System.Drawing.Size(352, 20);
			this.usePipeOfOrder_OFFCheckBox.TabIndex = 6;
			this.usePipeOfOrder_OFFCheckBox.Text = "Запрет использования заказа соединения";
			// 
			// ggsUse_OFFCheckBox
			// 
			this.ggsUse_OFFCheckBox.Location = new System.Drawing.Point(8, 96);
			this.ggsUse_OFFCheckBox.Name = "ggsUse_OFFCheckBox";
			this.ggsUse_OFFCheckBox.Size = new System.Drawing.Size(352, 20);
			this.ggsUse_OFFCheckBox.TabIndex = 5;
			this.ggsUse_OFFCheckBox.Text = "Запрет включения ГГС";
			// 
			// nonWorry_ONCheckBox
			// 
			this.nonWorry_ONCheckBox.Location = new System.Drawing.Point(8, 80);
			this.nonWorry_ONCheckBox.Name = "nonWorry_ONCheckBox";
			this.nonWorry_ONCheckBox.Size = new System.Drawing.Size(352, 20);
			this.nonWorry_ONCheckBox.TabIndex = 4;
			this.nonWorry_ONCheckBox.Text = "Разрешение включения режима \"Не беспокоить\"";
			// 
			// redirect_OFFCheckBox
			// 
			this.redirect_OFFCheckBox.Location = new System.Drawing.Point(8, 64);
			this.redirect_OFFCheckBox.Name = "redirect_OFFCheckBox";
			this.redirect_OFFCheckBox.Size = new System.Drawing.Size(352, 20);
			this.redirect_OFFCheckBox.TabIndex = 3;
			this.redirect_OFFCheckBox.Text = "Запрет переадресации";
			// 
			// requiresCallSignal_OFFCheckBox
			// 
			this.requiresCallSignal_OFFCheckBox.Location = new System.Drawing.Point(8, 48);
			this.requiresCallSignal_OFFCheckBox.Name = "requiresCallSignal_OFFCheckBox";
			this.requiresCallSignal_OFFCheckBox.Size = new System.Drawing.Size(352, 20);
			this.requiresCallSignal_OFFCheckBox.TabIndex = 2;
			this.requiresCallSignal_OFFCheckBox.Text = "Запрет сигнала \"Требование соединения\"";
			// 
			// dtmf_ONCheckBox
			// 
			this.dtmf_ONCheckBox.Location = new System.Drawing.Point(8, 32);
			this.dtmf_ONCheckBox.Name = "dtmf_ONCheckBox";
			this.dtmf_ONCheckBox.Size = new System.Drawing.Size(352, 20);
			this.dtmf_ONCheckBox.TabIndex = 1;
			this.dtmf_ONCheckBox.Text = "Разрешение DTMF набора";
			// 
			// secondJoining_OFFCheckBox
			// 
			this.secondJoining_OFFCheckBox.Location = new System.Drawing.Point(8, 16);
			this.secondJoining_OFFCheckBox.Name = "secondJoining_OFFCheckBox";
			this.secondJoining_OFFCheckBox.Size = new System.Drawing.Size(352, 20);
			this.secondJoining_OFFCheckBox.TabIndex = 0;
			this.secondJoining_OFFCheckBox.Text = "Запрет инициирования второго соединения";
			// 
			// groupNameTextBox
			// 
			this.groupNameTextBox.Location = new System.Drawing.Point(88, 5);
			this.groupNameTextBox.Name = "groupNameTextBox";
			this.groupNameTextBox.Size = new System.Drawing.Size(239, 20);
			this.groupNameTextBox.TabIndex = 13;
			this.groupNameTextBox.Text = "";
			// 
			// groupNameLabel
			// 
			this.groupNameLabel.Location = new System.Drawing.Point(8, 8);
			this.groupNameLabel.Name = "groupNameLabel";
			this.groupNameLabel.Size = new System.Drawing.Size(72, 15);
			this.groupNameLabel.TabIndex = 12;
			this.groupNameLabel.Text = "Имя группы: ";
			// 
			// TGroupForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(584, 523);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(600, 550);
			this.Name = "TGroupForm";
			this.Text = "Установки групп";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.TGroupForm_Closing);
			this.Load += new System.EventHandler(this.TGroupForm_Load);
			this.Activated += new System.EventHandler(this.TGroupForm_Activated);
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.offSLALBox.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupCallGroupBox.ResumeLayout(false);
			this.directionsGroupBox.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.editRowPanel.ResumeLayout(false);
			this.digitDataGroupBox.ResumeLayout(false);
			this.allALGroupBox.ResumeLayout(false);
			this.dfGroupBox.ResumeLayout(false);
			this.triggerGroupBox.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Fills every control from the stored group entry. Lists are filled before any
		/// SelectedIndex is set, because setting an index beyond the item count throws.
		/// </summary>
		private void TGroupForm_Load(object sender, System.EventArgs e)
		{
			// Help file path is the program start directory plus the help file name, joined with a
			// backslash.
			helpProvider1.HelpNamespace = atsList.options.startDir + "\\" + TCONST35.HELP_FILE_NAME;
			// Restores form parameters through TRecoveryFormsParam; TGroupForm_Closing stores them
			// with SaveParam, so the two calls form a pair.
			TRecoveryFormsParam recoveryParam = new TRecoveryFormsParam(atsList, this);
			recoveryParam.LoadParam();
			
			// Title shows the user-facing group number, for example groupNum 3 gives "Установки
			// группы 13".
			Text = "Установки группы " + (groupNum + 10).ToString();
			
			// Group name comes from the names file, not from the group structure; okButton_Click
			// writes it back with SetName using the same kind and index.
			groupNameTextBox.Text = atsList.currentATSData.fileOfNames.GetName(FilesOfNames.Group, groupNum);
			
			priorityComboBox.Items.Clear();
			ggsComboBox.Items.Clear();
			
			// Item position equals the value, so priority 0–9 and GGS number 0–2 map straight onto
			// SelectedIndex in both directions. A stored value outside these ranges makes the
			// SelectedIndex setter throw.
			priorityComboBox.Items.AddRange(new object[] {"0", "1", "2", "3", "4", "5", "6", "7", "8", "9"});
			ggsComboBox.Items.AddRange(new object[] {"0", "1", "2"});

			// A blank first item lets each direction slot be left empty. Its index 0 is what
			// SetEnabledDirections and okButton_Click treat as "no AL".
			str1DirectionComboBox.Items.Add("");
			str2DirectionComboBox.Items.Add("");
			str3DirectionComboBox.Items.Add("");
			str4DirectionComboBox.Items.Add("");
			str5DirectionComboBox.Items.Add("");

			// Collects the AL ports whose user entry belongs to this group. The same list feeds
			// alListBox and all five direction combo boxes.
			alListBox.Items.Clear();
			ArrayList arr = new ArrayList();
			for (int i = 0; i < atsList.currentATSData.atsConfig.allALList.Count; i++)
			{
				// Port application numbers start at 200 and are turned into a zero-based user
				// index. For example, appNum 205 gives index 5, and if
				// userStructArr[5].parentGroup equals groupNum, the text "205" is listed.
				int ind = ((TATSData.TPort)atsList.currentATSData.atsConfig.allALList[i]).appNum - 200;
				if (atsList.currentATSData.al.userStructArr[ind].parentGroup == groupNum)
				{
					alListBox.Items.Add((ind + 200).ToString());
					arr.Add((ind + 200).ToString());
				}
			}
			// Each combo box gets its own copy of the array, in the order of allALList, after its
			// blank entry.
			str1DirectionComboBox.Items.AddRange((string[])arr.ToArray(typeof(string)));
			str2DirectionComboBox.Items.AddRange((string[])arr.ToArray(typeof(string)));
			str3DirectionComboBox.Items.AddRange((string[])arr.ToArray(typeof(string)));
			str4DirectionComboBox.Items.AddRange((string[])arr.ToArray(typeof(string)));
			str5DirectionComboBox.Items.AddRange((string[])arr.ToArray(typeof(string)));

			// Index 0 is the "no value" entry, so table i is at index i. The stored day/night
			// numbers are used directly as indexes: 0 means none, and 2 selects table "2".
			dayDirectionsComboBox.Items.Clear();
			dayDirectionsComboBox.Items.Add("Нет значения");
			nightDirectionsComboBox.Items.Clear();
			nightDirectionsComboBox.Items.Add("Нет значения");

			// One entry per direction table reported by the status data; if that count is 0, only
			// "Нет значения" can be chosen.
			for (int i=0; i<atsList.currentATSData.status.DirectionsTableQuantity; i++)
			{
				dayDirectionsComboBox.Items.Add((i+1).ToString());
				nightDirectionsComboBox.Items.Add((i+1).ToString());
			}

			// The assignment inside the condition both enables the checkbox and tests it. The
			// checkbox text ("00", "04", …, "32") is parsed as the SL application number, so "04"
			// is checked as 4. Only enabled boxes get their Checked state from slOFFArr; the
			// others keep their designer default of unchecked.
			if ((sl00CheckBox.Enabled = atsList.currentATSData.atsConfig.IsReallySLAppNum(Convert.ToInt32(sl00CheckBox.Text)))) 
			{
				sl00CheckBox.Checked = atsList.currentATSData.group.userGroupStructArr[groupNum].slOFFArr[0];
			}

			if ((sl04CheckBox.Enabled = atsList.currentATSData.atsConfig.IsReallySLAppNum(Convert.ToInt32(sl04CheckBox.Text)))) 
			{
				sl04CheckBox.Checked = atsList.currentATSData.group.userGroupStructArr[groupNum].slOFFArr[1];
			}
			
			if ((sl08CheckBox.Enabled = atsList.currentATSData.atsConfig.IsReallySLAppNum(Convert.ToInt32(sl08CheckBox.Text)))) 
			{
				sl08CheckBox.Checked = atsList.currentATSData.group.userGroupStructArr[groupNum].slOFFArr[2];
			}
			
			if ((sl12CheckBox.Enabled = atsList.currentATSData.atsConfig.IsReallySLAppNum(Convert.ToInt32(sl12CheckBox.Text)))) 
			{
				sl12CheckBox.Checked = atsList.currentATSData.group.userGroupStructArr[groupNum].slOFFArr[3];
			}
			
			if ((sl20CheckBox.Enabled = atsList.currentATSData.atsConfig.IsReallySLAppNum(Convert.ToInt32(sl20CheckBox.Text)))) 
			{
				sl20CheckBox.Checked = atsList.currentATSData.group.userGroupStructArr[groupNum].slOFFArr[4];
			}
			
			if ((sl24CheckBox.Enabled = atsList.currentATSData.atsConfig.IsReallySLAppNum(Convert.ToInt32(sl24CheckBox.Text)))) 
			{
				sl24CheckBox.Checked = atsList.currentATSData.group.userGroupStructArr[groupNum].slOFFArr[5];
			}
			
			if ((sl28CheckBox.Enabled = atsList.currentATSData.atsConfig.IsReallySLAppNum(Convert.ToInt32(sl28CheckBox.Text)))) 
			{
				sl28CheckBox.Checked = atsList.currentATSData.group.userGroupStructArr[groupNum].slOFFArr[6];
			}
			
			if ((sl32CheckBox.Enabled = atsList.currentATSData.atsConfig.IsReallySLAppNum(Convert.ToInt32(sl32CheckBox.Text)))) 
			{
				sl32CheckBox.Checked = atsList.currentATSData.group.userGroupStructArr[groupNum].slOFFArr[7];
			}

			// Each trigger flag is copied one-to-one into the checkbox with the same name;
			// okButton_Click writes them back in the same pairing.
			secondJoining_OFFCheckBox.Checked = atsList.currentATSData.group.userGroupStructArr[groupNum].secondJoining_OFF;
			dtmf_ONCheckBox.Checked = atsList.currentATSData.group.userGroupStructArr[groupNum].dtmf_ON;
			requiresCallSignal_OFFCheckBox.Checked = atsList.currentATSData.group.userGroupStructArr[groupNum].requiresCallSignal_OFF;
			redirect_OFFCheckBox.Checked = atsList.currentATSData.group.userGroupStructArr[groupNum].redirect_OFF;
			nonWorry_ONCheckBox.Checked = atsList.currentATSData.group.userGroupStructArr[groupNum].nonWorry_ON;
			ggsUse_OFFCheckBox.Checked = atsList.currentATSData.group.userGroupStructArr[groupNum].ggsUse_OFF;
			usePipeOfOrder_OFFCheckBox.Checked = atsList.currentATSData.group.userGroupStructArr[groupNum].usePipeOfOrder_OFF;
			interceptVoidCall_OFFCheckBox.Checked = atsList.currentATSData.group.userGroupStructArr[groupNum].interceptVoidCall_OFF;
			allGGSUse_ONCheckBox.Checked = atsList.currentATSData.group.userGroupStructArr[groupNum].allGGSUse_ON;
			slOutput_OFFCheckBox.Checked = atsList.currentATSData.group.userGroupStructArr[groupNum].slOutput_OFF;
			mgOutput_OFFCheckBox.Checked = atsList.currentATSData.group.userGroupStructArr[groupNum].mgOutput_OFF;
			mnOutput_OFFCheckBox.Checked = atsList.currentATSData.group.userGroupStructArr[groupNum].mnOutput_OFF;
			autoDialer_OFFCheckBox.Checked = atsList.currentATSData.group.userGroupStructArr[groupNum].autoDialer_OFF;
			faxRegime_ONCheckBox.Checked = atsList.currentATSData.group.userGroupStructArr[groupNum].faxRegime_ON;
			mBAdapter_ONCheckBox.Checked = atsList.currentATSData.group.userGroupStructArr[groupNum].mBAdapter_ON;
			rusSTA_ONCheckBox.Checked = atsList.currentATSData.group.userGroupStructArr[groupNum].rusSTA_ON;
			sect1White_ONCheckBox.Checked = atsList.currentATSData.group.userGroupStructArr[groupNum].sect1White_ON;
			sect2White_ONCheckBox.Checked = atsList.currentATSData.group.userGroupStructArr[groupNum].sect2White_ON;
			sect3White_ONCheckBox.Checked = atsList.currentATSData.group.userGroupStructArr[groupNum].sect3White_ON;
			sect4White_ONCheckBox.Checked = atsList.currentATSData.group.userGroupStructArr[groupNum].sect4White_ON;
			sect5White_ONCheckBox.Checked = atsList.currentATSData.group.userGroupStructArr[groupNum].sect5White_ON;
			blackBook_ON.Checked = atsList.currentATSData.group.userGroupStructArr[groupNum].blackBook_ON;
			// The two door-phone checkboxes map to the df01/df02 flags, not to entries of
			// slOFFArr.
			df1CheckBox.Checked = atsList.currentATSData.group.userGroupStructArr[groupNum].df01OpenAllAL_ON;
			df2CheckBox.Checked = atsList.currentATSData.group.userGroupStructArr[groupNum].df02OpenAllAL_ON;
			priorityComboBox.SelectedIndex = atsList.currentATSData.group.userGroupStructArr[groupNum].priority;
			ggsComboBox.SelectedIndex = atsList.currentATSData.group.userGroupStructArr[groupNum].ggsNum;
			directCallTextBox.Text = atsList.currentATSData.group.userGroupStructArr[groupNum].directCall;
			// additionalIntercept is an ArrayList whose elements must all be strings, or the cast
			// to string[] fails.
			if (atsList.currentATSData.group.userGroupStructArr[groupNum].additionalIntercept.Count > 0)
			{
				addInterceptListBox.Items.AddRange((string[])(atsList.currentATSData.group.userGroupStructArr[groupNum].additionalIntercept.ToArray(typeof(string))));
			}
			dayDirectionsComboBox.SelectedIndex = atsList.currentATSData.group.userGroupStructArr[groupNum].localeGroupNavedenTable.day;
			nightDirectionsComboBox.SelectedIndex = atsList.currentATSData.group.userGroupStructArr[groupNum].localeGroupNavedenTable.night;
			
			// A stored direction string locks the day/night table box. Each stored entry is an AL
			// number minus 199, with 0 meaning empty: entry 6 becomes "205" and is selected if
			// that AL is still in this group. If the text is not found, the combo box keeps no
			// selection.
			if (atsList.currentATSData.group.userGroupStructArr[groupNum].groupNavedenStr.Count > 0)
			{
				directionsGroupBox.Enabled = false;
				string t = Convert.ToString((int)atsList.currentATSData.group.userGroupStructArr[groupNum].groupNavedenStr[0] + 199);
				if ((int)atsList.currentATSData.group.userGroupStructArr[groupNum].groupNavedenStr[0] == 0)
					t = "";
				int index = str1DirectionComboBox.Items.IndexOf(t);
				if (index != -1)
					str1DirectionComboBox.SelectedIndex = index;		
			}
			else
			{
				directionsGroupBox.Enabled = true;
			}

			// Slots 2–5 follow the same mapping but do not touch directionsGroupBox, since slot 1
			// already decided it.
			if (atsList.currentATSData.group.userGroupStructArr[groupNum].groupNavedenStr.Count > 1)
			{
				string t = Convert.ToString((int)atsList.currentATSData.group.userGroupStructArr[groupNum].groupNavedenStr[1] + 199);
				if ((int)atsList.currentATSData.group.userGroupStructArr[groupNum].groupNavedenStr[1] == 0)
					t = "";
				int index = str2DirectionComboBox.Items.IndexOf(t);
				if (index != -1)
					str2DirectionComboBox.SelectedIndex = index;		
			}

			if (atsList.currentATSData.group.userGroupStructArr[groupNum].groupNavedenStr.Count > 2)
			{
				string t = Convert.ToString((int)atsList.currentATSData.group.userGroupStructArr[groupNum].groupNavedenStr[2] + 199);
				if ((int)atsList.currentATSData.group.userGroupStructArr[groupNum].groupNavedenStr[2] == 0)
					t = "";
				int index = str3DirectionComboBox.Items.IndexOf(t);
				if (index != -1)
					str3DirectionComboBox.SelectedIndex = index;		
			}

			if (atsList.currentATSData.group.userGroupStructArr[groupNum].groupNavedenStr.Count > 3)
			{
				string t = Convert.ToString((int)atsList.currentATSData.group.userGroupStructArr[groupNum].groupNavedenStr[3] + 199);
				if ((int)atsList.currentATSData.group.userGroupStructArr[groupNum].groupNavedenStr[3] == 0)
					t = "";
				int index = str4DirectionComboBox.Items.IndexOf(t);
				if (index != -1)
					str4DirectionComboBox.SelectedIndex = index;		
			}

			if (atsList.currentATSData.group.userGroupStructArr[groupNum].groupNavedenStr.Count > 4)
			{
				string t = Convert.ToString((int)atsList.currentATSData.group.userGroupStructArr[groupNum].groupNavedenStr[4] + 199);
				if ((int)atsList.currentATSData.group.userGroupStructArr[groupNum].groupNavedenStr[4] == 0)
					t = "";
				int index = str5DirectionComboBox.Items.IndexOf(t);
				if (index != -1)
					str5DirectionComboBox.SelectedIndex = index;		
			}
			
		} // TGroupForm_Load


		private void checkedListBox2_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		
		}

		private void listBox1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// Runs for every close path, OK or cancel, so form parameters are saved even when group
		/// edits are discarded.
		/// </summary>
		private void TGroupForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			TRecoveryFormsParam recoveryParam = new TRecoveryFormsParam(atsList, this);
			recoveryParam.SaveParam();
			
		}

		private void TGroupForm_Activated(object sender, System.EventArgs e)
		{
		
		}

		private void cancelButton_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Writes every control back into the group entry, overwriting all stored fields, then
		/// updates the list view row and closes.
		/// </summary>
		private void okButton_Click(object sender, System.EventArgs e)
		{
			atsList.currentATSData.fileOfNames.SetName(FilesOfNames.Group, groupNameTextBox.Text, groupNum);
			atsList.currentATSData.group.userGroupStructArr[groupNum].secondJoining_OFF = secondJoining_OFFCheckBox.Checked;
			atsList.currentATSData.group.userGroupStructArr[groupNum].dtmf_ON = dtmf_ONCheckBox.Checked;
			atsList.currentATSData.group.userGroupStructArr[groupNum].requiresCallSignal_OFF = requiresCallSignal_OFFCheckBox.Checked;
			atsList.currentATSData.group.userGroupStructArr[groupNum].redirect_OFF = redirect_OFFCheckBox.Checked;
			atsList.currentATSData.group.userGroupStructArr[groupNum].nonWorry_ON = nonWorry_ONCheckBox.Checked;
			atsList.currentATSData.group.userGroupStructArr[groupNum].ggsUse_OFF = ggsUse_OFFCheckBox.Checked;
			atsList.currentATSData.group.userGroupStructArr[groupNum].usePipeOfOrder_OFF = usePipeOfOrder_OFFCheckBox.Checked;
			atsList.currentATSData.group.userGroupStructArr[groupNum].interceptVoidCall_OFF = interceptVoidCall_OFFCheckBox.Checked;
			atsList.currentATSData.group.userGroupStructArr[groupNum].allGGSUse_ON = allGGSUse_ONCheckBox.Checked;
			atsList.currentATSData.group.userGroupStructArr[groupNum].slOutput_OFF = slOutput_OFFCheckBox.Checked;
			atsList.currentATSData.group.userGroupStructArr[groupNum].mgOutput_OFF = mgOutput_OFFCheckBox.Checked;
			atsList.currentATSData.group.userGroupStructArr[groupNum].mnOutput_OFF = mnOutput_OFFCheckBox.Checked;
			atsList.currentATSData.group.userGroupStructArr[groupNum].autoDialer_OFF = autoDialer_OFFCheckBox.Checked;
			atsList.currentATSData.group.userGroupStructArr[groupNum].faxRegime_ON = faxRegime_ONCheckBox.Checked;
			atsList.currentATSData.group.userGroupStructArr[groupNum].mBAdapter_ON = mBAdapter_ONCheckBox.Checked;
			atsList.currentATSData.group.userGroupStructArr[groupNum].rusSTA_ON = rusSTA_ONCheckBox.Checked;
			atsList.currentATSData.group.userGroupStructArr[groupNum].sect1White_ON = sect1White_ONCheckBox.Checked;
			atsList.currentATSData.group.userGroupStructArr[groupNum].sect2White_ON = sect2White_ONCheckBox.Checked;
			atsList.currentATSData.group.userGroupStructArr[groupNum].sect3White_ON = sect3White_ONCheckBox.Checked;
			atsList.currentATSData.group.userGroupStructArr[groupNum].sect4White_ON = sect4White_ONCheckBox.Checked;
			atsList.currentATSData.group.userGroupStructArr[groupNum].sect5White_ON = sect5White_ONCheckBox.Checked;
			atsList.currentATSData.group.userGroupStructArr[groupNum].blackBook_ON = blackBook_ON.Checked;
			atsList.currentATSData.group.userGroupStructArr[groupNum].df01OpenAllAL_ON = df1CheckBox.Checked;
			atsList.currentATSData.group.userGroupStructArr[groupNum].df02OpenAllAL_ON = df2CheckBox.Checked;
			// Storing SelectedIndex relies on the item order set in Load, where index equals
			// value. With no selection, -1 would be stored.
			atsList.currentATSData.group.userGroupStructArr[groupNum].priority = priorityComboBox.SelectedIndex;
			atsList.currentATSData.group.userGroupStructArr[groupNum].ggsNum = ggsComboBox.SelectedIndex;
			atsList.currentATSData.group.userGroupStructArr[groupNum].directCall = directCallTextBox.Text;
			// The intercept list is rebuilt from the list box in display order, so removals and
			// additions made in the dialog both take effect.
			atsList.currentATSData.group.userGroupStructArr[groupNum].additionalIntercept.Clear();
			if (addInterceptListBox.Items.Count > 0)
			{
				for (int i = 0; i < addInterceptListBox.Items.Count; i++)
				{
					atsList.currentATSData.group.userGroupStructArr[groupNum].additionalIntercept.Add(addInterceptListBox.Items[i].ToString());
				}
			}
			// Indexes follow the Load mapping of 00,04,08,12,20,24,28,32 to 0–7. Slots 1–3 are
			// written only when slQuantity exceeds 1, 2 or 3 respectively; the other slots are
			// written unconditionally.
			atsList.currentATSData.group.userGroupStructArr[groupNum].slOFFArr[0] = sl00CheckBox.Checked;
			if (atsList.currentATSData.atsConfig.slQuantity > 1)
			{
				atsList.currentATSData.group.userGroupStructArr[groupNum].slOFFArr[1] = sl04CheckBox.Checked;
			}
			if (atsList.currentATSData.atsConfig.slQuantity > 2)
			{
				atsList.currentATSData.group.userGroupStructArr[groupNum].slOFFArr[2] = sl08CheckBox.Checked;
			}
			if (atsList.currentATSData.atsConfig.slQuantity > 3)
			{
				atsList.currentATSData.group.userGroupStructArr[groupNum].slOFFArr[3] = sl12CheckBox.Checked;
			}
			atsList.currentATSData.group.userGroupStructArr[groupNum].slOFFArr[4] = sl20CheckBox.Checked;
			atsList.currentATSData.group.userGroupStructArr[groupNum].slOFFArr[5] = sl24CheckBox.Checked;
			atsList.currentATSData.group.userGroupStructArr[groupNum].slOFFArr[6] = sl28CheckBox.Checked;
			atsList.currentATSData.group.userGroupStructArr[groupNum].slOFFArr[7] = sl32CheckBox.Checked;
			// The chosen index is stored as is, so "Нет значения" saves 0 and table "n" saves n.
			atsList.currentATSData.group.userGroupStructArr[groupNum].localeGroupNavedenTable.day = dayDirectionsComboBox.SelectedIndex;
			atsList.currentATSData.group.userGroupStructArr[groupNum].localeGroupNavedenTable.night = nightDirectionsComboBox.SelectedIndex;
			
			// The direction string is rebuilt from the five combo boxes with blanks skipped, so
			// gaps close up. For example, slot 1 blank and slot 2 "205" saves [6], which Load then
			// shows in slot 1. Because Text of a drop-down list is the selected item's text, ""
			// covers both the blank item and no selection.
			atsList.currentATSData.group.userGroupStructArr[groupNum].groupNavedenStr.Clear();
			if (str1DirectionComboBox.Text != "")
			{
				atsList.currentATSData.group.userGroupStructArr[groupNum].groupNavedenStr.Add(Convert.ToInt32(str1DirectionComboBox.Text) - 199);
			}
			if (str2DirectionComboBox.Text != "")
			{
				atsList.currentATSData.group.userGroupStructArr[groupNum].groupNavedenStr.Add(Convert.ToInt32(str2DirectionComboBox.Text) - 199);
			}
			if (str3DirectionComboBox.Text != "")
			{
				atsList.currentATSData.group.userGroupStructArr[groupNum].groupNavedenStr.Add(Convert.ToInt32(str3DirectionComboBox.Text) - 199);
			}
			if (str4DirectionComboBox.Text != "")
			{
				atsList.currentATSData.group.userGroupStructArr[groupNum].groupNavedenStr.Add(Convert.ToInt32(str4DirectionComboBox.Text) - 199);
			}
			if (str5DirectionComboBox.Text != "")
			{
				atsList.currentATSData.group.userGroupStructArr[groupNum].groupNavedenStr.Add(Convert.ToInt32(str5DirectionComboBox.Text) - 199);
			}
			
			// Column 1 of the caller's selected row shows the group name; this throws if LV has no
			// selected item.
			LV.SelectedItems[0].SubItems[1].Text = groupNameTextBox.Text;
					
			Close();
		}



		/// <summary>
		/// Adds a group number to the additional-intercept list unless the same string is already
		/// there, so repeated menu clicks do not create duplicates.
		/// </summary>
		private void AddIntercept(string s_)
		{
			int ind = addInterceptListBox.Items.IndexOf(s_);
			if (ind == -1)
			{
				addInterceptListBox.Items.Add(s_);
			}
		} 

		/// <summary>
		/// Characters 3–4 of the menu text are the group number, for example "Гр.10" gives "10".
		/// The handlers for menuItem5 to menuItem13 differ only in the item that raised them.
		/// </summary>
		private void menuItem4_Click(object sender, System.EventArgs e)
		{
			AddIntercept(((MenuItem)sender).Text.Substring(3, 2));
		}

		private void menuItem5_Click(object sender, System.EventArgs e)
		{
			AddIntercept(((MenuItem)sender).Text.Substring(3, 2));
		}

		private void menuItem6_Click(object sender, System.EventArgs e)
		{
			AddIntercept(((MenuItem)sender).Text.Substring(3, 2));
		}

		private void menuItem7_Click(object sender, System.EventArgs e)
		{
			AddIntercept(((MenuItem)sender).Text.Substring(3, 2));
		}

		private void menuItem8_Click(object sender, System.EventArgs e)
		{
			AddIntercept(((MenuItem)sender).Text.Substring(3, 2));
		}

		private void menuItem9_Click(object sender, System.EventArgs e)
		{
			AddIntercept(((MenuItem)sender).Text.Substring(3, 2));
		}

		private void menuItem10_Click(object sender, System.EventArgs e)
		{
			AddIntercept(((MenuItem)sender).Text.Substring(3, 2));
		}

		private void menuItem11_Click(object sender, System.EventArgs e)
		{
			AddIntercept(((MenuItem)sender).Text.Substring(3, 2));
		}

		private void menuItem12_Click(object sender, System.EventArgs e)
		{
			AddIntercept(((MenuItem)sender).Text.Substring(3, 2));
		}

		private void menuItem13_Click(object sender, System.EventArgs e)
		{
			AddIntercept(((MenuItem)sender).Text.Substring(3, 2));
		}

		/// <summary>
		/// Context-menu "Удалить" removes the selected intercept entry and does nothing when no
		/// entry is selected, the same as the Delete key in addInterceptListBox_KeyDown.
		/// </summary>
		private void menuItem1_Click(object sender, System.EventArgs e)
		{
			if (addInterceptListBox.SelectedIndex != -1)
			{
				addInterceptListBox.Items.Remove(addInterceptListBox.SelectedItem);
			}	
		}

		/// <summary>
		/// The handler wired to the cancel button; it only closes, so nothing is written to the
		/// group data.
		/// </summary>
		private void cancelButton_Click_1(object sender, System.EventArgs e)
		{
			Close();	
		}

		/// <summary>
		/// Filters keys typed into the direct-call field. Setting Handled to true drops the
		/// character.
		/// </summary>
		private void directCallTextBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// At four or more characters, every key except backspace (code 8) is dropped. For
			// example, "1234" rejects '5' but still allows deletion.
			if (directCallTextBox.Text.Length >= 4 && Convert.ToInt16(e.KeyChar) != 8)
				e.Handled = true;
			// Besides digits, only backspace (8), escape (27) and '.' (46) get through this
			// filter.
			if (!char.IsNumber(e.KeyChar) && (Convert.ToInt16(e.KeyChar) != 8) && (Convert.ToInt16(e.KeyChar) != 27) && (Convert.ToInt16(e.KeyChar) != 46))
			{
				e.Handled = true;
			}
			// Escape hides the field and clears its text, so a later OK stores an empty direct
			// call.
			if (Convert.ToInt16(e.KeyChar) == 27)
			{
				directCallTextBox.Hide();
				directCallTextBox.Text = "";
			}
		}

		/// <summary>
		/// Keeps the day/night table box and the direction string mutually exclusive. The box is
		/// enabled only when every slot is at index 0 (blank) or -1 (nothing selected); choosing
		/// any AL in any slot disables it.
		/// </summary>
		private void SetEnabledDirections()
		{
			if (str1DirectionComboBox.SelectedIndex <= 0 && str2DirectionComboBox.SelectedIndex <= 0 && str3DirectionComboBox.SelectedIndex <= 0 
				&& str4DirectionComboBox.SelectedIndex <= 0 && str5DirectionComboBox.SelectedIndex <= 0)
			{
				directionsGroupBox.Enabled = true;
			}
			else
			{
				directionsGroupBox.Enabled = false;
			}
		} // SetEnabledDirections
		
		
		/// <summary>
		/// Runs only on user-committed changes, not on the SelectedIndex assignments made in Load.
		/// Load therefore sets directionsGroupBox itself.
		/// </summary>
		private void str1DirectionComboBox_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			SetEnabledDirections();
		}

		private void str2DirectionComboBox_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			SetEnabledDirections();
		}

		private void str3DirectionComboBox_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			SetEnabledDirections();
		}

		private void str4DirectionComboBox_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			SetEnabledDirections();
		}

		private void str5DirectionComboBox_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			SetEnabledDirections();
		}

		/// <summary>
		/// Delete removes the selected intercept entry, matching the context-menu "Удалить" item.
		/// </summary>
		private void addInterceptListBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Delete)
			{
				if (addInterceptListBox.SelectedIndex != -1)
				{
					addInterceptListBox.Items.Remove(addInterceptListBox.SelectedItem);
				}
			}
		}

	} // TGroupForm
	
	
} // namespace
