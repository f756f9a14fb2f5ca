/*
 * Builds a dialog for editing the key assignments of two station consoles side by side, one grid
 * of up to 60 buttons for each, laid out according to the console type picked in each combo box.
 * On load, TSTAButtonsForm_Load reads button texts from atsList.currentATSData.staButtons.
 * Clicking a grid button overlays one shared text box on it for editing. OK validates both grids
 * with CheckData, writes them back, and saves the type choices. Changing a combo box runs
 * DisposeButtons, which finds controls by their generated names "staButtonN" and "lineNumN". Those
 * names must therefore exist before any type is selected.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace WinConf_S {
	/// <summary>
	/// Summary description for TSTAButtonsForm.
	/// </summary>
	public class TSTAButtonsForm : System.Windows.Forms.Form{
	private System.Windows.Forms.Panel panel1;
	private System.Windows.Forms.Button okButton;
	private System.Windows.Forms.Button cancelButton;
	private System.Windows.Forms.Label label1;
	private System.Windows.Forms.Label label2;
	private System.Windows.Forms.CheckBox sta240LinkConsoleCheckBox;
	private System.Windows.Forms.Panel sta240Panel;
	private System.Windows.Forms.Panel sta242Panel;
	private System.Windows.Forms.CheckBox sta242LinkConsoleCheckBox;
	private System.Windows.Forms.TextBox buttonTextBox;
	private System.Windows.Forms.HelpProvider helpProvider1;
	private System.Windows.Forms.Label label3;
	private System.Windows.Forms.Label label4;
	private System.Windows.Forms.ComboBox TypeSTA240;
	private System.Windows.Forms.ComboBox TypeSTA242;
	private System.Windows.Forms.Panel Buttons240Panel;
	private System.Windows.Forms.Panel Buttons242Panel;

	private System.ComponentModel.Container components = null;

		/// <summary>
		/// Must be assigned before the form is shown, because the Load handler dereferences it
		/// straight away.
		/// </summary>
		public TATSList atsList;
		/// <summary>
		/// The grid button whose text is currently being edited in buttonTextBox, or null when no
		/// edit is open.
		/// </summary>
		private Button activeButton;
		public TSTAButtonsForm() {
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
					if(components != null) {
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
			this.panel1 = new System.Windows.Forms.Panel();
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.sta240Panel = new System.Windows.Forms.Panel();
			this.Buttons240Panel = new System.Windows.Forms.Panel();
			this.buttonTextBox = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.sta240LinkConsoleCheckBox = new System.Windows.Forms.CheckBox();
			this.label1 = new System.Windows.Forms.Label();
			this.TypeSTA240 = new System.Windows.Forms.ComboBox();
			this.sta242Panel = new System.Windows.Forms.Panel();
			this.Buttons242Panel = new System.Windows.Forms.Panel();
			this.label4 = new System.Windows.Forms.Label();
			this.TypeSTA242 = new System.Windows.Forms.ComboBox();
			this.sta242LinkConsoleCheckBox = new System.Windows.Forms.CheckBox();
			this.label2 = new System.Windows.Forms.Label();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.panel1.SuspendLayout();
			this.sta240Panel.SuspendLayout();
			this.Buttons240Panel.SuspendLayout();
			this.sta242Panel.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.okButton);
			this.panel1.Controls.Add(this.cancelButton);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 345);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(538, 30);
			this.panel1.TabIndex = 4;
			this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
			// 
			// okButton
			// 
			this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.okButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.okButton.Location = new System.Drawing.Point(448, 4);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(80, 23);
			this.okButton.TabIndex = 1;
			this.okButton.Text = "OK";
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.cancelButton.Location = new System.Drawing.Point(8, 4);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(96, 23);
			this.cancelButton.TabIndex = 0;
			this.cancelButton.Text = "Отмена";
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// sta240Panel
			// 
			this.sta240Panel.Controls.Add(this.Buttons240Panel);
			this.sta240Panel.Controls.Add(this.label3);
			this.sta240Panel.Controls.Add(this.sta240LinkConsoleCheckBox);
			this.sta240Panel.Controls.Add(this.label1);
			this.sta240Panel.Controls.Add(this.TypeSTA240);
			this.sta240Panel.Dock = System.Windows.Forms.DockStyle.Left;
			this.sta240Panel.Location = new System.Drawing.Point(0, 0);
			this.sta240Panel.Name = "sta240Panel";
			this.sta240Panel.Size = new System.Drawing.Size(270, 345);
			this.sta240Panel.TabIndex = 5;
			// 
			// Buttons240Panel
			// 
			this.Buttons240Panel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.Buttons240Panel.Controls.Add(this.buttonTextBox);
			this.Buttons240Panel.Location = new System.Drawing.Point(0, 56);
			this.Buttons240Panel.Name = "Buttons240Panel";
			this.Buttons240Panel.Size = new System.Drawing.Size(268, 264);
			this.Buttons240Panel.TabIndex = 7;
			// 
			// buttonTextBox
			// 
			this.buttonTextBox.Location = new System.Drawing.Point(56, 88);
			this.buttonTextBox.Name = "buttonTextBox";
			this.buttonTextBox.Size = new System.Drawing.Size(100, 20);
			this.buttonTextBox.TabIndex = 4;
			this.buttonTextBox.Visible = false;
			this.buttonTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.buttonTextBox_KeyPress);
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label3.Location = new System.Drawing.Point(56, 26);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(32, 16);
			this.label3.TabIndex = 6;
			this.label3.Text = "Тип:";
			// 
			// sta240LinkConsoleCheckBox
			// 
			this.sta240LinkConsoleCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.sta240LinkConsoleCheckBox.Location = new System.Drawing.Point(8, 320);
			this.sta240LinkConsoleCheckBox.Name = "sta240LinkConsoleCheckBox";
			this.sta240LinkConsoleCheckBox.Size = new System.Drawing.Size(184, 24);
			this.sta240LinkConsoleCheckBox.TabIndex = 2;
			this.sta240LinkConsoleCheckBox.Text = "Привязка консоли к СТА 242";
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label1.Location = new System.Drawing.Point(96, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(71, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "СТА 240";
			// 
			// TypeSTA240
			// 
			this.TypeSTA240.Items.AddRange(new object[] {
															"СТА STA24 ",
															"СТА STA36RU",
															"Консоль KSTA",
															"СТА STA20",
															"СТА STA25",
															"Консоль KSTA60",
															"СТА STA30"});
			this.TypeSTA240.Location = new System.Drawing.Point(88, 24);
			this.TypeSTA240.Name = "TypeSTA240";
			this.TypeSTA240.Size = new System.Drawing.Size(112, 21);
			this.TypeSTA240.TabIndex = 5;
			this.TypeSTA240.SelectedIndexChanged += new System.EventHandler(this.TypeSTA240_SelectedIndexChanged);
			// 
			// sta242Panel
			// 
			this.sta242Panel.Controls.Add(this.Buttons242Panel);
			this.sta242Panel.Controls.Add(this.label4);
			this.sta242Panel.Controls.Add(this.TypeSTA242);
			this.sta242Panel.Controls.Add(this.sta242LinkConsoleCheckBox);
			this.sta242Panel.Controls.Add(this.label2);
			this.sta242Panel.Dock = System.Windows.Forms.DockStyle.Left;
			this.sta242Panel.Location = new System.Drawing.Point(270, 0);
			this.sta242Panel.Name = "sta242Panel";
			this.sta242Panel.Size = new System.Drawing.Size(270, 345);
			this.sta242Panel.TabIndex = 6;
			this.sta242Panel.Paint += new System.Windows.Forms.PaintEventHandler(this.panel3_Paint);
			// 
			// Buttons242Panel
			// 
			this.Buttons242Panel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.Buttons242Panel.Location = new System.Drawing.Point(0, 56);
			this.Buttons242Panel.Name = "Buttons242Panel";
			this.Buttons242Panel.Size = new System.Drawing.Size(268, 264);
			this.Buttons242Panel.TabIndex = 9;
			// 
			// label4
			// 
			this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label4.Location = new System.Drawing.Point(56, 24);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(32, 16);
			this.label4.TabIndex = 8;
			this.label4.Text = "Тип:";
			// 
			// TypeSTA242
			// 
			this.TypeSTA242.Items.AddRange(new object[] {
															"СТА STA24 ",
															"СТА STA36RU",
															"Консоль KSTA",
															"СТА STA20",
															"СТА STA25",
															"Консоль KSTA60",
															"СТА STA30"});
			this.TypeSTA242.Location = new System.Drawing.Point(88, 24);
			this.TypeSTA242.Name = "TypeSTA242";
			this.TypeSTA242.Size = new System.Drawing.Size(112, 21);
			this.TypeSTA242.TabIndex = 7;
			this.TypeSTA242.SelectedIndexChanged += new System.EventHandler(this.TypeSTA242_SelectedIndexChanged);
			// 
			// sta242LinkConsoleCheckBox
			// 
			this.sta242LinkConsoleCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.sta242LinkConsoleCheckBox.Location = new System.Drawing.Point(14, 320);
			this.sta242LinkConsoleCheckBox.Name = "sta242LinkConsoleCheckBox";
			this.sta242LinkConsoleCheckBox.Size = new System.Drawing.Size(176, 24);
			this.sta242LinkConsoleCheckBox.TabIndex = 3;
			this.sta242LinkConsoleCheckBox.Text = "Привязка консоли к СТА 240";
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.label2.Location = new System.Drawing.Point(88, 8);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(100, 16);
			this.label2.TabIndex = 0;
			this.label2.Text = "СТА 242";
			// 
			// TSTAButtonsForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(538, 375);
			this.Controls.Add(this.sta242Panel);
			this.Controls.Add(this.sta240Panel);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "TSTAButtonsForm";
			this.Text = "Программирование кнопок СТА";
			this.Load += new System.EventHandler(this.TSTAButtonsForm_Load);
			this.panel1.ResumeLayout(false);
			this.sta240Panel.ResumeLayout(false);
			this.Buttons240Panel.ResumeLayout(false);
			this.sta242Panel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	#endregion

		/// <summary>
		/// Handles clicks on every grid button in both panels. It moves the single shared
		/// buttonTextBox inside the clicked button, so only one edit can be open at a time.
		/// </summary>
		private void STAButtonClick(Object obj, System.EventArgs e){

		activeButton = (Button) obj;
		// Re-parenting places the text box at the button's own coordinates. It is sized one pixel
		// smaller on each axis, for example 39x19 on a 40x20 button, so it sits inside the
		// button's border.
		buttonTextBox.Parent = (Button) obj;
		buttonTextBox.Top = 1;
		buttonTextBox.Left = 1;
		buttonTextBox.Size = new Size(((Button)obj).Size.Width-1,
									((Button)obj).Size.Height-1);
		buttonTextBox.Text = ((Button)obj).Text;
		buttonTextBox.Show();
		buttonTextBox.Focus();
		}

		/// <summary>
		/// Builds both grids and then selects the saved console types. The selection changes fire
		/// the combo handlers, which lay out buttons and row labels that must already exist.
		/// </summary>
		private void TSTAButtonsForm_Load(object sender, System.EventArgs e)
		{

			helpProvider1.HelpNamespace = atsList.options.startDir+"\\" + TCONST35.HELP_FILE_NAME;
			helpProvider1.SetHelpNavigator(this, HelpNavigator.Topic);
			helpProvider1.SetHelpKeyword(this, "sta_keys.htm");

			// Creates 25 empty row labels in each grid. DisposeButtons later positions them,
			// numbers them and shows them.
			CreateNumLines(ref Buttons240Panel);
			CreateNumLines(ref Buttons242Panel);

			// The version string is comma-separated. Its first two parts decide how many stored
			// texts are loaded.
			String ver240=atsList.currentATSData.staButtons.ver;
			string[] strArray240=ver240.Split(new char[]{','});

			int index;
			// Version "30,7" gives 48 and "30,8" or "31,0" gives 60. The second part is read only
			// when the first equals 30, so in that case the string must contain a comma.
			if(((Convert.ToInt32(strArray240[0],10)>30)||((Convert.ToInt32(strArray240[0],10)==30)&&
				(Convert.ToInt32(strArray240[1],10)>=8)))) index=60; else index=48;
			// All 60 buttons are always created in both panels with identical names. Lookups stay
			// per panel, so the duplicate names do not clash.
			for (int i=0; i<60;i++){
				Button btn240 = new Button();
				btn240.Size = new Size(40,20);
				Button btn242 = new Button();
				btn242.Size = new Size(40,20);
				btn240.Name = "staButton" +i.ToString();
				btn242.Name = "staButton" +i.ToString();
				// Buttons at or above index keep empty text. On older versions, buttons 48 to 59
				// therefore start blank.
				if (i<index){
					
					btn240.Text = atsList.currentATSData.staButtons.userArray[0,i];
					btn242.Text = atsList.currentATSData.staButtons.userArray[1,i];
					
				}
				btn240.Click += new System.EventHandler(this.STAButtonClick);
				btn242.Click += new System.EventHandler(this.STAButtonClick);
				Buttons240Panel.Controls.Add(btn240);
				Buttons242Panel.Controls.Add(btn242);
			}

			// On an "MP308" station the second grid is disabled. The OK handler still verifies it
			// and writes it back.
			Buttons242Panel.Enabled = atsList.currentATSData.status.stName != "MP308";
			// This comes after button creation. Assigning a new index raises SelectedIndexChanged,
			// and DisposeButtons casts the looked-up controls without a null check.
			TypeSTA240.SelectedIndex = atsList.options.TypeSTA240;
			TypeSTA242.SelectedIndex = atsList.options.TypeSTA242;

			if (atsList.currentATSData.status.stName == "MP308")
			{
				sta240LinkConsoleCheckBox.Enabled = false;
				sta242LinkConsoleCheckBox.Enabled = false;
				label2.Enabled = false;
				
			}
			else
			{
			sta242LinkConsoleCheckBox.Checked = atsList.currentATSData.staButtons.link242To240;
			sta240LinkConsoleCheckBox.Checked = atsList.currentATSData.staButtons.link240To242;
			}
		}
			

		/// <summary>
		/// Adds 25 labels named lineNum0 to lineNum24 at a 21-pixel pitch. Label 2, for example,
		/// sits at Top 65.
		/// </summary>
		private void CreateNumLines(ref Panel p)
		{
			for (int i=0; i<25;i++)
			{
				Label numLabel = new Label();
				numLabel.Width = 20;
				numLabel.Height = 18;
				numLabel.Name = "lineNum"+i.ToString();
				numLabel.Top = i*21+23;
				numLabel.Left = 8;
				p.Controls.Add(numLabel);
			}
		}

		/// <summary>
		/// Shows, enables and positions the 60 buttons and 25 row labels of one grid for a console
		/// type. staButtonsNum buttons are visible, the first localAppNum of them are enabled, and
		/// rows is the number of buttons per grid row.
		/// </summary>
		private void DisposeButtons(ref Panel p, EN_STA_TYPES type){
		int staButtonsNum;//количество кнопок СТА
		int localAppNum=60;//минимальное, применимо в КСТА24(60), СТА25(24), СТА30(24)
		// ^перезаписывая его, остальные типы СТА
		int rows=4;
		// A negative comparison result is raised to 0, so the cases below only tell 0 apart from
		// positive results. A result of 0 lowers the enabled count for STA25, STA30 and the
		// default case.
		int versionCmp=TATSData.TStatus.CompareVersions(
								atsList.currentATSData.staButtons.ver, "30,8");
		if (versionCmp<0) versionCmp=0;
		// The combo index is cast straight to EN_STA_TYPES, so the enum values must follow the
		// order of the combo items. Any type not listed falls to the default case: 60 visible
		// buttons in rows of five.
		switch(type){
			case EN_STA_TYPES.STA24: {staButtonsNum=12;break;}//3
			case EN_STA_TYPES.STA36RU: {staButtonsNum=24;break;}//6
			case EN_STA_TYPES.KSTA :{staButtonsNum=48;break;}//12
			case EN_STA_TYPES.STA20 :{staButtonsNum=20;rows=5;break;}// на с=4 показываются не все кнопки, так что свой с=5
			case EN_STA_TYPES.STA25 :
                                {staButtonsNum=25;if(versionCmp==0) {localAppNum=24;}	rows=5; break;}
			case EN_STA_TYPES.STA30 :
				{staButtonsNum=30;
					switch (versionCmp)
					{
						case 0:	
						localAppNum=24;break;
						case 1:
					// В сомнениях, что в шд 30.7 и ниже было на 24 кнопках СТА 30 расположение СТА 25
						localAppNum=25; break;
					}
					//унификация последних версий
					rows=5; break;}
			default : {staButtonsNum=60;if(versionCmp==0) {localAppNum=48;}rows=5; break;}
			}

			for(int i=0; i<60;i++)	{// меняем местоположение кнопок
				String btnName = "staButton"+ i.ToString();	
				Button btn = (Button)GetButton(p, btnName,typeof(Button));

				// Hidden buttons keep their text, and SetUserArray still writes it back.
				btn.Visible = (i<staButtonsNum);// если больше кнопок, чем доступно, то не показываем
				btn.Enabled = (i<localAppNum);// если меньше кнопок, чем доступно, то блокируем

				if (type==EN_STA_TYPES.STA25)
                {   if (i == 24) { btn.Top = 0; btn.Left = 37; }
                    else if (i > 3)
                    {
                        int plus;
                        if (i > 8 && i < 19) plus = 10; else plus = 0;
                        // For STA25, buttons 4 to 23 fill columns of five from top to bottom.
                        // Button 4 lands at Top 40, Left 22. Button 9 starts the second column at
                        // Top 50 (including the +10 gap), Left 87. Buttons 9 to 18 get the extra
                        // 10 pixels.
                        btn.Top = ((i + 1) % (System.Int16)rows) * (btn.Height + 1) + 20 + 20 + plus;
						btn.Left = ((i+1)/(System.Int16)rows-1)* (btn.Width+25)+22;
					}
					else
					{
						btn.Top = 0;
						// Buttons 0 to 3 form the top row starting at Left 77. Button 24 is placed
						// to their left at 37.
						btn.Left = (i % (System.Int16)rows) * (btn.Width + 1)+22+15+btn.Width;
					}
				}
				else
					if(type == EN_STA_TYPES.STA30)
					{
						int addrow=0;
						if(i>3) addrow=30;
						if (i == 24) { btn.Top = 0; btn.Left = 37; }
						if(i<24)
						{ 
							// For STA30, buttons 0 to 23 are shifted one slot so that button 24
							// can take the first slot of the top row. Button 3 lands at Top 0,
							// Left 201, and button 4 at Top 51, Left 37, where addrow pushes it
							// below the top row.
							btn.Top = ((i + 1) / (System.Int16)rows)*(btn.Height + 1)+addrow;
							btn.Left = ((i + 1)%(System.Int16)rows)*(btn.Width+1)+22+15;
						}
						if(i>24)
						{ 
							// Buttons 25 and later continue without the shift. Button 25 lands at
							// Top 135, Left 37.
							btn.Top = (i / (System.Int16)rows)*(btn.Height + 1)+addrow;
							btn.Left = (i%(System.Int16)rows)*(btn.Width+1)+22+15;
						}
					} 
					else 
					{// расчитываем размещение кнопок		
						// Plain row-major grid. With 4 per row, button 5 lands at Top 21, Left 78.
						btn.Top = (i / (System.Int16)rows)*(btn.Height + 1);
						btn.Left = (i % (System.Int16)rows)*(btn.Width+1)+22+15;
					}
			}
			// пересчитываем метки строк
			if (type==EN_STA_TYPES.STA25)
				for(int i=0; i<25; i++)
				{
					String labelName = "lineNum"+i.ToString();		
					Label lbl = (Label)GetButton(p, labelName,typeof(Label));
					lbl.Text = i.ToString("D2");
					lbl.Visible = true;
					if (i>4)
					{
						int plus;
						if (i > 9 && i < 20) plus = 10; else plus = 0;
						// STA25 row labels follow the column layout of the buttons. Labels 0 to 4
						// sit in one row above the top buttons, and the others are grouped by
						// column, so label 5 is at Top 43, Left 2.
						lbl.Top = i%(System.Int16)rows*(20+1)+23+20+plus;
						lbl.Left = (i/(System.Int16)rows-1)*(13+50+2)+8-6;//ширина метки, ширина кнопки, 2 
					}
					else 
					{
						lbl.Top = 20+2;
						lbl.Left = (i%(System.Int16)rows)*(20+20+1)+22+5+19;
					}
				}
			else if (type==EN_STA_TYPES.STA30)
			{
				int addrow = 30;
				for(int i=0; i<25; i++)
				{
					if(i<5) 
					{
						String labelName = "lineNum"+i.ToString();		
						Label lbl = (Label)GetButton(p, labelName,typeof(Label));
						lbl.Text = i.ToString("D2");
						lbl.Top = 20+2;
						lbl.Left = (i%(System.Int16)rows)*(20+20+1)+22+5+19;
						lbl.Visible=true;
					}
					else 
					{
						// Labels 5 to 9 carry the first button number of each STA30 row below the
						// top one: 5, 10, 15, 20 and 25. Label 5 gets text "05" at Top 54.
						int a1=5+(i-5)*5;
						String labelName = "lineNum"+i.ToString();		
						Label lbl = (Label)GetButton(p, labelName,typeof(Label));
						if (i>=10) lbl.Visible=false;
						else 
						{
							lbl.Text = a1.ToString("D2");
							lbl.Top =a1/(System.Int16)rows*21+3+addrow;
							lbl.Left = 8;
							lbl.Visible=true;
						}
					}
				}
			}
				else 
				{
					// пересчитываем числа строк
					for(int i=0; i<25; i++)
				{
					String labelName = "lineNum"+i.ToString();		
					Label lbl = (Label)GetButton(p, labelName,typeof(Label));
					// Each visible label shows the first button number of its row. With KSTA, 48
					// buttons in rows of 4, 12 labels read "01", "05" through "45".
					lbl.Text = (i*rows+1).ToString("D2");
					lbl.Visible = i<staButtonsNum/rows;
					lbl.Top = i*21+3;
					lbl.Left = 2;
				}
			}
		}

		private void panel3_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{

		}

		/// <summary>
		/// Returns the text of the first control that is exactly a Button with that name, or null
		/// if none matches.
		/// </summary>
		private String GetButtonText(Panel panel_, String btnName) {
			for(int i=0; i<panel_.Controls.Count;i++){
				if (panel_.Controls[i].GetType() == typeof(Button)) {// если Button
					if (panel_.Controls[i].Name == btnName) {//если искомая
						return (panel_.Controls[i].Text );
					}
				}
			}
			return null;
		}

		/// <summary>
		/// The type comparison is exact, so subclasses of tp do not match. A null result makes the
		/// callers' casts and property accesses fail.
		/// </summary>
		private Control GetButton(Panel panel_, String btnName, Type tp) {
			for(int i=0; i<panel_.Controls.Count;i++)
			{ if(panel_.Controls[i].GetType() == tp) // Был Button, теперь тип не фиксированный
				if (panel_.Controls[i].Name == btnName) //если искомая
						return panel_.Controls[i];
			}
				return null;
		}

		/// <summary>
		/// Returns null when the entry is acceptable, otherwise an error text for the message box.
		/// Null input and text that is blank after removing spaces both count as acceptable.
		/// </summary>
		private String CheckData(String btnString_){
			if (btnString_ == null) return null;
			
			//удаляем пробелы и табуляции
			btnString_ = btnString_.Replace(" ","");
			if (btnString_ == "") return null;
			
			String retString = null;

			// The first digit selects the kind of number. Each branch checks length or content and
			// may ask atsConfig.
			switch (btnString_[0]) {
				case '1': { // Номер АЛ или ГГС
					// Only the single digit "1" is rejected. Any longer entry starting with 1
					// passes.
					if (btnString_.Length == 1) return "неправильный программный номер";
					break;
				}
				case '5':{//новые аналоговые ЭС36RU ШД 23.8, номера от 550 до 557
					// A two-digit entry must be "55", and a three-digit entry must be 540, 541 or
					// 542. Other lengths pass.
					if (btnString_.Length == 2 && btnString_!="55") retString = "неправильный номер ГГС";
					if (btnString_.Length == 3 && btnString_!="540" && btnString_!="541" && btnString_!="542") return "неправильный номер ГГС";
					break;
				}
				case '2': {// Номер АЛ
						if (!atsList.currentATSData.atsConfig.IsReallyALAppNum(Convert.ToInt32(btnString_))) 
							retString = "неправильный аппаратный номер АЛ";
						break;
					}
				// A lone "0" reaches the default branch and fails. "071" passes as a three-digit
				// entry, while "0412" fails because its second digit is not 0.
				case '0': {
					switch (btnString_.Length) {
						case 2: //Номер направления
							 {
								if (!atsList.currentATSData.atsConfig.IsReallySLAppNum(btnString_))
									return "неправильный номер направления";
								break;
							}
						case 3: {//номер записной книжки
							if (btnString_[1] != '7' && btnString_[1] != '8' && btnString_[1] != '9')
								return "неправильный номер записной книжки";
							break;
						}
						case 4: {
							if (btnString_[1] == '0'){
								if (!atsList.currentATSData.atsConfig.IsPossibleSLAppNum(Convert.ToInt32(btnString_)))
									return "неправильный номер СЛ";
							}
							else 
								return "неправильные данные";
							break;
						}
						default : {
							retString = "неправильные данные";
							break;
						}
					}
					break;
				}
				case '9': {//Наушники гарнитуры КП2
					// Only the single digit "9" is accepted.
					if (btnString_ != "9") return "неправильные данные";

					break;
				}
				case '7': {//Номера в/с ?
					// Must be three digits with a second digit of 1, for example "710".
					if (btnString_.Length != 3 || btnString_[1] != '1'){
						retString = "неправильные данные";
					}
					break;
				}
				default : {
					retString = "неправильные данные";
					return retString;
				}
			}
			return retString;
		}
		
		/// <summary>
		/// Only staButton0 to staButton47 are checked, as 12 rows of 4. The first failure shows a
		/// message and stops the check. staButton9, for example, is reported as cell 3,2.
		/// </summary>
		private bool VerifyAllData(Panel panel_, int staIdx_)
		{
			String name;
			if (staIdx_ == 0) name = "СТА 240";
			else  name = "СТА 242";
			for(int j=0; j<12;j++)
			{
				for(int i=0; i<4; i++)
				{
					String btnName = "staButton"+(j*4+i).ToString() ;
					String btnStr = GetButtonText(panel_, btnName);
					String result = CheckData(btnStr);
					if(result != null) 
					{
						MessageBox.Show(name+". Ошибка в ячейке "+(j+1).ToString()+","+
										(i+1).ToString() + ". " + 
										"Возможно "+result , 
										"",
										System.Windows.Forms.MessageBoxButtons.OK, 
										System.Windows.Forms.MessageBoxIcon.Error );
						return false;
					}
				}
			}						
				
			return true;
		}

		// проверяем массив и записываем
		private void SetUserArray(System.Windows.Forms.Panel staPanel_){
			// определяем панель СТА
			int stuIndex_;//индекс СТА
			// The panel's Name, not the object reference, decides which row of userArray is
			// written.
			if (staPanel_.Name == "Buttons240Panel"){
				stuIndex_ = 0;
			}
			else {
				stuIndex_ = 1;
			}
			// Failure is signalled by an exception with a fixed message. okButton_Click compares
			// that message to keep the dialog open.
			if (!VerifyAllData(staPanel_, stuIndex_)) {// во время проверки устанавливается событие (кнопка ОК)
				throw new Exception("User input error");
		}
			// All 60 texts are written, including unchecked and hidden ones. The second dimension
			// of userArray must therefore hold at least 60 entries.
			for (int i=0;i<60;i++){
				String btnName = "staButton"+i.ToString();
				String btnStr = GetButtonText(staPanel_, btnName);
				if (btnStr!= null) atsList.currentATSData.staButtons.userArray[stuIndex_,i] = btnStr;
			}
			return;
		}


		private void cancelButton_Click(object sender, System.EventArgs e){
			Close();
		}

		/// <summary>
		/// ESC cancels and Enter commits the edit into activeButton. The filter that follows then
		/// marks every key except digits, ESC, '.' and backspace as handled. That includes Enter,
		/// so it is never inserted.
		/// </summary>
		private void buttonTextBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar == 27){//ESC
				buttonTextBox.Clear();		
				buttonTextBox.Hide();
				activeButton = null;
			} 
			if(e.KeyChar == '\r'){//ENTER
				activeButton.Text = buttonTextBox.Text;
				buttonTextBox.Clear();		
				buttonTextBox.Hide();
				activeButton = null;
			} 
			char ch= e.KeyChar;
			if(!char.IsDigit(ch) & ch!=27 & ch!= '.' & ch!=8) e.Handled=true;
		}

		/// <summary>
		/// The 240 grid is written first. If the 242 grid then fails validation, the 240 entries
		/// are already in userArray, but the link flags and options are not updated.
		/// </summary>
		private void okButton_Click(object sender, System.EventArgs e)
		{
			try {
				SetUserArray(Buttons240Panel);
				SetUserArray(Buttons242Panel);
				atsList.currentATSData.staButtons.link240To242 = sta240LinkConsoleCheckBox.Checked;
				atsList.currentATSData.staButtons.link242To240 = sta242LinkConsoleCheckBox.Checked;
				atsList.options.TypeSTA240 = TypeSTA240.SelectedIndex;
				atsList.options.TypeSTA242 = TypeSTA242.SelectedIndex;
				atsList.options.SaveParam();
			}
			catch (Exception cancelEx){
				// A validation failure returns and leaves the dialog open. Any other exception is
				// swallowed, and the dialog closes without the remaining steps.
				if (cancelEx.Message == "User input error")
					return;
			}
			Close();
				
		}

		private void panel1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{

		}


		/// <summary>
		/// Re-lays out the 240 grid whenever its console type changes, including the first
		/// selection made during Load.
		/// </summary>
		private void TypeSTA240_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			DisposeButtons(ref Buttons240Panel, (EN_STA_TYPES)TypeSTA240.SelectedIndex);
		}

		private void TypeSTA242_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			DisposeButtons(ref Buttons242Panel, (EN_STA_TYPES)TypeSTA242.SelectedIndex);
		}



	}
}
