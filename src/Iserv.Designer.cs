namespace WindowsFormsApplication1
{
    partial class Iserv
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label_utt;
        private System.Windows.Forms.Button button_next;
        private System.Windows.Forms.Button button_pause;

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
            this.label_utt = new System.Windows.Forms.Label();
            this.button_next = new System.Windows.Forms.Button();
            this.button_pause = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_utt
            // 
            this.label_utt.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label_utt.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F);
            this.label_utt.Location = new System.Drawing.Point(14, 15);
            this.label_utt.Name = "label_utt";
            this.label_utt.Size = new System.Drawing.Size(872, 240);
            this.label_utt.TabIndex = 2;
            this.label_utt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // button_next
            // 
            this.button_next.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_next.Location = new System.Drawing.Point(612, 270);
            this.button_next.Name = "button_next";
            this.button_next.Size = new System.Drawing.Size(274, 46);
            this.button_next.TabIndex = 0;
            this.button_next.Text = "Järgmine";
            this.button_next.UseVisualStyleBackColor = true;
            this.button_next.Click += new System.EventHandler(this.Button_next_Click);
            // 
            // button_pause
            // 
            this.button_pause.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button_pause.Location = new System.Drawing.Point(14, 270);
            this.button_pause.Name = "button_pause";
            this.button_pause.Size = new System.Drawing.Size(274, 46);
            this.button_pause.TabIndex = 1;
            this.button_pause.Text = "Paus";
            this.button_pause.UseVisualStyleBackColor = true;
            this.button_pause.Click += new System.EventHandler(this.Button_pause_Click);
            // 
            // Iserv
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(900, 330);
            this.Controls.Add(this.button_pause);
            this.Controls.Add(this.button_next);
            this.Controls.Add(this.label_utt);
            this.Name = "Iserv";
            this.Text = "Loe ette";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Iserv_FormClosed);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
