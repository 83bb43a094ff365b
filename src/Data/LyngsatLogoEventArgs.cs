/*
 * Carries one search hit from LogosIndex.Search to OnFoundLogo's handlers: the cached icon's path,
 * the logo's ImageId and its name.
 */
using System;

namespace PiconCreator.Data
{
	public class LyngsatLogoEventArgs : EventArgs
	{
		/// <summary>
		/// The cached icon's path.
		/// </summary>
		public string LogoPath { get; private set; }

		public int ImageId { get; private set; }

		public string Name { get; private set; }

		public LyngsatLogoEventArgs(string logoPath, int imageId, string name)
		{
			LogoPath = logoPath;
			ImageId = imageId;
			Name = name;
		}
	}
}
