/*
 * Drives FrmMain through its handlers and controls on MP3 files, covering the file list, filling
 * the fields from a selected row, storing typed edits as frames and checking the row, the cover
 * picture, saving and clearing. Assertions read the private realTagFileList and lstChkFile as well
 * as the visible fields, and saved files are read back with MP3Tag. Each test opens its own window
 * and closes it at the end.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MP3TagLib;
using Xunit;

namespace InfoMaster.Tests
{
    public class FrmMainTests
    {
        /// <summary>
        /// Tests index realTagFileList and lstChkFile with the same number, since row i shows file
        /// i.
        /// </summary>
        static List<TagFileInfo> Files(FrmMain f) { return Ui.Get<List<TagFileInfo>>(f, "realTagFileList"); }
        static CheckedListBox List(FrmMain f) { return Ui.Get<CheckedListBox>(f, "lstChkFile"); }
        static string Text(FrmMain f, string control) { return Ui.Get<Control>(f, control).Text; }

        [Fact]
        public void DroppedFilesAndFolderBecomeRows()
        {
            string dir = Ui.TempDir();
            string a = Ui.Mp3(dir, "a.mp3", ChrCode.ShiftJIS, Ui.Text(FrameID.TIT2, "曲"), Ui.Text(FrameID.TPE1, "歌手"));
            string b = Ui.Mp3(dir, "b.mp3", ChrCode.ShiftJIS);
            File.WriteAllText(Path.Combine(dir, "c.txt"), "text");
            FrmMain f = Ui.Open();
            Ui.Drop(f, a, b);
            // Rows read name(title/artist), and タグはありません for a file without a tag.
            Assert.Equal(new object[] { "a.mp3(曲/歌手)", "b.mp3(タグはありません)" }, List(f).Items.Cast<object>().ToArray());

            Ui.Call(f, "btnLstClr_Click", null, EventArgs.Empty);
            // Dropping the folder lists its two MP3 files but not c.txt, and selects the first
            // row.
            Ui.Drop(f, dir);
            Assert.Equal(2, List(f).Items.Count);
            Assert.Equal(0, List(f).SelectedIndex);
            f.Close();
        }

        [Fact]
        public void CommandLineListKeepsOnlyMp3()
        {
            string dir = Ui.TempDir();
            string a = Ui.Mp3(dir, "a.MP3", ChrCode.ShiftJIS);
            string txt = Path.Combine(dir, "b.txt");
            File.WriteAllText(txt, "text");
            FrmMain f = Ui.Open();
            // FrmMain_Load: the one argument, split at '*', through onlyMP3 to DropFileDisp
            string[] mp3Files = (string[])Ui.Call(f, "onlyMP3", new object[] { (a + "*" + txt).Split('*') });
            Ui.Call(f, "DropFileDisp", new object[] { mp3Files });
            // a.MP3 is kept, so the extension test ignores case, while b.txt is left out.
            Assert.Equal(new[] { a }, Files(f).ConvertAll(t => t.FilePath).ToArray());
            f.Close();
        }

        [Fact]
        public void SelectedRowFillsTheFields()
        {
            // A cover from another encoder: a comment segment that the picture box's JPEG won't have.
            List<byte> jpeg = new List<byte>(Ui.Picture(40, 30, ImageFormat.Jpeg));
            // Inserted after the FF D8 start marker: FF FE begins a comment segment whose length 6
            // counts its two length bytes and the four letters.
            jpeg.InsertRange(2, new byte[] { 0xFF, 0xFE, 0, 6, (byte)'c', (byte)'o', (byte)'m', (byte)'m' });
            string dir = Ui.TempDir();
            string a = Ui.Mp3(dir, "a.mp3", ChrCode.ShiftJIS, Ui.Text(FrameID.TIT2, "x"));
            string b = Ui.Mp3(dir, "b.mp3", ChrCode.UTF16, Ui.Text(FrameID.TIT2, "曲"), Ui.Text(FrameID.TPE1, "歌手"),
                Ui.Text(FrameID.TALB, "アルバム"), Ui.Text(FrameID.TYER, "2001"), Ui.Text(FrameID.TRCK, "3"),
                Ui.Text(FrameID.TCON, "演歌"), Ui.Text(FrameID.COMM, "コメント"), Ui.Text(FrameID.USLT, "歌詞"),
                new MP3Frame(jpeg.ToArray(), ChrCode.UTF16, FrameID.APIC));
            FrmMain f = Ui.Open();
            Ui.Drop(f, a, b);
            List(f).SelectedIndex = 1;
            // DoEvents runs pending window messages before the fields are read.
            Application.DoEvents();
            // txtPicSize shows width X height, and the two LyricsMaster search fields copy title
            // and artist.
            Assert.Equal(new[] { "曲", "歌手", "アルバム", "2001", "3", "演歌", "コメント", "歌詞", "40X30", "曲", "歌手" },
                Array.ConvertAll(new[] { "txtTitle", "txtArtist", "txtAlbm", "txtYear", "txtTrck", "cmbGenr", "txtCom", "txtLyric", "txtPicSize", "txtSrchLMtitle", "txtSrchLMartist" }, c => Text(f, c)));
            Assert.True(Ui.Get<RadioButton>(f, "rdoUTF").Checked);
            Assert.NotNull(f.pboxPic.Image);
            // A genre read from a file joins the saved genres.
            Assert.Contains("演歌", f.IniData.Ganr);
            f.pboxPic.Refresh();
            // Showing and repainting the cover is not an edit, so the row stays unchecked.
            Assert.False(List(f).GetItemChecked(1));
            f.Close();
        }

        [Fact]
        public void TypingStoresTheFrameAndChecksTheRow()
        {
            string dir = Ui.TempDir();
            FrmMain f = Ui.Open();
            Ui.Type(f.cmbGenr, "ロック");
            // With no row selected, typed genre text is dropped.
            Assert.Equal("", f.cmbGenr.Text);

            Ui.Drop(f, Ui.Mp3(dir, "a.mp3", ChrCode.ShiftJIS), Ui.Mp3(dir, "b.mp3", ChrCode.ShiftJIS, Ui.Text(FrameID.TIT2, "t")));
            List(f).SelectedIndex = 1;
            Application.DoEvents();
            // The genre joins the saved genres when the box is left, not at each step of the typing.
            Ui.Type(f.cmbGenr, "ポ");
            f.cmbGenr.Text = "ポップス";
            Ui.Type(Ui.Get<TextBox>(f, "txtTitle"), "新しい曲");
            // Edits go into the selected file's frames, and a TCON frame is added though the file
            // had none.
            Assert.Equal("新しい曲", Files(f)[1].FrameS.Find(m => m.frameID == FrameID.TIT2).dataObj);
            Assert.Equal("ポップス", Files(f)[1].FrameS.Find(m => m.frameID == FrameID.TCON).dataObj);
            Assert.Contains("ポップス", f.IniData.Ganr);
            Assert.DoesNotContain("ポ", f.IniData.Ganr);
            // A title edit is also copied into the lyrics search title.
            Assert.Equal("新しい曲", Text(f, "txtSrchLMtitle"));
            Assert.True(List(f).GetItemChecked(1));

            Ui.Drop(f, Ui.Mp3(dir, "c.mp3", ChrCode.ShiftJIS));
            // Adding another file keeps the earlier row's check mark.
            Assert.True(List(f).GetItemChecked(1));
            f.Close();
        }

        [Fact]
        public void DroppedJpegBecomesTheCoverAndDeleteRemovesIt()
        {
            string dir = Ui.TempDir();
            string jpg = Path.Combine(dir, "cover.jpg");
            File.WriteAllBytes(jpg, Ui.Picture(20, 10, ImageFormat.Jpeg));
            FrmMain f = Ui.Open();
            Ui.Drop(f, Ui.Mp3(dir, "a.mp3", ChrCode.ShiftJIS, Ui.Text(FrameID.TIT2, "t")));
            Ui.Call(f, "pboxPic_DragDrop", f.pboxPic, Ui.DropArgs(jpg));
            f.pboxPic.Refresh();
            // The stored cover has the dropped file's length, so the JPEG bytes are kept as they
            // are.
            Assert.Equal(File.ReadAllBytes(jpg).Length, ((byte[])Files(f)[0].FrameS.Find(m => m.frameID == FrameID.APIC).dataObj).Length);
            Assert.Equal("20X10", Text(f, "txtPicSize"));
            Assert.True(List(f).GetItemChecked(0));

            Ui.Click(f, "btnDelPic");
            f.pboxPic.Refresh();
            // btnDelPic removes the APIC frame and empties the size field.
            Assert.Null(Files(f)[0].FrameS.Find(m => m.frameID == FrameID.APIC));
            Assert.Equal("", Text(f, "txtPicSize"));
            f.Close();
        }

        [Fact]
        public void SaveWritesTheCheckedFiles()
        {
            string dir = Ui.TempDir();
            string a = Ui.Mp3(dir, "a.mp3", ChrCode.ShiftJIS, Ui.Text(FrameID.TIT2, "a"));
            string b = Ui.Mp3(dir, "b.mp3", ChrCode.ShiftJIS);
            string c = Ui.Mp3(dir, "c.mp3", ChrCode.ShiftJIS, Ui.Text(FrameID.TIT2, "c"));
            FrmMain f = Ui.Open();
            Ui.Drop(f, a, b, c);
            // With rdoUTF checked, each file written gets UTF-16 text.
            Ui.Get<RadioButton>(f, "rdoUTF").Checked = true;
            foreach (int i in new[] { 0, 1 })
            {
                List(f).SelectedIndex = i;
                Application.DoEvents();
                Ui.Type(Ui.Get<TextBox>(f, "txtArtist"), "歌手" + i);
            }
            Ui.Click(f, "btnTagWrite");

            Assert.Equal("歌手0", new MP3Tag().Read(a).Find(m => m.frameID == FrameID.TPE1).dataObj);
            Assert.Equal(ChrCode.UTF16, new MP3Tag().Read(b)[0].dataChr);
            // b's row text is rebuilt after saving, with [タイトルなし] for the missing title.
            Assert.Equal("b.mp3([タイトルなし]/歌手1)", List(f).Items[1]);
            // c was never edited, so it is not written and keeps its one frame.
            Assert.Single(new MP3Tag().Read(c));
            // Saving clears the check marks, and the progress bar ends at 2 after the two files
            // are written.
            Assert.Empty(List(f).CheckedIndices);
            Assert.Equal(2, Ui.Get<ProgressBar>(f, "progBarSave").Value);

            // A cover that isn't JPEG is refused with a message, and the file keeps its edits and check.
            List(f).SelectedIndex = 0;
            Application.DoEvents();
            Ui.Type(Ui.Get<TextBox>(f, "txtArtist"), "歌手2");
            // A PNG image in the picture box gives a cover that is not JPEG.
            f.pboxPic.Image = new Bitmap(new MemoryStream(Ui.Picture(4, 4, ImageFormat.Png)));
            f.pboxPic.Refresh();
            // The posted delegate runs inside the message box's modal loop and closes it, so the
            // click returns without a user.
            f.BeginInvoke((MethodInvoker)delegate { Application.OpenForms.Cast<Form>().Single(m => m.Modal).Close(); });
            Ui.Click(f, "btnTagWrite");
            // After the refusal the row stays checked, the edit stays in memory, and the file
            // still holds 歌手0.
            Assert.True(List(f).GetItemChecked(0));
            Assert.Equal("歌手2", Files(f)[0].FrameS.Find(m => m.frameID == FrameID.TPE1).dataObj);
            Assert.Equal("歌手0", new MP3Tag().Read(a).Find(m => m.frameID == FrameID.TPE1).dataObj);
            f.Close();
        }

        [Fact]
        public void ClearEmptiesListAndFields()
        {
            FrmMain f = Ui.Open();
            Ui.Drop(f, Ui.Mp3(Ui.TempDir(), "a.mp3", ChrCode.ShiftJIS, Ui.Text(FrameID.TIT2, "t")));
            Ui.Click(f, "btnLstClr");
            Assert.Empty(List(f).Items);
            // Clearing empties both the rows and the data behind them, and blanks the fields.
            Assert.Empty(Files(f));
            Assert.Equal("", Text(f, "txtTitle"));
            f.Close();
        }

        [Fact]
        public void DeleteKeyRemovesTheRow()
        {
            string dir = Ui.TempDir();
            FrmMain f = Ui.Open();
            Ui.Drop(f, Ui.Mp3(dir, "a.mp3", ChrCode.ShiftJIS, Ui.Text(FrameID.TIT2, "a")), Ui.Mp3(dir, "b.mp3", ChrCode.ShiftJIS, Ui.Text(FrameID.TIT2, "b")));
            List(f).SelectedIndex = 1;
            Ui.Call(f, "lstChkFile_KeyDown", null, new KeyEventArgs(Keys.Delete));
            // The remaining row shows [アーティストなし] for its missing artist, and it is selected with
            // its title shown.
            Assert.Equal(new[] { "a.mp3(a/[アーティストなし])" }, List(f).Items.Cast<string>().ToArray());
            Assert.Single(Files(f));
            Assert.Equal(0, List(f).SelectedIndex);
            Assert.Equal("a", Text(f, "txtTitle"));
            f.Close();
        }

        [Fact]
        public void LyricsPastedFromTheClipboard()
        {
            FrmMain f = Ui.Open();
            Ui.Drop(f, Ui.Mp3(Ui.TempDir(), "a.mp3", ChrCode.ShiftJIS));
            Clipboard.SetText("一行目\r\n二行目");
            // The button is enabled here before the click.
            Ui.Get<Button>(f, "btnLyrcCopy").Enabled = true;
            Ui.Click(f, "btnLyrcCopy");
            Assert.Equal("一行目\r\n二行目", Text(f, "txtLyric"));
            // The pasted text, line breaks kept, fills both the lyrics box and the file's USLT
            // frame.
            Assert.Equal("一行目\r\n二行目", Files(f)[0].FrameS.Find(m => m.frameID == FrameID.USLT).dataObj);
            f.Close();
        }
    }
}
