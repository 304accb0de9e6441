/*
 * Serves as the base for the stock screens: it builds one fixed layout (info panel, filter button,
 * grid, barcode field and bottom buttons) and lets each derived form pick which parts it uses.
 * Derived constructors set the Visible flags. OnLoad then reads them once to hide controls and
 * stretch their neighbours into the freed space, and GUISettings reads them on every refresh to
 * decide what is enabled. LoadData asks Program.Core for the form's data and fills the grid, the
 * info lines and the filter caption from it. Clicks, double-clicks and key presses all end up
 * moving the grid's active row or calling the Next, Back, Finish or Other handlers, which derived
 * forms can override.
 */
namespace FENDANIA.Client.Stock
{
    using System;
    using System.Windows.Forms;
    using System.Drawing;
    using System.Data;
    using FENDANIA.Communication;
    using FENDANIA.Client.Core;

    [System.ComponentModel.DesignerCategory("Form")]
    [System.ComponentModel.DesignTimeVisible(false)]
    public class FormTemplate : FormBase
    {
        /// <summary>
        /// Protected, so derived forms can recolour the panel, as BatchInfo and BatchProcessing do.
        /// </summary>
        protected System.Windows.Forms.Panel infoPanel;
        private System.Windows.Forms.Label infoTextLine1;
        private System.Windows.Forms.Label infoTextLine2;
        private System.Windows.Forms.Button filterButton;
        /// <summary>
        /// Kept private and exposed to FormBase as MainDataGrid by the constructor.
        /// </summary>
        private System.Windows.Forms.DataGrid dataGrid;
        private System.Windows.Forms.Button backButton;
        private System.Windows.Forms.Button finishButton;
        private System.Windows.Forms.Button userFunctionButton;
        private System.Windows.Forms.Button reloadButton;
        /// <summary>
        /// Protected so a derived form can relabel it after the base constructor has set its
        /// default text, as BatchesList does.
        /// </summary>
        protected System.Windows.Forms.Button otherButton;
        private System.Windows.Forms.Button nextButton;
        private System.Windows.Forms.Label barCodeLabel;
        private System.Windows.Forms.TextBox barCodeText;

        /// <summary>
        /// Filter and info values are kept as named parameters on Data rather than in fields, so
        /// they live wherever Data keeps its parameters.
        /// </summary>
        public string FilterID
        {
            get { return Data.GetParam("FilterID"); }
            set { Data.SetParam("FilterID", value); }
        }

        public string FilterName
        {
            get { return Data.GetParam("FilterName"); }
            set { Data.SetParam("FilterName", value); }
        }

        /// <summary>
        /// FilterButtonClick reads this and copies it into FilterID before it reloads.
        /// </summary>
        public string NextFilterID
        {
            get { return Data.GetParam("NextFilterID"); }
            set { Data.SetParam("NextFilterID", value); }
        }

        public string NextFilterName
        {
            get { return Data.GetParam("NextFilterName"); }
            set { Data.SetParam("NextFilterName", value); }
        }

        /// <summary>
        /// Read-only here. LoadData copies it into the first info label, but only when the info
        /// panel is visible.
        /// </summary>
        protected string InfoTextLine1
        {
            get { return Data.GetParam("InfoTextLine1"); }
        }

        protected string InfoTextLine2
        {
            get { return Data.GetParam("InfoTextLine2"); }
        }

        /// <summary>
        /// Automatic continuation is allowed only when GUIUtils reports a selectable row in the
        /// grid.
        /// </summary>
        protected override bool CanAutoContinue
        {
            get { return GUIUtils.DataGridRowForSelect(dataGrid); }
        }

        /// <summary>
        /// Defaults: the info panel, filter, finish, other and barcode controls start hidden, while
        /// the function, next and reload buttons start shown. BatchNew keeps all of these, so it
        /// shows only the grid and the bottom buttons.
        /// </summary>
        protected bool VisibleInfoPanel { get; set; } = false;
        protected bool VisibleFilter { get; set; } = false;
        protected bool VisibleFinish { get; set; } = false;
        protected bool VisibleOther { get; set; } = false;
        protected bool VisibleBarCode { get; set; } = false;
        protected bool VisibleUserFunctions { get; set; } = true;
        protected bool VisibleNext { get; set; } = true;
        protected bool VisibleReload { get; set; } = true;

        public FormTemplate()
        {
            InitializeComponent();
            // These texts replace the placeholder texts set in InitializeComponent, so they must
            // come after it.
            this.nextButton.Text = (string)Program.Core.UITexts[@"NextButton"] + @" >";
            this.otherButton.Text = (string)Program.Core.UITexts[@"OtherButton"] + @" >";
            this.backButton.Text = @"< " + (string)Program.Core.UITexts[@"BackButton"];
            this.finishButton.Text = @"< " + (string)Program.Core.UITexts[@"FinishButton"];
            this.userFunctionButton.Text = (string)Program.Core.UITexts[@"FunctionButton"];
            this.reloadButton.Text = (string)Program.Core.UITexts[@"ReloadButton"];
            this.filterButton.Text = (string)Program.Core.UITexts[@"FilterButtonAll"];
            this.barCodeLabel.Text = (string)Program.Core.UITexts[@"BarCodeLabel"] + @":";
            // The controls are registered with FormBase under its own property names only after
            // InitializeComponent has created them.
            BackButton = backButton;
            NextButton = nextButton;
            ReloadButton = reloadButton;
            MainDataGrid = dataGrid;
            // Grid settings are applied once the grid has been registered as MainDataGrid.
            GUIUtils.DataGridSettings(MainDataGrid);
            BarCodeTextBox = barCodeText;
        }

        /// <summary>
        /// Enabling follows GUIEnabled, so every control is disabled while LoadData runs and
        /// enabled again in its finally block.
        /// </summary>
        protected override void GUISettings()
        {
            // Each control is enabled only if it is also marked visible, so a hidden control stays
            // disabled even while GUIEnabled is true.
            ControlSetEnabled(filterButton, GUIEnabled && VisibleFilter);
            ControlSetEnabled(finishButton, GUIEnabled && VisibleFinish);
            // Back has no visibility flag and depends on GUIEnabled alone.
            ControlSetEnabled(backButton, GUIEnabled);
            ControlSetEnabled(userFunctionButton, GUIEnabled && VisibleUserFunctions);
            // When a barcode is required, Next also needs one to have been entered, and it always
            // needs at least one record.
            ControlSetEnabled(nextButton, GUIEnabled && GUIUtils.DataGridIsRecords(dataGrid) && (!RequireBarCode || RequireBarCode && EnteredBarCode) && VisibleNext);
            ControlSetEnabled(barCodeText, GUIEnabled && VisibleBarCode);
            // Focus goes back to the barcode field whenever it is usable, so the next scan lands
            // there.
            if (GUIEnabled && VisibleBarCode) TextBoxSetFocus(barCodeText);
            // Reload follows VisibleReload, which derived forms may turn off.
            ControlSetEnabled(reloadButton, GUIEnabled && VisibleReload);
        }

        /// <summary>
        /// The resizing below takes the sizes and positions set in InitializeComponent as its
        /// starting point, so it must run before base.OnLoad and only once.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // Visibility is applied only here, once, so changing a Visible flag after the form has
            // loaded affects only enabling in GUISettings.
            ControlSetVisible(infoPanel, VisibleInfoPanel);
            ControlSetVisible(filterButton, VisibleFilter);
            ControlSetVisible(finishButton, VisibleFinish);
            ControlSetVisible(otherButton, VisibleOther);
            ControlSetVisible(barCodeLabel, VisibleBarCode);
            ControlSetVisible(barCodeText, VisibleBarCode);
            ControlSetVisible(userFunctionButton, VisibleUserFunctions);
            ControlSetVisible(reloadButton, VisibleReload);

            // With no filter button, the info panel grows to the filter button's right edge: 555 +
            // 80 - 3 = 632 wide.
            if (VisibleInfoPanel && !VisibleFilter)
            {
                infoPanel.Size = new Size(filterButton.Location.X + filterButton.Size.Width - infoPanel.Location.X, infoPanel.Size.Height);
            }

            // With the whole top row hidden, the grid moves up to y = 3 and gains the 35 pixels
            // between 3 and 38.
            if (!VisibleInfoPanel && !VisibleFilter)
            {
                dataGrid.Size = new Size(dataGrid.Size.Width, dataGrid.Size.Height + (dataGrid.Location.Y - infoPanel.Location.Y));
                dataGrid.Location = new Point(dataGrid.Location.X, infoPanel.Location.Y);
            }

            // With nothing in the middle bottom row, the grid reaches down to the finish button's
            // bottom edge: 374 + 36 - y.
            if (!VisibleFinish && !VisibleBarCode && !VisibleOther)
            {
                dataGrid.Size = new Size(dataGrid.Size.Width, finishButton.Location.Y + finishButton.Size.Height - dataGrid.Location.Y);
            }

            // With no finish button, the barcode field and label start at x = 3 and gain the 86
            // pixels between 3 and 89.
            if (VisibleBarCode && !VisibleFinish)
            {
                // Starting from x = 89 and width 460, the field ends up at x = 3 with width 546.
                // The label takes the same x and width.
                barCodeText.Size = new Size(barCodeText.Size.Width + (barCodeText.Location.X - finishButton.Location.X), barCodeText.Size.Height);
                barCodeText.Location = new Point(finishButton.Location.X, barCodeText.Location.Y);
                barCodeLabel.Location = new Point(barCodeText.Location.X, barCodeLabel.Location.Y);
                barCodeLabel.Size = new Size(barCodeText.Size.Width, barCodeLabel.Size.Height);
            }

            // With no other button, the barcode field stretches to that button's right edge (635).
            // This runs after the finish adjustment, so both can apply together.
            if (VisibleBarCode && !VisibleOther)
            {
                // With finish hidden as well, x is 3 and the width becomes 555 + 80 - 3 = 632.
                // With finish shown, x stays 89 and the width becomes 546.
                barCodeText.Size = new Size(otherButton.Location.X + otherButton.Size.Width - barCodeText.Location.X, barCodeText.Size.Height);
                barCodeLabel.Size = new Size(barCodeText.Size.Width, barCodeLabel.Size.Height);
            }

            // With no function button, reload moves left to x = 89 and widens by 44 pixels.
            if (!VisibleUserFunctions)
            {
                // 416 + (133 - 89) = 460 wide, so the reload button keeps its right edge at 549.
                reloadButton.Size = new Size(reloadButton.Size.Width + (reloadButton.Location.X - userFunctionButton.Location.X), reloadButton.Size.Height);
                reloadButton.Location = new Point(userFunctionButton.Location.X, reloadButton.Location.Y);
            }

            base.OnLoad(e);
        }

        /// <summary>
        /// Returns false after showing the error if the load throws. A null data set passes null
        /// tables to the grid helpers.
        /// </summary>
        public override bool LoadData(LoadDataMode mode)
        {
            GUIEnabled = false;
            try
            {
                // The form itself and the load mode go to LoadFunctionData. The grid data comes
                // back inside the response's FParams under MainDataSet.
                CommandResponse response = Program.Core.LoadFunctionData(this, mode);
                DataSet dataSet = response.FParams.GetDataSet(@"MainDataSet");
                // The Column table sets up the grid columns before the Record table is bound as
                // the grid's rows.
                GUIUtils.DataGridSetColumns(dataGrid, dataSet?.Tables[@"Column"]);
                GUIUtils.DataGridSetDataSource(dataGrid, dataSet?.Tables[@"Record"]);

                // Only the visible parts are refreshed. Hidden labels and a hidden filter button
                // keep their old text.
                if (VisibleInfoPanel)
                {
                    infoTextLine1.Text = InfoTextLine1;
                    infoTextLine2.Text = InfoTextLine2;
                }

                if (VisibleFilter)
                {
                    // The button shows the current filter's name in place of the "All" text set in
                    // the constructor.
                    filterButton.Text = FilterName;
                }

                return true;
            }
            catch (Exception e)
            {
                // Any exception from the load request, from reading the data set or from the grid
                // helpers ends up here. The finally block still re-enables the GUI.
                GUIUtils.ShowExceptionMessage(e);
                return false;
            }
            finally { GUIEnabled = true; }
        }

        /// <summary>
        /// Empty hook for derived forms. The panel and both of its labels send clicks here.
        /// </summary>
        protected virtual void InfoPanelClick(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The next filter id becomes the current one, then the data is reloaded as new data.
        /// </summary>
        protected virtual void FilterButtonClick(object sender, EventArgs e)
        {
            FilterID = NextFilterID;
            // The bool result is not checked here, because LoadData has already shown any error
            // itself.
            LoadData(LoadDataMode.NewData);
        }

        protected virtual void OtherButtonClick(object sender, EventArgs e)
        {
            // Other and Finish both pass straight to ControlClick. Derived forms override them to
            // add a confirmation first, as BatchProcessing does for Finish.
            ControlClick(sender, e);
        }

        protected virtual void FinishButtonClick(object sender, EventArgs e)
        {
            ControlClick(sender, e);
        }

        protected virtual void DataGridClick(object sender, EventArgs e)
        {
            // The "as" cast gives null if the sender is not a DataGrid. The grid's own Click and
            // DoubleClick events always pass the grid itself.
            GUIUtils.DataGridGoToRow(sender as DataGrid);
        }

        /// <summary>
        /// The row is selected first so that Next acts on the row that was double-clicked.
        /// </summary>
        protected virtual void DataGridDoubleClick(object sender, EventArgs e)
        {
            DataGridClick(sender, e);
            // Checking Enabled applies the same rules as GUISettings (records present, barcode
            // entered when required, VisibleNext), so a double-click cannot get past them.
            if (nextButton.Enabled)
            {
                // The call is virtual, so an override such as BatchesList's confirmation still
                // runs on a double-click.
                NextButtonClick(nextButton, e);
            }
        }

        /// <summary>
        /// The base handler runs first, and any key it marks as handled is skipped here.
        /// </summary>
        protected override void OnKeyDown(object sender, KeyEventArgs e)
        {
            base.OnKeyDown(sender, e);
            if (e.Handled) return;

            // Up and Down move the row one step from CurrentRowIndex and are marked handled, so
            // the grid does not move the row a second time.
            if (e.KeyCode == Keys.Up)
            {
                GUIUtils.DataGridGoToRow(dataGrid, dataGrid.CurrentRowIndex - 1);
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Down)
            {
                GUIUtils.DataGridGoToRow(dataGrid, dataGrid.CurrentRowIndex + 1);
                e.Handled = true;
            }
            else if (e.KeyCode != Keys.Left && e.KeyCode != Keys.Right)
            {
                // Any other key except Left and Right moves focus to the barcode field, so typed
                // characters and scanner input land there instead of in the grid.
                if (barCodeText.Enabled && !barCodeText.Focused) TextBoxSetFocus(barCodeText);
            }
        }

        /// <summary>
        /// After arrow keys move the grid cursor, the current row is selected again so the active
        /// row stays in step with it.
        /// </summary>
        protected virtual void FormKeyUp(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in InitializeComponent, so the form gets this KeyUp event even
            // while the grid has focus.
            if (dataGrid.Focused && (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.Left || e.KeyCode == Keys.Right))
            {
                GUIUtils.DataGridGoToRow(dataGrid);
            }
        }

        /// <summary>
        /// The coordinates here are the baseline that OnLoad adjusts, so changing them also changes
        /// the resize arithmetic there.
        /// </summary>
        private void InitializeComponent()
        {
            this.backButton = new System.Windows.Forms.Button();
            this.finishButton = new System.Windows.Forms.Button();
            this.reloadButton = new System.Windows.Forms.Button();
            this.dataGrid = new System.Windows.Forms.DataGrid();
            this.infoTextLine1 = new System.Windows.Forms.Label();
            this.infoPanel = new System.Windows.Forms.Panel();
            this.infoTextLine2 = new System.Windows.Forms.Label();
            this.barCodeText = new System.Windows.Forms.TextBox();
            this.barCodeLabel = new System.Windows.Forms.Label();
            this.nextButton = new System.Windows.Forms.Button();
            this.otherButton = new System.Windows.Forms.Button();
            this.filterButton = new System.Windows.Forms.Button();
            this.userFunctionButton = new System.Windows.Forms.Button();
            this.infoPanel.SuspendLayout();
            this.SuspendLayout();

            this.backButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.backButton.BackColor = Color.FromArgb(128, 255, 128);
            this.backButton.Location = new Point(3, 415);
            this.backButton.Name = @"Back";
            this.backButton.Size = new Size(80, 36);
            this.backButton.TabIndex = 7;
            this.backButton.Text = @"<  Back";
            this.backButton.Click += new EventHandler(this.BackButtonClick);

            this.finishButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.finishButton.BackColor = Color.FromArgb(255, 128, 128);
            this.finishButton.Location = new Point(3, 374);
            this.finishButton.Name = @"Finish";
            this.finishButton.Size = new Size(80, 36);
            this.finishButton.TabIndex = 6;
            this.finishButton.Text = @"<  Finish";
            this.finishButton.Click += new EventHandler(this.FinishButtonClick);

            this.reloadButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.reloadButton.BackColor = Color.FromArgb(128, 192, 255);
            this.reloadButton.Location = new Point(133, 415);
            this.reloadButton.Name = @"Reload";
            this.reloadButton.Size = new Size(416, 36);
            this.reloadButton.TabIndex = 2;
            this.reloadButton.Text = @"Reload";
            this.reloadButton.Click += new EventHandler(this.ReloadButtonClick);

            this.dataGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGrid.BackColor = Color.FromArgb(255, 255, 255);
            this.dataGrid.BackgroundColor = Color.FromArgb(192, 224, 255);
            this.dataGrid.ForeColor = Color.FromArgb(0, 0, 0);
            this.dataGrid.Location = new Point(4, 38);
            this.dataGrid.Name = @"MainDataGrid";
            this.dataGrid.RowHeadersVisible = false;
            this.dataGrid.Size = new Size(631, 330);
            this.dataGrid.TabIndex = 5;
            this.dataGrid.DoubleClick += new EventHandler(this.DataGridDoubleClick);
            this.dataGrid.Click += new EventHandler(this.DataGridClick);

            this.infoPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.infoPanel.BackColor = Color.FromArgb(0, 64, 192);
            this.infoPanel.Controls.Add(this.infoTextLine2);
            this.infoPanel.Controls.Add(this.infoTextLine1);
            this.infoPanel.Location = new Point(3, 3);
            this.infoPanel.Name = @"InfoPanel";
            this.infoPanel.Size = new Size(549, 34);
            this.infoPanel.Click += new EventHandler(this.InfoPanelClick);

            this.infoTextLine1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.infoTextLine1.Font = new Font(@"Tahoma", 10F, FontStyle.Regular);
            this.infoTextLine1.ForeColor = Color.Yellow;
            this.infoTextLine1.Location = new Point(4, 0);
            this.infoTextLine1.Name = @"InfoTextLine1";
            this.infoTextLine1.Size = new Size(540, 16);
            this.infoTextLine1.Click += new EventHandler(this.InfoPanelClick);

            this.infoTextLine2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.infoTextLine2.Font = new Font(@"Tahoma", 10F, FontStyle.Regular);
            this.infoTextLine2.ForeColor = Color.Yellow;
            this.infoTextLine2.Location = new Point(4, 16);
            this.infoTextLine2.Name = @"InfoTextLine2";
            this.infoTextLine2.Size = new Size(540, 16);
            this.infoTextLine2.Click += new EventHandler(this.InfoPanelClick);

            this.barCodeLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.barCodeLabel.Font = new Font(@"Tahoma", 10F, FontStyle.Bold);
            this.barCodeLabel.Location = new Point(89, 373);
            this.barCodeLabel.Name = @"BarCodeLabel";
            this.barCodeLabel.Size = new Size(459, 17);
            this.barCodeLabel.Text = @"Barcode:";

            this.barCodeText.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.barCodeText.Location = new Point(89, 390);
            this.barCodeText.Name = @"BarCode";
            this.barCodeText.Size = new Size(460, 23);
            this.barCodeText.TabIndex = 1;

            this.nextButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.nextButton.BackColor = Color.FromArgb(255, 128, 128);
            this.nextButton.Location = new Point(555, 415);
            this.nextButton.Name = @"Next";
            this.nextButton.Size = new Size(80, 36);
            this.nextButton.TabIndex = 4;
            this.nextButton.Text = @"Next  >";
            this.nextButton.Click += new EventHandler(this.NextButtonClick);

            this.otherButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.otherButton.BackColor = Color.FromArgb(192, 255, 255);
            this.otherButton.Location = new Point(555, 374);
            this.otherButton.Name = @"Other";
            this.otherButton.Size = new Size(80, 36);
            this.otherButton.TabIndex = 3;
            this.otherButton.Text = @"Other  >";
            this.otherButton.Click += new EventHandler(this.OtherButtonClick);

            this.filterButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.filterButton.BackColor = Color.FromArgb(192, 255, 255);
            this.filterButton.Location = new Point(555, 3);
            this.filterButton.Name = @"Filter";
            this.filterButton.Size = new Size(80, 34);
            this.filterButton.TabIndex = 21;
            this.filterButton.Text = @"All";
            this.filterButton.Click += new EventHandler(this.FilterButtonClick);

            this.userFunctionButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.userFunctionButton.BackColor = Color.FromArgb(192, 192, 255);
            this.userFunctionButton.Location = new Point(89, 415);
            this.userFunctionButton.Name = @"UserFunctions";
            this.userFunctionButton.Size = new Size(38, 36);
            this.userFunctionButton.TabIndex = 24;
            this.userFunctionButton.Text = @"FN";
            this.userFunctionButton.Click += new EventHandler(this.UserFunctionClick);

            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new Size(638, 455);
            this.Controls.Add(this.userFunctionButton);
            this.Controls.Add(this.filterButton);
            this.Controls.Add(this.otherButton);
            this.Controls.Add(this.nextButton);
            this.Controls.Add(this.barCodeText);
            this.Controls.Add(this.barCodeLabel);
            this.Controls.Add(this.dataGrid);
            this.Controls.Add(this.infoPanel);
            this.Controls.Add(this.reloadButton);
            this.Controls.Add(this.finishButton);
            this.Controls.Add(this.backButton);
            this.KeyPreview = true;
            this.KeyUp += new KeyEventHandler(this.FormKeyUp);
            this.infoPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
