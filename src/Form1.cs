/*
 * Builds a commentary module database that links each Bible chapter to one audio file. At startup
 * the constructor copies the bible_refs table of Range.sqlite into memory and fills dict with a
 * tvi value per book and chapter, and Form1_Load closes the program if that file was absent.
 * btnCreate_Click pairs naturally sorted audio files with chapters, using NumChapters to know how
 * many files each book takes. It writes config, bible_refs and content rows into an in-memory
 * database and then copies them into the attached output file. txtTabName_TextChanged keeps the
 * output path in step with the title.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Data.SQLite;
using System.Text;
using System.Windows.Forms;

namespace Audio_Module_Maker
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Maps keys of the form "book_chapter", such as "1_1", to the tvi value read from
        /// Range.sqlite. btnCreate_Click builds keys in the same format, so a chapter absent from
        /// that table makes its lookup throw.
        /// </summary>
        Dictionary<string, int> dict = new Dictionary<string, int>();
        /// <summary>
        /// Stays empty, so Path.Combine in txtTabName_TextChanged yields a bare file name, which
        /// resolves against the working directory.
        /// </summary>
        string path = "";
        /// <summary>
        /// Chapter count per book, indexed by book number; entry 0 is a placeholder so bookIndex
        /// can index directly. There are 67 entries: books 1 to 39 on the first two lines and books
        /// 40 to 66 on the third, matching the ranges chosen in btnCreate_Click.
        /// </summary>
        int[] NumChapters =  {           0,50, 40, 27, 36, 34, 24, 21, 4, 31, 24, 22, 25, 29, 36, 10, 13, 10, 42, 150, 31, 12, 8,//
                66, 52, 5, 48, 12, 14, 3, 9, 1, 4, 7, 3, 3, 3, 2, 14, 4,//
                28, 16, 24, 21, 28, 16, 16, 13, 6, 6, 4, 4, 5, 3, 6, 4, 3, 1, 13, 5, 5, 3, 5, 1, 1, 1, 22//
        };
 
        /// <summary>
        /// Set only once Range.sqlite is found and otherwise left at its default of false, which
        /// Form1_Load checks to exit.
        /// </summary>
        bool found;
        public Form1()
        {
            InitializeComponent();
            string rangefile = "Range.sqlite";
            // Returning here leaves the form built but found false, so Form1_Load ends the
            // application instead of the constructor throwing.
            if (!File.Exists(rangefile))
            {
                MessageBox.Show("Can't find Range.sqlite. Program terminating.");
                return;
            }
            found = true;
            // The range file is attached to an in-memory database and its table copied in, so the
            // reads below run against memory.
            SQLiteConnection conn = new SQLiteConnection("Data Source=:memory:;");
            SQLiteCommand cmd = new SQLiteCommand("ATTACH \"" + rangefile + "\" AS disk")
            {
                Connection = conn
            };            
            conn.Open();
            cmd.ExecuteNonQuery();
            cmd = new SQLiteCommand("CREATE TABLE bible_refs AS SELECT * FROM disk.bible_refs;",conn);
            cmd.ExecuteNonQuery();
            cmd = new SQLiteCommand("select bi,ci,tvi from bible_refs;", conn);
            using (SQLiteDataReader rdr = cmd.ExecuteReader())
            {
                while (rdr.Read())
                {
                    // Add throws on a duplicate key, so Range.sqlite must hold one row per book
                    // and chapter.
                    dict.Add(rdr[0].ToString() + "_" + rdr[1].ToString(), Convert.ToInt32(rdr[2]));
                }
                rdr.Close();
            }
            // Errors while detaching or closing are ignored, because dict is already filled by
            // this point.
            try
            {
                cmd = new SQLiteCommand("DETACH disk;", conn);
                cmd.ExecuteNonQuery();
            }
            catch
            {
            }
            try { conn.Close(); }
            catch { }

        }

        private void btnCreate_Click(object sender, EventArgs e)
        {
            // Only an empty title and an empty audio folder are rejected; the output path and link
            // text are not checked.
            if (txtTabName.Text == "")
            {
                MessageBox.Show("Please enter a title"); return;
            }
            if (txtAudio.Text == "")
            {
                MessageBox.Show("Please select the folder containing audio files"); return;
            }
            using SQLiteConnection conn = new SQLiteConnection("Data Source=:memory:;");
            // The using declaration disposes the connection when the method returns, including at
            // the early returns below.
            conn.Open();
            string outputFile = txtOutput.Text;
            if (File.Exists(outputFile))
            {
                System.Windows.Forms.DialogResult res = MessageBox.Show("File already exists. Overwrite it?.", "Confirmation", MessageBoxButtons.YesNo);
                if (res == System.Windows.Forms.DialogResult.No)
                    return;
            }
            try
            {
                // CreateFile makes an empty database file at the chosen path. A failure here, such
                // as an invalid path or no write access, ends the click with a message.
                SQLiteConnection.CreateFile(outputFile);
            }
            catch
            {
                MessageBox.Show("Unable to create file. Make sure that you entered a valid path. Close the program, right-click its icon and select \"Run as administrator\"");
                return;

            }
            // Rows are built in in-memory tables first and are only copied into the attached
            // output file at the end.
            SQLiteCommand cmd = new SQLiteCommand("ATTACH \"" + outputFile + "\" AS disk")
            {
                Connection = conn
            };
            cmd.ExecuteNonQuery();
            cmd = new SQLiteCommand("CREATE TABLE config(name text, value text);", conn);
            cmd.ExecuteNonQuery();

            string desc = txtDescription.Text;
            string tabName = txtTabName.Text;

            // The title text is written as both abbrev and title. Values from the text boxes go
            // through parameters, while fixed values are written inline.
            cmd = new SQLiteCommand("insert into config Values(\"type\",\"2\");", conn);
            cmd.ExecuteNonQuery();
            cmd = new SQLiteCommand("insert into config Values(\"abbrev\",@value);", conn);
            cmd.Parameters.AddWithValue("@value", tabName);
            cmd.ExecuteNonQuery();
            cmd = new SQLiteCommand("insert into config Values(\"title\",@value);", conn);
            cmd.Parameters.AddWithValue("@value", tabName);
            cmd.ExecuteNonQuery();
            cmd = new SQLiteCommand("insert into config Values(\"description\",@value);", conn);
            cmd.Parameters.AddWithValue("@value", desc);
            cmd.ExecuteNonQuery();
            cmd = new SQLiteCommand("insert into config Values(\"preserve.fonts\",\"1\");", conn);
            cmd.ExecuteNonQuery();
			// bible_refs and content each get one row per chapter, inserted in lockstep into empty
			// tables, so their topic_id values pair up as 1, 2, 3 and so on.
			cmd = new SQLiteCommand("CREATE TABLE bible_refs(topic_id integer primary key AUTOINCREMENT, bi integer, ci integer, fvi integer, tvi integer, content_type text);", conn);            
            cmd.ExecuteNonQuery();
            cmd = new SQLiteCommand("CREATE TABLE content(topic_id integer primary key, data text, data2 blob);",conn);
            cmd.ExecuteNonQuery();


            DirectoryInfo dir = new DirectoryInfo(txtAudio.Text);
            string escapedLinkText;
            string LinkText = txtLinkText.Text;
            StringBuilder sb = new StringBuilder();
            foreach (char c in LinkText)
                if (c <= 127)
                    sb.Append(c);
                else
                    sb.Append("\\u" + Convert.ToUInt32(c).ToString() + "?");
            escapedLinkText = sb.ToString(); //non-ascii characters replaced with \unn?
            Part part;
            // Whole Bible is checked by default, so Part.New is reached only when neither of the
            // other two options is checked.
            if (radWhole.Checked)
                part = Part.Whole;
            else if (radOld.Checked)
                part = Part.Old;
            else
                part = Part.New;
            Org org;
            if (radFolders.Checked)
                org = Org.Folders;
            else
                org = Org.Files;

            int firstBook, lastBook;
            string data;
            // Book numbers follow NumChapters: the Old Testament is books 1 to 39 and the New
            // Testament is books 40 to 66.
            if (part == Part.Whole)
            {
                firstBook = 1;
                lastBook = 66;
            }
            else if (part == Part.Old)
            {
                firstBook = 1;
                lastBook = 39;
            }
            else //New
            {
                firstBook = 40;
                lastBook = 66;
            }
            if (org == Org.Files)
            {
                // Files are sorted with natural ordering, so "2.mp3" comes before "10.mp3". They
                // are then handed out one per chapter, in book order, across the whole range.
                FileInfo[] files = dir.GetFiles();
                Array.Sort(files, delegate(FileInfo f1, FileInfo f2)
                {
                    return StringLogicalComparer.Compare(f1.Name, f2.Name);

                });
                int fileIndex = 0;
                //iterate through books
                for (int bookIndex = firstBook; bookIndex <= lastBook; bookIndex++)
                {
                    //iterate through chapters
                    for (int chapterIndex = 1; chapterIndex <= NumChapters[bookIndex]; chapterIndex++)
                    {
                        // Running out of files breaks only the chapter loop; each later book then
                        // breaks at once, so the remaining chapters get no rows. For example,
                        // Part.New with 30 files fills the 28 chapters of book 40 and chapters 1
                        // and 2 of book 41.
                        if (fileIndex >= files.Length)
                            break;
                        int tvi=dict[bookIndex.ToString() + '_' + chapterIndex.ToString()];
                        // Backslashes in the path are doubled because a single backslash starts an
                        // RTF control word. The result is one HYPERLINK field that displays
                        // escapedLinkText.
                        data = @"{\rtf1{\fonttbl{\f0\fnil\fcharset0 Georgia;}}{\field{\*\fldinst{HYPERLINK """+ files[fileIndex].FullName.Replace("\\","\\\\") + @"""}}{\fldrslt{" + escapedLinkText + "}}}";
                        // Quotes are doubled because data is placed inside a double-quoted literal
                        // in the insert below; topic_id is left for SQLite to assign.
                        data = data.Replace("\"", "\"\"");
                        cmd = new SQLiteCommand("insert into bible_refs (bi,ci,fvi,tvi,content_type) Values("
                            + bookIndex.ToString() + "," + chapterIndex.ToString() + ",1," + tvi.ToString() + ",\"rtf\")", conn);
                        cmd.ExecuteNonQuery();
                        cmd = new SQLiteCommand("insert into content (data) Values(\"" + data + "\")", conn);
                        cmd.ExecuteNonQuery();
                        fileIndex++;
                    }
                }
            }
            else
            {
                // Subfolders are sorted naturally and the nth one is taken as book firstBook + n.
                // The loop stops at the last book or the last subfolder, whichever comes first.
                DirectoryInfo[] subDirs = dir.GetDirectories();
                Array.Sort(subDirs, delegate(DirectoryInfo d1, DirectoryInfo d2)
                {
                    return StringLogicalComparer.Compare(d1.Name, d2.Name);

                });
                for (int subDirIndex = 0, bookIndex = firstBook; bookIndex <= lastBook; bookIndex++, subDirIndex++)
                {
                    if (subDirIndex >= subDirs.Length)
                        break;
                    FileInfo[] files = subDirs[subDirIndex].GetFiles();
                    Array.Sort(files, delegate(FileInfo f1, FileInfo f2)
                    {
                        return StringLogicalComparer.Compare(f1.Name, f2.Name);
                    });
                    int fileIndex = 0;
                    // Each book starts again at file 0. Files beyond the book's chapter count are
                    // left out, and too few files leave the later chapters without rows.
                    for (int chapterIndex = 1; chapterIndex <= NumChapters[bookIndex]; chapterIndex++)
                    {
                        if (fileIndex >= files.Length)
                            break;
                        int tvi = dict[bookIndex.ToString() + '_' + chapterIndex.ToString()];
                        data = @"{\rtf1{\fonttbl{\f0\fnil\fcharset0 Georgia;}}{\field{\*\fldinst{HYPERLINK """ + files[fileIndex].FullName.Replace("\\", "\\\\") + @"""}}{\fldrslt{" + escapedLinkText + "}}}";
                        data = data.Replace("\"", "\"\"");
                        cmd = new SQLiteCommand("insert into bible_refs (bi,ci,fvi,tvi,content_type) Values("
                            + bookIndex.ToString() + "," + chapterIndex.ToString() + ",1,"+ tvi.ToString()+",\"rtf\")", conn);
                        cmd.ExecuteNonQuery();
                        cmd = new SQLiteCommand("insert into content (data) Values(\"" + data + "\")", conn);
                        cmd.ExecuteNonQuery();
                        fileIndex++;
                    }
                }
            }
            //copy tables from memory to disk
            cmd = new SQLiteCommand("CREATE TABLE disk.config(name text, value text);", conn);
            cmd.ExecuteNonQuery();

            // The disk tables repeat the in-memory schema, so the SELECT * copies below line up
            // column for column and keep the paired topic_id values.
            cmd = new SQLiteCommand("CREATE TABLE disk.bible_refs(topic_id integer primary key AUTOINCREMENT, bi integer, ci integer, fvi integer, tvi integer, content_type text);", conn);
            cmd.ExecuteNonQuery();
            
            cmd = new SQLiteCommand("CREATE TABLE disk.content(topic_id integer primary key, data text, data2 blob);", conn);
            cmd.ExecuteNonQuery();

            // Reusing cmd with a new CommandText keeps it on conn, so these statements run against
            // the same attached database.
            cmd.CommandText = "insert into disk.config SELECT * FROM config;";
            cmd.ExecuteNonQuery();

            cmd.CommandText = "insert into disk.bible_refs  SELECT * FROM bible_refs;";
            cmd.ExecuteNonQuery();

            cmd.CommandText = "insert into disk.content  SELECT * FROM content;";
            cmd.ExecuteNonQuery();

            // The index names carry the disk prefix, so SQLite builds both indexes on the output
            // file's bible_refs rather than on the in-memory table.
            cmd.CommandText = "CREATE INDEX disk.idx_bible_refs on bible_refs(bi, ci, fvi, tvi);"; 
            cmd.ExecuteNonQuery();
            
            cmd.CommandText = "CREATE INDEX disk.idx_bible_refs_bi_ci on bible_refs(bi, ci);";
            cmd.ExecuteNonQuery();


            //detach disk
            try
            {
                // As in the constructor, failures while detaching or closing are ignored, and the
                // success message is shown either way.
                cmd = new SQLiteCommand("DETACH disk;", conn);
                cmd.ExecuteNonQuery();
            }
            catch
            {
            }
            try { conn.Close(); }
            catch { }
            MessageBox.Show("Module created successfully");

        }
        /// <summary>
        /// Org records whether the audio folder holds one subfolder per book or all files directly;
        /// Part selects the book range.
        /// </summary>
        private enum Org { Folders, Files };
        private enum Part { Whole, Old, New };

        private void btnFolder_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.DialogResult dlgres = audioFolderBrowserDialog.ShowDialog();
            // Cancelling shows a message, but txtAudio is still set to SelectedPath, which keeps
            // its earlier value.
            if (dlgres != DialogResult.OK || audioFolderBrowserDialog.SelectedPath == null)
            {
                MessageBox.Show("No folder is selected");
            }
            txtAudio.Text = audioFolderBrowserDialog.SelectedPath;

        }

        private void txtTabName_TextChanged(object sender, EventArgs e)
        {
            // For example, the title "ABC" gives "ABC.cmt.twm", and an empty title resets the box
            // to path. Any exception from Path.Combine is swallowed, leaving the previous text.
            try { txtOutput.Text = Path.Combine(path, txtTabName.Text + ".cmt.twm");
            if (txtTabName.Text == "")
                txtOutput.Text = path;
            }
            
            catch { }
        }

        private void Form1_Load(object sender, EventArgs e)
        {

            // Load runs after the constructor, so an absent Range.sqlite is handled here by
            // closing the application.
            if (!found)
            {
                Application.Exit();
            }

        }

        private void btnAbout_Click(object sender, EventArgs e)
        {
            MessageBox.Show("This program can be used to make a commentary module with links to audio files of the Bible.\r\n"+
                "Each file should contain the audio of a chapter of the Bible.\r\n\r\nSteps:\r\n"+
                "1- Select (Whole Bible, Old testament, or New Testament)\r\n"+
                "2- Select one of the following:\r\n"+
                "a- Files for each book are in a subfolder: If you have one folder containing a number of subfolders," +
                " each containing audio files for one book of the Bible.\r\n"+
                "b- All files are in the same folder: If you have one folder containing all files sorted by name.\r\n"+
                "3- Enter a title and a description. You can also change the link text that will appear in theWord.\r\n"+
                "4- Select the folder containing the subfolders (a) or all the audio files (b ).\r\n"+
                "5- The file name for the module will be automatically set to the title, and the module will be created in the same " +
                "folder as the program. This can be changed in the \"Output Module\" text box.\r\n" +
                "6- Click \"Create Module\"\r\n"+
                "\r\nNotes:\r\n"+
                "1- Folders should contain the audio files only.\r\n"+
                "2- Links in the module will be sorted according to the order of folders and files that appears in Windows Explorer. "+
                "So make sure this is the order you want ( in both cases, whether the files are in separate folders or in the same folder)");

        }
    }
}
