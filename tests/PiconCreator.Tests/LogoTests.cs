/*
 * Drives MainForm through FormDriver with the sample lamedb and checks how a logo from the picon
 * folder, a browsed file or a new output size reaches the grid, the preview and the disk, then
 * checks Logo.Resize and Logo.Fill on their own. The driver answers every dialog, so an expected
 * dialog shows up as its caption in Captions. The form tests take Alpha Radio as the first grid
 * row and Zeta TV as the second.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using PiconCreator.Drawing;
using Xunit;

namespace PiconCreator.Tests
{
	public class LogoTests
	{
		/// <summary>
		/// Loads the sample lamedb and a picon folder that holds Zeta TV's red logo.
		/// </summary>
		private static string load(FormDriver driver)
		{
			var folder = Samples.Folder();
			// Named after Zeta TV's reference: 6d66:00c00000:0437:0001 with type 1 gives sid 6D66,
			// tsid 437, onid 1 and namespace C00000.
			Samples.Image(Path.Combine(folder, Samples.ZetaReference + ".png"), 100, 60, Color.Red);
			driver.LoadLameDb(Samples.WriteLameDb());
			driver.LoadPicons(folder);
			return folder;
		}

		private static void browse(FormDriver driver, string path)
		{
			driver.FileAnswer = path;
			driver.Click("LogoBrowseButton_Click");
		}

		private static bool isRed(Color color)
		{
			// Compared by ARGB, because Color's equality also compares names, so Color.Red does
			// not equal a pixel that is read back.
			return color.ToArgb() == Color.Red.ToArgb();
		}

		[Fact]
		public void Picon_folder_gives_each_row_its_logo()
		{
			using (var driver = new FormDriver())
			{
				driver.Click("PiconDirButton_Click");
				Assert.Equal(new[] { "Error" }, driver.Captions);

				load(driver);
				var alpha = driver.Rows[0];
				var zeta = driver.Rows[1];
				Assert.True(alpha.Saved && zeta.Saved);
				Assert.Equal(0, Samples.Pixel(alpha.LogoImage, 30, 20).A);
				// Alpha Radio has no file, so its cell is blank. Zeta's 100x60 red logo scales by
				// 0.65 into a 65x39 cell, which covers (30,20).
				Assert.True(isRed(Samples.Pixel(zeta.LogoImage, 30, 20)));
			}
		}

		[Fact]
		public void Browsed_logo_is_previewed_at_the_output_size()
		{
			using (var driver = new FormDriver())
			{
				load(driver);
				var text = Path.Combine(Samples.Folder(), "text.png");
				File.WriteAllText(text, "no image");
				browse(driver, text);
				Assert.Contains("Error with image", driver.Captions);
				Assert.Null(driver.Preview);

				browse(driver, Samples.Image(Path.Combine(Samples.Folder(), "wide.png"), 300, 100, Color.Red));
				Assert.Equal(new Size(100, 60), driver.Preview.Size);
				Assert.Equal(100, Samples.OpaqueWidth(driver.Preview));
				// 300x100 scaled to fit 100x60 is 100x33, centred from row 13. The middle row is
				// therefore fully red and (50,5) is transparent.
				Assert.Equal(0, Samples.Pixel(driver.Preview, 50, 5).A);
			}
		}

		[Fact]
		public void Output_size_rescales_the_original_and_is_kept_in_the_settings()
		{
			using (var driver = new FormDriver())
			{
				load(driver);
				browse(driver, Samples.Image(Path.Combine(Samples.Folder(), "wide.png"), 300, 100, Color.Red));

				driver.Get<NumericUpDown>("LogoWidthNumeric").Value = 250;
				Assert.Equal(new Size(250, 60), driver.Preview.Size);
				// Width 250 and height 60 give scale min(250/300, 60/100) = 0.6, so the logo is
				// 180x60.
				Assert.Equal(180, Samples.OpaqueWidth(driver.Preview));
				Assert.Equal(250m, FormDriver.Settings["LogoWidth"]);
				Assert.False(driver.Rows[0].Saved);

				driver.Get<NumericUpDown>("LogoHeightNumeric").Value = 150;
				driver.Get<NumericUpDown>("LogoWidthNumeric").Value = 100;
				// Height 150 with width 100 gives scale min(100/300, 150/100) = 1/3, so the logo
				// is 100x33 and spans the middle row.
				Assert.Equal(new Size(100, 150), driver.Preview.Size);
				Assert.Equal(100, Samples.OpaqueWidth(driver.Preview));
				Assert.Equal(150m, FormDriver.Settings["LogoHeight"]);
			}
		}

		[Fact]
		public void Save_writes_the_preview_under_the_reference_or_deletes()
		{
			using (var driver = new FormDriver())
			{
				driver.LoadLameDb(Samples.WriteLameDb());
				driver.Click("SaveLogoButton_Click");
				Assert.Equal(new[] { "Error" }, driver.Captions);

				var folder = Samples.Folder();
				driver.LoadPicons(folder);
				browse(driver, Samples.Image(Path.Combine(Samples.Folder(), "wide.png"), 300, 100, Color.Red));
				driver.Click("SaveLogoButton_Click");
				// Alpha Radio's reference: 0011:00820000:0001:0002 with type 2 gives 11, 1, 2 and
				// 820000.
				var path = Path.Combine(folder, Samples.AlphaReference + ".png");
				using (var saved = Image.FromFile(path))
				{
					Assert.Equal(new Size(100, 60), saved.Size);
					Assert.Equal(System.Drawing.Imaging.ImageFormat.Png, saved.RawFormat);
				}
				Assert.True(driver.Rows[0].Saved);
				// The saved preview is red over rows 13 to 45. Scaled by 0.65 into the cell, that
				// covers rows 8 to 29, so (30,20) is red.
				Assert.True(isRed(Samples.Pixel(driver.Rows[0].LogoImage, 30, 20)));

				driver.Get<PictureBox>("LogoPreview").Image = null;
				driver.Click("SaveLogoButton_Click");
				Assert.False(File.Exists(path));
				driver.WaitForStatusReset();
			}
		}

		[Fact]
		public void Remove_clears_the_preview_and_deletes_the_file()
		{
			using (var driver = new FormDriver())
			{
				var folder = load(driver);
				// Only Zeta TV is selected, so Remove acts on the row whose file load wrote.
				driver.Grid.Rows[1].Selected = true;
				driver.Grid.Rows[0].Selected = false;
				browse(driver, Samples.Image(Path.Combine(Samples.Folder(), "wide.png"), 300, 100, Color.Red));
				driver.Click("RemoveLogoButton_Click");

				Assert.Null(driver.Preview);
				Assert.False(File.Exists(Path.Combine(folder, Samples.ZetaReference + ".png")));
				Assert.Equal(0, Samples.Pixel(driver.Rows[1].LogoImage, 30, 20).A);
				driver.WaitForStatusReset();
			}
		}

		[Fact]
		public void Preview_sheet_draws_the_selected_logos_two_a_row()
		{
			using (var driver = new FormDriver())
			{
				load(driver);
				driver.Grid.SelectAll();
				driver.FileAnswer = Path.Combine(Samples.Folder(), "sheet.png");
				driver.Click("PreviewListImageButton_Click");

				using (var sheet = new Bitmap(driver.FileAnswer))
				{
					// The XOR accepts Zeta's red logo in either slot of the row, whatever order
					// the selected rows come in.
					Assert.Equal(new Size(820, 79), sheet.Size);
					// Zeta TV's red logo, 65x39 in the grid, in one of the two slots of the row.
					Assert.True(isRed(sheet.GetPixel(40, 30)) ^ isRed(sheet.GetPixel(440, 30)));
				}
			}
		}

		[Fact]
		public void Resize_keeps_the_aspect_ratio_inside_the_size()
		{
			var size = new Size(100, 60);
			// 300x100 gives min(1/3, 0.6), so 100x33. 50x100 gives min(2, 0.6), so 30x60. 20x10
			// gives min(5, 6) = 5, which enlarges it to 100x50.
			Assert.Equal(new Size(100, 33), Logo.Resize(new Bitmap(300, 100), size).Size);
			Assert.Equal(new Size(30, 60), Logo.Resize(new Bitmap(50, 100), size).Size);
			Assert.Equal(new Size(100, 50), Logo.Resize(new Bitmap(20, 10), size).Size);
		}

		[Fact]
		public void Fill_centres_the_image_on_a_transparent_image_of_the_size()
		{
			var image = new Bitmap(40, 20);
			using (var graphics = Graphics.FromImage(image))
			{
				graphics.Clear(Color.Red);
			}
			// 40x20 on 100x60 is drawn at (30,20), covering x 30 to 69 and y 20 to 39. The pixel
			// checks test two inner corners and the pixels just past the left and top edges.
			var filled = Logo.Fill(image, new Size(100, 60));
			Assert.Equal(new Size(100, 60), filled.Size);
			Assert.Equal(40, Samples.OpaqueWidth(filled));
			Assert.True(isRed(Samples.Pixel(filled, 30, 20)) && isRed(Samples.Pixel(filled, 69, 39)));
			Assert.Equal(0, Samples.Pixel(filled, 29, 30).A);
			Assert.Equal(0, Samples.Pixel(filled, 50, 19).A);
		}
	}
}
