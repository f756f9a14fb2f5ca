/*
 * Dialog with a step label, a progress bar and a Cancel button. The caller must set atsList before
 * Cancel is clicked, because the button only raises atsList.stopReading and never closes the form
 * itself.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace WinConf_S
{
	/// <summary>
	/// Окно хода сброса АТС в заводские установки.
	/// </summary>
	public class InitForm : System.Windows.Forms.Form
	{
		public System.Windows.Forms.ProgressBar Bar;
		public System.Windows.Forms.Label State;
		private System.Windows.Forms.Button cancelButton;
		public TATSList atsList;

		public InitForm()
		{
			InitializeComponent();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.Bar = new System.Windows.Forms.ProgressBar();
			this.State = new System.Windows.Forms.Label();
			this.cancelButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// State
			// 
			this.State.Location = new System.Drawing.Point(8, 8);
			this.State.Name = "State";
			this.State.Size = new System.Drawing.Size(344, 20);
			this.State.TabIndex = 0;
			this.State.TextChanged += new System.EventHandler(this.State_TextChanged);
			// 
			// Bar
			// 
			this.Bar.Location = new System.Drawing.Point(8, 32);
			this.Bar.Name = "Bar";
			this.Bar.Size = new System.Drawing.Size(344, 20);
			this.Bar.TabIndex = 1;
			// 
			// cancelButton
			// 
			this.cancelButton.Location = new System.Drawing.Point(264, 60);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(88, 23);
			this.cancelButton.TabIndex = 2;
			this.cancelButton.Text = "Отмена";
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// InitForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(360, 90);
			this.ControlBox = false;
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.Bar);
			this.Controls.Add(this.State);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "InitForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Сброс АТС в заводские установки";
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Сброс идет в потоке окна: шаг показывается сразу
		/// </summary>
		private void State_TextChanged(object sender, System.EventArgs e)
		{
			// Refresh paints the label at once rather than waiting for the message loop.
			State.Refresh();
		}

		private void cancelButton_Click(object sender, System.EventArgs e)
		{
			atsList.stopReading = true;
		}
	}
}
