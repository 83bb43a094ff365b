using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using PiconCreator.Data;
using Xunit;

// One display and one message loop: the forms of two tests must not run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PiconCreator.Tests
{
	/// <summary>
	/// Drives MainForm under Xvfb as its user would: shows it, runs its handlers and the workers
	/// that they start, and answers each dialog with its default button, first typing FileAnswer
	/// into a file dialog.
	/// </summary>
	sealed class FormDriver : IDisposable
	{
		private const BindingFlags members = BindingFlags.NonPublic | BindingFlags.Instance;

		public readonly MainForm Form;
		public readonly List<string> Captions = new List<string>();
		public string FileAnswer;
		private readonly System.Windows.Forms.Timer answerer = new System.Windows.Forms.Timer { Interval = 50 };
		// The dialogs being answered, from when they were first seen; a file dialog's form is
		// shown again by its next use.
		private readonly Dictionary<Form, DateTime> answering = new Dictionary<Form, DateTime>();

		public FormDriver()
		{
			Settings["LogoWidth"] = 100m;
			Settings["LogoHeight"] = 60m;
			Form = new MainForm();
			Form.Show();
			answerer.Tick += answerDialogs;
			answerer.Start();
		}

		public static ApplicationSettingsBase Settings
		{
			get { return (ApplicationSettingsBase)typeof(MainForm).Assembly.GetType("PiconCreator.Properties.Settings").GetProperty("Default").GetValue(null); }
		}

		public T Get<T>(string field)
		{
			return (T)typeof(MainForm).GetField(field, members).GetValue(Form);
		}

		public void Set(string field, object value)
		{
			typeof(MainForm).GetField(field, members).SetValue(Form, value);
		}

		public void Call(string method, params object[] args)
		{
			try
			{
				typeof(MainForm).GetMethod(method, members).Invoke(Form, args);
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
		}

		public void Click(string handler)
		{
			Call(handler, Form, EventArgs.Empty);
		}

		/// <summary>
		/// Runs a worker as its handler starts it, while the form handles what it invokes.
		/// </summary>
		public void RunWorker(string method, params object[] args)
		{
			Exception error = null;
			var thread = new Thread(() =>
			{
				try
				{
					Call(method, args);
				}
				catch (Exception e)
				{
					error = e;
				}
			});
			thread.Start();
			PumpUntil(() => !thread.IsAlive);
			if (error != null)
			{
				ExceptionDispatchInfo.Capture(error).Throw();
			}
		}

		public void PumpUntil(Func<bool> done, double seconds = 30)
		{
			var deadline = DateTime.Now.AddSeconds(seconds);
			while (!done())
			{
				if (DateTime.Now > deadline)
				{
					throw new TimeoutException();
				}
				Application.DoEvents();
				Thread.Sleep(10);
			}
			Application.DoEvents();
		}

		/// <summary>
		/// Lets the status bar's 3 second reset after a save or removal run before the form goes.
		/// </summary>
		public void WaitForStatusReset()
		{
			var end = DateTime.Now.AddSeconds(3.5);
			PumpUntil(() => DateTime.Now > end);
		}

		public void LoadLameDb(string path)
		{
			Set("lameDbPath", path);
			Get<TextBox>("LameDbText").Text = path;
			RunWorker("parseLameDb");
		}

		public void LoadPicons(string folder)
		{
			Set("piconDir", folder);
			Get<TextBox>("PiconDirText").Text = folder;
			RunWorker("loadPicons");
		}

		public DataGridView Grid
		{
			get { return Get<DataGridView>("ServicesGrid"); }
		}

		public List<ServiceItem> Rows
		{
			get { return Grid.Rows.Cast<DataGridViewRow>().Select(row => (ServiceItem)row.DataBoundItem).ToList(); }
		}

		public Image Preview
		{
			get { return Get<PictureBox>("LogoPreview").Image; }
		}

		private void answerDialogs(object sender, EventArgs e)
		{
			List<Form> dialogs;
			lock (answering)
			{
				foreach (var form in Application.OpenForms.Cast<Form>().Where(form => form != Form && !answering.ContainsKey(form)))
				{
					answering[form] = DateTime.Now;
				}
				// A file dialog that closes while it still draws the thumbnails of its folder hangs
				// under Mono, so each dialog is given a moment first.
				dialogs = answering.Where(pair => DateTime.Now - pair.Value > TimeSpan.FromSeconds(0.5)).Select(pair => pair.Key).ToList();
				foreach (var dialog in dialogs)
				{
					// Being answered.
					answering[dialog] = DateTime.MaxValue;
				}
			}
			foreach (var dialog in dialogs)
			{
				var fileName = dialog.Controls.OfType<ComboBox>().FirstOrDefault(box => box.DropDownStyle == ComboBoxStyle.DropDown);
				if (fileName == null)
				{
					Captions.Add(dialog.Text);
				}
				MethodInvoker answer = () =>
				{
					if (fileName != null)
					{
						fileName.Text = FileAnswer;
					}
					dialog.AcceptButton.PerformClick();
					lock (answering)
					{
						answering.Remove(dialog);
					}
				};
				// A message box of a worker runs on that worker's thread.
				if (dialog.InvokeRequired)
				{
					dialog.BeginInvoke(answer);
				}
				else
				{
					answer();
				}
			}
		}

		public void Dispose()
		{
			// The form subscribes to the index's static events and the program never has a second
			// form: the tests' next forms must not call this one.
			foreach (var name in new[] { "OnMessage", "OnFoundLogo" })
			{
				var handler = typeof(LogosIndex).GetEvent(name);
				handler.RemoveEventHandler(null, Delegate.CreateDelegate(handler.EventHandlerType, Form, "LogosIndex_" + name));
			}
			answerer.Dispose();
			Form.Close();
			Form.Dispose();
			Application.DoEvents();
		}
	}

	static class Samples
	{
		/// <summary>
		/// A version 4 lamedb: two transponders, a TV, a radio and a data service, and a service
		/// on a transponder that is not listed.
		/// </summary>
		public const string LameDb = "eDVB services /4/\ntransponders\n"
			+ "00c00000:0437:0001\n\ts 11953000:27500000:0:3:192:2:0\n/\n"
			+ "00820000:0001:0002\n\ts 12015000:27500000:1:3:130:2:0\n/\n"
			+ "end\nservices\n"
			+ "6d66:00c00000:0437:0001:1:0\nZeta TV\np:Acme,c:000001\n"
			+ "0011:00820000:0001:0002:2:0\nAlpha Radio\np:Zulu\n"
			+ "0012:00c00000:0437:0001:12:0\nData Channel\np:Acme\n"
			+ "0013:00c00000:0999:0001:1:0\nLost TV\np:Acme\n"
			+ "end\nHave a lot of bugs!\n";

		public const string ZetaReference = "1_0_1_6D66_437_1_C00000_0_0_0";
		public const string AlphaReference = "1_0_2_11_1_2_820000_0_0_0";
		public const string DataReference = "1_0_C_12_437_1_C00000_0_0_0";

		public static string Folder()
		{
			var folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			return folder;
		}

		public static string WriteLameDb(string text = LameDb)
		{
			var path = Path.Combine(Folder(), "lamedb");
			File.WriteAllText(path, text);
			return path;
		}

		public static string Image(string path, int width, int height, Color color)
		{
			using (var image = new Bitmap(width, height))
			{
				using (var graphics = Graphics.FromImage(image))
				{
					graphics.Clear(color);
				}
				image.Save(path, ImageFormat.Png);
			}
			return path;
		}

		/// <summary>
		/// The width of the image's opaque part, in the middle row.
		/// </summary>
		public static int OpaqueWidth(Image image)
		{
			var bitmap = new Bitmap(image);
			return Enumerable.Range(0, bitmap.Width).Count(x => bitmap.GetPixel(x, bitmap.Height / 2).A > 0);
		}

		public static Color Pixel(Image image, int x, int y)
		{
			return new Bitmap(image).GetPixel(x, y);
		}
	}
}
