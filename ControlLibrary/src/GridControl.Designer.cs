namespace ControlLibrary
{
    partial class GridControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GridControl));
            this.panelMain = new System.Windows.Forms.Panel();
            this.panelFlexGrid = new System.Windows.Forms.Panel();
            this.flexDataGrid = new RENBEMEX.Controls.FlexGrid();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.pgNavigator = new PageNavigator();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiStartGroup = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiCopyToClipboard = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiBySelection = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiExcludingSelection = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSortBySelection = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRemove = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiToggleGrids = new System.Windows.Forms.ToolStripMenuItem();
            this.fitToSizeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEndGroup = new System.Windows.Forms.ToolStripSeparator();
            this.panelMain.SuspendLayout();
            this.panelFlexGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.flexDataGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flexDataGrid.Grid)).BeginInit();
            this.panelBottom.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.panelFlexGrid);
            this.panelMain.Controls.Add(this.panelBottom);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 0);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(436, 312);
            this.panelMain.TabIndex = 0;
            // 
            // panelFlexGrid
            // 
            this.panelFlexGrid.Controls.Add(this.flexDataGrid);
            this.panelFlexGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFlexGrid.Location = new System.Drawing.Point(0, 0);
            this.panelFlexGrid.Name = "panelFlexGrid";
            this.panelFlexGrid.Size = new System.Drawing.Size(436, 259);
            this.panelFlexGrid.TabIndex = 3;
            // 
            // flexDataGrid
            // 
            this.flexDataGrid._AllowAutoSort = false;
            this.flexDataGrid._Redraw = true;
            this.flexDataGrid.AllowDragDrop = true;
            this.flexDataGrid.AllowSearch = true;
            this.flexDataGrid.AllTimeHiddenColumns = ((System.Collections.ArrayList)(null));
            this.flexDataGrid.BackColor = System.Drawing.SystemColors.ControlDark;
            this.flexDataGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.flexDataGrid.ColSearchName = "";
            this.flexDataGrid.CurrentRow = ((System.Data.DataRow)(null));
            this.flexDataGrid.DataSource = null;
            this.flexDataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flexDataGrid.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            // 
            // flexDataGrid.Grid
            // 
            this.flexDataGrid.Grid.AllowEditing = false;
            this.flexDataGrid.Grid.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Nodes;
            this.flexDataGrid.Grid.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.flexDataGrid.Grid.AutoSearch = C1.Win.C1FlexGrid.AutoSearchEnum.FromTop;
            this.flexDataGrid.Grid.BackColor = System.Drawing.Color.White;
            this.flexDataGrid.Grid.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.None;
            this.flexDataGrid.Grid.ColumnInfo = "10,0,0,0,0,85,Columns:0{Width:17;}\t";
            this.flexDataGrid.Grid.Cursor = System.Windows.Forms.Cursors.Default;
            this.flexDataGrid.Grid.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flexDataGrid.Grid.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.flexDataGrid.Grid.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.Heavy;
            this.flexDataGrid.Grid.ForeColor = System.Drawing.Color.Black;
            this.flexDataGrid.Grid.HighLight = C1.Win.C1FlexGrid.HighLightEnum.WithFocus;
            this.flexDataGrid.Grid.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
            this.flexDataGrid.Grid.Location = new System.Drawing.Point(0, 34);
            this.flexDataGrid.Grid.Name = "";
            this.flexDataGrid.Grid.Rows.DefaultSize = 17;
            this.flexDataGrid.Grid.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
            this.flexDataGrid.Grid.ShowCursor = true;
            this.flexDataGrid.Grid.Size = new System.Drawing.Size(432, 221);
            this.flexDataGrid.Grid.StyleInfo = resources.GetString("flexDataGrid.Grid.StyleInfo");
            this.flexDataGrid.Grid.TabIndex = 1;
            this.flexDataGrid.Grid.Tree.Style = C1.Win.C1FlexGrid.TreeStyleFlags.Symbols;
            this.flexDataGrid.Groups = ((System.Collections.ArrayList)(resources.GetObject("flexDataGrid.Groups")));
            this.flexDataGrid.hiddenColumnPrefix = "H_";
            this.flexDataGrid.HiddenColumns = ((System.Collections.ArrayList)(null));
            this.flexDataGrid.HideGroupColumn = false;
            this.flexDataGrid.HookUpWithDoubleClick = true;
            this.flexDataGrid.Image = null;
            this.flexDataGrid.Location = new System.Drawing.Point(0, 0);
            this.flexDataGrid.Name = "flexDataGrid";
            this.flexDataGrid.SelectedColumnsInfo = ((RENBEMEX.Controls.FlexGridColumn[])(null));
            this.flexDataGrid.SelectOnEnter = false;
            this.flexDataGrid.ShowGroups = true;
            this.flexDataGrid.Size = new System.Drawing.Size(436, 259);
            this.flexDataGrid.TabIndex = 0;
            this.flexDataGrid.TabStop = false;
            this.flexDataGrid.ValidateEdit = true;
            this.flexDataGrid.MouseClickHeaderEvent += new System.Windows.Forms.MouseEventHandler(this.flexDataGrid_MouseClickHeaderEvent);
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.pgNavigator);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new System.Drawing.Point(0, 259);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(436, 53);
            this.panelBottom.TabIndex = 0;
            // 
            // pgNavigator
            // 
            this.pgNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.pgNavigator.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pgNavigator.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pgNavigator.Location = new System.Drawing.Point(85, 0);
            this.pgNavigator.Name = "pgNavigator";
            this.pgNavigator.Size = new System.Drawing.Size(321, 53);
            this.pgNavigator.TabIndex = 7;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiStartGroup,
            this.tsmiCopyToClipboard,
            this.tsmiBySelection,
            this.tsmiExcludingSelection,
            this.tsmiSortBySelection,
            this.tsmiRemove,
            this.tsmiToggleGrids,
            this.fitToSizeToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(204, 164);
            // 
            // tsmiStartGroup
            // 
            this.tsmiStartGroup.Name = "tsmiStartGroup";
            this.tsmiStartGroup.Size = new System.Drawing.Size(200, 6);
            // 
            // tsmiCopyToClipboard
            // 
            this.tsmiCopyToClipboard.Name = "tsmiCopyToClipboard";
            this.tsmiCopyToClipboard.Size = new System.Drawing.Size(203, 22);
            this.tsmiCopyToClipboard.Text = "Copy &To Clipboard";
            this.tsmiCopyToClipboard.Click += new System.EventHandler(this.tsmiCopyToClipboard_Click);
            // 
            // tsmiBySelection
            // 
            this.tsmiBySelection.Name = "tsmiBySelection";
            this.tsmiBySelection.Size = new System.Drawing.Size(203, 22);
            this.tsmiBySelection.Text = "Filter By &Selection";
            this.tsmiBySelection.Click += new System.EventHandler(this.tsmiBySelection_Click);
            // 
            // tsmiExcludingSelection
            // 
            this.tsmiExcludingSelection.Name = "tsmiExcludingSelection";
            this.tsmiExcludingSelection.Size = new System.Drawing.Size(203, 22);
            this.tsmiExcludingSelection.Text = "Filter &Excluding Selection";
            this.tsmiExcludingSelection.Click += new System.EventHandler(this.tsmiExcludingSelection_Click);
            // 
            // tsmiSortBySelection
            // 
            this.tsmiSortBySelection.Name = "tsmiSortBySelection";
            this.tsmiSortBySelection.Size = new System.Drawing.Size(203, 22);
            this.tsmiSortBySelection.Text = "Sort By Se&lection";
            this.tsmiSortBySelection.Click += new System.EventHandler(this.tsmiSortBySelection_Click);
            // 
            // tsmiRemove
            // 
            this.tsmiRemove.Name = "tsmiRemove";
            this.tsmiRemove.Size = new System.Drawing.Size(203, 22);
            this.tsmiRemove.Text = "Remove Filter&/Sort";
            this.tsmiRemove.Click += new System.EventHandler(this.tsmiRemove_Click);
            // 
            // tsmiToggleGrids
            // 
            this.tsmiToggleGrids.Name = "tsmiToggleGrids";
            this.tsmiToggleGrids.Size = new System.Drawing.Size(203, 22);
            this.tsmiToggleGrids.Text = "View &Grid";
            this.tsmiToggleGrids.Click += new System.EventHandler(this.tsmiToggleGrids_Click);
            // 
            // fitToSizeToolStripMenuItem
            // 
            this.fitToSizeToolStripMenuItem.Name = "fitToSizeToolStripMenuItem";
            this.fitToSizeToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F12;
            this.fitToSizeToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.fitToSizeToolStripMenuItem.Text = "Fit to Si&ze";
            this.fitToSizeToolStripMenuItem.Click += new System.EventHandler(this.fitToSizeToolStripMenuItem_Click);
            // 
            // tsmiEndGroup
            // 
            this.tsmiEndGroup.Name = "tsmiEndGroup";
            this.tsmiEndGroup.Size = new System.Drawing.Size(6, 6);
            // 
            // GridControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelMain);
            this.Name = "GridControl";
            this.Size = new System.Drawing.Size(436, 312);
            this.Load += new System.EventHandler(this.GridControl_Load);
            this.panelMain.ResumeLayout(false);
            this.panelFlexGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.flexDataGrid.Grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flexDataGrid)).EndInit();
            this.panelBottom.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelMain;
        public System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripSeparator tsmiStartGroup;
        private System.Windows.Forms.ToolStripMenuItem tsmiBySelection;
        private System.Windows.Forms.ToolStripMenuItem tsmiCopyToClipboard;
        private System.Windows.Forms.ToolStripMenuItem tsmiExcludingSelection;
        private System.Windows.Forms.ToolStripMenuItem tsmiSortBySelection;
        private System.Windows.Forms.ToolStripMenuItem tsmiRemove;
        private System.Windows.Forms.ToolStripSeparator tsmiEndGroup;
        public System.Windows.Forms.ToolStripMenuItem tsmiToggleGrids;
        private System.Windows.Forms.Panel panelFlexGrid;
        public RENBEMEX.Controls.FlexGrid flexDataGrid;
        private PageNavigator pgNavigator;
        private System.Windows.Forms.ToolStripMenuItem fitToSizeToolStripMenuItem;
    }
}
