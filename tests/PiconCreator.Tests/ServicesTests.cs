/*
 * Tests that load a lamedb from Samples into the main form through FormDriver, then check its
 * private fields, grid columns and rows, status text and message-box captions, and call its event
 * handlers by name. The last three tests build TransponderItem and ServiceItem directly to check
 * how lamedb fields become picon names, service types, satellite positions and transponder labels.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PiconCreator.Data;
using Xunit;

namespace PiconCreator.Tests
{
	public class ServicesTests
	{
		[Fact]
		public void Lamedb_lists_the_tv_and_radio_services_by_name()
		{
			using (var driver = new FormDriver())
			{
				// A receiver that has found no services yet.
				driver.LoadLameDb(Samples.WriteLameDb("eDVB services /4/\ntransponders\nend\nservices\nend\n"));
				// An empty services section gives no rows and leaves the status text at its
				// initial value.
				Assert.Empty(driver.Rows);
				Assert.Equal("Ready...", driver.Get<ToolStripStatusLabel>("StatusBarText").Text);

				driver.LoadLameDb(Samples.WriteLameDb());

				Assert.Equal(2, driver.Get<List<TransponderItem>>("transponders").Count);
				// Three services are parsed, but only two rows are shown, because the third does
				// not have a TV or radio type.
				Assert.Equal(3, driver.Get<List<ServiceItem>>("services").Count);
				Assert.IsType<DataGridViewImageColumn>(driver.Grid.Columns[0]);
				Assert.Equal(new[] { "LogoImage", "SID", "ServiceType", "Name", "Provider", "Satellite", "Transponder", "Saved" },
					driver.Grid.Columns.Cast<DataGridViewColumn>().Select(column => column.DataPropertyName));
				// Skips the logo image column and takes the six cells from SID to Transponder; the
				// SID is shown in uppercase hex.
				var rows = driver.Grid.Rows.Cast<DataGridViewRow>().Select(row => row.Cells.Cast<DataGridViewCell>().Skip(1).Take(6).Select(cell => cell.Value.ToString()));
				Assert.Equal(new[]
				{
					new[] { "11", "2", "Alpha Radio", "Zulu", "13.0E", "12015 V" },
					new[] { "6D66", "1", "Zeta TV", "Acme", "19.2E", "11953 H" }
				}, rows);
				Assert.Equal(new[] { Samples.AlphaReference, Samples.ZetaReference }, driver.Rows.Select(item => item.GetServiceReference()));
			}
		}

		[Fact]
		public void Header_click_sorts_by_that_column()
		{
			using (var driver = new FormDriver())
			{
				driver.LoadLameDb(Samples.WriteLameDb());
				// Each click changes the order: Provider puts Acme's Zeta TV first, Satellite 13.0E's Alpha Radio.
				foreach (var sort in new[] { new { Column = 4, First = "Zeta TV" }, new { Column = 5, First = "Alpha Radio" }, new { Column = 4, First = "Zeta TV" }, new { Column = 3, First = "Alpha Radio" } })
				{
					// Row index -1 marks a header click. Clicking Provider again after Satellite
					// puts Zeta TV first again, so going back to a column sorts it the same way.
					driver.Call("ServicesGrid_ColumnHeaderMouseClick", driver.Grid, new DataGridViewCellMouseEventArgs(sort.Column, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
					Assert.Equal(sort.First, driver.Rows[0].Name);
				}
			}
		}

		[Fact]
		public void Cleanup_deletes_the_files_of_no_service()
		{
			using (var driver = new FormDriver())
			{
				driver.Click("CleanupButton_Click");
				// With no lamedb or picon folder loaded, cleanup only shows one message captioned
				// Error.
				Assert.Equal(new[] { "Error" }, driver.Captions);

				var folder = Samples.Folder();
				// The FFFF service ID matches no service in the sample lamedb.
				foreach (var reference in new[] { Samples.ZetaReference, Samples.DataReference, "1_0_1_FFFF_437_1_C00000_0_0_0" })
				{
					Samples.Image(Path.Combine(folder, reference + ".png"), 100, 60, Color.Red);
				}
				driver.LoadLameDb(Samples.WriteLameDb());
				driver.LoadPicons(folder);
				driver.Click("CleanupButton_Click");
				// Cleanup finishes asynchronously, so messages are pumped until its Cleanup
				// message box appears.
				driver.PumpUntil(() => driver.Captions.Contains("Cleanup"));

				// The data service's picon is kept even though that service has no grid row, so
				// cleanup checks every service in the lamedb.
				Assert.Equal(new[] { Samples.ZetaReference + ".png", Samples.DataReference + ".png" },
					Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(name => name));
			}
		}

		[Fact]
		public void Reference_is_enigma2_picon_name_in_hex()
		{
			var transponder = new TransponderItem("00c00000:0437:0001", "\ts 11953000:27500000:0:3:192:2:0");
			Assert.Equal("1_0_1_6D66_437_1_C00000_0_0_0", new ServiceItem(transponder, "6d66:00c00000:0437:0001:1:0", "", "").GetServiceReference());
			// Type 25 becomes 19 in hex, and namespace 00c00000 loses its leading zeros to become
			// C00000.
			Assert.Equal("1_0_19_6D66_437_1_C00000_0_0_0", new ServiceItem(transponder, "6d66:00c00000:0437:0001:25:0", "", "").GetServiceReference());
			Assert.Equal("1_0_1_0_0_0_0_0_0_0", new ServiceItem(transponder, "0000:00000000:0000:0000:1:0", "", "").GetServiceReference());
		}

		[Fact]
		public void Only_tv_and_radio_types_are_listed()
		{
			var transponder = new TransponderItem("00c00000:0437:0001", "\ts 11953000:27500000:0:3:192:2:0");
			foreach (var type in new[] { 0, 1, 2, 3, 10, 12, 17, 22, 25, 31, 32, 211 })
			{
				// Any type not in this list gives a ServiceType of -1.
				var listed = new[] { 1, 17, 22, 25, 31, 32, 2, 10 }.Contains(type);
				Assert.Equal(listed ? type : -1, new ServiceItem(transponder, "0001:00c00000:0437:0001:" + type + ":0", "", "").ServiceType);
			}
		}

		[Fact]
		public void West_positions_and_circular_polarisations()
		{
			var transponder = new TransponderItem("00000000:0001:0001", "\ts 11881000:27500000:3:3:-300:2:0");
			// The orbital position -300 is in tenths of a degree, and negative means west.
			Assert.Equal("30.0W", transponder.Satellite);
			Assert.Equal("11881 R", transponder.Transponder);
			// Polarisation 3 is R and 2 is L, and the frequency in kHz is shown in MHz.
			Assert.Equal("10720 L", new TransponderItem("00000000:0001:0001", "\ts 10720000:27500000:2:3:-50:2:0").Transponder);
		}
	}
}
