/*
 * Runs Form1 inside a throwaway working folder and checks what its buttons produce. Private
 * controls are read by reflection, and clicks go through Answer, which answers No to each dialog
 * that opens and returns how many there were. Open must run before Get, Set or Click, because it
 * creates the form. Rows then reads the .cmt.twm file that was made, with Range.sqlite attached
 * for comparison.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Audio_Module_Maker.Tests
{
    /// <summary>
    /// Drives Form1 as Program.Main builds it: each test works in a folder of its own with a copy
    /// of Range.sqlite, and every message box or dialog that opens is answered No.
    /// </summary>
    public class Form1Tests : IDisposable
    {
        /// <summary>
        /// Restored in Dispose, because the constructor makes the temporary folder the process's
        /// current folder and every relative path below resolves against it.
        /// </summary>
        readonly string previousFolder = Environment.CurrentDirectory;
        /// <summary>
        /// A random name under the temp path gives each test instance its own empty folder, which
        /// Dispose deletes recursively.
        /// </summary>
        readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Form1 form;

        public Form1Tests()
        {
            Directory.CreateDirectory(folder);
            Environment.CurrentDirectory = folder;
        }

        public void Dispose()
        {
            // form is still null in tests that never build it.
            if (form != null)
                form.Dispose();
            // The working folder is switched back first, so the temporary folder is no longer the
            // process's current folder when it is deleted.
            Environment.CurrentDirectory = previousFolder;
            Directory.Delete(folder, true);
        }

        void Open()
        {
            // Range.sqlite is copied from the test binaries folder before Form1 is built, since
            // StartWithoutRangeFileShowsMessageAndQuits shows the form reacts when the file is
            // missing.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Range.sqlite"), "Range.sqlite");
            form = new Form1();
            form.Show();
        }

        T Get<T>(string name)
        {
            // Reads a private instance field of Form1 by name. A wrong name makes GetField return
            // null and the call throw NullReferenceException, and a wrong T throws
            // InvalidCastException.
            return (T)typeof(Form1).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        void Set(string name, string text)
        {
            Get<TextBox>(name).Text = text;
        }

        /// <summary>Runs the action, answers No to every form that opens meanwhile and counts them.</summary>
        static int Answer(Action action)
        {
            // A set, so a form that stays open across several ticks is counted once.
            HashSet<Form> seen = new HashSet<Form>();
            // A Windows Forms timer ticks on this thread only while messages are pumped, as a
            // modal dialog does while action runs, so it can answer the dialog that blocks action.
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    // ToList takes a snapshot, so the collection is not enumerated while the
                    // dialogs in it react to being answered.
                    foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => !(f is Form1)).ToList())
                    {
                        seen.Add(open);
                        // Setting DialogResult on a modal form ends its ShowDialog with No.
                        open.DialogResult = DialogResult.No;
                    }
                };
                timer.Start();
                action();
            }
            // For example, a click that asks a question and then shows a message returns 2.
            return seen.Count;
        }

        int Click(string button)
        {
            // PerformClick runs the handler synchronously, so every dialog it raises falls inside
            // Answer's timer.
            return Answer(() => Get<Button>(button).PerformClick());
        }

        /// <summary>Counts the module's chapter rows, and those with fvi 1 and the tvi of Range.sqlite.</summary>
        const string Matched = "select count(*), sum(b.tvi = r.tvi and b.fvi = 1) from bible_refs b join range.bible_refs r on r.bi = b.bi and r.ci = b.ci;";

        static string[] Rows(string file, string sql)
        {
            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + file + ";"))
            {
                conn.Open();
                // Attached under the alias range, which the Matched query uses as
                // range.bible_refs.
                SQLiteCommand cmd = new SQLiteCommand("ATTACH @range AS range;", conn);
                cmd.Parameters.AddWithValue("@range", Path.GetFullPath("Range.sqlite"));
                cmd.ExecuteNonQuery();
                List<string> rows = new List<string>();
                // Each row becomes its column texts joined by |, so bi 40 and ci 28 give "40|28".
                // A NULL column gives an empty string.
                using (SQLiteDataReader rdr = new SQLiteCommand(sql, conn).ExecuteReader())
                    while (rdr.Read())
                        rows.Add(string.Join("|", Enumerable.Range(0, rdr.FieldCount).Select(i => rdr[i].ToString())));
                return rows.ToArray();
            }
        }

        static string Audio(params string[] names)
        {
            foreach (string name in names)
            {
                // A name may contain a subfolder: "2 Mark/3.mp3" creates audio/2 Mark before the
                // empty file is written.
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(Path.Combine("audio", name))));
                File.WriteAllText(Path.Combine("audio", name), "");
            }
            // Returns the absolute audio folder, which tests put in txtAudio and which appears in
            // the links written to the module.
            return Path.GetFullPath("audio");
        }

        static string[] Numbered(string prefix, int count)
        {
            // Numbered("2 Mark/", 2) gives "2 Mark/1.mp3" and "2 Mark/2.mp3", counting from 1.
            return Enumerable.Range(1, count).Select(i => prefix + i + ".mp3").ToArray();
        }

        [Fact]
        public void StartWithoutRangeFileShowsMessageAndQuits()
        {
            // No Range.sqlite was copied here, so building Form1 is expected to raise exactly one
            // dialog.
            Assert.Equal(1, Answer(() => form = new Form1()));
            form.Show();
            Application.DoEvents();
            // After one pass over the queued messages, the form must no longer be visible.
            Assert.False(form.Visible);
        }

        [Fact]
        public void TitleSetsOutputName()
        {
            Open();
            Set("txtTabName", "Acts audio");
            // The output name is the title with .cmt.twm appended, and an empty title empties it.
            Assert.Equal("Acts audio.cmt.twm", Get<TextBox>("txtOutput").Text);
            Set("txtTabName", "");
            Assert.Equal("", Get<TextBox>("txtOutput").Text);
        }

        [Fact]
        public void CreateWithSubfolderPerBook()
        {
            Open();
            Set("txtTabName", "NT");
            Set("txtDescription", "Read aloud");
            Set("txtLinkText", "Höre");
            // 2 files in 10 John and 30 in 2 Mark, 32 in all.
            Set("txtAudio", Audio(Numbered("10 John/", 2).Concat(Numbered("2 Mark/", 30)).ToArray()));
            Get<RadioButton>("radNew").Checked = true;
            Assert.Equal(1, Click("btnCreate"));

            Assert.Equal(new[] { "type|2", "abbrev|NT", "title|NT", "description|Read aloud", "preserve.fonts|1" },
                Rows("NT.cmt.twm", "select name, value from config;"));
            // Topic 28 is book 40 chapter 28 and topic 29 starts book 41, so the 32 files give 30
            // chapter rows, as the Matched row 30|30 also requires.
            Assert.Equal(new[] { "40|1", "40|28", "41|1", "41|2" },
                Rows("NT.cmt.twm", "select bi, ci from bible_refs where topic_id in (1, 28, 29, 30) order by topic_id;"));
            Assert.Equal(new[] { "30|30" }, Rows("NT.cmt.twm", Matched));
            string link = Path.Combine(folder, "audio", "2 Mark", "28.mp3");
            Assert.Equal(new[] { @"{\rtf1{\fonttbl{\f0\fnil\fcharset0 Georgia;}}{\field{\*\fldinst{HYPERLINK """ + link + @"""}}{\fldrslt{H\u246?re}}}" },
                Rows("NT.cmt.twm", "select data from content where topic_id = 28;"));
        }

        [Theory]
        [InlineData("radWhole")]
        [InlineData("radOld")]
        public void CreateWithAllFilesInOneFolder(string part)
        {
            Open();
            Set("txtTabName", "OT");
            Set("txtAudio", Audio(Numbered("", 51)));
            Get<RadioButton>(part).Checked = true;
            // With 51 files directly in audio, topics 1 to 50 are expected at book 1 and topic 51
            // at book 2 chapter 1, for either part.
            Get<RadioButton>("radFiles").Checked = true;
            Assert.Equal(1, Click("btnCreate"));

            Assert.Equal(new[] { "51|51" }, Rows("OT.cmt.twm", Matched));
            Assert.Equal(new[] { "1|1", "1|50", "2|1" },
                Rows("OT.cmt.twm", "select bi, ci from bible_refs where topic_id in (1, 50, 51) order by topic_id;"));
            // No link text was set, so the expected label is Click to Listen.
            Assert.EndsWith(Path.Combine("audio", "51.mp3") + "\"}}{\\fldrslt{Click to Listen}}}",
                Rows("OT.cmt.twm", "select data from content where topic_id = 51;")[0]);
        }

        [Fact]
        public void CreateChecksTitleFolderAndOverwrite()
        {
            Open();
            Set("txtAudio", Audio("1.mp3"));
            // No title is set yet, so one dialog is expected and no .twm file may appear.
            Set("txtOutput", "Old.cmt.twm");
            Assert.Equal(1, Click("btnCreate"));
            Assert.Empty(Directory.GetFiles(folder, "*.twm"));

            Set("txtTabName", "Old");
            // The title is set but the audio folder is empty, so again one dialog is expected and
            // no file.
            Set("txtAudio", "");
            Assert.Equal(1, Click("btnCreate"));
            Assert.Empty(Directory.GetFiles(folder, "*.twm"));

            File.WriteAllText("Old.cmt.twm", "kept");
            Set("txtAudio", Audio("1.mp3"));
            // The existing output raises one question, and answering No must leave its content
            // untouched.
            Assert.Equal(1, Click("btnCreate"));
            Assert.Equal("kept", File.ReadAllText("Old.cmt.twm"));
        }

        [Fact]
        public void AboutShowsOneMessage()
        {
            Open();
            Assert.Equal(1, Click("btnAbout"));
            // Afterwards the folder must hold only the copied Range.sqlite, so About writes
            // nothing.
            Assert.Equal(new[] { "Range.sqlite" }, Directory.GetFileSystemEntries(folder).Select(Path.GetFileName));
        }

        [Fact]
        public void BrowseCancelledSaysNoFolderIsSelected()
        {
            Open();
            // Two dialogs are expected and answered No, and txtAudio must stay empty afterwards.
            Assert.Equal(2, Click("btnFolder"));
            Assert.Equal("", Get<TextBox>("txtAudio").Text);
        }
    }
}
