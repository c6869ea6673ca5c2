namespace Telbetec.JournalsummarizerHU
{
    partial class MainDlg
    {
        /// <summary>
        /// Szükséges tervezői változó.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// A használt erőforrások felszabadítása.
        /// </summary>
        /// <param name="disposing">TRUE, ha a felügyelt erőforrásokat is fel kell szabadítani.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// A tervező által igényelt metódus.
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.fileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.daysPage = new System.Windows.Forms.TabPage();
            this.daysGrid = new System.Windows.Forms.DataGridView();
            this.monthsPage = new System.Windows.Forms.TabPage();
            this.monthsGrid = new System.Windows.Forms.DataGridView();
            this.reportsPage = new System.Windows.Forms.TabPage();
            this.reportsGrid = new System.Windows.Forms.DataGridView();
            this.mrsPage = new System.Windows.Forms.TabPage();
            this.mrsList = new System.Windows.Forms.ListBox();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.menuStrip.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.daysPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.daysGrid)).BeginInit();
            this.monthsPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.monthsGrid)).BeginInit();
            this.reportsPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reportsGrid)).BeginInit();
            this.mrsPage.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileMenuItem});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(784, 24);
            this.menuStrip.TabIndex = 0;
            // 
            // fileMenuItem
            // 
            this.fileMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openMenuItem});
            this.fileMenuItem.Name = "fileMenuItem";
            this.fileMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileMenuItem.Text = "&Fájl";
            // 
            // openMenuItem
            // 
            this.openMenuItem.Name = "openMenuItem";
            this.openMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.openMenuItem.Size = new System.Drawing.Size(180, 22);
            this.openMenuItem.Text = "&Megnyitás...";
            this.openMenuItem.Click += new System.EventHandler(this.openMenuItem_Click);
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.daysPage);
            this.tabControl.Controls.Add(this.monthsPage);
            this.tabControl.Controls.Add(this.reportsPage);
            this.tabControl.Controls.Add(this.mrsPage);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 24);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(784, 515);
            this.tabControl.TabIndex = 1;
            // 
            // daysPage
            // 
            this.daysPage.Controls.Add(this.daysGrid);
            this.daysPage.Name = "daysPage";
            this.daysPage.Text = "Napi összesítés";
            // 
            // daysGrid
            // 
            this.daysGrid.AllowUserToAddRows = false;
            this.daysGrid.AllowUserToDeleteRows = false;
            this.daysGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.daysGrid.Name = "daysGrid";
            this.daysGrid.ReadOnly = true;
            // 
            // monthsPage
            // 
            this.monthsPage.Controls.Add(this.monthsGrid);
            this.monthsPage.Name = "monthsPage";
            this.monthsPage.Text = "Havi összesítés";
            // 
            // monthsGrid
            // 
            this.monthsGrid.AllowUserToAddRows = false;
            this.monthsGrid.AllowUserToDeleteRows = false;
            this.monthsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.monthsGrid.Name = "monthsGrid";
            this.monthsGrid.ReadOnly = true;
            // 
            // reportsPage
            // 
            this.reportsPage.Controls.Add(this.reportsGrid);
            this.reportsPage.Name = "reportsPage";
            this.reportsPage.Text = "Z jelentések";
            // 
            // reportsGrid
            // 
            this.reportsGrid.AllowUserToAddRows = false;
            this.reportsGrid.AllowUserToDeleteRows = false;
            this.reportsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reportsGrid.Name = "reportsGrid";
            this.reportsGrid.ReadOnly = true;
            // 
            // mrsPage
            // 
            this.mrsPage.Controls.Add(this.mrsList);
            this.mrsPage.Name = "mrsPage";
            this.mrsPage.Text = "MRS KÉSZ";
            // 
            // mrsList
            // 
            this.mrsList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mrsList.Name = "mrsList";
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabel});
            this.statusStrip.Location = new System.Drawing.Point(0, 539);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(784, 22);
            this.statusStrip.TabIndex = 2;
            // 
            // statusLabel
            // 
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(0, 17);
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "Naplófájl (*.xml)|*.xml|Minden fájl (*.*)|*.*";
            // 
            // MainDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.menuStrip);
            this.MainMenuStrip = this.menuStrip;
            this.Name = "MainDlg";
            this.Text = "Napló összesítő";
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.daysPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.daysGrid)).EndInit();
            this.monthsPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.monthsGrid)).EndInit();
            this.reportsPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.reportsGrid)).EndInit();
            this.mrsPage.ResumeLayout(false);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem fileMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openMenuItem;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage daysPage;
        internal System.Windows.Forms.DataGridView daysGrid;
        private System.Windows.Forms.TabPage monthsPage;
        internal System.Windows.Forms.DataGridView monthsGrid;
        private System.Windows.Forms.TabPage reportsPage;
        internal System.Windows.Forms.DataGridView reportsGrid;
        private System.Windows.Forms.TabPage mrsPage;
        internal System.Windows.Forms.ListBox mrsList;
        private System.Windows.Forms.StatusStrip statusStrip;
        internal System.Windows.Forms.ToolStripStatusLabel statusLabel;
        internal System.Windows.Forms.OpenFileDialog openFileDialog;
    }
}
