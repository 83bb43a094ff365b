using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using PiconCreator.Properties;

namespace PiconCreator.Data
{
	/// <summary>
	/// An index of the logos of the Lyngsat logo site, kept with a cache of the fetched images in
	/// the program's folder under the user's application data. The index has a line a logo:
	/// its ImageId, its file on the site and its name.
	/// </summary>
	public static class LogosIndex
	{
		public enum ImageType
		{
			Icon,
			Full
		}

		private static readonly Regex linkPattern = new Regex(@"<a [^>]*href=""([^""#]+)""", RegexOptions.IgnoreCase | RegexOptions.Compiled);
		private static readonly Regex logoPattern = new Regex(@"<img [^>]*src=""\.\./icon/([^""]+)""[^>]* alt=""([^""]*)""", RegexOptions.IgnoreCase | RegexOptions.Compiled);

		/// <summary>
		/// Raised on the calling thread with the progress of Index.
		/// </summary>
		public static event EventHandler<MessageEventArgs> OnMessage;

		/// <summary>
		/// Raised on the calling thread for each logo that Search finds.
		/// </summary>
		public static event EventHandler<LyngsatLogoEventArgs> OnFoundLogo;

		private static string folder
		{
			get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "PiconCreator"); }
		}

		private static string indexPath
		{
			get { return Path.Combine(folder, "index.txt"); }
		}

		private static string cacheFolder
		{
			get { return Path.Combine(folder, "cache"); }
		}

		public static int GetIndexNumber()
		{
			return readIndex().Count;
		}

		public static int GetCacheNumber()
		{
			return Directory.Exists(cacheFolder) ? Directory.GetFiles(cacheFolder, "*", SearchOption.AllDirectories).Length : 0;
		}

		/// <summary>
		/// Clears the index and the cache, then reads each page that the site's home page links
		/// and indexes the logos that it shows.
		/// </summary>
		public static void Index()
		{
			if (Directory.Exists(cacheFolder))
			{
				Directory.Delete(cacheFolder, true);
			}
			Directory.CreateDirectory(folder);
			File.Delete(indexPath);
			var home = new Uri(Settings.Default.LyngsatUrl);
			using (var client = new WebClient { Encoding = Encoding.UTF8 })
			{
				var pages = linkPattern.Matches(client.DownloadString(home)).Cast<Match>()
					.Select(match => new Uri(home, WebUtility.HtmlDecode(match.Groups[1].Value)))
					.Where(page => page.Host == home.Host && page != home).Distinct().ToList();
				// A logo that more than one page shows is indexed once.
				var files = new HashSet<string>();
				var lines = new List<string>();
				for (var i = 0; i < pages.Count; i++)
				{
					foreach (Match match in logoPattern.Matches(client.DownloadString(pages[i])))
					{
						if (files.Add(match.Groups[1].Value))
						{
							lines.Add(string.Format("{0}\t{1}\t{2}", lines.Count + 1, match.Groups[1].Value, WebUtility.HtmlDecode(match.Groups[2].Value)));
						}
					}
					message(string.Format("Indexing page {0}/{1}... logos: {2}", i + 1, pages.Count, lines.Count));
				}
				File.WriteAllLines(indexPath, lines);
			}
		}

		/// <summary>
		/// Raises OnFoundLogo with the cached icon of each logo whose name holds the query, in
		/// any case; icons not cached yet are fetched first.
		/// </summary>
		public static void Search(string query)
		{
			foreach (var logo in readIndex().Where(item => item[2].IndexOf(query, StringComparison.OrdinalIgnoreCase) >= 0))
			{
				var path = fetch(logo[1], ImageType.Icon);
				if (OnFoundLogo != null)
				{
					OnFoundLogo(null, new LyngsatLogoEventArgs(path, int.Parse(logo[0]), logo[2]));
				}
			}
		}

		/// <summary>
		/// The icon or the full logo of the ImageId, from the cache or fetched into it; buffer
		/// holds the file's bytes.
		/// </summary>
		public static Image GetImage(int imageId, ImageType type, out byte[] buffer)
		{
			var logo = readIndex().First(item => item[0] == imageId.ToString());
			buffer = File.ReadAllBytes(fetch(logo[1], type));
			return Image.FromStream(new MemoryStream(buffer));
		}

		private static List<string[]> readIndex()
		{
			return File.Exists(indexPath) ? File.ReadAllLines(indexPath).Select(line => line.Split('\t')).ToList() : new List<string[]>();
		}

		/// <summary>
		/// The cached path of a logo's file, fetched from the site's icon or logo folder when it
		/// is not cached yet.
		/// </summary>
		private static string fetch(string file, ImageType type)
		{
			var siteFolder = type == ImageType.Full ? "logo" : "icon";
			var path = Path.Combine(cacheFolder, siteFolder, file);
			if (!File.Exists(path))
			{
				Directory.CreateDirectory(Path.GetDirectoryName(path));
				using (var client = new WebClient())
				{
					client.DownloadFile(new Uri(new Uri(Settings.Default.LyngsatUrl), siteFolder + "/" + file), path);
				}
			}
			return path;
		}

		private static void message(string text)
		{
			if (OnMessage != null)
			{
				OnMessage(null, new MessageEventArgs(text));
			}
		}
	}
}
