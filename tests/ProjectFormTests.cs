/*
 * Tests for ProjectForm, the list of recordings under Ui.Root, and for its name dialog
 * ProjectFormNew. A folder is listed only if it holds 0index.kj2. The tests cover opening a
 * project by double-click, creating one through the name dialog and a Main window, refusing a name
 * already in use, deleting after confirmation, packing into a zip, and the help window. Windows
 * and message boxes are handled by Ui.WhenShown callbacks, set before the click that opens them.
 * Each callback acts once and closes its window so the click can return.
 */
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using WindowsFormsApplication1;
using Xunit;

namespace Salvestaja.Tests
{
    public class ProjectFormTests
    {
        /// <summary>
        /// The first cell of each row holds the project's folder name.
        /// </summary>
        private static List<string> Names(DataGridView grid)
        {
            return grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value).ToList();
        }

        private static void Select(DataGridView grid, string name)
        {
            // If the name is not listed, IndexOf returns -1 and the row lookup throws.
            grid.Rows[Names(grid).IndexOf(name)].Selected = true;
        }

        [Fact]
        public void ListsIndexedProjects_OpensOneByDoubleClick_AndListsANewOneNumberedFromOneAfterItsWindowCloses_ButRefusesANameInUse()
        {
            string listed = Ui.NewProject("!INDEX\t25\nlause_00001.wav\t\t\tTere.\t\t\n");
            string unlisted = Ui.NewProject(null);
            string name = Path.GetFileName(listed);
            try
            {
                using (var form = new ProjectForm())
                {
                    form.Show();
                    // Pumping lets the form fill its grid before the test reads it.
                    Ui.Pump(200);
                    DataGridView grid = Ui.Find<DataGridView>(form, "dGV");
                    Assert.Contains(name, Names(grid));
                    Assert.DoesNotContain(Path.GetFileName(unlisted), Names(grid));
                    Assert.False(grid.Columns[1].Visible);

                    string opened = null;
                    // The assertion just after the double-click depends on the callback having
                    // run, so the callback closes Main to let the double-click return.
                    Ui.WhenShown<Main>(m =>
                    {
                        opened = (string)Ui.Find<DataGridView>(m, "dGV").Rows[0].Cells[3].Value;
                        m.Close();
                    });
                    Ui.RaiseCellEvent(grid, "OnCellDoubleClick", 0, Names(grid).IndexOf(name));
                    Assert.Equal("Tere.", opened);

                    // Two callbacks are set for one click: the name dialog first, then the Main
                    // window opened for the new project.
                    Ui.WhenShown<ProjectFormNew>(f =>
                    {
                        Ui.Find<TextBox>(f, "textBox_name").Text = name + " uus";
                        Ui.Click(f, "button_ok");
                    });
                    string firstFile = null;
                    Ui.WhenShown<Main>(m =>
                    {
                        Ui.Menu(m, "menuItem_demo");
                        firstFile = (string)Ui.Find<DataGridView>(m, "dGV").Rows[0].Cells[0].Value;
                        m.Close();
                    });
                    Ui.Click(form, "button_new");
                    // The new project's files are numbered from one, whatever the other projects
                    // hold.
                    Assert.Equal("lause_00001.wav", firstFile);
                    // The space typed into the name becomes an underscore in the folder name.
                    Assert.Contains(name + "_uus", Names(grid));
                    Assert.False(grid.Columns[1].Visible);

                    // A name in use is refused, and that recording keeps its index.
                    Ui.WhenShown<ProjectFormNew>(f =>
                    {
                        Ui.Find<TextBox>(f, "textBox_name").Text = name;
                        Ui.Click(f, "button_ok");
                    });
                    string shown = null;
                    // Both kinds of window are matched, so a wrongly opened Main is still closed
                    // and the test fails on the assertion instead of hanging.
                    Ui.WhenShown(f => f is Main || f.GetType().Name == "MessageBoxForm", f =>
                    {
                        shown = f.Text;
                        if (f is Main) f.Close(); else Ui.ClickButton(f, "OK");
                    });
                    Ui.Click(form, "button_new");
                    Assert.Equal("Uus salvestus", shown);
                    // The existing project's index still holds its sentence, so the refused name
                    // did not overwrite it.
                    Assert.Contains("Tere.", File.ReadAllText(Path.Combine(listed, "0index.kj2")));
                }
            }
            finally
            {
                Directory.Delete(listed, true);
                Directory.Delete(unlisted, true);
                // Removes the folder that the new-project step created.
                Directory.Delete(listed + "_uus", true);
            }
        }

        [Fact]
        public void DeleteRemovesTheProjectOnlyAfterYes()
        {
            // The index holds only its header line, with no rows.
            string folder = Ui.NewProject("!INDEX\t1\n");
            string name = Path.GetFileName(folder);
            using (var form = new ProjectForm())
            {
                form.Show();
                Ui.Pump(200);
                DataGridView grid = Ui.Find<DataGridView>(form, "dGV");
                Select(grid, name);

                // The answer is set before the click, because the question is modal. After "No",
                // both the folder and its grid row remain.
                Ui.Answer("No");
                Ui.Click(form, "button_delete");
                Assert.True(Directory.Exists(folder));
                Assert.Contains(name, Names(grid));

                Ui.Answer("Yes");
                Ui.Click(form, "button_delete");
                Assert.False(Directory.Exists(folder));
                Assert.DoesNotContain(name, Names(grid));
            }
        }

        [Fact]
        public void PackWritesRecordedRowsUnderTheProjectName_OverAnExistingZip()
        {
            // Rows 1 and 4 have times, and row 4 is also marked halb. Row 2 is empty and row 3 is
            // marked "Ära loe".
            string folder = Ui.NewProject("!INDEX\t5\n" +
                "lause_00001.wav\t1:500\t\tEsimene lause.\t\t\n" +
                "lause_00002.wav\t\t\tTeine lause.\t\t\n" +
                "lause_00003.wav\tÄra loe\t\tKolmas lause.\t\t\n" +
                "lause_00004.wav\t0:900\thalb\tNeljas lause.\tkaja\t\n");
            string name = Path.GetFileName(folder);
            // The wave files hold plain text so that their packed contents can be compared
            // exactly.
            File.WriteAllText(Path.Combine(folder, "lause_00001.wav"), "esimene");
            File.WriteAllText(Path.Combine(folder, "lause_00004.wav"), "neljas");
            string zip = Path.Combine(Ui.Root, name + ".zip");
            // An older zip already sits at the target path and must be replaced.
            File.WriteAllText(zip, "vana");
            try
            {
                using (var form = new ProjectForm())
                {
                    form.Show();
                    Ui.Pump(200);
                    Select(Ui.Find<DataGridView>(form, "dGV"), name);
                    // The save dialog is answered with the zip path, then the message box that
                    // follows with OK.
                    Ui.ChooseFile(zip);
                    Ui.Answer("OK");
                    Ui.Click(form, "button_pack");
                }
                using (ZipArchive archive = ZipFile.OpenRead(zip))
                {
                    // Only rows 1 and 4 are packed; the halb mark does not exclude row 4. Each
                    // packed row gives a wave file and a text file, renamed to the project name
                    // plus its number, and 0index.tsv comes last.
                    Assert.Equal(new[] { name + "_00001.wav", name + "_00001.txt", name + "_00004.wav", name + "_00004.txt", "0index.tsv" },
                        archive.Entries.Select(e => e.FullName));
                    string Read(string entry) => new StreamReader(archive.GetEntry(entry).Open()).ReadToEnd();
                    Assert.Equal("esimene", Read(name + "_00001.wav"));
                    // Carriage returns are removed, so either line-ending style passes.
                    Assert.Equal("Esimene lause.\n", Read(name + "_00001.txt").Replace("\r", ""));
                    // Each index line is the renamed wave file, a tab, and the sentence.
                    Assert.Equal(name + "_00001.wav\tEsimene lause.\n" + name + "_00004.wav\tNeljas lause.\n", Read("0index.tsv").Replace("\r", ""));
                }
            }
            finally
            {
                Directory.Delete(folder, true);
                File.Delete(zip);
            }
        }

        [Fact]
        public void HelpOpensWithItsInstructions()
        {
            using (var form = new ProjectForm())
            {
                form.Show();
                string text = null;
                // The callback reads the help text and closes the window with its "Sulge" button,
                // so the click returns.
                Ui.WhenShown<WindowsFormsApplication1.Help>(h =>
                {
                    text = Ui.Find<TextBox>(h, "textBox_help").Text;
                    Ui.ClickButton(h, "Sulge");
                });
                Ui.Click(form, "button_help");
                Assert.Contains("Järgmine", text);
                Assert.Contains("Paki salvestus saatmiseks", text);
            }
        }

        [Fact]
        public void NewNameIsCleaned_AndOneThatCleansToNothingKeepsTheDialogOpen()
        {
            using (var form = new ProjectFormNew())
            {
                form.Show();
                TextBox box = Ui.Find<TextBox>(form, "textBox_name");
                // Every character of this name is removed by cleaning, so OK leaves DialogResult
                // at None and the dialog stays visible.
                box.Text = "../?!";
                Ui.Click(form, "button_ok");
                Assert.Equal(DialogResult.None, form.DialogResult);
                Assert.True(form.Visible);

                // The space and the tab each become an underscore, while "/", "." and "-" are
                // dropped and accented letters stay. The result is Õhtu_loeng_2osažš.
                box.Text = "Õhtu loeng\t/2.osa-žš";
                Ui.Click(form, "button_ok");
                Assert.Equal("Õhtu_loeng_2osažš", form.WorkName);
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
        }
    }
}
