/*
 * Shows one row per numbered timer of the current exchange data and lets the user edit each timer
 * in whole steps. Each row holds a slider, a read-only text box and a caption. On Load the rows
 * are sized to fit the first caption, TRecoveryFormsParam.LoadParam runs, and each slider is set
 * to the stored time divided by that timer's step from defTimeTable. Moving a slider shows slider
 * × step in its text box, and the standard button moves every slider to the defaults. OK writes
 * slider × step back into timeTable, while Cancel only closes. Every close, by either button or
 * the window frame, runs TRecoveryFormsParam.SaveParam.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace WinConf_S
{
	public class TTimeSettingsForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Must be assigned by the caller before the form is shown, because Load, every slider
		/// handler, OK and Closing all dereference it through currentATSData. The form reads and
		/// writes its timeTable.userTimeStruct and reads defTimeTable.userDefTimeStruct for the
		/// steps and defaults; no copy is taken, so OK changes that shared data directly.
		/// </summary>
		public TATSList atsList;
		/// <summary>
		/// Docked along the bottom and holding the Cancel, standard and OK buttons, so they stay
		/// visible while settingsPanel scrolls above them.
		/// </summary>
		private System.Windows.Forms.Panel panel2;
		/// <summary>
		/// Its Click handler is the only place that writes slider positions into timeTable; the
		/// slider handlers and Load also set it enabled.
		/// </summary>
		private System.Windows.Forms.Button okButton;
		/// <summary>
		/// Closes without touching timeTable, so slider moves made since opening are dropped,
		/// though the Closing handler still runs SaveParam.
		/// </summary>
		private System.Windows.Forms.Button cancelButton;
		/// <summary>
		/// Each tNNPanel is one row of the settings list; Load overwrites the designer width of
		/// every row with one computed width so the rows line up.
		/// </summary>
		private System.Windows.Forms.Panel t10Panel;
		private System.Windows.Forms.Panel t11Panel;
		private System.Windows.Forms.Panel t12Panel;
		/// <summary>
		/// Each tNNTextBox is read-only, so the slider next to it is the only input; the box only
		/// shows slider × step, or the raw stored value on load.
		/// </summary>
		private System.Windows.Forms.TextBox t10TextBox;
		private System.Windows.Forms.Label t10Label;
		private System.Windows.Forms.TextBox t11TextBox;
		private System.Windows.Forms.Label t11Label;
		private System.Windows.Forms.TextBox t12TextBox;
		private System.Windows.Forms.Label t12Label;
		/// <summary>
		/// Every tNNTrackBar has Minimum 1, LargeChange 1 and Value 1, with Maximum left at the
		/// TrackBar default of 10. Any position written to Value, from stored data or from the
		/// defaults, must fall within 1 to 10, or the setter throws ArgumentOutOfRangeException.
		/// </summary>
		private System.Windows.Forms.TrackBar t10TrackBar;
		private System.Windows.Forms.TrackBar t11TrackBar;
		private System.Windows.Forms.TrackBar t12TrackBar;
		private System.Windows.Forms.Panel t13Panel;
		private System.Windows.Forms.TextBox t13TextBox;
		private System.Windows.Forms.Label t13Label;
		private System.Windows.Forms.TrackBar t13TrackBar;
		private System.Windows.Forms.Panel t14Panel;
		private System.Windows.Forms.TextBox t14TextBox;
		private System.Windows.Forms.Label t14Label;
		private System.Windows.Forms.TrackBar t14TrackBar;
		/// <summary>
		/// Sets every slider to the factory defaults; its tool tip says so, and its handler is
		/// plantSettingsButton_Click.
		/// </summary>
		private System.Windows.Forms.Button plantSettingsButton;
		/// <summary>
		/// Owned by components, so Dispose releases it; it shows the standard button's hint after
		/// 300 ms and keeps it up for 3 s.
		/// </summary>
		private System.Windows.Forms.ToolTip toolTip1;
		/// <summary>
		/// Scrollable container anchored on all four sides; it holds the rows in reverse order (T35
		/// first) and grows or shrinks with the form.
		/// </summary>
		private System.Windows.Forms.Panel settingsPanel;
		private System.Windows.Forms.Panel t15Panel;
		private System.Windows.Forms.TextBox t15TextBox;
		private System.Windows.Forms.Label t15Label;
		private System.Windows.Forms.TrackBar t15TrackBar;
		private System.Windows.Forms.Panel t16Panel;
		private System.Windows.Forms.TextBox t16TextBox;
		private System.Windows.Forms.TrackBar t16TrackBar;
		private System.Windows.Forms.Label t16Label;
		private System.Windows.Forms.Panel t17Panel;
		private System.Windows.Forms.TextBox t17TextBox;
		private System.Windows.Forms.Label t17Label;
		private System.Windows.Forms.TrackBar t17TrackBar;
		private System.Windows.Forms.Panel t18Panel;
		private System.Windows.Forms.TextBox t18TextBox;
		private System.Windows.Forms.Label t18Label;
		private System.Windows.Forms.TrackBar t18TrackBar;
		private System.Windows.Forms.Panel t19Panel;
		private System.Windows.Forms.TextBox t19TextBox;
		private System.Windows.Forms.Label t19Label;
		private System.Windows.Forms.TrackBar t19TrackBar;
		private System.Windows.Forms.Label t20Label;
		private System.Windows.Forms.Panel t20Panel;
		private System.Windows.Forms.TextBox t20TextBox;
		private System.Windows.Forms.TrackBar t20TrackBar;
		private System.Windows.Forms.Panel t21Panel;
		private System.Windows.Forms.TextBox t21TextBox;
		private System.Windows.Forms.Label t21Label;
		private System.Windows.Forms.TrackBar t21TrackBar;
		private System.Windows.Forms.Panel t22Panel;
		private System.Windows.Forms.TextBox t22TextBox;
		private System.Windows.Forms.Label t22Label;
		private System.Windows.Forms.TrackBar t22TrackBar;
		private System.Windows.Forms.Panel t23Panel;
		private System.Windows.Forms.TextBox t23TextBox;
		private System.Windows.Forms.Label t23Label;
		private System.Windows.Forms.TrackBar t23TrackBar;
		private System.Windows.Forms.Panel t24Panel;
		private System.Windows.Forms.TextBox t24TextBox;
		private System.Windows.Forms.Label t24Label;
		private System.Windows.Forms.TrackBar t24TrackBar;
		private System.Windows.Forms.Panel t26Panel;
		private System.Windows.Forms.TextBox t26TextBox;
		private System.Windows.Forms.Label t26Label;
		private System.Windows.Forms.TrackBar t26TrackBar;
		private System.Windows.Forms.Panel t25Panel;
		private System.Windows.Forms.TextBox t25TextBox;
		private System.Windows.Forms.Label t25Label;
		private System.Windows.Forms.TrackBar t25TrackBar;
		private System.Windows.Forms.Panel t27Panel;
		private System.Windows.Forms.TextBox t27TextBox;
		private System.Windows.Forms.Label t27Label;
		private System.Windows.Forms.TrackBar t27TrackBar;
		private System.Windows.Forms.Panel t28Panel;
		private System.Windows.Forms.TextBox t28TextBox;
		private System.Windows.Forms.Label t28Label;
		private System.Windows.Forms.TrackBar t28TrackBar;
		private System.Windows.Forms.Panel t29Panel;
		private System.Windows.Forms.TextBox t29TextBox;
		private System.Windows.Forms.Label t29Label;
		private System.Windows.Forms.TrackBar t29TrackBar;
		private System.Windows.Forms.Panel t30Panel;
		private System.Windows.Forms.TextBox t30TextBox;
		private System.Windows.Forms.Label t30Label;
		private System.Windows.Forms.TrackBar t30TrackBar;
		private System.Windows.Forms.Panel t31Panel;
		private System.Windows.Forms.TextBox t31TextBox;
		private System.Windows.Forms.Label t31Label;
		private System.Windows.Forms.TrackBar t31TrackBar;
		private System.Windows.Forms.Panel t32Panel;
		private System.Windows.Forms.TextBox t32TextBox;
		private System.Windows.Forms.Label t32Label;
		private System.Windows.Forms.TrackBar t32TrackBar;
		private System.Windows.Forms.Panel t33Panel;
		private System.Windows.Forms.TextBox t33TextBox;
		private System.Windows.Forms.Label t33Label;
		private System.Windows.Forms.TrackBar t33TrackBar;
		private System.Windows.Forms.Panel t35Panel;
		private System.Windows.Forms.TextBox t35TextBox;
		private System.Windows.Forms.Label t35Label;
		private System.Windows.Forms.TrackBar t35TrackBar;
		/// <summary>
		/// Set up in Load with the help file under atsList.options.startDir, so F1 on the form
		/// opens the topic named there.
		/// </summary>
		private System.Windows.Forms.HelpProvider helpProvider1;
		/// <summary>
		/// Container for components that need disposal, such as toolTip1; Dispose releases it only
		/// on the disposing path.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Static description texts, one per timer number, matching the captions shown on the rows
		/// without their "ТNN" prefix; the instance constructor holds no state.
		/// </summary>
		public class TTimeStr
			{
			public TTimeStr(){}
			public static string T10Str = "Продолжительность вызывного сигнала при выполнении заказа или срабатывании будильника (таймера)";
			public static string T11Str = "Время между цифрами при вводе системных номеров";
			public static string T12Str = "Время ожидания набора первой цифры в состоянии \"Готовность\"";
			public static string T13Str = "Продолжительность сигнала \"Системный вызов\" при наличии прежнего соединения";
			public static string T14Str = "Время ожидания действий в состоянии \"Занято\"";
			public static string T15Str = "MAX пауза при наборе первых двух цифр внешнего номера (если межгород, то трех)";
			public static string T16Str = "MAX пауза при наборе третьей (если межгород, то четвертой) и последующих цифр внешнего номера";
			public static string T17Str = "Время ожидания ответа в состоянии \"КПВ\"";
			public static string T18Str = "Время размыкания СЛ (отбой) при выполнении функций управления СЛ";
			public static string T19Str = "Время между занятием СЛ и началом набора при выполнении функций автонабора по СЛ";
			public static string T20Str = "Время ожидания сигнала \"КПВ\" при автодозвоне";
			public static string T21Str = "Время ожидания освобождения абонента при посылке соединения";
			public static string T22Str = "Время ожидания освобождения абонента при возврате соединения";
			public static string T23Str = "Время ожидания ответа абонента при посылке соединения";
			public static string T24Str = "Интервал переключения строк таблиц наведения при входящем вызове от СЛ или домофона";
			public static string T25Str = "MIN время для подсистемы регистрации соединений";
			public static string T26Str = "MAX время приема входящего по СЛ вызова";
			public static string T27Str = "MAX время соединения с СЛ";
			public static string T28Str = "Интервал автодозвона";
			public static string T29Str = "Время выполнения автодозвона";
			public static string T30Str = "Тайм-аут для DISA";
			public static string T31Str = "Время удержания замка домофона";
			public static string T32Str = "Время автоматического отключения ГГС";
			public static string T33Str = "Время между занятием СЛ и автонабором";
			public static string T34Str = "Время вызова конференции";
			public static string T35Str = "Длительность пассивной паузы в СЛ";
			}
		/// <summary>
		/// Builds the controls only; no data is read here, because atsList is not yet assigned at
		/// this point and is first used in Load.
		/// </summary>
		public TTimeSettingsForm()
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
			// Managed components are released only on an explicit Dispose, not from a finalizer.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			// The base Form then releases its window and child controls.
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TTimeSettingsForm));
			this.settingsPanel = new System.Windows.Forms.Panel();
			this.t35Panel = new System.Windows.Forms.Panel();
			this.t35TextBox = new System.Windows.Forms.TextBox();
			this.t35Label = new System.Windows.Forms.Label();
			this.t35TrackBar = new System.Windows.Forms.TrackBar();
			this.t33Panel = new System.Windows.Forms.Panel();
			this.t33TextBox = new System.Windows.Forms.TextBox();
			this.t33Label = new System.Windows.Forms.Label();
			this.t33TrackBar = new System.Windows.Forms.TrackBar();
			this.t32Panel = new System.Windows.Forms.Panel();
			this.t32TextBox = new System.Windows.Forms.TextBox();
			this.t32Label = new System.Windows.Forms.Label();
			this.t32TrackBar = new System.Windows.Forms.TrackBar();
			this.t31Panel = new System.Windows.Forms.Panel();
			this.t31TextBox = new System.Windows.Forms.TextBox();
			this.t31Label = new System.Windows.Forms.Label();
			this.t31TrackBar = new System.Windows.Forms.TrackBar();
			this.t30Panel = new System.Windows.Forms.Panel();
			this.t30TextBox = new System.Windows.Forms.TextBox();
			this.t30Label = new System.Windows.Forms.Label();
			this.t30TrackBar = new System.Windows.Forms.TrackBar();
			this.t29Panel = new System.Windows.Forms.Panel();
			this.t29TextBox = new System.Windows.Forms.TextBox();
			this.t29Label = new System.Windows.Forms.Label();
			this.t29TrackBar = new System.Windows.Forms.TrackBar();
			this.t28Panel = new System.Windows.Forms.Panel();
			this.t28TextBox = new System.Windows.Forms.TextBox();
			this.t28Label = new System.Windows.Forms.Label();
			this.t28TrackBar = new System.Windows.Forms.TrackBar();
			this.t27Panel = new System.Windows.Forms.Panel();
			this.t27TextBox = new System.Windows.Forms.TextBox();
			this.t27Label = new System.Windows.Forms.Label();
			this.t27TrackBar = new System.Windows.Forms.TrackBar();
			this.t25Panel = new System.Windows.Forms.Panel();
			this.t25TextBox = new System.Windows.Forms.TextBox();
			this.t25Label = new System.Windows.Forms.Label();
			this.t25TrackBar = new System.Windows.Forms.TrackBar();
			this.t26Panel = new System.Windows.Forms.Panel();
			this.t26TextBox = new System.Windows.Forms.TextBox();
			this.t26Label = new System.Windows.Forms.Label();
			this.t26TrackBar = new System.Windows.Forms.TrackBar();
			this.t24Panel = new System.Windows.Forms.Panel();
			this.t24TextBox = new System.Windows.Forms.TextBox();
			this.t24Label = new System.Windows.Forms.Label();
			this.t24TrackBar = new System.Windows.Forms.TrackBar();
			this.t23Panel = new System.Windows.Forms.Panel();
			this.t23TextBox = new System.Windows.Forms.TextBox();
			this.t23Label = new System.Windows.Forms.Label();
			this.t23TrackBar = new System.Windows.Forms.TrackBar();
			this.t22Panel = new System.Windows.Forms.Panel();
			this.t22TextBox = new System.Windows.Forms.TextBox();
			this.t22Label = new System.Windows.Forms.Label();
			this.t22TrackBar = new System.Windows.Forms.TrackBar();
			this.t21Panel = new System.Windows.Forms.Panel();
			this.t21TextBox = new System.Windows.Forms.TextBox();
			this.t21Label = new System.Windows.Forms.Label();
			this.t21TrackBar = new System.Windows.Forms.TrackBar();
			this.t20Panel = new System.Windows.Forms.Panel();
			this.t20TextBox = new System.Windows.Forms.TextBox();
			this.t20Label = new System.Windows.Forms.Label();
			this.t20TrackBar = new System.Windows.Forms.TrackBar();
			this.t19Panel = new System.Windows.Forms.Panel();
			this.t19TextBox = new System.Windows.Forms.TextBox();
			this.t19Label = new System.Windows.Forms.Label();
			this.t19TrackBar = new System.Windows.Forms.TrackBar();
			this.t18Panel = new System.Windows.Forms.Panel();
			this.t18TextBox = new System.Windows.Forms.TextBox();
			this.t18Label = new System.Windows.Forms.Label();
			this.t18TrackBar = new System.Windows.Forms.TrackBar();
			this.t17Panel = new System.Windows.Forms.Panel();
			this.t17TextBox = new System.Windows.Forms.TextBox();
			this.t17Label = new System.Windows.Forms.Label();
			this.t17TrackBar = new System.Windows.Forms.TrackBar();
			this.t16Panel = new System.Windows.Forms.Panel();
			this.t16TextBox = new System.Windows.Forms.TextBox();
			this.t16Label = new System.Windows.Forms.Label();
			this.t16TrackBar = new System.Windows.Forms.TrackBar();
			this.t15Panel = new System.Windows.Forms.Panel();
			this.t15TextBox = new System.Windows.Forms.TextBox();
			this.t15Label = new System.Windows.Forms.Label();
			this.t15TrackBar = new System.Windows.Forms.TrackBar();
			this.t14Panel = new System.Windows.Forms.Panel();
			this.t14TextBox = new System.Windows.Forms.TextBox();
			this.t14Label = new System.Windows.Forms.Label();
			this.t14TrackBar = new System.Windows.Forms.TrackBar();
			this.t13Panel = new System.Windows.Forms.Panel();
			this.t13TextBox = new System.Windows.Forms.TextBox();
			this.t13Label = new System.Windows.Forms.Label();
			this.t13TrackBar = new System.Windows.Forms.TrackBar();
			this.t12Panel = new System.Windows.Forms.Panel();
			this.t12TextBox = new System.Windows.Forms.TextBox();
			this.t12Label = new System.Windows.Forms.Label();
			this.t12TrackBar = new System.Windows.Forms.TrackBar();
			this.t11Panel = new System.Windows.Forms.Panel();
			this.t11TextBox = new System.Windows.Forms.TextBox();
			this.t11Label = new System.Windows.Forms.Label();
			this.t11TrackBar = new System.Windows.Forms.TrackBar();
			this.t10Panel = new System.Windows.Forms.Panel();
			this.t10TextBox = new System.Windows.Forms.TextBox();
			this.t10Label = new System.Windows.Forms.Label();
			this.t10TrackBar = new System.Windows.Forms.TrackBar();
			this.panel2 = new System.Windows.Forms.Panel();
			this.plantSettingsButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.okButton = new System.Windows.Forms.Button();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.helpProvider1 = new System.Windows.Forms.HelpProvider();
			this.settingsPanel.SuspendLayout();
			this.t35Panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.t35TrackBar)).BeginInit();
			this.t33Panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.t33TrackBar)).BeginInit();
			this.t32Panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.t32TrackBar)).BeginInit();
			this.t31Panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.t31TrackBar)).BeginInit();
			this.t30Panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.t30TrackBar)).BeginInit();
			this.t29Panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.t29TrackBar)).BeginInit();
			this.t28Panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.t28TrackBar)).BeginInit();
			this.t27Panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.t27TrackBar)).BeginInit();
			this.t25Panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.t25TrackBar)).BeginInit();
			this.t26Panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.t26TrackBar)).BeginInit();
			this.t24Panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.t24TrackBar)).BeginInit();
			this.t23Panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.t23TrackBar)).BeginInit();
			this.t22Panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.t22TrackBar)).BeginInit();
			this.t21Panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.t21TrackBar)).BeginInit();
			this.t20Panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.t20TrackBar)).BeginInit();
			this.t19Panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.t19TrackBar)).BeginInit();
			this.t18Panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.t18TrackBar)).BeginInit();
			this.t17Panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.t17TrackBar)).BeginInit();
			this.t16Panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.t16TrackBar)).BeginInit();
			this.t15Panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.t15TrackBar)).BeginInit();
			this.t14Panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.t14TrackBar)).BeginInit();
			this.t13Panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.t13TrackBar)).BeginInit();
			this.t12Panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.t12TrackBar)).BeginInit();
			this.t11Panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.t11TrackBar)).BeginInit();
			this.t10Panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.t10TrackBar)).BeginInit();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// settingsPanel
			// 
			this.settingsPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.settingsPanel.AutoScroll = true;
			this.settingsPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.settingsPanel.Controls.Add(this.t35Panel);
			this.settingsPanel.Controls.Add(this.t33Panel);
			this.settingsPanel.Controls.Add(this.t32Panel);
			this.settingsPanel.Controls.Add(this.t31Panel);
			this.settingsPanel.Controls.Add(this.t30Panel);
			this.settingsPanel.Controls.Add(this.t29Panel);
			this.settingsPanel.Controls.Add(this.t28Panel);
			this.settingsPanel.Controls.Add(this.t27Panel);
			this.settingsPanel.Controls.Add(this.t25Panel);
			this.settingsPanel.Controls.Add(this.t26Panel);
			this.settingsPanel.Controls.Add(this.t24Panel);
			this.settingsPanel.Controls.Add(this.t23Panel);
			this.settingsPanel.Controls.Add(this.t22Panel);
			this.settingsPanel.Controls.Add(this.t21Panel);
			this.settingsPanel.Controls.Add(this.t20Panel);
			this.settingsPanel.Controls.Add(this.t19Panel);
			this.settingsPanel.Controls.Add(this.t18Panel);
			this.settingsPanel.Controls.Add(this.t17Panel);
			this.settingsPanel.Controls.Add(this.t16Panel);
			this.settingsPanel.Controls.Add(this.t15Panel);
			this.settingsPanel.Controls.Add(this.t14Panel);
			this.settingsPanel.Controls.Add(this.t13Panel);
			this.settingsPanel.Controls.Add(this.t12Panel);
			this.settingsPanel.Controls.Add(this.t11Panel);
			this.settingsPanel.Controls.Add(this.t10Panel);
			this.settingsPanel.Location = new System.Drawing.Point(0, -1);
			this.settingsPanel.Name = "settingsPanel";
			this.settingsPanel.Size = new System.Drawing.Size(927, 675);
			this.settingsPanel.TabIndex = 0;
			this.settingsPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
			// 
			// t35Panel
			// 
			this.t35Panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.t35Panel.Controls.Add(this.t35TextBox);
			this.t35Panel.Controls.Add(this.t35Label);
			this.t35Panel.Controls.Add(this.t35TrackBar);
			this.t35Panel.Location = new System.Drawing.Point(5, 629);
			this.t35Panel.Name = "t35Panel";
			this.t35Panel.Size = new System.Drawing.Size(916, 25);
			this.t35Panel.TabIndex = 28;
			// 
			// t35TextBox
			// 
			this.t35TextBox.Location = new System.Drawing.Point(282, 3);
			this.t35TextBox.Name = "t35TextBox";
			this.t35TextBox.ReadOnly = true;
			this.t35TextBox.Size = new System.Drawing.Size(42, 17);
			this.t35TextBox.TabIndex = 3;
			// 
			// t35Label
			// 
			this.t35Label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.t35Label.AutoSize = true;
			this.t35Label.Location = new System.Drawing.Point(335, 4);
			this.t35Label.Name = "t35Label";
			this.t35Label.Size = new System.Drawing.Size(220, 13);
			this.t35Label.TabIndex = 2;
			this.t35Label.Text = "Т35 Длительность пассивной паузы в СЛ";
			// 
			// t35TrackBar
			// 
			this.t35TrackBar.AutoSize = false;
			this.t35TrackBar.LargeChange = 1;
			this.t35TrackBar.Location = new System.Drawing.Point(1, 2);
			this.t35TrackBar.Minimum = 1;
			this.t35TrackBar.Name = "t35TrackBar";
			this.t35TrackBar.Size = new System.Drawing.Size(272, 18);
			this.t35TrackBar.TabIndex = 1;
			this.t35TrackBar.Value = 1;
			this.t35TrackBar.ValueChanged += new System.EventHandler(this.t35TrackBar_ValueChanged);
			// 
			// t33Panel
			// 
			this.t33Panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.t33Panel.Controls.Add(this.t33TextBox);
			this.t33Panel.Controls.Add(this.t33Label);
			this.t33Panel.Controls.Add(this.t33TrackBar);
			this.t33Panel.Location = new System.Drawing.Point(5, 603);
			this.t33Panel.Name = "t33Panel";
			this.t33Panel.Size = new System.Drawing.Size(916, 25);
			this.t33Panel.TabIndex = 27;
			// 
			// t33TextBox
			// 
			this.t33TextBox.Location = new System.Drawing.Point(282, 3);
			this.t33TextBox.Name = "t33TextBox";
			this.t33TextBox.ReadOnly = true;
			this.t33TextBox.Size = new System.Drawing.Size(42, 17);
			this.t33TextBox.TabIndex = 3;
			// 
			// t33Label
			// 
			this.t33Label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.t33Label.AutoSize = true;
			this.t33Label.Location = new System.Drawing.Point(335, 4);
			this.t33Label.Name = "t33Label";
			this.t33Label.Size = new System.Drawing.Size(247, 13);
			this.t33Label.TabIndex = 2;
			this.t33Label.Text = "Т33 Время между занятием СЛ и автонабором";
			// 
			// t33TrackBar
			// 
			this.t33TrackBar.AutoSize = false;
			this.t33TrackBar.LargeChange = 1;
			this.t33TrackBar.Location = new System.Drawing.Point(1, 2);
			this.t33TrackBar.Minimum = 1;
			this.t33TrackBar.Name = "t33TrackBar";
			this.t33TrackBar.Size = new System.Drawing.Size(272, 18);
			this.t33TrackBar.TabIndex = 1;
			this.t33TrackBar.Value = 1;
			this.t33TrackBar.ValueChanged += new System.EventHandler(this.t33TrackBar_ValueChanged);
			// 
			// t32Panel
			// 
			this.t32Panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.t32Panel.Controls.Add(this.t32TextBox);
			this.t32Panel.Controls.Add(this.t32Label);
			this.t32Panel.Controls.Add(this.t32TrackBar);
			this.t32Panel.Location = new System.Drawing.Point(5, 577);
			this.t32Panel.Name = "t32Panel";
			this.t32Panel.Size = new System.Drawing.Size(916, 25);
			this.t32Panel.TabIndex = 26;
			// 
			// t32TextBox
			// 
			this.t32TextBox.Location = new System.Drawing.Point(282, 3);
			this.t32TextBox.Name = "t32TextBox";
			this.t32TextBox.ReadOnly = true;
			this.t32TextBox.Size = new System.Drawing.Size(42, 17);
			this.t32TextBox.TabIndex = 3;
			// 
			// t32Label
			// 
			this.t32Label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.t32Label.AutoSize = true;
			this.t32Label.Location = new System.Drawing.Point(335, 4);
			this.t32Label.Name = "t32Label";
			this.t32Label.Size = new System.Drawing.Size(238, 13);
			this.t32Label.TabIndex = 2;
			this.t32Label.Text = "Т32 Время автоматического отключения ГГС";
			// 
			// t32TrackBar
			// 
			this.t32TrackBar.AutoSize = false;
			this.t32TrackBar.LargeChange = 1;
			this.t32TrackBar.Location = new System.Drawing.Point(1, 2);
			this.t32TrackBar.Minimum = 1;
			this.t32TrackBar.Name = "t32TrackBar";
			this.t32TrackBar.Size = new System.Drawing.Size(272, 18);
			this.t32TrackBar.TabIndex = 1;
			this.t32TrackBar.Value = 1;
			this.t32TrackBar.ValueChanged += new System.EventHandler(this.t32TrackBar_ValueChanged);
			// 
			// t31Panel
			// 
			this.t31Panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.t31Panel.Controls.Add(this.t31TextBox);
			this.t31Panel.Controls.Add(this.t31Label);
			this.t31Panel.Controls.Add(this.t31TrackBar);
			this.t31Panel.Location = new System.Drawing.Point(5, 551);
			this.t31Panel.Name = "t31Panel";
			this.t31Panel.Size = new System.Drawing.Size(916, 25);
			this.t31Panel.TabIndex = 25;
			// 
			// t31TextBox
			// 
			this.t31TextBox.Location = new System.Drawing.Point(282, 3);
			this.t31TextBox.Name = "t31TextBox";
			this.t31TextBox.ReadOnly = true;
			this.t31TextBox.Size = new System.Drawing.Size(42, 17);
			this.t31TextBox.TabIndex = 3;
			// 
			// t31Label
			// 
			this.t31Label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.t31Label.AutoSize = true;
			this.t31Label.Location = new System.Drawing.Point(335, 4);
			this.t31Label.Name = "t31Label";
			this.t31Label.Size = new System.Drawing.Size(210, 13);
			this.t31Label.TabIndex = 2;
			this.t31Label.Text = "Т31 Время удержания замка домофона";
			// 
			// t31TrackBar
			// 
			this.t31TrackBar.AutoSize = false;
			this.t31TrackBar.LargeChange = 1;
			this.t31TrackBar.Location = new System.Drawing.Point(1, 2);
			this.t31TrackBar.Minimum = 1;
			this.t31TrackBar.Name = "t31TrackBar";
			this.t31TrackBar.Size = new System.Drawing.Size(272, 18);
			this.t31TrackBar.TabIndex = 1;
			this.t31TrackBar.Value = 1;
			this.t31TrackBar.ValueChanged += new System.EventHandler(this.t31TrackBar_ValueChanged);
			// 
			// t30Panel
			// 
			this.t30Panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.t30Panel.Controls.Add(this.t30TextBox);
			this.t30Panel.Controls.Add(this.t30Label);
			this.t30Panel.Controls.Add(this.t30TrackBar);
			this.t30Panel.Location = new System.Drawing.Point(5, 525);
			this.t30Panel.Name = "t30Panel";
			this.t30Panel.Size = new System.Drawing.Size(916, 25);
			this.t30Panel.TabIndex = 24;
			this.t30Panel.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint_1);
			// 
			// t30TextBox
			// 
			this.t30TextBox.Location = new System.Drawing.Point(282, 3);
			this.t30TextBox.Name = "t30TextBox";
			this.t30TextBox.ReadOnly = true;
			this.t30TextBox.Size = new System.Drawing.Size(42, 17);
			this.t30TextBox.TabIndex = 3;
			// 
			// t30Label
			// 
			this.t30Label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.t30Label.AutoSize = true;
			this.t30Label.Location = new System.Drawing.Point(335, 4);
			this.t30Label.Name = "t30Label";
			this.t30Label.Size = new System.Drawing.Size(124, 13);
			this.t30Label.TabIndex = 2;
			this.t30Label.Text = "Т30 Тайм-аут для DISA";
			// 
			// t30TrackBar
			// 
			this.t30TrackBar.AutoSize = false;
			this.t30TrackBar.LargeChange = 1;
			this.t30TrackBar.Location = new System.Drawing.Point(1, 2);
			this.t30TrackBar.Minimum = 1;
			this.t30TrackBar.Name = "t30TrackBar";
			this.t30TrackBar.Size = new System.Drawing.Size(272, 18);
			this.t30TrackBar.TabIndex = 1;
			this.t30TrackBar.Value = 1;
			this.t30TrackBar.ValueChanged += new System.EventHandler(this.t30TrackBar_ValueChanged);
			// 
			// t29Panel
			// 
			this.t29Panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.t29Panel.Controls.Add(this.t29TextBox);
			this.t29Panel.Controls.Add(this.t29Label);
			this.t29Panel.Controls.Add(this.t29TrackBar);
			this.t29Panel.Location = new System.Drawing.Point(5, 499);
			this.t29Panel.Name = "t29Panel";
			this.t29Panel.Size = new System.Drawing.Size(916, 25);
			this.t29Panel.TabIndex = 23;
			// 
			// t29TextBox
			// 
			this.t29TextBox.Location = new System.Drawing.Point(282, 3);
			this.t29TextBox.Name = "t29TextBox";
			this.t29TextBox.ReadOnly = true;
			this.t29TextBox.Size = new System.Drawing.Size(42, 17);
			this.t29TextBox.TabIndex = 3;
			// 
			// t29Label
			// 
			this.t29Label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.t29Label.AutoSize = true;
			this.t29Label.Location = new System.Drawing.Point(335, 4);
			this.t29Label.Name = "t29Label";
			this.t29Label.Size = new System.Drawing.Size(195, 13);
			this.t29Label.TabIndex = 2;
			this.t29Label.Text = "Т29 Время выполнения автодозвона";
			// 
			// t29TrackBar
			// 
			this.t29TrackBar.AutoSize = false;
			this.t29TrackBar.LargeChange = 1;
			this.t29TrackBar.Location = new System.Drawing.Point(1, 2);
			this.t29TrackBar.Minimum = 1;
			this.t29TrackBar.Name = "t29TrackBar";
			this.t29TrackBar.Size = new System.Drawing.Size(272, 18);
			this.t29TrackBar.TabIndex = 1;
			this.t29TrackBar.Value = 1;
			this.t29TrackBar.ValueChanged += new System.EventHandler(this.t29TrackBar_ValueChanged);
			// 
			// t28Panel
			// 
			this.t28Panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.t28Panel.Controls.Add(this.t28TextBox);
			this.t28Panel.Controls.Add(this.t28Label);
			this.t28Panel.Controls.Add(this.t28TrackBar);
			this.t28Panel.Location = new System.Drawing.Point(5, 473);
			this.t28Panel.Name = "t28Panel";
			this.t28Panel.Size = new System.Drawing.Size(916, 25);
			this.t28Panel.TabIndex = 22;
			// 
			// t28TextBox
			// 
			this.t28TextBox.Location = new System.Drawing.Point(282, 3);
			this.t28TextBox.Name = "t28TextBox";
			this.t28TextBox.ReadOnly = true;
			this.t28TextBox.Size = new System.Drawing.Size(42, 17);
			this.t28TextBox.TabIndex = 3;
			// 
			// t28Label
			// 
			this.t28Label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.t28Label.AutoSize = true;
			this.t28Label.Location = new System.Drawing.Point(335, 4);
			this.t28Label.Name = "t28Label";
			this.t28Label.Size = new System.Drawing.Size(146, 13);
			this.t28Label.TabIndex = 2;
			this.t28Label.Text = "Т28 Интервал автодозвона";
			// 
			// t28TrackBar
			// 
			this.t28TrackBar.AutoSize = false;
			this.t28TrackBar.LargeChange = 1;
			this.t28TrackBar.Location = new System.Drawing.Point(1, 2);
			this.t28TrackBar.Minimum = 1;
			this.t28TrackBar.Name = "t28TrackBar";
			this.t28TrackBar.Size = new System.Drawing.Size(272, 18);
			this.t28TrackBar.TabIndex = 1;
			this.t28TrackBar.Value = 1;
			this.t28TrackBar.ValueChanged += new System.EventHandler(this.t28TrackBar_ValueChanged);
			// 
			// t27Panel
			// 
			this.t27Panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.t27Panel.Controls.Add(this.t27TextBox);
			this.t27Panel.Controls.Add(this.t27Label);
			this.t27Panel.Controls.Add(this.t27TrackBar);
			this.t27Panel.Location = new System.Drawing.Point(5, 447);
			this.t27Panel.Name = "t27Panel";
			this.t27Panel.Size = new System.Drawing.Size(916, 25);
			this.t27Panel.TabIndex = 21;
			// 
			// t27TextBox
			// 
			this.t27TextBox.Location = new System.Drawing.Point(282, 3);
			this.t27TextBox.Name = "t27TextBox";
			this.t27TextBox.ReadOnly = true;
			this.t27TextBox.Size = new System.Drawing.Size(42, 17);
			this.t27TextBox.TabIndex = 3;
			// 
			// t27Label
			// 
			this.t27Label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.t27Label.AutoSize = true;
			this.t27Label.Location = new System.Drawing.Point(335, 4);
			this.t27Label.Name = "t27Label";
			this.t27Label.Size = new System.Drawing.Size(177, 13);
			this.t27Label.TabIndex = 2;
			this.t27Label.Text = "Т27 MAX время соединения с СЛ";
			// 
			// t27TrackBar
			// 
			this.t27TrackBar.AutoSize = false;
			this.t27TrackBar.LargeChange = 1;
			this.t27TrackBar.Location = new System.Drawing.Point(1, 2);
			this.t27TrackBar.Minimum = 1;
			this.t27TrackBar.Name = "t27TrackBar";
			this.t27TrackBar.Size = new System.Drawing.Size(272, 18);
			this.t27TrackBar.TabIndex = 1;
			this.t27TrackBar.Value = 1;
			this.t27TrackBar.ValueChanged += new System.EventHandler(this.t27TrackBar_ValueChanged);
			// 
			// t25Panel
			// 
			this.t25Panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.t25Panel.Controls.Add(this.t25TextBox);
			this.t25Panel.Controls.Add(this.t25Label);
			this.t25Panel.Controls.Add(this.t25TrackBar);
			this.t25Panel.Location = new System.Drawing.Point(5, 395);
			this.t25Panel.Name = "t25Panel";
			this.t25Panel.Size = new System.Drawing.Size(916, 25);
			this.t25Panel.TabIndex = 20;
			// 
			// t25TextBox
			// 
			this.t25TextBox.Location = new System.Drawing.Point(282, 3);
			this.t25TextBox.Name = "t25TextBox";
			this.t25TextBox.ReadOnly = true;
			this.t25TextBox.Size = new System.Drawing.Size(42, 17);
			this.t25TextBox.TabIndex = 3;
			// 
			// t25Label
			// 
			this.t25Label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.t25Label.AutoSize = true;
			this.t25Label.Location = new System.Drawing.Point(335, 4);
			this.t25Label.Name = "t25Label";
			this.t25Label.Size = new System.Drawing.Size(301, 13);
			this.t25Label.TabIndex = 2;
			this.t25Label.Text = "Т25 MIN время для подсистемы регистрации соединений";
			// 
			// t25TrackBar
			// 
			this.t25TrackBar.AutoSize = false;
			this.t25TrackBar.LargeChange = 1;
			this.t25TrackBar.Location = new System.Drawing.Point(1, 2);
			this.t25TrackBar.Minimum = 1;
			this.t25TrackBar.Name = "t25TrackBar";
			this.t25TrackBar.Size = new System.Drawing.Size(272, 18);
			this.t25TrackBar.TabIndex = 1;
			this.t25TrackBar.Value = 1;
			this.t25TrackBar.ValueChanged += new System.EventHandler(this.t25TrackBar_ValueChanged);
			// 
			// t26Panel
			// 
			this.t26Panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.t26Panel.Controls.Add(this.t26TextBox);
			this.t26Panel.Controls.Add(this.t26Label);
			this.t26Panel.Controls.Add(this.t26TrackBar);
			this.t26Panel.Location = new System.Drawing.Point(5, 421);
			this.t26Panel.Name = "t26Panel";
			this.t26Panel.Size = new System.Drawing.Size(916, 25);
			this.t26Panel.TabIndex = 19;
			// 
			// t26TextBox
			// 
			this.t26TextBox.Location = new System.Drawing.Point(282, 3);
			this.t26TextBox.Name = "t26TextBox";
			this.t26TextBox.ReadOnly = true;
			this.t26TextBox.Size = new System.Drawing.Size(42, 17);
			this.t26TextBox.TabIndex = 3;
			// 
			// t26Label
			// 
			this.t26Label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.t26Label.AutoSize = true;
			this.t26Label.Location = new System.Drawing.Point(335, 4);
			this.t26Label.Name = "t26Label";
			this.t26Label.Size = new System.Drawing.Size(260, 13);
			this.t26Label.TabIndex = 2;
			this.t26Label.Text = "Т26 MAX время приема входящего по СЛ вызова";
			// 
			// t26TrackBar
			// 
			this.t26TrackBar.AutoSize = false;
			this.t26TrackBar.LargeChange = 1;
			this.t26TrackBar.Location = new System.Drawing.Point(1, 2);
			this.t26TrackBar.Minimum = 1;
			this.t26TrackBar.Name = "t26TrackBar";
			this.t26TrackBar.Size = new System.Drawing.Size(272, 18);
			this.t26TrackBar.TabIndex = 1;
			this.t26TrackBar.Value = 1;
			this.t26TrackBar.ValueChanged += new System.EventHandler(this.t26TrackBar_ValueChanged);
			// 
			// t24Panel
			// 
			this.t24Panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.t24Panel.Controls.Add(this.t24TextBox);
			this.t24Panel.Controls.Add(this.t24Label);
			this.t24Panel.Controls.Add(this.t24TrackBar);
			this.t24Panel.Location = new System.Drawing.Point(5, 369);
			this.t24Panel.Name = "t24Panel";
			this.t24Panel.Size = new System.Drawing.Size(916, 25);
			this.t24Panel.TabIndex = 18;
			// 
			// t24TextBox
			// 
			this.t24TextBox.Location = new System.Drawing.Point(282, 3);
			this.t24TextBox.Name = "t24TextBox";
			this.t24TextBox.ReadOnly = true;
			this.t24TextBox.Size = new System.Drawing.Size(42, 17);
			this.t24TextBox.TabIndex = 3;
			// 
			// t24Label
			// 
			this.t24Label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.t24Label.AutoSize = true;
			this.t24Label.Location = new System.Drawing.Point(335, 4);
			this.t24Label.Name = "t24Label";
			this.t24Label.Size = new System.Drawing.Size(506, 13);
			this.t24Label.TabIndex = 2;
			this.t24Label.Text = "Т24 Интервал переключения строк таблиц наведения при входящем вызове от СЛ или до" +
				"мофона";
			// 
			// t24TrackBar
			// 
			this.t24TrackBar.AutoSize = false;
			this.t24TrackBar.LargeChange = 1;
			this.t24TrackBar.Location = new System.Drawing.Point(1, 2);
			this.t24TrackBar.Minimum = 1;
			this.t24TrackBar.Name = "t24TrackBar";
			this.t24TrackBar.Size = new System.Drawing.Size(272, 18);
			this.t24TrackBar.TabIndex = 1;
			this.t24TrackBar.Value = 1;
			this.t24TrackBar.ValueChanged += new System.EventHandler(this.t24TrackBar_ValueChanged);
			// 
			// t23Panel
			// 
			this.t23Panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.t23Panel.Controls.Add(this.t23TextBox);
			this.t23Panel.Controls.Add(this.t23Label);
			this.t23Panel.Controls.Add(this.t23TrackBar);
			this.t23Panel.Location = new System.Drawing.Point(5, 343);
			this.t23Panel.Name = "t23Panel";
			this.t23Panel.Size = new System.Drawing.Size(916, 25);
			this.t23Panel.TabIndex = 17;
			// 
			// t23TextBox
			// 
			this.t23TextBox.Location = new System.Drawing.Point(282, 3);
			this.t23TextBox.Name = "t23TextBox";
			this.t23TextBox.ReadOnly = true;
			this.t23TextBox.Size = new System.Drawing.Size(42, 17);
			this.t23TextBox.TabIndex = 3;
			// 
			// t23Label
			// 
			this.t23Label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.t23Label.AutoSize = true;
			this.t23Label.Location = new System.Drawing.Point(335, 4);
			this.t23Label.Name = "t23Label";
			this.t23Label.Size = new System.Drawing.Size(333, 13);
			this.t23Label.TabIndex = 2;
			this.t23Label.Text = "Т23 Время ожидания ответа абонента при посылке соединения";
			// 
			// t23TrackBar
			// 
			this.t23TrackBar.AutoSize = false;
			this.t23TrackBar.LargeChange = 1;
			this.t23TrackBar.Location = new System.Drawing.Point(1, 2);
			this.t23TrackBar.Minimum = 1;
			this.t23TrackBar.Name = "t23TrackBar";
			this.t23TrackBar.Size = new System.Drawing.Size(272, 18);
			this.t23TrackBar.TabIndex = 1;
			this.t23TrackBar.Value = 1;
			this.t23TrackBar.ValueChanged += new System.EventHandler(this.t23TrackBar_ValueChanged);
			// 
			// t22Panel
			// 
			this.t22Panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.t22Panel.Controls.Add(this.t22TextBox);
			this.t22Panel.Controls.Add(this.t22Label);
			this.t22Panel.Controls.Add(this.t22TrackBar);
			this.t22Panel.Location = new System.Drawing.Point(5, 317);
			this.t22Panel.Name = "t22Panel";
			this.t22Panel.Size = new System.Drawing.Size(916, 25);
			this.t22Panel.TabIndex = 16;
			// 
			// t22TextBox
			// 
			this.t22TextBox.Location = new System.Drawing.Point(282, 3);
			this.t22TextBox.Name = "t22TextBox";
			this.t22TextBox.ReadOnly = true;
			this.t22TextBox.Size = new System.Drawing.Size(42, 17);
			this.t22TextBox.TabIndex = 3;
			// 
			// t22Label
			// 
			this.t22Label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.t22Label.AutoSize = true;
			this.t22Label.Location = new System.Drawing.Point(335, 4);
			this.t22Label.Name = "t22Label";
			this.t22Label.Size = new System.Drawing.Size(376, 13);
			this.t22Label.TabIndex = 2;
			this.t22Label.Text = "Т22 Время ожидания освобождения абонента при возврате соединения";
			// 
			// t22TrackBar
			// 
			this.t22TrackBar.AutoSize = false;
			this.t22TrackBar.LargeChange = 1;
			this.t22TrackBar.Location = new System.Drawing.Point(1, 2);
			this.t22TrackBar.Minimum = 1;
			this.t22TrackBar.Name = "t22TrackBar";
			this.t22TrackBar.Size = new System.Drawing.Size(272, 18);
			this.t22TrackBar.TabIndex = 1;
			this.t22TrackBar.Value = 1;
			this.t22TrackBar.ValueChanged += new System.EventHandler(this.t22TrackBar_ValueChanged);
			// 
			// t21Panel
			// 
			this.t21Panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.t21Panel.Controls.Add(this.t21TextBox);
			this.t21Panel.Controls.Add(this.t21Label);
			this.t21Panel.Controls.Add(this.t21TrackBar);
			this.t21Panel.Location = new System.Drawing.Point(5, 291);
			this.t21Panel.Name = "t21Panel";
			this.t21Panel.Size = new System.Drawing.Size(916, 25);
			this.t21Panel.TabIndex = 15;
			// 
			// t21TextBox
			// 
			this.t21TextBox.Location = new System.Drawing.Point(282, 3);
			this.t21TextBox.Name = "t21TextBox";
			this.t21TextBox.ReadOnly = true;
			this.t21TextBox.Size = new System.Drawing.Size(42, 17);
			this.t21TextBox.TabIndex = 3;
			// 
			// t21Label
			// 
			this.t21Label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.t21Label.AutoSize = true;
			this.t21Label.Location = new System.Drawing.Point(335, 4);
			this.t21Label.Name = "t21Label";
			this.t21Label.Size = new System.Drawing.Size(373, 13);
			this.t21Label.TabIndex = 2;
			this.t21Label.Text = "Т21 Время ожидания освобождения абонента при посылке соединения";
			// 
			// t21TrackBar
			// 
			this.t21TrackBar.AutoSize = false;
			this.t21TrackBar.LargeChange = 1;
			this.t21TrackBar.Location = new System.Drawing.Point(1, 2);
			this.t21TrackBar.Minimum = 1;
			this.t21TrackBar.Name = "t21TrackBar";
			this.t21TrackBar.Size = new System.Drawing.Size(272, 18);
			this.t21TrackBar.TabIndex = 1;
			this.t21TrackBar.Value = 1;
			this.t21TrackBar.ValueChanged += new System.EventHandler(this.t21TrackBar_ValueChanged);
			// 
			// t20Panel
			// 
			this.t20Panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.t20Panel.Controls.Add(this.t20TextBox);
			this.t20Panel.Controls.Add(this.t20Label);
			this.t20Panel.Controls.Add(this.t20TrackBar);
			this.t20Panel.Location = new System.Drawing.Point(5, 265);
			this.t20Panel.Name = "t20Panel";
			this.t20Panel.Size = new System.Drawing.Size(916, 25);
			this.t20Panel.TabIndex = 14;
			// 
			// t20TextBox
			// 
			this.t20TextBox.Location = new System.Drawing.Point(282, 3);
			this.t20TextBox.Name = "t20TextBox";
			this.t20TextBox.ReadOnly = true;
			this.t20TextBox.Size = new System.Drawing.Size(42, 17);
			this.t20TextBox.TabIndex = 3;
			// 
			// t20Label
			// 
			this.t20Label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.t20Label.AutoSize = true;
			this.t20Label.Location = new System.Drawing.Point(335, 4);
			this.t20Label.Name = "t20Label";
			this.t20Label.Size = new System.Drawing.Size(283, 13);
			this.t20Label.TabIndex = 2;
			this.t20Label.Text = "Т20 Время ожидания сигнала \"КПВ\" при автодозвоне";
			// 
			// t20TrackBar
			// 
			this.t20TrackBar.AutoSize = false;
			this.t20TrackBar.LargeChange = 1;
			this.t20TrackBar.Location = new System.Drawing.Point(1, 2);
			this.t20TrackBar.Minimum = 1;
			this.t20TrackBar.Name = "t20TrackBar";
			this.t20TrackBar.Size = new System.Drawing.Size(272, 18);
			this.t20TrackBar.TabIndex = 1;
			this.t20TrackBar.Value = 1;
			this.t20TrackBar.ValueChanged += new System.EventHandler(this.t20TrackBar_ValueChanged);
			// 
			// t19Panel
			// 
			this.t19Panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.t19Panel.Controls.Add(this.t19TextBox);
			this.t19Panel.Controls.Add(this.t19Label);
			this.t19Panel.Controls.Add(this.t19TrackBar);
			this.t19Panel.Location = new System.Drawing.Point(5, 239);
			this.t19Panel.Name = "t19Panel";
			this.t19Panel.Size = new System.Drawing.Size(916, 25);
			this.t19Panel.TabIndex = 13;
			// 
			// t19TextBox
			// 
			this.t19TextBox.Location = new System.Drawing.Point(282, 3);
			this.t19TextBox.Name = "t19TextBox";
			this.t19TextBox.ReadOnly = true;
			this.t19TextBox.Size = new System.Drawing.Size(42, 17);
			this.t19TextBox.TabIndex = 3;
			// 
			// t19Label
			// 
			this.t19Label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.t19Label.AutoSize = true;
			this.t19Label.Location = new System.Drawing.Point(335, 4);
			this.t19Label.Name = "t19Label";
			this.t19Label.Size = new System.Drawing.Size(489, 13);
			this.t19Label.TabIndex = 2;
			this.t19Label.Text = "Т19 Время между занятием СЛ и началом набора при выполнении функций автонабора по" +
				" СЛ";
			// 
			// t19TrackBar
			// 
			this.t19TrackBar.AutoSize = false;
			this.t19TrackBar.LargeChange = 1;
			this.t19TrackBar.Location = new System.Drawing.Point(1, 2);
			this.t19TrackBar.Minimum = 1;
			this.t19TrackBar.Name = "t19TrackBar";
			this.t19TrackBar.Size = new System.Drawing.Size(272, 18);
			this.t19TrackBar.TabIndex = 1;
			this.t19TrackBar.Value = 1;
			this.t19TrackBar.ValueChanged += new System.EventHandler(this.t19TrackBar_ValueChanged);
			// 
			// t18Panel
			// 
			this.t18Panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.t18Panel.Controls.Add(this.t18TextBox);
			this.t18Panel.Controls.Add(this.t18Label);
			this.t18Panel.Controls.Add(this.t18TrackBar);
			this.t18Panel.Location = new System.Drawing.Point(5, 213);
			this.t18Panel.Name = "t18Panel";
			this.t18Panel.Size = new System.Drawing.Size(916, 25);
			this.t18Panel.TabIndex = 12;
			// 
			// t18TextBox
			// 
			this.t18TextBox.Location = new System.Drawing.Point(282, 3);
			this.t18TextBox.Name = "t18TextBox";
			this.t18TextBox.ReadOnly = true;
			this.t18TextBox.Size = new System.Drawing.Size(42, 17);
			this.t18TextBox.TabIndex = 3;
			// 
			// t18Label
			// 
			this.t18Label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.t18Label.AutoSize = true;
			this.t18Label.Location = new System.Drawing.Point(335, 4);
			this.t18Label.Name = "t18Label";
			this.t18Label.Size = new System.Drawing.Size(397, 13);
			this.t18Label.TabIndex = 2;
			this.t18Label.Text = "Т18 Время размыкания СЛ (отбой) при выполнении функций управления СЛ";
			// 
			// t18TrackBar
			// 
			this.t18TrackBar.AutoSize = false;
			this.t18TrackBar.LargeChange = 1;
			this.t18TrackBar.Location = new System.Drawing.Point(1, 2);
			this.t18TrackBar.Minimum = 1;
			this.t18TrackBar.Name = "t18TrackBar";
			this.t18TrackBar.Size = new System.Drawing.Size(272, 18);
			this.t18TrackBar.TabIndex = 1;
			this.t18TrackBar.Value = 1;
			this.t18TrackBar.ValueChanged += new System.EventHandler(this.t18TrackBar_ValueChanged);
			// 
			// t17Panel
			// 
			this.t17Panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.t17Panel.Controls.Add(this.t17TextBox);
			this.t17Panel.Controls.Add(this.t17Label);
			this.t17Panel.Controls.Add(this.t17TrackBar);
			this.t17Panel.Location = new System.Drawing.Point(5, 187);
			this.t17Panel.Name = "t17Panel";
			this.t17Panel.Size = new System.Drawing.Size(916, 25);
			this.t17Panel.TabIndex = 11;
			// 
			// t17TextBox
			// 
			this.t17TextBox.Location = new System.Drawing.Point(282, 3);
			this.t17TextBox.Name = "t17TextBox";
			this.t17TextBox.ReadOnly = true;
			this.t17TextBox.Size = new System.Drawing.Size(42, 17);
			this.t17TextBox.TabIndex = 3;
			// 
			// t17Label
			// 
			this.t17Label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.t17Label.AutoSize = true;
			this.t17Label.Location = new System.Drawing.Point(335, 4);
			this.t17Label.Name = "t17Label";
			this.t17Label.Size = new System.Drawing.Size(252, 13);
			this.t17Label.TabIndex = 2;
			this.t17Label.Text = "Т17 Время ожидания ответа в состоянии \"КПВ\"";
			// 
			// t17TrackBar
			// 
			this.t17TrackBar.AutoSize = false;
			this.t17TrackBar.LargeChange = 1;
			this.t17TrackBar.Location = new System.Drawing.Point(1, 2);
			this.t17TrackBar.Minimum = 1;
			this.t17TrackBar.Name = "t17TrackBar";
			this.t17TrackBar.Size = new System.Drawing.Size(272, 18);
			this.t17TrackBar.TabIndex = 1;
			this.t17TrackBar.Value = 1;
			this.t17TrackBar.ValueChanged += new System.EventHandler(this.t17TrackBar_ValueChanged);
			// 
			// t16Panel
			// 
			this.t16Panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.t16Panel.Controls.Add(this.t16TextBox);
			this.t16Panel.Controls.Add(this.t16Label);
			this.t16Panel.Controls.Add(this.t16TrackBar);
			this.t16Panel.Location = new System.Drawing.Point(4, 161);
			this.t16Panel.Name = "t16Panel";
			this.t16Panel.Size = new System.Drawing.Size(916, 25);
			this.t16Panel.TabIndex = 10;
			// 
			// t16TextBox
			// 
			this.t16TextBox.Location = new System.Drawing.Point(282, 3);
			this.t16TextBox.Name = "t16TextBox";
			this.t16TextBox.ReadOnly = true;
			this.t16TextBox.Size = new System.Drawing.Size(42, 17);
			this.t16TextBox.TabIndex = 3;
			// 
			// t16Label
			// 
			this.t16Label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.t16Label.AutoSize = true;
			this.t16Label.Location = new System.Drawing.Point(335, 4);
			this.t16Label.Name = "t16Label";
			this.t16Label.Size = new System.Drawing.Size(548, 13);
			this.t16Label.TabIndex = 2;
			this.t16Label.Text = "Т16 MAX пауза при наборе третьей (если межгород, то четвертой) и последующих цифр" +
				" внешнего номера";
			// 
			// t16TrackBar
			// 
			this.t16TrackBar.AutoSize = false;
			this.t16TrackBar.LargeChange = 1;
			this.t16TrackBar.Location = new System.Drawing.Point(1, 2);
			this.t16TrackBar.Minimum = 1;
			this.t16TrackBar.Name = "t16TrackBar";
			this.t16TrackBar.Size = new System.Drawing.Size(272, 18);
			this.t16TrackBar.TabIndex = 1;
			this.t16TrackBar.Value = 1;
			this.t16TrackBar.ValueChanged += new System.EventHandler(this.t16TrackBar_ValueChanged);
			// 
			// t15Panel
			// 
			this.t15Panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.t15Panel.Controls.Add(this.t15TextBox);
			this.t15Panel.Controls.Add(this.t15Label);
			this.t15Panel.Controls.Add(this.t15TrackBar);
			this.t15Panel.Location = new System.Drawing.Point(4, 135);
			this.t15Panel.Name = "t15Panel";
			this.t15Panel.Size = new System.Drawing.Size(916, 25);
			this.t15Panel.TabIndex = 9;
			// 
			// t15TextBox
			// 
			this.t15TextBox.Location = new System.Drawing.Point(282, 3);
			this.t15TextBox.Name = "t15TextBox";
			this.t15TextBox.ReadOnly = true;
			this.t15TextBox.Size = new System.Drawing.Size(42, 17);
			this.t15TextBox.TabIndex = 3;
			// 
			// t15Label
			// 
			this.t15Label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.t15Label.AutoSize = true;
			this.t15Label.Location = new System.Drawing.Point(335, 4);
			this.t15Label.Name = "t15Label";
			this.t15Label.Size = new System.Drawing.Size(460, 13);
			this.t15Label.TabIndex = 2;
			this.t15Label.Text = "Т15 MAX пауза при наборе первых двух цифр внешнего номера (если межгород, то трех" +
				")";
			// 
			// t15TrackBar
			// 
			this.t15TrackBar.AutoSize = false;
			this.t15TrackBar.LargeChange = 1;
			this.t15TrackBar.Location = new System.Drawing.Point(1, 2);
			this.t15TrackBar.Minimum = 1;
			this.t15TrackBar.Name = "t15TrackBar";
			this.t15TrackBar.Size = new System.Drawing.Size(272, 18);
			this.t15TrackBar.TabIndex = 1;
			this.t15TrackBar.Value = 1;
			this.t15TrackBar.ValueChanged += new System.EventHandler(this.t15TrackBar_ValueChanged);
			// 
			// t14Panel
			// 
			this.t14Panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.t14Panel.Controls.Add(this.t14TextBox);
			this.t14Panel.Controls.Add(this.t14Label);
			this.t14Panel.Controls.Add(this.t14TrackBar);
			this.t14Panel.Location = new System.Drawing.Point(4, 109);
			this.t14Panel.Name = "t14Panel";
			this.t14Panel.Size = new System.Drawing.Size(916, 25);
			this.t14Panel.TabIndex = 8;
			// 
			// t14TextBox
			// 
			this.t14TextBox.Location = new System.Drawing.Point(282, 3);
			this.t14TextBox.Name = "t14TextBox";
			this.t14TextBox.ReadOnly = true;
			this.t14TextBox.Size = new System.Drawing.Size(42, 17);
			this.t14TextBox.TabIndex = 3;
			// 
			// t14Label
			// 
			this.t14Label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.t14Label.AutoSize = true;
			this.t14Label.Location = new System.Drawing.Point(335, 4);
			this.t14Label.Name = "t14Label";
			this.t14Label.Size = new System.Drawing.Size(282, 13);
			this.t14Label.TabIndex = 2;
			this.t14Label.Text = "Т14  Время ожидания действий в состоянии \"Занято\"";
			// 
			// t14TrackBar
			// 
			this.t14TrackBar.AutoSize = false;
			this.t14TrackBar.LargeChange = 1;
			this.t14TrackBar.Location = new System.Drawing.Point(1, 2);
			this.t14TrackBar.Minimum = 1;
			this.t14TrackBar.Name = "t14TrackBar";
			this.t14TrackBar.Size = new System.Drawing.Size(272, 18);
			this.t14TrackBar.TabIndex = 1;
			this.t14TrackBar.Value = 1;
			this.t14TrackBar.ValueChanged += new System.EventHandler(this.t14TrackBar_ValueChanged);
			// 
			// t13Panel
			// 
			this.t13Panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.t13Panel.Controls.Add(this.t13TextBox);
			this.t13Panel.Controls.Add(this.t13Label);
			this.t13Panel.Controls.Add(this.t13TrackBar);
			this.t13Panel.Location = new System.Drawing.Point(4, 83);
			this.t13Panel.Name = "t13Panel";
			this.t13Panel.Size = new System.Drawing.Size(916, 25);
			this.t13Panel.TabIndex = 7;
			// 
			// t13TextBox
			// 
			this.t13TextBox.Location = new System.Drawing.Point(282, 3);
			this.t13TextBox.Name = "t13TextBox";
			this.t13TextBox.ReadOnly = true;
			this.t13TextBox.Size = new System.Drawing.Size(42, 17);
			this.t13TextBox.TabIndex = 3;
			// 
			// t13Label
			// 
			this.t13Label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.t13Label.AutoSize = true;
			this.t13Label.Location = new System.Drawing.Point(335, 4);
			this.t13Label.Name = "t13Label";
			this.t13Label.Size = new System.Drawing.Size(466, 13);
			this.t13Label.TabIndex = 2;
			this.t13Label.Text = "Т13  Продолжительность сигнала \"Системный вызов\" при наличии прежнего соединения";
			// 
			// t13TrackBar
			// 
			this.t13TrackBar.AutoSize = false;
			this.t13TrackBar.LargeChange = 1;
			this.t13TrackBar.Location = new System.Drawing.Point(1, 2);
			this.t13TrackBar.Minimum = 1;
			this.t13TrackBar.Name = "t13TrackBar";
			this.t13TrackBar.Size = new System.Drawing.Size(272, 18);
			this.t13TrackBar.TabIndex = 1;
			this.t13TrackBar.Value = 1;
			this.t13TrackBar.ValueChanged += new System.EventHandler(this.t13TrackBar_ValueChanged);
			// 
			// t12Panel
			// 
			this.t12Panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.t12Panel.Controls.Add(this.t12TextBox);
			this.t12Panel.Controls.Add(this.t12Label);
			this.t12Panel.Controls.Add(this.t12TrackBar);
			this.t12Panel.Location = new System.Drawing.Point(4, 57);
			this.t12Panel.Name = "t12Panel";
			this.t12Panel.Size = new System.Drawing.Size(916, 25);
			this.t12Panel.TabIndex = 5;
			// 
			// t12TextBox
			// 
			this.t12TextBox.Location = new System.Drawing.Point(282, 3);
			this.t12TextBox.Name = "t12TextBox";
			this.t12TextBox.ReadOnly = true;
			this.t12TextBox.Size = new System.Drawing.Size(42, 17);
			this.t12TextBox.TabIndex = 3;
			// 
			// t12Label
			// 
			this.t12Label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.t12Label.AutoSize = true;
			this.t12Label.Location = new System.Drawing.Point(335, 4);
			this.t12Label.Name = "t12Label";
			this.t12Label.Size = new System.Drawing.Size(369, 13);
			this.t12Label.TabIndex = 2;
			this.t12Label.Text = "Т12  Время ожидания набора первой цифры в состоянии \"Готовность\"";
			// 
			// t12TrackBar
			// 
			this.t12TrackBar.AutoSize = false;
			this.t12TrackBar.LargeChange = 1;
			this.t12TrackBar.Location = new System.Drawing.Point(1, 2);
			this.t12TrackBar.Minimum = 1;
			this.t12TrackBar.Name = "t12TrackBar";
			this.t12TrackBar.Size = new System.Drawing.Size(272, 18);
			this.t12TrackBar.TabIndex = 1;
			this.t12TrackBar.Value = 1;
			this.t12TrackBar.ValueChanged += new System.EventHandler(this.t12TrackBar_ValueChanged);
			// 
			// t11Panel
			// 
			this.t11Panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.t11Panel.Controls.Add(this.t11TextBox);
			this.t11Panel.Controls.Add(this.t11Label);
			this.t11Panel.Controls.Add(this.t11TrackBar);
			this.t11Panel.Location = new System.Drawing.Point(4, 31);
			this.t11Panel.Name = "t11Panel";
			this.t11Panel.Size = new System.Drawing.Size(916, 25);
			this.t11Panel.TabIndex = 4;
			// 
			// t11TextBox
			// 
			this.t11TextBox.Location = new System.Drawing.Point(282, 3);
			this.t11TextBox.Name = "t11TextBox";
			this.t11TextBox.ReadOnly = true;
			this.t11TextBox.Size = new System.Drawing.Size(42, 17);
			this.t11TextBox.TabIndex = 3;
			// 
			// t11Label
			// 
			this.t11Label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.t11Label.AutoSize = true;
			this.t11Label.Location = new System.Drawing.Point(335, 3);
			this.t11Label.Name = "t11Label";
			this.t11Label.Size = new System.Drawing.Size(310, 13);
			this.t11Label.TabIndex = 2;
			this.t11Label.Text = "Т11  Время между цифрами при вводе системных номеров";
			this.t11Label.Click += new System.EventHandler(this.t11Label_Click);
			// 
			// t11TrackBar
			// 
			this.t11TrackBar.AutoSize = false;
			this.t11TrackBar.LargeChange = 1;
			this.t11TrackBar.Location = new System.Drawing.Point(1, 2);
			this.t11TrackBar.Minimum = 1;
			this.t11TrackBar.Name = "t11TrackBar";
			this.t11TrackBar.Size = new System.Drawing.Size(272, 18);
			this.t11TrackBar.TabIndex = 1;
			this.t11TrackBar.Value = 1;
			this.t11TrackBar.ValueChanged += new System.EventHandler(this.t11TrackBar_ValueChanged);
			// 
			// t10Panel
			// 
			this.t10Panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.t10Panel.Controls.Add(this.t10TextBox);
			this.t10Panel.Controls.Add(this.t10Label);
			this.t10Panel.Controls.Add(this.t10TrackBar);
			this.t10Panel.Location = new System.Drawing.Point(4, 5);
			this.t10Panel.Name = "t10Panel";
			this.t10Panel.Size = new System.Drawing.Size(916, 25);
			this.t10Panel.TabIndex = 3;
			this.t10Panel.Paint += new System.Windows.Forms.PaintEventHandler(this.t10Panel_Paint);
			// 
			// t10TextBox
			// 
			this.t10TextBox.Location = new System.Drawing.Point(282, 3);
			this.t10TextBox.Name = "t10TextBox";
			this.t10TextBox.ReadOnly = true;
			this.t10TextBox.Size = new System.Drawing.Size(42, 17);
			this.t10TextBox.TabIndex = 3;
			// 
			// t10Label
			// 
			this.t10Label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.t10Label.AutoSize = true;
			this.t10Label.Location = new System.Drawing.Point(335, 3);
			this.t10Label.Name = "t10Label";
			this.t10Label.Size = new System.Drawing.Size(576, 13);
			this.t10Label.TabIndex = 2;
			this.t10Label.Text = "Т10  Продолжительность вызывного сигнала при выполнении заказа или срабатывании б" +
				"удильника (таймера)";
			// 
			// t10TrackBar
			// 
			this.t10TrackBar.AutoSize = false;
			this.t10TrackBar.LargeChange = 1;
			this.t10TrackBar.Location = new System.Drawing.Point(1, 2);
			this.t10TrackBar.Minimum = 1;
			this.t10TrackBar.Name = "t10TrackBar";
			this.t10TrackBar.Size = new System.Drawing.Size(272, 18);
			this.t10TrackBar.TabIndex = 1;
			this.t10TrackBar.Value = 1;
			this.t10TrackBar.ValueChanged += new System.EventHandler(this.t10TrackBar_ValueChanged);
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.plantSettingsButton);
			this.panel2.Controls.Add(this.cancelButton);
			this.panel2.Controls.Add(this.okButton);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel2.Location = new System.Drawing.Point(0, 669);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(927, 31);
			this.panel2.TabIndex = 1;
			// 
			// plantSettingsButton
			// 
			this.plantSettingsButton.Location = new System.Drawing.Point(136, 4);
			this.plantSettingsButton.Name = "plantSettingsButton";
			this.plantSettingsButton.Size = new System.Drawing.Size(90, 23);
			this.plantSettingsButton.TabIndex = 2;
			this.plantSettingsButton.Text = "Стандарт";
			this.toolTip1.SetToolTip(this.plantSettingsButton, "Установить для всех заводские настройки");
			this.plantSettingsButton.Click += new System.EventHandler(this.plantSettingsButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.cancelButton.Location = new System.Drawing.Point(8, 4);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(96, 24);
			this.cancelButton.TabIndex = 1;
			this.cancelButton.Text = "Отмена";
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// okButton
			// 
			this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.okButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.okButton.Location = new System.Drawing.Point(855, 4);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(64, 23);
			this.okButton.TabIndex = 0;
			this.okButton.Text = "OK";
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// toolTip1
			// 
			this.toolTip1.AutoPopDelay = 3000;
			this.toolTip1.InitialDelay = 300;
			this.toolTip1.ReshowDelay = 100;
			// 
			// TTimeSettingsForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(927, 700);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.settingsPanel);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "TTimeSettingsForm";
			this.Text = "Временные установки АТС";
			this.Load += new System.EventHandler(this.TTimeSettingsForm_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.TTimeSettingsForm_Closing);
			this.settingsPanel.ResumeLayout(false);
			this.t35Panel.ResumeLayout(false);
			this.t35Panel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.t35TrackBar)).EndInit();
			this.t33Panel.ResumeLayout(false);
			this.t33Panel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.t33TrackBar)).EndInit();
			this.t32Panel.ResumeLayout(false);
			this.t32Panel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.t32TrackBar)).EndInit();
			this.t31Panel.ResumeLayout(false);
			this.t31Panel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.t31TrackBar)).EndInit();
			this.t30Panel.ResumeLayout(false);
			this.t30Panel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.t30TrackBar)).EndInit();
			this.t29Panel.ResumeLayout(false);
			this.t29Panel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.t29TrackBar)).EndInit();
			this.t28Panel.ResumeLayout(false);
			this.t28Panel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.t28TrackBar)).EndInit();
			this.t27Panel.ResumeLayout(false);
			this.t27Panel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.t27TrackBar)).EndInit();
			this.t25Panel.ResumeLayout(false);
			this.t25Panel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.t25TrackBar)).EndInit();
			this.t26Panel.ResumeLayout(false);
			this.t26Panel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.t26TrackBar)).EndInit();
			this.t24Panel.ResumeLayout(false);
			this.t24Panel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.t24TrackBar)).EndInit();
			this.t23Panel.ResumeLayout(false);
			this.t23Panel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.t23TrackBar)).EndInit();
			this.t22Panel.ResumeLayout(false);
			this.t22Panel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.t22TrackBar)).EndInit();
			this.t21Panel.ResumeLayout(false);
			this.t21Panel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.t21TrackBar)).EndInit();
			this.t20Panel.ResumeLayout(false);
			this.t20Panel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.t20TrackBar)).EndInit();
			this.t19Panel.ResumeLayout(false);
			this.t19Panel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.t19TrackBar)).EndInit();
			this.t18Panel.ResumeLayout(false);
			this.t18Panel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.t18TrackBar)).EndInit();
			this.t17Panel.ResumeLayout(false);
			this.t17Panel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.t17TrackBar)).EndInit();
			this.t16Panel.ResumeLayout(false);
			this.t16Panel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.t16TrackBar)).EndInit();
			this.t15Panel.ResumeLayout(false);
			this.t15Panel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.t15TrackBar)).EndInit();
			this.t14Panel.ResumeLayout(false);
			this.t14Panel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.t14TrackBar)).EndInit();
			this.t13Panel.ResumeLayout(false);
			this.t13Panel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.t13TrackBar)).EndInit();
			this.t12Panel.ResumeLayout(false);
			this.t12Panel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.t12TrackBar)).EndInit();
			this.t11Panel.ResumeLayout(false);
			this.t11Panel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.t11TrackBar)).EndInit();
			this.t10Panel.ResumeLayout(false);
			this.t10Panel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.t10TrackBar)).EndInit();
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Runs once when the form first loads. It sizes the rows, restores form parameters, and
		/// then fills every row from timeTable. Each row is filled by writing the stored time as
		/// text, then setting the slider to time / step. For example, a stored t10 of 15 with
		/// T10Step 5 gives slider 3 and text "15".
		/// </summary>
		private void TTimeSettingsForm_Load(object sender, System.EventArgs e)
		{
			// Enables OK from the start, so the current values can be confirmed without moving a
			// slider.
			okButton.Enabled = true;
			int maximumlen;
			// Graphics from CreateGraphics must be disposed, hence the using block; only the t10
			// caption is measured, with the form font.
			using (Graphics g = t10Label.CreateGraphics())
				{
				// MeasureString returns a float width, truncated here to whole pixels.
				maximumlen  = (int)g.MeasureString(t10Label.Text, this.Font).Width;
				}
			// Every row gets slider width + text box width + caption width + 40 px margin. With
			// the designer sizes 272 + 42 and a caption 576 px wide, that is 930 px.
			t10Panel.Width = t11Panel.Width = t12Panel.Width = t13Panel.Width = t14Panel.Width =
			  t15Panel.Width = t16Panel.Width = t17Panel.Width = t18Panel.Width = t19Panel.Width =
			  t20Panel.Width = t21Panel.Width = t22Panel.Width = t23Panel.Width = t24Panel.Width =
			  t25Panel.Width = t26Panel.Width = t27Panel.Width = t28Panel.Width = t29Panel.Width =
			  t30Panel.Width = t31Panel.Width = t32Panel.Width = t33Panel.Width = t35Panel.Width
				= t10TrackBar.Width+t10TextBox.Width+maximumlen+40;
			// Caps the form width at the row width plus 20 px, so it cannot be stretched past the
			// rows; the height cap is 800 px.
			this.MaximumSize  = new Size(t10Panel.Width+20,800); 
			// LoadParam runs before the rows are filled, so anything it restores on the form comes
			// first and the timer values are set afterwards.
			TRecoveryFormsParam Recovery = new TRecoveryFormsParam(atsList,this);
			Recovery.LoadParam();
			// The text is set before the slider, because setting Value raises ValueChanged only if
			// the position differs from the current 1. When it differs, the handler replaces this
			// text with Value × step; when the position is 1, the raw stored value stays shown.
			t10TextBox.Text = Convert.ToString(atsList.currentATSData.timeTable.userTimeStruct.t10);
			// Convert.ToUInt16 throws OverflowException for a quotient below 0 or above 65535. A
			// quotient that converts but lies outside 1 to 10 makes the Value setter throw. A zero
			// step fails here if the step is an integer type.
			t10TrackBar.Value =  Convert.ToUInt16(atsList.currentATSData.timeTable.userTimeStruct.t10/atsList.currentATSData.defTimeTable.userDefTimeStruct.T10Step);
			t11TextBox.Text = Convert.ToString(atsList.currentATSData.timeTable.userTimeStruct.t11);
			t11TrackBar.Value =  Convert.ToUInt16(atsList.currentATSData.timeTable.userTimeStruct.t11/atsList.currentATSData.defTimeTable.userDefTimeStruct.T11Step);
			t12TextBox.Text = Convert.ToString(atsList.currentATSData.timeTable.userTimeStruct.t12);
			t12TrackBar.Value =  Convert.ToUInt16(atsList.currentATSData.timeTable.userTimeStruct.t12/atsList.currentATSData.defTimeTable.userDefTimeStruct.T12Step);
			t13TextBox.Text = Convert.ToString(atsList.currentATSData.timeTable.userTimeStruct.t13);
			t13TrackBar.Value =  Convert.ToUInt16(atsList.currentATSData.timeTable.userTimeStruct.t13/atsList.currentATSData.defTimeTable.userDefTimeStruct.T13Step);
			t14TextBox.Text = Convert.ToString(atsList.currentATSData.timeTable.userTimeStruct.t14);
			t14TrackBar.Value =  Convert.ToUInt16(atsList.currentATSData.timeTable.userTimeStruct.t14/atsList.currentATSData.defTimeTable.userDefTimeStruct.T14Step);
			t15TextBox.Text = Convert.ToString(atsList.currentATSData.timeTable.userTimeStruct.t15);
			t15TrackBar.Value =  Convert.ToUInt16(atsList.currentATSData.timeTable.userTimeStruct.t15/atsList.currentATSData.defTimeTable.userDefTimeStruct.T15Step);
			t16TextBox.Text = Convert.ToString(atsList.currentATSData.timeTable.userTimeStruct.t16);
			t16TrackBar.Value =  Convert.ToUInt16(atsList.currentATSData.timeTable.userTimeStruct.t16/atsList.currentATSData.defTimeTable.userDefTimeStruct.T16Step);
			t17TextBox.Text = Convert.ToString(atsList.currentATSData.timeTable.userTimeStruct.t17);
			t17TrackBar.Value =  Convert.ToUInt16(atsList.currentATSData.timeTable.userTimeStruct.t17/atsList.currentATSData.defTimeTable.userDefTimeStruct.T17Step);
			t18TextBox.Text = Convert.ToString(atsList.currentATSData.timeTable.userTimeStruct.t18);
			t18TrackBar.Value =  Convert.ToUInt16(atsList.currentATSData.timeTable.userTimeStruct.t18/atsList.currentATSData.defTimeTable.userDefTimeStruct.T18Step);
			t19TextBox.Text = Convert.ToString(atsList.currentATSData.timeTable.userTimeStruct.t19);
			t19TrackBar.Value =  Convert.ToUInt16(atsList.currentATSData.timeTable.userTimeStruct.t19/atsList.currentATSData.defTimeTable.userDefTimeStruct.T19Step);
			t20TextBox.Text = Convert.ToString(atsList.currentATSData.timeTable.userTimeStruct.t20);
			t20TrackBar.Value =  Convert.ToUInt16(atsList.currentATSData.timeTable.userTimeStruct.t20/atsList.currentATSData.defTimeTable.userDefTimeStruct.T20Step);
			t21TextBox.Text = Convert.ToString(atsList.currentATSData.timeTable.userTimeStruct.t21);
			t21TrackBar.Value =  Convert.ToUInt16(atsList.currentATSData.timeTable.userTimeStruct.t21/atsList.currentATSData.defTimeTable.userDefTimeStruct.T21Step);
			t22TextBox.Text = Convert.ToString(atsList.currentATSData.timeTable.userTimeStruct.t22);
			t22TrackBar.Value =  Convert.ToUInt16(atsList.currentATSData.timeTable.userTimeStruct.t22/atsList.currentATSData.defTimeTable.userDefTimeStruct.T22Step);
			t23TextBox.Text = Convert.ToString(atsList.currentATSData.timeTable.userTimeStruct.t23);
			t23TrackBar.Value =  Convert.ToUInt16(atsList.currentATSData.timeTable.userTimeStruct.t23/atsList.currentATSData.defTimeTable.userDefTimeStruct.T23Step);
			t24TextBox.Text = Convert.ToString(atsList.currentATSData.timeTable.userTimeStruct.t24);
			t24TrackBar.Value =  Convert.ToUInt16(atsList.currentATSData.timeTable.userTimeStruct.t24/atsList.currentATSData.defTimeTable.userDefTimeStruct.T24Step);
			t25TextBox.Text = Convert.ToString(atsList.currentATSData.timeTable.userTimeStruct.t25);
			t25TrackBar.Value =  Convert.ToUInt16(atsList.currentATSData.timeTable.userTimeStruct.t25/atsList.currentATSData.defTimeTable.userDefTimeStruct.T25Step);
			t26TextBox.Text = Convert.ToString(atsList.currentATSData.timeTable.userTimeStruct.t26);
			t26TrackBar.Value =  Convert.ToUInt16(atsList.currentATSData.timeTable.userTimeStruct.t26/atsList.currentATSData.defTimeTable.userDefTimeStruct.T26Step);
			t27TextBox.Text = Convert.ToString(atsList.currentATSData.timeTable.userTimeStruct.t27);
			t27TrackBar.Value =  Convert.ToUInt16(atsList.currentATSData.timeTable.userTimeStruct.t27/atsList.currentATSData.defTimeTable.userDefTimeStruct.T27Step);
			t28TextBox.Text = Convert.ToString(atsList.currentATSData.timeTable.userTimeStruct.t28);
			t28TrackBar.Value =  Convert.ToUInt16(atsList.currentATSData.timeTable.userTimeStruct.t28/atsList.currentATSData.defTimeTable.userDefTimeStruct.T28Step);
			t29TextBox.Text = Convert.ToString(atsList.currentATSData.timeTable.userTimeStruct.t29);
			t29TrackBar.Value =  Convert.ToUInt16(atsList.currentATSData.timeTable.userTimeStruct.t29/atsList.currentATSData.defTimeTable.userDefTimeStruct.T29Step);
			t30TextBox.Text = Convert.ToString(atsList.currentATSData.timeTable.userTimeStruct.t30);
			t30TrackBar.Value =  Convert.ToUInt16(atsList.currentATSData.timeTable.userTimeStruct.t30/atsList.currentATSData.defTimeTable.userDefTimeStruct.T30Step);
			t31TextBox.Text = Convert.ToString(atsList.currentATSData.timeTable.userTimeStruct.t31);
			t31TrackBar.Value =  Convert.ToUInt16(atsList.currentATSData.timeTable.userTimeStruct.t31/atsList.currentATSData.defTimeTable.userDefTimeStruct.T31Step);
			t32TextBox.Text = Convert.ToString(atsList.currentATSData.timeTable.userTimeStruct.t32);
			t32TrackBar.Value =  Convert.ToUInt16(atsList.currentATSData.timeTable.userTimeStruct.t32/atsList.currentATSData.defTimeTable.userDefTimeStruct.T32Step);
			t33TextBox.Text = Convert.ToString(atsList.currentATSData.timeTable.userTimeStruct.t33);
			t33TrackBar.Value =  Convert.ToUInt16(atsList.currentATSData.timeTable.userTimeStruct.t33/atsList.currentATSData.defTimeTable.userDefTimeStruct.T33Step);
			t35TextBox.Text = Convert.ToString(atsList.currentATSData.timeTable.userTimeStruct.t35);
			t35TrackBar.Value =  Convert.ToUInt16(atsList.currentATSData.timeTable.userTimeStruct.t35/atsList.currentATSData.defTimeTable.userDefTimeStruct.T35Step);
			// The help file path is built from the start directory and a file-name constant,
			// joined with a backslash.
			helpProvider1.HelpNamespace=atsList.options.startDir+"\\" + TCONST35.HELP_FILE_NAME;
			helpProvider1.SetHelpNavigator(this, HelpNavigator.Topic);
			// F1 on the form opens this keyword as a topic inside the help file set above.
			helpProvider1.SetHelpKeyword(this, "preamble.htm");
			
		}

		private void panel1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
	
		}

		private void cancelButton_Click(object sender, System.EventArgs e)
		{
			// Close raises Closing, so SaveParam still runs. timeTable keeps the values it had on
			// load, because only okButton_Click writes it.
			Close();
		}

		/// <summary>
		/// Runs on every close, whether by OK, Cancel or the window frame, and is not cancelled. A
		/// new TRecoveryFormsParam is built from atsList and this form, mirroring the one used by
		/// LoadParam in Load.
		/// </summary>
		private void TTimeSettingsForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			TRecoveryFormsParam Recovery = new TRecoveryFormsParam(atsList,this);
			Recovery.SaveParam();
		}

		private void t10Panel_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
		
		}

		private void t11Label_Click(object sender, System.EventArgs e)
		{
			
		}

		private void panel1_Paint_1(object sender, System.Windows.Forms.PaintEventArgs e)
		{
		
		}

		/// <summary>
		/// Keeps the T10 text box in step with the slider by showing position × T10Step. For
		/// example, position 4 with step 5 shows "20". It fires on user moves, on Load and on the
		/// standard button alike.
		/// </summary>
		private void t10TrackBar_ValueChanged(object sender, System.EventArgs e)
		{
			t10TextBox.Text = Convert.ToString(t10TrackBar.Value*atsList.currentATSData.defTimeTable.userDefTimeStruct.T10Step);
			okButton.Enabled = true;
		}

		/// <summary>
		/// Same as the T10 handler, using T11Step; each handler below repeats this pattern for its
		/// own timer and step.
		/// </summary>
		private void t11TrackBar_ValueChanged(object sender, System.EventArgs e)
		{
			okButton.Enabled = true;
			t11TextBox.Text = Convert.ToString(t11TrackBar.Value*atsList.currentATSData.defTimeTable.userDefTimeStruct.T11Step);
		}

		private void t12TrackBar_ValueChanged(object sender, System.EventArgs e)
		{
			okButton.Enabled = true;
			t12TextBox.Text = Convert.ToString(t12TrackBar.Value*atsList.currentATSData.defTimeTable.userDefTimeStruct.T12Step);
		}

		private void t13TrackBar_ValueChanged(object sender, System.EventArgs e)
		{
			okButton.Enabled = true;
			t13TextBox.Text = Convert.ToString(t13TrackBar.Value*atsList.currentATSData.defTimeTable.userDefTimeStruct.T13Step);
		}

		private void t14TrackBar_ValueChanged(object sender, System.EventArgs e)
		{
			okButton.Enabled = true;
			t14TextBox.Text = Convert.ToString(t14TrackBar.Value*atsList.currentATSData.defTimeTable.userDefTimeStruct.T14Step);
		}

		private void t15TrackBar_ValueChanged(object sender, System.EventArgs e)
		{
			okButton.Enabled = true;
			t15TextBox.Text = Convert.ToString(t15TrackBar.Value*atsList.currentATSData.defTimeTable.userDefTimeStruct.T15Step);
		}

		private void t16TrackBar_ValueChanged(object sender, System.EventArgs e)
		{
			okButton.Enabled = true;
			t16TextBox.Text = Convert.ToString(t16TrackBar.Value*atsList.currentATSData.defTimeTable.userDefTimeStruct.T16Step);
		}

		private void t17TrackBar_ValueChanged(object sender, System.EventArgs e)
		{
			okButton.Enabled = true;
			t17TextBox.Text = Convert.ToString(t17TrackBar.Value*atsList.currentATSData.defTimeTable.userDefTimeStruct.T17Step);
		}

		private void t18TrackBar_ValueChanged(object sender, System.EventArgs e)
		{
			okButton.Enabled = true;
			t18TextBox.Text = Convert.ToString(t18TrackBar.Value*atsList.currentATSData.defTimeTable.userDefTimeStruct.T18Step);
		}

		private void t19TrackBar_ValueChanged(object sender, System.EventArgs e)
		{
			okButton.Enabled = true;
			t19TextBox.Text = Convert.ToString(t19TrackBar.Value*atsList.currentATSData.defTimeTable.userDefTimeStruct.T19Step);
		}

		private void t20TrackBar_ValueChanged(object sender, System.EventArgs e)
		{
			okButton.Enabled = true;
			t20TextBox.Text = Convert.ToString(t20TrackBar.Value*atsList.currentATSData.defTimeTable.userDefTimeStruct.T20Step);
		}

		private void t21TrackBar_ValueChanged(object sender, System.EventArgs e)
		{
			okButton.Enabled = true;
			t21TextBox.Text = Convert.ToString(t21TrackBar.Value*atsList.currentATSData.defTimeTable.userDefTimeStruct.T21Step);
		}

		private void t22TrackBar_ValueChanged(object sender, System.EventArgs e)
		{
			okButton.Enabled = true;
			t22TextBox.Text = Convert.ToString(t22TrackBar.Value*atsList.currentATSData.defTimeTable.userDefTimeStruct.T22Step);
		}

		private void t23TrackBar_ValueChanged(object sender, System.EventArgs e)
		{
			okButton.Enabled = true;
			t23TextBox.Text = Convert.ToString(t23TrackBar.Value*atsList.currentATSData.defTimeTable.userDefTimeStruct.T23Step);
		}

		private void t24TrackBar_ValueChanged(object sender, System.EventArgs e)
		{
			okButton.Enabled = true;
			t24TextBox.Text = Convert.ToString(t24TrackBar.Value*atsList.currentATSData.defTimeTable.userDefTimeStruct.T24Step);
		}

		private void t25TrackBar_ValueChanged(object sender, System.EventArgs e)
		{
			okButton.Enabled = true;
			t25TextBox.Text = Convert.ToString(t25TrackBar.Value*atsList.currentATSData.defTimeTable.userDefTimeStruct.T25Step);
		}

		private void t26TrackBar_ValueChanged(object sender, System.EventArgs e)
		{
			okButton.Enabled = true;
			t26TextBox.Text = Convert.ToString(t26TrackBar.Value*atsList.currentATSData.defTimeTable.userDefTimeStruct.T26Step);
		}

		private void t27TrackBar_ValueChanged(object sender, System.EventArgs e)
		{
			okButton.Enabled = true;
			t27TextBox.Text = Convert.ToString(t27TrackBar.Value*atsList.currentATSData.defTimeTable.userDefTimeStruct.T27Step);
		}

		private void t28TrackBar_ValueChanged(object sender, System.EventArgs e)
		{
			okButton.Enabled = true;
			t28TextBox.Text = Convert.ToString(t28TrackBar.Value*atsList.currentATSData.defTimeTable.userDefTimeStruct.T28Step);
		}

		private void t29TrackBar_ValueChanged(object sender, System.EventArgs e)
		{
			okButton.Enabled = true;
			t29TextBox.Text = Convert.ToString(t29TrackBar.Value*atsList.currentATSData.defTimeTable.userDefTimeStruct.T29Step);
		}

		private void t30TrackBar_ValueChanged(object sender, System.EventArgs e)
		{
			okButton.Enabled = true;
			t30TextBox.Text = Convert.ToString(t30TrackBar.Value*atsList.currentATSData.defTimeTable.userDefTimeStruct.T30Step);
		}

		private void t31TrackBar_ValueChanged(object sender, System.EventArgs e)
		{
			okButton.Enabled = true;
			t31TextBox.Text = Convert.ToString(t31TrackBar.Value*atsList.currentATSData.defTimeTable.userDefTimeStruct.T31Step);
		}

		private void t32TrackBar_ValueChanged(object sender, System.EventArgs e)
		{
			okButton.Enabled = true;
			t32TextBox.Text = Convert.ToString(t32TrackBar.Value*atsList.currentATSData.defTimeTable.userDefTimeStruct.T32Step);
		}

		private void t33TrackBar_ValueChanged(object sender, System.EventArgs e)
		{
			okButton.Enabled = true;
			t33TextBox.Text = Convert.ToString(t33TrackBar.Value*atsList.currentATSData.defTimeTable.userDefTimeStruct.T33Step);
		}

		/// <summary>
		/// Sets each slider directly to the default from defTimeTable, so those defaults are slider
		/// positions, not times, and are not divided by the step. Each assignment that changes a
		/// position raises ValueChanged, which refreshes the text box with default × step.
		/// timeTable is untouched until OK. A default outside 1 to 10 makes the setter throw, and
		/// the sliders after it keep their old positions.
		/// </summary>
		private void plantSettingsButton_Click(object sender, System.EventArgs e)
		{
			t10TrackBar.Value = atsList.currentATSData.defTimeTable.userDefTimeStruct.T10;
			t11TrackBar.Value = atsList.currentATSData.defTimeTable.userDefTimeStruct.T11;
			t12TrackBar.Value = atsList.currentATSData.defTimeTable.userDefTimeStruct.T12;
			t13TrackBar.Value = atsList.currentATSData.defTimeTable.userDefTimeStruct.T13;
			t14TrackBar.Value = atsList.currentATSData.defTimeTable.userDefTimeStruct.T14;
			t15TrackBar.Value = atsList.currentATSData.defTimeTable.userDefTimeStruct.T15;
			t16TrackBar.Value = atsList.currentATSData.defTimeTable.userDefTimeStruct.T16;
			t17TrackBar.Value = atsList.currentATSData.defTimeTable.userDefTimeStruct.T17;
			t18TrackBar.Value = atsList.currentATSData.defTimeTable.userDefTimeStruct.T18;
			t19TrackBar.Value = atsList.currentATSData.defTimeTable.userDefTimeStruct.T19;
			t20TrackBar.Value = atsList.currentATSData.defTimeTable.userDefTimeStruct.T20;
			t21TrackBar.Value = atsList.currentATSData.defTimeTable.userDefTimeStruct.T21;
			t22TrackBar.Value = atsList.currentATSData.defTimeTable.userDefTimeStruct.T22;
			t23TrackBar.Value = atsList.currentATSData.defTimeTable.userDefTimeStruct.T23;
			t24TrackBar.Value = atsList.currentATSData.defTimeTable.userDefTimeStruct.T24;
			t25TrackBar.Value = atsList.currentATSData.defTimeTable.userDefTimeStruct.T25;
			t26TrackBar.Value = atsList.currentATSData.defTimeTable.userDefTimeStruct.T26;
			t27TrackBar.Value = atsList.currentATSData.defTimeTable.userDefTimeStruct.T27;
			t28TrackBar.Value = atsList.currentATSData.defTimeTable.userDefTimeStruct.T28;
			t29TrackBar.Value = atsList.currentATSData.defTimeTable.userDefTimeStruct.T29;
			t30TrackBar.Value = atsList.currentATSData.defTimeTable.userDefTimeStruct.T30;
			t31TrackBar.Value = atsList.currentATSData.defTimeTable.userDefTimeStruct.T31;
			t32TrackBar.Value = atsList.currentATSData.defTimeTable.userDefTimeStruct.T32;
			t33TrackBar.Value = atsList.currentATSData.defTimeTable.userDefTimeStruct.T33;
			t35TrackBar.Value = atsList.currentATSData.defTimeTable.userDefTimeStruct.T35;
		}

		/// <summary>
		/// Saves every row as position × step into timeTable.userTimeStruct. For example, t12 at
		/// position 2 with T12Step 10 stores 20. Positions are read from the sliders, not from the
		/// text boxes, so a raw stored value shown on load is replaced by position × step. Close
		/// then raises Closing, which runs SaveParam.
		/// </summary>
		private void okButton_Click(object sender, System.EventArgs e)
		{
			atsList.currentATSData.timeTable.userTimeStruct.t10=t10TrackBar.Value*atsList.currentATSData.defTimeTable.userDefTimeStruct.T10Step;
			atsList.currentATSData.timeTable.userTimeStruct.t11=t11TrackBar.Value*atsList.currentATSData.defTimeTable.userDefTimeStruct.T11Step;
			atsList.currentATSData.timeTable.userTimeStruct.t12=t12TrackBar.Value*atsList.currentATSData.defTimeTable.userDefTimeStruct.T12Step;
			atsList.currentATSData.timeTable.userTimeStruct.t13=t13TrackBar.Value*atsList.currentATSData.defTimeTable.userDefTimeStruct.T13Step;
			atsList.currentATSData.timeTable.userTimeStruct.t14=t14TrackBar.Value*atsList.currentATSData.defTimeTable.userDefTimeStruct.T14Step;
			atsList.currentATSData.timeTable.userTimeStruct.t15=t15TrackBar.Value*atsList.currentATSData.defTimeTable.userDefTimeStruct.T15Step;
			atsList.currentATSData.timeTable.userTimeStruct.t16=t16TrackBar.Value*atsList.currentATSData.defTimeTable.userDefTimeStruct.T16Step;
			atsList.currentATSData.timeTable.userTimeStruct.t17=t17TrackBar.Value*atsList.currentATSData.defTimeTable.userDefTimeStruct.T17Step;
			atsList.currentATSData.timeTable.userTimeStruct.t18=t18TrackBar.Value*atsList.currentATSData.defTimeTable.userDefTimeStruct.T18Step;
			atsList.currentATSData.timeTable.userTimeStruct.t19=t19TrackBar.Value*atsList.currentATSData.defTimeTable.userDefTimeStruct.T19Step;
			atsList.currentATSData.timeTable.userTimeStruct.t20=t20TrackBar.Value*atsList.currentATSData.defTimeTable.userDefTimeStruct.T20Step;
			atsList.currentATSData.timeTable.userTimeStruct.t21=t21TrackBar.Value*atsList.currentATSData.defTimeTable.userDefTimeStruct.T21Step;
			atsList.currentATSData.timeTable.userTimeStruct.t22=t22TrackBar.Value*atsList.currentATSData.defTimeTable.userDefTimeStruct.T22Step;
			atsList.currentATSData.timeTable.userTimeStruct.t23=t23TrackBar.Value*atsList.currentATSData.defTimeTable.userDefTimeStruct.T23Step;
			atsList.currentATSData.timeTable.userTimeStruct.t24=t24TrackBar.Value*atsList.currentATSData.defTimeTable.userDefTimeStruct.T24Step;
			atsList.currentATSData.timeTable.userTimeStruct.t25=t25TrackBar.Value*atsList.currentATSData.defTimeTable.userDefTimeStruct.T25Step;
			atsList.currentATSData.timeTable.userTimeStruct.t26=t26TrackBar.Value*atsList.currentATSData.defTimeTable.userDefTimeStruct.T26Step;
			atsList.currentATSData.timeTable.userTimeStruct.t27=t27TrackBar.Value*atsList.currentATSData.defTimeTable.userDefTimeStruct.T27Step;
			atsList.currentATSData.timeTable.userTimeStruct.t28=t28TrackBar.Value*atsList.currentATSData.defTimeTable.userDefTimeStruct.T28Step;
			atsList.currentATSData.timeTable.userTimeStruct.t29=t29TrackBar.Value*atsList.currentATSData.defTimeTable.userDefTimeStruct.T29Step;
			atsList.currentATSData.timeTable.userTimeStruct.t30=t30TrackBar.Value*atsList.currentATSData.defTimeTable.userDefTimeStruct.T30Step;
			atsList.currentATSData.timeTable.userTimeStruct.t31=t31TrackBar.Value*atsList.currentATSData.defTimeTable.userDefTimeStruct.T31Step;
			atsList.currentATSData.timeTable.userTimeStruct.t32=t32TrackBar.Value*atsList.currentATSData.defTimeTable.userDefTimeStruct.T32Step;
			atsList.currentATSData.timeTable.userTimeStruct.t33=t33TrackBar.Value*atsList.currentATSData.defTimeTable.userDefTimeStruct.T33Step;
			atsList.currentATSData.timeTable.userTimeStruct.t35=t35TrackBar.Value*atsList.currentATSData.defTimeTable.userDefTimeStruct.T35Step;
			// Runs only after all rows are written, so closing from OK never leaves timeTable
			// partly updated by this method.
			Close();
		}

		/// <summary>
		/// Last row's handler: shows T35 position × T35Step in its text box and enables OK, like
		/// the other rows.
		/// </summary>
		private void t35TrackBar_ValueChanged(object sender, System.EventArgs e)
		{
			okButton.Enabled = true;
			t35TextBox.Text = Convert.ToString(t35TrackBar.Value*atsList.currentATSData.defTimeTable.userDefTimeStruct.T35Step);
		}
	}
}
