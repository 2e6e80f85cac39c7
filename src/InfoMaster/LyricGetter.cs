/*
 * Asks an external lyrics program to search for a song. The constructor stores the program's
 * folder. Serch starts the folder's ExtSupport.js when no process with the program's name is
 * running, then writes a three-line request file into that same folder.
 */
using System;
using System.Text;
using System.IO;
using System.Diagnostics;


namespace InfoMaster
{
    public class LyricGetter
    {
        private string LyricsMasterPath;
        private LyricGetter() { }

        /// <summary>
        /// Drops one trailing backslash so the later "\" joins don't double it: "C:\LM\" becomes
        /// "C:\LM", which gives "C:\LM\search.lyricsmaster". A null path throws at EndsWith.
        /// </summary>
        public LyricGetter(string path)
        {
            if (path.EndsWith("\\"))
                path = path.Substring(0, path.Length - 1);
            LyricsMasterPath = path;
        }

        internal void Test()
        {
            string teststr = LyricsMasterPath + "\\ExtSupport.js";
            try
            {
                Process.Start(teststr);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        public void Serch(string titl, string artst)
        {
            if (!IsLMworking())
            {
                string teststr = LyricsMasterPath + "\\ExtSupport.js";
                // Process.Start can return null when no new process is created, hence the check
                // before Dispose.
                System.Diagnostics.Process p = System.Diagnostics.Process.Start(teststr);
                if (p != null) p.Dispose();
            }
            WriteSrchFile(titl, artst);
        }

        private void WriteSrchFile(string titl, string artst)
        {
            string lyricMastrFilepath = LyricsMasterPath + "\\" + "search.lyricsmaster";
            // FileMode.Create replaces any earlier request file, and closing the writer also
            // closes this stream.
            FileStream fs = new FileStream(lyricMastrFilepath, System.IO.FileMode.Create, System.IO.FileAccess.Write);
            StreamWriter sw = new StreamWriter(fs, System.Text.Encoding.Default);
            sw.WriteLine("multi");
            sw.WriteLine(titl);
            sw.WriteLine(artst);
            sw.Close();
        }

        private bool IsLMworking()
        {
            Process[] ins = Process.GetProcessesByName("LyricsMaster");
            if (ins.Length == 0)
                return false;
            else
                return true;
        }

        public string ErrMes_Path
        {
            get
            {
                return "LyricsMasterへのパス " + LyricsMasterPath + " が正しいか確認してください。";
            }
        }


    }
}
