using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace route.Tests
{
	/// <summary>
	/// Answers the modal dialogs that a call opens, from a WinForms Timer on the same thread.
	/// </summary>
	internal static class Dialogs
	{
		internal static readonly Action<Form> Yes = f => f.DialogResult = DialogResult.Yes;

		/// <summary>
		/// Runs start. The n-th modal dialog that opens meanwhile gets the n-th step and is then
		/// closed; a step's failure is thrown once start returns. Returns what each said: a message box's text, a form's caption.
		/// </summary>
		internal static List<string> Run(Action start, params Action<Form>[] steps)
		{
			List<string> seen = new List<string>();
			HashSet<Form> done = new HashSet<Form>();
			Exception failed = null;
			Timer timer = new Timer { Interval = 20 };
			timer.Tick += (s, e) =>
			{
				foreach (Form f in new ArrayList(Application.OpenForms))
				{
					if (!f.Modal || !f.Visible || !done.Add(f)) continue;
					FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
					seen.Add(text != null ? (string)text.GetValue(f) : f.Text);
					Action<Form> step = seen.Count <= steps.Length ? steps[seen.Count - 1] : null;
					// Run outside the tick, so that the timer still ticks in a dialog the step opens.
					f.BeginInvoke(new Action(() =>
					{
						try { if (step != null) step(f); }
						catch (Exception ex) { failed = failed ?? ex; }
						if (f.DialogResult == DialogResult.None) f.DialogResult = DialogResult.OK;
					}));
				}
			};
			timer.Start();
			try { start(); }
			finally { timer.Dispose(); }
			if (failed != null) throw new Exception("a dialog step failed", failed);
			return seen;
		}

		/// <summary>Calls a form's private event handler, as its control would.</summary>
		internal static void Raise(object form, string handler, EventArgs e)
		{
			form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, e });
		}
	}

	/// <summary>
	/// Each test runs in its own temporary working folder, with config/, temp/ and
	/// template/pickup/, as the program's working folder has.
	/// </summary>
	public abstract class WorkFolder : IDisposable
	{
		protected readonly string dir;
		private readonly string old;

		protected WorkFolder()
		{
			old = Environment.CurrentDirectory;
			dir = Path.Combine(Path.GetTempPath(), "route-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Path.Combine(dir, "config"));
			Directory.CreateDirectory(Path.Combine(dir, "temp"));
			Directory.CreateDirectory(Path.Combine(dir, "template", "pickup"));
			Environment.CurrentDirectory = dir;
		}

		protected string Write(string file, params string[] lines)
		{
			string path = Path.Combine(dir, file);
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			File.WriteAllLines(path, lines);
			return path;
		}

		protected static T Open<T>() where T : Form
		{
			foreach (Form f in Application.OpenForms)
				if (f.GetType() == typeof(T)) return (T)f;
			return null;
		}

		public virtual void Dispose()
		{
			foreach (Form f in new ArrayList(Application.OpenForms)) f.Dispose();
			Environment.CurrentDirectory = old;
			Directory.Delete(dir, true);
		}
	}
}
