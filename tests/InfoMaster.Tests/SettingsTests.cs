/*
 * Checks how the settings file is written and read and how the main form uses it. InitData
 * round-trips the window sizes, the picture size, the genre list and the LyricsMaster path. The
 * main form takes its size and genre list from the file at startup and writes them back from its
 * exit menu item. Menu drives the modal dialogs behind the settings and version menu items by
 * posting the dialog work before the click that opens them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace InfoMaster.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void SettingsAreSavedAndLoaded()
        {
            InitData saved = new InitData() { INI_FILE = Path.Combine(Ui.TempDir(), "InfoMaster.xml") };
            InitData loaded = new InitData() { INI_FILE = saved.INI_FILE };
            loaded.Load();
            // Loading a file that does not exist yet still leaves one on disk.
            Assert.True(File.Exists(saved.INI_FILE));

            saved.MainFormSize = new Size(600, 700);
            saved.ImgSrchFrmSize = new Size(500, 400);
            saved.ImgSrchSmplWH = 120;
            saved.Ganr = new List<string> { "ロック", "演歌" };
            saved.LMPath = "/opt/LyricsMaster";
            saved.Save();
            loaded.Load();
            Assert.Equal(new object[] { new Size(600, 700), new Size(500, 400), 120, "/opt/LyricsMaster" },
                new object[] { loaded.MainFormSize, loaded.ImgSrchFrmSize, loaded.ImgSrchSmplWH, loaded.LMPath });
            Assert.Equal(saved.Ganr, loaded.Ganr);
        }

        [Fact]
        public void MainWindowStartsFromTheSettingsFile()
        {
            // The empty path is tested too, so an empty LyricsMaster path must survive the save
            // and the next start.
            foreach (string lmPath in new[] { "/opt/LyricsMaster", "" })
            {
                // This InitData keeps its default INI_FILE, the same file FrmMain reads at
                // startup.
                new InitData() { MainFormSize = new Size(640, 720), Ganr = new List<string> { "ロック", "演歌" }, LMPath = lmPath }.Save();
                FrmMain f = Ui.Open();
                Assert.Equal(new Size(640, 720), f.Size);
                Assert.Equal(new object[] { "ロック", "演歌" }, f.cmbGenr.Items.Cast<object>().ToArray());
                Assert.Equal(lmPath, f.IniData.LMPath);
                f.Close();
            }
        }

        [Fact]
        public void ClosingSavesTheSettings()
        {
            FrmMain f = Ui.Open();
            f.Size = new Size(650, 800);
            f.IniData.Ganr.Add("ジャズ");
            Ui.Call(f, "終了ToolStripMenuItem_Click", null, EventArgs.Empty);
            InitData loaded = new InitData();
            loaded.Load();
            Assert.Equal(new Size(650, 800), loaded.MainFormSize);
            Assert.Contains("ジャズ", loaded.Ganr);
        }

        /// <summary>Runs the menu item's click, and the action on the dialog that it opens.</summary>
        static void Menu<T>(FrmMain f, string item, Action<T> onDialog) where T : Form
        {
            Exception error = null;
            // The posted delegate runs only once a message loop pumps, which is the dialog's own
            // loop while the menu handler below waits on it; Single fails unless exactly one
            // dialog of type T is open then.
            f.BeginInvoke((MethodInvoker)delegate
            {
                // A failure is thrown after the dialog closes, not into its message loop.
                try { onDialog(Application.OpenForms.OfType<T>().Single()); }
                catch (Exception ex) { error = ex; }
                // Closing every dialog of the type ends the modal loop, so the call below returns
                // even if the action failed before its own button click.
                foreach (T dialog in Application.OpenForms.OfType<T>().ToList()) dialog.Close();
            });
            Ui.Call(f, item, null, EventArgs.Empty);
            if (error != null) throw error;
        }

        [Fact]
        public void InitialSettingsOkStoresTheValues()
        {
            FrmMain f = Ui.Open();
            f.IniData.LMPath = "/old";
            Menu<FrmInit>(f, "初期設定ToolStripMenuItem_Click", fi =>
            {
                // The dialog starts from the current settings.
                Assert.Equal("/old", Ui.Get<TextBox>(fi, "txtLMPath").Text);
                Ui.Get<TextBox>(fi, "txtLMPath").Text = "/opt/LyricsMaster";
                Ui.Get<NumericUpDown>(fi, "numSmplWH").Value = 150;
                Ui.Get<Button>(fi, "btnOK").PerformClick();
            });
            Assert.Equal("/opt/LyricsMaster", f.IniData.LMPath);
            Assert.Equal(150, f.IniData.ImgSrchSmplWH);

            Menu<FrmInit>(f, "初期設定ToolStripMenuItem_Click", fi =>
            {
                Ui.Get<TextBox>(fi, "txtLMPath").Text = "/other";
                // Cancel must leave the stored path as the OK step set it.
                Ui.Get<Button>(fi, "btnCancel").PerformClick();
            });
            Assert.Equal("/opt/LyricsMaster", f.IniData.LMPath);
            f.Close();
        }

        [Fact]
        public void VersionShowsTheAboutBox()
        {
            FrmMain f = Ui.Open();
            string version = null;
            Menu<AboutBox>(f, "バージョンToolStripMenuItem_Click", ab => version = Ui.Get<Label>(ab, "lblVersion").Text);
            Assert.Equal("バージョン 1.1", version);
            f.Close();
        }
    }
}
