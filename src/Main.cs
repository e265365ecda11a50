using System;
using System.Data;
using System.IO;
using System.Media;
using System.Text;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    /// <summary>
    /// The project window: the sentence table of one Document, the lists that add sentences to it,
    /// the start of the reading window and the buttons in the rows.
    /// </summary>
    public partial class Main : Form
    {
        private readonly Document doc;

        public Main()
        {
            InitializeComponent();
            doc = new Document(this);
        }

        /// <summary>
        /// Document joins file names to its folder by concatenation, so the separator is added here.
        /// </summary>
        public void NewWork(string path)
        {
            doc.NewDoc();
            doc.SetWF(path + Path.DirectorySeparatorChar);
            dGV.DataSource = doc.GetDS();
            SetUtt("");
            UpdateStats();
        }

        /// <summary>
        /// Load appends to the table, so the document is started fresh first.
        /// </summary>
        public void LoadWork(string path)
        {
            NewWork(path);
            doc.LoadWork();
            UpdateStats();
        }

        public void SaveZip(string path, string name)
        {
            LoadWork(path);
            saveFileDialog_zip.FileName = name + ".zip";
            if (saveFileDialog_zip.ShowDialog() == DialogResult.OK)
            {
                // The dialog has asked before overwriting, and the zip's Create mode refuses a file
                // that exists.
                File.Delete(saveFileDialog_zip.FileName);
                doc.SaveZip(saveFileDialog_zip.FileName, name);
            }
        }

        public void SetUtt(string text)
        {
            label_utt.Text = text;
        }

        public void UpdateStats()
        {
            label_stats.Text = "Loetud " + doc.GetWorkDone() + " / " + doc.GetWorkSize() + ", sel korral " + doc.GetCount();
        }

        private void AddWork(string[] work)
        {
            doc.LoadInternalWork(work);
            UpdateStats();
        }

        private void MenuItem_work_Click(object sender, EventArgs e)
        {
            AddWork(Laused.work);
        }

        private void MenuItem_work21_Click(object sender, EventArgs e)
        {
            AddWork(Laused.work21);
        }

        private void MenuItem_work22_Click(object sender, EventArgs e)
        {
            AddWork(Laused.work22);
        }

        private void MenuItem_work23_Click(object sender, EventArgs e)
        {
            AddWork(Laused.work23);
        }

        private void MenuItem_work24_Click(object sender, EventArgs e)
        {
            AddWork(Laused.work24);
        }

        private void MenuItem_proov_Click(object sender, EventArgs e)
        {
            AddWork(Laused.work_proov);
        }

        private void MenuItem_demo_Click(object sender, EventArgs e)
        {
            doc.LoadDemoset();
            UpdateStats();
        }

        private void MenuItem_txt_Click(object sender, EventArgs e)
        {
            if (openFileDialog_txt.ShowDialog() == DialogResult.OK)
            {
                doc.LoadTXT(new StreamReader(openFileDialog_txt.FileName, Encoding.UTF8));
                UpdateStats();
            }
        }

        private void Button_record_Click(object sender, EventArgs e)
        {
            if (!doc.IsGCinit())
            {
                doc.InitCount();
                doc.GcInit();
                doc.GcNext();
            }
        }

        private void DGV_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Row index -1 is the column header.
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            DataRow row = ((DataRowView)dGV.Rows[e.RowIndex].DataBoundItem).Row;
            switch (dGV.Columns[e.ColumnIndex].DataPropertyName)
            {
                case " ":
                    // The play mark is there only while the row has a take.
                    if (!String.Equals((string)row[" "], "", StringComparison.Ordinal))
                    {
                        new SoundPlayer(doc.GetFilenameRow(row)).Play();
                    }
                    break;
                case "  ":
                    doc.ClearRowDoneBttn(row);
                    break;
                case "Halb":
                    doc.SetRowStatus(row);
                    break;
                case "Aeg":
                    doc.ToggleRowSkip(row);
                    break;
            }
            UpdateStats();
        }

        private void Main_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Off the screen first: Mono closes no other window while a visible modal form is the
            // active one, and the reading window must close with this one.
            Hide();
            if (doc.IsGCinit())
            {
                doc.GcClose();
            }
            // A comment still being typed is written to the table before the index is saved.
            dGV.EndEdit();
            doc.SaveWork();
        }
    }
}
