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
		}

		/// <summary>A config so that TOptions shows no first-start message.</summary>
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
				forms = new Form[Application.OpenForms.Count];
				((System.Collections.ICollection)Application.OpenForms).CopyTo(forms, 0);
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
				f.BeginInvoke(new MethodInvoker(delegate { f.DialogResult = answer; }));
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
				Assert.True(sw.ElapsedMilliseconds < timeoutMs, "timeout");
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
			Directory.SetCurrentDirectory(oldDir);
			try { Directory.Delete(dir, true); } catch (Exception) { }
		}
	}

	/// <summary>
	/// A socat pair: the program's end is Port; the exchange stand-in serves the other end on a thread.
	/// </summary>
	public class ExchangeTestBase : TestBase
	{
		protected string Port;
		protected ATS.TATSStandIn Exchange;
		private Process socat;

		public ExchangeTestBase()
		{
			Port = Path.Combine(dir, "pc");
			string atsEnd = Path.Combine(dir, "ats");
			socat = Process.Start(new ProcessStartInfo("socat",
				"pty,raw,echo=0,link=" + Port + " pty,raw,echo=0,link=" + atsEnd) { UseShellExecute = false });
			PumpUntil(() => File.Exists(Port) && File.Exists(atsEnd), 5000);
			Exchange = new ATS.TATSStandIn(atsEnd);
			Thread t = new Thread(() => { try { Exchange.Run(); } catch (Exception) { } });
			t.IsBackground = true;
			t.Start();
		}

		/// <summary>The main window as the program makes it, its port pointed at the stand-in.</summary>
		protected MainForm NewMainForm()
		{
			WriteConfig("Comm=COM1", "CommSpeed=19200", "ForcedSerial=False", "AUTOSTART=NO",
				"Files=" + dir + "/ATSFiles/", "ForceSetTime=False", "TypeSTA240=5", "TypeSTA242=5");
			MainForm mainForm = new MainForm();
			mainForm.atsList.options.nComm = Port;
			mainForm.Show();
			return mainForm;
		}

		public override void Dispose()
		{
			try { socat.Kill(); } catch (Exception) { }
			base.Dispose();
		}
	}
}
