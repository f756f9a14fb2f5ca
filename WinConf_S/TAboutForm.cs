/*
 * Shows the about dialog. The constructor checks whether the product name contains "MP" and picks
 * heading strings. Otherwise it hides the feedback label and link and shortens the window. It
 * buffers the description lines in aboutText, and the Load handler later puts them into the rich
 * text box.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
namespace WinConf_S
{
	public class TAboutForm : Form
	{
		private System.Windows.Forms.Label VerPO_label;
		private System.Windows.Forms.Button Close_button;
		private System.Windows.Forms.LinkLabel linkLabel1;
		private System.Windows.Forms.RichTextBox richTextBox1;
		private System.Windows.Forms.Label label1;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Filled by the constructor and read once in TAboutForm_Load, after the controls exist.
		/// </summary>
		private Types.TStringList aboutText = new Types.TStringList();
		 
		public TAboutForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			string sz1, sz2, sz3;
			// True when the product name contains "MP". This selects the multi-model text and
			// keeps the feedback controls visible.
			bool multiply = (Application.ProductName.IndexOf("MP")!=-1);
			if (multiply)
			{
				sz1 = "PELBENIX MP11/MP35";
				sz2 = "MP11:";
				sz3 = "MP35:";
			}
			else
			{
				sz1 = "KCC TC";
				sz2 = "";
				sz3 = "";
				label1.Hide();
				linkLabel1.Hide();
//Shrink form window
				this.Height -= 30;
			}
//Get info
		aboutText.Clear();
		aboutText.Add("Данная программа предназначена");
		aboutText.Add("для программирования мини-АТС "+sz1);
		aboutText.Add("");
		aboutText.Add("Поддерживаются следующие конфигурации(СЛ,АЛ,СТА):");
				// Extra blank separators are added only in the multi-model case. In the other case
				// sz2 and sz3 are empty, so adding them already gives blank lines.
				if (multiply) aboutText.Add("");
		aboutText.Add(sz2);
		aboutText.Add("1х4x2");
		aboutText.Add("1х6x2");
		aboutText.Add("1х7x2");
		aboutText.Add("2х6x2");
				if (multiply) aboutText.Add("");
		aboutText.Add(sz3);
		aboutText.Add("2x8x2");
		aboutText.Add("4x10x2");
		aboutText.Add("3x9x2");
		aboutText.Add("3x13x2");
		aboutText.Add("4x13x2");
		aboutText.Add("+ платы расширения 1х7, 2х6, 4х12");
				if (multiply) aboutText.Add("");
		aboutText.Add("MP308");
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

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TAboutForm));
			this.VerPO_label = new System.Windows.Forms.Label();
			this.Close_button = new System.Windows.Forms.Button();
			this.linkLabel1 = new System.Windows.Forms.LinkLabel();
			this.richTextBox1 = new System.Windows.Forms.RichTextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// VerPO_label
			// 
			this.VerPO_label.Location = new System.Drawing.Point(18, 8);
			this.VerPO_label.Name = "VerPO_label";
			this.VerPO_label.Size = new System.Drawing.Size(224, 16);
			this.VerPO_label.TabIndex = 1;
			this.VerPO_label.Text = "label1";
			// 
			// Close_button
			// 
			this.Close_button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.Close_button.Location = new System.Drawing.Point(257, 363);
			this.Close_button.Name = "Close_button";
			this.Close_button.Size = new System.Drawing.Size(96, 27);
			this.Close_button.TabIndex = 2;
			this.Close_button.Text = "Закрыть";
			this.Close_button.Click += new System.EventHandler(this.Close_button_Click);
			// 
			// linkLabel1
			// 
			this.linkLabel1.AccessibleName = "";
			this.linkLabel1.Location = new System.Drawing.Point(232, 336);
			this.linkLabel1.Name = "linkLabel1";
			this.linkLabel1.Size = new System.Drawing.Size(100, 13);
			this.linkLabel1.TabIndex = 3;
			this.linkLabel1.TabStop = true;
			this.linkLabel1.Text = "sc@vendor.example";
			this.linkLabel1.Click += new System.EventHandler(this.linkLabel1_Click);
			this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
			// 
			// richTextBox1
			// 
			this.richTextBox1.BackColor = System.Drawing.SystemColors.Control;
			this.richTextBox1.Location = new System.Drawing.Point(16, 32);
			this.richTextBox1.Name = "richTextBox1";
			this.richTextBox1.Size = new System.Drawing.Size(336, 272);
			this.richTextBox1.TabIndex = 4;
			this.richTextBox1.Text = "";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 320);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(216, 40);
			this.label1.TabIndex = 5;
			this.label1.Text = "Сообщения об ошибках и пожелания  отправляйте на адрес: ";
			// 
			// TAboutForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(367, 399);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.richTextBox1);
			this.Controls.Add(this.linkLabel1);
			this.Controls.Add(this.Close_button);
			this.Controls.Add(this.VerPO_label);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TAboutForm";
			this.Text = "О программе";
			this.Load += new System.EventHandler(this.TAboutForm_Load);
			this.ResumeLayout(false);

		}

		private void TAboutForm_Load(object sender, System.EventArgs e)
		{
			VerPO_label.Text = Application.ProductName+ " версия "+ Application.ProductVersion.Substring(0,Application.ProductVersion.LastIndexOf("."));
			richTextBox1.Lines = aboutText.GetRange();
		}

		private void Close_button_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
		}

		private void linkLabel1_Click(object sender, System.EventArgs e)
		{
			// Hands a mailto URI to the shell, which opens the default mail program addressed to
			// the mailbox the link shows.
			System.Diagnostics.Process.Start ("mailto:sc@vendor.example");
		}

		private void richTextBox1_TextChanged(object sender, System.EventArgs e)
		{
		
		}
	}
}
