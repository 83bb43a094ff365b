using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using PiconCreator.Drawing;

namespace PiconCreator.Data
{
	/// <summary>
	/// A service of a version 4 lamedb. The grid binds the public properties and addresses the
	/// columns by index, so their order must stay: logo, SID, type, name, provider, satellite,
	/// transponder, saved.
	/// </summary>
	public class ServiceItem
	{
		// lamedb's service types of TV (1, 17, 22, 25, 31, 32) and radio (2, 10) services.
		private static readonly int[] listedTypes = { 1, 17, 22, 25, 31, 32, 2, 10 };
		// The grid's logo column is 100 wide and its rows 39 high.
		private static readonly Size cellSize = new Size(100, 39);
		// Most services have no logo: they share one blank cell image.
		private static readonly Bitmap emptyCell = Logo.Resize(Logo.Empty, cellSize);

		private readonly TransponderItem transponder;
		private readonly string reference;
		private Image logo;

		/// <summary>
		/// The logo scaled to fit the grid's cell. A Bitmap, so that the grid gives it an image
		/// column under Mono as well.
		/// </summary>
		public Bitmap LogoImage { get; private set; }

		public string SID { get; private set; }

		/// <summary>
		/// lamedb's type of a TV or radio service, -1 for any other.
		/// </summary>
		public int ServiceType { get; private set; }

		public string Name { get; private set; }

		public string Provider { get; private set; }

		public string Satellite { get { return transponder.Satellite; } }

		public string Transponder { get { return transponder.Transponder; } }

		/// <summary>
		/// Whether the logo is what the picon folder holds.
		/// </summary>
		public bool Saved { get; private set; }

		/// <param name="line">The lowercased service line, "sid:namespace:tsid:onid:type:number".</param>
		public ServiceItem(TransponderItem transponder, string line, string name, string provider)
		{
			this.transponder = transponder;
			var fields = line.Split(':');
			SID = hex(fields[0]);
			var type = int.Parse(fields[4]);
			ServiceType = listedTypes.Contains(type) ? type : -1;
			reference = string.Format("1_0_{0:X}_{1}_{2}_{3}_{4}_0_0_0", type, SID, hex(fields[2]), hex(fields[3]), hex(fields[1]));
			Name = name;
			Provider = provider;
			SetLogo(Logo.Empty, false);
		}

		/// <summary>
		/// The Enigma2 picon name, "1_0_type_sid_tsid_onid_namespace_0_0_0" in uppercase hex.
		/// </summary>
		public string GetServiceReference()
		{
			return reference;
		}

		public void SetLogo(Image image, bool saved)
		{
			logo = image;
			Saved = saved;
			LogoImage = image == Logo.Empty ? emptyCell : Logo.Resize(image, cellSize);
		}

		/// <summary>
		/// Writes the logo as the reference's PNG into the folder, or deletes that file when the
		/// logo is Logo.Empty.
		/// </summary>
		public void SaveLogo(string folder)
		{
			if (logo == Logo.Empty)
			{
				File.Delete(path(folder));
			}
			else
			{
				logo.Save(path(folder), ImageFormat.Png);
			}
			Saved = true;
		}

		public void RemoveLogo(string folder)
		{
			File.Delete(path(folder));
			SetLogo(Logo.Empty, true);
		}

		private string path(string folder)
		{
			return Path.Combine(folder, reference + ".png");
		}

		private static string hex(string field)
		{
			return field.TrimStart('0').ToUpper().PadLeft(1, '0');
		}
	}
}
