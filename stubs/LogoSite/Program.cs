// Stand-in for the Lyngsat logo site, which can't be reached from here: serves the images of a
// folder as its logos on 127.0.0.1. Usage: LogoSite.exe <port> <folder of images>
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

namespace LogoSite
{
	public static class Program
	{
		public static void Main(string[] args)
		{
			var folder = args[1];
			var listener = new HttpListener();
			listener.Prefixes.Add("http://127.0.0.1:" + args[0] + "/");
			listener.Start();
			Console.WriteLine("Logo site on http://127.0.0.1:{0}/ with the images of {1}", args[0], folder);
			while (true)
			{
				var context = listener.GetContext();
				try
				{
					serve(context, folder);
				}
				catch (Exception ex)
				{
					Console.WriteLine(ex.Message);
					context.Response.StatusCode = 404;
				}
				context.Response.Close();
			}
		}

		private static void serve(HttpListenerContext context, string folder)
		{
			// Each image is one logo named after its file, with underscores as spaces.
			var files = Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(file => file).ToList();
			var path = context.Request.Url.AbsolutePath.Split('/');
			byte[] body;
			if (path.Length == 2 && path[1] == "")
			{
				// The home page links one list page per first letter.
				body = page(files.Select(file => char.ToLower(file[0])).Distinct()
					.Select(letter => string.Format("<a href=\"list/{0}.html\">{0}</a>", letter)));
			}
			else if (path.Length == 3 && path[1] == "list")
			{
				var letter = Path.GetFileNameWithoutExtension(path[2]);
				body = page(files.Where(file => char.ToLower(file[0]).ToString() == letter)
					.Select(file => string.Format("<a href=\"../logo/{0}\"><img src=\"../icon/{0}\" alt=\"{1}\"></a>",
						Uri.EscapeDataString(file), WebUtility.HtmlEncode(Path.GetFileNameWithoutExtension(file).Replace('_', ' ')))));
			}
			else if (path.Length == 3 && path[1] == "logo")
			{
				body = File.ReadAllBytes(Path.Combine(folder, Path.GetFileName(Uri.UnescapeDataString(path[2]))));
			}
			else if (path.Length == 3 && path[1] == "icon")
			{
				// The icon is a copy scaled to fit 52x39.
				using (var image = Image.FromFile(Path.Combine(folder, Path.GetFileName(Uri.UnescapeDataString(path[2])))))
				{
					var scale = Math.Min(52d / image.Width, 39d / image.Height);
					using (var icon = new Bitmap(image, Math.Max(1, (int)(image.Width * scale)), Math.Max(1, (int)(image.Height * scale))))
					using (var stream = new MemoryStream())
					{
						icon.Save(stream, ImageFormat.Png);
						body = stream.ToArray();
					}
				}
			}
			else
			{
				throw new FileNotFoundException("Not found: " + context.Request.Url.AbsolutePath);
			}
			context.Response.OutputStream.Write(body, 0, body.Length);
		}

		private static byte[] page(System.Collections.Generic.IEnumerable<string> items)
		{
			return Encoding.UTF8.GetBytes("<html><body>\n" + string.Join("\n", items) + "\n</body></html>");
		}
	}
}
