/*
 * Builds test inputs and reaches into forms by reflection. Get and Call take fields and methods by
 * name, private ones included, so tests can read controls and fire event handlers directly. Mp3,
 * Text and Picture make small MP3 files and cover images, TempDir gives each test its own folder,
 * and Open, Drop and Click stand in for the user.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using InfoMaster;
using MP3TagLib;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace InfoMaster.Tests
{
    /// <summary>
    /// Test helpers: files to load, and the form's private members by reflection.
    /// </summary>
    static class Ui
    {
        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        public static T Get<T>(object o, string name)
        {
            // GetField returns null for an unknown name, so a misspelt name fails here with
            // NullReferenceException.
            return (T)o.GetType().GetField(name, All).GetValue(o);
        }

        public static object Call(object o, string name, params object[] args)
        {
            // Lookup is by name alone, so an overloaded method would throw
            // AmbiguousMatchException.
            return o.GetType().GetMethod(name, All).Invoke(o, args);
        }

        public static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "imtest-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>An MPEG frame of audio, with an ID3v2.3 tag of the frames when any are given.</summary>
        public static string Mp3(string dir, string name, ChrCode chr, params MP3Frame[] frames)
        {
            string path = Path.Combine(dir, name);
            // The frame header is followed by zeros; with no frames given, no tag is written and
            // the file stays plain audio.
            byte[] audio = new byte[417];
            audio[0] = 0xFF; audio[1] = 0xFB; audio[2] = 0x90;
            File.WriteAllBytes(path, audio);
            if (frames.Length > 0)
                new MP3Tag().Write(path, new List<MP3Frame>(frames), chr);
            return path;
        }

        public static MP3Frame Text(FrameID id, string text)
        {
            // Text frames are always built as Shift-JIS; the encoding given to Write is the one
            // read back.
            return new MP3Frame(text, ChrCode.ShiftJIS, id);
        }

        public static byte[] Picture(int w, int h, ImageFormat format)
        {
            using (Bitmap bmp = new Bitmap(w, h))
            using (MemoryStream ms = new MemoryStream())
            {
                bmp.Save(ms, format);
                return ms.ToArray();
            }
        }

        public static FrmMain Open()
        {
            FrmMain f = new FrmMain();
            f.Show();
            // Lets the load and show events run before the test touches the form.
            Application.DoEvents();
            return f;
        }

        /// <summary>Drops the paths on the file list, which takes the focus as the mouse would.</summary>
        public static void Drop(FrmMain f, params string[] paths)
        {
            Get<Control>(f, "lstChkFile").Focus();
            Call(f, "lstChkFile_DragDrop", null, DropArgs(paths));
        }

        public static DragEventArgs DropArgs(params string[] paths)
        {
            return new DragEventArgs(new DataObject(DataFormats.FileDrop, paths), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy);
        }

        public static void Click(FrmMain f, string button)
        {
            Button b = Get<Button>(f, button);
            // Focus moves first, as a mouse click would move it, before the click runs.
            b.Focus();
            b.PerformClick();
        }

        public static void Type(Control c, string text)
        {
            c.Focus();
            Application.DoEvents();
            c.Text = text;
        }
    }
}
