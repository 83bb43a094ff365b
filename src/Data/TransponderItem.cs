using System;
using System.Globalization;

namespace PiconCreator.Data
{
	/// <summary>
	/// A transponder record of a version 4 lamedb: "namespace:tsid:onid", then
	/// "\ts frequency:symbol rate:polarisation:FEC:orbital position:...".
	/// </summary>
	public class TransponderItem
	{
		private static readonly string[] polarisations = { "H", "V", "L", "R" };

		/// <summary>
		/// "namespace:tsid:onid" in lowercase, as fields 2 to 4 of a service line.
		/// </summary>
		public string Reference { get; private set; }

		/// <summary>
		/// The orbital position in degrees: "19.2E", or "30.0W" for lamedb's negative tenths.
		/// </summary>
		public string Satellite { get; private set; }

		/// <summary>
		/// The frequency in MHz and the polarisation: "11953 H".
		/// </summary>
		public string Transponder { get; private set; }

		public TransponderItem(string reference, string data)
		{
			Reference = reference.ToLower();
			var fields = data.Trim().Substring(2).Split(':');
			var position = int.Parse(fields[4]);
			Satellite = (Math.Abs(position) / 10d).ToString("0.0", CultureInfo.InvariantCulture) + (position < 0 ? "W" : "E");
			Transponder = int.Parse(fields[0]) / 1000 + " " + polarisations[int.Parse(fields[2])];
		}
	}
}
