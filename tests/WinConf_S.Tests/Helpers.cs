using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WinConf_S.Tests
{
	/// <summary>
	/// Each test works in its own temporary current folder (TOptions keeps cfg/ there);
	/// message boxes are answered by a watcher thread and their texts kept.
	/// </summary>
	public class TestBase : IDisposable
	{
		public static readonly List<string> Messages = new List<string>();
		public static DialogResult Answer = DialogResult.OK;
		private static System.Threading.Timer watcher;
		private readonly System.Windows.Forms.Timer dialogTimer = new System.Windows.Forms.Timer();
		private readonly List<KeyValuePair<Type, Action<Form>>> onShown = new List<KeyValuePair<Type, Action<Form>>>();
		private readonly HashSet<Form> handled = new HashSet<Form>();
		private readonly Stopwatch testTime = Stopwatch.StartNew();
		protected readonly string dir;
		private readonly string oldDir;

		public TestBase()
		{
			oldDir = Directory.GetCurrentDirectory();
			dir = Path.Combine(Path.GetTempPath(), "winconf_" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			Directory.SetCurrentDirectory(dir);
			lock (Messages) Messages.Clear();
			Answer = DialogResult.OK;
			if (watcher == null)
				watcher = new System.Threading.Timer(AnswerMessageBoxes, null, 100, 100);
			dialogTimer.Interval = 100;
			dialogTimer.Tick += DialogTimerTick;
			dialogTimer.Start();
		}

		/// <summary>Runs the action once on the next shown form of type T (a modal dialog included).</summary>
		protected void OnShown<T>(Action<T> action) where T : Form
		{
			onShown.Add(new KeyValuePair<Type, Action<Form>>(typeof(T), f => action((T)f)));
		}

		private void DialogTimerTick(object sender, EventArgs e)
		{
			Form[] open = OpenForms();
			if (Array.Exists(open, f => f != null && f.GetType().Name == "MessageBoxForm"))
				return;		// the dialog is still busy with a message
			foreach (Form f in open)
			{
				if (f == null || !f.Visible || handled.Contains(f)) continue;
				int i = onShown.FindIndex(p => p.Key.IsInstanceOfType(f));
				if (i < 0) continue;
				Action<Form> action = onShown[i].Value;
				onShown.RemoveAt(i);
				handled.Add(f);
				f.VisibleChanged += (s, a) => handled.Remove(f);
				try { action(f); }
				catch (Exception ex) { lock (Messages) Messages.Add("test action failed: " + ex); }
			}
			if (testTime.ElapsedMilliseconds > 120000)		// a test that hangs in a dialog ends
				foreach (Form f in OpenForms())
					if (f.Modal) f.Close();
		}

		private static Form[] OpenForms()
		{
			Form[] forms = new Form[Application.OpenForms.Count];
			((System.Collections.ICollection)Application.OpenForms).CopyTo(forms, 0);
			return forms;
		}

		/// <summary>A whole config, as TOptions writes it, so that it shows no first-start message.</summary>
		protected void WriteFullConfig(string autoStart = "NO")
		{
			WriteConfig("Comm=COM1", "CommSpeed=19200", "ForcedSerial=False", "AUTOSTART=" + autoStart,
				"Files=" + dir + "/ATSFiles/", "ForceSetTime=False", "TypeSTA240=5", "TypeSTA242=5");
		}

		protected void WriteConfig(params string[] lines)
		{
			Directory.CreateDirectory(Path.Combine(dir, "cfg"));
			File.WriteAllLines(Path.Combine(dir, "cfg", "WinConf500.cfg"), lines);
		}

		private static void AnswerMessageBoxes(object state)
		{
			Form[] forms;
			try
			{
				forms = OpenForms();
			}
			catch (Exception) { return; }
			foreach (Form f in forms)
			{
				if (f == null || f.GetType().Name != "MessageBoxForm" || !f.IsHandleCreated || f.Tag as string == "answered")
					continue;
				f.Tag = "answered";
				FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
				lock (Messages) Messages.Add((string)text.GetValue(f));
				DialogResult answer = Answer;
				try { f.BeginInvoke(new MethodInvoker(delegate { f.DialogResult = answer; })); }
				catch (InvalidOperationException) { }	// closed meanwhile
			}
		}

		public static bool MessageShown(string part)
		{
			lock (Messages) return Messages.Exists(m => m.Contains(part));
		}

		/// <summary>Pumps this thread's messages until the condition holds.</summary>
		public static void PumpUntil(Func<bool> condition, int timeoutMs = 60000)
		{
			Stopwatch sw = Stopwatch.StartNew();
			while (!condition())
			{
				Assert.True(sw.ElapsedMilliseconds < timeoutMs, "timeout; messages: " + string.Join(" | ", Messages));
				Application.DoEvents();
				Thread.Sleep(20);
			}
		}

		/// <summary>A private control of a form, as its designer code names it.</summary>
		public static T Control<T>(Form form, string name)
		{
			return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(form);
		}

		public static void Click(Form form, string buttonName)
		{
			Control<Button>(form, buttonName).PerformClick();
		}

		public virtual void Dispose()
		{
			dialogTimer.Dispose();
			Directory.SetCurrentDirectory(oldDir);
			try { Directory.Delete(dir, true); } catch (Exception) { }
		}
	}

	/// <summary>
	/// A socat pair: the program's end is Port; the exchange stand-in serves the other end on a thread.
	/// </summary>
	public class ExchangeTestBase : TestBase
	{
		protected string Port, AtsEnd;
		protected ATS.TATSStandIn Exchange;
		private Process socat;

		public ExchangeTestBase() : this(true)
		{
		}

		/// <param name="withExchange">false: nothing answers on the line</param>
		protected ExchangeTestBase(bool withExchange)
		{
			Port = Path.Combine(dir, "pc");
			string atsEnd = Path.Combine(dir, "ats");
			socat = Process.Start(new ProcessStartInfo("socat",
				"pty,raw,echo=0,link=" + Port + " pty,raw,echo=0,link=" + atsEnd) { UseShellExecute = false });
			PumpUntil(() => File.Exists(Port) && File.Exists(atsEnd), 5000);
			AtsEnd = atsEnd;
			if (!withExchange) return;
			Exchange = new ATS.TATSStandIn(atsEnd);
			Thread t = new Thread(() => { try { Exchange.Run(); } catch (Exception) { } });
			t.IsBackground = true;
			t.Start();
		}

		/// <summary>The main window as the program makes it, its port pointed at the stand-in.</summary>
		protected MainForm NewMainForm()
		{
			WriteFullConfig();
			MainForm mainForm = new MainForm();
			mainForm.atsList.options.nComm = Port;
			mainForm.Show();
			return mainForm;
		}

		/// <summary>The main window's table dialog in the given mode, OK pressed once it shows.</summary>
		protected void RunTableChoice(MainForm mainForm, string mode)
		{
			OnShown<TTableChoiceForm>(f => Click(f, "okButton"));
			mainForm.ShowTableChoiceForm(mode);
		}

		/// <summary>Reads the exchange as the main window's "Чтение АТС" does.</summary>
		protected TATSData ReadExchange(MainForm mainForm)
		{
			mainForm.atsList.currentATSData = null;
			RunTableChoice(mainForm, "Чтение АТС");
			Assert.NotNull(mainForm.atsList.currentATSData);
			return mainForm.atsList.currentATSData;
		}

		public override void Dispose()
		{
			try { socat.Kill(); } catch (Exception) { }
			base.Dispose();
		}
	}
}
