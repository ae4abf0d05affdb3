using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The tests share static state (TestsType.Current, SaveDataType.Current, MainForm's statics): one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	/// <summary>
	/// Runs Windows Forms code on an STA thread and answers the modal windows it opens (nobody clicks under Xvfb).
	/// </summary>
	public static class Ui
	{
		static readonly System.Collections.Concurrent.BlockingCollection<Action> Bodies = new System.Collections.Concurrent.BlockingCollection<Action>();
		static Thread _uiThread;

		/// <summary>
		/// Runs body on the tests' one STA thread and rethrows what it throws. Mono's Windows Forms marshals to the
		/// first thread that made a control, so all tests' UI runs on that same thread.
		/// </summary>
		public static void Run(Action body)
		{
			if (_uiThread == null)
			{
				_uiThread = new Thread(() => { foreach (var b in Bodies.GetConsumingEnumerable()) b(); }) { IsBackground = true };
				_uiThread.SetApartmentState(ApartmentState.STA);
				_uiThread.Start();
			}
			Exception error = null;
			using (var done = new ManualResetEventSlim())
			{
				Bodies.Add(() => { try { body(); } catch (Exception e) { error = e; } finally { done.Set(); } });
				done.Wait();
			}
			if (error != null)
			{
				throw new Exception("UI thread: " + error.Message, error);
			}
		}

		/// <summary>
		/// From now on, closes each modal window that opens (a message box or a dialog; which picks them) with result,
		/// and records "title: message" of each. Dispose the timer to stop.
		/// </summary>
		public static System.Windows.Forms.Timer Answer(DialogResult result, List<string> seen, Func<Form, bool> which = null)
		{
			var timer = new System.Windows.Forms.Timer { Interval = 100 };
			timer.Tick += (s, e) =>
			{
				foreach (var form in Application.OpenForms.Cast<Form>().ToList())
				{
					if (form.Modal && form.DialogResult == DialogResult.None && (which == null || which(form)))
					{
						seen.Add(form.Text + ": " + MessageText(form));
						form.DialogResult = result;
					}
				}
			};
			timer.Start();
			return timer;
		}

		/// <summary>The text of a Mono message box, or "" for another form.</summary>
		public static string MessageText(Form form)
		{
			var field = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
			return field == null ? "" : (string)field.GetValue(form);
		}

		/// <summary>The control of this name in parent.</summary>
		public static T Find<T>(Control parent, string name) where T : Control
		{
			return (T)parent.Controls.Find(name, true).Single();
		}

		/// <summary>Pumps messages until done() or the timeout; returns done().</summary>
		public static bool WaitFor(Func<bool> done, int milliseconds = 15000)
		{
			var end = DateTime.Now.AddMilliseconds(milliseconds);
			while (!done() && DateTime.Now < end)
			{
				Application.DoEvents();
				Thread.Sleep(10);
			}
			return done();
		}
	}
}
