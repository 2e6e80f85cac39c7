/*
 * Drives the main form's two search buttons end to end. The lyrics test copies stub files into a
 * temporary folder, then checks the request file written there and the LyricsMaster process
 * started and later ended. The image test serves pictures through GAPI_IMAGE_DIR, then checks the
 * search window's layout, the cover a click sets, and the size saved on close.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using ImgSerch;
using MP3TagLib;
using Xunit;

namespace InfoMaster.Tests
{
    public class SearchTests
    {
        static bool WaitFor(Func<bool> done)
        {
            // Polls up to 300 times with 100 ms sleeps, about 30 seconds, and returns the
            // condition's final value so that a timeout fails the assertion.
            for (int i = 0; i < 300 && !done(); i++) Thread.Sleep(100);
            return done();
        }

        [Fact]
        public void LyricsSearchStartsLyricsMasterAndWritesTheRequest()
        {
            string lm = Ui.TempDir();
            string stub = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/LyricsMaster/");
            foreach (string name in new[] { "ExtSupport.js", "LyricsMaster.c" })
                File.Copy(stub + name, Path.Combine(lm, name));
            // Marks ExtSupport.js executable and waits for chmod to finish before the search can
            // start it.
            Process.Start("chmod", "+x " + Path.Combine(lm, "ExtSupport.js")).WaitForExit();
            FrmMain f = Ui.Open();
            f.IniData.LMPath = lm + "/";
            Ui.Get<TextBox>(f, "txtSrchLMtitle").Text = "曲";
            Ui.Get<TextBox>(f, "txtSrchLMartist").Text = "歌手";
            Ui.Click(f, "btnSrchLM");
            // The request file holds three lines: "multi", then the title, then the artist from
            // the two text boxes.
            Assert.Equal(new[] { "multi", "曲", "歌手" }, File.ReadAllLines(Path.Combine(lm, "search.lyricsmaster")));
            Assert.True(WaitFor(() => Process.GetProcessesByName("LyricsMaster").Length == 1));
            Assert.True(Ui.Get<Button>(f, "btnLyrcCopy").Enabled);

            f.Close();
            Assert.True(WaitFor(() => Process.GetProcessesByName("LyricsMaster").Length == 0));
        }

        [Fact]
        public void ImageSearchShowsPicturesAndAClickSetsTheCover()
        {
            string dir = Ui.TempDir();
            // Picture i is 10+i by 5 pixels, so each width names its index: index 3 is 13 wide.
            for (int i = 0; i < 9; i++)
                File.WriteAllBytes(Path.Combine(dir, "Singer Song " + i + ".png"), Ui.Picture(10 + i, 5, ImageFormat.Png));
            File.WriteAllBytes(Path.Combine(dir, "Other Song.png"), Ui.Picture(3, 3, ImageFormat.Png));
            Environment.SetEnvironmentVariable("GAPI_IMAGE_DIR", dir);
            FrmMain f = Ui.Open();
            Ui.Drop(f, Ui.Mp3(dir, "a.mp3", ChrCode.ShiftJIS, Ui.Text(FrameID.TIT2, "song"), Ui.Text(FrameID.TPE1, "singer")), Ui.Mp3(dir, "b.mp3", ChrCode.ShiftJIS));
            f.IniData.ImgSrchSmplWH = 80;
            Ui.Click(f, "btnSrchPic");

            FormGserch g = FormGserch.Instance;
            Assert.True(g.Visible);
            // The search window opens at the main form's right edge, level with its top.
            Assert.Equal(new Point(f.Location.X + f.Width, f.Location.Y), g.Location);
            Assert.All(g.picBoxes, p => Assert.NotNull(p.Image));
            Assert.Equal(new Size(80, 80), g.picBoxes[0].Size);
            // Labels read width X height, so label 0 is "10X5" and label 7 is "17X5".
            Assert.Equal(new[] { "10X5", "17X5" }, new[] { g.lblSize[0].Text, g.lblSize[7].Text });
            Assert.True(g.lblSize[0].Height >= g.lblSize[0].PreferredHeight);

            Ui.Call(g, "images_Click", g.picBoxes[3], EventArgs.Empty);
            f.pboxPic.Refresh();
            Assert.Equal(13, f.pboxPic.Image.Width);
            Assert.Equal("13X5", Ui.Get<TextBox>(f, "txtPicSize").Text);
            Assert.True(Ui.Get<CheckedListBox>(f, "lstChkFile").GetItemChecked(0));
            // Showing another file disposes the cover, and the search window keeps its picture.
            Ui.Get<CheckedListBox>(f, "lstChkFile").SelectedIndex = 1;
            Assert.Equal(13, g.picBoxes[3].Image.Width);

            g.Size = new Size(700, 480);
            g.Close();
            // Closing the search window stores its size in the settings.
            Assert.Equal(new Size(700, 480), f.IniData.ImgSrchFrmSize);
            f.Close();
        }
    }
}
