/*
 * Moves one in-memory station image, currentATSData, between the station link (ioClass), an image
 * file and the UI. CreateATSImage reads status, reconciles the station clock and reads the tables
 * chosen in a TTableChoice. WriteToATS sends chosen tables back, first copying the freshly read
 * status mask into each chosen table. WriteToFile saves a header of length-prefixed blocks
 * followed by records of two code bytes, a length byte and a payload, and ReadFile loads them back
 * through ReadTable. CreateATSImageDefault reads everything, clears every table and writes the
 * cleared tables back, and long operations poll stopReading and throw so their catch can close
 * ioClass.
 */
using System;
using System.Threading;
using System.IO;
using System.Collections;
using System.Windows.Forms;
using System.Text;
using HiLevelIO;
using System.Timers;

namespace WinConf_S
{
	public class TATSList
	{
		/// <summary>
		/// Shared settings handed to TATSData.Initialize, InitializeComm and TFileOfNames; it also
		/// supplies saveFileName, openFileName and the comment stored in image files, and its
		/// startDir is read once by the constructor.
		/// </summary>
		public TOptions options;

		/// <summary>
		/// The single image every method here works on. The station and file readers replace it
		/// with a new TATSData, the station readers set it to null on failure, and WriteToFile
		/// refuses to run while it is null.
		/// </summary>
		public TATSData currentATSData;

		/// <summary>
		/// One connection object reused for every image: it is passed to Initialize and
		/// InitializeComm whenever a new image is built, and the station methods close it both on
		/// success and inside their catch blocks.
		/// </summary>
		public HiLevelIO.TIOClass ioClass;
		
		/// <summary>
		/// Dialog whose rwSmoothProgressBar the station methods drive and which they close on
		/// success; CreateATSImage, WriteToATS, WriteToFile and ReadFile all use it without a null
		/// check, so it must be assigned before any of them runs.
		/// </summary>
		public TTableChoiceForm tableChoiceForm;

		/// <summary>
		/// Each operation clears this at its start so a request left over from an earlier run
		/// cannot abort the next one; step() and the per-table checks throw USER_READING_ABORT or
		/// USER_WRITING_ABORT when it is set.
		/// </summary>
		public bool stopReading;			// Если этот флаг выставлен, то производится прерывание текущей операции, 
											// вызывается исключение
		private TNames names;

		// need for initialize thread
		private MainForm mainForm;

		/// <summary>
		/// Parameterless delegate used to run RefreshStatusInfo on the main form's thread through
		/// Invoke.
		/// </summary>
		private delegate void TimerDelegate();
		/// <summary>
		/// Progress window created only by CreateATSImageDefault; step() advances its Bar, and the
		/// window gets a reference back to this list through atsList.
		/// </summary>
		public InitForm Progress;
		
		/// <summary>
		/// Starts with no image loaded. options is built before names because TNames takes
		/// options.startDir, and a single TIOClass is created here and reused for every later
		/// station exchange.
		/// </summary>
		public TATSList(MainForm mainForm_)
		{
			mainForm = mainForm_;
			currentATSData = null;
			options = new TOptions();
			ioClass = new HiLevelIO.TIOClass();
			names = new TNames(options.startDir);
		}

		/// <summary>
		/// Text shown when a station read is stopped; the same text becomes the exception message,
		/// so the catch of the read methods displays it like any other error.
		/// </summary>
		private const string USER_READING_ABORT = " Чтение АТС было прервано пользователем. ";
		/// <summary>
		/// WriteToATS's catch searches the exception message for this exact text to decide whether
		/// to add the retry hint, so the throw sites and that check must keep using the same
		/// constant.
		/// </summary>
		private const string USER_WRITING_ABORT = " Запись в АТС была прервана пользователем. ";
		
		/// <summary>
		/// Sends the selected tables of currentATSData to the station in two phases. The first try
		/// connects and re-reads status; if it fails, nothing has been written, so it only closes
		/// the link and returns. The second try writes each selected table that holds user data,
		/// checks stopReading after each, then waits about 12 s with the link closed before
		/// reporting success and closing the dialog.
		/// </summary>
		public void WriteToATS(TTableChoice tC)
		{
			try
			{
				// status is given the shared connection before ReadStatus is called on it two
				// lines below.
				currentATSData.status.ioClass = ioClass;
				currentATSData.InitializeComm(ioClass, options);
				// Status is re-read on every write, so the mask copied into each table below
				// reflects the station at write time rather than when the image was loaded;
				// DeshiferATSArr(false) is the same call used after a station read, while ReadFile
				// passes true.
				currentATSData.status.ReadStatus();
				currentATSData.status.DeshiferATSArr(false);
				// Cleared only after the link is set up, so a stop requested during setup is
				// discarded rather than aborting the write.
				stopReading = false;
			}
				catch(Exception e)
			{
				// Setup failed before any table was sent: close the link, reset the bar and leave
				// without entering the write phase.
				MessageBox.Show("Ошибка при инициализации обмена (WriteToATS) - " + e.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
				currentATSData.ioClass.Close();
				tableChoiceForm.rwSmoothProgressBar.Value = 0;
				return;
			}
			try
			{
				tableChoiceForm.rwSmoothProgressBar.Value = 0;
				// The extra 20 ticks are for the 20 pause passes after the link closes, so the bar
				// fills only when the method ends. Example: GetTicksQuantity returning 15 gives a
				// Maximum of 35.
				tableChoiceForm.rwSmoothProgressBar.Maximum = currentATSData.GetTicksQuantity(tC) + 20;
				// A table is written only when chosen in tC and its user array is not null; the
				// station mask is copied into it before WriteATS. The order is fixed: al, sl,
				// group, directions, allSys, df, ggs, staButtons, redirect, flash, globExtNum,
				// groupExtNum, prgNum, timeTable, bwList.
				if((tC.al) && (currentATSData.al.userStructArr != null))
				{
					currentATSData.al.status.mask = currentATSData.status.mask;
					currentATSData.al.WriteATS();
					// Stop is checked between tables, so the table being written finishes first
					// and tables written earlier stay on the station.
					if(stopReading) throw new Exception(USER_WRITING_ABORT);
				}
				if((tC.sl) && (currentATSData.sl.userStructArr != null))
				{
					currentATSData.sl.status.mask = currentATSData.status.mask;
					currentATSData.sl.WriteATS();
					if(stopReading) throw new Exception(USER_WRITING_ABORT);
				}
				if((tC.group) && (currentATSData.group.userGroupStructArr != null))
				{
					currentATSData.group.status.mask = currentATSData.status.mask;
					currentATSData.group.WriteATS();
					if(stopReading) throw new Exception(USER_WRITING_ABORT);
				}
				if((tC.directions) && (currentATSData.directions.userTableArr != null))
				{
					currentATSData.directions.status.mask = currentATSData.status.mask;
					currentATSData.directions.WriteATS();
					if(stopReading) throw new Exception(USER_WRITING_ABORT);
				}
				if((tC.allSys) && (currentATSData.allSys.atsArr != null))
				{
					currentATSData.allSys.status.mask = currentATSData.status.mask;
					currentATSData.allSys.WriteATS();
					if(stopReading) throw new Exception(USER_WRITING_ABORT);
				}
				if((tC.df) && (currentATSData.df.userStructArr != null))
				{
					currentATSData.df.status.mask = currentATSData.status.mask;
					currentATSData.df.WriteATS();
					if(stopReading) throw new Exception(USER_WRITING_ABORT);
				}
				if((tC.ggs) && (currentATSData.ggs.userStructArr != null))
				{
					currentATSData.ggs.status.mask = currentATSData.status.mask;
					currentATSData.ggs.WriteATS();
					if(stopReading) throw new Exception(USER_WRITING_ABORT);
				}
				if((tC.staButtons) && (currentATSData.staButtons.userArray != null))
				{
					currentATSData.staButtons.status.mask = currentATSData.status.mask;
					// CompareVersions compares the version stored with the buttons against the
					// station's software version; a result of 2 skips the table with a message
					// asking for station software of at least the file's version, and any other
					// result writes it.
					int cmp = TATSData.TStatus.CompareVersions(currentATSData.staButtons.ver, currentATSData.status.prgVer);
					if(cmp == 2)
						MessageBox.Show("Версия ПО файла старше, чем версия ПО станции." + 
							" Клавиши СТА НЕ БУДУТ ЗАПИСАНЫ!" +
							" Чтобы избежать этой проблемы в дальнейшем," +
							" установите на станцию ПО не ниже, чем " + currentATSData.staButtons.ver);
					else
					{
						// The table is stamped with the station's version just before writing, so
						// after this point staButtons.ver no longer holds the version it was
						// loaded with.
						currentATSData.staButtons.ver = currentATSData.status.prgVer;
						currentATSData.staButtons.WriteATS();
						if(stopReading) throw new Exception(USER_WRITING_ABORT);
					}
				}
				if ((tC.redirect) && (currentATSData.redirect.userStructArr != null))
				{
					currentATSData.redirect.status.mask = currentATSData.status.mask;
					currentATSData.redirect.WriteATS();
					if(stopReading) throw new Exception(USER_WRITING_ABORT);
				}
				if((tC.flash) && (currentATSData.flash.atsArr != null))
				{
					currentATSData.flash.status.mask = currentATSData.status.mask;
					currentATSData.flash.WriteATS();
					if(stopReading) throw new Exception(USER_WRITING_ABORT);
				}
				if((tC.globalExtNum) && (currentATSData.globExtNum.userExtNumArr != null))
				{
					currentATSData.globExtNum.status.mask = currentATSData.status.mask;
					currentATSData.globExtNum.WriteATS();
					if(stopReading) throw new Exception(USER_WRITING_ABORT);
				}
				if((tC.groupExtNums) && (currentATSData.groupExtNum.userExtNumArr != null))
				{
					currentATSData.groupExtNum.status.mask = currentATSData.status.mask;
					currentATSData.groupExtNum.WriteATS();
					if(stopReading) throw new Exception(USER_WRITING_ABORT);
				}
				if((tC.prgNum) && (currentATSData.prgNum.userPrgNumArr != null))
				{
					currentATSData.prgNum.status.mask = currentATSData.status.mask;
					currentATSData.prgNum.WriteATS();
					if(stopReading) throw new Exception(USER_WRITING_ABORT);
				}
				if((tC.timeSettings) && (currentATSData.timeTable.userTimeStruct != null))
				{
					currentATSData.timeTable.status.mask = currentATSData.status.mask;
					currentATSData.timeTable.WriteATS();
					if(stopReading) throw new Exception(USER_WRITING_ABORT);
				}
				if((tC.bwList) && (currentATSData.bwList.userArr != null))
				{
					currentATSData.bwList.status.mask = currentATSData.status.mask;
					currentATSData.bwList.WriteATS();
					if(stopReading) throw new Exception(USER_WRITING_ABORT);
				}
				// The link is closed before the 20 passes of 600 ms (about 12 s); each pass still
				// advances the bar and honours stopReading.
				currentATSData.ioClass.Close();
				for(int i = 0;i < 20;i++)
				{
					Thread.Sleep(600);
					++tableChoiceForm.rwSmoothProgressBar.Value;
					if(stopReading) throw new Exception(USER_WRITING_ABORT);
				}
				// Success: closing is set on the dialog before its Close is run on the dialog's
				// thread through Invoke.
				MessageBox.Show("Данные успешно записаны в АТС.");
				tableChoiceForm.closing = true;
				tableChoiceForm.Invoke(new SimpleDelegate(tableChoiceForm.Close));
			}
				catch(Exception e)
			{
				// The single & evaluates both sides, so the error box always appears; the retry
				// hint follows only when the message lacks USER_WRITING_ABORT, that is for real
				// failures and not for user stops.
				if((MessageBox.Show(" -- WriteATS exception : " + e.Message) == DialogResult.OK) & 
					(e.Message.IndexOf(USER_WRITING_ABORT) == -1))
					MessageBox.Show("Вероятно, не окончен предыдущий процесс записи данных внутри АТС. " +
					"Повторите попытку записи через несколько секунд.", 
					"", MessageBoxButtons.OK, MessageBoxIcon.Information);
				// Runs for both errors and stops; tables already written before the failure remain
				// on the station.
				currentATSData.ioClass.Close();
				tableChoiceForm.rwSmoothProgressBar.Value = 0;
			}
		}

		/// <summary>
		/// Advances Progress.Bar by one and repaints it, then throws USER_READING_ABORT if a stop
		/// was requested. The tick is counted before the check, and the throw unwinds into
		/// CreateATSImageDefault's catch, the only caller, even during its clearing and writing
		/// phases.
		/// </summary>
		void step()
		{
			Progress.Bar.Value += 1;
			Progress.Bar.Refresh();
			if (stopReading)
			{
				throw new Exception(USER_READING_ABORT);
			}

		}

		/// <summary>
		/// Reads the whole station into a new image regardless of tC, publishes it to the main
		/// form, then clears every table and writes the cleared tables back. Progress runs in
		/// phases: 5 setup ticks, 15 read ticks, a 20-tick pause, then 15 write ticks plus 20
		/// closing pauses with Maximum 35. Returns 0 on success and -1 after any error or stop,
		/// leaving currentATSData null.
		/// </summary>
		public int CreateATSImageDefault(TTableChoice tC)
		{
			stopReading = false;
			int retVal = 0;
			try
			{
				Progress = new InitForm();
				Progress.atsList = this;
				Progress.State.Text = "Чтение статуса АТС.";
				Progress.Refresh();
				options.CheatForm = true;
				currentATSData = new TATSData();
				currentATSData.status = new TATSData.TStatus();
				// Initialize gets null where CreateATSImage passes tableChoiceForm; this method
				// reports progress only through the Progress window.
				currentATSData.Initialize(ioClass, "Конфигурация из АТС " + DateTime.Now.ToString(), null, options);
				// Five setup ticks: after Show, after the status read, after SetTime, after
				// atsConfig (a direct increment) and after defTimeTable.
				Progress.Bar.Maximum = 5;
				Progress.Show();
				Progress.Refresh();
				step();

				currentATSData.InitializeComm(ioClass, options);
				currentATSData.comment = "Конфигурация из АТС " + DateTime.Now.ToString();
				currentATSData.status.ReadStatus();
				currentATSData.status.DeshiferATSArr(false);
				currentATSData.fileOfNames = new TFileOfNames(options);
				step();

				// The station clock is set every time here, with no comparison against the PC
				// clock as CreateATSImage makes.
				currentATSData.SetTime(true, null);
				Thread.Sleep(10);
				step();

				currentATSData.atsConfig.ReadATS();
				// Incremented directly rather than through step(), so no stop check happens
				// between atsConfig and defTimeTable.
				Progress.Bar.Value = Progress.Bar.Value+1;

				currentATSData.defTimeTable.ReadATS();
				step();

				// Read phase: fifteen tables, one step() each, so a Maximum of 15 fills exactly.
				Progress.Bar.Value = 0;
				Progress.Bar.Maximum = 15;
				Progress.State.Text = "Чтение АТС.";
				Progress.Refresh();
				
				currentATSData.al.ReadATS();
				step();

				currentATSData.sl.ReadATS();
				step();

				currentATSData.group.ReadATS();
				step();

				currentATSData.directions.ReadATS();
				step();

				currentATSData.allSys.ReadATS();
				step();

				currentATSData.df.ReadATS();
				step();

				currentATSData.ggs.ReadATS();
				step();

				// staButtons.ver is set to the station's software version before reading, as
				// CreateATSImage also does.
				currentATSData.staButtons.ver = currentATSData.status.prgVer;
				currentATSData.staButtons.ReadATS();
				step();

				currentATSData.redirect.ReadATS();
				step();

				currentATSData.flash.ReadATS();
				step();

				currentATSData.globExtNum.ReadATS();
				step();

				currentATSData.groupExtNum.ReadATS();
				step();

				currentATSData.prgNum.ReadATS();
				step();

				currentATSData.timeTable.ReadATS();
				step();

				currentATSData.bwList.ReadATS();
				step();

				// The image is marked as a station image and shown on the main form before the
				// reset starts; RefreshImageListOnMainForm is called directly while
				// RefreshStatusInfo goes through Invoke.
				currentATSData.typeImage = TypeImage.ats;
				retVal = 0;
				mainForm.userInterface.RefreshImageListOnMainForm();
				mainForm.Invoke(new TimerDelegate(mainForm.userInterface.RefreshStatusInfo));

				// A 20 × 500 ms pause (about 10 s) with a stop check per pass before anything is
				// cleared; stopping here leaves the station untouched, though the catch still
				// drops the image.
				Progress.Bar.Value = 0;
				Progress.Bar.Maximum = 20;
				Progress.State.Text = "Сброс в заводские установки.";
				Progress.Refresh();
				for (int i = 0; i < 20; i++)
				{
					System.Threading.Thread.Sleep(500);
					step();
				}

				// ClearATS acts on the in-memory tables only; nothing reaches the station until
				// the WriteATS calls below, whose order starts with al.
				currentATSData.sl.ClearATS();
				currentATSData.al.ClearATS();
				currentATSData.group.ClearATS();
				currentATSData.directions.ClearATS();
				currentATSData.allSys.ClearATS();
				currentATSData.df.ClearATS();
				currentATSData.ggs.ClearATS();
				currentATSData.staButtons.ClearATS();
				currentATSData.redirect.ClearATS();
				currentATSData.flash.ClearATS();
				currentATSData.globExtNum.ClearATS();
				currentATSData.groupExtNum.ClearATS();
				currentATSData.prgNum.ClearATS();
				currentATSData.timeTable.ClearATS();
				currentATSData.bwList.ClearATS();

				// 35 ticks = 15 table writes + 20 closing pauses.
				Progress.Bar.Value = 0;
				Progress.Bar.Maximum = 35;
				Progress.State.Text = "Запись заводских установок в АТС.";
				Progress.Refresh();

				// Every table is written unconditionally, each with the station mask copied in
				// first; staButtons is stamped with the station version and written without the
				// version comparison WriteToATS makes.
				currentATSData.al.status.mask = currentATSData.status.mask;
				currentATSData.al.WriteATS();
				step();

				currentATSData.sl.status.mask = currentATSData.status.mask;
				currentATSData.sl.WriteATS();
				step();

				currentATSData.group.status.mask = currentATSData.status.mask;
				currentATSData.group.WriteATS();
				step();

				currentATSData.directions.status.mask = currentATSData.status.mask;
				currentATSData.directions.WriteATS();
				step();

				currentATSData.allSys.status.mask = currentATSData.status.mask;
				currentATSData.allSys.WriteATS();
				step();

				currentATSData.df.status.mask = currentATSData.status.mask;
				currentATSData.df.WriteATS();
				step();

				currentATSData.ggs.status.mask = currentATSData.status.mask;
				currentATSData.ggs.WriteATS();
				step();

				currentATSData.staButtons.status.mask = currentATSData.status.mask;
				currentATSData.staButtons.ver = currentATSData.status.prgVer;
				currentATSData.staButtons.WriteATS();
				step();

				currentATSData.redirect.status.mask = currentATSData.status.mask;
				currentATSData.redirect.WriteATS();
				step();

				currentATSData.flash.status.mask = currentATSData.status.mask;
				currentATSData.flash.WriteATS();
				step();

				currentATSData.globExtNum.status.mask = currentATSData.status.mask;
				currentATSData.globExtNum.WriteATS();
				step();

				currentATSData.groupExtNum.status.mask = currentATSData.status.mask;
				currentATSData.groupExtNum.WriteATS();
				step();

				currentATSData.prgNum.status.mask = currentATSData.status.mask;
				currentATSData.prgNum.WriteATS();
				step();

				currentATSData.timeTable.status.mask = currentATSData.status.mask;
				currentATSData.timeTable.WriteATS();
				step();

				currentATSData.bwList.status.mask = currentATSData.status.mask;
				currentATSData.bwList.WriteATS();
				step();

				// Link closed, then 20 × 600 ms with stop checks; a stop here still returns -1 and
				// drops the image even though all writes have already completed.
				ioClass.Close();
				for (int i = 0; i < 20; i++)
				{
					Thread.Sleep(600);
					step();
				}
			}
			catch (Exception e)
			{
				// Any failure or stop drops the image and closes the link before reporting it; -1
				// tells the caller nothing was loaded.
				currentATSData = null;
				ioClass.Close();
				MessageBox.Show(" -- Чтение АТС : " + e.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return -1;
			}
			return retVal;
		}

		/// <summary>
		/// Reads the station into a new image: status, clock reconciliation, atsConfig and
		/// defTimeTable always, then each table selected in tC, checking stopReading between steps.
		/// The image comment is built from the current date and time. Returns 0 on success; on any
		/// error or stop returns -1 with currentATSData null and the dialog left open.
		/// </summary>
		public int CreateATSImage(string comment, TypeImage typeImage, TTableChoice tC)
		{
			int retVal = 0;
			stopReading = false;
			try
			{
				currentATSData = new TATSData();
				currentATSData.status = new TATSData.TStatus();
				currentATSData.Initialize(ioClass, "Конфигурация из АТС " + DateTime.Now.ToString(), tableChoiceForm, options);
				if(stopReading) throw new Exception(USER_READING_ABORT);
				currentATSData.InitializeComm(ioClass, options);
				currentATSData.comment = "Конфигурация из АТС " + DateTime.Now.ToString();

                tableChoiceForm.rwSmoothProgressBar.Maximum = 3;
                currentATSData.status.ReadStatus();
				currentATSData.status.DeshiferATSArr(false);
				currentATSData.fileOfNames = new TFileOfNames(options);
				
				if(stopReading) throw new Exception(USER_READING_ABORT);

				// A one-second timer is attached to the image, seeded with the station's Unix time
				// in timerCount and handled by MyTimerEvent; it is stopped and reseeded below if
				// the station clock gets set.
				currentATSData.timer = new System.Timers.Timer();
				currentATSData.timer.Interval = 1000;
				// The PC's local time is split into DOS-style date and time parts and converted
				// with DosToUnix so it can be compared with status.atsUnixTime.
				time1 DosTime = new time1();
				date1 DosDate = new date1();
				DosDate.da_year = (uint)DateTime.Now.Year;
				DosDate.da_mon = (uint)DateTime.Now.Month;
				DosDate.da_day = (uint)DateTime.Now.Day;
				DosTime.ti_hour = (uint)DateTime.Now.Hour;
				DosTime.ti_min = (uint)DateTime.Now.Minute;
				DosTime.ti_sec = (uint)DateTime.Now.Second;
				currentATSData.timerCount = currentATSData.status.atsUnixTime;
				currentATSData.timer.Elapsed +=new System.Timers.ElapsedEventHandler(currentATSData.MyTimerEvent);
				currentATSData.timer.Start();
				uint dateTime = TTimeFunc.DosToUnix(DosDate, DosTime);
				// Absolute difference in seconds, computed as long so a station time earlier than
				// the PC time cannot wrap the uint values. Example: station 1000, PC 1400 gives
				// dif 400.
				long dif = Math.Abs((long)currentATSData.status.atsUnixTime - (long)dateTime);

				if(stopReading) throw new Exception(USER_READING_ABORT);
				// With forceSetTime the clock is set without asking and a notice window is shown
				// for the 10 s wait; otherwise the user is asked only when the clocks differ by
				// more than 300 s. Example: dif 400 asks, dif 300 does not.
				if (options.forceSetTime)
				{
					ForceSetTimeIndicationForm frm = new ForceSetTimeIndicationForm();
					frm.Show(); frm.Refresh();
					currentATSData.SetTime(true, null);
					Thread.Sleep(10000);
					frm.Hide(); frm.Dispose();
				}
				else
				{
					if (dif > 300)
					{
						// Station time comes from status.beginTT and beginDD with hour, minute and
						// second zero-padded to two digits, shown above the PC time so the user
						// can compare them before agreeing.
						string extDate2 = currentATSData.status.beginTT.ti_hour.ToString("d2") + ":" +
							currentATSData.status.beginTT.ti_min.ToString("d2") + ":" +
							currentATSData.status.beginTT.ti_sec.ToString("d2") + " ; " +
							currentATSData.status.beginDD.da_day.ToString() + "." +
							currentATSData.status.beginDD.da_mon.ToString() + "." +
							currentATSData.status.beginDD.da_year.ToString() + "  -  АТС.\n" +
							DateTime.Now.ToString("HH:mm:ss ; dd.MM.yyyy") + "  -  Компьютер.\n" +
							"Установить время из компьютера?";

						if (DialogResult.OK ==
							MessageBox.Show(" Время в АТС заметно отличается от времени в компьютере. Текущие значения:\n"
							+ extDate2, "Предупреждение.", MessageBoxButtons.OKCancel))
						{
							// After SetTime the dialog title is swapped for a wait notice during
							// the 10 s pause and then restored; SetFormText runs on the dialog's
							// thread through Invoke.
							currentATSData.SetTime(true, null);
							string text = tableChoiceForm.Text;
							StringDelegate sd = new StringDelegate(tableChoiceForm.SetFormText);
							tableChoiceForm.Invoke(sd, new object[] { "Завершение записи времени ... Подождите несколько секунд ..." });
							Thread.Sleep(10000);
							tableChoiceForm.Invoke(sd, new object[] { text });

							// Status is re-read after the clock change and the timer reseeded from
							// the new atsUnixTime, so the image's running clock matches the
							// station.
							currentATSData.status.ReadStatus();
							currentATSData.status.DeshiferATSArr(false);
							currentATSData.timer.Stop();
							currentATSData.timerCount = currentATSData.status.atsUnixTime;
							currentATSData.timer.Start();
						}
					}
				}
				if(stopReading) throw new Exception(USER_READING_ABORT);

				// atsConfig and defTimeTable are read whatever tC says; WriteToFile always stores
				// both in the file header.
				currentATSData.atsConfig.ReadATS();
				++tableChoiceForm.rwSmoothProgressBar.Value;

				currentATSData.defTimeTable.ReadATS();
				
				if(stopReading) throw new Exception(USER_READING_ABORT);
				tableChoiceForm.rwSmoothProgressBar.Value = 0;
				// The bar is resized to the tick count GetTicksQuantity gives for the selected
				// tables.
				tableChoiceForm.rwSmoothProgressBar.Maximum = currentATSData.GetTicksQuantity(tC);
				// Selected tables are read in the same fixed order as WriteToATS, each followed by
				// a stop check; tables not selected keep whatever Initialize gave them.
				if(tC.al)
				{
					currentATSData.al.ReadATS();
					if(stopReading) throw new Exception(USER_READING_ABORT);
				}
				if(tC.sl)
				{
					currentATSData.sl.ReadATS();
					if(stopReading) throw new Exception(USER_READING_ABORT);
				}
				if(tC.group)
				{
					currentATSData.group.ReadATS();
					if(stopReading) throw new Exception(USER_READING_ABORT);
				}
				if(tC.directions)
				{
					currentATSData.directions.ReadATS();
					if(stopReading) throw new Exception(USER_READING_ABORT);
				}
				if(tC.allSys)
				{
					currentATSData.allSys.ReadATS();
					if(stopReading) throw new Exception(USER_READING_ABORT);
				}
				if(tC.df)
				{
					currentATSData.df.ReadATS();
					if(stopReading) throw new Exception(USER_READING_ABORT);
				}
				if(tC.ggs)
				{
					currentATSData.ggs.ReadATS();
					if(stopReading) throw new Exception(USER_READING_ABORT);
				}
				if(tC.staButtons)
				{
					currentATSData.staButtons.ver = currentATSData.status.prgVer;
					currentATSData.staButtons.ReadATS();
					if(stopReading) throw new Exception(USER_READING_ABORT);
				}
				if(tC.redirect)
				{
					currentATSData.redirect.ReadATS();
					if(stopReading) throw new Exception(USER_READING_ABORT);
				}
				if(tC.flash)
				{
					currentATSData.flash.ReadATS();
					if(stopReading) throw new Exception(USER_READING_ABORT);
				}
				if(tC.globalExtNum)
				{
					currentATSData.globExtNum.ReadATS();
					if(stopReading) throw new Exception(USER_READING_ABORT);
				}
				if(tC.groupExtNums)
				{
					currentATSData.groupExtNum.ReadATS();
					if(stopReading) throw new Exception(USER_READING_ABORT);
				}
				if(tC.prgNum)
				{
					currentATSData.prgNum.ReadATS();
					if(stopReading) throw new Exception(USER_READING_ABORT);
				}
				if(tC.timeSettings)
				{
					currentATSData.timeTable.ReadATS();
					if(stopReading) throw new Exception(USER_READING_ABORT);
				}
				if(tC.bwList)
				{
					currentATSData.bwList.ReadATS();
					if(stopReading) throw new Exception(USER_READING_ABORT);
				}
				// Success: the link is closed, the dialog close and image-list refresh are posted
				// with BeginInvoke, and RefreshStatusInfo waits on the main form through Invoke.
				ioClass.Close();
				MessageBox.Show("АТС успешно прочитана.");
				tableChoiceForm.rwSmoothProgressBar.Value = 0;
				tableChoiceForm.BeginInvoke(new SimpleDelegate(tableChoiceForm.Close));
				currentATSData.typeImage = TypeImage.ats;
				retVal = 0;
				mainForm.BeginInvoke(new SimpleDelegate(mainForm.userInterface.RefreshImageListOnMainForm));
				mainForm.Invoke(new TimerDelegate(mainForm.userInterface.RefreshStatusInfo));
			}
				catch(Exception e)
			{
				// Error or stop: the partly read image is dropped and the link closed; the dialog
				// stays open with its bar reset.
				tableChoiceForm.rwSmoothProgressBar.Value = 0;
				currentATSData = null;
				ioClass.Close();
				MessageBox.Show(" -- Чтение АТС : " + e.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return -1;
			}
			return retVal;
		}

		/// <summary>
		/// Saves currentATSData to options.saveFileName. The header holds length-prefixed blocks
		/// for status, atsConfig, defTimeTable and the comment; table records follow as two code
		/// bytes, one length byte and the payload. Every length is stored in a single byte, so a
		/// block of 256 bytes or more makes Convert.ToByte throw, which the catch reports.
		/// </summary>
		public void WriteToFile(TTableChoice tC)
		{
			if (currentATSData == null)
			{
				MessageBox.Show("Не загружено ни одного образа АТС.");
				return;
			}

			// An existing file is moved to a .bak beside it, replacing any older backup; the
			// extension is dropped first, so data.cfg becomes data.bak.
			if (File.Exists(options.saveFileName))
			{
				string BackupPath = Path.Combine(Path.GetDirectoryName(options.saveFileName), Path.GetFileNameWithoutExtension(options.saveFileName));
				BackupPath += ".bak";
				if (File.Exists(BackupPath))
					File.Delete(BackupPath);
				File.Move(options.saveFileName, BackupPath);
			}

			// CreateNew needs the name to be free, which the move above ensures; the stream is
			// opened before the try, so a failure to open is not caught by this method.
			FileStream fS = new FileStream(options.saveFileName, FileMode.CreateNew, FileAccess.ReadWrite, FileShare.None);
			try
			{
				fS.Seek(0, SeekOrigin.Begin);

				// Status block: one count byte, then the statusArr bytes; ReadFile reads byte 0 as
				// the length and the status from offset 1.
				fS.WriteByte(Convert.ToByte(currentATSData.status.statusArr.Count));
				fS.Write((byte[])currentATSData.status.statusArr.ToArray(typeof(byte)), 0, currentATSData.status.statusArr.Count);

				// The last element of atsConfig.atsArr and defTimeTable.atsArr is left out and
				// Length - 1 is stored, so a 20-byte array is saved as length 19 followed by 19
				// bytes.
				fS.WriteByte(Convert.ToByte(currentATSData.atsConfig.atsArr.Length - 1));
				fS.Write(currentATSData.atsConfig.atsArr, 0, currentATSData.atsConfig.atsArr.Length - 1);

				fS.WriteByte(Convert.ToByte(currentATSData.defTimeTable.atsArr.Length - 1));
				fS.Write(currentATSData.defTimeTable.atsArr, 0, currentATSData.defTimeTable.atsArr.Length - 1);

				// The comment is cut to 255 characters so its length fits one byte, and
				// options.saveFileNameComment itself is shortened. Windows-1251 encodes one byte
				// per character, so the stored length equals the byte count written.
				if (options.saveFileNameComment.Length > 255)
				{
					options.saveFileNameComment = options.saveFileNameComment.Remove(255, options.saveFileNameComment.Length - 255);
				}
				byte lenComment = Convert.ToByte(options.saveFileNameComment.Length);
				fS.WriteByte(lenComment);
				Encoding TextEncoding = Encoding.GetEncoding(1251);
				byte[] arr = TextEncoding.GetBytes(options.saveFileNameComment);
				fS.Write(arr, 0, arr.Length);
                // arr is reused as the two-byte record code: the first byte names the table and
                // the second holds a row index or a second fixed code byte. Only tables selected
                // in tC and holding user data get records.
                arr = new byte[2];

                // AL: one record per status.alQuantity row, coded SET_AL_TABLE and row index, with
                // 19 bytes copied from row i of alArr after DeshiferToATS. Example: alQuantity 3
                // gives three records of 2 + 1 + 19 = 22 bytes.
                if ((tC.al) && (currentATSData.al.userStructArr != null))
                {
                    byte[] temp = new byte[19];
                    currentATSData.al.DeshiferToATS();
                    for (byte i = 0; i < currentATSData.status.alQuantity; i++)
                    {
                        arr[0] = TCOMMAND_CONST.SET_AL_TABLE;
                        arr[1] = i;
                        fS.Write(arr, 0, 2);
                        for (int j = 0; j < 19; j++)
                            temp[j] = currentATSData.al.alArr[i, j];
                        fS.WriteByte(Convert.ToByte(temp.Length));
                        fS.Write(temp, 0, temp.Length);
                    }
                }
                // SL: the row count comes from atsConfig.slQuantity, 12 bytes per row.
                if ((tC.sl) && (currentATSData.sl.userStructArr != null))
                {
                    byte[] temp = new byte[12];
                    currentATSData.sl.DeshiferToATS();
                    for (byte i = 0; i < currentATSData.atsConfig.slQuantity; i++)
                    {
                        arr[0] = TCOMMAND_CONST.SET_SL_TABLE;
                        arr[1] = i;
                        fS.Write(arr, 0, 2);
                        for (int j = 0; j < 12; j++)
                            temp[j] = currentATSData.sl.slArr[i, j];
                        fS.WriteByte(Convert.ToByte(temp.Length));
                        fS.Write(temp, 0, temp.Length);
                    }
                }
                // Group: always 10 rows of 32 bytes each.
                if ((tC.group) && (currentATSData.group.userGroupStructArr != null))
                {
                    byte[] temp = new byte[32];
                    currentATSData.group.DeshiferToATS();
                    for (byte i = 0; i < 10; i++)
                    {
                        arr[0] = TCOMMAND_CONST.SET_GROUP_TABLE;
                        arr[1] = i;
                        fS.Write(arr, 0, 2);
                        for (int j = 0; j < 32; j++)
                            temp[j] = currentATSData.group.groupArr[i, j];
                        fS.WriteByte(Convert.ToByte(temp.Length));
                        fS.Write(temp, 0, temp.Length);
                    }
                }
                // Directions: one record per directionsArr entry, each with its own stored length.
                if ((tC.directions) && (currentATSData.directions.userTableArr != null))
                {
                    currentATSData.directions.DeshiferToATS();
                    for (byte i = 0; i < currentATSData.directions.directionsArr.Length; i++)
                    {
                        arr[0] = TCOMMAND_CONST.SET_DIRECTIONS_TABLE;
                        arr[1] = i;
                        fS.Write(arr, 0, 2);
                        fS.WriteByte(Convert.ToByte(currentATSData.directions.directionsArr[i].arr.Length));
                        fS.Write(currentATSData.directions.directionsArr[i].arr,
                            0, currentATSData.directions.directionsArr[i].arr.Length);
                    }
                }
                // allSys is a single record with index 0 holding the whole atsArr after
                // DeshiferToATS.
                if ((tC.allSys) && (currentATSData.allSys.atsArr != null))
                {
                    arr[0] = TCOMMAND_CONST.SET_ALLSYS_TABLE;
                    arr[1] = 0;
                    currentATSData.allSys.DeshiferToATS();
                    fS.Write(arr, 0, 2);
                    fS.WriteByte(Convert.ToByte(currentATSData.allSys.atsArr.Length));
                    fS.Write(currentATSData.allSys.atsArr, 0, currentATSData.allSys.atsArr.Length);
                }
                // For df and ggs, DeshiferToATS(i) fills atsArr for row i and returns the length
                // byte written before it, so it must run before atsArr is written.
                if ((tC.df) && (currentATSData.df.userStructArr != null))
                {
                    for (byte i = 0; i < currentATSData.status.maxDf; i++)
                    {
                        arr[0] = TCOMMAND_CONST.SET_DF_TABLE;
                        arr[1] = i;
                        fS.Write(arr, 0, 2);
                        fS.WriteByte(currentATSData.df.DeshiferToATS(i));
                        fS.Write(currentATSData.df.atsArr, 0, currentATSData.df.atsArr.Length);
                    }
                }
                if ((tC.ggs) && (currentATSData.ggs.userStructArr != null))
                {
                    for (byte i = 0; i < currentATSData.status.maxGGS; i++)
                    {
                        arr[0] = TCOMMAND_CONST.SET_GGS_TABLE;
                        arr[1] = i;
                        fS.Write(arr, 0, 2);
                        fS.WriteByte(currentATSData.ggs.DeshiferToATS(i));
                        fS.Write(currentATSData.ggs.atsArr, 0, currentATSData.ggs.atsArr.Length);
                    }
                }
                // One record per atsArray entry, holding that entry's atsSTAArr.
                if ((tC.staButtons) && (currentATSData.staButtons.userArray != null))
                {
                    currentATSData.staButtons.DeshiferToATS();
                    for (byte i = 0; i < currentATSData.staButtons.atsArray.Length; i++)
                    {
                        arr[0] = TCOMMAND_CONST.SET_STA_BUTTON;
                        arr[1] = i;
                        fS.Write(arr, 0, 2);
                        fS.WriteByte((byte)currentATSData.staButtons.atsArray[i].atsSTAArr.Length);
                        fS.Write(currentATSData.staButtons.atsArray[i].atsSTAArr, 0,
                            currentATSData.staButtons.atsArray[i].atsSTAArr.Length);
                    }
                }
                // redirect, flash, prgNum and bwList are single records keyed by two fixed code
                // bytes instead of a code and an index.
                if ((tC.redirect) && (currentATSData.redirect.userStructArr != null))
                {
                    currentATSData.redirect.DeshiferToATS();
                    arr[0] = TCOMMAND_CONST.SET_REDIRECT_TABLE_1;
                    arr[1] = TCOMMAND_CONST.SET_REDIRECT_TABLE_2;
                    fS.Write(arr, 0, 2);
                    fS.WriteByte((byte)currentATSData.redirect.atsArr.Length);
                    fS.Write(currentATSData.redirect.atsArr, 0, currentATSData.redirect.atsArr.Length);
                }
                if ((tC.flash) && (currentATSData.flash.atsArr != null))
                {
                    arr[0] = TCOMMAND_CONST.SET_FLASH_TABLE_1;
                    arr[1] = TCOMMAND_CONST.SET_FLASH_TABLE_2;
                    fS.Write(arr, 0, 2);
                    fS.WriteByte((byte)currentATSData.flash.atsArr.Length);
                    fS.Write(currentATSData.flash.atsArr, 0, currentATSData.flash.atsArr.Length);
                }
                // Three records, one per part; each DeshiferToATS(n) fills atsArr0, atsArr1 or
                // atsArr2 before its write, and ReadFile decodes them back at user offsets 0, 10
                // and 20.
                if ((tC.globalExtNum) && (currentATSData.globExtNum.userExtNumArr != null))
                {
                    currentATSData.globExtNum.DeshiferToATS(0);
                    currentATSData.globExtNum.DeshiferToATS(1);
                    currentATSData.globExtNum.DeshiferToATS(2);

                    arr[0] = TCOMMAND_CONST.SET_GLOB_EXT_NUM0;
                    arr[1] = 0;
                    fS.Write(arr, 0, 2);
                    fS.WriteByte((byte)currentATSData.globExtNum.atsArr0.Length);
                    fS.Write(currentATSData.globExtNum.atsArr0, 0, currentATSData.globExtNum.atsArr0.Length);
                    arr[0] = TCOMMAND_CONST.SET_GLOB_EXT_NUM1;
                    arr[1] = 0;
                    fS.Write(arr, 0, 2);
                    fS.WriteByte((byte)currentATSData.globExtNum.atsArr1.Length);
                    fS.Write(currentATSData.globExtNum.atsArr1, 0, currentATSData.globExtNum.atsArr1.Length);
                    arr[0] = TCOMMAND_CONST.SET_GLOB_EXT_NUM2;
                    arr[1] = 0;
                    fS.Write(arr, 0, 2);
                    fS.WriteByte((byte)currentATSData.globExtNum.atsArr2.Length);
                    fS.Write(currentATSData.globExtNum.atsArr2, 0, currentATSData.globExtNum.atsArr2.Length);
                }
                // Two records per group: the second byte is i for section 0 and i | 0x20 for
                // section 1 (group 3 gives 3 and 0x23); atsArr is refilled by each DeshiferToATS
                // call before being written.
                if ((tC.groupExtNums) && (currentATSData.groupExtNum.userExtNumArr != null))
                {
                    arr[0] = TCOMMAND_CONST.SET_GROUP_EXT_NUM_TABLE;
                    for (byte i = 0; i < 10; i++)
                    {
                        arr[1] = i;
                        fS.Write(arr, 0, 2);
                        currentATSData.groupExtNum.DeshiferToATS(i, 0);
                        fS.WriteByte((byte)currentATSData.groupExtNum.atsArr.Length);
                        fS.Write(currentATSData.groupExtNum.atsArr, 0, currentATSData.groupExtNum.atsArr.Length);
                        arr[1] = (byte)(i | 0x20);
                        fS.Write(arr, 0, 2);
                        currentATSData.groupExtNum.DeshiferToATS(i, 1);
                        fS.WriteByte((byte)currentATSData.groupExtNum.atsArr.Length);
                        fS.Write(currentATSData.groupExtNum.atsArr, 0, currentATSData.groupExtNum.atsArr.Length);
                    }
                }
                if ((tC.prgNum) && (currentATSData.prgNum.userPrgNumArr != null))
                {
                    arr[0] = TCOMMAND_CONST.SET_PRG_NUM_TABLE1_1;
                    arr[1] = TCOMMAND_CONST.SET_PRG_NUM_TABLE1_2;
                    currentATSData.prgNum.DeshiferToATS();
                    fS.Write(arr, 0, 2);
                    fS.WriteByte((byte)currentATSData.prgNum.atsArr.Length);
                    fS.Write(currentATSData.prgNum.atsArr, 0, currentATSData.prgNum.atsArr.Length);
                }
                // timeTable is a single record with index 0, encoded by DeshiferToATS first.
                if ((tC.timeSettings) && (currentATSData.timeTable.userTimeStruct != null))
                {
                    arr[0] = TCOMMAND_CONST.SET_TIME_TABLE;
                    arr[1] = 0;
                    currentATSData.timeTable.DeshiferToATS();
                    fS.Write(arr, 0, 2);
                    fS.WriteByte((byte)currentATSData.timeTable.atsArr.Length);
                    fS.Write(currentATSData.timeTable.atsArr, 0, currentATSData.timeTable.atsArr.Length);
                }
                if ((tC.bwList) && (currentATSData.bwList.userArr != null))
                {
                    currentATSData.bwList.DeshiferToATS();
                    arr[0] = TCOMMAND_CONST.SET_BW_EXT_NUM1;
                    arr[1] = TCOMMAND_CONST.SET_BW_EXT_NUM2;
                    fS.Write(arr, 0, 2);
                    fS.WriteByte((byte)currentATSData.bwList.atsArr.Length);
                    fS.Write(currentATSData.bwList.atsArr, 0, currentATSData.bwList.atsArr.Length);
                }
				// Success: the stream is closed first and the dialog is then closed directly
				// rather than through Invoke.
				fS.Close();
				MessageBox.Show("Файл записан успешно.");
				tableChoiceForm.Close();
			}
			catch (Exception e)
			{
				// On failure the partial file stays in place and the .bak made above still holds
				// the previous file.
				fS.Close();
				MessageBox.Show("Ошибка при записи в файл: " + e.Message);
			}
		}

		// функция посика таблицы в файле образа АТС
		byte[] ReadTable(FileStream fS, byte code1_, byte code2_, int pos_)
		{
			// Scans records from pos_: on a code match it returns that record's payload, otherwise
			// it skips the payload. Returns null when pos_ is at or past the end, when the scan
			// reaches the end without a match, or when a length byte cannot be read. Each lookup
			// restarts at pos_, so records may appear in any order.
			byte[] arr = new byte[0];
			if(pos_ >= fS.Length)
				return null;
			fS.Seek(pos_, SeekOrigin.Begin);
			do
			{
				int curr = fS.ReadByte();
				int curr2 = fS.ReadByte();
				int currentLen = -1;
				if((code1_ == curr) & (code2_ == curr2))
				{
					currentLen = fS.ReadByte();
					// A matched record whose length byte is 0 or past the end of the stream is
					// reported and treated as not found.
					if(currentLen <= 0)
					{
						MessageBox.Show("Ошибка чтения файла ( ReadByte() return -1, Code1 = " +
							code1_.ToString() + "  Code2 = " + 
							code2_.ToString() + "  ).", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return null;
					}
					arr = new byte[currentLen];
					fS.Read(arr, 0, currentLen);
					return arr;
				}
				else
				{
					currentLen = fS.ReadByte();
					if(currentLen < 0)
					{
						MessageBox.Show("Ошибка чтения файла ( ReadByte() return -1, Code1 = " +
							code1_.ToString() + "  Code2 = " + 
							code2_.ToString() + "  ).", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return null;
					}
					// Skip the payload of a non-matching record. Example: codes at position 40
					// with length 19 advance to 43 + 19 = 62.
					fS.Seek(currentLen, SeekOrigin.Current);
				}
			}
			while(fS.Position < fS.Length);
			return null;
		}

		/// <summary>
		/// Loads options.openFileName into a new image following WriteToFile's layout: header
		/// blocks in order, then each table selected in tC located by ReadTable starting after the
		/// header. A table that is missing only raises a warning. Returns 0 on success and -1 on
		/// error; a missing file shows a message and returns -1, and an error after the image is
		/// created leaves it in currentATSData.
		/// </summary>
		public int ReadFile(TTableChoice tC)
		{
			int retVal = -1;
			int statusLen = 0;
			try
			{
				if (File.Exists(options.openFileName))
				{
					currentATSData = new TATSData();
					currentATSData.status = new TATSData.TStatus();
					currentATSData.Initialize(ioClass, "", tableChoiceForm, options);
					FileStream fS = new FileStream(options.openFileName, FileMode.Open, FileAccess.Read, FileShare.None);
					fS.Seek(0, SeekOrigin.Begin);
					try
					{
						// определение размера массива байт статуса АТС
						statusLen = fS.ReadByte();
						// The status length is byte 0 and the status bytes begin at offset 1.
						fS.Seek(1, SeekOrigin.Begin);
						// считывание массива байт статуса АТС
						// инициализация ArrayList состояния АТС
						currentATSData.status.statusArr = new ArrayList();
						byte[] arr = new byte[statusLen];
						fS.Read(arr, 0, statusLen);
						currentATSData.status.statusArr.AddRange(arr);
						// true selects file decoding, where a station read passes false; the row
						// counts used below (alQuantity, maxDf, maxGGS, DirectionsTableQuantity)
						// and prgVer come from this decoded status.
						currentATSData.status.DeshiferATSArr(true);

						// определение размера массива байт установок АТС
						int len = fS.ReadByte();
						// Read with the stored length, which WriteToFile set to Length - 1 of the
						// saved array.
						currentATSData.atsConfig.atsArr = new byte[len];
						fS.Read(currentATSData.atsConfig.atsArr, 0, len);
						currentATSData.atsConfig.DeshiferATSArr();

						// определение размера массива байт временных таблиц
						int len2 = fS.ReadByte();
						currentATSData.defTimeTable.atsArr = new byte[len2];
						fS.Read(currentATSData.defTimeTable.atsArr, 0, len2);
						currentATSData.defTimeTable.DeshiferATSArr();

						// Comment length byte; 0 means no comment and the image comment becomes
						// empty.
						int len3 = fS.ReadByte();
						byte[] tempArr = new byte[len3];
						if (len3 > 0)
						{
							fS.Read(tempArr, 0, len3);

							Encoding TextEncoding = Encoding.GetEncoding(1251);
							options.saveFileNameComment = TextEncoding.GetString(tempArr, 0, tempArr.Length);
							currentATSData.comment = options.saveFileNameComment;
						}
						else
						{
							currentATSData.comment = "";
						}
						// Offset of the first table record: each header block is one length byte
						// plus its data. Example: status 30, config 40, time table 20, comment 10
						// gives 30+1+40+1+20+1+10+1 = 104.
						int cnt = statusLen + 1 + len + 1 + len2 + 1 + len3 + 1;
                        // AL rows are 256 wide so any stored length fits; each found record fills
                        // row i and a missing one leaves zeros. The decode-or-warn choice after
                        // the loop looks at tempArr as left by the last lookup.
                        if (tC.al)
                        {
                            tempArr = new byte[19];
                            currentATSData.al.alArr = new byte[currentATSData.status.alQuantity, 256];
                            for (byte i = 0; i < currentATSData.status.alQuantity; i++)
                            {
                                tempArr = ReadTable(fS, TCOMMAND_CONST.SET_AL_TABLE, i, cnt);
                                if (tempArr != null)
                                    for (int j = 0; j < tempArr.Length; j++)
                                        currentATSData.al.alArr[i, j] = tempArr[j];
                            }
                            if (tempArr != null)
                                currentATSData.al.DeshiferATSArr();
                            else
                                MessageBox.Show("Таблицы АЛ не найдены.", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                        if (tC.sl)
                        {
                            tempArr = new byte[12];
                            // The SL row count comes from atsConfig.slQuantity, so it relies on
                            // atsConfig having been decoded from the header above.
                            currentATSData.sl.slArr = new byte[currentATSData.atsConfig.slQuantity, 256];
                            for (byte i = 0; i < currentATSData.atsConfig.slQuantity; i++)
                            {
                                tempArr = ReadTable(fS, TCOMMAND_CONST.SET_SL_TABLE, i, cnt);
                                if (tempArr != null)
                                    for (int j = 0; j < tempArr.Length; j++)
                                        currentATSData.sl.slArr[i, j] = tempArr[j];
                            }
                            if (tempArr != null)
                                currentATSData.sl.DeshiferATSArr();
                            else
                                MessageBox.Show("Таблицы СЛ не найдены.", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                        if (tC.group)
                        {
                            // Ten group rows are read; the decision after the loop again uses the
                            // last lookup's result.
                            currentATSData.group.groupArr = new byte[10, 256];
                            for (byte i = 0; i < 10; i++)
                            {
                                tempArr = ReadTable(fS, TCOMMAND_CONST.SET_GROUP_TABLE, i, cnt);
                                if (tempArr != null)
                                    for (int j = 0; j < tempArr.Length; j++)
                                        currentATSData.group.groupArr[i, j] = tempArr[j];
                            }
                            if (tempArr != null)
                                currentATSData.group.DeshiferATSArr();
                            else
                                MessageBox.Show("Групповые установки не найдены.", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                        if (tC.directions)
                        {
                            // One entry per status.DirectionsTableQuantity; decoding runs when the
                            // first entry was found.
                            currentATSData.directions.directionsArr =
                                new WinConf_S.TATSData.TDirections.TTable[currentATSData.status.DirectionsTableQuantity];
                            for (byte i = 0; i < currentATSData.directions.directionsArr.Length; i++)
                            {
                                currentATSData.directions.directionsArr[i].arr =
                                    ReadTable(fS, TCOMMAND_CONST.SET_DIRECTIONS_TABLE, i, cnt);
                            }
                            if (currentATSData.directions.directionsArr[0].arr != null)
                                currentATSData.directions.DeshiferATSArr();
                            else
                                MessageBox.Show("Таблицы наведения не найдены.", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                        if (tC.allSys)
                        {
                            currentATSData.allSys.atsArr =
                                ReadTable(fS, TCOMMAND_CONST.SET_ALLSYS_TABLE, 0, cnt);
                            if (currentATSData.allSys.atsArr != null)
                                currentATSData.allSys.DeshiferATSArr();
                            else
                                MessageBox.Show("Общесистемные установки не найдены",
                                    "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                        if (tC.df)
                        {
                            // df and ggs stop at the first missing row with a warning; rows
                            // already found stay in dfArr or ggsArr, and atsArr being null after
                            // the loop skips decoding.
                            currentATSData.df.dfArr = new byte[currentATSData.status.maxDf, 256];
                            for (byte i = 0; i < currentATSData.status.maxDf; i++)
                            {
                                currentATSData.df.atsArr = ReadTable(fS, TCOMMAND_CONST.SET_DF_TABLE, i, cnt);
                                if (currentATSData.df.atsArr == null)
                                {
                                    MessageBox.Show("Установки домофонов не найдены",
                                        "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    break;
                                }
                                else
                                {
                                    for (int j = 0; j < currentATSData.df.atsArr.Length; j++)
                                        currentATSData.df.dfArr[i, j] = currentATSData.df.atsArr[j];
                                }
                            }
                            if (currentATSData.df.atsArr != null)
                                currentATSData.df.DeshiferATSArr();
                        }
                        if (tC.ggs)
                        {
                            currentATSData.ggs.ggsArr = new byte[currentATSData.status.maxGGS, 256];
                            for (byte i = 0; i < currentATSData.status.maxGGS; i++)
                            {
                                currentATSData.ggs.atsArr = ReadTable(fS, TCOMMAND_CONST.SET_GGS_TABLE, i, cnt);
                                if (currentATSData.ggs.atsArr == null)
                                {
                                    MessageBox.Show("Установки ГГС не найдены",
                                        "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    break;
                                }
                                else
                                {
                                    for (int j = 0; j < currentATSData.ggs.atsArr.Length; j++)
                                        currentATSData.ggs.ggsArr[i, j] = currentATSData.ggs.atsArr[j];
                                }
                            }
                            if (currentATSData.ggs.atsArr != null)
                                currentATSData.ggs.DeshiferATSArr();
                        }
                        if (tC.staButtons)
                        {
                            // Two button records are looked up, and ver is taken from the status
                            // read from this file.
                            currentATSData.staButtons.atsArray =
                                new WinConf_S.TATSData.TSTAButtons.TATSStructArr[2];
                            currentATSData.staButtons.ver = currentATSData.status.prgVer;
                            for (byte i = 0; i < currentATSData.staButtons.atsArray.Length; i++)
                            {
                                currentATSData.staButtons.atsArray[i].atsSTAArr =
                                    ReadTable(fS, TCOMMAND_CONST.SET_STA_BUTTON, i, cnt);
                                if (currentATSData.staButtons.atsArray[i].atsSTAArr == null)
                                {
                                    MessageBox.Show("Установки клавиш СТА не найдены",
                                        "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    break;
                                }
                            }
                            if (currentATSData.staButtons.atsArray[0].atsSTAArr != null)
                                currentATSData.staButtons.DeshiferATSArr();
                        }
                        if (tC.redirect)
                        {
                            // userStructArr is sized from atsConfig.allALList.Count before the
                            // redirect table is decoded.
                            currentATSData.redirect.userStructArr =
                                new TATSData.TRedirect.TUserStruct[currentATSData.atsConfig.allALList.Count];
                            currentATSData.redirect.atsArr =
                                ReadTable(fS, TCOMMAND_CONST.SET_REDIRECT_TABLE_1,
                                TCOMMAND_CONST.SET_REDIRECT_TABLE_2, cnt);
                            if (currentATSData.redirect.atsArr == null)
                            {
                                MessageBox.Show("Таблица переадресаций не найдена.",
                                    "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                            else
                            {
                                currentATSData.redirect.DeshiferATSArr();
                            }
                        }
                        // The flash table is loaded as raw bytes; no decoding step is called for
                        // it here.
                        if (tC.flash)
                        {
                            currentATSData.flash.atsArr =
                                ReadTable(fS, TCOMMAND_CONST.SET_FLASH_TABLE_1, TCOMMAND_CONST.SET_FLASH_TABLE_2, cnt);
                            if (currentATSData.flash.atsArr == null)
                            {
                                MessageBox.Show("Таблица флешей не найдена.",
                                    "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                        }
                        if (tC.globalExtNum)
                        {
                            currentATSData.globExtNum.atsArr0 =
                                ReadTable(fS, TCOMMAND_CONST.SET_GLOB_EXT_NUM0, 0, cnt);
                            currentATSData.globExtNum.atsArr1 =
                                ReadTable(fS, TCOMMAND_CONST.SET_GLOB_EXT_NUM1, 0, cnt);
                            currentATSData.globExtNum.atsArr2 =
                                ReadTable(fS, TCOMMAND_CONST.SET_GLOB_EXT_NUM2, 0, cnt);
                            // All three parts must be present; the single & evaluates every
                            // comparison, and the parts decode into a 30-entry array at offsets 0,
                            // 10 and 20.
                            if ((currentATSData.globExtNum.atsArr0 != null)
                                & (currentATSData.globExtNum.atsArr1 != null)
                                & (currentATSData.globExtNum.atsArr2 != null))
                            {
                                currentATSData.globExtNum.userExtNumArr = new string[30];
                                currentATSData.globExtNum.DeshiferToUser(
                                    currentATSData.globExtNum.atsArr0, 0);
                                currentATSData.globExtNum.DeshiferToUser(
                                    currentATSData.globExtNum.atsArr1, 10);
                                currentATSData.globExtNum.DeshiferToUser(
                                    currentATSData.globExtNum.atsArr2, 20);
                            }
                            else
                            {
                                MessageBox.Show("Таблица общей записной книжки не найдена.",
                                    "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                        }
                        if (tC.groupExtNums)
                        {
                            // Ten groups with two sections each, looked up with second byte i and
                            // i | 0x20 as WriteToFile writes them; decoding depends only on group
                            // 0 section 0 being found.
                            currentATSData.groupExtNum.userStructArr =
                                new TATSData.TGroupExtNum.TGroupExtNums[10];
                            for (byte i = 0; i < 10; i++)
                            {
                                currentATSData.groupExtNum.userStructArr[i].Sect0 =
                                    ReadTable(fS, TCOMMAND_CONST.SET_GROUP_EXT_NUM_TABLE, i, cnt);
                                currentATSData.groupExtNum.userStructArr[i].Sect1 =
                                    ReadTable(fS, TCOMMAND_CONST.SET_GROUP_EXT_NUM_TABLE, (byte)(i | 0x20), cnt);
                            }
                            if (currentATSData.groupExtNum.userStructArr[0].Sect0 != null)
                            {
                                currentATSData.groupExtNum.DeshiferATSArr();
                            }
                            else
                            {
                                MessageBox.Show("Таблицы групповых записных книжек не найдены.",
                                    "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                        }
                        if (tC.prgNum)
                        {
                            currentATSData.prgNum.atsArr =
                                ReadTable(fS, TCOMMAND_CONST.SET_PRG_NUM_TABLE1_1, TCOMMAND_CONST.SET_PRG_NUM_TABLE1_2, cnt);
                            if (currentATSData.prgNum.atsArr == null)
                            {
                                MessageBox.Show("Таблица программных номеров не найдена.",
                                    "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                            else
                            {
                                // prgNum and bwList decoders are given the length of the record
                                // found in the file.
                                currentATSData.prgNum.DeshiferATSArr(currentATSData.prgNum.atsArr.Length);
                            }
                        }
                        if (tC.timeSettings)
                        {
                            currentATSData.timeTable.atsArr =
                                ReadTable(fS, TCOMMAND_CONST.SET_TIME_TABLE, 0, cnt);
                            if (currentATSData.timeTable.atsArr == null)
                            {
                                MessageBox.Show("Таблица временных установок не найдена.",
                                    "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                            else
                            {
                                currentATSData.timeTable.DeshiferATSArr();
                            }
                        }
                        if (tC.bwList)
                        {
                            // bwList.userArr is given 60 entries before the table is decoded into
                            // it.
                            currentATSData.bwList.userArr = new string[60];
                            currentATSData.bwList.atsArr =
                                ReadTable(fS, TCOMMAND_CONST.SET_BW_EXT_NUM1, TCOMMAND_CONST.SET_BW_EXT_NUM2, cnt);

                            if (currentATSData.bwList.atsArr == null)
                            {
                                MessageBox.Show("Таблица черно-белых книжек не найдена.",
                                    "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                            else
                            {
                                currentATSData.bwList.DeshiferATSArr(currentATSData.bwList.atsArr.Length);
                            }
                        }
						// Success: the image is marked as loaded from a file, the main form
						// refreshed by direct calls, the stream closed and the dialog closed.
						currentATSData.typeImage = TypeImage.file;
						mainForm.userInterface.RefreshStatusInfo();
						mainForm.userInterface.RefreshImageListOnMainForm();
						retVal = 0;
						fS.Close();
						MessageBox.Show("Файл прочитан успешно.");
						tableChoiceForm.Close();
						return retVal;
					}
						catch(Exception e)
					{
						// Errors after the stream is open close it and return -1 without touching
						// ioClass.
						MessageBox.Show("Ошибка при чтении файла( " + e.Message + " ).");
						fS.Close();
						return -1;
					}
				}
				else
				{
					MessageBox.Show("Файл не существует.");
				}
			}
				catch(Exception e)
			{
				// Errors raised before the inner try, such as Initialize or opening the stream,
				// land here and return -1.
				MessageBox.Show("Ошибка при открытии файла( " + e.Message + " ).");
				return -1;
			}
			return retVal;
		}
	}
}
