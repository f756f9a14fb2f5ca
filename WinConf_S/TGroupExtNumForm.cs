/*
 * A dialog edits the 20-entry group address book of one group, with the 20-entry global book shown
 * beside it for reference only. Load decodes the stored strings from atsList.currentATSData into
 * listView1 and listView2. A double-click or Enter places a hidden editor over the clicked cell,
 * and Enter in the number editor updates the row and marks continuation rows. okButton_Click
 * writes the names and the numbers back. The device program version in status.prgVer picks between
 * the plain format and a format that prefixes a direction digit and splits long numbers across
 * consecutive 16-character slots.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace WinConf_S
{
	/// <summary>
	/// Summary description for TGroupExtNumForm.
	/// </summary>
	public class TGroupExtNumForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Must be set before the form loads, because every handler reads and writes
		/// atsList.currentATSData.
		/// </summary>
		public TATSList atsList;
		/// <summary>
		/// Zero-based group index set by the caller; the title shows it as GrNum + 10, and the
		/// names of group GrNum use slots GrNum*20 to GrNum*20+19.
		/// </summary>
		public int GrNum;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.ComboBox DirComboBox;
		private System.Windows.Forms.TextBox extNumTextBox;
		private System.Windows.Forms.TextBox nameTextBox;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.ListView listView2;
		private System.Windows.Forms.ColumnHeader columnHeader5;
		private System.Windows.Forms.ColumnHeader columnHeader6;
		private System.Windows.Forms.ColumnHeader columnHeader7;
		private System.Windows.Forms.ColumnHeader columnHeader8;
		/// <summary>
		/// Last mouse X inside listView1; listView1_DoubleClick compares it with the cumulative
		/// column widths to decide which cell to edit.
		/// </summary>
		private int X;
		private System.ComponentModel.Container components;

		public TGroupExtNumForm()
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
			this.panel1 = new System.Windows.Forms.Panel();
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.listView1 = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.extNumTextBox = new System.Windows.Forms.TextBox();
			this.DirComboBox = new System.Windows.Forms.ComboBox();
			this.nameTextBox = new System.Windows.Forms.TextBox();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.listView2 = new System.Windows.Forms.ListView();
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.okButton);
			this.panel1.Controls.Add(this.cancelButton);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 303);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(840, 30);
			this.panel1.TabIndex = 4;
			// 
			// okButton
			// 
			this.okButton.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.okButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.okButton.Location = new System.Drawing.Point(752, 4);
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
			// listView1
			// 
			this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						this.columnHeader1,
																						this.columnHeader2,
																						this.columnHeader3,
																						this.columnHeader4});
			this.listView1.Dock = System.Windows.Forms.DockStyle.Left;
			this.listView1.FullRowSelect = true;
			this.listView1.GridLines = true;
			this.listView1.Location = new System.Drawing.Point(0, 0);
			this.listView1.MultiSelect = false;
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(408, 303);
			this.listView1.TabIndex = 5;
			this.listView1.View = System.Windows.Forms.View.Details;
			this.listView1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.listView1_KeyPress);
			this.listView1.DoubleClick += new System.EventHandler(this.listView1_DoubleClick);
			this.listView1.Leave += new System.EventHandler(this.listView1_Leave);
			this.listView1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseMove);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "№ з/п";
			this.columnHeader1.Width = 40;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "Dir";
			this.columnHeader2.Width = 40;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "Номер";
			this.columnHeader3.Width = 160;
			// 
			// columnHeader4
			// 
			this.columnHeader4.Text = "Комментарий";
			this.columnHeader4.Width = 160;
			// 
			// extNumTextBox
			// 
			this.extNumTextBox.Location = new System.Drawing.Point(88, 128);
			this.extNumTextBox.Name = "extNumTextBox";
			this.extNumTextBox.Size = new System.Drawing.Size(144, 20);
			this.extNumTextBox.TabIndex = 6;
			this.extNumTextBox.Text = "";
			this.extNumTextBox.Visible = false;
			this.extNumTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.extNumTextBox_KeyPress);
			// 
			// DirComboBox
			// 
			this.DirComboBox.Items.AddRange(new object[] {
															 "01",
															 "02",
															 "03",
															 "04",
															 "05",
															 "9"});
			this.DirComboBox.Location = new System.Drawing.Point(40, 128);
			this.DirComboBox.Name = "DirComboBox";
			this.DirComboBox.Size = new System.Drawing.Size(40, 21);
			this.DirComboBox.TabIndex = 7;
			this.DirComboBox.Visible = false;
			this.DirComboBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DirComboBox_KeyPress);
			this.DirComboBox.SelectedIndexChanged += new System.EventHandler(this.DirComboBox_SelectedIndexChanged);
			this.DirComboBox.Leave += new System.EventHandler(this.DirComboBox_Leave);
			// 
			// nameTextBox
			// 
			this.nameTextBox.Location = new System.Drawing.Point(256, 128);
			this.nameTextBox.Name = "nameTextBox";
			this.nameTextBox.TabIndex = 8;
			this.nameTextBox.Text = "";
			this.nameTextBox.Visible = false;
			this.nameTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.nameTextBox_KeyPress);
			this.nameTextBox.Leave += new System.EventHandler(this.nameTextBox_Leave);
			// 
			// splitter1
			// 
			this.splitter1.Location = new System.Drawing.Point(408, 0);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(10, 303);
			this.splitter1.TabIndex = 9;
			this.splitter1.TabStop = false;
			// 
			// listView2
			// 
			this.listView2.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						this.columnHeader5,
																						this.columnHeader6,
																						this.columnHeader7,
																						this.columnHeader8});
			this.listView2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listView2.FullRowSelect = true;
			this.listView2.GridLines = true;
			this.listView2.Location = new System.Drawing.Point(418, 0);
			this.listView2.MultiSelect = false;
			this.listView2.Name = "listView2";
			this.listView2.Size = new System.Drawing.Size(422, 303);
			this.listView2.TabIndex = 10;
			this.listView2.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader5
			// 
			this.columnHeader5.Text = "№ з/п";
			this.columnHeader5.Width = 40;
			// 
			// columnHeader6
			// 
			this.columnHeader6.Text = "Dir";
			this.columnHeader6.Width = 40;
			// 
			// columnHeader7
			// 
			this.columnHeader7.Text = "Номер в общей записной книжке";
			this.columnHeader7.Width = 190;
			// 
			// columnHeader8
			// 
			this.columnHeader8.Text = "Комментарий";
			this.columnHeader8.Width = 140;
			// 
			// TGroupExtNumForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(840, 333);
			this.Controls.Add(this.listView2);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.nameTextBox);
			this.Controls.Add(this.DirComboBox);
			this.Controls.Add(this.extNumTextBox);
			this.Controls.Add(this.listView1);
			this.Controls.Add(this.panel1);
			this.Name = "TGroupExtNumForm";
			this.Text = "TGroupExtNumForm";
			this.Load += new System.EventHandler(this.TGroupExtNumForm_Load);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Builds both lists from the stored data, and while decoding it sets long_num flags in the
		/// shared data for slots that continue a long number.
		/// </summary>
		private void TGroupExtNumForm_Load(object sender, System.EventArgs e)
		{
			bool long_bool;
			int i;

			this.Text = "Записная книжка группы №"   + (GrNum + 10).ToString() + 
				" (" + atsList.currentATSData.fileOfNames.GetName(FilesOfNames.Group,GrNum) + ")";

			this.listView1.Items.Clear();
			string[] ListStr = {"","","",""};
			string[] numArr;

			numArr = atsList.currentATSData.status.prgVer.Split(',');

			bool isOldConfigFile;
			// prgVer is read as "major,minor" in decimal. The old format applies below 30,8:
			// "30,7" gives true, while "30,8" and "31,0" give false.
			isOldConfigFile =(Convert.ToInt32(numArr[0],10) <= 30 ?
				((Convert.ToInt32(numArr[0],10) == 30 ? Convert.ToInt32(numArr[1],10) < 8 : true)) :
				false);

			for (i = 0; i < 20; i++)
			{
				long_bool = false;
				// Row labels run from "070" to "089".
				ListStr[0] = "0" + Convert.ToString(i+70);
				// Each group owns 20 consecutive name slots, so GrNum 2 at row 5 reads slot 45.
				ListStr[3] = atsList.currentATSData.fileOfNames.GetName(FilesOfNames.GroupExtNum,GrNum*20 + i);

				if (isOldConfigFile)
				{
					// In the old format there is no direction digit, so the direction column
					// always shows "9" and the whole string is the number.
					ListStr[1] = "9";
					ListStr[2] = atsList.currentATSData.groupExtNum.userExtNumArr[GrNum, i];
				}
				else
				{
					long_bool = atsList.currentATSData.groupExtNum.long_num[GrNum, i];
					string tmp_s = atsList.currentATSData.groupExtNum.userExtNumArr[GrNum, i];

					// Continuation rows, empty slots and null slots show blank cells; long_bool
					// also turns the row red below.
					if (tmp_s == null || tmp_s == "" || long_bool)
					{
						ListStr[1] = "";
						ListStr[2] = "";
					}
					else
					{
						int tmp_i;

						// The first character is the direction digit: 1 to 5 display as "01" to
						// "05", and any other digit displays as "9".
						tmp_i = Convert.ToInt32(tmp_s.Substring(0, 1));
						switch (tmp_i)
						{
							case 1: ListStr[1] = "01"; break;
							case 2: ListStr[1] = "02"; break;
							case 3: ListStr[1] = "03"; break;
							case 4: ListStr[1] = "04"; break;
							case 5: ListStr[1] = "05"; break;
							default: ListStr[1] = "9"; break;
						}

						// A slot of 16 or more characters continues into the next slot, except in
						// the last row, which cannot continue.
						if (tmp_s.Length < 16 || i == 19)
						{
							ListStr[2] = tmp_s.Substring(1, tmp_s.Length - 1);
						}
						else
						{
							// The following slots are appended while each one is full. If slot 3
							// and slot 4 hold 16 characters and slot 5 holds 4, row 3 shows 35
							// digits, and rows 4 and 5 get long_num, so their own passes show them
							// blank and red.
							int k = i;

							do
							{
								k++;
								atsList.currentATSData.groupExtNum.long_num[GrNum, k] = true;
								tmp_s += atsList.currentATSData.groupExtNum.userExtNumArr[GrNum, k];
							}
							while (k < 19 && atsList.currentATSData.groupExtNum.userExtNumArr[GrNum, k].Length >= 16);

							ListStr[2] = tmp_s.Substring(1, tmp_s.Length - 1);
						}
					}
				}
				
				System.Windows.Forms.ListViewItem lvi = new System.Windows.Forms.ListViewItem(ListStr);
				if (long_bool) lvi.ForeColor = System.Drawing.Color.Red;
				this.listView1.Items.Add(lvi);
			}


			// The global book is decoded the same way, but here its loop is not limited at row 19.
			this.listView2.Items.Clear();

			for (i = 0; i < 20; i++)
			{
				long_bool = false;
				ListStr[0] = "0" + Convert.ToString(i+70);
				ListStr[3] = atsList.currentATSData.fileOfNames.GetName(FilesOfNames.GlobalExtNum, i);

				if (isOldConfigFile)
				{
					ListStr[1] = "9";
					ListStr[2] = atsList.currentATSData.globExtNum.userExtNumArr[i];
				}
				else
				{
					long_bool = atsList.currentATSData.globExtNum.long_num[i];
					string tmp_s = atsList.currentATSData.globExtNum.userExtNumArr[i];

					if (tmp_s == null || tmp_s == "" || long_bool)
					{
						ListStr[1] = "";
						ListStr[2] = "";
					}
					else
					{
						int tmp_i;

						tmp_i = Convert.ToInt32(tmp_s.Substring(0, 1));
						switch (tmp_i)
						{
							case 1: ListStr[1] = "01"; break;
							case 2: ListStr[1] = "02"; break;
							case 3: ListStr[1] = "03"; break;
							case 4: ListStr[1] = "04"; break;
							case 5: ListStr[1] = "05"; break;
							default: ListStr[1] = "9"; break;
						}

						if (tmp_s.Length < 16)
						{
							ListStr[2] = tmp_s.Substring(1, tmp_s.Length - 1);
						}
						else
						{
							int k = i;

							do
							{
								k++;
								atsList.currentATSData.globExtNum.long_num[k]= true;
								tmp_s +=atsList.currentATSData.globExtNum.userExtNumArr[k];
							}
							while (atsList.currentATSData.globExtNum.userExtNumArr[k].Length >= 16);

							ListStr[2] = tmp_s.Substring(1, tmp_s.Length - 1);
						}
					}
				}
				
				System.Windows.Forms.ListViewItem lvi = new System.Windows.Forms.ListViewItem(ListStr);
				if (long_bool) lvi.ForeColor = System.Drawing.Color.Red;
				this.listView2.Items.Add(lvi);
			}


		} // end of TGroupExtNumForm_Load

		private void cancelButton_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Edits are limited by column: direction only on non-red rows with program 30,8 or later,
		/// number only on non-red rows, and comment on any row. The strict comparisons mean a click
		/// exactly on a column border, or in the first column, opens nothing.
		/// </summary>
		private void listView1_DoubleClick(object sender, System.EventArgs e)
		{
			// The top item's bounds give only the row height used to size the editors.
			Rectangle r = listView1.TopItem.GetBounds(ItemBoundsPortion.Entire);

			if (listView1.SelectedItems.Count == 1)
			{
				string[] numArr;

				if (X > listView1.Columns[0].Width &
					X < (listView1.Columns[0].Width + listView1.Columns[1].Width))
				{
					numArr = atsList.currentATSData.status.prgVer.Split(',');

					if (!listView1.SelectedItems[0].ForeColor.Equals(Color.Red) &&
						(Convert.ToInt32(numArr[0],10) > 30 || (Convert.ToInt32(numArr[0],10) == 30 && Convert.ToInt32(numArr[1],10) >= 8)))
					{
						DirComboBox.Width = listView1.Columns[1].Width;
						DirComboBox.Height = r.Height+3;

						Rectangle r1 = listView1.SelectedItems[0].GetBounds(ItemBoundsPortion.Entire);
						int top;
						top = r1.Top;

						DirComboBox.Location = new System.Drawing.Point(listView1.Columns[0].Width+3,  top);

						string s;

						s = listView1.SelectedItems[0].SubItems[1].Text;
						// Setting SelectedIndex can raise DirComboBox_SelectedIndexChanged, which
						// hides the box, so Visible is set again afterwards.
						if (s == "01") DirComboBox.SelectedIndex = 0;
						else if (s == "02") DirComboBox.SelectedIndex = 1;
						else if (s == "03") DirComboBox.SelectedIndex = 2;
						else if (s == "04") DirComboBox.SelectedIndex = 3;
						else if (s == "05") DirComboBox.SelectedIndex = 4;
						else DirComboBox.SelectedIndex = 5;

						DirComboBox.Visible = true;
						DirComboBox.Select();
						DirComboBox.Show();
						DirComboBox.Focus();
						this.Refresh();
					}
				}
				else if (X > (listView1.Columns[0].Width + listView1.Columns[1].Width) &
					X < (listView1.Columns[0].Width + listView1.Columns[1].Width +  listView1.Columns[2].Width))
				{
					if (!listView1.SelectedItems[0].ForeColor.Equals(Color.Red))
					{
						extNumTextBox.Width = listView1.Columns[2].Width;
						extNumTextBox.Height = r.Height+3;

						Rectangle r1 = listView1.SelectedItems[0].GetBounds(ItemBoundsPortion.Entire);
						int top;
						top = r1.Top;

						extNumTextBox.Location = new System.Drawing.Point(listView1.Columns[0].Width + listView1.Columns[1].Width + 3, top);
						extNumTextBox.Visible = true;

						numArr = atsList.currentATSData.status.prgVer.Split(',');
						if (Convert.ToInt32(numArr[0],10) > 30 || (Convert.ToInt32(numArr[0],10) == 30 && Convert.ToInt32(numArr[1],10) >= 8))
						{
							// In the new format one number may span up to 30 slots of 16
							// characters, so the limit is 480. The old format keeps a single slot.
							extNumTextBox.MaxLength = 16 * 30;
						}
						else
						{
							extNumTextBox.MaxLength = 16;
						}

						// Select() moves focus off listView1, whose Leave handler clears and hides
						// extNumTextBox. The text and Show() therefore come after it.
						extNumTextBox.Select();
						extNumTextBox.Text = listView1.SelectedItems[0].SubItems[2].Text;
						extNumTextBox.Show();
						extNumTextBox.Focus();
						this.Refresh();
					}
				}
				else if (X > (listView1.Columns[0].Width+listView1.Columns[1].Width+listView1.Columns[2].Width))
				{
					nameTextBox.Width = listView1.Columns[3].Width;
					
					Rectangle r1 = listView1.SelectedItems[0].GetBounds(ItemBoundsPortion.Entire);
					int top;
					top = r1.Top;

					nameTextBox.Location = new System.Drawing.Point(listView1.Columns[0].Width + listView1.Columns[1].Width + 
						listView1.Columns[2].Width + 3,  top);
					nameTextBox.Height = r.Height+3;
					nameTextBox.Visible = true;
					nameTextBox.Text = listView1.SelectedItems[0].SubItems[3].Text;
					nameTextBox.Select();
					nameTextBox.Show();
					nameTextBox.Focus();
					this.Refresh();
				}
			}
		} // end of listView1_DoubleClick

		private void listView1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Kept for the column hit test in listView1_DoubleClick.
			X = e.X;
		}

		private void DirComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The chosen direction goes only into the displayed row; the stored data changes when
			// okButton_Click runs.
			listView1.SelectedItems[0].SubItems[1].Text = DirComboBox.Text;

			DirComboBox.Hide();
			listView1.Focus();
		}

		private void DirComboBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (Convert.ToInt16(e.KeyChar) == 27)
			{
				DirComboBox.Hide();
			}
		}

		private void DirComboBox_Leave(object sender, System.EventArgs e)
		{
			DirComboBox.Hide();
		}

		private void extNumTextBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// The filter allows digits, Backspace, Escape, '.', '*', '#' and the letters P, A and
			// T in either case. Setting Handled only stops the character from being inserted, so
			// Enter, which the filter blocks, is still handled below.
			if (!char.IsNumber(e.KeyChar)
				&& ((Convert.ToInt16(e.KeyChar)) != 8) 
				&& ((Convert.ToInt16(e.KeyChar)) != 27) 
				&& ((Convert.ToInt16(e.KeyChar)) != 46)
				&& ((Convert.ToInt16(e.KeyChar)) != 42)
				&& ((Convert.ToInt16(e.KeyChar)) != 35)
				&& ((Convert.ToInt16(e.KeyChar)) != 80) 
				&& ((Convert.ToInt16(e.KeyChar)) != 112) 
				&& ((Convert.ToInt16(e.KeyChar)) != 65) 
				&& ((Convert.ToInt16(e.KeyChar)) != 97) 
				&& ((Convert.ToInt16(e.KeyChar)) != 84) 
				&& ((Convert.ToInt16(e.KeyChar)) != 116))
			{
				e.Handled = true;
			}
			
			if (Convert.ToInt16(e.KeyChar) == 27)
			{
				extNumTextBox.Hide();
				extNumTextBox.Text = "";
				listView1.Focus();
			}

			if (Convert.ToInt16(e.KeyChar) == 13)
			{
				int i;

				// The displayed number changes at once, but the long_num flags below also change
				// the shared data before OK or Cancel.
				listView1.SelectedItems[0].SubItems[2].Text = extNumTextBox.Text;

				if (Convert.ToInt32(
					atsList.currentATSData.status.prgVer.Split(',')[0],10) > 30 ||
					(Convert.ToInt32(atsList.currentATSData.status.prgVer.Split(',')[0],10) == 30 && 
					Convert.ToInt32(atsList.currentATSData.status.prgVer.Split(',')[1],10) >= 8))
				{
					int start_index;
					int len;
					string tmp_s;
					bool truncated = false;
					start_index = listView1.SelectedIndices[0];
					i = start_index;

					// Stripping zeros turns "01" to "05" into one digit and leaves "9" as it is. A
					// number with no direction gets "9", and a direction with no number becomes
					// empty.
					tmp_s = listView1.SelectedItems[0].SubItems[1].Text.Replace("0","");
					if (tmp_s == "" & listView1.SelectedItems[0].SubItems[2].Text.Length != 0)
					{
						tmp_s = "9";
						listView1.SelectedItems[0].SubItems[1].Text = "9";
					}
					tmp_s += listView1.SelectedItems[0].SubItems[2].Text;

					if (tmp_s.Length == 1)
					{
						tmp_s = "";
						listView1.SelectedItems[0].SubItems[1].Text = "";
					}

					// The rows that continued this entry's old value are released first, so a
					// shorter new number frees them.
					while (i < 19 && atsList.currentATSData.groupExtNum.long_num[GrNum,i + 1])
					{
						atsList.currentATSData.groupExtNum.long_num[GrNum, i + 1] = false;
						listView1.Items[i + 1].ForeColor = System.Drawing.Color.Black;
						i++;
					}

					if (tmp_s.Length != 0)
					{
						len = 0;
						// Each full 16-character chunk claims the next row as a red, blank
						// continuation row. A 35-character value claims two rows, and a value of
						// exactly 16 claims one row with an empty remainder, which matches the
						// 16/16/3 split done in okButton_Click.
						while(tmp_s.Length >= 16)
						{
							len++;
							// Beyond row 19 the number is cut to 16*len-1 digits, because the
							// direction digit takes one character of the first slot. Starting at
							// row 18 with 40 characters, the number keeps 31 digits, filling two
							// slots.
							if((start_index = start_index + 1) > 19)
							{
								listView1.SelectedItems[0].SubItems[2].Text = 
									listView1.SelectedItems[0].SubItems[2].Text.Substring(0,16 * len - 1);
								MessageBox.Show("Введенный номер превышал размеры записной книжки и был обрезан","Внимание!",
									MessageBoxButtons.OK,MessageBoxIcon.Warning);
								truncated = true;
								break;
							}
							atsList.currentATSData.groupExtNum.long_num[GrNum, start_index] = true;
							listView1.Items[start_index].ForeColor = System.Drawing.Color.Red;
							listView1.Items[start_index].SubItems[1].Text = "";
							listView1.Items[start_index].SubItems[2].Text = "";
							tmp_s = tmp_s.Substring(16);
						}
					}

					if (!truncated)
					{
						while( start_index < 19 && atsList.currentATSData.groupExtNum.long_num[GrNum, start_index + 1] )
						{
							atsList.currentATSData.groupExtNum.long_num[GrNum, start_index + 1] = false;
							listView1.Items[start_index + 1].ForeColor = System.Drawing.Color.Black;
							listView1.Items[start_index + 1].SubItems[1].Text = "";
							listView1.Items[start_index + 1].SubItems[2].Text = "";
							start_index++;
						}
					}
				}

				extNumTextBox.Clear();
				extNumTextBox.Hide();
				listView1.Focus();

				
			}
		}

		private void listView1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (Convert.ToInt16(e.KeyChar) == 27)
			{
				nameTextBox.Text = "";
				nameTextBox.Hide();
				extNumTextBox.Text = "";
				extNumTextBox.Hide();
				DirComboBox.Hide();
			}
		
			if (listView1.SelectedItems.Count == 1)
			if (Convert.ToInt16(e.KeyChar) == 13)
			{
				// A fake X in the middle of the number column makes Enter open the number editor.
				X = listView1.Columns[0].Width+listView1.Columns[1].Width + 5;
				listView1_DoubleClick(sender, e);
			}
		}

		private void listView1_Leave(object sender, System.EventArgs e)
		{
			extNumTextBox.Text = "";
			extNumTextBox.Hide();
		}

		private void okButton_Click(object sender, System.EventArgs e)
		{
			// Comments are saved for all 20 rows to slots GrNum*20 to GrNum*20+19.
			for (int n = 0; n < 20; n++)
				atsList.currentATSData.fileOfNames.SetName(FilesOfNames.GroupExtNum, listView1.Items[n].SubItems[3].Text, GrNum*20 + n);
			if(Convert.ToInt32(atsList.currentATSData.status.prgVer.Split(',')[0],10) > 30 ||
				(Convert.ToInt32(atsList.currentATSData.status.prgVer.Split(',')[0],10) == 30 &&
				Convert.ToInt32(atsList.currentATSData.status.prgVer.Split(',')[1],10) >= 8))
			{
				int i;
				string tmp_s;

				for (i = 0; i < 20; i++)
				{
					tmp_s = listView1.Items[i].SubItems[1].Text.Replace("0","");

					if (tmp_s == "" && listView1.Items[i].SubItems[2].Text.Length != 0)
						tmp_s = "9";
					
					tmp_s += listView1.Items[i].SubItems[2].Text;

					if (tmp_s.Length == 1)
						tmp_s = "";

					// Full 16-character chunks fill successive slots and advance i past the
					// continuation rows; row 19 takes whatever remains, whatever its length.
					// Starting at row 3, 35 characters fill rows 3 and 4 with 16 each and row 5
					// with 3, and the for loop resumes at row 6.
					while (true)
					{
						if (tmp_s.Length >= 16 && i < 19)
						{
							atsList.currentATSData.groupExtNum.userExtNumArr[GrNum, i] = tmp_s.Substring(0, 16);
							tmp_s = tmp_s.Substring(16);
							i++;
						}
						else
						{
							atsList.currentATSData.groupExtNum.userExtNumArr[GrNum, i] = tmp_s;
							break;
						}
					}
				}
			}
			else
			{
				int i;

				// In the old format only the number column is stored, and the direction column is
				// ignored.
				for (i = 0; i < 20; i++)
					atsList.currentATSData.groupExtNum.userExtNumArr[GrNum, i] = listView1.Items[i].SubItems[2].Text;
			}
			
			this.Close();
		}

		private void nameTextBox_Leave(object sender, System.EventArgs e)
		{
			// This also runs when an Enter in nameTextBox_KeyPress moves focus back to listView1,
			// so that is what hides the comment editor.
			this.nameTextBox.Text = "";
			nameTextBox.Hide();
		}

		private void nameTextBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (Convert.ToInt16(e.KeyChar) == 27)
			{
				extNumTextBox.Hide();
				extNumTextBox.Text = "";
				listView1.Focus();
			}
		
			if (Convert.ToInt16(e.KeyChar) == 13)
			{
				// The comment is written only into the displayed row; okButton_Click copies it
				// into the name slots.
				listView1.SelectedItems[0].SubItems[3].Text = nameTextBox.Text;
				extNumTextBox.Hide();
				extNumTextBox.Text = "";
				listView1.Focus();
			}
		}
	}
}
