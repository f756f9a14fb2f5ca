/*
 * Main window of the configurator. It owns the shared TATSList and the TUserInterface that redraws
 * the tree, the list and the status text from atsList.currentATSData. Menu commands either open
 * the single table-choice dialog in a named mode, or open a modal editor with atsList attached and
 * rebuild the tree when that editor closes. A one-second timer keeps the status text current, and
 * double-clicking a leaf in the tree or the list opens the editor for that line or group.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace WinConf_S
{
	/// <summary>
	/// Главное окно программы.
	/// </summary>
	public class MainForm : System.Windows.Forms.Form
	{
		public TATSList atsList;
		public TUserInterface userInterface;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.MainMenu mainMenu;
		private System.Windows.Forms.MenuItem fileMenuItem;
		private System.Windows.Forms.MenuItem openFileMenuItem;
		public System.Windows.Forms.MenuItem saveFileMenuItem;
		private System.Windows.Forms.MenuItem separatorMenuItem;
		private System.Windows.Forms.MenuItem exitMenuItem;
		private System.Windows.Forms.MenuItem atsMenuItem;
		private System.Windows.Forms.MenuItem readATSMenuItem;
		public System.Windows.Forms.MenuItem writeATSMenuItem;
		private System.Windows.Forms.MenuItem defaultATSMenuItem;
		public System.Windows.Forms.MenuItem clearSetsMenuItem;
		public System.Windows.Forms.MenuItem setsMenuItem;
		private System.Windows.Forms.MenuItem allSysMenuItem;
		private System.Windows.Forms.MenuItem timeSettingsMenuItem;
		private System.Windows.Forms.MenuItem staButtonsMenuItem;
		private System.Windows.Forms.MenuItem prgNumMenuItem;
		private System.Windows.Forms.MenuItem ggsMenuItem;
		private System.Windows.Forms.MenuItem serviceMenuItem;
		private System.Windows.Forms.MenuItem optionsMenuItem;
		private System.Windows.Forms.MenuItem helpMenuItem;
		private System.Windows.Forms.MenuItem aboutMenuItem;
		public System.Windows.Forms.TreeView imageTreeView;
		public System.Windows.Forms.Label statusLabel;
		public System.Windows.Forms.ListView imageListView;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.Timer clockTimer;
		private TTableChoiceForm tableChoiceForm;	// одно окно на все режимы: таблицы образа хранят ссылку на него

		public MainForm()
		{
			InitializeComponent();
			// atsList is created before userInterface because the refresh methods read
			// mainForm.atsList, and both must exist before Load fires.
			atsList = new TATSList(this);
			userInterface = new TUserInterface(this);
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
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.mainMenu = new System.Windows.Forms.MainMenu(this.components);
			this.fileMenuItem = new System.Windows.Forms.MenuItem();
			this.openFileMenuItem = new System.Windows.Forms.MenuItem();
			this.saveFileMenuItem = new System.Windows.Forms.MenuItem();
			this.separatorMenuItem = new System.Windows.Forms.MenuItem();
			this.exitMenuItem = new System.Windows.Forms.MenuItem();
			this.atsMenuItem = new System.Windows.Forms.MenuItem();
			this.readATSMenuItem = new System.Windows.Forms.MenuItem();
			this.writeATSMenuItem = new System.Windows.Forms.MenuItem();
			this.defaultATSMenuItem = new System.Windows.Forms.MenuItem();
			this.clearSetsMenuItem = new System.Windows.Forms.MenuItem();
			this.setsMenuItem = new System.Windows.Forms.MenuItem();
			this.allSysMenuItem = new System.Windows.Forms.MenuItem();
			this.timeSettingsMenuItem = new System.Windows.Forms.MenuItem();
			this.staButtonsMenuItem = new System.Windows.Forms.MenuItem();
			this.prgNumMenuItem = new System.Windows.Forms.MenuItem();
			this.ggsMenuItem = new System.Windows.Forms.MenuItem();
			this.serviceMenuItem = new System.Windows.Forms.MenuItem();
			this.optionsMenuItem = new System.Windows.Forms.MenuItem();
			this.helpMenuItem = new System.Windows.Forms.MenuItem();
			this.aboutMenuItem = new System.Windows.Forms.MenuItem();
			this.imageTreeView = new System.Windows.Forms.TreeView();
			this.statusLabel = new System.Windows.Forms.Label();
			this.imageListView = new System.Windows.Forms.ListView();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.clockTimer = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			// 
			// mainMenu
			// 
			this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.fileMenuItem, this.atsMenuItem, this.setsMenuItem, this.serviceMenuItem, this.helpMenuItem});
			// 
			// fileMenuItem
			// 
			this.fileMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.openFileMenuItem, this.saveFileMenuItem, this.separatorMenuItem, this.exitMenuItem});
			this.fileMenuItem.Text = "Файл";
			this.openFileMenuItem.Text = "Открыть файл образа АТС...";
			this.openFileMenuItem.Click += new System.EventHandler(this.openFileMenuItem_Click);
			this.saveFileMenuItem.Text = "Сохранить образ АТС в файл...";
			this.saveFileMenuItem.Click += new System.EventHandler(this.saveFileMenuItem_Click);
			this.separatorMenuItem.Text = "-";
			this.exitMenuItem.Text = "Выход";
			this.exitMenuItem.Click += new System.EventHandler(this.exitMenuItem_Click);
			// 
			// atsMenuItem
			// 
			this.atsMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.readATSMenuItem, this.writeATSMenuItem, this.defaultATSMenuItem, this.clearSetsMenuItem});
			this.atsMenuItem.Text = "АТС";
			this.readATSMenuItem.Text = "Чтение АТС";
			this.readATSMenuItem.Click += new System.EventHandler(this.readATSMenuItem_Click);
			this.writeATSMenuItem.Text = "Запись данных в АТС";
			this.writeATSMenuItem.Click += new System.EventHandler(this.writeATSMenuItem_Click);
			this.defaultATSMenuItem.Text = "Сброс АТС в заводские установки";
			this.defaultATSMenuItem.Click += new System.EventHandler(this.defaultATSMenuItem_Click);
			this.clearSetsMenuItem.Text = "Очистка таблиц образа";
			this.clearSetsMenuItem.Click += new System.EventHandler(this.clearSetsMenuItem_Click);
			// 
			// setsMenuItem
			// 
			this.setsMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.allSysMenuItem, this.timeSettingsMenuItem, this.staButtonsMenuItem, this.prgNumMenuItem, this.ggsMenuItem});
			this.setsMenuItem.Text = "Установки";
			this.allSysMenuItem.Text = "Общесистемные установки";
			this.allSysMenuItem.Click += new System.EventHandler(this.allSysMenuItem_Click);
			this.timeSettingsMenuItem.Text = "Временные установки";
			this.timeSettingsMenuItem.Click += new System.EventHandler(this.timeSettingsMenuItem_Click);
			this.staButtonsMenuItem.Text = "Клавиши СТА";
			this.staButtonsMenuItem.Click += new System.EventHandler(this.staButtonsMenuItem_Click);
			this.prgNumMenuItem.Text = "Программные номера";
			this.prgNumMenuItem.Click += new System.EventHandler(this.prgNumMenuItem_Click);
			this.ggsMenuItem.Text = "ГГС";
			this.ggsMenuItem.Click += new System.EventHandler(this.ggsMenuItem_Click);
			// 
			// serviceMenuItem
			// 
			this.serviceMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.optionsMenuItem});
			this.serviceMenuItem.Text = "Сервис";
			this.optionsMenuItem.Text = "Настройки программы";
			this.optionsMenuItem.Click += new System.EventHandler(this.optionsMenuItem_Click);
			// 
			// helpMenuItem
			// 
			this.helpMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.aboutMenuItem});
			this.helpMenuItem.Text = "Справка";
			this.aboutMenuItem.Text = "О программе";
			this.aboutMenuItem.Click += new System.EventHandler(this.aboutMenuItem_Click);
			// 
			// imageTreeView
			// 
			this.imageTreeView.Dock = System.Windows.Forms.DockStyle.Left;
			this.imageTreeView.Name = "imageTreeView";
			this.imageTreeView.Size = new System.Drawing.Size(300, 400);
			this.imageTreeView.TabIndex = 0;
			this.imageTreeView.HideSelection = false;
			this.imageTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.imageTreeView_AfterSelect);
			this.imageTreeView.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.imageTreeView_NodeMouseDoubleClick);
			// 
			// splitter1
			// 
			this.splitter1.Location = new System.Drawing.Point(300, 0);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(3, 400);
			this.splitter1.TabIndex = 1;
			// 
			// imageListView
			// 
			this.imageListView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.imageListView.FullRowSelect = true;
			this.imageListView.HideSelection = false;
			this.imageListView.MultiSelect = false;
			this.imageListView.Name = "imageListView";
			this.imageListView.TabIndex = 3;
			this.imageListView.View = System.Windows.Forms.View.Details;
			this.imageListView.DoubleClick += new System.EventHandler(this.imageListView_DoubleClick);
			// 
			// statusLabel
			// 
			this.statusLabel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.statusLabel.Size = new System.Drawing.Size(397, 130);
			this.statusLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
			this.statusLabel.Name = "statusLabel";
			this.statusLabel.Padding = new System.Windows.Forms.Padding(8);
			this.statusLabel.TabIndex = 2;
			// 
			// clockTimer
			// 
			this.clockTimer.Interval = 1000;
			this.clockTimer.Tick += new System.EventHandler(this.clockTimer_Tick);
			// 
			// MainForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(700, 400);
			this.Controls.Add(this.imageListView);
			this.Controls.Add(this.statusLabel);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.imageTreeView);
			this.Menu = this.mainMenu;
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "WinConf_S";
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.ResumeLayout(false);
		}
		#endregion

		[STAThread]
		static void Main()
		{
			Application.Run(new MainForm());
		}

		private void MainForm_Load(object sender, System.EventArgs e)
		{
			// The tree and the status are drawn before the timer starts, so the window opens
			// showing whatever image atsList already holds, or the not-loaded message.
			userInterface.RefreshImageListOnMainForm();
			userInterface.RefreshStatusInfo();
			clockTimer.Start();
			// Only the exact string "YES" enables auto-start. BeginInvoke queues ReadATS, so the
			// modal table-choice dialog opens after Load returns and the main window is on screen.
			if (atsList.options.autoStart == "YES")
				BeginInvoke(new SimpleDelegate(ReadATS));
		}

		private void clockTimer_Tick(object sender, System.EventArgs e)
		{
			userInterface.RefreshStatusInfo();
		}

		/// <summary>
		/// Открытие окна выбора таблиц в одном из режимов: "Чтение АТС", "Запись данных в АТС", "Запись файла.", "Чтение файла."
		/// </summary>
		public void ShowTableChoiceForm(string mode)
		{
			// One dialog is created on first use and reused for every mode. The mode reaches it
			// only through its Text, so callers must pass one of the exact strings listed above.
			if (tableChoiceForm == null)
				tableChoiceForm = new TTableChoiceForm();
			tableChoiceForm.atsList = atsList;
			tableChoiceForm.Text = mode;
			tableChoiceForm.ShowDialog(this);
		}

		public void ReadATS()
		{
			ShowTableChoiceForm("Чтение АТС");
		}

		private void readATSMenuItem_Click(object sender, System.EventArgs e)
		{
			ReadATS();
		}

		private void writeATSMenuItem_Click(object sender, System.EventArgs e)
		{
			ShowTableChoiceForm("Запись данных в АТС");
		}

		private void openFileMenuItem_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog dlg = new OpenFileDialog();
			dlg.InitialDirectory = atsList.options.ATSFilesDirectory;
			// Cancelling leaves openFileName unchanged and opens nothing; otherwise the chosen
			// path is stored before the dialog opens in file-reading mode.
			if (dlg.ShowDialog(this) != DialogResult.OK) return;
			atsList.options.openFileName = dlg.FileName;
			ShowTableChoiceForm("Чтение файла.");
		}

		private void saveFileMenuItem_Click(object sender, System.EventArgs e)
		{
			SaveFileDialog dlg = new SaveFileDialog();
			dlg.InitialDirectory = atsList.options.ATSFilesDirectory;
			if (dlg.ShowDialog(this) != DialogResult.OK) return;
			atsList.options.saveFileName = dlg.FileName;
			ShowTableChoiceForm("Запись файла.");
		}

		private void defaultATSMenuItem_Click(object sender, System.EventArgs e)
		{
			if (MessageBox.Show("Сбросить АТС в заводские установки?", "Внимание!",
				MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) != DialogResult.OK) return;
			// The reset runs here after confirmation. Afterwards any progress window held in
			// atsList.Progress is closed, and the tree and the status are redrawn from the new
			// image.
			atsList.CreateATSImageDefault(new TTableChoice(true));
			if (atsList.Progress != null) atsList.Progress.Close();
			userInterface.RefreshImageListOnMainForm();
			userInterface.RefreshStatusInfo();
		}

		private void ShowEditor(Form frm)
		{
			// Every editor is modal, and the tree is rebuilt when it closes whatever button closed
			// it, so edits show at once. The rebuild also empties the list view.
			frm.ShowDialog(this);
			userInterface.RefreshImageListOnMainForm();
		}

		private void clearSetsMenuItem_Click(object sender, System.EventArgs e)
		{
			TClearSetsForm frm = new TClearSetsForm();
			frm.atsList = atsList;
			ShowEditor(frm);
		}

		private void allSysMenuItem_Click(object sender, System.EventArgs e)
		{
			TAllSysForm frm = new TAllSysForm();
			frm.atsList = atsList;
			ShowEditor(frm);
		}

		private void timeSettingsMenuItem_Click(object sender, System.EventArgs e)
		{
			TTimeSettingsForm frm = new TTimeSettingsForm();
			frm.atsList = atsList;
			ShowEditor(frm);
		}

		private void staButtonsMenuItem_Click(object sender, System.EventArgs e)
		{
			TSTAButtonsForm frm = new TSTAButtonsForm();
			frm.atsList = atsList;
			ShowEditor(frm);
		}

		private void prgNumMenuItem_Click(object sender, System.EventArgs e)
		{
			TPrgNumForm frm = new TPrgNumForm();
			frm.atsList = atsList;
			ShowEditor(frm);
		}

		private void ggsMenuItem_Click(object sender, System.EventArgs e)
		{
			TGGSForm frm = new TGGSForm();
			frm.atsList = atsList;
			ShowEditor(frm);
		}

		private void optionsMenuItem_Click(object sender, System.EventArgs e)
		{
			TOptionsForm frm = new TOptionsForm();
			// This is the only dialog in the window that receives ioClass as well as the options
			// and the image holder.
			frm.options = atsList.options;
			frm.atsList = atsList;
			frm.ioClass = atsList.ioClass;
			frm.ShowDialog(this);
		}

		private void aboutMenuItem_Click(object sender, System.EventArgs e)
		{
			new TAboutForm().ShowDialog(this);
		}

		private void exitMenuItem_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Узлы дерева образа открывают окна АЛ, групп и групповых записных книжек
		/// </summary>
		private void imageTreeView_NodeMouseDoubleClick(object sender, System.Windows.Forms.TreeNodeMouseClickEventArgs e)
		{
			OpenNode(e.Node);
		}

		private void imageTreeView_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			userInterface.RefreshListView(e.Node);
		}

		private void imageListView_DoubleClick(object sender, System.EventArgs e)
		{
			// Each list row's Tag holds its tree node, set when the list was built, so
			// double-clicking a row opens the same editor as double-clicking that node.
			if (imageListView.SelectedItems.Count > 0)
				OpenNode((TreeNode)imageListView.SelectedItems[0].Tag);
		}

		/// <summary>
		/// Окна АЛ и групп пишут новое имя в выделенную строку списка LV
		/// </summary>
		public void OpenNode(TreeNode node)
		{
			// Only leaf nodes carry an int Tag; the root, the section headers and the not-loaded
			// message have none and are ignored.
			if (!(node.Tag is int)) return;
			int num = (int)node.Tag;
			// If the node is not yet selected, this rebuilds the list for its section with this
			// node's row selected, and the AL and group editors write into that row.
			imageTreeView.SelectedNode = node;		// AfterSelect fills the list LV
			if (node.Name == "AL")
			{
				TALForm frm = new TALForm();
				frm.atsList = atsList;
				frm.alNum = num;
				frm.LV = imageListView;
				ShowEditor(frm);
			}
			if (node.Name == "Group")
			{
				TGroupForm frm = new TGroupForm();
				frm.atsList = atsList;
				frm.groupNum = num;
				frm.LV = imageListView;
				ShowEditor(frm);
			}
			// The group address book editor gets no list view; its Tag is the group index 0..9,
			// shown as groups 10..19.
			if (node.Name == "GroupExtNum")
			{
				TGroupExtNumForm frm = new TGroupExtNumForm();
				frm.atsList = atsList;
				frm.GrNum = num;
				ShowEditor(frm);
			}
		}
	}
}
