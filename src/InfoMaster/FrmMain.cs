/*
 * Drives the main window of an MP3 tag editor. Dropped or command-line MP3 files become
 * TagFileInfo entries in realTagFileList, kept index for index with the items of lstChkFile.
 * Selecting an item shows that file's frames in the edit controls. Typing in a focused control, a
 * pasted lyric or a changed picture writes the new value into the file's frame list, sets
 * DataChange and checks the item. Saving writes only checked files through MP3Tag, then reloads
 * each one from disk and unchecks it. Settings and the genre list live in iniData, loaded in
 * FrmMain_Load and saved in FrmMain_FormClosing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Xml;

using MP3TagLib;

namespace InfoMaster
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Entry i describes the file shown as item i of lstChkFile; every add, remove and clear is
        /// done on both lists together so that SelectedIndex can index this list directly.
        /// </summary>
        private List<TagFileInfo> realTagFileList = new List<TagFileInfo>();
        private EventHandler pboxPicLeave;
        public EventHandler pboxPic_Leave
        {
            get { return pboxPicLeave; }
            set { pboxPicLeave = value; }
        }
        
        /// <summary>
        /// Settings object: Load fills it in FrmMain_Load, Save writes it in FrmMain_FormClosing,
        /// and its Ganr list feeds the genre combo box.
        /// </summary>
        InitData iniData=new InitData();
        public InitData IniData
        {
            get { return iniData; }
            set{iniData=value; }
        }
        
        #region ありがとさんメソッド
        /// <summary>
        /// Shows one file's tag by clearing every field first and then filling only the frames the
        /// file has, so a field the file lacks shows empty rather than the previous file's value.
        /// With null frames everything stays cleared.
        /// </summary>
        private void DispFrameS(List<MP3Frame> _frameS)
        {
            ClearDispData();
            if (_frameS == null) return;
            foreach (MP3Frame frame in _frameS)
            {
                DispA_Frame(frame);
            }
            txtSrchLMtitle.Text = txtTitle.Text;
            txtSrchLMartist.Text = txtArtist.Text;
        }
        /// <summary>
        /// Disposes the old picture before dropping it so its image resources are released rather
        /// than waiting for collection.
        /// </summary>
        private void ClearDispData()
        {
            txtAlbm.Text    = "";
            txtArtist.Text  = "";
            txtCom.Text     = "";
            txtLyric.Text   = "";
            txtTitle.Text   = "";
            txtTrck.Text    = "";
            txtYear.Text    = "";
            txtPicSize.Text = "";
            cmbGenr.Text    = "";
            if (pboxPic.Image != null)
            { 
                pboxPic.Image.Dispose();
                pboxPic.Image = null;
            }
            txtSrchLMtitle.Text = "";
            txtSrchLMartist.Text = "";
        }
        /// <summary>
        /// Puts one frame's value into its control; frame IDs with no control (TCOP, TPE2, TRDA,
        /// TXXX, WXXX and others) are skipped.
        /// </summary>
        private ChrCode DispA_Frame(MP3Frame frame)
        {
            //こちらは ChrCode.ShiftJIS だと必ず入る！
            ChrCode chrCod = ChrCode.ShiftJIS;
            string sval = "";
            try
            {
                // Text frames hold a string; APIC holds bytes, so this cast fails for pictures and
                // sval is then never used.
                sval = (string)frame.dataObj;
            }
            catch (Exception)
            {
                sval = "Can't CAST";
            }
            switch (frame.frameID)
            {
                case FrameID.APIC:
                    ImageConverter imgConv = new ImageConverter();
                    Image img;
                    try
                    {
                        // If the picture bytes cannot be turned into an image, the box stays empty
                        // from ClearDispData and no size is shown.
                        img = (Image)imgConv.ConvertFrom(frame.dataObj);
                    }
                    catch (Exception)
                    {
                        break;
                    }
                    pboxPic.Image = img;
                    // The frame keeps the bytes that pboxPic_Paint gets back from the image (Mono
                    // encodes it anew), so showing the file does not count as a change.
                    frame.dataObj = imgConv.ConvertTo(img, typeof(byte[]));
                    string picSize = pboxPic.Image.Width.ToString();
                    picSize += "X" + pboxPic.Image.Height.ToString();
                    txtPicSize.Text = picSize;
                    break;
                case FrameID.COMM:
                    txtCom.Text= sval;
                    break;
                case FrameID.TALB:
                    txtAlbm.Text = sval;
                    break;
                case FrameID.TCON:
                    cmbGenr.Text = sval;
                    break;
                case FrameID.TCOP:
                    break;
                case FrameID.TIT2:
                    txtTitle.Text = sval;
                    // The encoding radio buttons follow the title frame's encoding; their group is
                    // disabled in the designer, so this is the only way they change while a file
                    // is shown.
                    if (frame.dataChr == ChrCode.ShiftJIS)
                        rdoSjis.Checked = true;
                    else
                        rdoUTF.Checked = true;
                    break;
                case FrameID.TPE1:
                    txtArtist.Text = sval;
                    break;
                case FrameID.TPE2:
                    break;
                case FrameID.TRCK:
                    txtTrck.Text = sval;
                    break;
                case FrameID.TRDA:
                    break;
                case FrameID.TYER:
                    txtYear.Text = sval;
                    break;
                case FrameID.TXXX:
                    break;
                case FrameID.USLT:
                    txtLyric.Text = sval;
                    break;
                case FrameID.WXXX:
                    break;
                default:
                    break;
            }
            return chrCod;
        }
        /// <summary>
        /// Builds a fresh frame list from the current controls: one frame per non-blank text field,
        /// all in the encoding picked by the radio buttons, plus an APIC frame holding the shown
        /// picture's bytes when there is one.
        /// </summary>
        private List<MP3Frame> GetDispFrameS()
        {
            List<MP3Frame> frameList = new List<MP3Frame>();
            //文字コードのセット
            ChrCode charC;
            if (rdoSjis.Checked)
                charC = ChrCode.ShiftJIS;
            else
                charC = ChrCode.UTF16;
            string txt = "";
            MP3Frame m3fs = null;
            txt = txtTitle.Text;
            if (txt.Trim() != "")
            {
                m3fs = GetDispAData(txt, charC, FrameID.TIT2);
                frameList.Add(m3fs);
            }
            txt = txtArtist.Text;
            if (txt.Trim() != "")
            {
                m3fs = GetDispAData(txt, charC, FrameID.TPE1);
                frameList.Add(m3fs);
            }
            txt = txtAlbm.Text;
            if (txt.Trim() != "")
            {
                m3fs = GetDispAData(txt, charC, FrameID.TALB);
                frameList.Add(m3fs);
            }
            txt = txtYear.Text;
            if (txt.Trim() != "")
            {
                m3fs = GetDispAData(txt, charC, FrameID.TYER);
                frameList.Add(m3fs);
            }
            txt = txtTrck.Text;
            if (txt.Trim() != "")
            {
                m3fs = GetDispAData(txt, charC, FrameID.TRCK);
                frameList.Add(m3fs);
            }
            txt = txtCom.Text;
            if (txt.Trim() != "")
            {
                m3fs = GetDispAData(txt, charC, FrameID.COMM);
                frameList.Add(m3fs);
            }
            txt = txtLyric.Text;
            if (txt.Trim() != "")
            {
                m3fs = GetDispAData(txt, charC, FrameID.USLT);
                frameList.Add(m3fs);
            }
            txt = cmbGenr.Text;
            if (txt.Trim() != "")
            {
                m3fs = GetDispAData(txt, charC, FrameID.TCON);
                frameList.Add(m3fs);
            }
            // The picture is stored as the bytes ImageConverter produces from the shown image, not
            // as the bytes of any source file.
            if (pboxPic.Image != null)
            {
                ImageConverter imgConv = new ImageConverter();
                //追加の画像バイナリをセット
                byte[] data =(byte[])imgConv.ConvertTo(pboxPic.Image, typeof(byte[]));
                MP3Frame m3f = new MP3Frame();
                m3f.dataObj = data;
                m3f.dataChr = charC;
                m3f.frameID = FrameID.APIC;
                frameList.Add(m3f);
            }
            return frameList;
        }
        private MP3Frame GetDispAData(string str,ChrCode chrCod,FrameID frameID)
        {
            return new MP3Frame() { dataObj = str, dataChr = chrCod, frameID = frameID };
        }
        /// <summary>
        /// Picture changes are detected here, on repaint, by comparing the byte length of the shown
        /// image with the selected file's APIC frame. Repaints are queued, so this sees the image
        /// left after DispFrameS or a drop has finished. Example: frame holds 5000 bytes and a
        /// dropped JPEG encodes to 7000; the frame is moved to the end with the new bytes and the
        /// file is marked changed. A different picture of exactly the same length is taken as
        /// unchanged.
        /// </summary>
        private void pboxPic_Paint(object sender, PaintEventArgs e)
        {
            
            int selidx = lstChkFile.SelectedIndex;
            // Without a selected file there is nothing to attach the picture to.
            if (selidx < 0) return;
            //追加の画像バイナリをセット
            ImageConverter imgConv = new ImageConverter();
            // No image gives an empty array, so a length of 0 means there is no picture.
            byte[] imgData = pboxPic.Image == null ? new byte[0] : (byte[])imgConv.ConvertTo(pboxPic.Image, typeof(byte[]));

            // The APIC frame is looked up in the selected file's frame list; when no frame list
            // exists, frame stays null.
            TagFileInfo tagFileInfo = realTagFileList[selidx];
            List<MP3Frame> frameList = tagFileInfo.FrameS;
            MP3Frame frame = null;
            if (frameList != null)
                frame = tagFileInfo.FrameS.Find(s => s.frameID == FrameID.APIC);
            //ｸﾞﾗﾌｨｯｸｽは変更なし
            if (frame == null && imgData.Length == 0) 
            {
                return;
            }
            //文字コードの選択
            ChrCode chrCod;
            // With no APIC frame yet, a one-byte placeholder frame is made in the chosen encoding;
            // its length of 1 is what the steps below treat as newly added.
            if (frame == null)
            {
                //nullと、中身あの両方ある時はここはは通らない
                if (imgData.Length == 0) return;
                chrCod = ChrCode.ShiftJIS;
                if (rdoUTF.Checked) chrCod = ChrCode.UTF16;
                byte[] notdata = { 0x01 };
                frame = new MP3Frame(notdata, chrCod, FrameID.APIC); 
            }
            // Equal lengths are treated as no change, which is what keeps a repaint of an
            // unchanged picture from checking the file.
            byte[] frameData = (byte[])frame.dataObj;
            //同じものがあったら、何もしない（入れ替わり変更がなされないように）
            if (frameData.Length == imgData.Length)
                return;
            // Picture removed (for example by btnDelPic): the frame leaves the list and the file
            // is still marked changed below.
            if (imgData.Length == 0)
                tagFileInfo.FrameS.Remove(frame);

            // New picture for a file that had none: the placeholder gets the bytes and is added,
            // creating the frame list if the file had no frames at all.
            if (frameData.Length == 1)
            {
                if (frameList == null)
                {
                    frameList = new List<MP3Frame>();
                    tagFileInfo.FrameS = frameList;
                }
                frame.dataObj = imgData;
                tagFileInfo.FrameS.Add(frame);
            }
            // Replaced picture: the existing frame is taken out, given the new bytes and put back
            // at the end of the list.
            if (imgData.Length != 0 && frameData.Length != 1)
            {
                tagFileInfo.FrameS.Remove(frame);
                frame.dataObj = imgData;
                tagFileInfo.FrameS.Add(frame);
            }
            //--変更データの登録
            realTagFileList[selidx].DataChange = true;
            lstChkFile.SetItemChecked(selidx, true);
            string picSize="";
            if (imgData.Length == 0)
                picSize="";
            else
            {
                picSize=pboxPic.Image.Width.ToString();
                picSize += "X" + pboxPic.Image.Height.ToString();
            }
            txtPicSize.Text = picSize;
        }
        /// <summary>
        /// Writes one text field into the selected file's frame with the given ID, creating the
        /// frame (in the radio-button encoding) if missing, then marks the file changed and checks
        /// it. Returns false only when no file is loaded, and the callers then blank the control so
        /// text cannot be typed without a file.
        /// </summary>
        private bool ChgTxtData(string txtData, FrameID frmID)
        {
            if(realTagFileList.Count<=0)
                return false;


            int selidx = lstChkFile.SelectedIndex;
            List<MP3Frame> frameList=realTagFileList[selidx].FrameS;
            // A file without frames gets a new list, which is stored back on the entry below so
            // the edit is kept.
            if (frameList == null) frameList = new List<MP3Frame>();
            MP3Frame frame = frameList.Find(s => s.frameID == frmID);
            
            if (frame == null)
            {
                ChrCode chrCod = ChrCode.ShiftJIS;
                if (rdoSjis.Checked) chrCod=ChrCode.ShiftJIS; else chrCod=ChrCode.UTF16;
                MP3Frame mf = new MP3Frame(txtData, chrCod, frmID);
                frameList.Add(mf);
            }
            else
            {
                // An existing frame keeps its encoding; only its value changes, and it is moved to
                // the end of the list.
                frame.dataObj = txtData;
                int ind=frameList.FindIndex(s => s.frameID == frmID);
                frameList.RemoveAt(ind);
                frameList.Add(frame);
            }
            //リストの所の修正
            realTagFileList[selidx].DataChange = true;
            realTagFileList[selidx].FrameS = frameList;
            lstChkFile.SetItemChecked(lstChkFile.SelectedIndex,true );
            // Title and artist edits are copied to the search boxes so a lyric or picture search
            // uses the edited values.
            if (frmID == FrameID.TPE1 || frmID == FrameID.TIT2)
            {
                txtSrchLMtitle.Text = txtTitle.Text;
                txtSrchLMartist.Text = txtArtist.Text;
            }
            return true;
        }
        /// <summary>
        /// The Focused guard means only typing by the user is recorded. Text set by DispFrameS or
        /// ClearDispData while another control has focus does not mark the file as changed.
        /// </summary>
        private void txtTitle_TextChanged(object sender, EventArgs e)
        {
            if (!txtTitle.Focused) return;
            if (!ChgTxtData(txtTitle.Text, FrameID.TIT2))
                txtTitle.Text = ""; 
        }
        private void txtArtist_TextChanged(object sender, EventArgs e)
        {
            if (!txtArtist.Focused) return;
            if (!ChgTxtData(txtArtist.Text, FrameID.TPE1))
                txtArtist.Text = "";
        }
        private void txtAlbm_TextChanged(object sender, EventArgs e)
        {
            if (!txtAlbm.Focused) return;
            if (!ChgTxtData(txtAlbm.Text, FrameID.TALB))
                txtAlbm.Text = "";
        }
        private void txtTrck_TextChanged(object sender, EventArgs e)
        {
            if (!txtTrck.Focused) return;
            if (!ChgTxtData(txtTrck.Text, FrameID.TRCK))
                txtTrck.Text = "";
        }
        private void txtYear_TextChanged(object sender, EventArgs e)
        {
            if (!txtYear.Focused) return;
            if (!ChgTxtData(txtYear.Text, FrameID.TYER))
                txtYear.Text = "";
        }
        private void cmbGenr_TextChanged(object sender, EventArgs e)
        {
            if (!cmbGenr.Focused) return;
            // Each focused genre edit is stored in the frame; the genre joins the saved genre list
            // when the box is left, so the steps of the typing do not.
            List<MP3Frame> mf = GetDispFrameS();
            if (!ChgTxtData(cmbGenr.Text, FrameID.TCON))
                cmbGenr.Text="";
        }
        /// <summary>
        /// A genre is added to the stored list and the combo only when focus leaves the box, with
        /// blank text ignored; duplicates are skipped in AddNewGenr.
        /// </summary>
        private void cmbGenr_Leave(object sender, EventArgs e)
        {
            if (cmbGenr.Text.Trim() != "")
                AddNewGenr(cmbGenr.Text);
        }
        private void txtLyric_TextChanged(object sender, EventArgs e)
        {
            if (!txtLyric.Focused) return;
            if (!ChgTxtData(txtLyric.Text, FrameID.USLT))
                txtLyric.Text = "";
        }
        private void txtCom_TextChanged(object sender, EventArgs e)
        {
            if (!txtCom.Focused) return;
            if (!ChgTxtData(txtCom.Text, FrameID.COMM))
                txtCom.Text = "";
        }



        /// <summary>
        /// Reads the XML file at the given path and returns the text of the first element named
        /// LMPath, or an empty string when there is none. The extra Read moves from the start tag
        /// to its text node, whose Value is the path.
        /// </summary>
        private string GetLMPath(string xml)
        {
            System.Xml.XmlReaderSettings settings =
            new System.Xml.XmlReaderSettings();
            settings.IgnoreWhitespace = true;
            System.Xml.XmlReader reader =
            System.Xml.XmlReader.Create(xml, settings);
            string ret = "";

            while (reader.Read())
            {
                if (reader.Name == "LMPath")
                {
                    reader.Read();
                    ret = reader.Value;
                    break;
                }
            }

            //  処理が終わったら、確実にClose()を呼ぶこと
            reader.Close();
            return ret;
        }
        #endregion ありがとさんメソッド


        /// <summary>
        /// Allows a single running copy: if another process already has this process's name, a
        /// message is shown and the new process kills itself after building its controls.
        /// </summary>
        public FrmMain()
        {
            InitializeComponent();
            if (Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName).Length > 1)
            {
                //'すでに起動していた時の処理を記述します。
                MessageBox.Show("多重起動はできません。");
                int myId = Process.GetCurrentProcess().Id;
                Process myProcess = Process.GetProcessById(myId);
                myProcess.Kill(); //自殺します
            }
        }
        /// <summary>
        /// Loads settings, restores the window size and genre list, reads the LyricsMaster path
        /// from the settings file, then opens any MP3 files passed on the command line.
        /// </summary>
        private void FrmMain_Load(object sender, EventArgs e)
        {
            iniData.Load();  
            pboxPic.AllowDrop = true;
            txtPicSize.Text = "";
            this.Size = iniData.MainFormSize;
            foreach (string gr in iniData.Ganr)
            {
                cmbGenr.Items.Add(gr);
            }

            //初期化ﾌｧｲﾙを、LyricMasterの位置から探せなければいけないので
            string[] setupInitPath = Environment.GetCommandLineArgs();


            iniData.LMPath = GetLMPath(iniData.INI_FILE);


            //MLTOOL.exeからCALLされている時
            if (setupInitPath.Length > 1) 
            {
                // Only the first argument is read; it holds several paths joined by '*', for
                // example "a.mp3*b.wav*c.MP3", of which only a.mp3 and c.MP3 are kept.
                string[] muzFiles = setupInitPath[1].Split('*');

                string[] mp3Files = onlyMP3(muzFiles);
                if (mp3Files == null || mp3Files.Length == 0) return;
                DropFileDisp(mp3Files);
            }
        }
        /// <summary>
        /// Keeps the paths whose extension is .mp3 in any letter case, returning the original
        /// strings: "x.Mp3" is tested as "X.MP3" and returned as "x.Mp3". Never returns null; no
        /// match gives an empty array.
        /// </summary>
        private string[] onlyMP3(string[] mltFiles)
        { 
            List<string> ret=new List<string>();
            for(int i=0;i<mltFiles.Length ;i++)
            {
                string fil = mltFiles[i];
                fil = fil.ToUpper();
                if (fil.EndsWith(".MP3"))
                    ret.Add(mltFiles[i]);
            }


            return ret.ToArray();
        }
        //フォーム終了時
        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The window size is stored before Save so the next start opens at the same size.
            iniData.MainFormSize=this.Size;
            
            iniData.Save();

            //--歌詞取得ﾌﾟﾛｾｽをkillする
            Process[] ps = Process.GetProcessesByName("LyricsMaster");
            // Every running process named LyricsMaster is ended when this window closes.
            foreach (Process p in ps)
            {
                p.Kill();
            }
            //--パスの取得
            string[] setupInitPath = Environment.GetCommandLineArgs(); //コマンドライン引数情報
            txtMLTOOL.Text = setupInitPath[0];
        }

        private void バージョンToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutBox ab = new AboutBox();
            ab.ShowDialog();
        }
        private void 終了ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Opens the settings dialog modally, placed just to the right of this window, with a
        /// reference back to this form.
        /// </summary>
        private void 初期設定ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmInit fi = new FrmInit();
            fi.fMain=this;
            System.Drawing.Point pt = this.Location;
            pt.X += this.Width;
            fi.StartPosition = FormStartPosition.Manual;
            fi.Location = pt;
            fi.ShowDialog();
        }

        //--------------------------初期化--------------------------

        #region ありがとさんソース
        private string[] OnlyFile(string[] item)
        {
            // A single dropped folder is expanded to the MP3 files directly inside it; subfolders
            // are not searched.
            if (item.Length == 1)
            {
                FileAttributes attr = File.GetAttributes(item[0]);
                if ((attr & FileAttributes.Directory) == FileAttributes.Directory)
                {
                    //ディレクトリだったけど、マルチなら無視すりゅ
                    return onlyMP3(Directory.GetFiles(item[0], "*", SearchOption.TopDirectoryOnly));
                }
            }
            // For several dropped items, folders are skipped and every file is kept whatever its
            // extension.
            List<string> lstr=new List<string>();
            for (int i=0; i<item.Length;i++)
            {
                FileAttributes attr = File.GetAttributes(item[i]);
                //ディレクトリを無視する
                if ((attr & FileAttributes.Directory) == FileAttributes.Directory)
                {
                }
                else
                    lstr.Add(item[i]);
            }
            return lstr.ToArray();
        }

        /// <summary>
        /// ドラッグドロップを受け付ける
        /// </summary>
        private void pboxPic_DragDrop(object sender, DragEventArgs e)
        {
            //ドロップされたすべてのファイル名を取得する
            string fileName =
                ((string[])e.Data.GetData(DataFormats.FileDrop))[0];
            //ドロップされたファイル名
            //    (ドロップできるのは1つのみとする)
            string ext = System.IO.Path.GetExtension(fileName);
            // Only the first dropped file is used, and only when its extension is .jpg or .jpeg in
            // any letter case; other files are ignored silently.
            if (ext.ToUpper() == ".JPG" || ext.ToUpper()==".JPEG")
            {
                // Assigning the image causes a repaint, and pboxPic_Paint then copies it into the
                // selected file's frames. The old image is disposed to release its file.
                if (pboxPic.Image != null) pboxPic.Image.Dispose();
                pboxPic.Image = Image.FromFile(fileName);
                string picSize = pboxPic.Image.Width.ToString();
                picSize += "X" + pboxPic.Image.Height.ToString();
                txtPicSize.Text = picSize;
            }
        }

        /// <summary>
        /// ドラッグされてきたものがファイルのとき、
        /// ドラッグされてきたカーソルを表示する
        /// </summary>
        private void pboxPic_DragEnter(object sender, DragEventArgs e)
        {
            //ドラッグされてきたものがファイルのときは、
            //    カーソルを＋にする
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.Copy;
            else
                //ファイル以外のときは、禁止カーソルを表示する
                e.Effect = DragDropEffects.None;
        }
        /// <summary>
        /// 画像の削除
        /// </summary>
        private void btnDelPic_Click(object sender, EventArgs e)
        {
            // Clearing the image causes a repaint, and pboxPic_Paint then removes the APIC frame
            // from the selected file and marks it changed.
            if (pboxPic.Image != null)
            {
                //画像を削除する時は、常にボタンで行います
                txtPicSize.Text = "";
                pboxPic.Image.Dispose();
                pboxPic.Image = null;
            }
        }
        #endregion ありがとさんソース
        //リストクリアクリック
        private void btnLstClr_Click(object sender, EventArgs e)
        {
            // Both lists are cleared together to keep their indexes aligned.
            lstChkFile.Items.Clear();
            realTagFileList.Clear();
            //以下を忘れ無い事
            ClearDispData();
            progBarSave.Value = 0;
        }

        //歌詞クリップボード張り付け
        private void btnLyrcCopy_Click(object sender, EventArgs e)
        {
            // Pastes clipboard text as the lyric; with no text on the clipboard a message is shown
            // and nothing changes.
            if (Clipboard.ContainsText())
            {
                // Focus is given first because txtLyric_TextChanged only records text while the
                // box is focused; without it the pasted lyric would be shown but not stored.
                txtLyric.Focus();
                txtLyric.Text = Clipboard.GetText();

            }
            else
                MessageBox.Show("クリップボードにコピーされていません");
            btnLyrcCopy.Enabled = true;
        }
        private void btnSrchLM_Click(object sender, EventArgs e)
        {
            string SrchStr = txtSrchLMartist.Text + " " + txtSrchLMtitle.Text;
            SrchStr.Trim();
            // The joined string is a single space only when both search boxes are empty, which is
            // the only case refused here.
            if (SrchStr == " ")
            {
                MessageBox.Show("検索文字がないので、検索できません");
                return;
            }
            // A blank title or artist is passed as an empty string rather than as spaces.
            LyricGetter lgetter=new LyricGetter(iniData.LMPath);
            string sTitle = "";
            string sArtist="";
            if (txtSrchLMtitle.Text.Trim() != "")
                sTitle = txtSrchLMtitle.Text;
            if (txtSrchLMartist.Text.Trim() != "")
                sArtist = txtSrchLMartist.Text;
            try
            {
                // The paste button is enabled only after a search that did not throw; an
                // exception's message is shown instead.
                lgetter.Serch(sTitle, sArtist);
                btnLyrcCopy.Enabled = true;
            }
            catch(Exception ex)
            { 
                MessageBox.Show(ex.Message);
            }
        }

        private void btnSrchPic_Click(object sender, EventArgs e)
        {
            string SrchStr = txtSrchLMartist.Text+" "+txtSrchLMtitle.Text;
            SrchStr.Trim();
            if (SrchStr == " ")
            {
                MessageBox.Show("検索文字がないので、検索できません");
                return;
            }
            // The image search window is a shared single instance, sized from settings, placed to
            // the right of this window and given this form as its parent before the search runs.
            ImgSerch.FormGserch fgs=ImgSerch.FormGserch.Instance;
            fgs.Size = iniData.ImgSrchFrmSize;
            fgs.PBoxSize = iniData.ImgSrchSmplWH;
            fgs.parentFrm = this;
            Point pt = this.Location;
            pt.X += this.Width;
            fgs.StartPosition = FormStartPosition.Manual;
            fgs.Location = pt;
            fgs.Show();
            try
            {
                fgs.Serch(SrchStr);
            }
            catch (Exception)
            {
                MessageBox.Show("ネットからの画像取得に失敗しました。");
            }
            
        }
        /// <summary>
        /// Adds a genre to the stored list and the combo box, using exact, case-sensitive matching,
        /// so "Rock" and "rock" are kept as two genres.
        /// </summary>
        private void AddNewGenr(string genrName)
        {
            bool isExists = iniData.Ganr.Exists(s => s == genrName);
            if (isExists) return;
            //ﾃﾞｰﾀﾌｧｲﾙのｼﾞｬﾝﾙﾃﾞｰﾀ
            iniData.Ganr.Add(genrName);
            //コンボボックスのﾘｽﾄから、該当ﾃﾞｰﾀが見つからないなら追加する
            int idx=cmbGenr.Items.IndexOf(genrName);
            if (idx == -1)
            {
                cmbGenr.Items.Add(genrName);
            }
        }
        /// <summary>
        /// Writes every checked file. A file that saves is reloaded from disk, its list text is
        /// refreshed and it is unchecked; the progress bar counts only these, so with 3 checked
        /// files and one failing it stops at 2 of 3.
        /// </summary>
        private void btnTagWrite_Click(object sender, EventArgs e)
        {
            progBarSave.Value = 0;
            if (lstChkFile.CheckedIndices.Count == 0)
            {
                MessageBox.Show("変更したデータはありません");
                return;
            }
            //P変更したファイルのみ書き込む
            progBarSave.Minimum = 0;
            progBarSave.Maximum = lstChkFile.CheckedIndices.Count;
            progBarSave.Step = 1;

            int cnt = 0;
            // The checked indices are copied first because the loop removes, inserts and unchecks
            // items, which changes the live CheckedIndices collection while it is enumerated.
            foreach (int idx in new System.Collections.ArrayList(lstChkFile.CheckedIndices))
            {
                TagFileInfo tagFileInfo = realTagFileList[idx];
                string filePath = tagFileInfo.FilePath;
                // A file that could not be written keeps its edits and its check.
                if (!TagWrite(tagFileInfo)) continue;
                // The entry is replaced by a fresh read of the written file, which drops the
                // edited in-memory frames.
                TagFileInfo tfi = new TagFileInfo(filePath);
                realTagFileList[idx] = tfi;

                lstChkFile.Items.RemoveAt(idx);
                lstChkFile.Items.Insert(idx, tfi.DispInfo);

                // Selecting the item runs lstChkFile_SelectedIndexChanged, which shows the
                // reloaded tag; the explicit uncheck then follows.
                lstChkFile.SelectedIndex = idx;
                lstChkFile.SetItemChecked(idx, false);

                progBarSave.Value = ++cnt;
            }
        }
        /// <summary>
        /// Writes one file's frames in the encoding picked by the radio buttons. Only NotJPEG is
        /// caught, reported and turned into false; any other exception from the write reaches the
        /// caller.
        /// </summary>
        private bool TagWrite(TagFileInfo tagFileInfo)
        {
            MP3Tag mt = new MP3Tag();
            string filePath = tagFileInfo.FilePath;
            ChrCode chrCod;
            if (rdoUTF.Checked) chrCod = ChrCode.UTF16; else chrCod = ChrCode.ShiftJIS;
            try
            {
                mt.Write(filePath, tagFileInfo.FrameS, chrCod);
            }
            catch (NotJPEG)
            {
                MessageBox.Show("JPEG画像でありません");
                return false;
            }
            return true;
        }
        /// <summary>
        /// Shows the selected file's tag and sets its check mark from DataChange, so the check
        /// always reflects whether the file has unsaved edits.
        /// </summary>
        private void lstChkFile_SelectedIndexChanged(object sender, EventArgs e)
        {
            progBarSave.Value = 0;
            if (lstChkFile.Items.Count <= 0) return;
            //常にアイテムを指せ
            int selidx = lstChkFile.SelectedIndex;
            // With no selection the first item is selected, which raises this handler again for
            // index 0.
            if (selidx < 0) selidx = 0;
            lstChkFile.SelectedIndex = selidx;
            
            TagFileInfo tagFileInfo = realTagFileList[selidx];
            DispFrameS(tagFileInfo.FrameS);
            bool sw=tagFileInfo.DataChange;
            lstChkFile.SetItemChecked(selidx, sw);
        }
        /// <summary>
        /// Delete removes the selected file from both lists, after confirmation if it has unsaved
        /// edits, then selects the item that took its place, or the new last item when the last one
        /// was removed.
        /// </summary>
        private void lstChkFile_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Delete) return;
            int delIdx=lstChkFile.SelectedIndex;
            if (delIdx < 0) return;
            if (!DelOK(delIdx)) return;
            //以下，削除のコード
            lstChkFile.Items.RemoveAt(delIdx);
            realTagFileList.RemoveAt(delIdx);
            if (lstChkFile.Items.Count == 0)
            {
                ClearDispData();
            }
            else
            {
                // Example: 3 items with index 2 deleted leave 2 items, so the selection moves to
                // index 1.
                if (!(delIdx < lstChkFile.Items.Count))
                    delIdx--;
                if (delIdx < 0) delIdx = 0;
                lstChkFile.SelectedIndex = delIdx;
                if (delIdx < 0) return;
                TagFileInfo tagFileInfo = realTagFileList[delIdx];
                DispFrameS(tagFileInfo.FrameS);
                bool sw = realTagFileList[delIdx].DataChange;
                lstChkFile.SetItemChecked(delIdx, sw);
            }
        }
        /// <summary>
        /// Asks for confirmation only when the item is checked, meaning it has unsaved edits;
        /// answering No keeps it.
        /// </summary>
        private bool DelOK(int selIdx)
        {
            bool ret = true;
            //削除ボタンを押した時に、数チェックのあるﾘｽﾄなら問い合わせ
            foreach (int idx in lstChkFile.CheckedIndices)
            {
                if (idx == selIdx)
                {
                    DialogResult dlgRet=
                    MessageBox.Show("変更してありますが削除していいですか？", "確認", MessageBoxButtons.YesNo);
                    if (dlgRet == DialogResult.No) ret = false;
                    break;
                }
            }
            return ret;
        }
        #region ファイルドロップ
        private void lstChkFile_DragEnter(object sender, DragEventArgs e)
        {
            progBarSave.Value = 0;
            // ドラッグされた形式を調べ、ファイルのときはドロップ効果を「コピー」に
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.Copy; //コピーのカーソルを表示
            else
                e.Effect = DragDropEffects.None;
        }
        /// <summary>
        /// Dropped paths go through OnlyFile, so a single folder adds its MP3 files and several
        /// items add their files.
        /// </summary>
        private void lstChkFile_DragDrop(object sender, DragEventArgs e)
        {
            
            // ドラッグされたのがファイルだったら
            string[] fileNames = (string[])e.Data.GetData(DataFormats.FileDrop, false);
            string[] files = OnlyFile(fileNames);
            if (files == null || files.Length == 0) return;
            DropFileDisp(files);
        }
        /// <summary>
        /// Adds each path not already listed, with duplicates found by exact path string and
        /// reported one message each. Because a duplicate means the list was already non-empty, the
        /// list is never empty at the end and selecting index 0 is always valid.
        /// </summary>
        private void DropFileDisp(string[] files)
        {
            for (int i = 0; i < files.Length; i++)
            {
                bool yn = realTagFileList.Exists(s => s.FilePath == files[i]);
                if (yn)
                {
                    string msg = files[i];
                    msg += System.Environment.NewLine;
                    msg += "(すでに同じファイルがあるので、追加できません)";
                    MessageBox.Show(msg, "ダブルブッキング");
                }
                else
                {
                    TagFileInfo tfi = new TagFileInfo(files[i]);
                    realTagFileList.Add(tfi);
                }
            }
            //リストボックスを、tagFileListの内容に更新
            lstChkFile.Items.Clear();
            // The list box is rebuilt from realTagFileList with each check mark taken from
            // DataChange, so edits made before this drop stay checked.
            foreach (TagFileInfo tfi in realTagFileList)
            {
                lstChkFile.Items.Add(tfi.DispInfo, tfi.DataChange);
                //ｺﾝﾎﾞにｾｯﾄするためのｼﾞｬﾝﾙｼﾞｬﾝﾙ取得
                List<MP3Frame> lmf = tfi.FrameS;
                if (lmf == null) continue;
                MP3Frame mf = lmf.Find(s => s.frameID == FrameID.TCON);
                string sData="";
                // A file without a TCON frame, or whose TCON value is not a string, throws here
                // and is skipped; any other file's genre joins the genre list.
                try
                {
                    sData=(string)mf.dataObj;
                }
                catch(Exception){continue;}
                AddNewGenr(sData);
            }
            // Selecting the first item shows its tag through lstChkFile_SelectedIndexChanged.
            lstChkFile.SelectedIndex = 0;
        }
#endregion ファイルドロップ

        
    }
}
