/*
 * Loads an Enigma2 lamedb file on a worker thread, turns it into transponder and service items,
 * and binds the services to the grid. After that, a picon directory can be loaded, which attaches
 * a PNG to each grid row by its service reference. A logo is taken from a local file or a Lyngsat
 * search result, kept in originalImage, and rendered at the chosen output size into the preview.
 * Save, remove and size changes then apply that preview to the selected rows. Worker threads never
 * touch controls directly: every UI update goes through a blocking Invoke, and LogosIndex events
 * are handled the same way.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using PiconCreator.Data;
using PiconCreator.Drawing;
using PiconCreator.Properties;

namespace PiconCreator
{
	public partial class MainForm : Form
	{
		/// <summary>
		/// Filled only by parseLameDb. Services look up their transponder here by Reference, so a
		/// transponder must be parsed before the services on it.
		/// </summary>
		private List<TransponderItem> transponders = new List<TransponderItem>();
		/// <summary>
		/// Holds every parsed service. The grid is bound to a filtered copy, but cleanup checks
		/// files against this full list.
		/// </summary>
		private List<ServiceItem> services = new List<ServiceItem>();
		private string lameDbPath;
		private string piconDir;
		private Image originalImage;
		private Thread indexingThread;
		private Thread searchingThread;
		private System.Threading.Timer statusTimer;

		/// <summary>
		/// Applied to a lowercased service key with six colon-separated fields. Group 1 is the
		/// second to fourth hex fields, e.g. "a1:c00000:1:85:1:0" gives "c00000:1:85", which must
		/// equal a TransponderItem.Reference.
		/// </summary>
		private Regex transponderReferencePattern = new Regex(@"^[0-9a-f]+:([0-9a-f]+:[0-9a-f]+:[0-9a-f]+):[\d]+:[\d]+$", RegexOptions.Compiled);
		/// <summary>
		/// Takes the text after the last "p:" up to the next comma, e.g. "p:ORF,c:00" gives "ORF".
		/// A line without it yields an empty group value.
		/// </summary>
		private Regex serviceProviderPattern = new Regex(@"^.*p:([^,]+).*$", RegexOptions.Compiled);

		public MainForm()
		{
			InitializeComponent();
			// LogosIndex is used statically, so the counts and both event subscriptions exist
			// before any indexing or search starts.
			LyngsatIndexNumberLabel.Text = string.Format("Logos -> Indexed: {0}, Cached: {1}", LogosIndex.GetIndexNumber(), LogosIndex.GetCacheNumber());
			LogosIndex.OnMessage += LogosIndex_OnMessage;
			LogosIndex.OnFoundLogo += LogosIndex_OnFoundLogo;
			this.FormClosing += MainForm_FormClosing;
		}

		private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Only the Lyngsat threads are tracked in fields. Their events Invoke onto this form,
			// so a thread that keeps running would call into a closing form.
			if (indexingThread != null && indexingThread.IsAlive)
			{
				indexingThread.Abort();
			}
			if (searchingThread != null && searchingThread.IsAlive)
			{
				searchingThread.Abort();
			}
		}

		private void LameDbButton_Click(object sender, EventArgs e)
		{
			if (FileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				lameDbPath = FileDialog.FileName;
				LameDbText.Text = lameDbPath;
				// Both lists are emptied before the parser refills them. Panels stay disabled
				// until parseLameDb re-enables them on the UI thread.
				transponders.Clear();
				services.Clear();
				StatusBarProgress.Visible = true;
				StatusBarText.Text = "Loading lamedb file...";
				PanelTop.Enabled = false;
				ServicesGrid.Enabled = false;
				PanelBottom.Enabled = false;
				var thread = new Thread(parseLameDb) { Name = "LameDB parser" };
				thread.Start();
			}
		}

		private void PiconDirButton_Click(object sender, EventArgs e)
		{
			// The picon loader walks grid rows, and rows exist only after a lamedb has been
			// parsed.
			if (!string.IsNullOrEmpty(LameDbText.Text))
			{
				if (FolderDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					piconDir = FolderDialog.SelectedPath;
					PiconDirText.Text = piconDir;
					StatusBarText.Text = "Loading Picon's directory...";
					PanelTop.Enabled = false;
					ServicesGrid.Enabled = false;
					PanelBottom.Enabled = false;
					var thread = new Thread(loadPicons) { Name = "Picons loader" };
					thread.Start();
				}
			}
			else
			{
				MessageBox.Show("Select LameDB first", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void CleanupButton_Click(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(LameDbText.Text) || string.IsNullOrEmpty(PiconDirText.Text))
			{
				MessageBox.Show("Select LameDB and Picon's directory first.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			// A file is deleted when its name without extension matches no service reference, e.g.
			// "x.png" survives only if some service reference is "x". Every file in the folder is
			// checked, whatever its extension, against all parsed services, including those
			// filtered out of the grid.
			var thread = new Thread(() =>
			{
				foreach (var file in Directory.GetFiles(piconDir).Where(
					file => services.AsParallel().Where(item => item.GetServiceReference() == Path.GetFileNameWithoutExtension(file)).FirstOrDefault() == null))
				{
					File.Delete(file);
				}
				MessageBox.Show("Cleanup is done", "Cleanup", MessageBoxButtons.OK, MessageBoxIcon.Information);
			});
			thread.Start();
		}

		#region load_picons
		private void loadPicons()
		{
			// The whole loop runs inside one Invoke, so all file reads and row updates happen on
			// the UI thread. The worker only sequences the re-enabling calls that follow.
			ServicesGrid.Invoke(new MethodInvoker(() =>
			{
				for (var i = 0; i < ServicesGrid.Rows.Count; i++)
				{
					var item = (ServiceItem)ServicesGrid.Rows[i].DataBoundItem;
					// A picon is found only as "<service reference>.png" directly in the chosen
					// folder. Rows without one get Logo.Empty so that stale logos are replaced.
					if (File.Exists(Path.Combine(piconDir, item.GetServiceReference() + ".png")))
					{
						using (Stream fs = File.OpenRead(Path.Combine(piconDir, item.GetServiceReference() + ".png")))
						{
							item.SetLogo(Image.FromStream(fs), true);
						}
					}
					else
					{
						item.SetLogo(Logo.Empty, true);
					}
					ServicesGrid.InvalidateRow(i);
				}
			}));
			PanelTop.Invoke(new MethodInvoker(() =>
			{
				PanelTop.Enabled = true;
			}));
			PanelBottom.Invoke(new MethodInvoker(() =>
			{
				PanelBottom.Enabled = true;
			}));
			ServicesGrid.Invoke(new MethodInvoker(() =>
			{
				ServicesGrid.Enabled = true;
			}));
			StatusBar.Invoke(new MethodInvoker(() =>
			{
				StatusBarText.Text = "Ready...";
			}));
		}
		#endregion load_picons

		#region load_lamedb
		private void parseLameDb()
		{
			var lines = new List<string>();
			using (var sr = new StreamReader(lameDbPath, Encoding.UTF8))
			{
				string line;
				while ((line = sr.ReadLine()) != null)
				{
					lines.Add(line);
				}
			}
			// Counts are estimates for the status bar only. With "services" at index 9 there are
			// (9-3)/3 = 2 transponders. With 17 lines, (17-9-2)/3 = 2 services.
			var servicesSplit = lines.FindIndex(text => text == "services");
			var transponderNumber = (int)((servicesSplit - 3d) / 3d);
			var serviceNumber = (int)((lines.Count - servicesSplit - 2d) / 3d);
			updateStatusLameDb("Parsing lamedb file", 0, transponderNumber, 0, serviceNumber);
			// Records are three lines each: the loop's i++ plus the i += 2 below. On an "end"
			// line, i-- makes the net step 2, so "end" and the "services" header are both skipped.
			// For example, end at 8 moves i to 10.
			for (var i = 2; i < lines.Count; i++)
			{
				if (lines[i] == "end")
				{
					i--;
				}
				else
				{
					// A record whose third line is "/" is a transponder. Any other record is
					// treated as a service.
					if (lines[i + 2] == "/")
					{
						transponders.Add(new TransponderItem(lines[i], lines[i + 1]));
					}
					else
					{
						var reference = transponderReferencePattern.Match(lines[i].ToLower()).Groups[1].Value;
						var transponder = transponders.Find(item => item.Reference == reference);
						// Services whose transponder reference is not among the parsed
						// transponders are dropped.
						if (transponder != null)
						{
							services.Add(new ServiceItem(transponder, lines[i].ToLower(), lines[i + 1],
								serviceProviderPattern.Match(lines[i + 2]).Groups[1].Value));
						}
					}
					// Called once per record, and each call blocks on Invoke until the status bar
					// is updated.
					updateStatusLameDb("Parsing lamedb file", transponders.Count, transponderNumber, services.Count, serviceNumber);
				}
				i += 2;
			}
			PanelTop.Invoke(new MethodInvoker(() =>
			{
				PanelTop.Enabled = true;
			}));
			PanelBottom.Invoke(new MethodInvoker(() =>
			{
				PanelBottom.Enabled = true;
			}));
			StatusBar.Invoke(new MethodInvoker(() =>
			{
				StatusBarText.Text = "Listing services to grid... please wait...";
				StatusBarProgress.Visible = false;
			}));
			Thread.Sleep(500);

			ServicesGrid.Invoke(new MethodInvoker(() =>
			{
				ServicesGrid.Enabled = true;
				// The grid gets a new List of services with ServiceType above -1, sorted by name.
				// The column-header sort casts DataSource back to List<ServiceItem>, so it must
				// stay a List.
				ServicesGrid.DataSource = services.Where(item => item.ServiceType > -1).OrderBy(item => item.Name).ToList();
				if (ServicesGrid.Rows.Count > 0)
				{
					ServicesGrid.Rows[0].Selected = true;
				}
				// Column positions follow ServiceItem's bound properties. Column 0 must be an
				// image column or this cast throws.
				var columnLogo = (DataGridViewImageColumn)ServicesGrid.Columns[0];
				columnLogo.Resizable = DataGridViewTriState.False;
				columnLogo.SortMode = DataGridViewColumnSortMode.NotSortable;
				columnLogo.Width = 100;
				columnLogo.MinimumWidth = 100;
				ServicesGrid.Columns[1].Width = 60;
				ServicesGrid.Columns[2].Width = 40;
				ServicesGrid.Columns[3].Width = 205;
				ServicesGrid.Columns[4].Width = 200;
				ServicesGrid.Columns[5].Width = 50;
				ServicesGrid.Columns[6].Width = 70;
				ServicesGrid.Columns[7].Width = 80;
			}));
			StatusBar.Invoke(new MethodInvoker(() =>
			{
				StatusBarText.Text = "Ready...";
			}));
		}

		private void updateStatusLameDb(string text, int transponderValue, int transponderMax, int servicesValue, int servicesMax)
		{
			StatusBar.Invoke(new MethodInvoker(() =>
			{
				StatusBarText.Text = string.Format("{0}... transponders: {1}/{2} ... services: {3}/{4}", text, transponderValue, transponderMax, servicesValue, servicesMax);
				// The bar shows both kinds of record as one combined progress, e.g. 2 of 2
				// transponders plus 1 of 2 services shows 3 of 4.
				StatusBarProgress.Maximum = transponderMax + servicesMax;
				StatusBarProgress.Value = transponderValue + servicesValue;
			}));
		}
		#endregion load_lamedb

		#region preview_image
		private void LogoWidthNumeric_ValueChanged(object sender, EventArgs e)
		{
			// A non-null preview implies originalImage was set by browse or a Lyngsat click.
			// Re-rendering from the original image avoids rescaling an already scaled image.
			if (LogoPreview.Image != null)
			{
				// Two steps: Logo.Resize scales the image, then Logo.Fill places it on a canvas of
				// exactly the output size.
				var firstPhase = Logo.Resize(originalImage, new Size((int)LogoWidthNumeric.Value, (int)LogoHeightNumeric.Value));
				LogoPreview.Image = Logo.Fill(firstPhase, new Size((int)LogoWidthNumeric.Value, (int)LogoHeightNumeric.Value));
				foreach (DataGridViewRow row in ServicesGrid.SelectedRows)
				{
					var item = (ServiceItem)row.DataBoundItem;
					// The false flag is also used by the save path, which then writes to disk.
					// Here the logo only changes in memory.
					item.SetLogo(LogoPreview.Image, false);
				}
			}
			// Runs even with no image, so the empty preview frame matches the output size.
			LogoPreview.Size = new Size((int)LogoWidthNumeric.Value, (int)LogoHeightNumeric.Value);
		}

		private void LogoHeightNumeric_ValueChanged(object sender, EventArgs e)
		{
			// Same steps as the width handler, so either numeric re-renders with both current
			// values.
			if (LogoPreview.Image != null)
			{
				var firstPhase = Logo.Resize(originalImage, new Size((int)LogoWidthNumeric.Value, (int)LogoHeightNumeric.Value));
				LogoPreview.Image = Logo.Fill(firstPhase, new Size((int)LogoWidthNumeric.Value, (int)LogoHeightNumeric.Value));
				foreach (DataGridViewRow row in ServicesGrid.SelectedRows)
				{
					var item = (ServiceItem)row.DataBoundItem;
					item.SetLogo(LogoPreview.Image, false);
				}
			}
			LogoPreview.Size = new Size((int)LogoWidthNumeric.Value, (int)LogoHeightNumeric.Value);
		}

		private void LogoBrowseButton_Click(object sender, EventArgs e)
		{
			if (LogoFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				Image image = null;
				try
				{
					using (Stream fs = File.OpenRead(LogoFileDialog.FileName))
					{
						image = Image.FromStream(fs);
					}
				}
				catch (Exception ex)
				{
					// On failure image stays null, so the previous preview and originalImage are
					// kept.
					MessageBox.Show(ex.Message, "Error with image", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				if (image != null)
				{
					originalImage = image;
					var firstPhase = Logo.Resize(originalImage, new Size((int)LogoWidthNumeric.Value, (int)LogoHeightNumeric.Value));
					LogoPreview.Image = Logo.Fill(firstPhase, new Size((int)LogoWidthNumeric.Value, (int)LogoHeightNumeric.Value));
				}
			}
		}

		private void SaveLogoButton_Click(object sender, EventArgs e)
		{
			if (!string.IsNullOrEmpty(PiconDirText.Text))
			{
				foreach (DataGridViewRow row in ServicesGrid.SelectedRows)
				{
					var item = (ServiceItem)row.DataBoundItem;
					// A selection with no preview image deletes each selected row's picon instead
					// of saving.
					if (LogoPreview.Image != null)
					{
						item.SetLogo(LogoPreview.Image, false);
						item.SaveLogo(PiconDirText.Text);
						StatusBarText.Text = "Saved to disk...";
					}
					else
					{
						item.RemoveLogo(PiconDirText.Text);
						StatusBarText.Text = "Deleted from disk...";
					}
					ServicesGrid.InvalidateRow(row.Index);
				}
				// System.Threading.Timer calls back on a pool thread, so the status reset has to
				// go through Invoke. It is one-shot: 3000 ms delay, no period. The field keeps it
				// from being collected before it fires.
				TimerCallback callBack = delegate(object o)
				{
					StatusBar.Invoke(new MethodInvoker(() =>
					{
						StatusBarText.Text = "Ready...";
					}));
				};
				statusTimer = new System.Threading.Timer(callBack, null, 3000, Timeout.Infinite);
			}
			else
			{
				MessageBox.Show("Select Picon's directory", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void RemoveLogoButton_Click(object sender, EventArgs e)
		{
			// Clearing the preview makes the size handlers skip re-rendering until a new logo is
			// chosen.
			LogoPreview.Image = null;
			foreach (DataGridViewRow row in ServicesGrid.SelectedRows)
			{
				var item = (ServiceItem)row.DataBoundItem;
				// Unlike the save button, this writes Logo.Empty through SaveLogo rather than
				// calling RemoveLogo. It also does not check that a picon directory was chosen.
				item.SetLogo(Logo.Empty, false);
				item.SaveLogo(PiconDirText.Text);
				StatusBarText.Text = "Removed from disk...";
				TimerCallback callBack = delegate(object o)
				{
					StatusBar.Invoke(new MethodInvoker(() =>
					{
						StatusBarText.Text = "Ready...";
					}));
				};
				// A new one-shot timer is created per selected row, and each one replaces the
				// field.
				statusTimer = new System.Threading.Timer(callBack, null, 3000, Timeout.Infinite);
			}
		}
		#endregion preview_image

		#region Lyngsat
		private void LyngsatIndexButton_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show("Re-index? This will clear the index and all cached logos.", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
			{
				LyngsatIndexNumberLabel.Text = "Indexing... it may take several minutes...";
				indexingThread = new Thread(lyngsatIndex) { Name = "Lyngsat Indexer" };
				indexingThread.Start();
			}
		}

		private void lyngsatIndex()
		{
			LogosIndex.Index();
			// Index blocks this worker thread, so the counts are read only after it returns.
			LyngsatIndexNumberLabel.Invoke(new MethodInvoker(() =>
			{
				LyngsatIndexNumberLabel.Text = string.Format("Logos -> Indexed: {0}, Cached: {1}", LogosIndex.GetIndexNumber(), LogosIndex.GetCacheNumber());
			}));
		}

		private void LyngsatSearchButton_Click(object sender, EventArgs e)
		{
			LyngsatIndexNumberLabel.Text = "Searching... it may take several minutes...";
			searchingThread = new Thread(lyngsatSearch) { Name = "Lyngsat Searcher" };
			searchingThread.Start(LyngsatQueryText.Text);
		}

		private void lyngsatSearch(object query)
		{
			LyngsatPanel.Invoke(new MethodInvoker(() =>
			{
				// Controls.Clear alone leaves the removed boxes undisposed. Disposing them also
				// disposes their tooltips via the Disposed handler.
				foreach (var control in LyngsatPanel.Controls.Cast<Control>().ToList())
				{
					control.Dispose();
				}
				LyngsatPanel.Controls.Clear();
			}));
			// Results arrive through OnFoundLogo, whose handler adds boxes with the blocking
			// Invoke. Logos reported on this thread are already in the panel when the count is
			// read.
			LogosIndex.Search(query.ToString());
			var count = 0;
			LyngsatPanel.Invoke(new MethodInvoker(() =>
			{
				count = LyngsatPanel.Controls.Count;
			}));
			LyngsatIndexNumberLabel.Invoke(new MethodInvoker(() =>
			{
				LyngsatIndexNumberLabel.Text = "Found images: " + count;
			}));
		}

		private void LogosIndex_OnFoundLogo(object sender, LyngsatLogoEventArgs e)
		{
			LyngsatPanel.Invoke(new MethodInvoker(() =>
			{
				var pb = new PictureBox();
				pb.Size = new Size(52, 39);
				pb.Margin = new Padding(5, 5, 5, 5);
				pb.ImageLocation = e.LogoPath;
				// box_Click reads the id back from this name by skipping the three-letter prefix,
				// e.g. "Pic42" gives 42. The prefix and the parse must change together.
				pb.Name = "Pic" + e.ImageId;
				pb.Cursor = Cursors.Hand;
				pb.Click += new EventHandler(box_Click);
				LyngsatPanel.Controls.Add(pb);
				var toolTip = new ToolTip();
				toolTip.SetToolTip(pb, e.Name);
				pb.Disposed += (s, a) => toolTip.Dispose();
			}));
		}

		private void LogosIndex_OnMessage(object sender, MessageEventArgs e)
		{
			LyngsatIndexNumberLabel.Invoke(new MethodInvoker(() =>
			{
				LyngsatIndexNumberLabel.Text = e.Message;
			}));
		}

		private void box_Click(object sender, EventArgs e) {
			var box = (PictureBox)sender;
			var imageId = Convert.ToInt32(box.Name.Substring(3));
			byte[] buffer;
			// Sets originalImage so later size changes re-render this logo.
			originalImage = LogosIndex.GetImage(imageId, LogosIndex.ImageType.Full, out buffer);
			var firstPhase = Logo.Resize(originalImage, new Size((int)LogoWidthNumeric.Value, (int)LogoHeightNumeric.Value));
			LogoPreview.Image = Logo.Fill(firstPhase, new Size((int)LogoWidthNumeric.Value, (int)LogoHeightNumeric.Value));
		}

		private void LyngsatQueryText_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				LyngsatSearchButton_Click(this, EventArgs.Empty);
			}
		}
		#endregion

		private void ServicesGrid_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			// Only the channel (3), provider (4) and satellite (5) headers sort, each ending with
			// name as a tie-breaker. A new list is bound each time, but it holds the same item
			// objects, so loaded logos stay.
			switch (e.ColumnIndex)
			{
				case 5:
					ServicesGrid.DataSource = ((List<ServiceItem>)ServicesGrid.DataSource).OrderBy(item => item.Satellite).ThenBy(item => item.Name).ToList();
					break;
				case 3:
					ServicesGrid.DataSource = ((List<ServiceItem>)ServicesGrid.DataSource).OrderBy(item => item.Name).ToList();
					break;
				case 4:
					ServicesGrid.DataSource = ((List<ServiceItem>)ServicesGrid.DataSource).OrderBy(item => item.Provider).ThenBy(item => item.Name).ToList();
					break;
			}
		}

		private void HomepageLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			System.Diagnostics.Process.Start("http://picons.example");
		}

		private void PreviewListImageButton_Click(object sender, EventArgs e)
		{
			if (SaveFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				// Two logos per 39-pixel row plus 40 pixels of margin. For example, 5 selected
				// rows give ceil(5/2) = 3 rows, a height of 3*39+40 = 157.
				using (var preview = new Bitmap(820, (int)Math.Ceiling(ServicesGrid.SelectedRows.Count / 2d) * 39 + 40))
				{
					using (var graphics = Graphics.FromImage(preview))
					using (var font = new Font("Arial", 8))
					{
						// A new bitmap starts fully transparent, so a white background is painted
						// first.
						graphics.FillRectangle(Brushes.White, 0, 0, preview.Width, preview.Height);
						for (var i = 0; i < ServicesGrid.SelectedRows.Count; i++)
						{
							var item = (ServiceItem)ServicesGrid.SelectedRows[i].DataBoundItem;
							// Even indexes go in the left column and odd ones 400 pixels to the
							// right. For example, i = 3 gives x = 410 and y = 10 + 1*39 = 49.
							var x = 10 + (i % 2 == 0 ? 0 : 400);
							var y = 10 + i / 2 * 39;
							graphics.DrawImageUnscaled(item.LogoImage, x, y);
							var info = string.Format("{0} - {1} ({2}, SID: {3})", item.Name, item.Satellite, item.Transponder, item.SID);
							graphics.DrawString(info, font, Brushes.Black, x + item.LogoImage.Width + 5, y + 10);
						}
						graphics.Save();
					}
					preview.Save(SaveFileDialog.FileName, System.Drawing.Imaging.ImageFormat.Png);
				}
			}
		}
	}
}
