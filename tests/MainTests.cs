/*
 * Tests for the Main window, driven through the Ui helpers. The first test builds a new project
 * from the trial list and a text file, closes the window while an edit is still open, and reloads
 * the project. The second loads a two-row index and clicks the row buttons. Each test makes its
 * own folder under Ui.Root and deletes it in finally. File dialogs are answered by timers, so each
 * ChooseFile call comes before the menu click that opens its dialog.
 */
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using NAudio.Wave;
using WindowsFormsApplication1;
using Xunit;

namespace Salvestaja.Tests
{
    public class MainTests
    {
        /// <summary>
        /// Finds a column by the field it is bound to, not by its position. Single throws if no
        /// column, or more than one, binds that name.
        /// </summary>
        private static int Column(DataGridView grid, string name)
        {
            return grid.Columns.Cast<DataGridViewColumn>().Single(c => c.DataPropertyName == name).Index;
        }

        [Fact]
        public void NewProjectTakesAListAndATextFile_IsSavedOnClose_AndLoadsBack()
        {
            // With a null index no 0index.kj2 is written, so the project starts empty and is
            // opened with NewWork rather than LoadWork.
            string folder = Ui.NewProject(null);
            string text = Path.Combine(folder, "laused.txt");
            // One sentence of the trial list, one line with a tab twice, and one new line.
            File.WriteAllLines(text, new[] { "Ta mõtles mitu päeva.", "Kaks\tsõna.", "Kaks\tsõna.", "Viimane lause." }, Encoding.UTF8);
            try
            {
                using (var main = new Main())
                {
                    main.NewWork(folder);
                    main.Show();
                    Ui.Menu(main, "menuItem_proov");
                    Ui.ChooseFile(text);
                    Ui.Menu(main, "menuItem_txt");
                    DataGridView grid = Ui.Find<DataGridView>(main, "dGV");
                    DataTable table = (DataTable)grid.DataSource;
                    // Only 2 of the file's 4 lines become rows: the trial sentence and the
                    // repeated line are not added again. The trial list gives 13 rows, so the
                    // total is 13 + 2 = 15, and the tab comes out as a space.
                    Assert.Equal(15, table.Rows.Count);
                    Assert.Equal(new[] { "Kaks sõna.", "Viimane lause." }, table.Rows.Cast<DataRow>().Skip(13).Select(r => (string)r["Sisu"]));
                    // File names follow the row number in five padded digits, so the 15th row gets
                    // lause_00015.wav.
                    Assert.Equal("lause_00015.wav", table.Rows[14]["Fail"]);
                    Assert.Equal("Loetud 0 / 15, sel korral 0", Ui.Find<Label>(main, "label_stats").Text);

                    // A comment still being typed when the window closes.
                    grid.CurrentCell = grid.Rows[0].Cells[Column(grid, "Kommentaar")];
                    // The edit is left uncommitted. Closing the window must still save it, which
                    // the reload checks through row 0's Kommentaar.
                    Assert.True(grid.BeginEdit(true));
                    grid.EditingControl.Text = "hea";
                    main.Close();
                }
                // The project is saved on close as 0index.kj2 inside its folder.
                Assert.True(File.Exists(Path.Combine(folder, "0index.kj2")));

                using (var main = new Main())
                {
                    main.LoadWork(folder);
                    main.Show();
                    DataTable table = (DataTable)Ui.Find<DataGridView>(main, "dGV").DataSource;
                    Assert.Equal(15, table.Rows.Count);
                    Assert.Equal("hea", table.Rows[0]["Kommentaar"]);
                    Ui.Menu(main, "menuItem_proov");
                    // Adding the trial list again adds nothing, because all its sentences are
                    // already present.
                    Assert.Equal(15, table.Rows.Count);
                    Ui.Menu(main, "menuItem_demo");
                    // The demo list adds 9 rows, and numbering continues from the count, so row 24
                    // gets lause_00024.wav.
                    Assert.Equal(24, table.Rows.Count);
                    Assert.Equal("lause_00024.wav", table.Rows[23]["Fail"]);
                }
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void RowButtonsMarkSkipClearAndPlay()
        {
            // Two index rows: the first has an Aeg value of 1:500, the second is empty. Only the
            // first gets a wave file below.
            string folder = Ui.NewProject("!INDEX\t3\n" +
                "lause_00001.wav\t1:500\t\tEsimene lause.\t\t\n" +
                "lause_00002.wav\t\t\tTeine lause.\t\t\n");
            // 9600 bytes of 16-bit mono at 48000 Hz is 4800 samples, or 0.1 seconds of silence.
            using (var writer = new WaveFileWriter(Path.Combine(folder, "lause_00001.wav"), new WaveFormat(48000, 16, 1)))
            {
                writer.Write(new byte[9600], 0, 9600);
            }
            try
            {
                using (var main = new Main())
                {
                    main.LoadWork(folder);
                    main.Show();
                    DataGridView grid = Ui.Find<DataGridView>(main, "dGV");
                    DataTable table = (DataTable)grid.DataSource;
                    Label stats = Ui.Find<Label>(main, "label_stats");
                    void Click(string column, int row) => Ui.RaiseCellEvent(grid, "OnCellClick", Column(grid, column), row);

                    // On a row without a take, an Aeg click toggles "Ära loe". The marked row
                    // counts as done, so the stats read 2 / 2.
                    Click("Aeg", 1);
                    Assert.Equal("Ära loe", table.Rows[1]["Aeg"]);
                    Assert.Equal("Loetud 2 / 2, sel korral 0", stats.Text);
                    Click("Aeg", 1);
                    Assert.Equal("", table.Rows[1]["Aeg"]);
                    // On a row that already has a time, an Aeg click leaves the value unchanged.
                    Click("Aeg", 0);
                    Assert.Equal("1:500", table.Rows[0]["Aeg"]);

                    Click("Halb", 0);
                    Assert.Equal("halb", table.Rows[0]["Halb"]);
                    Click("Halb", 0);
                    Assert.Equal("", table.Rows[0]["Halb"]);

                    // Only a row with a take plays; the other has no file.
                    Click(" ", 0);
                    // Clicking play on the row without a file must simply not throw.
                    Click(" ", 1);

                    // The "  " button clears row 0's Aeg, " " and "  " cells. Row 1 was already
                    // cleared, so the count falls to 0 / 2.
                    Click("  ", 0);
                    Assert.Equal(new object[] { "", "", "" }, new[] { table.Rows[0]["Aeg"], table.Rows[0][" "], table.Rows[0]["  "] });
                    Assert.Equal("Loetud 0 / 2, sel korral 0", stats.Text);
                }
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }
}
