using System;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// The reading window: shows the sentence to read and steps through the document's recording
    /// session.
    /// </summary>
    public partial class Iserv : Form
    {
        private readonly Document doc;

        public Iserv(Document doc)
        {
            InitializeComponent();
            this.doc = doc;
        }

        public void SetUtt(string text)
        {
            label_utt.Text = text;
        }

        private void Button_next_Click(object sender, EventArgs e)
        {
            doc.GcNext();
        }

        private void Button_pause_Click(object sender, EventArgs e)
        {
            doc.GcPause();
        }

        /// <summary>
        /// However the window closes, the session ends, so that a new one can start.
        /// </summary>
        private void Iserv_FormClosed(object sender, FormClosedEventArgs e)
        {
            doc.GcCloseF();
        }
    }
}
