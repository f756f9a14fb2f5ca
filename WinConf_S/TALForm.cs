/*
 * Edits the settings of one subscriber line (АЛ) in the currently loaded exchange data. The caller
 * sets atsList, alNum and LV before showing the form. TALForm_Load then copies that line's record
 * from atsList.currentATSData.al.userStructArr[alNum] into three-state checkboxes, combo boxes and
 * text boxes, and shows the parent group's values beside them in disabled checkboxes and labels.
 * An indeterminate checkbox means "as in the group": it is stored as the matching _Switch flag set
 * to true, and for the trigger and trunk boxes the ON/OFF flag is stored as false. okButton_Click
 * writes every control back into the same record, updates the name file and the selected ListView
 * row, then closes; cancelButton_Click closes without writing.
 */
using System;
using System.Windows.Forms;

namespace WinConf_S {
    /// <summary>
    /// Dialog for one line's settings; all data access goes through the public fields set by the
    /// caller, so the form holds no copy of the record between Load and OK.
    /// </summary>
    public class TALForm : System.Windows.Forms.Form {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only builds the controls; no data is read until the Load event, so atsList, alNum and LV
        /// must be assigned between construction and Show or ShowDialog.
        /// </summary>
        public TALForm() {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            // Owned components are released only on an explicit Dispose (disposing true), not from
            // the finalizer path, where managed objects may already be gone.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TALForm));
            this.panel1 = new System.Windows.Forms.Panel();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.grDirectCallLabel = new System.Windows.Forms.Label();
            this.grGGSLabel = new System.Windows.Forms.Label();
            this.grPriorityLabel = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.groupComboBox = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.directCallTextBox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.ggsComboBox = new System.Windows.Forms.ComboBox();
            this.priorityLabel = new System.Windows.Forms.Label();
            this.priorityComboBox = new System.Windows.Forms.ComboBox();
            this.triggerGroupBox = new System.Windows.Forms.GroupBox();
            this.grMBAdapter_ONCheckBox = new System.Windows.Forms.CheckBox();
            this.mBAdapter_ONCheckBox = new System.Windows.Forms.CheckBox();
            this.grBlackBook_ON = new System.Windows.Forms.CheckBox();
            this.grSect5White_ONCheckBox = new System.Windows.Forms.CheckBox();
            this.grSect4White_ONCheckBox = new System.Windows.Forms.CheckBox();
            this.grSect3White_ONCheckBox = new System.Windows.Forms.CheckBox();
            this.grSect2White_ONCheckBox = new System.Windows.Forms.CheckBox();
            this.grSect1White_ONCheckBox = new System.Windows.Forms.CheckBox();
            this.grRusSTA_ONCheckBox = new System.Windows.Forms.CheckBox();
            this.grFaxRegime_ONCheckBox = new System.Windows.Forms.CheckBox();
            this.grAutoDialer_OFFCheckBox = new System.Windows.Forms.CheckBox();
            this.grMNOutput_OFFCheckBox = new System.Windows.Forms.CheckBox();
            this.grMGOutput_OFFCheckBox = new System.Windows.Forms.CheckBox();
            this.grSLOutput_OFFCheckBox = new System.Windows.Forms.CheckBox();
            this.grAllGGSUse_ONCheckBox = new System.Windows.Forms.CheckBox();
            this.grInterceptVoidCall_OFFCheckBox = new System.Windows.Forms.CheckBox();
            this.grUsePipeOfOrder_OFFCheckBox = new System.Windows.Forms.CheckBox();
            this.grNonWorry_ONCheckBox = new System.Windows.Forms.CheckBox();
            this.grGGSUse_OFFCheckBox = new System.Windows.Forms.CheckBox();
            this.grRedirect_OFFCheckBox = new System.Windows.Forms.CheckBox();
            this.grRequiresCallSignal_OFFCheckBox = new System.Windows.Forms.CheckBox();
            this.grDTMF_ONCheckBox = new System.Windows.Forms.CheckBox();
            this.grSecondJoining_OFFCheckBox = new System.Windows.Forms.CheckBox();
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
            this.dfALBox = new System.Windows.Forms.GroupBox();
            this.grDf2CheckBox = new System.Windows.Forms.CheckBox();
            this.grDf1CheckBox = new System.Windows.Forms.CheckBox();
            this.df2CheckBox = new System.Windows.Forms.CheckBox();
            this.df1CheckBox = new System.Windows.Forms.CheckBox();
            this.offSLALBox = new System.Windows.Forms.GroupBox();
            this.grSL20CheckBox = new System.Windows.Forms.CheckBox();
            this.sl20CheckBox = new System.Windows.Forms.CheckBox();
            this.grSL32CheckBox = new System.Windows.Forms.CheckBox();
            this.sl32CheckBox = new System.Windows.Forms.CheckBox();
            this.grSL28CheckBox = new System.Windows.Forms.CheckBox();
            this.grSL24CheckBox = new System.Windows.Forms.CheckBox();
            this.grSL12CheckBox = new System.Windows.Forms.CheckBox();
            this.grSL08CheckBox = new System.Windows.Forms.CheckBox();
            this.grSL04CheckBox = new System.Windows.Forms.CheckBox();
            this.grSL00CheckBox = new System.Windows.Forms.CheckBox();
            this.sl28CheckBox = new System.Windows.Forms.CheckBox();
            this.sl24CheckBox = new System.Windows.Forms.CheckBox();
            this.sl12CheckBox = new System.Windows.Forms.CheckBox();
            this.sl04CheckBox = new System.Windows.Forms.CheckBox();
            this.sl08CheckBox = new System.Windows.Forms.CheckBox();
            this.sl00CheckBox = new System.Windows.Forms.CheckBox();
            this.alNameTextBox = new System.Windows.Forms.TextBox();
            this.alNameLabel = new System.Windows.Forms.Label();
            this.alNumLabel = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.triggerGroupBox.SuspendLayout();
            this.dfALBox.SuspendLayout();
            this.offSLALBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.okButton);
            this.panel1.Controls.Add(this.cancelButton);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 418);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(603, 30);
            this.panel1.TabIndex = 5;
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.Location = new System.Drawing.Point(481, 4);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(112, 23);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Location = new System.Drawing.Point(8, 4);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(96, 23);
            this.cancelButton.TabIndex = 0;
            this.cancelButton.Text = "Отмена";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // panel2
            // 
            this.panel2.AutoScroll = true;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.grDirectCallLabel);
            this.panel2.Controls.Add(this.grGGSLabel);
            this.panel2.Controls.Add(this.grPriorityLabel);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.groupComboBox);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.directCallTextBox);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.ggsComboBox);
            this.panel2.Controls.Add(this.priorityLabel);
            this.panel2.Controls.Add(this.priorityComboBox);
            this.panel2.Controls.Add(this.triggerGroupBox);
            this.panel2.Controls.Add(this.dfALBox);
            this.panel2.Controls.Add(this.offSLALBox);
            this.panel2.Controls.Add(this.alNameTextBox);
            this.panel2.Controls.Add(this.alNameLabel);
            this.panel2.Controls.Add(this.alNumLabel);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(603, 418);
            this.panel2.TabIndex = 8;
            // 
            // grDirectCallLabel
            // 
            this.grDirectCallLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.grDirectCallLabel.Location = new System.Drawing.Point(392, 298);
            this.grDirectCallLabel.Name = "grDirectCallLabel";
            this.grDirectCallLabel.Size = new System.Drawing.Size(112, 16);
            this.grDirectCallLabel.TabIndex = 31;
            this.grDirectCallLabel.Text = "группа:";
            this.toolTip1.SetToolTip(this.grDirectCallLabel, "Прямой вызов в группе, к которой принадлежит данная АЛ.");
            // 
            // grGGSLabel
            // 
            this.grGGSLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.grGGSLabel.Location = new System.Drawing.Point(384, 248);
            this.grGGSLabel.Name = "grGGSLabel";
            this.grGGSLabel.Size = new System.Drawing.Size(67, 16);
            this.grGGSLabel.TabIndex = 30;
            this.grGGSLabel.Text = "группа:";
            this.toolTip1.SetToolTip(this.grGGSLabel, "Номер ГГС в группе, к которой принадлежит данная АЛ.");
            // 
            // grPriorityLabel
            // 
            this.grPriorityLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.grPriorityLabel.Location = new System.Drawing.Point(384, 196);
            this.grPriorityLabel.Name = "grPriorityLabel";
            this.grPriorityLabel.Size = new System.Drawing.Size(72, 16);
            this.grPriorityLabel.TabIndex = 29;
            this.grPriorityLabel.Text = "группа:";
            this.toolTip1.SetToolTip(this.grPriorityLabel, "Значение приоритета в группе, к которой принадлежит данная АЛ.");
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(378, 8);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(92, 14);
            this.label5.TabIndex = 28;
            this.label5.Text = "Группа:";
            this.label5.Visible = false;
            // 
            // groupComboBox
            // 
            this.groupComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.groupComboBox.Location = new System.Drawing.Point(392, 379);
            this.groupComboBox.Name = "groupComboBox";
            this.groupComboBox.Size = new System.Drawing.Size(79, 21);
            this.groupComboBox.TabIndex = 27;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(384, 356);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(84, 14);
            this.label4.TabIndex = 26;
            this.label4.Text = "Группа";
            this.toolTip1.SetToolTip(this.label4, "Группа, к которой принадлежит данная АЛ.");
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(384, 277);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(85, 15);
            this.label3.TabIndex = 25;
            this.label3.Text = "Прямой вызов";
            // 
            // directCallTextBox
            // 
            this.directCallTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.directCallTextBox.Location = new System.Drawing.Point(392, 322);
            this.directCallTextBox.Name = "directCallTextBox";
            this.directCallTextBox.Size = new System.Drawing.Size(77, 20);
            this.directCallTextBox.TabIndex = 24;
            this.directCallTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.directCallTextBox_KeyPress);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(384, 228);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 16);
            this.label2.TabIndex = 23;
            this.label2.Text = "Номер ГГС";
            // 
            // ggsComboBox
            // 
            this.ggsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ggsComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ggsComboBox.Location = new System.Drawing.Point(463, 243);
            this.ggsComboBox.Name = "ggsComboBox";
            this.ggsComboBox.Size = new System.Drawing.Size(101, 21);
            this.ggsComboBox.TabIndex = 22;
            // 
            // priorityLabel
            // 
            this.priorityLabel.Location = new System.Drawing.Point(384, 177);
            this.priorityLabel.Name = "priorityLabel";
            this.priorityLabel.Size = new System.Drawing.Size(82, 15);
            this.priorityLabel.TabIndex = 21;
            this.priorityLabel.Text = "Приоритет";
            // 
            // priorityComboBox
            // 
            this.priorityComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.priorityComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.priorityComboBox.Location = new System.Drawing.Point(463, 194);
            this.priorityComboBox.Name = "priorityComboBox";
            this.priorityComboBox.Size = new System.Drawing.Size(101, 21);
            this.priorityComboBox.TabIndex = 20;
            // 
            // triggerGroupBox
            // 
            this.triggerGroupBox.Controls.Add(this.grMBAdapter_ONCheckBox);
            this.triggerGroupBox.Controls.Add(this.mBAdapter_ONCheckBox);
            this.triggerGroupBox.Controls.Add(this.grBlackBook_ON);
            this.triggerGroupBox.Controls.Add(this.grSect5White_ONCheckBox);
            this.triggerGroupBox.Controls.Add(this.grSect4White_ONCheckBox);
            this.triggerGroupBox.Controls.Add(this.grSect3White_ONCheckBox);
            this.triggerGroupBox.Controls.Add(this.grSect2White_ONCheckBox);
            this.triggerGroupBox.Controls.Add(this.grSect1White_ONCheckBox);
            this.triggerGroupBox.Controls.Add(this.grRusSTA_ONCheckBox);
            this.triggerGroupBox.Controls.Add(this.grFaxRegime_ONCheckBox);
            this.triggerGroupBox.Controls.Add(this.grAutoDialer_OFFCheckBox);
            this.triggerGroupBox.Controls.Add(this.grMNOutput_OFFCheckBox);
            this.triggerGroupBox.Controls.Add(this.grMGOutput_OFFCheckBox);
            this.triggerGroupBox.Controls.Add(this.grSLOutput_OFFCheckBox);
            this.triggerGroupBox.Controls.Add(this.grAllGGSUse_ONCheckBox);
            this.triggerGroupBox.Controls.Add(this.grInterceptVoidCall_OFFCheckBox);
            this.triggerGroupBox.Controls.Add(this.grUsePipeOfOrder_OFFCheckBox);
            this.triggerGroupBox.Controls.Add(this.grNonWorry_ONCheckBox);
            this.triggerGroupBox.Controls.Add(this.grGGSUse_OFFCheckBox);
            this.triggerGroupBox.Controls.Add(this.grRedirect_OFFCheckBox);
            this.triggerGroupBox.Controls.Add(this.grRequiresCallSignal_OFFCheckBox);
            this.triggerGroupBox.Controls.Add(this.grDTMF_ONCheckBox);
            this.triggerGroupBox.Controls.Add(this.grSecondJoining_OFFCheckBox);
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
            this.triggerGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.triggerGroupBox.Location = new System.Drawing.Point(8, 26);
            this.triggerGroupBox.Name = "triggerGroupBox";
            this.triggerGroupBox.Size = new System.Drawing.Size(368, 379);
            this.triggerGroupBox.TabIndex = 19;
            this.triggerGroupBox.TabStop = false;
            this.triggerGroupBox.Text = "Триггерные установки";
            // 
            // grMBAdapter_ONCheckBox
            // 
            this.grMBAdapter_ONCheckBox.Enabled = false;
            this.grMBAdapter_ONCheckBox.Location = new System.Drawing.Point(14, 353);
            this.grMBAdapter_ONCheckBox.Name = "grMBAdapter_ONCheckBox";
            this.grMBAdapter_ONCheckBox.Size = new System.Drawing.Size(14, 20);
            this.grMBAdapter_ONCheckBox.TabIndex = 44;
            // 
            // mBAdapter_ONCheckBox
            // 
            this.mBAdapter_ONCheckBox.Location = new System.Drawing.Point(37, 353);
            this.mBAdapter_ONCheckBox.Name = "mBAdapter_ONCheckBox";
            this.mBAdapter_ONCheckBox.Size = new System.Drawing.Size(316, 20);
            this.mBAdapter_ONCheckBox.TabIndex = 43;
            this.mBAdapter_ONCheckBox.Text = "Аппаратная поддержка  адаптеров \"ТЧ\" и \"МБ\"";
            this.mBAdapter_ONCheckBox.ThreeState = true;
            // 
            // grBlackBook_ON
            // 
            this.grBlackBook_ON.Enabled = false;
            this.grBlackBook_ON.Location = new System.Drawing.Point(14, 336);
            this.grBlackBook_ON.Name = "grBlackBook_ON";
            this.grBlackBook_ON.Size = new System.Drawing.Size(14, 20);
            this.grBlackBook_ON.TabIndex = 42;
            // 
            // grSect5White_ONCheckBox
            // 
            this.grSect5White_ONCheckBox.Enabled = false;
            this.grSect5White_ONCheckBox.Location = new System.Drawing.Point(14, 320);
            this.grSect5White_ONCheckBox.Name = "grSect5White_ONCheckBox";
            this.grSect5White_ONCheckBox.Size = new System.Drawing.Size(14, 20);
            this.grSect5White_ONCheckBox.TabIndex = 41;
            // 
            // grSect4White_ONCheckBox
            // 
            this.grSect4White_ONCheckBox.Enabled = false;
            this.grSect4White_ONCheckBox.Location = new System.Drawing.Point(14, 304);
            this.grSect4White_ONCheckBox.Name = "grSect4White_ONCheckBox";
            this.grSect4White_ONCheckBox.Size = new System.Drawing.Size(14, 20);
            this.grSect4White_ONCheckBox.TabIndex = 40;
            // 
            // grSect3White_ONCheckBox
            // 
            this.grSect3White_ONCheckBox.Enabled = false;
            this.grSect3White_ONCheckBox.Location = new System.Drawing.Point(14, 288);
            this.grSect3White_ONCheckBox.Name = "grSect3White_ONCheckBox";
            this.grSect3White_ONCheckBox.Size = new System.Drawing.Size(14, 20);
            this.grSect3White_ONCheckBox.TabIndex = 39;
            // 
            // grSect2White_ONCheckBox
            // 
            this.grSect2White_ONCheckBox.Enabled = false;
            this.grSect2White_ONCheckBox.Location = new System.Drawing.Point(14, 272);
            this.grSect2White_ONCheckBox.Name = "grSect2White_ONCheckBox";
            this.grSect2White_ONCheckBox.Size = new System.Drawing.Size(14, 20);
            this.grSect2White_ONCheckBox.TabIndex = 38;
            // 
            // grSect1White_ONCheckBox
            // 
            this.grSect1White_ONCheckBox.Enabled = false;
            this.grSect1White_ONCheckBox.Location = new System.Drawing.Point(14, 256);
            this.grSect1White_ONCheckBox.Name = "grSect1White_ONCheckBox";
            this.grSect1White_ONCheckBox.Size = new System.Drawing.Size(14, 20);
            this.grSect1White_ONCheckBox.TabIndex = 37;
            // 
            // grRusSTA_ONCheckBox
            // 
            this.grRusSTA_ONCheckBox.Enabled = false;
            this.grRusSTA_ONCheckBox.Location = new System.Drawing.Point(14, 240);
            this.grRusSTA_ONCheckBox.Name = "grRusSTA_ONCheckBox";
            this.grRusSTA_ONCheckBox.Size = new System.Drawing.Size(14, 20);
            this.grRusSTA_ONCheckBox.TabIndex = 36;
            // 
            // grFaxRegime_ONCheckBox
            // 
            this.grFaxRegime_ONCheckBox.Enabled = false;
            this.grFaxRegime_ONCheckBox.Location = new System.Drawing.Point(14, 224);
            this.grFaxRegime_ONCheckBox.Name = "grFaxRegime_ONCheckBox";
            this.grFaxRegime_ONCheckBox.Size = new System.Drawing.Size(14, 20);
            this.grFaxRegime_ONCheckBox.TabIndex = 35;
            // 
            // grAutoDialer_OFFCheckBox
            // 
            this.grAutoDialer_OFFCheckBox.Enabled = false;
            this.grAutoDialer_OFFCheckBox.Location = new System.Drawing.Point(14, 208);
            this.grAutoDialer_OFFCheckBox.Name = "grAutoDialer_OFFCheckBox";
            this.grAutoDialer_OFFCheckBox.Size = new System.Drawing.Size(14, 20);
            this.grAutoDialer_OFFCheckBox.TabIndex = 34;
            // 
            // grMNOutput_OFFCheckBox
            // 
            this.grMNOutput_OFFCheckBox.Enabled = false;
            this.grMNOutput_OFFCheckBox.Location = new System.Drawing.Point(14, 192);
            this.grMNOutput_OFFCheckBox.Name = "grMNOutput_OFFCheckBox";
            this.grMNOutput_OFFCheckBox.Size = new System.Drawing.Size(14, 20);
            this.grMNOutput_OFFCheckBox.TabIndex = 33;
            // 
            // grMGOutput_OFFCheckBox
            // 
            this.grMGOutput_OFFCheckBox.Enabled = false;
            this.grMGOutput_OFFCheckBox.Location = new System.Drawing.Point(14, 176);
            this.grMGOutput_OFFCheckBox.Name = "grMGOutput_OFFCheckBox";
            this.grMGOutput_OFFCheckBox.Size = new System.Drawing.Size(14, 20);
            this.grMGOutput_OFFCheckBox.TabIndex = 32;
            // 
            // grSLOutput_OFFCheckBox
            // 
            this.grSLOutput_OFFCheckBox.Enabled = false;
            this.grSLOutput_OFFCheckBox.Location = new System.Drawing.Point(14, 160);
            this.grSLOutput_OFFCheckBox.Name = "grSLOutput_OFFCheckBox";
            this.grSLOutput_OFFCheckBox.Size = new System.Drawing.Size(14, 20);
            this.grSLOutput_OFFCheckBox.TabIndex = 31;
            // 
            // grAllGGSUse_ONCheckBox
            // 
            this.grAllGGSUse_ONCheckBox.Enabled = false;
            this.grAllGGSUse_ONCheckBox.Location = new System.Drawing.Point(14, 144);
            this.grAllGGSUse_ONCheckBox.Name = "grAllGGSUse_ONCheckBox";
            this.grAllGGSUse_ONCheckBox.Size = new System.Drawing.Size(14, 20);
            this.grAllGGSUse_ONCheckBox.TabIndex = 30;
            // 
            // grInterceptVoidCall_OFFCheckBox
            // 
            this.grInterceptVoidCall_OFFCheckBox.Enabled = false;
            this.grInterceptVoidCall_OFFCheckBox.Location = new System.Drawing.Point(14, 128);
            this.grInterceptVoidCall_OFFCheckBox.Name = "grInterceptVoidCall_OFFCheckBox";
            this.grInterceptVoidCall_OFFCheckBox.Size = new System.Drawing.Size(14, 20);
            this.grInterceptVoidCall_OFFCheckBox.TabIndex = 29;
            // 
            // grUsePipeOfOrder_OFFCheckBox
            // 
            this.grUsePipeOfOrder_OFFCheckBox.Enabled = false;
            this.grUsePipeOfOrder_OFFCheckBox.Location = new System.Drawing.Point(14, 112);
            this.grUsePipeOfOrder_OFFCheckBox.Name = "grUsePipeOfOrder_OFFCheckBox";
            this.grUsePipeOfOrder_OFFCheckBox.Size = new System.Drawing.Size(14, 20);
            this.grUsePipeOfOrder_OFFCheckBox.TabIndex = 28;
            // 
            // grNonWorry_ONCheckBox
            // 
            this.grNonWorry_ONCheckBox.Enabled = false;
            this.grNonWorry_ONCheckBox.Location = new System.Drawing.Point(14, 80);
            this.grNonWorry_ONCheckBox.Name = "grNonWorry_ONCheckBox";
            this.grNonWorry_ONCheckBox.Size = new System.Drawing.Size(14, 20);
            this.grNonWorry_ONCheckBox.TabIndex = 27;
            // 
            // grGGSUse_OFFCheckBox
            // 
            this.grGGSUse_OFFCheckBox.Enabled = false;
            this.grGGSUse_OFFCheckBox.Location = new System.Drawing.Point(14, 96);
            this.grGGSUse_OFFCheckBox.Name = "grGGSUse_OFFCheckBox";
            this.grGGSUse_OFFCheckBox.Size = new System.Drawing.Size(14, 20);
            this.grGGSUse_OFFCheckBox.TabIndex = 26;
            // 
            // grRedirect_OFFCheckBox
            // 
            this.grRedirect_OFFCheckBox.Enabled = false;
            this.grRedirect_OFFCheckBox.Location = new System.Drawing.Point(14, 64);
            this.grRedirect_OFFCheckBox.Name = "grRedirect_OFFCheckBox";
            this.grRedirect_OFFCheckBox.Size = new System.Drawing.Size(14, 20);
            this.grRedirect_OFFCheckBox.TabIndex = 25;
            this.toolTip1.SetToolTip(this.grRedirect_OFFCheckBox, "Соответствующие групповые установки.");
            // 
            // grRequiresCallSignal_OFFCheckBox
            // 
            this.grRequiresCallSignal_OFFCheckBox.Enabled = false;
            this.grRequiresCallSignal_OFFCheckBox.Location = new System.Drawing.Point(14, 48);
            this.grRequiresCallSignal_OFFCheckBox.Name = "grRequiresCallSignal_OFFCheckBox";
            this.grRequiresCallSignal_OFFCheckBox.Size = new System.Drawing.Size(14, 20);
            this.grRequiresCallSignal_OFFCheckBox.TabIndex = 24;
            this.toolTip1.SetToolTip(this.grRequiresCallSignal_OFFCheckBox, "Соответствующие групповые установки.");
            // 
            // grDTMF_ONCheckBox
            // 
            this.grDTMF_ONCheckBox.Enabled = false;
            this.grDTMF_ONCheckBox.Location = new System.Drawing.Point(14, 32);
            this.grDTMF_ONCheckBox.Name = "grDTMF_ONCheckBox";
            this.grDTMF_ONCheckBox.Size = new System.Drawing.Size(14, 20);
            this.grDTMF_ONCheckBox.TabIndex = 23;
            this.toolTip1.SetToolTip(this.grDTMF_ONCheckBox, "Соответствующие групповые установки.");
            // 
            // grSecondJoining_OFFCheckBox
            // 
            this.grSecondJoining_OFFCheckBox.Enabled = false;
            this.grSecondJoining_OFFCheckBox.Location = new System.Drawing.Point(14, 16);
            this.grSecondJoining_OFFCheckBox.Name = "grSecondJoining_OFFCheckBox";
            this.grSecondJoining_OFFCheckBox.Size = new System.Drawing.Size(14, 20);
            this.grSecondJoining_OFFCheckBox.TabIndex = 22;
            this.toolTip1.SetToolTip(this.grSecondJoining_OFFCheckBox, "Соответствующие групповые установки.");
            // 
            // blackBook_ON
            // 
            this.blackBook_ON.Location = new System.Drawing.Point(37, 336);
            this.blackBook_ON.Name = "blackBook_ON";
            this.blackBook_ON.Size = new System.Drawing.Size(316, 20);
            this.blackBook_ON.TabIndex = 20;
            this.blackBook_ON.Text = "Доступ к черной  книжке";
            this.blackBook_ON.ThreeState = true;
            // 
            // sect5White_ONCheckBox
            // 
            this.sect5White_ONCheckBox.Location = new System.Drawing.Point(37, 320);
            this.sect5White_ONCheckBox.Name = "sect5White_ONCheckBox";
            this.sect5White_ONCheckBox.Size = new System.Drawing.Size(315, 20);
            this.sect5White_ONCheckBox.TabIndex = 19;
            this.sect5White_ONCheckBox.Text = "Доступ к 5-й секции белой книжки";
            this.sect5White_ONCheckBox.ThreeState = true;
            // 
            // sect4White_ONCheckBox
            // 
            this.sect4White_ONCheckBox.Location = new System.Drawing.Point(37, 304);
            this.sect4White_ONCheckBox.Name = "sect4White_ONCheckBox";
            this.sect4White_ONCheckBox.Size = new System.Drawing.Size(316, 20);
            this.sect4White_ONCheckBox.TabIndex = 18;
            this.sect4White_ONCheckBox.Text = "Доступ к 4-й секции белой книжки";
            this.sect4White_ONCheckBox.ThreeState = true;
            // 
            // sect3White_ONCheckBox
            // 
            this.sect3White_ONCheckBox.Location = new System.Drawing.Point(37, 288);
            this.sect3White_ONCheckBox.Name = "sect3White_ONCheckBox";
            this.sect3White_ONCheckBox.Size = new System.Drawing.Size(316, 20);
            this.sect3White_ONCheckBox.TabIndex = 17;
            this.sect3White_ONCheckBox.Text = "Доступ к 3-й секции белой книжки";
            this.sect3White_ONCheckBox.ThreeState = true;
            // 
            // sect2White_ONCheckBox
            // 
            this.sect2White_ONCheckBox.Location = new System.Drawing.Point(37, 272);
            this.sect2White_ONCheckBox.Name = "sect2White_ONCheckBox";
            this.sect2White_ONCheckBox.Size = new System.Drawing.Size(315, 20);
            this.sect2White_ONCheckBox.TabIndex = 16;
            this.sect2White_ONCheckBox.Text = "Доступ ко 2-й секции белой книжки";
            this.sect2White_ONCheckBox.ThreeState = true;
            // 
            // sect1White_ONCheckBox
            // 
            this.sect1White_ONCheckBox.Location = new System.Drawing.Point(37, 256);
            this.sect1White_ONCheckBox.Name = "sect1White_ONCheckBox";
            this.sect1White_ONCheckBox.Size = new System.Drawing.Size(316, 20);
            this.sect1White_ONCheckBox.TabIndex = 15;
            this.sect1White_ONCheckBox.Text = "Доступ к 1-й секции белой книжки";
            this.sect1White_ONCheckBox.ThreeState = true;
            // 
            // rusSTA_ONCheckBox
            // 
            this.rusSTA_ONCheckBox.Location = new System.Drawing.Point(37, 240);
            this.rusSTA_ONCheckBox.Name = "rusSTA_ONCheckBox";
            this.rusSTA_ONCheckBox.Size = new System.Drawing.Size(315, 20);
            this.rusSTA_ONCheckBox.TabIndex = 14;
            this.rusSTA_ONCheckBox.Text = "Русификация СТА";
            this.rusSTA_ONCheckBox.ThreeState = true;
            // 
            // faxRegime_ONCheckBox
            // 
            this.faxRegime_ONCheckBox.Location = new System.Drawing.Point(37, 224);
            this.faxRegime_ONCheckBox.Name = "faxRegime_ONCheckBox";
            this.faxRegime_ONCheckBox.Size = new System.Drawing.Size(316, 20);
            this.faxRegime_ONCheckBox.TabIndex = 13;
            this.faxRegime_ONCheckBox.Text = "Режим \"Факс\"";
            this.faxRegime_ONCheckBox.ThreeState = true;
            // 
            // autoDialer_OFFCheckBox
            // 
            this.autoDialer_OFFCheckBox.Location = new System.Drawing.Point(37, 208);
            this.autoDialer_OFFCheckBox.Name = "autoDialer_OFFCheckBox";
            this.autoDialer_OFFCheckBox.Size = new System.Drawing.Size(315, 20);
            this.autoDialer_OFFCheckBox.TabIndex = 12;
            this.autoDialer_OFFCheckBox.Text = "Запрет использования автодозвона";
            this.autoDialer_OFFCheckBox.ThreeState = true;
            // 
            // mnOutput_OFFCheckBox
            // 
            this.mnOutput_OFFCheckBox.Location = new System.Drawing.Point(37, 192);
            this.mnOutput_OFFCheckBox.Name = "mnOutput_OFFCheckBox";
            this.mnOutput_OFFCheckBox.Size = new System.Drawing.Size(316, 20);
            this.mnOutput_OFFCheckBox.TabIndex = 11;
            this.mnOutput_OFFCheckBox.Text = "Ограничение выхода на международную связь";
            this.mnOutput_OFFCheckBox.ThreeState = true;
            // 
            // mgOutput_OFFCheckBox
            // 
            this.mgOutput_OFFCheckBox.Location = new System.Drawing.Point(37, 176);
            this.mgOutput_OFFCheckBox.Name = "mgOutput_OFFCheckBox";
            this.mgOutput_OFFCheckBox.Size = new System.Drawing.Size(315, 20);
            this.mgOutput_OFFCheckBox.TabIndex = 10;
            this.mgOutput_OFFCheckBox.Text = "Ограничение выхода на междугороднюю связь";
            this.mgOutput_OFFCheckBox.ThreeState = true;
            // 
            // slOutput_OFFCheckBox
            // 
            this.slOutput_OFFCheckBox.Location = new System.Drawing.Point(37, 160);
            this.slOutput_OFFCheckBox.Name = "slOutput_OFFCheckBox";
            this.slOutput_OFFCheckBox.Size = new System.Drawing.Size(316, 20);
            this.slOutput_OFFCheckBox.TabIndex = 9;
            this.slOutput_OFFCheckBox.Text = "Ограничение выхода на все СЛ";
            this.slOutput_OFFCheckBox.ThreeState = true;
            // 
            // allGGSUse_ONCheckBox
            // 
            this.allGGSUse_ONCheckBox.Location = new System.Drawing.Point(37, 144);
            this.allGGSUse_ONCheckBox.Name = "allGGSUse_ONCheckBox";
            this.allGGSUse_ONCheckBox.Size = new System.Drawing.Size(315, 20);
            this.allGGSUse_ONCheckBox.TabIndex = 8;
            this.allGGSUse_ONCheckBox.Text = "Разрешение вызова всех ГГС";
            this.allGGSUse_ONCheckBox.ThreeState = true;
            // 
            // interceptVoidCall_OFFCheckBox
            // 
            this.interceptVoidCall_OFFCheckBox.Location = new System.Drawing.Point(37, 128);
            this.interceptVoidCall_OFFCheckBox.Name = "interceptVoidCall_OFFCheckBox";
            this.interceptVoidCall_OFFCheckBox.Size = new System.Drawing.Size(316, 20);
            this.interceptVoidCall_OFFCheckBox.TabIndex = 7;
            this.interceptVoidCall_OFFCheckBox.Text = "Запрет перехвата неопределенного вызова";
            this.interceptVoidCall_OFFCheckBox.ThreeState = true;
            // 
            // usePipeOfOrder_OFFCheckBox
            // 
            this.usePipeOfOrder_OFFCheckBox.Location = new System.Drawing.Point(37, 112);
            this.usePipeOfOrder_OFFCheckBox.Name = "usePipeOfOrder_OFFCheckBox";
            this.usePipeOfOrder_OFFCheckBox.Size = new System.Drawing.Size(316, 20);
            this.usePipeOfOrder_OFFCheckBox.TabIndex = 6;
            this.usePipeOfOrder_OFFCheckBox.Text = "Запрет использования заказа соединения";
            this.usePipeOfOrder_OFFCheckBox.ThreeState = true;
            // 
            // ggsUse_OFFCheckBox
            // 
            this.ggsUse_OFFCheckBox.Location = new System.Drawing.Point(37, 96);
            this.ggsUse_OFFCheckBox.Name = "ggsUse_OFFCheckBox";
            this.ggsUse_OFFCheckBox.Size = new System.Drawing.Size(315, 20);
            this.ggsUse_OFFCheckBox.TabIndex = 5;
            this.ggsUse_OFFCheckBox.Text = "Запрет включения ГГС";
            this.ggsUse_OFFCheckBox.ThreeState = true;
            // 
            // nonWorry_ONCheckBox
            // 
            this.nonWorry_ONCheckBox.Location = new System.Drawing.Point(37, 80);
            this.nonWorry_ONCheckBox.Name = "nonWorry_ONCheckBox";
            this.nonWorry_ONCheckBox.Size = new System.Drawing.Size(316, 20);
            this.nonWorry_ONCheckBox.TabIndex = 4;
            this.nonWorry_ONCheckBox.Text = "Разрешение включения режима \"Не беспокоить\"";
            this.nonWorry_ONCheckBox.ThreeState = true;
            // 
            // redirect_OFFCheckBox
            // 
            this.redirect_OFFCheckBox.Location = new System.Drawing.Point(37, 64);
            this.redirect_OFFCheckBox.Name = "redirect_OFFCheckBox";
            this.redirect_OFFCheckBox.Size = new System.Drawing.Size(316, 20);
            this.redirect_OFFCheckBox.TabIndex = 3;
            this.redirect_OFFCheckBox.Text = "Запрет переадресации";
            this.redirect_OFFCheckBox.ThreeState = true;
            // 
            // requiresCallSignal_OFFCheckBox
            // 
            this.requiresCallSignal_OFFCheckBox.Location = new System.Drawing.Point(37, 48);
            this.requiresCallSignal_OFFCheckBox.Name = "requiresCallSignal_OFFCheckBox";
            this.requiresCallSignal_OFFCheckBox.Size = new System.Drawing.Size(315, 20);
            this.requiresCallSignal_OFFCheckBox.TabIndex = 2;
            this.requiresCallSignal_OFFCheckBox.Text = "Запрет сигнала \"Требование соединения\"";
            this.requiresCallSignal_OFFCheckBox.ThreeState = true;
            // 
            // dtmf_ONCheckBox
            // 
            this.dtmf_ONCheckBox.Location = new System.Drawing.Point(37, 32);
            this.dtmf_ONCheckBox.Name = "dtmf_ONCheckBox";
            this.dtmf_ONCheckBox.Size = new System.Drawing.Size(316, 20);
            this.dtmf_ONCheckBox.TabIndex = 1;
            this.dtmf_ONCheckBox.Text = "Разрешение DTMF набора";
            this.dtmf_ONCheckBox.ThreeState = true;
            // 
            // secondJoining_OFFCheckBox
            // 
            this.secondJoining_OFFCheckBox.Location = new System.Drawing.Point(37, 16);
            this.secondJoining_OFFCheckBox.Name = "secondJoining_OFFCheckBox";
            this.secondJoining_OFFCheckBox.Size = new System.Drawing.Size(316, 20);
            this.secondJoining_OFFCheckBox.TabIndex = 0;
            this.secondJoining_OFFCheckBox.Text = "Запрет инициирования второго соединения";
            this.secondJoining_OFFCheckBox.ThreeState = true;
            this.secondJoining_OFFCheckBox.CheckStateChanged += new System.EventHandler(this.secondJoining_OFFCheckBox_CheckStateChanged);
            // 
            // dfALBox
            // 
            this.dfALBox.Controls.Add(this.grDf2CheckBox);
            this.dfALBox.Controls.Add(this.grDf1CheckBox);
            this.dfALBox.Controls.Add(this.df2CheckBox);
            this.dfALBox.Controls.Add(this.df1CheckBox);
            this.dfALBox.Location = new System.Drawing.Point(487, 26);
            this.dfALBox.Name = "dfALBox";
            this.dfALBox.Size = new System.Drawing.Size(101, 56);
            this.dfALBox.TabIndex = 16;
            this.dfALBox.TabStop = false;
            this.dfALBox.Text = "Домофоны";
            this.toolTip1.SetToolTip(this.dfALBox, "Разрешение включения замка домофонов");
            // 
            // grDf2CheckBox
            // 
            this.grDf2CheckBox.Enabled = false;
            this.grDf2CheckBox.Location = new System.Drawing.Point(12, 32);
            this.grDf2CheckBox.Name = "grDf2CheckBox";
            this.grDf2CheckBox.Size = new System.Drawing.Size(14, 20);
            this.grDf2CheckBox.TabIndex = 28;
            this.toolTip1.SetToolTip(this.grDf2CheckBox, "Соответствующие групповые установки.");
            this.grDf2CheckBox.CheckedChanged += new System.EventHandler(this.checkBox8_CheckedChanged);
            // 
            // grDf1CheckBox
            // 
            this.grDf1CheckBox.Enabled = false;
            this.grDf1CheckBox.Location = new System.Drawing.Point(12, 14);
            this.grDf1CheckBox.Name = "grDf1CheckBox";
            this.grDf1CheckBox.Size = new System.Drawing.Size(14, 20);
            this.grDf1CheckBox.TabIndex = 27;
            this.toolTip1.SetToolTip(this.grDf1CheckBox, "Соответствующие групповые установки.");
            // 
            // df2CheckBox
            // 
            this.df2CheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.df2CheckBox.Location = new System.Drawing.Point(40, 34);
            this.df2CheckBox.Name = "df2CheckBox";
            this.df2CheckBox.Size = new System.Drawing.Size(37, 16);
            this.df2CheckBox.TabIndex = 3;
            this.df2CheckBox.Text = "2";
            this.df2CheckBox.ThreeState = true;
            // 
            // df1CheckBox
            // 
            this.df1CheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.df1CheckBox.Location = new System.Drawing.Point(40, 16);
            this.df1CheckBox.Name = "df1CheckBox";
            this.df1CheckBox.Size = new System.Drawing.Size(37, 16);
            this.df1CheckBox.TabIndex = 2;
            this.df1CheckBox.Text = "1";
            this.df1CheckBox.ThreeState = true;
            // 
            // offSLALBox
            // 
            this.offSLALBox.Controls.Add(this.grSL20CheckBox);
            this.offSLALBox.Controls.Add(this.sl20CheckBox);
            this.offSLALBox.Controls.Add(this.grSL32CheckBox);
            this.offSLALBox.Controls.Add(this.sl32CheckBox);
            this.offSLALBox.Controls.Add(this.grSL28CheckBox);
            this.offSLALBox.Controls.Add(this.grSL24CheckBox);
            this.offSLALBox.Controls.Add(this.grSL12CheckBox);
            this.offSLALBox.Controls.Add(this.grSL08CheckBox);
            this.offSLALBox.Controls.Add(this.grSL04CheckBox);
            this.offSLALBox.Controls.Add(this.grSL00CheckBox);
            this.offSLALBox.Controls.Add(this.sl28CheckBox);
            this.offSLALBox.Controls.Add(this.sl24CheckBox);
            this.offSLALBox.Controls.Add(this.sl12CheckBox);
            this.offSLALBox.Controls.Add(this.sl04CheckBox);
            this.offSLALBox.Controls.Add(this.sl08CheckBox);
            this.offSLALBox.Controls.Add(this.sl00CheckBox);
            this.offSLALBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.offSLALBox.Location = new System.Drawing.Point(379, 26);
            this.offSLALBox.Name = "offSLALBox";
            this.offSLALBox.Size = new System.Drawing.Size(102, 145);
            this.offSLALBox.TabIndex = 15;
            this.offSLALBox.TabStop = false;
            this.offSLALBox.Text = "Закрытые СЛ";
            // 
            // grSL20CheckBox
            // 
            this.grSL20CheckBox.Enabled = false;
            this.grSL20CheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.grSL20CheckBox.Location = new System.Drawing.Point(15, 77);
            this.grSL20CheckBox.Name = "grSL20CheckBox";
            this.grSL20CheckBox.Size = new System.Drawing.Size(14, 16);
            this.grSL20CheckBox.TabIndex = 36;
            this.toolTip1.SetToolTip(this.grSL20CheckBox, "Соответствующие групповые установки.");
            // 
            // sl20CheckBox
            // 
            this.sl20CheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.sl20CheckBox.Location = new System.Drawing.Point(40, 77);
            this.sl20CheckBox.Name = "sl20CheckBox";
            this.sl20CheckBox.Size = new System.Drawing.Size(37, 16);
            this.sl20CheckBox.TabIndex = 35;
            this.sl20CheckBox.Text = "20";
            this.sl20CheckBox.ThreeState = true;
            // 
            // grSL32CheckBox
            // 
            this.grSL32CheckBox.Enabled = false;
            this.grSL32CheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.grSL32CheckBox.Location = new System.Drawing.Point(15, 124);
            this.grSL32CheckBox.Name = "grSL32CheckBox";
            this.grSL32CheckBox.Size = new System.Drawing.Size(14, 16);
            this.grSL32CheckBox.TabIndex = 30;
            this.toolTip1.SetToolTip(this.grSL32CheckBox, "Соответствующие групповые установки.");
            // 
            // sl32CheckBox
            // 
            this.sl32CheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.sl32CheckBox.Location = new System.Drawing.Point(40, 124);
            this.sl32CheckBox.Name = "sl32CheckBox";
            this.sl32CheckBox.Size = new System.Drawing.Size(37, 16);
            this.sl32CheckBox.TabIndex = 29;
            this.sl32CheckBox.Text = "32";
            this.sl32CheckBox.ThreeState = true;
            // 
            // grSL28CheckBox
            // 
            this.grSL28CheckBox.Enabled = false;
            this.grSL28CheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.grSL28CheckBox.Location = new System.Drawing.Point(15, 108);
            this.grSL28CheckBox.Name = "grSL28CheckBox";
            this.grSL28CheckBox.Size = new System.Drawing.Size(14, 16);
            this.grSL28CheckBox.TabIndex = 28;
            this.toolTip1.SetToolTip(this.grSL28CheckBox, "Соответствующие групповые установки.");
            // 
            // grSL24CheckBox
            // 
            this.grSL24CheckBox.Enabled = false;
            this.grSL24CheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.grSL24CheckBox.Location = new System.Drawing.Point(15, 92);
            this.grSL24CheckBox.Name = "grSL24CheckBox";
            this.grSL24CheckBox.Size = new System.Drawing.Size(14, 16);
            this.grSL24CheckBox.TabIndex = 27;
            this.toolTip1.SetToolTip(this.grSL24CheckBox, "Соответствующие групповые установки.");
            // 
            // grSL12CheckBox
            // 
            this.grSL12CheckBox.Enabled = false;
            this.grSL12CheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.grSL12CheckBox.Location = new System.Drawing.Point(15, 62);
            this.grSL12CheckBox.Name = "grSL12CheckBox";
            this.grSL12CheckBox.Size = new System.Drawing.Size(14, 16);
            this.grSL12CheckBox.TabIndex = 26;
            this.toolTip1.SetToolTip(this.grSL12CheckBox, "Соответствующие групповые установки.");
            // 
            // grSL08CheckBox
            // 
            this.grSL08CheckBox.Enabled = false;
            this.grSL08CheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.grSL08CheckBox.Location = new System.Drawing.Point(15, 47);
            this.grSL08CheckBox.Name = "grSL08CheckBox";
            this.grSL08CheckBox.Size = new System.Drawing.Size(14, 16);
            this.grSL08CheckBox.TabIndex = 25;
            this.toolTip1.SetToolTip(this.grSL08CheckBox, "Соответствующие групповые установки.");
            // 
            // grSL04CheckBox
            // 
            this.grSL04CheckBox.Enabled = false;
            this.grSL04CheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.grSL04CheckBox.Location = new System.Drawing.Point(15, 31);
            this.grSL04CheckBox.Name = "grSL04CheckBox";
            this.grSL04CheckBox.Size = new System.Drawing.Size(14, 16);
            this.grSL04CheckBox.TabIndex = 24;
            this.toolTip1.SetToolTip(this.grSL04CheckBox, "Соответствующие групповые установки.");
            // 
            // grSL00CheckBox
            // 
            this.grSL00CheckBox.Enabled = false;
            this.grSL00CheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.grSL00CheckBox.Location = new System.Drawing.Point(15, 15);
            this.grSL00CheckBox.Name = "grSL00CheckBox";
            this.grSL00CheckBox.Size = new System.Drawing.Size(14, 16);
            this.grSL00CheckBox.TabIndex = 23;
            this.toolTip1.SetToolTip(this.grSL00CheckBox, "Соответствующие групповые установки.");
            // 
            // sl28CheckBox
            // 
            this.sl28CheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.sl28CheckBox.Location = new System.Drawing.Point(40, 108);
            this.sl28CheckBox.Name = "sl28CheckBox";
            this.sl28CheckBox.Size = new System.Drawing.Size(37, 16);
            this.sl28CheckBox.TabIndex = 5;
            this.sl28CheckBox.Text = "28";
            this.sl28CheckBox.ThreeState = true;
            // 
            // sl24CheckBox
            // 
            this.sl24CheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.sl24CheckBox.Location = new System.Drawing.Point(40, 92);
            this.sl24CheckBox.Name = "sl24CheckBox";
            this.sl24CheckBox.Size = new System.Drawing.Size(37, 16);
            this.sl24CheckBox.TabIndex = 4;
            this.sl24CheckBox.Text = "24";
            this.sl24CheckBox.ThreeState = true;
            // 
            // sl12CheckBox
            // 
            this.sl12CheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.sl12CheckBox.Location = new System.Drawing.Point(40, 62);
            this.sl12CheckBox.Name = "sl12CheckBox";
            this.sl12CheckBox.Size = new System.Drawing.Size(37, 16);
            this.sl12CheckBox.TabIndex = 3;
            this.sl12CheckBox.Text = "12";
            this.sl12CheckBox.ThreeState = true;
            // 
            // sl04CheckBox
            // 
            this.sl04CheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.sl04CheckBox.Location = new System.Drawing.Point(40, 31);
            this.sl04CheckBox.Name = "sl04CheckBox";
            this.sl04CheckBox.Size = new System.Drawing.Size(37, 16);
            this.sl04CheckBox.TabIndex = 2;
            this.sl04CheckBox.Text = "04";
            this.sl04CheckBox.ThreeState = true;
            // 
            // sl08CheckBox
            // 
            this.sl08CheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.sl08CheckBox.Location = new System.Drawing.Point(40, 47);
            this.sl08CheckBox.Name = "sl08CheckBox";
            this.sl08CheckBox.Size = new System.Drawing.Size(37, 16);
            this.sl08CheckBox.TabIndex = 1;
            this.sl08CheckBox.Text = "08";
            this.sl08CheckBox.ThreeState = true;
            this.sl08CheckBox.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
            // 
            // sl00CheckBox
            // 
            this.sl00CheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.sl00CheckBox.Location = new System.Drawing.Point(40, 15);
            this.sl00CheckBox.Name = "sl00CheckBox";
            this.sl00CheckBox.Size = new System.Drawing.Size(37, 16);
            this.sl00CheckBox.TabIndex = 0;
            this.sl00CheckBox.Text = "00";
            this.sl00CheckBox.ThreeState = true;
            // 
            // alNameTextBox
            // 
            this.alNameTextBox.Location = new System.Drawing.Point(162, 5);
            this.alNameTextBox.Name = "alNameTextBox";
            this.alNameTextBox.Size = new System.Drawing.Size(213, 20);
            this.alNameTextBox.TabIndex = 13;
            // 
            // alNameLabel
            // 
            this.alNameLabel.Location = new System.Drawing.Point(98, 8);
            this.alNameLabel.Name = "alNameLabel";
            this.alNameLabel.Size = new System.Drawing.Size(55, 15);
            this.alNameLabel.TabIndex = 12;
            this.alNameLabel.Text = "Имя АЛ: ";
            // 
            // alNumLabel
            // 
            this.alNumLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.alNumLabel.Location = new System.Drawing.Point(8, 8);
            this.alNumLabel.Name = "alNumLabel";
            this.alNumLabel.Size = new System.Drawing.Size(80, 15);
            this.alNumLabel.TabIndex = 11;
            this.alNumLabel.Text = "АЛ №   ";
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = "";
            // 
            // TALForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 13);
            this.ClientSize = new System.Drawing.Size(603, 448);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.helpProvider1.SetHelpKeyword(this, "АЛ");
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.KeywordIndex);
            this.helpProvider1.SetHelpString(this, "");
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(611, 482);
            this.MinimumSize = new System.Drawing.Size(611, 482);
            this.Name = "TALForm";
            this.helpProvider1.SetShowHelp(this, true);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Установки АЛ";
            this.Load += new System.EventHandler(this.TALForm_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.TALForm_Closing);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TALForm_KeyPress);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.triggerGroupBox.ResumeLayout(false);
            this.dfALBox.ResumeLayout(false);
            this.offSLALBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Shared exchange data set by the caller; Load reads the line record, its parent group
        /// record, the name file, the exchange configuration and options.startDir from it, and OK
        /// writes straight back into the same records.
        /// </summary>
        public TATSList atsList;
        /// <summary>
        /// Zero-based index of the line in userStructArr; the title shows it plus 200 (index 5
        /// gives 205), group member lists store it plus 1, and only indexes 2 and 3 may edit the
        /// adapter option.
        /// </summary>
        public int alNum;
        /// <summary>
        /// The caller's list of lines; OK writes the edited name into SubItems[3] of its first
        /// selected item, so an item with at least four subitems must be selected when OK is
        /// pressed.
        /// </summary>
        public System.Windows.Forms.ListView LV;

        #region Объекты формы
        /// Windows Form Designer generated code
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Accepts the edits through okButton_Click; the designer anchors it top-right so it stays
        /// at the panel's right edge.
        /// </summary>
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.GroupBox dfALBox;
        private System.Windows.Forms.TextBox alNameTextBox;
        private System.Windows.Forms.Label alNameLabel;
        private System.Windows.Forms.Label alNumLabel;
        private System.Windows.Forms.GroupBox triggerGroupBox;
        /// <summary>
        /// Like every other line-level trigger checkbox in this block, ThreeState is on, so the
        /// user can cycle to Indeterminate, which is stored as "use the group value".
        /// </summary>
        private System.Windows.Forms.CheckBox blackBook_ON;
        private System.Windows.Forms.CheckBox sect5White_ONCheckBox;
        private System.Windows.Forms.CheckBox sect4White_ONCheckBox;
        private System.Windows.Forms.CheckBox sect3White_ONCheckBox;
        private System.Windows.Forms.CheckBox sect2White_ONCheckBox;
        private System.Windows.Forms.CheckBox sect1White_ONCheckBox;
        private System.Windows.Forms.CheckBox rusSTA_ONCheckBox;
        private System.Windows.Forms.CheckBox faxRegime_ONCheckBox;
        private System.Windows.Forms.CheckBox autoDialer_OFFCheckBox;
        private System.Windows.Forms.CheckBox mnOutput_OFFCheckBox;
        private System.Windows.Forms.CheckBox mgOutput_OFFCheckBox;
        private System.Windows.Forms.CheckBox slOutput_OFFCheckBox;
        private System.Windows.Forms.CheckBox allGGSUse_ONCheckBox;
        private System.Windows.Forms.CheckBox interceptVoidCall_OFFCheckBox;
        private System.Windows.Forms.CheckBox usePipeOfOrder_OFFCheckBox;
        private System.Windows.Forms.CheckBox ggsUse_OFFCheckBox;
        private System.Windows.Forms.CheckBox nonWorry_ONCheckBox;
        private System.Windows.Forms.CheckBox redirect_OFFCheckBox;
        private System.Windows.Forms.CheckBox requiresCallSignal_OFFCheckBox;
        private System.Windows.Forms.CheckBox dtmf_ONCheckBox;
        private System.Windows.Forms.CheckBox secondJoining_OFFCheckBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Index-based: item 0 means "as in group" and item n means priority n, so SelectedIndex is
        /// stored unchanged as the priority.
        /// </summary>
        private System.Windows.Forms.ComboBox priorityComboBox;
        /// <summary>
        /// Index-based like priorityComboBox: 0 means "as in group", 1 and 2 are the two GGS
        /// numbers.
        /// </summary>
        private System.Windows.Forms.ComboBox ggsComboBox;
        /// <summary>
        /// Holds the direct-call number; directCallTextBox_KeyPress limits what can be typed into
        /// it.
        /// </summary>
        private System.Windows.Forms.TextBox directCallTextBox;
        private System.Windows.Forms.CheckBox df1CheckBox;
        private System.Windows.Forms.CheckBox df2CheckBox;

        /// <summary>
        /// Static captions matching the texts of the trigger checkboxes, one string per option from
        /// the second-connection ban down to the STA localisation; the white-book, black-book and
        /// adapter options have no entry here.
        /// </summary>
        public struct TTriggerStr {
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
        }

        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Group selector: item 0 means no group, item k means group 9+k (item 1 is "10"), so a
        /// stored parentGroup p is shown at index p + 1.
        /// </summary>
        private System.Windows.Forms.ComboBox groupComboBox;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// The gr* checkboxes in this block are disabled mirrors of the parent group's values,
        /// placed to the left of each line-level box; they are filled in Load and never read back
        /// in OK.
        /// </summary>
        private System.Windows.Forms.CheckBox grSecondJoining_OFFCheckBox;
        private System.Windows.Forms.CheckBox grDTMF_ONCheckBox;
        private System.Windows.Forms.CheckBox grRequiresCallSignal_OFFCheckBox;
        private System.Windows.Forms.CheckBox grRedirect_OFFCheckBox;
        private System.Windows.Forms.CheckBox grGGSUse_OFFCheckBox;
        private System.Windows.Forms.CheckBox grNonWorry_ONCheckBox;
        private System.Windows.Forms.CheckBox grUsePipeOfOrder_OFFCheckBox;
        private System.Windows.Forms.CheckBox grInterceptVoidCall_OFFCheckBox;
        private System.Windows.Forms.CheckBox grAllGGSUse_ONCheckBox;
        private System.Windows.Forms.CheckBox grSLOutput_OFFCheckBox;
        private System.Windows.Forms.CheckBox grMGOutput_OFFCheckBox;
        private System.Windows.Forms.CheckBox grMNOutput_OFFCheckBox;
        private System.Windows.Forms.CheckBox grAutoDialer_OFFCheckBox;
        private System.Windows.Forms.CheckBox grFaxRegime_ONCheckBox;
        private System.Windows.Forms.CheckBox grRusSTA_ONCheckBox;
        private System.Windows.Forms.CheckBox grSect1White_ONCheckBox;
        private System.Windows.Forms.CheckBox grSect2White_ONCheckBox;
        private System.Windows.Forms.CheckBox grSect3White_ONCheckBox;
        private System.Windows.Forms.CheckBox grSect4White_ONCheckBox;
        private System.Windows.Forms.CheckBox grSect5White_ONCheckBox;
        private System.Windows.Forms.CheckBox grBlackBook_ON;
        private System.Windows.Forms.CheckBox grDf1CheckBox;
        private System.Windows.Forms.CheckBox grDf2CheckBox;
        private System.Windows.Forms.Label priorityLabel;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.GroupBox offSLALBox;
        private System.Windows.Forms.CheckBox grSL32CheckBox;
        private System.Windows.Forms.CheckBox sl32CheckBox;
        private System.Windows.Forms.CheckBox grSL28CheckBox;
        private System.Windows.Forms.CheckBox grSL24CheckBox;
        private System.Windows.Forms.CheckBox grSL12CheckBox;
        private System.Windows.Forms.CheckBox grSL08CheckBox;
        private System.Windows.Forms.CheckBox grSL04CheckBox;
        private System.Windows.Forms.CheckBox grSL00CheckBox;
        private System.Windows.Forms.CheckBox sl28CheckBox;
        private System.Windows.Forms.CheckBox sl24CheckBox;
        private System.Windows.Forms.CheckBox sl12CheckBox;
        private System.Windows.Forms.CheckBox sl04CheckBox;
        private System.Windows.Forms.CheckBox sl08CheckBox;
        private System.Windows.Forms.CheckBox sl00CheckBox;
        private System.Windows.Forms.CheckBox grSL20CheckBox;
        private System.Windows.Forms.CheckBox sl20CheckBox;

        #endregion

        /// <summary>
        /// Read-only labels showing the parent group's priority, GGS number and direct call, filled
        /// at the end of Load.
        /// </summary>
        private System.Windows.Forms.Label grPriorityLabel;
        private System.Windows.Forms.Label grGGSLabel;
        private System.Windows.Forms.Label grDirectCallLabel;
        /// <summary>
        /// Disabled mirror of the group's adapter flag, filled in Load regardless of which line is
        /// open.
        /// </summary>
        private System.Windows.Forms.CheckBox grMBAdapter_ONCheckBox;
        private System.Windows.Forms.CheckBox mBAdapter_ONCheckBox;
        
        #region Закрытие формы, загрузка формы, инициализация, сброс установок

        /// <summary>
        /// Runs on every close, whether the form was closed by OK, Cancel or the window frame, so
        /// form parameters restored in Load are saved in all cases.
        /// </summary>
        private void TALForm_Closing(object sender, System.ComponentModel.CancelEventArgs e) {
            // The helper is given both the data and this form, matching the construction in
            // TALForm_Load; SaveParam here pairs with LoadParam there.
            TRecoveryFormsParam visualForm = new TRecoveryFormsParam(atsList, this);
            visualForm.SaveParam();
        }

        private void TALForm_Load(object sender, System.EventArgs e) {
            // Replaces the designer's empty help namespace with the help file under the program's
            // start directory, and switches from keyword-index lookup to opening a topic page.
            helpProvider1.HelpNamespace = atsList.options.startDir + "\\" + TCONST35.HELP_FILE_NAME;
            helpProvider1.SetHelpNavigator(this, HelpNavigator.Topic);
            helpProvider1.SetHelpKeyword(this, "al_options.htm");
            // Restores saved form parameters before the data is loaded into the controls.
            TRecoveryFormsParam visualForm = new TRecoveryFormsParam(atsList, this);
            visualForm.LoadParam();
            // A line with no group would leave parentIndex without a valid group record; if the
            // stored parent group equals ConvertByteToInt(255), the line is moved to group index
            // 0, which the group combo shows as "10", and the user is told so.
            if (atsList.currentATSData.al.userStructArr[alNum].parentGroup == OtherFunc.ConvertTypes.ConvertByteToInt(255)) {
                MessageBox.Show("Абонент не принадлежал ни одной из групп. Включен в 10-ю группу.", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                atsList.currentATSData.al.userStructArr[alNum].parentGroup = 0;
            }
            // The adapter option can only be edited for lines at index 2 and 3 (shown as 202 and
            // 203); for other lines the box is disabled but still shows the stored value.
            if (alNum != 2 && alNum != 3)
                mBAdapter_ONCheckBox.Enabled = false;
            else
                mBAdapter_ONCheckBox.Enabled = true;

            // Read after the fix above, so a "no group" marker has already been replaced by 0
            // before it is used to index userGroupStructArr.
            int parentIndex = atsList.currentATSData.al.userStructArr[alNum].parentGroup;
            // Shows the line number offset by 200, for example alNum 0 appears as "Установки АЛ №
            // 200".
            this.Text = "Установки АЛ № " + (alNum + 200).ToString();
            alNameTextBox.Text = atsList.currentATSData.fileOfNames.GetName(FilesOfNames.AL, alNum);
            // Only these two lists are cleared before filling; groupComboBox is filled without
            // clearing, so Load must not run twice on the same instance.
            priorityComboBox.Items.Clear();
            ggsComboBox.Items.Clear();
            // Ten entries: index 0 means "as in group", indexes 1 to 9 are the priority values
            // themselves, which lets the stored priority be used directly as SelectedIndex.
            priorityComboBox.Items.AddRange(new object[] {		 "Как в группе",
																 "1",
																 "2",   
																 "3",
																 "4",
																 "5",	
																 "6",	
																 "7",
																 "8",
																 "9"});
            // Index 0 means "as in group"; indexes 1 and 2 are GGS numbers 1 and 2.
            ggsComboBox.Items.AddRange(new object[] {  "Как в группе",
                                                       "1",
                                                       "2"});


            // Eleven entries: "no value" at index 0 and groups 10 to 19 at indexes 1 to 10, so a
            // parentGroup above 9 cannot be shown and falls into the catch below.
            groupComboBox.Items.AddRange(new object[] {   "Нет значения",
													      "10",	
													      "11",	
													      "12",
													      "13",	
													      "14",
													      "15",	
													      "16",
													      "17",	
												          "18",	
													      "19" });


            // The assignment inside the condition sets Enabled from whether the trunk number
            // parsed from the caption ("00" gives 0) is present in the exchange configuration;
            // only then is the box filled, and a disabled box keeps its designer default of
            // unchecked.
            if (sl00CheckBox.Enabled = atsList.currentATSData.atsConfig.IsReallySLAppNum(Convert.ToInt32(sl00CheckBox.Text))) {
                // Checked is set first and the indeterminate state second, because setting Checked
                // afterwards would replace Indeterminate with Checked or Unchecked.
                sl00CheckBox.Checked = atsList.currentATSData.al.userStructArr[alNum].slOFFArr[0];
                if (atsList.currentATSData.al.userStructArr[alNum].switchSLArr[0])
                    sl00CheckBox.CheckState = CheckState.Indeterminate;
                grSL00CheckBox.Checked = atsList.currentATSData.group.userGroupStructArr[parentIndex].slOFFArr[0];
            }
            // Array slots follow the box order, not the caption value: slot 1 is "04", slot 2
            // "08", slot 3 "12", slot 4 "20", slot 5 "24", slot 6 "28", slot 7 "32".
            if (sl04CheckBox.Enabled = atsList.currentATSData.atsConfig.IsReallySLAppNum(Convert.ToInt32(sl04CheckBox.Text))) {
                sl04CheckBox.Checked = atsList.currentATSData.al.userStructArr[alNum].slOFFArr[1];
                if (atsList.currentATSData.al.userStructArr[alNum].switchSLArr[1])
                    sl04CheckBox.CheckState = CheckState.Indeterminate;
                grSL04CheckBox.Checked = atsList.currentATSData.group.userGroupStructArr[parentIndex].slOFFArr[1];
            }
            if (sl08CheckBox.Enabled = atsList.currentATSData.atsConfig.IsReallySLAppNum(Convert.ToInt32(sl08CheckBox.Text))) {
                sl08CheckBox.Checked = atsList.currentATSData.al.userStructArr[alNum].slOFFArr[2];
                if (atsList.currentATSData.al.userStructArr[alNum].switchSLArr[2])
                    sl08CheckBox.CheckState = CheckState.Indeterminate;
                grSL08CheckBox.Checked = atsList.currentATSData.group.userGroupStructArr[parentIndex].slOFFArr[2];
            }
            if (sl12CheckBox.Enabled = atsList.currentATSData.atsConfig.IsReallySLAppNum(Convert.ToInt32(sl12CheckBox.Text))) {
                sl12CheckBox.Checked = atsList.currentATSData.al.userStructArr[alNum].slOFFArr[3];
                if (atsList.currentATSData.al.userStructArr[alNum].switchSLArr[3])
                    sl12CheckBox.CheckState = CheckState.Indeterminate;
                grSL12CheckBox.Checked = atsList.currentATSData.group.userGroupStructArr[parentIndex].slOFFArr[3];
            }
            // Slot 4 belongs to the "20" box; there is no "16" box, so the mapping jumps from 12
            // to 20 here.
            if (sl20CheckBox.Enabled = atsList.currentATSData.atsConfig.IsReallySLAppNum(Convert.ToInt32(sl20CheckBox.Text))) {
                sl20CheckBox.Checked = atsList.currentATSData.al.userStructArr[alNum].slOFFArr[4];
                if (atsList.currentATSData.al.userStructArr[alNum].switchSLArr[4])
                    sl20CheckBox.CheckState = CheckState.Indeterminate;
                grSL20CheckBox.Checked = atsList.currentATSData.group.userGroupStructArr[parentIndex].slOFFArr[4];
            }
            if (sl24CheckBox.Enabled = atsList.currentATSData.atsConfig.IsReallySLAppNum(Convert.ToInt32(sl24CheckBox.Text))) {
                sl24CheckBox.Checked = atsList.currentATSData.al.userStructArr[alNum].slOFFArr[5];
                if (atsList.currentATSData.al.userStructArr[alNum].switchSLArr[5])
                    sl24CheckBox.CheckState = CheckState.Indeterminate;
                grSL24CheckBox.Checked = atsList.currentATSData.group.userGroupStructArr[parentIndex].slOFFArr[5];
            }
            if (sl28CheckBox.Enabled = atsList.currentATSData.atsConfig.IsReallySLAppNum(Convert.ToInt32(sl28CheckBox.Text))) {
                sl28CheckBox.Checked = atsList.currentATSData.al.userStructArr[alNum].slOFFArr[6];
                if (atsList.currentATSData.al.userStructArr[alNum].switchSLArr[6])
                    sl28CheckBox.CheckState = CheckState.Indeterminate;
                grSL28CheckBox.Checked = atsList.currentATSData.group.userGroupStructArr[parentIndex].slOFFArr[6];
            }
            if (sl32CheckBox.Enabled = atsList.currentATSData.atsConfig.IsReallySLAppNum(Convert.ToInt32(sl32CheckBox.Text))) {
                sl32CheckBox.Checked = atsList.currentATSData.al.userStructArr[alNum].slOFFArr[7];
                if (atsList.currentATSData.al.userStructArr[alNum].switchSLArr[7])
                    sl32CheckBox.CheckState = CheckState.Indeterminate;
                grSL32CheckBox.Checked = atsList.currentATSData.group.userGroupStructArr[parentIndex].slOFFArr[7];
            }
            // Each line-level box is paired with its disabled group mirror, both read from the
            // same-named field of the line record and of the group record at parentIndex.
            secondJoining_OFFCheckBox.Checked = atsList.currentATSData.al.userStructArr[alNum].secondJoining_OFF;
            grSecondJoining_OFFCheckBox.Checked = atsList.currentATSData.group.userGroupStructArr[parentIndex].secondJoining_OFF;
            dtmf_ONCheckBox.Checked = atsList.currentATSData.al.userStructArr[alNum].dtmf_ON;
            grDTMF_ONCheckBox.Checked = atsList.currentATSData.group.userGroupStructArr[parentIndex].dtmf_ON;
            requiresCallSignal_OFFCheckBox.Checked = atsList.currentATSData.al.userStructArr[alNum].requiresCallSignal_OFF;
            grRequiresCallSignal_OFFCheckBox.Checked = atsList.currentATSData.group.userGroupStructArr[parentIndex].requiresCallSignal_OFF;
            redirect_OFFCheckBox.Checked = atsList.currentATSData.al.userStructArr[alNum].redirect_OFF;
            grRedirect_OFFCheckBox.Checked = atsList.currentATSData.group.userGroupStructArr[parentIndex].redirect_OFF;
            nonWorry_ONCheckBox.Checked = atsList.currentATSData.al.userStructArr[alNum].nonWorry_ON;
            grNonWorry_ONCheckBox.Checked = atsList.currentATSData.group.userGroupStructArr[parentIndex].nonWorry_ON;
            ggsUse_OFFCheckBox.Checked = atsList.currentATSData.al.userStructArr[alNum].ggsUse_OFF;
            grGGSUse_OFFCheckBox.Checked = atsList.currentATSData.group.userGroupStructArr[parentIndex].ggsUse_OFF;
            usePipeOfOrder_OFFCheckBox.Checked = atsList.currentATSData.al.userStructArr[alNum].usePipeOfOrder_OFF;
            grUsePipeOfOrder_OFFCheckBox.Checked = atsList.currentATSData.group.userGroupStructArr[parentIndex].usePipeOfOrder_OFF;
            interceptVoidCall_OFFCheckBox.Checked = atsList.currentATSData.al.userStructArr[alNum].interceptVoidCall_OFF;
            grInterceptVoidCall_OFFCheckBox.Checked = atsList.currentATSData.group.userGroupStructArr[parentIndex].interceptVoidCall_OFF;
            allGGSUse_ONCheckBox.Checked = atsList.currentATSData.al.userStructArr[alNum].allGGSUse_ON;
            grAllGGSUse_ONCheckBox.Checked = atsList.currentATSData.group.userGroupStructArr[parentIndex].allGGSUse_ON;
            slOutput_OFFCheckBox.Checked = atsList.currentATSData.al.userStructArr[alNum].slOutput_OFF;
            grSLOutput_OFFCheckBox.Checked = atsList.currentATSData.group.userGroupStructArr[parentIndex].slOutput_OFF;
            mgOutput_OFFCheckBox.Checked = atsList.currentATSData.al.userStructArr[alNum].mgOutput_OFF;
            grMGOutput_OFFCheckBox.Checked = atsList.currentATSData.group.userGroupStructArr[parentIndex].mgOutput_OFF;
            mnOutput_OFFCheckBox.Checked = atsList.currentATSData.al.userStructArr[alNum].mnOutput_OFF;
            grMNOutput_OFFCheckBox.Checked = atsList.currentATSData.group.userGroupStructArr[parentIndex].mnOutput_OFF;
            autoDialer_OFFCheckBox.Checked = atsList.currentATSData.al.userStructArr[alNum].autoDialer_OFF;
            grAutoDialer_OFFCheckBox.Checked = atsList.currentATSData.group.userGroupStructArr[parentIndex].autoDialer_OFF;
            faxRegime_ONCheckBox.Checked = atsList.currentATSData.al.userStructArr[alNum].faxRegime_ON;
            grFaxRegime_ONCheckBox.Checked = atsList.currentATSData.group.userGroupStructArr[parentIndex].faxRegime_ON;
            mBAdapter_ONCheckBox.Checked = atsList.currentATSData.al.userStructArr[alNum].mBAdapter_ON;
            grMBAdapter_ONCheckBox.Checked = atsList.currentATSData.group.userGroupStructArr[parentIndex].mBAdapter_ON;
            rusSTA_ONCheckBox.Checked = atsList.currentATSData.al.userStructArr[alNum].rusSTA_ON;
            grRusSTA_ONCheckBox.Checked = atsList.currentATSData.group.userGroupStructArr[parentIndex].rusSTA_ON;
            sect1White_ONCheckBox.Checked = atsList.currentATSData.al.userStructArr[alNum].sect1White_ON;
            grSect1White_ONCheckBox.Checked = atsList.currentATSData.group.userGroupStructArr[parentIndex].sect1White_ON;
            sect2White_ONCheckBox.Checked = atsList.currentATSData.al.userStructArr[alNum].sect2White_ON;
            grSect2White_ONCheckBox.Checked = atsList.currentATSData.group.userGroupStructArr[parentIndex].sect2White_ON;
            sect3White_ONCheckBox.Checked = atsList.currentATSData.al.userStructArr[alNum].sect3White_ON;
            grSect3White_ONCheckBox.Checked = atsList.currentATSData.group.userGroupStructArr[parentIndex].sect3White_ON;
            sect4White_ONCheckBox.Checked = atsList.currentATSData.al.userStructArr[alNum].sect4White_ON;
            grSect4White_ONCheckBox.Checked = atsList.currentATSData.group.userGroupStructArr[parentIndex].sect4White_ON;
            sect5White_ONCheckBox.Checked = atsList.currentATSData.al.userStructArr[alNum].sect5White_ON;
            grSect5White_ONCheckBox.Checked = atsList.currentATSData.group.userGroupStructArr[parentIndex].sect5White_ON;
            blackBook_ON.Checked = atsList.currentATSData.al.userStructArr[alNum].blackBook_ON;
            grBlackBook_ON.Checked = atsList.currentATSData.group.userGroupStructArr[parentIndex].blackBook_ON;


            // This second pass must come after all the Checked assignments above; a set _Switch
            // flag turns the box to Indeterminate, meaning the line follows its group for that
            // option.
            if (atsList.currentATSData.al.userStructArr[alNum].secondJoining_Switch)
                secondJoining_OFFCheckBox.CheckState = CheckState.Indeterminate;
            if (atsList.currentATSData.al.userStructArr[alNum].dtmf_Switch)
                dtmf_ONCheckBox.CheckState = CheckState.Indeterminate;
            if (atsList.currentATSData.al.userStructArr[alNum].requiresCallSignal_Switch)
                requiresCallSignal_OFFCheckBox.CheckState = CheckState.Indeterminate;
            if (atsList.currentATSData.al.userStructArr[alNum].redirect_Switch)
                redirect_OFFCheckBox.CheckState = CheckState.Indeterminate;
            if (atsList.currentATSData.al.userStructArr[alNum].nonWorry_Switch)
                nonWorry_ONCheckBox.CheckState = CheckState.Indeterminate;
            if (atsList.currentATSData.al.userStructArr[alNum].ggsUse_Switch)
                ggsUse_OFFCheckBox.CheckState = CheckState.Indeterminate;
            if (atsList.currentATSData.al.userStructArr[alNum].usePipeOfOrder_Switch)
                usePipeOfOrder_OFFCheckBox.CheckState = CheckState.Indeterminate;
            if (atsList.currentATSData.al.userStructArr[alNum].interceptVoidCall_Switch)
                interceptVoidCall_OFFCheckBox.CheckState = CheckState.Indeterminate;
            if (atsList.currentATSData.al.userStructArr[alNum].allGGSUse_Switch)
                allGGSUse_ONCheckBox.CheckState = CheckState.Indeterminate;
            if (atsList.currentATSData.al.userStructArr[alNum].slOutput_Switch)
                slOutput_OFFCheckBox.CheckState = CheckState.Indeterminate;
            if (atsList.currentATSData.al.userStructArr[alNum].mgOutput_Switch)
                mgOutput_OFFCheckBox.CheckState = CheckState.Indeterminate;
            if (atsList.currentATSData.al.userStructArr[alNum].mnOutput_Switch)
                mnOutput_OFFCheckBox.CheckState = CheckState.Indeterminate;
            if (atsList.currentATSData.al.userStructArr[alNum].autoDialer_Switch)
                autoDialer_OFFCheckBox.CheckState = CheckState.Indeterminate;
            if (atsList.currentATSData.al.userStructArr[alNum].faxRegime_Switch)
                faxRegime_ONCheckBox.CheckState = CheckState.Indeterminate;
            if (atsList.currentATSData.al.userStructArr[alNum].mBAdapter_Switch)
                mBAdapter_ONCheckBox.CheckState = CheckState.Indeterminate;
            if (atsList.currentATSData.al.userStructArr[alNum].rusSTA_Switch)
                rusSTA_ONCheckBox.CheckState = CheckState.Indeterminate;
            if (atsList.currentATSData.al.userStructArr[alNum].sect1White_Switch)
                sect1White_ONCheckBox.CheckState = CheckState.Indeterminate;
            if (atsList.currentATSData.al.userStructArr[alNum].sect2White_Switch)
                sect2White_ONCheckBox.CheckState = CheckState.Indeterminate;
            if (atsList.currentATSData.al.userStructArr[alNum].sect3White_Switch)
                sect3White_ONCheckBox.CheckState = CheckState.Indeterminate;
            if (atsList.currentATSData.al.userStructArr[alNum].sect4White_Switch)
                sect4White_ONCheckBox.CheckState = CheckState.Indeterminate;
            if (atsList.currentATSData.al.userStructArr[alNum].sect5White_Switch)
                sect5White_ONCheckBox.CheckState = CheckState.Indeterminate;
            if (atsList.currentATSData.al.userStructArr[alNum].blackBook_Switch)
                blackBook_ON.CheckState = CheckState.Indeterminate;

            // Intercom lock flags follow the same pattern: value first, then Indeterminate when
            // the matching switch flag is set.
            df1CheckBox.Checked = atsList.currentATSData.al.userStructArr[alNum].df01OpenAllAL_ON;
            df2CheckBox.Checked = atsList.currentATSData.al.userStructArr[alNum].df02OpenAllAL_ON;
            grDf1CheckBox.Checked = atsList.currentATSData.group.userGroupStructArr[parentIndex].df01OpenAllAL_ON;
            grDf2CheckBox.Checked = atsList.currentATSData.group.userGroupStructArr[parentIndex].df02OpenAllAL_ON;
            if (atsList.currentATSData.al.userStructArr[alNum].df01OpenAllAL_Switch)
                df1CheckBox.CheckState = CheckState.Indeterminate;
            if (atsList.currentATSData.al.userStructArr[alNum].df02OpenAllAL_Switch)
                df2CheckBox.CheckState = CheckState.Indeterminate;
            // Assigning a SelectedIndex outside 0..9 throws ArgumentOutOfRangeException; for
            // example a stored priority of 12 lands here, shows the error and selects "as in
            // group". The record itself is only changed if the user then presses OK.
            try {
                priorityComboBox.SelectedIndex = atsList.currentATSData.al.userStructArr[alNum].priority;
            } catch {
                MessageBox.Show("Приортет данной АЛ содержит недопустимое значение. Установлен приоритет 0." +
                 	"Не забудьте записать измененное значение в источник (АТС или файл).", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                 	
                priorityComboBox.SelectedIndex = 0;
            }
            // Same guard for the GGS number: anything outside 0..2 selects "as in group" and warns
            // that the corrected value must be written back.
            try {
                ggsComboBox.SelectedIndex = atsList.currentATSData.al.userStructArr[alNum].ggsNum;
            } catch {
                MessageBox.Show("Номер ГГС для данной АЛ содержит недопустимое значение. Задействован ГГС группы." +
             "Не забудьте записать измененное значение в источник (АТС или файл).", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                 
                ggsComboBox.SelectedIndex = 0;
            }
            
            // Shown as stored; the KeyPress limit of four characters only applies to new typing,
            // so a longer stored value is displayed in full.
            directCallTextBox.Text = atsList.currentATSData.al.userStructArr[alNum].directCall;


            // The group values are shown as raw numbers, for example a group priority of 3 gives
            // "группа: 3", without the "as in group" translation used by the line's combo boxes.
            grPriorityLabel.Text = "группа: " + atsList.currentATSData.group.userGroupStructArr[parentIndex].priority.ToString();
            grGGSLabel.Text = "группа: " + atsList.currentATSData.group.userGroupStructArr[parentIndex].ggsNum.ToString();
            grDirectCallLabel.Text = "группа: " + atsList.currentATSData.group.userGroupStructArr[parentIndex].directCall;


            // A valid parent group p selects index p + 1 (p = 2 shows "12"); a value of 10 or more
            // throws, and the catch selects index 1 (group 10), which OK would then store as
            // parentGroup 0.
            if (atsList.currentATSData.al.userStructArr[alNum].parentGroup != OtherFunc.ConvertTypes.ConvertByteToInt(255))
                try {
                    groupComboBox.SelectedIndex = atsList.currentATSData.al.userStructArr[alNum].parentGroup + 1;
                }
                catch (Exception) {
                    MessageBox.Show("Номер группы для данной АЛ содержит недопустимое значение. Установлена группа 10." +
                   "Не забудьте записать измененное значение в источник (АТС или файл).", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    	
                    groupComboBox.SelectedIndex = 1;
                }

            else
                groupComboBox.SelectedIndex = 0;
                             
            
        }

        /// <summary>
        /// Closes without touching the data; TALForm_Closing still runs and saves the form
        /// parameters.
        /// </summary>
        private void cancelButton_Click(object sender, System.EventArgs e) { Close(); }
        /// <summary>
        /// Attached to sl08CheckBox.CheckedChanged by the designer and empty; the signature must
        /// stay while that wiring exists.
        /// </summary>
        private void checkBox2_CheckedChanged(object sender, System.EventArgs e) { }

        #endregion

        #region Внесение изменений в данные о выбранной абонентской линии ленты и чтение текстового потока в ATS

         /// <summary>
        /// Внесение изменений в момент выхода из данной формы
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void okButton_Click(object sender, System.EventArgs e) {
            // The name is written to the name file first; the same text is copied into the list
            // row at the end of this method.
            atsList.currentATSData.fileOfNames.SetName(FilesOfNames.AL, alNameTextBox.Text, alNum);
            // The second-connection option stores its ON/OFF flag with an explicit branch; the
            // result is the same rule the other triggers use below: false when indeterminate,
            // otherwise the checkbox value.
            atsList.currentATSData.al.userStructArr[alNum].secondJoining_Switch = (secondJoining_OFFCheckBox.CheckState == CheckState.Indeterminate);
            if (atsList.currentATSData.al.userStructArr[alNum].secondJoining_Switch)
                atsList.currentATSData.al.userStructArr[alNum].secondJoining_OFF = false;
            else
                atsList.currentATSData.al.userStructArr[alNum].secondJoining_OFF = secondJoining_OFFCheckBox.Checked;
            // All switch flags are written before the ON/OFF flags, because the ON/OFF assignments
            // below read these freshly stored switch values.
            atsList.currentATSData.al.userStructArr[alNum].dtmf_Switch = (dtmf_ONCheckBox.CheckState == CheckState.Indeterminate);
            atsList.currentATSData.al.userStructArr[alNum].requiresCallSignal_Switch = (requiresCallSignal_OFFCheckBox.CheckState == CheckState.Indeterminate);
            atsList.currentATSData.al.userStructArr[alNum].redirect_Switch = (redirect_OFFCheckBox.CheckState == CheckState.Indeterminate);
            atsList.currentATSData.al.userStructArr[alNum].nonWorry_Switch = (nonWorry_ONCheckBox.CheckState == CheckState.Indeterminate);
            atsList.currentATSData.al.userStructArr[alNum].ggsUse_Switch = (ggsUse_OFFCheckBox.CheckState == CheckState.Indeterminate);
            atsList.currentATSData.al.userStructArr[alNum].usePipeOfOrder_Switch = (usePipeOfOrder_OFFCheckBox.CheckState == CheckState.Indeterminate);
            atsList.currentATSData.al.userStructArr[alNum].interceptVoidCall_Switch = (interceptVoidCall_OFFCheckBox.CheckState == CheckState.Indeterminate);
            atsList.currentATSData.al.userStructArr[alNum].allGGSUse_Switch = (allGGSUse_ONCheckBox.CheckState == CheckState.Indeterminate);
            atsList.currentATSData.al.userStructArr[alNum].slOutput_Switch = (slOutput_OFFCheckBox.CheckState == CheckState.Indeterminate);
            atsList.currentATSData.al.userStructArr[alNum].mgOutput_Switch = (mgOutput_OFFCheckBox.CheckState == CheckState.Indeterminate);
            atsList.currentATSData.al.userStructArr[alNum].mnOutput_Switch = (mnOutput_OFFCheckBox.CheckState == CheckState.Indeterminate);
            atsList.currentATSData.al.userStructArr[alNum].autoDialer_Switch = (autoDialer_OFFCheckBox.CheckState == CheckState.Indeterminate);
            atsList.currentATSData.al.userStructArr[alNum].faxRegime_Switch = (faxRegime_ONCheckBox.CheckState == CheckState.Indeterminate);
            atsList.currentATSData.al.userStructArr[alNum].mBAdapter_Switch = (mBAdapter_ONCheckBox.CheckState == CheckState.Indeterminate);
            atsList.currentATSData.al.userStructArr[alNum].rusSTA_Switch = (rusSTA_ONCheckBox.CheckState == CheckState.Indeterminate);
            atsList.currentATSData.al.userStructArr[alNum].sect1White_Switch = (sect1White_ONCheckBox.CheckState == CheckState.Indeterminate);
            atsList.currentATSData.al.userStructArr[alNum].sect2White_Switch = (sect2White_ONCheckBox.CheckState == CheckState.Indeterminate);
            atsList.currentATSData.al.userStructArr[alNum].sect3White_Switch = (sect3White_ONCheckBox.CheckState == CheckState.Indeterminate);
            atsList.currentATSData.al.userStructArr[alNum].sect4White_Switch = (sect4White_ONCheckBox.CheckState == CheckState.Indeterminate);
            atsList.currentATSData.al.userStructArr[alNum].sect5White_Switch = (sect5White_ONCheckBox.CheckState == CheckState.Indeterminate);
            atsList.currentATSData.al.userStructArr[alNum].blackBook_Switch = (blackBook_ON.CheckState == CheckState.Indeterminate);


            // CheckBox.Checked is also true in the Indeterminate state, so the switch flag is
            // masked out: Indeterminate gives Switch true and ON false, Checked gives Switch false
            // and ON true, Unchecked gives both false.
            atsList.currentATSData.al.userStructArr[alNum].dtmf_ON = (dtmf_ONCheckBox.Checked && !atsList.currentATSData.al.userStructArr[alNum].dtmf_Switch);
            atsList.currentATSData.al.userStructArr[alNum].requiresCallSignal_OFF = (requiresCallSignal_OFFCheckBox.Checked && !atsList.currentATSData.al.userStructArr[alNum].requiresCallSignal_Switch);
            atsList.currentATSData.al.userStructArr[alNum].redirect_OFF = (redirect_OFFCheckBox.Checked && !atsList.currentATSData.al.userStructArr[alNum].redirect_Switch);
            atsList.currentATSData.al.userStructArr[alNum].nonWorry_ON = (nonWorry_ONCheckBox.Checked && !atsList.currentATSData.al.userStructArr[alNum].nonWorry_Switch);
            atsList.currentATSData.al.userStructArr[alNum].ggsUse_OFF = (ggsUse_OFFCheckBox.Checked && !atsList.currentATSData.al.userStructArr[alNum].ggsUse_Switch);
            atsList.currentATSData.al.userStructArr[alNum].usePipeOfOrder_OFF = (usePipeOfOrder_OFFCheckBox.Checked && !atsList.currentATSData.al.userStructArr[alNum].usePipeOfOrder_Switch);
            atsList.currentATSData.al.userStructArr[alNum].interceptVoidCall_OFF = (interceptVoidCall_OFFCheckBox.Checked && !atsList.currentATSData.al.userStructArr[alNum].interceptVoidCall_Switch);
            atsList.currentATSData.al.userStructArr[alNum].allGGSUse_ON = (allGGSUse_ONCheckBox.Checked && !atsList.currentATSData.al.userStructArr[alNum].allGGSUse_Switch);
            atsList.currentATSData.al.userStructArr[alNum].slOutput_OFF = (slOutput_OFFCheckBox.Checked && !atsList.currentATSData.al.userStructArr[alNum].slOutput_Switch);
            atsList.currentATSData.al.userStructArr[alNum].mgOutput_OFF = (mgOutput_OFFCheckBox.Checked && !atsList.currentATSData.al.userStructArr[alNum].mgOutput_Switch);
            atsList.currentATSData.al.userStructArr[alNum].mnOutput_OFF = (mnOutput_OFFCheckBox.Checked && !atsList.currentATSData.al.userStructArr[alNum].mnOutput_Switch);
            atsList.currentATSData.al.userStructArr[alNum].autoDialer_OFF = (autoDialer_OFFCheckBox.Checked && !atsList.currentATSData.al.userStructArr[alNum].autoDialer_Switch);
            atsList.currentATSData.al.userStructArr[alNum].faxRegime_ON = (faxRegime_ONCheckBox.Checked && !atsList.currentATSData.al.userStructArr[alNum].faxRegime_Switch);
            atsList.currentATSData.al.userStructArr[alNum].mBAdapter_ON = (mBAdapter_ONCheckBox.Checked && !atsList.currentATSData.al.userStructArr[alNum].mBAdapter_Switch);
            atsList.currentATSData.al.userStructArr[alNum].rusSTA_ON = (rusSTA_ONCheckBox.Checked && !atsList.currentATSData.al.userStructArr[alNum].rusSTA_Switch);
            atsList.currentATSData.al.userStructArr[alNum].sect1White_ON = (sect1White_ONCheckBox.Checked && !atsList.currentATSData.al.userStructArr[alNum].sect1White_Switch);
            atsList.currentATSData.al.userStructArr[alNum].sect2White_ON = (sect2White_ONCheckBox.Checked && !atsList.currentATSData.al.userStructArr[alNum].sect2White_Switch);
            atsList.currentATSData.al.userStructArr[alNum].sect3White_ON = (sect3White_ONCheckBox.Checked && !atsList.currentATSData.al.userStructArr[alNum].sect3White_Switch);
            atsList.currentATSData.al.userStructArr[alNum].sect4White_ON = (sect4White_ONCheckBox.Checked && !atsList.currentATSData.al.userStructArr[alNum].sect4White_Switch);
            atsList.currentATSData.al.userStructArr[alNum].sect5White_ON = (sect5White_ONCheckBox.Checked && !atsList.currentATSData.al.userStructArr[alNum].sect5White_Switch);
            atsList.currentATSData.al.userStructArr[alNum].blackBook_ON = (blackBook_ON.Checked && !atsList.currentATSData.al.userStructArr[alNum].blackBook_Switch);

            // Intercom lock switch flags follow the same indeterminate rule as the triggers.
            atsList.currentATSData.al.userStructArr[alNum].df01OpenAllAL_Switch = (df1CheckBox.CheckState == CheckState.Indeterminate);
            atsList.currentATSData.al.userStructArr[alNum].df02OpenAllAL_Switch = (df2CheckBox.CheckState == CheckState.Indeterminate);

            // These two flags take Checked directly, without the switch mask, so an indeterminate
            // intercom box stores both the switch flag and the ON flag as true.
            atsList.currentATSData.al.userStructArr[alNum].df01OpenAllAL_ON = df1CheckBox.Checked;
            atsList.currentATSData.al.userStructArr[alNum].df02OpenAllAL_ON = df2CheckBox.Checked;
            // SelectedIndex maps straight back: 0 stores "as in group", 1 to 9 store the priority
            // value; the same holds for ggsNum with 0 to 2.
            atsList.currentATSData.al.userStructArr[alNum].priority = priorityComboBox.SelectedIndex;
            atsList.currentATSData.al.userStructArr[alNum].ggsNum = ggsComboBox.SelectedIndex;

            // Stored as typed, so an empty box stores an empty direct call.
            atsList.currentATSData.al.userStructArr[alNum].directCall = directCallTextBox.Text;


            // The old group must be captured before parentGroup is overwritten, because the loop
            // below removes the line from the member list of the group it belonged to when the
            // form opened.
            int parentGroup = atsList.currentATSData.al.userStructArr[alNum].parentGroup;
            // Index 0 ("no value") stores 255 as the no-group marker; index k stores k - 1, for
            // example "12" at index 3 stores 2.
            if (groupComboBox.SelectedIndex != 0)
                atsList.currentATSData.al.userStructArr[alNum].parentGroup = groupComboBox.SelectedIndex - 1;
            else
                atsList.currentATSData.al.userStructArr[alNum].parentGroup = 255;

            if (parentGroup != 255)
                for (int i = 0; i < atsList.currentATSData.group.userGroupStructArr[parentGroup].groupNavedenStr.Count; i++)
                    if ((int)atsList.currentATSData.group.userGroupStructArr[parentGroup].groupNavedenStr[i] == (alNum + 1))
                        atsList.currentATSData.group.userGroupStructArr[parentGroup].groupNavedenStr.RemoveRange(i, 1);

            // Slot 0 is written without checking Enabled; the other slots are written only when
            // their box was enabled in Load, so trunks missing from the configuration keep their
            // previously stored values.
            atsList.currentATSData.al.userStructArr[alNum].switchSLArr[0] = sl00CheckBox.CheckState == CheckState.Indeterminate;
            if (sl04CheckBox.Enabled)
                atsList.currentATSData.al.userStructArr[alNum].switchSLArr[1] = sl04CheckBox.CheckState == CheckState.Indeterminate;
            if (sl08CheckBox.Enabled)
                atsList.currentATSData.al.userStructArr[alNum].switchSLArr[2] = sl08CheckBox.CheckState == CheckState.Indeterminate;
            if (sl12CheckBox.Enabled)
                atsList.currentATSData.al.userStructArr[alNum].switchSLArr[3] = sl12CheckBox.CheckState == CheckState.Indeterminate;
            if (sl20CheckBox.Enabled)
                atsList.currentATSData.al.userStructArr[alNum].switchSLArr[4] = sl20CheckBox.CheckState == CheckState.Indeterminate;
            if (sl24CheckBox.Enabled)
                atsList.currentATSData.al.userStructArr[alNum].switchSLArr[5] = sl24CheckBox.CheckState == CheckState.Indeterminate;
            if (sl28CheckBox.Enabled)
                atsList.currentATSData.al.userStructArr[alNum].switchSLArr[6] = sl28CheckBox.CheckState == CheckState.Indeterminate;
            if (sl32CheckBox.Enabled)
                atsList.currentATSData.al.userStructArr[alNum].switchSLArr[7] = sl32CheckBox.CheckState == CheckState.Indeterminate;

            // Same masking as the triggers: a box left indeterminate stores the switch slot true
            // and the closed-trunk slot false.
            atsList.currentATSData.al.userStructArr[alNum].slOFFArr[0] = sl00CheckBox.Checked && !atsList.currentATSData.al.userStructArr[alNum].switchSLArr[0];
            if (sl04CheckBox.Enabled)
                atsList.currentATSData.al.userStructArr[alNum].slOFFArr[1] = sl04CheckBox.Checked && !atsList.currentATSData.al.userStructArr[alNum].switchSLArr[1];
            if (sl08CheckBox.Enabled)
                atsList.currentATSData.al.userStructArr[alNum].slOFFArr[2] = sl08CheckBox.Checked && !atsList.currentATSData.al.userStructArr[alNum].switchSLArr[2];
            if (sl12CheckBox.Enabled)
                atsList.currentATSData.al.userStructArr[alNum].slOFFArr[3] = sl12CheckBox.Checked && !atsList.currentATSData.al.userStructArr[alNum].switchSLArr[3];
            if (sl20CheckBox.Enabled)
                atsList.currentATSData.al.userStructArr[alNum].slOFFArr[4] = sl20CheckBox.Checked && !atsList.currentATSData.al.userStructArr[alNum].switchSLArr[4];
            if (sl24CheckBox.Enabled)
                atsList.currentATSData.al.userStructArr[alNum].slOFFArr[5] = sl24CheckBox.Checked && !atsList.currentATSData.al.userStructArr[alNum].switchSLArr[5];
            if (sl28CheckBox.Enabled)
                atsList.currentATSData.al.userStructArr[alNum].slOFFArr[6] = sl28CheckBox.Checked && !atsList.currentATSData.al.userStructArr[alNum].switchSLArr[6];
            if (sl32CheckBox.Enabled)
                atsList.currentATSData.al.userStructArr[alNum].slOFFArr[7] = sl32CheckBox.Checked && !atsList.currentATSData.al.userStructArr[alNum].switchSLArr[7];
            

            // Keeps the visible list in step with the name written to the name file at the start
            // of this method.
            LV.SelectedItems[0].SubItems[3].Text = alNameTextBox.Text;
            // Closing fires TALForm_Closing after all writes are done.
            Close();
        }

        #endregion

        #region События на чекбоксе и ввод прямого вызова

         /// <summary>
        /// Событие при срабатывании чекбокса запрета инициации второго соединения
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void secondJoining_OFFCheckBox_CheckStateChanged(object sender, System.EventArgs e) {  }
        
        /// <summary>
        /// Ввод прямого вызова
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void directCallTextBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)     
        {
            // Once four characters are present, every key except Backspace (code 8) is rejected;
            // the count is of the whole text, so typing over a selection in a full box is rejected
            // too.
            if ((directCallTextBox.Text.Length >= 4) && (Convert.ToInt16(e.KeyChar) != 8)) {
                e.Handled = true;
            }
            // Besides digits, only Backspace (8), Escape (27) and the period (46) pass this
            // filter; the length check above can still reject them.
            if (!Char.IsNumber(e.KeyChar) && (Convert.ToInt16(e.KeyChar) != 8) && (Convert.ToInt16(e.KeyChar) != 27) && (Convert.ToInt16(e.KeyChar) != 46))
                e.Handled = true;
            // Escape hides the text box and clears it, so OK would then store an empty direct
            // call.
            if (Convert.ToInt16(e.KeyChar) == 27) {
                directCallTextBox.Hide();
                directCallTextBox.Text = "";
            }
        }

        #endregion

        #region не понятно что

        /// <summary>
        /// Attached to grDf2CheckBox.CheckedChanged by the designer and empty; it stays as long as
        /// that wiring does.
        /// </summary>
        private void checkBox8_CheckedChanged(object sender, System.EventArgs e) { }

        /// <summary>
        /// Attached to the form's KeyPress event by the designer and has no body.
        /// </summary>
        private void TALForm_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) { }

        #endregion

    }
}
