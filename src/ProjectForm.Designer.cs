namespace WindowsFormsApplication1
{
    partial class ProjectForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DataGridView dGV;
        private System.Windows.Forms.Button button_new;
        private System.Windows.Forms.Button button_pack;
        private System.Windows.Forms.Button button_open;
        private System.Windows.Forms.Button button_help;
        private System.Windows.Forms.Button button_delete;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProjectForm));
            this.dGV = new System.Windows.Forms.DataGridView();
            this.button_new = new System.Windows.Forms.Button();
            this.button_pack = new System.Windows.Forms.Button();
            this.button_open = new System.Windows.Forms.Button();
            this.button_help = new System.Windows.Forms.Button();
            this.button_delete = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dGV)).BeginInit();
            this.SuspendLayout();
            // 
            // dGV
            // 
            this.dGV.AllowUserToAddRows = false;
            this.dGV.AllowUserToDeleteRows = false;
            this.dGV.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dGV.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGV.Location = new System.Drawing.Point(14, 15);
            this.dGV.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dGV.MultiSelect = false;
            this.dGV.Name = "dGV";
            this.dGV.ReadOnly = true;
            this.dGV.RowHeadersWidth = 62;
            this.dGV.RowTemplate.Height = 24;
            this.dGV.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGV.Size = new System.Drawing.Size(737, 522);
            this.dGV.TabIndex = 0;
            this.dGV.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DGV_CellDoubleClick);
            // 
            // button_new
            // 
            this.button_new.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_new.Location = new System.Drawing.Point(757, 15);
            this.button_new.Name = "button_new";
            this.button_new.Size = new System.Drawing.Size(274, 46);
            this.button_new.TabIndex = 1;
            this.button_new.Text = "Uus salvestus";
            this.button_new.UseVisualStyleBackColor = true;
            this.button_new.Click += new System.EventHandler(this.Button_new_Click);
            // 
            // button_pack
            // 
            this.button_pack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_pack.Location = new System.Drawing.Point(757, 119);
            this.button_pack.Name = "button_pack";
            this.button_pack.Size = new System.Drawing.Size(274, 46);
            this.button_pack.TabIndex = 2;
            this.button_pack.Text = "Paki salvestus saatmiseks";
            this.button_pack.UseVisualStyleBackColor = true;
            this.button_pack.Click += new System.EventHandler(this.Button_pack_Click);
            // 
            // button_open
            // 
            this.button_open.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_open.Location = new System.Drawing.Point(757, 67);
            this.button_open.Name = "button_open";
            this.button_open.Size = new System.Drawing.Size(274, 46);
            this.button_open.TabIndex = 3;
            this.button_open.Text = "Ava salvestus";
            this.button_open.UseVisualStyleBackColor = true;
            this.button_open.Click += new System.EventHandler(this.Button_open_Click);
            // 
            // button_help
            // 
            this.button_help.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_help.Location = new System.Drawing.Point(757, 491);
            this.button_help.Name = "button_help";
            this.button_help.Size = new System.Drawing.Size(274, 46);
            this.button_help.TabIndex = 4;
            this.button_help.Text = "Abi";
            this.button_help.UseVisualStyleBackColor = true;
            this.button_help.Click += new System.EventHandler(this.Button_help_Click);
            // 
            // button_delete
            // 
            this.button_delete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_delete.Location = new System.Drawing.Point(757, 171);
            this.button_delete.Name = "button_delete";
            this.button_delete.Size = new System.Drawing.Size(274, 46);
            this.button_delete.TabIndex = 5;
            this.button_delete.Text = "Kustuta salvestus";
            this.button_delete.UseVisualStyleBackColor = true;
            this.button_delete.Click += new System.EventHandler(this.Button_delete_Click);
            // 
            // ProjectForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1043, 560);
            this.Controls.Add(this.button_delete);
            this.Controls.Add(this.button_help);
            this.Controls.Add(this.button_open);
            this.Controls.Add(this.button_pack);
            this.Controls.Add(this.button_new);
            this.Controls.Add(this.dGV);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ProjectForm";
            this.Text = "Salvestiste loetelu";
            this.Load += new System.EventHandler(this.ProjectForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dGV)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
