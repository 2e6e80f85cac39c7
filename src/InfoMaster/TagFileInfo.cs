/*
 * Reads an MP3 file's tag frames and builds a one-line display label. The label has the form
 * "name(title/artist)", or "name(note)" when the note explains why no tag could be shown. The
 * constructor does all the work through a separate MP3Tag reader and keeps the frames in FrameS.
 * SetDispInfo turns the Title and Artist frames into the label text.
 */
using System.Collections.Generic;

using MP3TagLib;
using System.IO;

namespace InfoMaster
{
    public class TagFileInfo : MP3Tag
    {



        private List<MP3Frame> frameS = new List<MP3Frame>();

        public List<MP3Frame> FrameS
        {
            get { return frameS; }
            set { frameS = value; }
        }


        private bool dataChange = false;
        private string filePath;
        private string dispInfo;

        public bool DataChange
        {
            get { return dataChange; }
            set { dataChange = value; }
        }

        public string DispInfo
        {
            get { return dispInfo; }
            set { dispInfo = value; }
        }

        public string FilePath
        {
            get { return filePath; }
            set { filePath = value; }
        }
        private TagFileInfo() { }

        public TagFileInfo(string path)
        {
            filePath = path;
            MP3Tag tg = new MP3Tag();
            string path_NameOnly = System.IO.Path.GetFileName(path);
            path_NameOnly += "(";


            try
            {
                // When NotMP3File is thrown, frameS keeps its empty list, and the row shows only
                // the "not MP3" note.
                frameS = tg.Read(path);
            }
            catch (NotMP3File)
            {
                path_NameOnly += "MP3ファイルでありません)";
                dispInfo = path_NameOnly;
                return;
            }

            // A null result replaces the initial empty list, so FrameS stays null afterwards and
            // SetDispInfo must not be called on this object.
            if (frameS == null)
            {
                path_NameOnly += "タグはありません)";
                dispInfo = path_NameOnly;

            }
            else 
            {
                if (tg == null)
                {
                    path_NameOnly += "タグはありません)";
                }
                else
                {
                    if (frameS.Count == 0)
                    {
                        path_NameOnly += "タグ読出し不能)";
                    }
                }

                // For "song.mp3" with Title "A" and Artist "B", the label grows from "song.mp3("
                // to "song.mp3(A/B)".
                path_NameOnly += SetDispInfo(this) + ")";
                

                dispInfo = path_NameOnly;
            }
        }

        /// <summary>
        /// Reads frames from the info argument rather than from this object. When several frames
        /// share an ID, Find takes the first one, and a missing frame yields a bracketed
        /// placeholder instead.
        /// </summary>
        public string SetDispInfo(TagFileInfo info)
        {
            string result = "";
            MP3Frame fr;
            if (info.FrameS.Exists(s => s.frameID == FrameID.Title))
            {
                fr = info.FrameS.Find(s => s.frameID == FrameID.Title);
                // The cast throws InvalidCastException if the frame's data is not a string. A null
                // title or artist adds nothing to the concatenated text.
                result = (string)fr.dataObj;
            }
            else
            {
                result = "[タイトルなし]";
            }

            if (info.FrameS.Exists(s => s.frameID == FrameID.Artist))
            {
                fr = info.FrameS.Find(s => s.frameID == FrameID.Artist);
                result += "/" + (string)fr.dataObj;
            }
            else
            {
                result += "/[アーティストなし]";
            }

            return result;
        }
    }
}
