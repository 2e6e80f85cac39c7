using System;

namespace MP3TagLib
{
    public enum ChrCode { ShiftJIS, UTF16 }

    /// <summary>
    /// The ID3v2.3 frames this library reads and writes. Title and Artist are other names of TIT2
    /// and TPE1, so both names find the same frame.
    /// </summary>
    public enum FrameID
    {
        APIC, COMM, TALB, TCON, TCOP, TIT2, TPE1, TPE2, TRCK, TRDA, TYER, TXXX, USLT, WXXX,
        Title = TIT2,
        Artist = TPE1
    }

    /// <summary>
    /// One frame: a string for text frames, the picture bytes for APIC.
    /// </summary>
    public class MP3Frame
    {
        public FrameID frameID;
        public object dataObj;
        public ChrCode dataChr;

        public MP3Frame() { }

        public MP3Frame(object data, ChrCode chr, FrameID id)
        {
            dataObj = data;
            dataChr = chr;
            frameID = id;
        }
    }

    public class NotMP3File : Exception { }

    public class NotJPEG : Exception { }
}
