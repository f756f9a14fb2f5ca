/*
 * Lets the user pick which configuration tables to transfer, then starts the transfer. The caller
 * sets atsList and the title, and okButton_Click matches the title to choose the operation.
 * Exchange reads and writes run on a worker thread, while file reads and writes run directly; for
 * a file read, Tag carries the file comment. The choice reaches atsList as a TTableChoice, and the
 * form passes itself as atsList.tableChoiceForm. Closing the form sets atsList.stopReading.
 */
using System;
using System.Drawing;
using System.Threading;
using System.ComponentModel;
using System.Windows.Forms;
using Types;
using WinConf_S;
using OtherFunc;

namespace WinConf_S
{
	public class TTableChoiceForm : Form
	{
		/// <summary>
		/// Must be assigned by the caller before OK is pressed or the form closes, since both of
		/// those dereference it.
		/// </summary>
		public TATSList atsList;
		 private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.CheckBox alCheckBox;
		private System.Windows.Forms.Button selectButton;
		private System.Windows.Forms.CheckBox slCheckBox;
		private System.Windows.Forms.CheckBox groupCheckBox;
		private System.Windows.Forms.CheckBox directionsCheckBox;
		private System.Windows.Forms.CheckBox allSysCheckBox;
		private System.Windows.Forms.CheckBox dfCheckBox;
		private System.Windows.Forms.CheckBox ggsCheckBox;
		private System.Windows.Forms.CheckBox redirectCheckBox;
		private System.Windows.Forms.CheckBox flashCheckBox;
		private System.Windows.Forms.CheckBox prgNumCheckBox;
		private System.Windows.Forms.CheckBox timeCheckBox;
		private System.Windows.Forms.CheckBox groupExtNumCheckBox;
		/// <summary>
		/// Public so that code holding the form, such as atsList through tableChoiceForm, can reach
		/// the bar. Load resets it to 0.
		/// </summary>
		public SmoothProgressBar.TSmoothProgressBar rwSmoothProgressBar;
		private System.Windows.Forms.CheckBox globalExtNumCheckBox;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox fileCommentTextBox;
		private System.Windows.Forms.CheckBox bwListCheckBox;
		private System.Windows.Forms.CheckBox staButtonsCheckBox;
		private System.ComponentModel.Container components = null;

		private TTableChoice tableChoice;
		private Thread atsListThread;
		/// <summary>
		/// Reset to false on Load and before a write thread starts.
		/// </summary>
		public bool closing;
		public TTableChoiceForm()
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TTableChoiceForm));
			this.panel2 = new System.Windows.Forms.Panel();
			this.selectButton = new System.Windows.Forms.Button();
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.panel3 = new System.Windows.Forms.Panel();
			this.staButtonsCheckBox = new System.Windows.Forms.CheckBox();
			this.bwListCheckBox = new System.Windows.Forms.CheckBox();
			this.label1 = new System.Windows.Forms.Label();
			this.fileCommentTextBox = new System.Windows.Forms.TextBox();
			this.rwSmoothProgressBar = new SmoothProgressBar.TSmoothProgressBar();
			this.timeCheckBox = new System.Windows.Forms.CheckBox();
			this.prgNumCheckBox = new System.Windows.Forms.CheckBox();
			this.groupExtNumCheckBox = new System.Windows.Forms.CheckBox();
			this.globalExtNumCheckBox = new System.Windows.Forms.CheckBox();
			this.flashCheckBox = new System.Windows.Forms.CheckBox();
			this.redirectCheckBox = new System.Windows.Forms.CheckBox();
			this.ggsCheckBox = new System.Windows.Forms.CheckBox();
			this.dfCheckBox = new System.Windows.Forms.CheckBox();
			this.allSysCheckBox = new System.Windows.Forms.CheckBox();
			this.directionsCheckBox = new System.Windows.Forms.CheckBox();
			this.groupCheckBox = new System.Windows.Forms.CheckBox();
			this.slCheckBox = new System.Windows.Forms.CheckBox();
			this.alCheckBox = new System.Windows.Forms.CheckBox();
			this.panel2.SuspendLayout();
			this.panel3.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.selectButton);
			this.panel2.Controls.Add(this.okButton);
			this.panel2.Controls.Add(this.cancelButton);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel2.Location = new System.Drawing.Point(0, 244);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(459, 30);
			this.panel2.TabIndex = 1;
			// 
			// selectButton
			// 
			this.selectButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.selectButton.Location = new System.Drawing.Point(115, 4);
			this.selectButton.Name = "selectButton";
			this.selectButton.Size = new System.Drawing.Size(131, 23);
			this.selectButton.TabIndex = 2;
			this.selectButton.Text = "Отметить все";
			this.selectButton.Click += new System.EventHandler(this.selectButton_Click);
			// 
			// okButton
			// 
			this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.okButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.okButton.Location = new System.Drawing.Point(376, 4);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(72, 23);
			this.okButton.TabIndex = 0;
			this.okButton.Text = "OK";
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.cancelButton.Location = new System.Drawing.Point(8, 4);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(96, 23);
			this.cancelButton.TabIndex = 1;
			this.cancelButton.Text = "Отмена";
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// panel3
			// 
			this.panel3.AutoScroll = true;
			this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel3.Controls.Add(this.staButtonsCheckBox);
			this.panel3.Controls.Add(this.bwListCheckBox);
			this.panel3.Controls.Add(this.label1);
			this.panel3.Controls.Add(this.fileCommentTextBox);
			this.panel3.Controls.Add(this.rwSmoothProgressBar);
			this.panel3.Controls.Add(this.timeCheckBox);
			this.panel3.Controls.Add(this.prgNumCheckBox);
			this.panel3.Controls.Add(this.groupExtNumCheckBox);
			this.panel3.Controls.Add(this.globalExtNumCheckBox);
			this.panel3.Controls.Add(this.flashCheckBox);
			this.panel3.Controls.Add(this.redirectCheckBox);
			this.panel3.Controls.Add(this.ggsCheckBox);
			this.panel3.Controls.Add(this.dfCheckBox);
			this.panel3.Controls.Add(this.allSysCheckBox);
			this.panel3.Controls.Add(this.directionsCheckBox);
			this.panel3.Controls.Add(this.groupCheckBox);
			this.panel3.Controls.Add(this.slCheckBox);
			this.panel3.Controls.Add(this.alCheckBox);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel3.Location = new System.Drawing.Point(0, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(459, 244);
			this.panel3.TabIndex = 3;
			// 
			// staButtonsCheckBox
			// 
			this.staButtonsCheckBox.Checked = true;
			this.staButtonsCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.staButtonsCheckBox.Location = new System.Drawing.Point(6, 164);
			this.staButtonsCheckBox.Name = "staButtonsCheckBox";
			this.staButtonsCheckBox.Size = new System.Drawing.Size(196, 24);
			this.staButtonsCheckBox.TabIndex = 23;
			this.staButtonsCheckBox.Text = "Кнопки СТА";
			// 
			// bwListCheckBox
			// 
			this.bwListCheckBox.Checked = true;
			this.bwListCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.bwListCheckBox.Location = new System.Drawing.Point(216, 142);
			this.bwListCheckBox.Name = "bwListCheckBox";
			this.bwListCheckBox.Size = new System.Drawing.Size(208, 24);
			this.bwListCheckBox.TabIndex = 22;
			this.bwListCheckBox.Text = "Белые и черный списки";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(5, 197);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(133, 15);
			this.label1.TabIndex = 21;
			this.label1.Text = "Комментарий к файлу:";
			// 
			// fileCommentTextBox
			// 
			this.fileCommentTextBox.Enabled = false;
			this.fileCommentTextBox.Location = new System.Drawing.Point(145, 195);
			this.fileCommentTextBox.Name = "fileCommentTextBox";
			this.fileCommentTextBox.Size = new System.Drawing.Size(304, 20);
			this.fileCommentTextBox.TabIndex = 20;
			this.fileCommentTextBox.Text = "";
			// 
			// rwSmoothProgressBar
			// 
			this.rwSmoothProgressBar.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.rwSmoothProgressBar.Location = new System.Drawing.Point(0, 220);
			this.rwSmoothProgressBar.Maximum = 100;
			this.rwSmoothProgressBar.Minimum = 0;
			this.rwSmoothProgressBar.Name = "rwSmoothProgressBar";
			this.rwSmoothProgressBar.ProgressBarColor = System.Drawing.Color.Blue;
			this.rwSmoothProgressBar.Size = new System.Drawing.Size(455, 20);
			this.rwSmoothProgressBar.TabIndex = 17;
			this.rwSmoothProgressBar.Value = 0;
			// 
			// timeCheckBox
			// 
			this.timeCheckBox.Checked = true;
			this.timeCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.timeCheckBox.Location = new System.Drawing.Point(216, 119);
			this.timeCheckBox.Name = "timeCheckBox";
			this.timeCheckBox.Size = new System.Drawing.Size(227, 24);
			this.timeCheckBox.TabIndex = 15;
			this.timeCheckBox.Text = "Временные установки";
			// 
			// prgNumCheckBox
			// 
			this.prgNumCheckBox.Checked = true;
			this.prgNumCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.prgNumCheckBox.Location = new System.Drawing.Point(216, 96);
			this.prgNumCheckBox.Name = "prgNumCheckBox";
			this.prgNumCheckBox.Size = new System.Drawing.Size(227, 24);
			this.prgNumCheckBox.TabIndex = 14;
			this.prgNumCheckBox.Text = "Программные номера";
			// 
			// groupExtNumCheckBox
			// 
			this.groupExtNumCheckBox.Checked = true;
			this.groupExtNumCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.groupExtNumCheckBox.Location = new System.Drawing.Point(216, 73);
			this.groupExtNumCheckBox.Name = "groupExtNumCheckBox";
			this.groupExtNumCheckBox.Size = new System.Drawing.Size(227, 24);
			this.groupExtNumCheckBox.TabIndex = 13;
			this.groupExtNumCheckBox.Text = "Групповые записные книжки";
			// 
			// globalExtNumCheckBox
			// 
			this.globalExtNumCheckBox.Checked = true;
			this.globalExtNumCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.globalExtNumCheckBox.Location = new System.Drawing.Point(216, 50);
			this.globalExtNumCheckBox.Name = "globalExtNumCheckBox";
			this.globalExtNumCheckBox.Size = new System.Drawing.Size(227, 24);
			this.globalExtNumCheckBox.TabIndex = 12;
			this.globalExtNumCheckBox.Text = "Общая записная книжка";
			// 
			// flashCheckBox
			// 
			this.flashCheckBox.Checked = true;
			this.flashCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.flashCheckBox.Location = new System.Drawing.Point(216, 27);
			this.flashCheckBox.Name = "flashCheckBox";
			this.flashCheckBox.Size = new System.Drawing.Size(227, 24);
			this.flashCheckBox.TabIndex = 11;
			this.flashCheckBox.Text = "flash";
			this.flashCheckBox.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
			// 
			// redirectCheckBox
			// 
			this.redirectCheckBox.Checked = true;
			this.redirectCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.redirectCheckBox.Location = new System.Drawing.Point(216, 4);
			this.redirectCheckBox.Name = "redirectCheckBox";
			this.redirectCheckBox.Size = new System.Drawing.Size(227, 24);
			this.redirectCheckBox.TabIndex = 10;
			this.redirectCheckBox.Text = "Таблица переадресаций";
			// 
			// ggsCheckBox
			// 
			this.ggsCheckBox.Checked = true;
			this.ggsCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ggsCheckBox.Location = new System.Drawing.Point(6, 142);
			this.ggsCheckBox.Name = "ggsCheckBox";
			this.ggsCheckBox.Size = new System.Drawing.Size(202, 24);
			this.ggsCheckBox.TabIndex = 9;
			this.ggsCheckBox.Text = "Таблицы ГГС";
			// 
			// dfCheckBox
			// 
			this.dfCheckBox.Checked = true;
			this.dfCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.dfCheckBox.Location = new System.Drawing.Point(6, 119);
			this.dfCheckBox.Name = "dfCheckBox";
			this.dfCheckBox.Size = new System.Drawing.Size(202, 24);
			this.dfCheckBox.TabIndex = 8;
			this.dfCheckBox.Text = "Таблицы домофонов";
			// 
			// allSysCheckBox
			// 
			this.allSysCheckBox.Checked = true;
			this.allSysCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.allSysCheckBox.Location = new System.Drawing.Point(6, 96);
			this.allSysCheckBox.Name = "allSysCheckBox";
			this.allSysCheckBox.Size = new System.Drawing.Size(202, 24);
			this.allSysCheckBox.TabIndex = 7;
			this.allSysCheckBox.Text = "Общесистемные установки";
			// 
			// directionsCheckBox
			// 
			this.directionsCheckBox.Checked = true;
			this.directionsCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.directionsCheckBox.Location = new System.Drawing.Point(6, 73);
			this.directionsCheckBox.Name = "directionsCheckBox";
			this.directionsCheckBox.Size = new System.Drawing.Size(202, 24);
			this.directionsCheckBox.TabIndex = 6;
			this.directionsCheckBox.Text = "Таблицы наведения";
			// 
			// groupCheckBox
			// 
			this.groupCheckBox.Checked = true;
			this.groupCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.groupCheckBox.Location = new System.Drawing.Point(6, 50);
			this.groupCheckBox.Name = "groupCheckBox";
			this.groupCheckBox.Size = new System.Drawing.Size(202, 24);
			this.groupCheckBox.TabIndex = 5;
			this.groupCheckBox.Text = "Установки групп";
			this.groupCheckBox.CheckedChanged += new System.EventHandler(this.groupCheckBox_CheckedChanged);
			// 
			// slCheckBox
			// 
			this.slCheckBox.Checked = true;
			this.slCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.slCheckBox.Location = new System.Drawing.Point(6, 27);
			this.slCheckBox.Name = "slCheckBox";
			this.slCheckBox.Size = new System.Drawing.Size(202, 24);
			this.slCheckBox.TabIndex = 4;
			this.slCheckBox.Text = "Установки СЛ";
			// 
			// alCheckBox
			// 
			this.alCheckBox.Checked = true;
			this.alCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.alCheckBox.Location = new System.Drawing.Point(6, 4);
			this.alCheckBox.Name = "alCheckBox";
			this.alCheckBox.Size = new System.Drawing.Size(202, 24);
			this.alCheckBox.TabIndex = 3;
			this.alCheckBox.Text = "Установки АЛ";
			this.alCheckBox.CheckedChanged += new System.EventHandler(this.alCheckBox_CheckedChanged);
			// 
			// TTableChoiceForm
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(459, 274);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.panel2);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(384, 60);
			this.Name = "TTableChoiceForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Closing += new System.ComponentModel.CancelEventHandler(this.TTableChoiceForm_Closing);
			this.Load += new System.EventHandler(this.TTableChoiceForm_Load);
			this.Closed += new System.EventHandler(this.TTableChoiceForm_Closed);
			this.panel2.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void checkBox1_CheckedChanged(object sender, System.EventArgs e)
		{
			
		}

		private void threadFuncW()
		{
			// Control.Invoke runs SetButtonsEnabled on the UI thread, because WinForms controls
			// must be changed from the thread that created them. The call blocks until the buttons
			// are disabled.
			BoolParamDelegate bd = new BoolParamDelegate(SetButtonsEnabled);
			this.Invoke(bd,new object[]{false});
			try
			{
				atsList.WriteToATS(tableChoice);
			}
			catch(Exception ee)
			{
				// If the write throws, the buttons are re-enabled so the user can retry or cancel.
				this.Invoke(bd,new object[]{true});
		        MessageBox.Show("threadFuncW - "+ee.Message);
			}
		}

		private void threadFuncR()
		{
			BoolParamDelegate bd = new BoolParamDelegate(SetButtonsEnabled);
			this.Invoke(bd,new object[]{false});
			try
			{
				atsList.CreateATSImage("Test comment",TypeImage.ats,tableChoice);
			}
			catch(Exception ee)
			{
				this.Invoke(bd,new object[]{true});
				MessageBox.Show("threadFuncR - "+ee.Message);
			}
		}
		
		private void SetButtonsEnabled(bool enabled)
		{
			okButton.Enabled = enabled;
			selectButton.Enabled = enabled;
			cancelButton.Enabled = enabled;
		}

		/// <summary>
		/// Задание текста формы
		/// </summary>
		/// <param name="text"></param>
		public void SetFormText(string text)
		{
			this.Text = text;
		}

		private void okButton_Click(object sender, System.EventArgs e)
		{
			// Starts with every flag true, then overwrites each one from its checkbox.
			// speedConference has no checkbox and the constructor does not set it, so it stays
			// false.
			tableChoice = new TTableChoice(true);
			tableChoice.al = this.alCheckBox.Checked;
			tableChoice.sl = this.slCheckBox.Checked;
			tableChoice.group = this.groupCheckBox.Checked;
			tableChoice.directions = this.directionsCheckBox.Checked;
			tableChoice.allSys = this.allSysCheckBox.Checked;
			tableChoice.df = this.dfCheckBox.Checked; 
			tableChoice.ggs = this.ggsCheckBox.Checked;
			tableChoice.staButtons = this.staButtonsCheckBox.Checked;
			tableChoice.redirect = this.redirectCheckBox.Checked;
			tableChoice.flash = this.flashCheckBox.Checked;
			tableChoice.globalExtNum = this.globalExtNumCheckBox.Checked;
			tableChoice.groupExtNums = this.groupExtNumCheckBox.Checked;
			tableChoice.prgNum = this.prgNumCheckBox.Checked;
			tableChoice.timeSettings = this.timeCheckBox.Checked;
			tableChoice.bwList = this.bwListCheckBox.Checked;
			atsList.tableChoiceForm = this;
			// Titles set through SetFormText are compared exactly, so the trailing period matters.
			// A title matching none of the four branches only records the choice and the form
			// link.
			if (this.Text == "Чтение АТС")
			{
				this.atsListThread = new Thread(new ThreadStart(this.threadFuncR));
				atsListThread.Start();
			}
			if (this.Text == "Запись данных в АТС") 
			{
				closing = false;
				this.atsListThread = new Thread(new ThreadStart(this.threadFuncW));
				atsListThread.Start();
			}
			if (this.Text == "Запись файла.")
			{
				atsList.options.saveFileNameComment = fileCommentTextBox.Text;
				atsList.WriteToFile(tableChoice);
			}
			if (this.Text == "Чтение файла.")
			{
				atsList.ReadFile(tableChoice);
			}
		}

		private void cancelButton_Click(object sender, System.EventArgs e)
		{
			try
			{
				// With no worker thread started, cancel just closes. Otherwise the thread is
				// aborted first, and the form still closes if Abort throws. Closing then raises
				// TTableChoiceForm_Closing.
				if (atsListThread==null)
				{
					this.Close();
					return;
				}
				atsListThread.Abort();
				this.Close();
			}
			catch(Exception ee)
			{
				this.Close();
			}
		}

		private void checkBox2_CheckedChanged(object sender, System.EventArgs e)
		{
			
		}

		private void selectButton_Click(object sender, System.EventArgs e)
		{
			// Works as a toggle. If any checkbox in panel3 is unchecked, all get checked; only
			// when all are checked are they cleared. A checkbox named toCurrImageCheckBox is
			// excluded from both the test and the change.
			bool allChecked = true;
			foreach(Control c in this.panel3.Controls)
			{
				if ((c is CheckBox) && (((CheckBox)c).Name!="toCurrImageCheckBox"))
				{
					if (!((CheckBox)c).Checked) allChecked = false;
				}
			}
			if (!allChecked)
			{
				foreach(Control c in this.panel3.Controls)
				{
					if ((c is CheckBox) && (((CheckBox)c).Name!="toCurrImageCheckBox"))
					{
						((CheckBox)c).Checked = true;
					}
				}
			}
			else
			{
				foreach(Control c in this.panel3.Controls)
				{
					if ((c is CheckBox) && (((CheckBox)c).Name!="toCurrImageCheckBox"))
					{
						((CheckBox)c).Checked = false;
					}
				}
			}
		}

		private void TTableChoiceForm_Load(object sender, System.EventArgs e)
		{
			SetButtonsEnabled(true);
			rwSmoothProgressBar.Value = 0;
			closing = false;
			// The comment box is editable only for a file write. For a file read it shows the
			// string held in Tag, and the cast throws if Tag holds another type.
			fileCommentTextBox.Enabled = (this.Text=="Запись файла.");
			if (this.Text=="Чтение файла.") fileCommentTextBox.Text = ((string)this.Tag);
			cancelButton.Focus();
		}

		private void TTableChoiceForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Runs on every close, including after cancel, and asks the list code to stop an
			// ongoing read.
			atsList.stopReading = true;
		}

		private void alCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			// Keeps AL settings and group settings equal. The two mirror handlers do not loop,
			// because setting Checked to its current value raises no CheckedChanged.
			groupCheckBox.Checked = alCheckBox.Checked;
		}

		private void groupCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			alCheckBox.Checked = groupCheckBox.Checked;		
		}

		private void TTableChoiceForm_Closed(object sender, System.EventArgs e)
		{

		}

		/// <summary>
		/// Signature used to pass SetButtonsEnabled through Control.Invoke.
		/// </summary>
		private delegate void BoolParamDelegate(bool b);
	}
	/// <summary>
	/// Set of flags telling the list code which configuration tables to read or write.
	/// </summary>
	public class TTableChoice
	{
		public bool al; //Флажок выбора таблицы установок АЛ для чтения/записи
		public bool sl; //Флажок выбора таблицы установок СЛ для чтения/записи
		public bool group; //Флажок выбора таблицы установки групп для чтения/записи
		public bool directions; //Флажок выбора таблицы наведения для чтения/записи
		public bool allSys; //Флажок выбора таблицы общесистемных установок для чтения/записи
		public bool df; //Флажок выбора таблицы домофонов для чтения/записи
		public bool ggs; //Флажок выбора таблиц ГГС для чтения/записи
		public bool redirect; //Флажок выбора таблицы перенаправлений
		public bool flash;
		public bool globalExtNum; //Флажок выбора глобальной записной книжки для чтения/записи
		public bool groupExtNums; //Флажок выбора групповых записных книжек для чтения/записи
		public bool prgNum; //Флажок выбора таблицы программных номеров для чтения/записи
		public bool speedConference;
		public bool staButtons;
		public bool timeSettings;
		public bool bwList;

		/// <summary>
		/// Конструктор структуры TTableChoice 
		/// </summary>
		/// <param name="setting">Необходимо выставить все флаги структуры TTableChoice в состояние setting
		/// </param>
		public TTableChoice(bool setting)
		{
			al = sl = group = directions = allSys = df = ggs = redirect = flash = 
			globalExtNum = groupExtNums = prgNum = staButtons = timeSettings = bwList = setting;
		}
	}
}
