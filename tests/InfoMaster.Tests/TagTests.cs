/*
 * Checks MP3Tag against files built by Ui.Mp3. A tag written in either encoding reads back frame
 * by frame, and Read's result tells apart a file with no tag, a tag of another ID3 version and a
 * file that is not MP3. A non-JPEG cover aborts the write and leaves the file untouched, and
 * TagFileInfo.DispInfo shows each of these cases.
 */
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using MP3TagLib;
using Xunit;

namespace InfoMaster.Tests
{
    public class TagTests
    {
        [Theory]
        [InlineData(ChrCode.ShiftJIS, 0)]
        [InlineData(ChrCode.UTF16, 1)]
        public void WrittenTagReadsBackInItsEncoding(ChrCode chr, byte encByte)
        {
            string dir = Ui.TempDir();
            byte[] jpeg = Ui.Picture(8, 6, ImageFormat.Jpeg);
            // The old TALB tag is replaced, not merged: only the five new frames come back.
            string path = Ui.Mp3(dir, "a.mp3", ChrCode.ShiftJIS, Ui.Text(FrameID.TALB, "古いアルバム"));
            List<MP3Frame> frames = new List<MP3Frame>
            {
                Ui.Text(FrameID.Title, "曲名"), Ui.Text(FrameID.TPE1, "歌手"), Ui.Text(FrameID.COMM, "コメント"),
                Ui.Text(FrameID.USLT, "歌詞\r\n二行目"), new MP3Frame(jpeg, ChrCode.ShiftJIS, FrameID.APIC)
            };
            new MP3Tag().Write(path, frames, chr);

            byte[] file = File.ReadAllBytes(path);
            // An ID3v2.3 tag starts with "ID3" and major version 3; its 10-byte header is followed
            // by the first frame's ID.
            Assert.Equal("ID3\u0003", Encoding.ASCII.GetString(file, 0, 4));
            Assert.Equal("TIT2", Encoding.ASCII.GetString(file, 10, 4));
            // Byte 20 is the first data byte of the first frame, after its 10-byte frame header:
            // the encoding byte, 0 for Shift-JIS and 1 for UTF-16 as the two cases set.
            Assert.Equal(encByte, file[20]);
            // The 417-byte audio frame from Ui.Mp3 must end the file intact, so its first three
            // bytes sit 417 bytes from the end.
            Assert.Equal(new byte[] { 0xFF, 0xFB, 0x90 }, new[] { file[file.Length - 417], file[file.Length - 416], file[file.Length - 415] });

            List<MP3Frame> read = new MP3Tag().Read(path);
            // The frame written as FrameID.Title reads back as TIT2.
            Assert.Equal(new[] { FrameID.TIT2, FrameID.TPE1, FrameID.COMM, FrameID.USLT, FrameID.APIC }, read.ConvertAll(f => f.frameID).ToArray());
            Assert.Equal(new object[] { "曲名", "歌手", "コメント", "歌詞\r\n二行目" }, read.GetRange(0, 4).ConvertAll(f => f.dataObj).ToArray());
            Assert.All(read.GetRange(0, 4), f => Assert.Equal(chr, f.dataChr));
            Assert.Equal(jpeg, (byte[])read[4].dataObj);
        }

        [Fact]
        public void ReadTellsNoTagOtherVersionAndNotMP3()
        {
            string dir = Ui.TempDir();
            // A file with no tag gives null, while the version 4 header below gives an empty list.
            Assert.Null(new MP3Tag().Read(Ui.Mp3(dir, "plain.mp3", ChrCode.ShiftJIS)));

            string v4 = Path.Combine(dir, "v4.mp3");
            File.WriteAllBytes(v4, new byte[] { (byte)'I', (byte)'D', (byte)'3', 4, 0, 0, 0, 0, 0, 0, 0xFF, 0xFB });
            Assert.Empty(new MP3Tag().Read(v4));

            string txt = Path.Combine(dir, "a.txt");
            File.WriteAllText(txt, "not an mp3");
            Assert.Throws<NotMP3File>(() => new MP3Tag().Read(txt));
        }

        [Fact]
        public void CoverThatIsNotJpegLeavesTheFile()
        {
            string path = Ui.Mp3(Ui.TempDir(), "a.mp3", ChrCode.ShiftJIS, Ui.Text(FrameID.TIT2, "t"));
            byte[] before = File.ReadAllBytes(path);
            List<MP3Frame> frames = new List<MP3Frame> { Ui.Text(FrameID.TIT2, "new"), new MP3Frame(Ui.Picture(4, 4, ImageFormat.Png), ChrCode.ShiftJIS, FrameID.APIC) };
            Assert.Throws<NotJPEG>(() => new MP3Tag().Write(path, frames, ChrCode.ShiftJIS));
            // The NotJPEG failure leaves every byte of the file as it was.
            Assert.Equal(before, File.ReadAllBytes(path));
        }

        [Fact]
        public void RowTextNamesTheFileAndItsTagState()
        {
            string dir = Ui.TempDir();
            string v4 = Path.Combine(dir, "v4.mp3");
            // Just a 10-byte header with version 4 and no audio.
            File.WriteAllBytes(v4, new byte[] { (byte)'I', (byte)'D', (byte)'3', 4, 0, 0, 0, 0, 0, 0 });
            string txt = Path.Combine(dir, "d.txt");
            File.WriteAllText(txt, "text");

            Assert.Equal("a.mp3(曲/歌手)", new TagFileInfo(Ui.Mp3(dir, "a.mp3", ChrCode.UTF16, Ui.Text(FrameID.TIT2, "曲"), Ui.Text(FrameID.TPE1, "歌手"))).DispInfo);
            Assert.Equal("b.mp3([タイトルなし]/歌手)", new TagFileInfo(Ui.Mp3(dir, "b.mp3", ChrCode.ShiftJIS, Ui.Text(FrameID.TPE1, "歌手"))).DispInfo);
            Assert.Equal("c.mp3(タグはありません)", new TagFileInfo(Ui.Mp3(dir, "c.mp3", ChrCode.ShiftJIS)).DispInfo);
            Assert.Equal("v4.mp3(タグ読出し不能)[タイトルなし]/[アーティストなし])", new TagFileInfo(v4).DispInfo);
            Assert.Equal("d.txt(MP3ファイルでありません)", new TagFileInfo(txt).DispInfo);
        }
    }
}
