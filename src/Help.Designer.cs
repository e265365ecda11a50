namespace WindowsFormsApplication1
{
    partial class Help
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox textBox_help;
        private System.Windows.Forms.Button button_close;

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
            this.textBox_help = new System.Windows.Forms.TextBox();
            this.button_close = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // textBox_help
            // 
            this.textBox_help.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_help.Location = new System.Drawing.Point(14, 15);
            this.textBox_help.Multiline = true;
            this.textBox_help.Name = "textBox_help";
            this.textBox_help.ReadOnly = true;
            this.textBox_help.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox_help.Size = new System.Drawing.Size(672, 380);
            this.textBox_help.TabIndex = 1;
            this.textBox_help.Text = "Uus salvestus: vajuta \"Uus salvestus\", kirjuta salvestuse nimi ja vajuta \"Valmis\".\r\n\r\n" +
    "Lausete lisamine: salvestuse aknas vali menüüst \"Lisa laused\" üks lausete komplekt või tekstifail, " +
    "kus igal real on üks lause. Korduvaid lauseid ei lisata.\r\n\r\n" +
    "Salvestamine: vajuta \"Alusta salvestamist\". Loe lause ette ja vajuta \"Järgmine\". \"Paus\" jätab " +
    "pooleli lause salvestamata, järgmine \"Järgmine\" salvestab selle uuesti. Kui kõik on loetud, sulge aken.\r\n\r\n" +
    "Ridade märkimine: klõps veerus \"Halb\" märgib salvestuse halvaks, klõps veerus \"Aeg\" jätab lugemata " +
    "lause vahele (\"Ära loe\"), ▶️ kuulab salvestuse üle ja ❌ kustutab selle aja, et lauset uuesti lugeda. " +
    "Veergu \"Kommentaar\" saab kirjutada.\r\n\r\n" +
    "Saatmiseks pakkimine: vali loetelust salvestus ja vajuta \"Paki salvestus saatmiseks\". " +
    "Salvestatud laused pakitakse zip-faili.\r\n\r\n" +
    "Kustutamine: vali loetelust salvestus ja vajuta \"Kustuta salvestus\".";
            // 
            // button_close
            // 
            this.button_close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_close.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_close.Location = new System.Drawing.Point(559, 405);
            this.button_close.Name = "button_close";
            this.button_close.Size = new System.Drawing.Size(127, 34);
            this.button_close.TabIndex = 0;
            this.button_close.Text = "Sulge";
            this.button_close.UseVisualStyleBackColor = true;
            // 
            // Help
            // 
            this.AcceptButton = this.button_close;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.button_close;
            this.ClientSize = new System.Drawing.Size(700, 450);
            this.Controls.Add(this.button_close);
            this.Controls.Add(this.textBox_help);
            this.Name = "Help";
            this.Text = "Abi";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
