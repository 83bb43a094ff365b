namespace PiconCreator
{
	partial class MainForm
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.TablePanel = new System.Windows.Forms.TableLayoutPanel();
			this.PanelTop = new System.Windows.Forms.Panel();
			this.CleanupButton = new System.Windows.Forms.Button();
			this.PiconDirButton = new System.Windows.Forms.Button();
			this.LameDbButton = new System.Windows.Forms.Button();
			this.PiconDirText = new System.Windows.Forms.TextBox();
			this.LameDbText = new System.Windows.Forms.TextBox();
			this.PiconDirLabel = new System.Windows.Forms.Label();
			this.LameDbLabel = new System.Windows.Forms.Label();
			this.ServicesGrid = new System.Windows.Forms.DataGridView();
			this.PanelBottom = new System.Windows.Forms.Panel();
			this.PreviewListImageButton = new System.Windows.Forms.Button();
			this.InfoText = new System.Windows.Forms.TextBox();
			this.HomepageLink = new System.Windows.Forms.LinkLabel();
			this.LyngsatGroup = new System.Windows.Forms.GroupBox();
			this.LyngsatPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.LyngsatSearchButton = new System.Windows.Forms.Button();
			this.LyngsatQueryText = new System.Windows.Forms.TextBox();
			this.LyngsatIndexButton = new System.Windows.Forms.Button();
			this.LyngsatIndexNumberLabel = new System.Windows.Forms.Label();
			this.RemoveLogoButton = new System.Windows.Forms.Button();
			this.Help1Label = new System.Windows.Forms.Label();
			this.SaveLogoButton = new System.Windows.Forms.Button();
			this.LogoBrowseButton = new System.Windows.Forms.Button();
			this.LogoPreview = new System.Windows.Forms.PictureBox();
			this.LogoHeightLabel = new System.Windows.Forms.Label();
			this.LogoHeightNumeric = new System.Windows.Forms.NumericUpDown();
			this.LogoWidthLabel = new System.Windows.Forms.Label();
			this.LogoWidthNumeric = new System.Windows.Forms.NumericUpDown();
			this.StatusBar = new System.Windows.Forms.StatusStrip();
			this.StatusBarText = new System.Windows.Forms.ToolStripStatusLabel();
			this.StatusBarProgress = new System.Windows.Forms.ToolStripProgressBar();
			this.LogoFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.FolderDialog = new System.Windows.Forms.FolderBrowserDialog();
			this.FileDialog = new System.Windows.Forms.OpenFileDialog();
			this.SaveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.TablePanel.SuspendLayout();
			this.PanelTop.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ServicesGrid)).BeginInit();
			this.PanelBottom.SuspendLayout();
			this.LyngsatGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.LogoPreview)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.LogoHeightNumeric)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.LogoWidthNumeric)).BeginInit();
			this.StatusBar.SuspendLayout();
			this.SuspendLayout();
			// 
			// TablePanel
			// 
			this.TablePanel.ColumnCount = 1;
			this.TablePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.TablePanel.Controls.Add(this.PanelTop, 0, 0);
			this.TablePanel.Controls.Add(this.ServicesGrid, 0, 1);
			this.TablePanel.Controls.Add(this.PanelBottom, 0, 2);
			this.TablePanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TablePanel.Location = new System.Drawing.Point(0, 0);
			this.TablePanel.Name = "TablePanel";
			this.TablePanel.RowCount = 3;
			this.TablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
			this.TablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.TablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 450F));
			this.TablePanel.Size = new System.Drawing.Size(832, 762);
			this.TablePanel.TabIndex = 0;
			// 
			// PanelTop
			// 
			this.PanelTop.Controls.Add(this.CleanupButton);
			this.PanelTop.Controls.Add(this.PiconDirButton);
			this.PanelTop.Controls.Add(this.LameDbButton);
			this.PanelTop.Controls.Add(this.PiconDirText);
			this.PanelTop.Controls.Add(this.LameDbText);
			this.PanelTop.Controls.Add(this.PiconDirLabel);
			this.PanelTop.Controls.Add(this.LameDbLabel);
			this.PanelTop.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PanelTop.Location = new System.Drawing.Point(3, 3);
			this.PanelTop.Name = "PanelTop";
			this.PanelTop.Size = new System.Drawing.Size(826, 74);
			this.PanelTop.TabIndex = 0;
			// 
			// CleanupButton
			// 
			this.CleanupButton.Location = new System.Drawing.Point(755, 11);
			this.CleanupButton.Name = "CleanupButton";
			this.CleanupButton.Size = new System.Drawing.Size(62, 47);
			this.CleanupButton.TabIndex = 6;
			this.CleanupButton.Text = "Clean unused logos";
			this.CleanupButton.UseVisualStyleBackColor = true;
			this.CleanupButton.Click += new System.EventHandler(this.CleanupButton_Click);
			// 
			// PiconDirButton
			// 
			this.PiconDirButton.Location = new System.Drawing.Point(674, 35);
			this.PiconDirButton.Name = "PiconDirButton";
			this.PiconDirButton.Size = new System.Drawing.Size(75, 23);
			this.PiconDirButton.TabIndex = 5;
			this.PiconDirButton.Text = "Browse...";
			this.PiconDirButton.UseVisualStyleBackColor = true;
			this.PiconDirButton.Click += new System.EventHandler(this.PiconDirButton_Click);
			// 
			// LameDbButton
			// 
			this.LameDbButton.Location = new System.Drawing.Point(674, 11);
			this.LameDbButton.Name = "LameDbButton";
			this.LameDbButton.Size = new System.Drawing.Size(75, 23);
			this.LameDbButton.TabIndex = 4;
			this.LameDbButton.Text = "Browse...";
			this.LameDbButton.UseVisualStyleBackColor = true;
			this.LameDbButton.Click += new System.EventHandler(this.LameDbButton_Click);
			// 
			// PiconDirText
			// 
			this.PiconDirText.Location = new System.Drawing.Point(115, 37);
			this.PiconDirText.Name = "PiconDirText";
			this.PiconDirText.ReadOnly = true;
			this.PiconDirText.Size = new System.Drawing.Size(553, 20);
			this.PiconDirText.TabIndex = 3;
			// 
			// LameDbText
			// 
			this.LameDbText.Location = new System.Drawing.Point(115, 13);
			this.LameDbText.Name = "LameDbText";
			this.LameDbText.ReadOnly = true;
			this.LameDbText.Size = new System.Drawing.Size(553, 20);
			this.LameDbText.TabIndex = 2;
			// 
			// PiconDirLabel
			// 
			this.PiconDirLabel.Location = new System.Drawing.Point(9, 39);
			this.PiconDirLabel.Name = "PiconDirLabel";
			this.PiconDirLabel.Size = new System.Drawing.Size(100, 14);
			this.PiconDirLabel.TabIndex = 1;
			this.PiconDirLabel.Text = "Picon's Directory:";
			this.PiconDirLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// LameDbLabel
			// 
			this.LameDbLabel.Location = new System.Drawing.Point(9, 15);
			this.LameDbLabel.Name = "LameDbLabel";
			this.LameDbLabel.Size = new System.Drawing.Size(100, 14);
			this.LameDbLabel.TabIndex = 0;
			this.LameDbLabel.Text = "Lame DB:";
			this.LameDbLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// ServicesGrid
			// 
			this.ServicesGrid.AllowUserToAddRows = false;
			this.ServicesGrid.AllowUserToDeleteRows = false;
			this.ServicesGrid.AllowUserToResizeRows = false;
			this.ServicesGrid.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
			this.ServicesGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.ServicesGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ServicesGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.ServicesGrid.Location = new System.Drawing.Point(3, 83);
			this.ServicesGrid.Name = "ServicesGrid";
			this.ServicesGrid.ReadOnly = true;
			this.ServicesGrid.RowHeadersVisible = false;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.LightSkyBlue;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
			this.ServicesGrid.RowsDefaultCellStyle = dataGridViewCellStyle1;
			this.ServicesGrid.RowTemplate.Height = 39;
			this.ServicesGrid.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.ServicesGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.ServicesGrid.ShowCellErrors = false;
			this.ServicesGrid.ShowEditingIcon = false;
			this.ServicesGrid.ShowRowErrors = false;
			this.ServicesGrid.Size = new System.Drawing.Size(826, 226);
			this.ServicesGrid.TabIndex = 1;
			this.ServicesGrid.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.ServicesGrid_ColumnHeaderMouseClick);
			// 
			// PanelBottom
			// 
			this.PanelBottom.Controls.Add(this.PreviewListImageButton);
			this.PanelBottom.Controls.Add(this.InfoText);
			this.PanelBottom.Controls.Add(this.HomepageLink);
			this.PanelBottom.Controls.Add(this.LyngsatGroup);
			this.PanelBottom.Controls.Add(this.RemoveLogoButton);
			this.PanelBottom.Controls.Add(this.Help1Label);
			this.PanelBottom.Controls.Add(this.SaveLogoButton);
			this.PanelBottom.Controls.Add(this.LogoBrowseButton);
			this.PanelBottom.Controls.Add(this.LogoPreview);
			this.PanelBottom.Controls.Add(this.LogoHeightLabel);
			this.PanelBottom.Controls.Add(this.LogoHeightNumeric);
			this.PanelBottom.Controls.Add(this.LogoWidthLabel);
			this.PanelBottom.Controls.Add(this.LogoWidthNumeric);
			this.PanelBottom.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PanelBottom.Enabled = false;
			this.PanelBottom.Location = new System.Drawing.Point(3, 315);
			this.PanelBottom.Name = "PanelBottom";
			this.PanelBottom.Size = new System.Drawing.Size(826, 444);
			this.PanelBottom.TabIndex = 2;
			// 
			// PreviewListImageButton
			// 
			this.PreviewListImageButton.Location = new System.Drawing.Point(9, 213);
			this.PreviewListImageButton.Name = "PreviewListImageButton";
			this.PreviewListImageButton.Size = new System.Drawing.Size(282, 23);
			this.PreviewListImageButton.TabIndex = 12;
			this.PreviewListImageButton.Text = "Preview image from selected services in Grid...";
			this.PreviewListImageButton.UseVisualStyleBackColor = true;
			this.PreviewListImageButton.Click += new System.EventHandler(this.PreviewListImageButton_Click);
			// 
			// InfoText
			// 
			this.InfoText.BackColor = System.Drawing.SystemColors.Control;
			this.InfoText.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.InfoText.Cursor = System.Windows.Forms.Cursors.Default;
			this.InfoText.Enabled = false;
			this.InfoText.Location = new System.Drawing.Point(9, 242);
			this.InfoText.Multiline = true;
			this.InfoText.Name = "InfoText";
			this.InfoText.Size = new System.Drawing.Size(282, 161);
			this.InfoText.TabIndex = 11;
			this.InfoText.Text = resources.GetString("InfoText.Text");
			// 
			// HomepageLink
			// 
			this.HomepageLink.AutoSize = true;
			this.HomepageLink.LinkColor = System.Drawing.Color.DodgerBlue;
			this.HomepageLink.Location = new System.Drawing.Point(6, 406);
			this.HomepageLink.Name = "HomepageLink";
			this.HomepageLink.Size = new System.Drawing.Size(153, 13);
			this.HomepageLink.TabIndex = 10;
			this.HomepageLink.TabStop = true;
			this.HomepageLink.Text = "http://picons.example";
			this.HomepageLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.HomepageLink_LinkClicked);
			// 
			// LyngsatGroup
			// 
			this.LyngsatGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.LyngsatGroup.Controls.Add(this.LyngsatPanel);
			this.LyngsatGroup.Controls.Add(this.LyngsatSearchButton);
			this.LyngsatGroup.Controls.Add(this.LyngsatQueryText);
			this.LyngsatGroup.Controls.Add(this.LyngsatIndexButton);
			this.LyngsatGroup.Controls.Add(this.LyngsatIndexNumberLabel);
			this.LyngsatGroup.Location = new System.Drawing.Point(297, 38);
			this.LyngsatGroup.Name = "LyngsatGroup";
			this.LyngsatGroup.Size = new System.Drawing.Size(520, 384);
			this.LyngsatGroup.TabIndex = 9;
			this.LyngsatGroup.TabStop = false;
			this.LyngsatGroup.Text = "Lyngsat Logos";
			// 
			// LyngsatPanel
			// 
			this.LyngsatPanel.AutoScroll = true;
			this.LyngsatPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.LyngsatPanel.Location = new System.Drawing.Point(3, 48);
			this.LyngsatPanel.Name = "LyngsatPanel";
			this.LyngsatPanel.Size = new System.Drawing.Size(514, 333);
			this.LyngsatPanel.TabIndex = 4;
			// 
			// LyngsatSearchButton
			// 
			this.LyngsatSearchButton.Location = new System.Drawing.Point(127, 19);
			this.LyngsatSearchButton.Name = "LyngsatSearchButton";
			this.LyngsatSearchButton.Size = new System.Drawing.Size(75, 23);
			this.LyngsatSearchButton.TabIndex = 3;
			this.LyngsatSearchButton.Text = "Search";
			this.LyngsatSearchButton.UseVisualStyleBackColor = true;
			this.LyngsatSearchButton.Click += new System.EventHandler(this.LyngsatSearchButton_Click);
			// 
			// LyngsatQueryText
			// 
			this.LyngsatQueryText.Location = new System.Drawing.Point(6, 21);
			this.LyngsatQueryText.Name = "LyngsatQueryText";
			this.LyngsatQueryText.Size = new System.Drawing.Size(115, 20);
			this.LyngsatQueryText.TabIndex = 2;
			this.LyngsatQueryText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LyngsatQueryText_KeyDown);
			// 
			// LyngsatIndexButton
			// 
			this.LyngsatIndexButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.LyngsatIndexButton.Location = new System.Drawing.Point(439, 19);
			this.LyngsatIndexButton.Name = "LyngsatIndexButton";
			this.LyngsatIndexButton.Size = new System.Drawing.Size(75, 23);
			this.LyngsatIndexButton.TabIndex = 1;
			this.LyngsatIndexButton.Text = "Re-index";
			this.LyngsatIndexButton.UseVisualStyleBackColor = true;
			this.LyngsatIndexButton.Click += new System.EventHandler(this.LyngsatIndexButton_Click);
			// 
			// LyngsatIndexNumberLabel
			// 
			this.LyngsatIndexNumberLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.LyngsatIndexNumberLabel.Location = new System.Drawing.Point(208, 21);
			this.LyngsatIndexNumberLabel.Name = "LyngsatIndexNumberLabel";
			this.LyngsatIndexNumberLabel.Size = new System.Drawing.Size(225, 18);
			this.LyngsatIndexNumberLabel.TabIndex = 0;
			this.LyngsatIndexNumberLabel.Text = "Logos -> Indexed: 0, Cached: 0";
			this.LyngsatIndexNumberLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// RemoveLogoButton
			// 
			this.RemoveLogoButton.Location = new System.Drawing.Point(424, 9);
			this.RemoveLogoButton.Name = "RemoveLogoButton";
			this.RemoveLogoButton.Size = new System.Drawing.Size(121, 23);
			this.RemoveLogoButton.TabIndex = 8;
			this.RemoveLogoButton.Text = "Remove Logo";
			this.RemoveLogoButton.UseVisualStyleBackColor = true;
			this.RemoveLogoButton.Click += new System.EventHandler(this.RemoveLogoButton_Click);
			// 
			// Help1Label
			// 
			this.Help1Label.AutoSize = true;
			this.Help1Label.Location = new System.Drawing.Point(115, 24);
			this.Help1Label.Name = "Help1Label";
			this.Help1Label.Size = new System.Drawing.Size(72, 13);
			this.Help1Label.TabIndex = 7;
			this.Help1Label.Text = "<- Output size";
			// 
			// SaveLogoButton
			// 
			this.SaveLogoButton.Location = new System.Drawing.Point(551, 9);
			this.SaveLogoButton.Name = "SaveLogoButton";
			this.SaveLogoButton.Size = new System.Drawing.Size(121, 23);
			this.SaveLogoButton.TabIndex = 6;
			this.SaveLogoButton.Text = "Save Logo";
			this.SaveLogoButton.UseVisualStyleBackColor = true;
			this.SaveLogoButton.Click += new System.EventHandler(this.SaveLogoButton_Click);
			// 
			// LogoBrowseButton
			// 
			this.LogoBrowseButton.Location = new System.Drawing.Point(297, 9);
			this.LogoBrowseButton.Name = "LogoBrowseButton";
			this.LogoBrowseButton.Size = new System.Drawing.Size(121, 23);
			this.LogoBrowseButton.TabIndex = 5;
			this.LogoBrowseButton.Text = "Browse for logo...";
			this.LogoBrowseButton.UseVisualStyleBackColor = true;
			this.LogoBrowseButton.Click += new System.EventHandler(this.LogoBrowseButton_Click);
			// 
			// LogoPreview
			// 
			this.LogoPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.LogoPreview.Location = new System.Drawing.Point(9, 59);
			this.LogoPreview.MaximumSize = new System.Drawing.Size(250, 150);
			this.LogoPreview.MinimumSize = new System.Drawing.Size(100, 60);
			this.LogoPreview.Name = "LogoPreview";
			this.LogoPreview.Size = new System.Drawing.Size(100, 60);
			this.LogoPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.LogoPreview.TabIndex = 4;
			this.LogoPreview.TabStop = false;
			// 
			// LogoHeightLabel
			// 
			this.LogoHeightLabel.AutoSize = true;
			this.LogoHeightLabel.Location = new System.Drawing.Point(16, 35);
			this.LogoHeightLabel.Name = "LogoHeightLabel";
			this.LogoHeightLabel.Size = new System.Drawing.Size(41, 13);
			this.LogoHeightLabel.TabIndex = 3;
			this.LogoHeightLabel.Text = "Height:";
			// 
			// LogoHeightNumeric
			// 
			this.LogoHeightNumeric.DataBindings.Add(new System.Windows.Forms.Binding("Value", global::PiconCreator.Properties.Settings.Default, "LogoHeight", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.LogoHeightNumeric.Location = new System.Drawing.Point(60, 33);
			this.LogoHeightNumeric.Maximum = new decimal(new int[] {
			150,
			0,
			0,
			0});
			this.LogoHeightNumeric.Minimum = new decimal(new int[] {
			60,
			0,
			0,
			0});
			this.LogoHeightNumeric.Name = "LogoHeightNumeric";
			this.LogoHeightNumeric.Size = new System.Drawing.Size(49, 20);
			this.LogoHeightNumeric.TabIndex = 2;
			this.LogoHeightNumeric.Value = global::PiconCreator.Properties.Settings.Default.LogoHeight;
			this.LogoHeightNumeric.ValueChanged += new System.EventHandler(this.LogoHeightNumeric_ValueChanged);
			// 
			// LogoWidthLabel
			// 
			this.LogoWidthLabel.AutoSize = true;
			this.LogoWidthLabel.Location = new System.Drawing.Point(16, 9);
			this.LogoWidthLabel.Name = "LogoWidthLabel";
			this.LogoWidthLabel.Size = new System.Drawing.Size(38, 13);
			this.LogoWidthLabel.TabIndex = 1;
			this.LogoWidthLabel.Text = "Width:";
			// 
			// LogoWidthNumeric
			// 
			this.LogoWidthNumeric.DataBindings.Add(new System.Windows.Forms.Binding("Value", global::PiconCreator.Properties.Settings.Default, "LogoWidth", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.LogoWidthNumeric.Location = new System.Drawing.Point(60, 7);
			this.LogoWidthNumeric.Maximum = new decimal(new int[] {
			250,
			0,
			0,
			0});
			this.LogoWidthNumeric.Minimum = new decimal(new int[] {
			100,
			0,
			0,
			0});
			this.LogoWidthNumeric.Name = "LogoWidthNumeric";
			this.LogoWidthNumeric.Size = new System.Drawing.Size(49, 20);
			this.LogoWidthNumeric.TabIndex = 0;
			this.LogoWidthNumeric.Value = global::PiconCreator.Properties.Settings.Default.LogoWidth;
			this.LogoWidthNumeric.ValueChanged += new System.EventHandler(this.LogoWidthNumeric_ValueChanged);
			// 
			// StatusBar
			// 
			this.StatusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.StatusBarText,
			this.StatusBarProgress});
			this.StatusBar.Location = new System.Drawing.Point(0, 740);
			this.StatusBar.Name = "StatusBar";
			this.StatusBar.Size = new System.Drawing.Size(832, 22);
			this.StatusBar.TabIndex = 6;
			// 
			// StatusBarText
			// 
			this.StatusBarText.Margin = new System.Windows.Forms.Padding(0, 3, 10, 2);
			this.StatusBarText.Name = "StatusBarText";
			this.StatusBarText.Size = new System.Drawing.Size(48, 17);
			this.StatusBarText.Text = "Ready...";
			// 
			// StatusBarProgress
			// 
			this.StatusBarProgress.Name = "StatusBarProgress";
			this.StatusBarProgress.Size = new System.Drawing.Size(100, 16);
			this.StatusBarProgress.Value = 40;
			this.StatusBarProgress.Visible = false;
			// 
			// LogoFileDialog
			// 
			this.LogoFileDialog.Filter = "Image Files (*.jpg, *.png)|*.jpg;*.png";
			// 
			// FolderDialog
			// 
			this.FolderDialog.RootFolder = System.Environment.SpecialFolder.MyComputer;
			this.FolderDialog.SelectedPath = global::PiconCreator.Properties.Settings.Default.PiconInitPath;
			this.FolderDialog.ShowNewFolderButton = false;
			// 
			// FileDialog
			// 
			this.FileDialog.AddExtension = false;
			this.FileDialog.FileName = "lamedb";
			this.FileDialog.Filter = "LameDB|lamedb";
			this.FileDialog.InitialDirectory = global::PiconCreator.Properties.Settings.Default.LameDbInitDir;
			this.FileDialog.Title = "Select LameDB";
			// 
			// SaveFileDialog
			// 
			this.SaveFileDialog.FileName = "preview.png";
			this.SaveFileDialog.Filter = "PNG (*.png)|*.png";
			this.SaveFileDialog.InitialDirectory = "C:\\\\";
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(832, 762);
			this.Controls.Add(this.StatusBar);
			this.Controls.Add(this.TablePanel);
			this.Name = "MainForm";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Picon Creator - channel logos for Dreambox Enigma2 receivers (satellite services only) v1.1";
			this.TablePanel.ResumeLayout(false);
			this.PanelTop.ResumeLayout(false);
			this.PanelTop.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ServicesGrid)).EndInit();
			this.PanelBottom.ResumeLayout(false);
			this.PanelBottom.PerformLayout();
			this.LyngsatGroup.ResumeLayout(false);
			this.LyngsatGroup.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.LogoPreview)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LogoHeightNumeric)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LogoWidthNumeric)).EndInit();
			this.StatusBar.ResumeLayout(false);
			this.StatusBar.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.TableLayoutPanel TablePanel;
		private System.Windows.Forms.Panel PanelTop;
		private System.Windows.Forms.Label PiconDirLabel;
		private System.Windows.Forms.Label LameDbLabel;
		private System.Windows.Forms.DataGridView ServicesGrid;
		private System.Windows.Forms.TextBox LameDbText;
		private System.Windows.Forms.Panel PanelBottom;
		private System.Windows.Forms.Button PiconDirButton;
		private System.Windows.Forms.Button LameDbButton;
		private System.Windows.Forms.TextBox PiconDirText;
		private System.Windows.Forms.FolderBrowserDialog FolderDialog;
		private System.Windows.Forms.OpenFileDialog FileDialog;
		private System.Windows.Forms.StatusStrip StatusBar;
		private System.Windows.Forms.ToolStripStatusLabel StatusBarText;
		private System.Windows.Forms.ToolStripProgressBar StatusBarProgress;
		private System.Windows.Forms.Label LogoWidthLabel;
		private System.Windows.Forms.NumericUpDown LogoWidthNumeric;
		private System.Windows.Forms.Label LogoHeightLabel;
		private System.Windows.Forms.NumericUpDown LogoHeightNumeric;
		private System.Windows.Forms.PictureBox LogoPreview;
		private System.Windows.Forms.OpenFileDialog LogoFileDialog;
		private System.Windows.Forms.Button LogoBrowseButton;
		private System.Windows.Forms.Button SaveLogoButton;
		private System.Windows.Forms.Label Help1Label;
		private System.Windows.Forms.Button RemoveLogoButton;
		private System.Windows.Forms.GroupBox LyngsatGroup;
		private System.Windows.Forms.Button LyngsatIndexButton;
		private System.Windows.Forms.Label LyngsatIndexNumberLabel;
		private System.Windows.Forms.Button LyngsatSearchButton;
		private System.Windows.Forms.TextBox LyngsatQueryText;
		private System.Windows.Forms.FlowLayoutPanel LyngsatPanel;
		private System.Windows.Forms.Button CleanupButton;
		private System.Windows.Forms.LinkLabel HomepageLink;
		private System.Windows.Forms.TextBox InfoText;
		private System.Windows.Forms.Button PreviewListImageButton;
		private System.Windows.Forms.SaveFileDialog SaveFileDialog;
	}
}
