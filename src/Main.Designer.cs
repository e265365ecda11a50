namespace WindowsFormsApplication1
{
    partial class Main
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem menuItem_add;
        private System.Windows.Forms.ToolStripMenuItem menuItem_work;
        private System.Windows.Forms.ToolStripMenuItem menuItem_work21;
        private System.Windows.Forms.ToolStripMenuItem menuItem_work22;
        private System.Windows.Forms.ToolStripMenuItem menuItem_work23;
        private System.Windows.Forms.ToolStripMenuItem menuItem_work24;
        private System.Windows.Forms.ToolStripMenuItem menuItem_proov;
        private System.Windows.Forms.ToolStripMenuItem menuItem_demo;
        private System.Windows.Forms.ToolStripMenuItem menuItem_txt;
        private System.Windows.Forms.Button button_record;
        private System.Windows.Forms.Label label_utt;
        private System.Windows.Forms.Label label_stats;
        private System.Windows.Forms.DataGridView dGV;
        private System.Windows.Forms.OpenFileDialog openFileDialog_txt;
        private System.Windows.Forms.SaveFileDialog saveFileDialog_zip;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.menuItem_add = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem_work = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem_work21 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem_work22 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem_work23 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem_work24 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem_proov = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem_demo = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItem_txt = new System.Windows.Forms.ToolStripMenuItem();
            this.button_record = new System.Windows.Forms.Button();
            this.label_utt = new System.Windows.Forms.Label();
            this.label_stats = new System.Windows.Forms.Label();
            this.dGV = new System.Windows.Forms.DataGridView();
            this.openFileDialog_txt = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog_zip = new System.Windows.Forms.SaveFileDialog();
            this.menuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGV)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItem_add});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(1043, 24);
            this.menuStrip.TabIndex = 0;
            // 
            // menuItem_add
            // 
            this.menuItem_add.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItem_work,
            this.menuItem_work21,
            this.menuItem_work22,
            this.menuItem_work23,
            this.menuItem_work24,
            this.menuItem_proov,
            this.menuItem_demo,
            this.menuItem_txt});
            this.menuItem_add.Name = "menuItem_add";
            this.menuItem_add.Text = "Lisa laused";
            // 
            // menuItem_work
            // 
            this.menuItem_work.Name = "menuItem_work";
            this.menuItem_work.Text = "Laused 1";
            this.menuItem_work.Click += new System.EventHandler(this.MenuItem_work_Click);
            // 
            // menuItem_work21
            // 
            this.menuItem_work21.Name = "menuItem_work21";
            this.menuItem_work21.Text = "Laused 2";
            this.menuItem_work21.Click += new System.EventHandler(this.MenuItem_work21_Click);
            // 
            // menuItem_work22
            // 
            this.menuItem_work22.Name = "menuItem_work22";
            this.menuItem_work22.Text = "Laused 3";
            this.menuItem_work22.Click += new System.EventHandler(this.MenuItem_work22_Click);
            // 
            // menuItem_work23
            // 
            this.menuItem_work23.Name = "menuItem_work23";
            this.menuItem_work23.Text = "Laused 4";
            this.menuItem_work23.Click += new System.EventHandler(this.MenuItem_work23_Click);
            // 
            // menuItem_work24
            // 
            this.menuItem_work24.Name = "menuItem_work24";
            this.menuItem_work24.Text = "Laused 5";
            this.menuItem_work24.Click += new System.EventHandler(this.MenuItem_work24_Click);
            // 
            // menuItem_proov
            // 
            this.menuItem_proov.Name = "menuItem_proov";
            this.menuItem_proov.Text = "Proovilaused";
            this.menuItem_proov.Click += new System.EventHandler(this.MenuItem_proov_Click);
            // 
            // menuItem_demo
            // 
            this.menuItem_demo.Name = "menuItem_demo";
            this.menuItem_demo.Text = "Demosõnad";
            this.menuItem_demo.Click += new System.EventHandler(this.MenuItem_demo_Click);
            // 
            // menuItem_txt
            // 
            this.menuItem_txt.Name = "menuItem_txt";
            this.menuItem_txt.Text = "Tekstifailist...";
            this.menuItem_txt.Click += new System.EventHandler(this.MenuItem_txt_Click);
            // 
            // button_record
            // 
            this.button_record.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_record.Location = new System.Drawing.Point(757, 35);
            this.button_record.Name = "button_record";
            this.button_record.Size = new System.Drawing.Size(274, 46);
            this.button_record.TabIndex = 1;
            this.button_record.Text = "Alusta salvestamist";
            this.button_record.UseVisualStyleBackColor = true;
            this.button_record.Click += new System.EventHandler(this.Button_record_Click);
            // 
            // label_utt
            // 
            this.label_utt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label_utt.Location = new System.Drawing.Point(14, 35);
            this.label_utt.Name = "label_utt";
            this.label_utt.Size = new System.Drawing.Size(737, 46);
            this.label_utt.TabIndex = 2;
            this.label_utt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_stats
            // 
            this.label_stats.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_stats.AutoSize = true;
            this.label_stats.Location = new System.Drawing.Point(14, 530);
            this.label_stats.Name = "label_stats";
            this.label_stats.TabIndex = 3;
            // 
            // dGV
            // 
            this.dGV.AllowUserToAddRows = false;
            this.dGV.AllowUserToDeleteRows = false;
            this.dGV.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dGV.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGV.Location = new System.Drawing.Point(14, 90);
            this.dGV.Name = "dGV";
            this.dGV.RowHeadersWidth = 62;
            this.dGV.RowTemplate.Height = 24;
            this.dGV.Size = new System.Drawing.Size(1017, 430);
            this.dGV.TabIndex = 4;
            this.dGV.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGV_CellClick);
            // 
            // openFileDialog_txt
            // 
            this.openFileDialog_txt.Filter = "Tekstifailid (*.txt)|*.txt|Kõik failid (*.*)|*.*";
            this.openFileDialog_txt.Title = "Lisa laused tekstifailist";
            // 
            // saveFileDialog_zip
            // 
            this.saveFileDialog_zip.DefaultExt = "zip";
            this.saveFileDialog_zip.Filter = "Zip-failid (*.zip)|*.zip";
            this.saveFileDialog_zip.Title = "Paki salvestus saatmiseks";
            // 
            // Main
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1043, 560);
            this.Controls.Add(this.dGV);
            this.Controls.Add(this.label_stats);
            this.Controls.Add(this.label_utt);
            this.Controls.Add(this.button_record);
            this.Controls.Add(this.menuStrip);
            this.MainMenuStrip = this.menuStrip;
            this.Name = "Main";
            this.Text = "Salvestus";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Main_FormClosing);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGV)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
