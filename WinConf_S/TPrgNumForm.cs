/*
 * Lets the user view and edit the program number of each AL port in the current ATS image. Load
 * restores the saved window geometry and replaces the designer's sample rows with one row per
 * port, showing its number, program number and name. A double-click or Enter opens a hidden text
 * box over the selected row's program number for editing. OK writes every row back through
 * SetPrgNumForAppNum. Closing saves the geometry through TRecoveryFormsParam, which keeps one
 * small file per form name in the cfg folder.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

namespace WinConf_S
{
	/// <summary>
	/// Summary description for TPrgNumForm.
	/// </summary>
	public class TPrgNumForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Must be assigned before the form is shown, because Load, OK and the geometry helper all
		/// read it.
		/// </summary>
		public TATSList atsList;

		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.TextBox tDigitalTextBox1;
		private System.Windows.Forms.HelpProvider helpProvider1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public TPrgNumForm()
		{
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
			System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new string[] {
                                                                                                                     "201",
                                                                                                                     "123",
                                                                                                                     ""}, -1);
			System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem(new string[] {
                                                                                                                     "203",
                                                                                                                     "145",
                                                                                                                     ""}, -1);
			System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem(new string[] {
                                                                                                                     "205",
                                                                                                                     "156",
                                                                                                                     ""}, -1);
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TPrgNumForm));
			this.panel2 = new System.Windows.Forms.Panel();
			this.tDigitalTextBox1 = new System.Windows.Forms.TextBox();
			this.listView1 = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.panel1 = new System.Windows.Forms.Panel();
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.panel2.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel2
			// 
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel2.Controls.Add(this.tDigitalTextBox1);
			this.panel2.Controls.Add(this.listView1);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(400, 359);
			this.panel2.TabIndex = 4;
			// 
			// tDigitalTextBox1
			// 
			this.tDigitalTextBox1.AutoSize = false;
			this.tDigitalTextBox1.Location = new System.Drawing.Point(72, 168);
			this.tDigitalTextBox1.Name = "tDigitalTextBox1";
			this.tDigitalTextBox1.Size = new System.Drawing.Size(100, 18);
			this.tDigitalTextBox1.TabIndex = 1;
			this.tDigitalTextBox1.Text = "";
			this.tDigitalTextBox1.Visible = false;
			this.tDigitalTextBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tDigitalTextBox1_KeyPress);
			// 
			// listView1
			// 
			this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                                                                                    this.columnHeader1,
                                                                                    this.columnHeader2,
                                                                                    this.columnHeader3});
			this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listView1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.listView1.FullRowSelect = true;
			this.listView1.GridLines = true;
			this.listView1.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
                                                                                  listViewItem1,
                                                                                  listViewItem2,
                                                                                  listViewItem3});
			this.listView1.LabelEdit = true;
			this.listView1.Location = new System.Drawing.Point(0, 0);
			this.listView1.MultiSelect = false;
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(396, 355);
			this.listView1.TabIndex = 0;
			this.listView1.View = System.Windows.Forms.View.Details;
			this.listView1.Click += new System.EventHandler(this.listView1_Click);
			this.listView1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.listView1_KeyPress);
			this.listView1.DoubleClick += new System.EventHandler(this.listView1_DoubleClick);
			this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Апп. номер";
			this.columnHeader1.Width = 90;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "Прг. номер";
			this.columnHeader2.Width = 90;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "Имя АЛ";
			this.columnHeader3.Width = 208;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.okButton);
			this.panel1.Controls.Add(this.cancelButton);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 359);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(400, 30);
			this.panel1.TabIndex = 3;
			// 
			// okButton
			// 
			this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.okButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.okButton.Location = new System.Drawing.Point(312, 4);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(80, 23);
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
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// TPrgNumForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(400, 389);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(408, 100);
			this.Name = "TPrgNumForm";
			this.Text = "Программные номера";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.TPrgNumForm_Closing);
			this.Load += new System.EventHandler(this.TPrgNumForm_Load);
			this.panel2.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion



		private void listView1_DoubleClick(object sender, System.EventArgs e)
		{
			listView1.TopItem.GetBounds(ItemBoundsPortion.Entire);
			if (listView1.SelectedItems.Count==1)
			{
				// The editor is laid over column 1 of the selected row: its x is column 0's width
				// plus 3 and its y is the row's top, so it follows column resizing.
				tDigitalTextBox1.Width=listView1.Columns[1].Width;
				int top=listView1.SelectedItems[0].GetBounds(ItemBoundsPortion.Entire).Top;
				tDigitalTextBox1.Location=
					new Point(listView1.Columns[0].Width+3,top);
				tDigitalTextBox1.Text=listView1.SelectedItems[0].SubItems[1].Text;
				tDigitalTextBox1.Visible=true;
				tDigitalTextBox1.Show();
				tDigitalTextBox1.Focus();
				this.Refresh();
			}
		}

		private void TPrgNumForm_Load(object sender, System.EventArgs e)
		{
			helpProvider1.HelpNamespace = atsList.options.startDir+"\\" + TCONST35.HELP_FILE_NAME;
        helpProvider1.SetHelpNavigator(this, HelpNavigator.Topic);
        helpProvider1.SetHelpKeyword(this, "prgnum.htm");
			TRecoveryFormsParam rp=new TRecoveryFormsParam(atsList,this);
			rp.LoadParam();
         RefreshPrgNums();
         okButton.Enabled=true;
		}

		private void TPrgNumForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			TRecoveryFormsParam rp=new TRecoveryFormsParam(atsList,this);
			rp.SaveParam();
		}


		private void okButton_Click(object sender, System.EventArgs e)
		{ 
			int appNum;
			for (int i=0;i<listView1.Items.Count;i++)
			{
				// The first column was filled from appNum in RefreshPrgNums, so it parses back to
				// the same number; every row is written, changed or not.
				appNum=Convert.ToInt32(listView1.Items[i].SubItems[0].Text);
				atsList.currentATSData.atsConfig.SetPrgNumForAppNum(appNum,
               listView1.Items[i].SubItems[1].Text);
			}
			this.Close();
		}


      private void RefreshPrgNums()
      {
         listView1.Items.Clear();
         if (atsList.currentATSData==null)
         {
            MessageBox.Show("Нет образа АТС");
            okButton.Enabled=false;
            return;
         }
         for (int i=0;i<atsList.currentATSData.atsConfig.allALList.Count;i++)
         {
            string [] c=new string [3];
            c[0]=((TATSData.TPort)atsList.
               currentATSData.atsConfig.allALList[i]).appNum.ToString();
            c[1]=((TATSData.TPort)atsList.
               currentATSData.atsConfig.allALList[i]).prgNum;
            // Name lookups use the number minus 200, so port 201 reads AL name 1.
            c[2]=atsList.currentATSData.fileOfNames.
               GetName(FilesOfNames.AL,((TATSData.TPort)atsList.
               currentATSData.atsConfig.allALList[i]).appNum-200);
            ListViewItem lvi=new ListViewItem(c);
            listView1.Items.Add(lvi);
         }
      }

      /// <summary>
      /// An empty string is accepted and clears the number. Otherwise the number needs 2 to 4
      /// characters starting with 1 and must not be used by another row. It is still accepted, with
      /// a warning, when it is a prefix of a longer number elsewhere. idx_ is the row being edited
      /// and is skipped so that its own old value does not clash.
      /// </summary>
      private bool CheckPrgNum(string s,int idx_)
      {
         // With the non-short-circuit & an empty string passes, while 1 fails as too short and
         // 12345 as too long.
         if (((s.Length<2)|(s.Length>4))&(s.Length!=0))
            return false;
         if (s.Length>0)
         {
            if(s[0]!='1')
               return false;
            for (int i=0;i<listView1.Items.Count;i++)
            {
               if(i!=idx_)
                  if (listView1.Items[i].SubItems[1].Text==s)
                  {
                     MessageBox.Show("Такой номер уже есть!","Ошибка");
                     return false;
                  }
            }
            // For example, entering 12 while another row holds 123 shows the warning and returns
            // true at the first such row, so at most one warning appears.
            for (int i=0;i<listView1.Items.Count;i++)
            {
               if(i!=idx_)
                  if((listView1.Items[i].SubItems[1].Text.Length>s.Length)&&
                     (listView1.Items[i].SubItems[1].Text.
                     Substring(0,s.Length)==s))
                  {
                     MessageBox.Show("Этот номер заблокирует некоторые другие номера.",
                        "Внимание!",MessageBoxButtons.OK,MessageBoxIcon.Warning);
                     return true;
                  }
            }
         }
         return true;
      }

		/// <summary>
		/// Digits, Backspace and the key code equal to Keys.Delete pass through to the text box.
		/// Escape abandons the edit, Enter validates it, and any other key is swallowed.
		/// </summary>
		private void tDigitalTextBox1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (!Char.IsNumber(e.KeyChar))
				if((Convert.ToInt16(e.KeyChar)!=(int)Keys.Back)&
               (Convert.ToInt16(e.KeyChar)!=(int)Keys.Delete))
				{
					if (Convert.ToInt16(e.KeyChar)==(int)Keys.Escape)
					{
						tDigitalTextBox1.Text="";
						tDigitalTextBox1.Hide();
						listView1.Focus();
					} 
					if (Convert.ToInt16(e.KeyChar)==(int)Keys.Enter)
					{
                  if(CheckPrgNum(tDigitalTextBox1.Text, listView1.SelectedIndices[0]))
                  {
						   listView1.SelectedItems[0].SubItems[1].Text=
								      tDigitalTextBox1.Text;
                     okButton.Enabled=true;
                  }
						// Reached whether or not the check passed, so a rejected value is dropped
						// and the cell keeps its old text.
						tDigitalTextBox1.Text="";
						tDigitalTextBox1.Hide();
						listView1.Focus(); 
					}
					else
						e.Handled =true;
				}
		}

		/// <summary>
		/// Enter on a single selected row opens the editor the same way a double-click does; Escape
		/// hides it.
		/// </summary>
		private void listView1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (Convert.ToInt16(e.KeyChar)==(int)Keys.Escape)
			{
				tDigitalTextBox1.Text="";
				tDigitalTextBox1.Hide();
			} 

			if (listView1.SelectedItems.Count==1)
			{
				if (Convert.ToInt16(e.KeyChar)==(int)Keys.Enter)
				{
					listView1_DoubleClick(sender,e);
				}
			}
		}

		private void listView1_Click(object sender, System.EventArgs e)
		{
			tDigitalTextBox1.Text="";
			tDigitalTextBox1.Hide();
		}

		private void cancelButton_Click(object sender, System.EventArgs e)
		{
			Close();
		}

      private void listView1_SelectedIndexChanged(object sender, System.EventArgs e)
      {
      }
   }


   /// <summary>
   /// Saves and restores a form's window state and bounds in a file named after form.Name in the
   /// cfg folder, as five lines: state, top, left, width and height.
   /// </summary>
   public class TRecoveryFormsParam
   {
      private string fName_;
      private System.Windows.Forms.Form form;
      public TRecoveryFormsParam(TATSList atsList, System.Windows.Forms.Form form) 
      {
         fName_=atsList.options.startDir+@"\cfg\";
         fName_+=form.Name;
         this.form=form;
      }
		public void SaveParam()
		{
			try
			{
				StreamWriter sw=new StreamWriter(fName_);
				sw.WriteLine(form.WindowState);
				sw.WriteLine(form.Top);
				sw.WriteLine( form.Left);
				sw.WriteLine( form.Width);
				sw.WriteLine(form.Height);
				sw.Close();
			}
			catch(Exception e)
			{
				MessageBox.Show(e.ToString());
			}
		}
      public void LoadParam()
      {
         try
         {
            StreamReader sr=new StreamReader(fName_);
            string s;
            s=sr.ReadLine();
            if (s=="Normal")
            {
               form.WindowState=FormWindowState.Normal;
            }
            if (s=="Maximized")
            {
               form.WindowState=FormWindowState.Maximized;
            }
            if (s=="Minimized")
            {
               form.WindowState=FormWindowState.Minimized;
            }
            // Values are parsed as 16-bit integers in the order they were written; a bad or
            // out-of-range line throws, leaving the values already applied in place.
            form.Top=Convert.ToInt16(sr.ReadLine());
            form.Left=Convert.ToInt16(sr.ReadLine());
            form.Width=Convert.ToInt16(sr.ReadLine());
            form.Height=Convert.ToInt16(sr.ReadLine());
            sr.Close();
         }
         catch (Exception e)
         {
            // A missing file, as on a form's first opening, is recognized by its exception message
            // and not reported; any other error is shown.
            if (e.Message.IndexOf("Could not find file")==-1)
            {
               MessageBox.Show(e.Message);
            }
         }
      }
   }
}
