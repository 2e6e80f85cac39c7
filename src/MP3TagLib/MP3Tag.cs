/*
 * Converts between an MP3 file's bytes and lists of MP3Frame. Read checks the ID3v2 header, undoes
 * unsynchronisation and walks the frames, and ReadFrame turns each known one into picture bytes or
 * decoded text. Write builds each payload with FrameBody, puts the frames behind a fresh v2.3
 * header, and copies the audio that followed any old tag after them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace MP3TagLib
{
    /// <summary>
    /// Reads and writes the ID3v2.3 tag at the start of an MP3 file.
    /// </summary>
    public class MP3Tag
    {
        private static readonly Encoding SJIS = Encoding.GetEncoding(932);

        /// <summary>
        /// Gives the tag's frames in file order, an empty list for an ID3v2 tag of another version,
        /// and null for an MP3 file without a tag. Anything else throws NotMP3File.
        /// </summary>
        public List<MP3Frame> Read(string path)
        {
            byte[] file = File.ReadAllBytes(path);
            if (!HasTag(file))
            {
                // Without a tag, 0xFF followed by a byte with its top three bits set is an MPEG
                // frame sync, so the file counts as tagless audio.
                if (file.Length > 1 && file[0] == 0xFF && (file[1] & 0xE0) == 0xE0)
                    return null;
                throw new NotMP3File();
            }
            List<MP3Frame> frames = new List<MP3Frame>();
            if (file[3] != 3) return frames;

            byte[] tag = new byte[Math.Min(TagSize(file), file.Length - 10)];
            Array.Copy(file, 10, tag, 0, tag.Length);
            //非同期化を戻す
            if ((file[5] & 0x80) != 0)
                tag = Resync(tag);
            int pos = 0;
            //拡張ヘッダを飛ばす
            if ((file[5] & 0x40) != 0)
                pos = 4 + BigEndian(tag, 0);
            // A zero byte where an ID should be starts the padding, which ends the frames.
            while (pos + 10 <= tag.Length && tag[pos] != 0)
            {
                string id = Encoding.ASCII.GetString(tag, pos, 4);
                // Frame sizes are plain big-endian, not syncsafe; a negative size or one running
                // past the tag ends the walk.
                int size = BigEndian(tag, pos + 4);
                pos += 10;
                if (size < 0 || pos + size > tag.Length) break;
                // An ID is four characters, so it never matches the aliases Title or Artist.
                if (size > 0 && Enum.IsDefined(typeof(FrameID), id))
                    frames.Add(ReadFrame((FrameID)Enum.Parse(typeof(FrameID), id), tag, pos, pos + size));
                pos += size;
            }
            return frames;
        }

        /// <summary>
        /// Replaces the file's ID3v2 tag, or adds one, with an ID3v2.3 tag of the frames, their text
        /// in chrCod. An APIC frame that is not JPEG throws NotJPEG before the file is touched.
        /// </summary>
        public void Write(string path, List<MP3Frame> frames, ChrCode chrCod)
        {
            MemoryStream body = new MemoryStream();
            foreach (MP3Frame frame in frames ?? new List<MP3Frame>())
            {
                byte[] data = FrameBody(frame, chrCod);
                body.Write(Encoding.ASCII.GetBytes(IdText(frame.frameID)), 0, 4);
                // Four big-endian size bytes, then two zero flag bytes, the layout Read expects.
                body.Write(new byte[] { (byte)(data.Length >> 24), (byte)(data.Length >> 16), (byte)(data.Length >> 8), (byte)data.Length, 0, 0 }, 0, 6);
                body.Write(data, 0, data.Length);
            }
            // The audio is copied back from this array after FileMode.Create has emptied the file.
            byte[] file = File.ReadAllBytes(path);
            int audio = 0;
            // The old tag is its 10-byte header plus its syncsafe size, plus a 10-byte footer when
            // a v2.4 tag sets flag 0x10; size bytes 00 00 02 01 put the audio at 10 + 257 = 267.
            if (HasTag(file))
                audio = Math.Min(file.Length, 10 + TagSize(file) + (file[3] == 4 && (file[5] & 0x10) != 0 ? 10 : 0));
            int len = (int)body.Length;
            using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write))
            {
                // Version 3.0, no flags, then the body length in syncsafe 7-bit groups: 300 bytes
                // becomes 00 00 02 2C.
                byte[] header = { (byte)'I', (byte)'D', (byte)'3', 3, 0, 0,
                    (byte)((len >> 21) & 0x7F), (byte)((len >> 14) & 0x7F), (byte)((len >> 7) & 0x7F), (byte)(len & 0x7F) };
                fs.Write(header, 0, header.Length);
                body.WriteTo(fs);
                fs.Write(file, audio, file.Length - audio);
            }
        }

        private static bool HasTag(byte[] file)
        {
            return file.Length >= 10 && file[0] == 'I' && file[1] == 'D' && file[2] == '3';
        }

        private static int TagSize(byte[] file)
        {
            // Only the low seven bits of each byte count, so 00 00 01 7F gives 128 + 127 = 255.
            return (file[6] & 0x7F) << 21 | (file[7] & 0x7F) << 14 | (file[8] & 0x7F) << 7 | (file[9] & 0x7F);
        }

        private static int BigEndian(byte[] data, int pos)
        {
            return data[pos] << 24 | data[pos + 1] << 16 | data[pos + 2] << 8 | data[pos + 3];
        }

        private static byte[] Resync(byte[] tag)
        {
            MemoryStream ms = new MemoryStream();
            for (int i = 0; i < tag.Length; i++)
            {
                ms.WriteByte(tag[i]);
                // A 0x00 after 0xFF was inserted by unsynchronisation and is dropped: FF 00 E0
                // becomes FF E0.
                if (tag[i] == 0xFF && i + 1 < tag.Length && tag[i + 1] == 0) i++;
            }
            return ms.ToArray();
        }

        //別名(Title, Artist)ではなく、4文字のIDを返す
        private static string IdText(FrameID id)
        {
            // Title and Artist share values with TIT2 and TPE1, so only the four-letter name is
            // taken.
            return Array.Find(Enum.GetNames(typeof(FrameID)),
                s => s.Length == 4 && (FrameID)Enum.Parse(typeof(FrameID), s) == id);
        }

        private static MP3Frame ReadFrame(FrameID id, byte[] tag, int start, int end)
        {
            // Encoding byte 1 means UTF-16; any other value, 0 included, is read as Shift-JIS.
            byte enc = tag[start++];
            ChrCode chr = enc == 1 ? ChrCode.UTF16 : ChrCode.ShiftJIS;
            if (id == FrameID.APIC)
            {
                //MIMEタイプ、画像タイプ、説明を飛ばす
                start = SkipString(tag, start, end, 0) + 1;
                start = SkipString(tag, start, end, enc);
                // A description running to the end gives an empty picture, not a negative length.
                byte[] pic = new byte[Math.Max(0, end - start)];
                Array.Copy(tag, Math.Min(start, end), pic, 0, pic.Length);
                return new MP3Frame(pic, chr, id);
            }
            //言語と説明を飛ばす
            if (id == FrameID.COMM || id == FrameID.USLT)
                start = SkipString(tag, start + 3, end, enc);
            string text = "";
            if (start < end)
                text = Decode(tag, start, end - start, enc).TrimEnd('\0');
            return new MP3Frame(text, chr, id);
        }

        private static int SkipString(byte[] tag, int start, int end, byte enc)
        {
            // UTF-16 terminators are two zero bytes at an even offset; returns the index past the
            // terminator, or end.
            int step = enc == 1 ? 2 : 1;
            for (int i = start; i + step <= end; i += step)
            {
                if (tag[i] == 0 && tag[i + step - 1] == 0) return i + step;
            }
            return end;
        }

        private static string Decode(byte[] data, int start, int count, byte enc)
        {
            if (enc != 1) return SJIS.GetString(data, start, count);
            if (count >= 2 && data[start] == 0xFE && data[start + 1] == 0xFF)
                return Encoding.BigEndianUnicode.GetString(data, start + 2, count - 2);
            if (count >= 2 && data[start] == 0xFF && data[start + 1] == 0xFE)
                return Encoding.Unicode.GetString(data, start + 2, count - 2);
            return Encoding.Unicode.GetString(data, start, count);
        }

        private static byte[] FrameBody(MP3Frame frame, ChrCode chrCod)
        {
            MemoryStream ms = new MemoryStream();
            if (frame.frameID == FrameID.APIC)
            {
                byte[] pic = (byte[])frame.dataObj;
                if (pic.Length < 2 || pic[0] != 0xFF || pic[1] != 0xD8) throw new NotJPEG();
                //説明なし、前面カバー(3)のimage/jpeg
                byte[] head = Encoding.ASCII.GetBytes("\0image/jpeg\0\u0003\0");
                ms.Write(head, 0, head.Length);
                ms.Write(pic, 0, pic.Length);
                return ms.ToArray();
            }
            bool utf = chrCod == ChrCode.UTF16;
            ms.WriteByte((byte)(utf ? 1 : 0));
            //言語と空の説明
            if (frame.frameID == FrameID.COMM || frame.frameID == FrameID.USLT)
            {
                byte[] lang = Encoding.ASCII.GetBytes(utf ? "jpn\0\0" : "jpn\0");
                ms.Write(lang, 0, lang.Length);
            }
            string text = (string)frame.dataObj;
            // UTF-16 is written little-endian after an FF FE mark, which Decode strips when
            // reading.
            byte[] data = utf ? Encoding.Unicode.GetBytes("\uFEFF" + text) : SJIS.GetBytes(text);
            ms.Write(data, 0, data.Length);
            return ms.ToArray();
        }
    }
}
