using System;
using System.Windows.Forms;
using PiconCreator.Properties;

namespace PiconCreator
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new MainForm());
			// The Width and Height boxes are bound to the settings, so the output size is kept
			// for the next start.
			Settings.Default.Save();
		}
	}
}
