/*
 * The speech editor's download, upload, word editing and project save and open are run against a
 * connected TestDevice. Each test shows a SpeechEditorForm on a unit's network and downloads into
 * AppSettings.currentProject, whose words the dgvWords grid shows. It then edits that project with
 * WAV files written here and checks the grid rows and stored samples. ClickForUnit answers the
 * unit choice dialog each transfer opens. Close runs last in each test: it presses the Close
 * button, then deletes the unit's cache file, named by the serial number digits, and the folder
 * beside it.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using ValreVex.AutoLoadPlus.SpeechEditor;
using ValreVex.AutoLoadPlus.SpeechEditor.Configuration;
using ValreVex.AutoLoadPlus.SpeechEditor.Models;
using ValreVex.RemoteControls.ArcPlus;
using ValreVex.RemoteControls.ArcPlus.Esi;
using Xunit;

namespace ValreVex.AutoLoadPlus.Tests
{
    /// <summary>
    /// The speech editor's jobs, through SpeechEditorForm and its transfers, against the device stand-in.
    /// </summary>
    public class SpeechEditorTests
    {
        /// <summary>
        /// Writes a WAV file of n samples (PCM, 16 bits, mono) at a sample rate, and gives its samples.
        /// </summary>
        private static byte[] WriteWav(string path, int sampleRate, int n)
        {
            // Two bytes per 16-bit sample in a repeating pattern, so a read can be compared byte
            // for byte.
            byte[] samples = Enumerable.Range(0, 2 * n).Select(i => (byte)(i * 7)).ToArray();
            using (BinaryWriter writer = new BinaryWriter(File.Create(path)))
            {
                writer.Write(Encoding.ASCII.GetBytes("RIFF"));
                // The RIFF size is 36 plus the data: "WAVE" (4), the fmt chunk with its header
                // (24) and the data header (8). For n = 100 that is 200 + 36 = 236.
                writer.Write(36 + samples.Length);
                writer.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
                writer.Write(16);
                // Format 1 is PCM, and the second field is one channel.
                writer.Write((short)1);
                writer.Write((short)1);
                writer.Write(sampleRate);
                // Byte rate and block align follow from mono 16-bit: two bytes per sample, so 8000
                // Hz gives 16000 bytes a second.
                writer.Write(sampleRate * 2);
                writer.Write((short)2);
                writer.Write((short)16);
                writer.Write(Encoding.ASCII.GetBytes("data"));
                writer.Write(samples.Length);
                writer.Write(samples);
            }

            // Only the data bytes are returned, so they can be compared with what the project
            // stores for the word, without the header.
            return samples;
        }

        private static string TempFolder()
        {
            // A GUID-named folder under the temp path, created and returned by its full path.
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
        }

        /// <summary>
        /// A shown editor on the network of a unit connected to the device, and the unit.
        /// </summary>
        private static SpeechEditorForm ShowEditor(TestDevice device, out ArcPlusUnit unit)
        {
            unit = TestSupport.ConnectUnit(device);
            // The editor takes the network of the unit's site, and the unit is handed back to the
            // caller.
            SpeechEditorForm form = new SpeechEditorForm(unit.MySite.MyNetwork);
            form.Show();
            return form;
        }

        /// <summary>
        /// Clicks a button of the editor whose first dialog is the choice of the unit (the only one).
        /// </summary>
        private static void ClickForUnit(SpeechEditorForm form, string button)
        {
            // The first modal a transfer button opens is the unit choice; OK accepts the selected
            // unit. No later modal is answered here.
            TestSupport.WithModal(() => TestSupport.Find<Button>(form, button).PerformClick(), dialog => dialog.DialogResult = DialogResult.OK);
        }

        private static string[] Shown(SpeechEditorForm form)
        {
            // Cell 0 of each row is the word's name, in the grid's order after the txtFilterBox
            // filter.
            return TestSupport.Find<DataGridView>(form, "dgvWords").Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value).ToArray();
        }

        /// <summary>
        /// Clicks an entry of the grid's context menu (mono's PerformClick does not tell the menu).
        /// </summary>
        private static void ClickMenu(DataGridView grid, string text)
        {
            ToolStripItem item = grid.ContextMenuStrip.Items.Cast<ToolStripItem>().First(i => i.Text == text);
            // Calls ToolStrip's protected OnItemClicked on the context menu, raising its
            // ItemClicked event with the chosen item as a click would.
            typeof(ToolStrip).GetMethod("OnItemClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid.ContextMenuStrip, new object[] { new ToolStripItemClickedEventArgs(item) });
        }

        /// <summary>
        /// Right-clicks the grid at a point, as a user does to open its context menu.
        /// </summary>
        private static void RightClick(DataGridView grid, System.Drawing.Point point)
        {
            // Calls the grid's protected OnMouseDown with the right button at the point, so the
            // grid's own mouse handling runs as for a real click.
            typeof(DataGridView).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.Right, 1, point.X, point.Y, 0) });
        }

        private static string CachePath(ArcPlusUnit unit)
        {
            // The vocabulary cache is one file per unit in the Vocab user folder, named by the
            // unit's serial number digits.
            return Path.Combine(Paths.UserFolders[AutoLoadUserFolder.Vocab], unit.SerialNumberDigits + ".bin");
        }

        /// <summary>
        /// Closes the editor with its Close button (which deletes the project's working file) and deletes the
        /// unit's vocabulary cache.
        /// </summary>
        private static void Close(SpeechEditorForm form, ArcPlusUnit unit)
        {
            // btnCancel is the editor's Close button.
            TestSupport.Find<Button>(form, "btnCancel").PerformClick();
            File.Delete(CachePath(unit));
            // ChangeExtension with null drops ".bin", giving the folder beside the cache file;
            // Directory.Delete throws if that folder is missing.
            Directory.Delete(Path.ChangeExtension(CachePath(unit), null), true);
        }

        [Fact]
        public void FirstDownloadOfAnEmptyVocabularyIsCachedByItsSignature()
        {
            ArcPlusUnit unit;
            using (TestDevice device = new TestDevice())
            using (SpeechEditorForm form = ShowEditor(device, out unit))
            {
                string wav = Path.Combine(TempFolder(), "Annex.wav");
                WriteWav(wav, 8000, 100);
                // A first download from a unit with no custom words leaves the grid empty, yet the
                // built-in words such as "alarm" are known.
                ClickForUnit(form, "btnDownload");
                Assert.Empty(Shown(form));
                Assert.True(AppSettings.currentProject.IsSystemWord("alarm"));

                // A cache whose signature is the unit's is used as it is; with another signature, the unit's
                // vocabulary is downloaded again.
                string cache = AppSettings.currentProject.folderPath;
                // The word is added and saved, and the project's files are packed as the unit's
                // cache; the unit itself has no such word, so seeing Annex proves the cache was
                // used.
                AppSettings.currentProject.Add(wav);
                AppSettings.currentProject.Save();
                CombinedSpeechFile.TrySave(CachePath(unit), Directory.GetFiles(cache));
                ClickForUnit(form, "btnDownload");
                Assert.Equal(new[] { "Annex" }, Shown(form));

                // Replaces the signature file with four bytes that no longer match the unit, so
                // the next download must drop the cache and show the unit's empty vocabulary.
                File.WriteAllBytes(Path.Combine(cache, SpeechTransferBase.SignatureFile), new byte[4]);
                CombinedSpeechFile.TrySave(CachePath(unit), Directory.GetFiles(cache));
                ClickForUnit(form, "btnDownload");
                Assert.Empty(Shown(form));
                Directory.Delete(Path.GetDirectoryName(wav), true);
                Close(form, unit);
            }
        }

        [Fact]
        public void AddedWordIsUploadedAndComesBackInANewDownload()
        {
            ArcPlusUnit unit;
            using (TestDevice device = new TestDevice())
            using (SpeechEditorForm form = ShowEditor(device, out unit))
            {
                string wav = Path.Combine(TempFolder(), "Annex.wav");
                byte[] samples = WriteWav(wav, 8000, 400);
                ClickForUnit(form, "btnDownload");
                // button3 opens a file dialog, answered with the WAV path, which adds the word to
                // the project.
                TestSupport.WithModal(() => TestSupport.Find<Button>(form, "button3").PerformClick(), dialog => TestSupport.ChooseFile(dialog, wav));
                Assert.Equal(new[] { "Annex" }, Shown(form));
                uint signature = unit.CustomSpeechSignature;

                // An upload must change the unit's custom speech signature.
                ClickForUnit(form, "btnUpload");
                Assert.NotEqual(signature, unit.CustomSpeechSignature);

                // Deleting the cache forces the next download to read the word from the unit.
                File.Delete(CachePath(unit));
                ClickForUnit(form, "btnDownload");
                Assert.Equal(new[] { "Annex" }, Shown(form));
                Project project = AppSettings.currentProject;
                // The samples stored at the first custom index must equal the WAV's data bytes.
                Assert.Equal(samples, project.data.Read(project.customSpeechDataFileName, project.index[Project.FirstCustomIndex]));

                // A folder without the vocabulary files is not uploaded, and the upload says it failed.
                string empty = TempFolder();
                SpeechUpload upload = new SpeechUpload(empty, unit.MySite);
                DialogResult result = DialogResult.None;
                using (System.Threading.ManualResetEvent done = new System.Threading.ManualResetEvent(false))
                {
                    // The upload reports its result through ProgressUpdate, so the test waits on
                    // the event for up to ten seconds.
                    upload.ProgressUpdate += (sender, e) => { result = e.Result; done.Set(); };
                    upload.Start();
                    Assert.True(done.WaitOne(10000));
                }

                // Cancel is the result the upload must give for a folder without the vocabulary
                // files.
                Assert.Equal(DialogResult.Cancel, result);
                Directory.Delete(empty);
                Directory.Delete(Path.GetDirectoryName(wav), true);
                Close(form, unit);
            }
        }

        [Fact]
        public void WordsAreFilteredRenamedPlayedAndDeleted()
        {
            ArcPlusUnit unit;
            using (TestDevice device = new TestDevice())
            using (SpeechEditorForm form = ShowEditor(device, out unit))
            {
                string folder = TempFolder();
                WriteWav(Path.Combine(folder, "Annex.wav"), 8000, 100);
                WriteWav(Path.Combine(folder, "Lobby.wav"), 8000, 100);
                // A 44100 Hz file, which the project must refuse with a message naming 8kHz.
                WriteWav(Path.Combine(folder, "Cellar.wav"), 44100, 100);
                ClickForUnit(form, "btnDownload");
                Project project = AppSettings.currentProject;
                Assert.True(project.Add(Path.Combine(folder, "Annex.wav")));
                Assert.True(project.Add(Path.Combine(folder, "Lobby.wav")));
                string message = null;
                // Add is run inside WithModal because the refused file raises a message box.
                TestSupport.WithModal(() => project.Add(Path.Combine(folder, "Cellar.wav")), box => { message = TestSupport.Text(box); TestSupport.ClickButton(box, "OK"); });
                Assert.Contains("8kHz", message);

                TextBox filter = TestSupport.Find<TextBox>(form, "txtFilterBox");
                // "an" matches "Annex" but not "Lobby", so the filter ignores case.
                filter.Text = "an";
                Assert.Equal(new[] { "Annex" }, Shown(form));

                // Row 0 is the word the menu acts on; "alarm" is a built-in word.
                DataGridView grid = TestSupport.Find<DataGridView>(form, "dgvWords");
                // Renaming to "alarm", a built-in word, must be refused with a box starting
                // "Invalid rename" and leave the name unchanged.
                TestSupport.WithModal(() =>
                {
                    ClickMenu(grid, "Rename");
                    grid.EditingControl.Text = "alarm";
                    grid.EndEdit();
                }, box => { message = TestSupport.Text(box); TestSupport.ClickButton(box, "OK"); });
                Assert.StartsWith("Invalid rename", message);
                Assert.Equal(new[] { "Annex" }, Shown(form));

                // A valid rename ends the edit and keeps the word's place; with the filter
                // cleared, Rooftop shows before Lobby.
                ClickMenu(grid, "Rename");
                grid.EditingControl.Text = "Rooftop";
                grid.EndEdit();
                project.Play(0, "Rooftop");
                filter.Text = string.Empty;
                Assert.Equal(new[] { "Rooftop", "Lobby" }, Shown(form));

                // Delete acts on row 0, which is Rooftop after the rename.
                ClickMenu(grid, "Delete");
                Assert.Equal(new[] { "Lobby" }, Shown(form));

                // The menu acts on a right-clicked word; off the words it is disabled.
                RightClick(grid, new System.Drawing.Point(5, grid.Height - 5));
                Assert.False(grid.ContextMenuStrip.Enabled);
                // The display rectangle of cell (0, 0) gives a point on the Lobby row, where a
                // right-click must enable the menu.
                System.Drawing.Rectangle lobby = grid.GetCellDisplayRectangle(0, 0, false);
                RightClick(grid, new System.Drawing.Point(lobby.X + 5, lobby.Y + 5));
                Assert.True(grid.ContextMenuStrip.Enabled);
                Directory.Delete(folder, true);
                Close(form, unit);
            }
        }

        [Fact]
        public void ProjectIsSavedAndOpenedAgain()
        {
            ArcPlusUnit unit;
            using (TestDevice device = new TestDevice())
            using (SpeechEditorForm form = ShowEditor(device, out unit))
            {
                string folder = TempFolder();
                byte[] samples = WriteWav(Path.Combine(folder, "Annex.wav"), 8000, 300);
                ClickForUnit(form, "btnDownload");
                Assert.True(AppSettings.currentProject.Add(Path.Combine(folder, "Annex.wav")));
                // Save As writes the vocabulary XML into the WAV's own folder.
                string xml = Path.Combine(folder, SpeechTransferBase.CustomVocabXmlFile);
                TestSupport.WithModal(() => TestSupport.Find<Button>(form, "btnSaveAs").PerformClick(), dialog => TestSupport.ChooseFile(dialog, xml));

                // A new download replaces the project with the unit's empty vocabulary before the
                // saved file is opened.
                ClickForUnit(form, "btnDownload");
                Assert.Empty(Shown(form));
                TestSupport.WithModal(() => TestSupport.Find<Button>(form, "btnOpen").PerformClick(), dialog => TestSupport.ChooseFile(dialog, xml));
                Project project = AppSettings.currentProject;
                // Opening the XML must make its folder the project folder and restore both the
                // word and its samples.
                Assert.Equal(folder, project.folderPath);
                Assert.Equal(new[] { "Annex" }, Shown(form));
                Assert.Equal(samples, project.data.Read(project.customSpeechDataFileName, project.index[Project.FirstCustomIndex]));
                Directory.Delete(folder, true);
                Close(form, unit);
            }
        }
    }
}
