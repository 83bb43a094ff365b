/*
 * Runs MainForm's Lyngsat features against LogoSite.Program on a loopback port, with three logos
 * named Alpha One, alpha Two and Beta. This lets the tests check indexing, search, the icon cache
 * and a click on a thumbnail. The helpers start a worker through its handler, then pump the form's
 * message loop until the thread field shows that the worker has ended.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using PiconCreator.Data;
using Xunit;

namespace PiconCreator.Tests
{
	/// <summary>
	/// Each test has an application data folder of its own, so an index starts empty, and the
	/// logo site's stand-in on a free port with three logos.
	/// </summary>
	public class LyngsatTests
	{
		private readonly string appData = Samples.Folder();
		private readonly string logos = Samples.Folder();

		public LyngsatTests()
		{
			// LogosIndex takes its folder from ApplicationData, which on Linux follows
			// XDG_CONFIG_HOME, so index.txt and the cache go under appData.
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", appData);
			Samples.Image(Path.Combine(logos, "Alpha_One.png"), 200, 120, Color.Red);
			Samples.Image(Path.Combine(logos, "alpha_Two.png"), 200, 120, Color.Green);
			Samples.Image(Path.Combine(logos, "Beta.png"), 200, 120, Color.Blue);
			var port = freePort();
			// Runs in the background, because the site's loop never returns.
			new Thread(() => LogoSite.Program.Main(new[] { port.ToString(), logos })) { IsBackground = true }.Start();
			FormDriver.Settings["LyngsatUrl"] = "http://127.0.0.1:" + port + "/";
			using (var client = new WebClient())
			{
				// Polls the home page every 100 ms until the site's listener is up. The filter
				// lets the 51st failure throw.
				for (var tries = 0; ; tries++)
				{
					try
					{
						client.DownloadString((string)FormDriver.Settings["LyngsatUrl"]);
						break;
					}
					catch (WebException) when (tries < 50)
					{
						Thread.Sleep(100);
					}
				}
			}
		}

		private static int freePort()
		{
			// Port 0 lets the system pick a free port, which is released again so the site can
			// take it.
			var listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			var port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			return port;
		}

		private static string label(FormDriver driver)
		{
			return driver.Get<Label>("LyngsatIndexNumberLabel").Text;
		}

		private static void index(FormDriver driver)
		{
			driver.Click("LyngsatIndexButton_Click");
			// Pumping lets the driver answer the Confirm dialog while the thread runs.
			driver.PumpUntil(() => !driver.Get<Thread>("indexingThread").IsAlive);
		}

		private static PictureBox[] search(FormDriver driver, string query)
		{
			driver.Get<TextBox>("LyngsatQueryText").Text = query;
			driver.Call("LyngsatQueryText_KeyDown", driver.Form, new KeyEventArgs(Keys.Return));
			driver.PumpUntil(() => !driver.Get<Thread>("searchingThread").IsAlive);
			return driver.Get<FlowLayoutPanel>("LyngsatPanel").Controls.Cast<PictureBox>().ToArray();
		}

		[Fact]
		public void Start_shows_the_counts_of_the_index_on_disk()
		{
			using (var driver = new FormDriver())
			{
				Assert.Equal("Logos -> Indexed: 0, Cached: 0", label(driver));
			}
		}

		[Fact]
		public void Reindex_reads_the_site_and_clears_the_cache()
		{
			using (var driver = new FormDriver())
			{
				index(driver);
				Assert.Equal(new[] { "Confirm" }, driver.Captions);
				// The home page links list/a.html and list/b.html, and their img tags give three
				// logos. Index has emptied the cache.
				Assert.Equal("Logos -> Indexed: 3, Cached: 0", label(driver));

				search(driver, "beta");
				index(driver);
				// The search cached Beta's icon, and indexing again deletes the cache folder, so
				// Cached is back to 0.
				Assert.Equal("Logos -> Indexed: 3, Cached: 0", label(driver));
			}
			using (var driver = new FormDriver())
			{
				// A new form reads index.txt from the disk.
				Assert.Equal("Logos -> Indexed: 3, Cached: 0", label(driver));
			}
		}

		[Fact]
		public void Search_shows_a_cached_thumbnail_of_each_match()
		{
			using (var driver = new FormDriver())
			{
				index(driver);
				var thumbnails = search(driver, "ALPHA");

				Assert.Equal("Found images: 2", label(driver));
				Assert.Equal(2, thumbnails.Length);
				foreach (var thumbnail in thumbnails)
				{
					Assert.Equal(new Size(52, 39), thumbnail.Size);
					Assert.StartsWith(appData, thumbnail.ImageLocation);
					using (var icon = Image.FromFile(thumbnail.ImageLocation))
					{
						// The site scales 200x120 by min(52/200, 39/120) = 0.26 to 52x31.2,
						// truncated to 31.
						Assert.Equal(new Size(52, 31), icon.Size);
					}
				}
			}
		}

		[Fact]
		public void Thumbnail_click_previews_the_full_logo()
		{
			using (var driver = new FormDriver())
			{
				index(driver);
				var thumbnail = search(driver, "beta").Single();
				// OnClick is protected, so it is called by reflection.
				typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(thumbnail, new object[] { EventArgs.Empty });

				Assert.Equal(new Size(200, 120), driver.Get<Image>("originalImage").Size);
				Assert.Equal(new Size(100, 60), driver.Preview.Size);
				// Scale 0.5 fits 200x120 exactly into 100x60, so the middle pixel is Beta's blue.
				Assert.Equal(Color.Blue.ToArgb(), Samples.Pixel(driver.Preview, 50, 30).ToArgb());
			}
		}

		[Fact]
		public void Closing_stops_a_running_index()
		{
			// A site that takes the request and never answers.
			var site = new TcpListener(IPAddress.Loopback, 0);
			site.Start();
			FormDriver.Settings["LyngsatUrl"] = "http://127.0.0.1:" + ((IPEndPoint)site.LocalEndpoint).Port + "/";
			using (var driver = new FormDriver())
			{
				driver.Click("LyngsatIndexButton_Click");
				var indexing = driver.Get<Thread>("indexingThread");
				driver.PumpUntil(() => site.Pending());
				Assert.True(indexing.IsAlive);

				driver.Form.Close();
				// Closing the form is expected to end the index thread, which is blocked on the
				// unanswered request.
				Assert.True(indexing.Join(TimeSpan.FromSeconds(10)));
			}
			site.Stop();
		}

		[Fact]
		public void Cached_logos_are_not_fetched_again()
		{
			using (var driver = new FormDriver())
			{
				index(driver);
				// "a" matches all three names, so every icon is cached. ImageId 1, Alpha One, is
				// also cached as a full logo.
				var first = search(driver, "a").Select(thumbnail => thumbnail.ImageLocation).ToArray();
				byte[] buffer;
				LogosIndex.GetImage(1, LogosIndex.ImageType.Full, out buffer);
				foreach (var file in Directory.GetFiles(logos))
				{
					File.Delete(file);
				}

				Assert.Equal(first, search(driver, "a").Select(thumbnail => thumbnail.ImageLocation));
				Assert.Equal(new Size(200, 120), LogosIndex.GetImage(1, LogosIndex.ImageType.Full, out buffer).Size);
				// alpha Two's full logo was never fetched, and the emptied site now answers 404,
				// which WebClient throws as a WebException.
				Assert.Throws<WebException>(() => LogosIndex.GetImage(2, LogosIndex.ImageType.Full, out buffer));
			}
		}
	}
}
