using System;
using System.Windows.Forms;
using System.ComponentModel;

using MP3TagLib; 

namespace InfoMaster
{
    partial class FrmMain
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.gboxTag = new System.Windows.Forms.GroupBox();
            this.btnDelPic = new System.Windows.Forms.Button();
            this.grpMjCode = new System.Windows.Forms.GroupBox();
            this.rdoUTF = new System.Windows.Forms.RadioButton();
            this.rdoSjis = new System.Windows.Forms.RadioButton();
            this.label9 = new System.Windows.Forms.Label();
            this.txtPicSize = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.btnLyrcCopy = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pboxPic = new System.Windows.Forms.PictureBox();
            this.txtLyric = new System.Windows.Forms.TextBox();
            this.txtYear = new System.Windows.Forms.TextBox();
            this.txtTrck = new System.Windows.Forms.TextBox();
            this.txtArtist = new System.Windows.Forms.TextBox();
            this.cmbGenr = new System.Windows.Forms.ComboBox();
            this.txtTitle = new System.Windows.Forms.TextBox();
            this.txtAlbm = new System.Windows.Forms.TextBox();
            this.txtCom = new System.Windows.Forms.TextBox();
            this.btnTagWrite = new System.Windows.Forms.Button();
            this.btnLstClr = new System.Windows.Forms.Button();
            this.txtSrchLMtitle = new System.Windows.Forms.TextBox();
            this.btnSrchLM = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.txtSrchLMartist = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.btnSrchPic = new System.Windows.Forms.Button();
            this.lstChkFile = new System.Windows.Forms.CheckedListBox();
            this.label13 = new System.Windows.Forms.Label();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.ファイルToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.初期設定ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.終了ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ヘルプToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.バージョンToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label14 = new System.Windows.Forms.Label();
            this.progBarSave = new System.Windows.Forms.ProgressBar();
            this.txtMLTOOL = new System.Windows.Forms.TextBox();
            this.gboxTag.SuspendLayout();
            this.grpMjCode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pboxPic)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gboxTag
            // 
            this.gboxTag.Controls.Add(this.btnDelPic);
            this.gboxTag.Controls.Add(this.grpMjCode);
            this.gboxTag.Controls.Add(this.label9);
            this.gboxTag.Controls.Add(this.txtPicSize);
            this.gboxTag.Controls.Add(this.label8);
            this.gboxTag.Controls.Add(this.label7);
            this.gboxTag.Controls.Add(this.label6);
            this.gboxTag.Controls.Add(this.label5);
            this.gboxTag.Controls.Add(this.btnLyrcCopy);
            this.gboxTag.Controls.Add(this.label4);
            this.gboxTag.Controls.Add(this.label3);
            this.gboxTag.Controls.Add(this.label2);
            this.gboxTag.Controls.Add(this.label1);
            this.gboxTag.Controls.Add(this.pboxPic);
            this.gboxTag.Controls.Add(this.txtLyric);
            this.gboxTag.Controls.Add(this.txtYear);
            this.gboxTag.Controls.Add(this.txtTrck);
            this.gboxTag.Controls.Add(this.txtArtist);
            this.gboxTag.Controls.Add(this.cmbGenr);
            this.gboxTag.Controls.Add(this.txtTitle);
            this.gboxTag.Controls.Add(this.txtAlbm);
            this.gboxTag.Controls.Add(this.txtCom);
            this.gboxTag.Location = new System.Drawing.Point(14, 228);
            this.gboxTag.Name = "gboxTag";
            this.gboxTag.Size = new System.Drawing.Size(536, 547);
            this.gboxTag.TabIndex = 2;
            this.gboxTag.TabStop = false;
            this.gboxTag.Text = "MP3Tag";
            // 
            // btnDelPic
            // 
            this.btnDelPic.Location = new System.Drawing.Point(400, 72);
            this.btnDelPic.Name = "btnDelPic";
            this.btnDelPic.Size = new System.Drawing.Size(64, 23);
            this.btnDelPic.TabIndex = 20;
            this.btnDelPic.Text = "画像削除";
            this.btnDelPic.UseVisualStyleBackColor = true;
            this.btnDelPic.Click += new System.EventHandler(this.btnDelPic_Click);
            // 
            // grpMjCode
            // 
            this.grpMjCode.Controls.Add(this.rdoUTF);
            this.grpMjCode.Controls.Add(this.rdoSjis);
            this.grpMjCode.Enabled = false;
            this.grpMjCode.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.grpMjCode.Location = new System.Drawing.Point(278, 496);
            this.grpMjCode.Name = "grpMjCode";
            this.grpMjCode.Size = new System.Drawing.Size(201, 45);
            this.grpMjCode.TabIndex = 19;
            this.grpMjCode.TabStop = false;
            this.grpMjCode.Text = "文字コード";
            // 
            // rdoUTF
            // 
            this.rdoUTF.AutoSize = true;
            this.rdoUTF.Location = new System.Drawing.Point(134, 22);
            this.rdoUTF.Name = "rdoUTF";
            this.rdoUTF.Size = new System.Drawing.Size(57, 16);
            this.rdoUTF.TabIndex = 1;
            this.rdoUTF.TabStop = true;
            this.rdoUTF.Text = "UTF16";
            this.rdoUTF.UseVisualStyleBackColor = true;
            // 
            // rdoSjis
            // 
            this.rdoSjis.AutoSize = true;
            this.rdoSjis.Checked = true;
            this.rdoSjis.Location = new System.Drawing.Point(12, 22);
            this.rdoSjis.Name = "rdoSjis";
            this.rdoSjis.Size = new System.Drawing.Size(116, 16);
            this.rdoSjis.TabIndex = 0;
            this.rdoSjis.TabStop = true;
            this.rdoSjis.Text = "デフォルト(ShiftJIS)";
            this.rdoSjis.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(257, 79);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 18;
            this.label9.Text = "付属画像";
            // 
            // txtPicSize
            // 
            this.txtPicSize.BackColor = System.Drawing.SystemColors.Control;
            this.txtPicSize.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPicSize.Location = new System.Drawing.Point(322, 76);
            this.txtPicSize.Name = "txtPicSize";
            this.txtPicSize.ReadOnly = true;
            this.txtPicSize.Size = new System.Drawing.Size(100, 12);
            this.txtPicSize.TabIndex = 17;
            this.txtPicSize.Text = "_picSize";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(261, 322);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(38, 12);
            this.label8.TabIndex = 16;
            this.label8.Text = "コメント";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(131, 68);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(17, 12);
            this.label7.TabIndex = 15;
            this.label7.Text = "年";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(17, 68);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(36, 12);
            this.label6.TabIndex = 14;
            this.label6.Text = "トラック";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(249, 21);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(57, 12);
            this.label5.TabIndex = 13;
            this.label5.Text = "アーティスト";
            // 
            // btnLyrcCopy
            // 
            this.btnLyrcCopy.Enabled = false;
            this.btnLyrcCopy.Location = new System.Drawing.Point(92, 112);
            this.btnLyrcCopy.Name = "btnLyrcCopy";
            this.btnLyrcCopy.Size = new System.Drawing.Size(83, 25);
            this.btnLyrcCopy.TabIndex = 10;
            this.btnLyrcCopy.Text = "歌詞コピー";
            this.btnLyrcCopy.UseVisualStyleBackColor = true;
            this.btnLyrcCopy.Click += new System.EventHandler(this.btnLyrcCopy_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(16, 21);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(40, 12);
            this.label4.TabIndex = 12;
            this.label4.Text = "タイトル";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(24, 46);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(44, 12);
            this.label3.TabIndex = 11;
            this.label3.Text = "アルバム";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(261, 46);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(42, 12);
            this.label2.TabIndex = 10;
            this.label2.Text = "ジャンル";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 118);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 9;
            this.label1.Text = "歌詞";
            // 
            // pboxPic
            // 
            this.pboxPic.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pboxPic.Location = new System.Drawing.Point(270, 101);
            this.pboxPic.Name = "pboxPic";
            this.pboxPic.Size = new System.Drawing.Size(256, 218);
            this.pboxPic.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pboxPic.TabIndex = 8;
            this.pboxPic.TabStop = false;
            this.pboxPic.DragDrop += new System.Windows.Forms.DragEventHandler(this.pboxPic_DragDrop);
            this.pboxPic.DragEnter += new System.Windows.Forms.DragEventHandler(this.pboxPic_DragEnter);
            this.pboxPic.Paint += new System.Windows.Forms.PaintEventHandler(this.pboxPic_Paint);
            // 
            // txtLyric
            // 
            this.txtLyric.Location = new System.Drawing.Point(6, 139);
            this.txtLyric.Multiline = true;
            this.txtLyric.Name = "txtLyric";
            this.txtLyric.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtLyric.Size = new System.Drawing.Size(256, 402);
            this.txtLyric.TabIndex = 7;
            this.txtLyric.TextChanged += new System.EventHandler(this.txtLyric_TextChanged);
            // 
            // txtYear
            // 
            this.txtYear.Location = new System.Drawing.Point(160, 68);
            this.txtYear.Name = "txtYear";
            this.txtYear.Size = new System.Drawing.Size(67, 19);
            this.txtYear.TabIndex = 5;
            this.txtYear.TextChanged += new System.EventHandler(this.txtYear_TextChanged);
            // 
            // txtTrck
            // 
            this.txtTrck.Location = new System.Drawing.Point(59, 68);
            this.txtTrck.Name = "txtTrck";
            this.txtTrck.Size = new System.Drawing.Size(48, 19);
            this.txtTrck.TabIndex = 4;
            this.txtTrck.TextChanged += new System.EventHandler(this.txtTrck_TextChanged);
            // 
            // txtArtist
            // 
            this.txtArtist.Location = new System.Drawing.Point(312, 14);
            this.txtArtist.Name = "txtArtist";
            this.txtArtist.Size = new System.Drawing.Size(153, 19);
            this.txtArtist.TabIndex = 2;
            this.txtArtist.TextChanged += new System.EventHandler(this.txtArtist_TextChanged);
            // 
            // cmbGenr
            // 
            this.cmbGenr.FormattingEnabled = true;
            this.cmbGenr.Location = new System.Drawing.Point(312, 46);
            this.cmbGenr.Name = "cmbGenr";
            this.cmbGenr.Size = new System.Drawing.Size(131, 20);
            this.cmbGenr.TabIndex = 6;
            this.cmbGenr.Leave += new System.EventHandler(this.cmbGenr_Leave);
            this.cmbGenr.TextChanged += new System.EventHandler(this.cmbGenr_TextChanged);
            // 
            // txtTitle
            // 
            this.txtTitle.Location = new System.Drawing.Point(74, 18);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(153, 19);
            this.txtTitle.TabIndex = 1;
            this.txtTitle.TextChanged += new System.EventHandler(this.txtTitle_TextChanged);
            // 
            // txtAlbm
            // 
            this.txtAlbm.Location = new System.Drawing.Point(74, 43);
            this.txtAlbm.Name = "txtAlbm";
            this.txtAlbm.Size = new System.Drawing.Size(153, 19);
            this.txtAlbm.TabIndex = 3;
            this.txtAlbm.TextChanged += new System.EventHandler(this.txtAlbm_TextChanged);
            // 
            // txtCom
            // 
            this.txtCom.Location = new System.Drawing.Point(270, 346);
            this.txtCom.Multiline = true;
            this.txtCom.Name = "txtCom";
            this.txtCom.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtCom.Size = new System.Drawing.Size(244, 144);
            this.txtCom.TabIndex = 8;
            this.txtCom.TextChanged += new System.EventHandler(this.txtCom_TextChanged);
            // 
            // btnTagWrite
            // 
            this.btnTagWrite.Location = new System.Drawing.Point(370, 185);
            this.btnTagWrite.Name = "btnTagWrite";
            this.btnTagWrite.Size = new System.Drawing.Size(63, 23);
            this.btnTagWrite.TabIndex = 3;
            this.btnTagWrite.Text = "保　存";
            this.btnTagWrite.UseVisualStyleBackColor = true;
            this.btnTagWrite.Click += new System.EventHandler(this.btnTagWrite_Click);
            // 
            // btnLstClr
            // 
            this.btnLstClr.Location = new System.Drawing.Point(118, 25);
            this.btnLstClr.Name = "btnLstClr";
            this.btnLstClr.Size = new System.Drawing.Size(75, 23);
            this.btnLstClr.TabIndex = 4;
            this.btnLstClr.Text = "リストクリア";
            this.btnLstClr.UseVisualStyleBackColor = true;
            this.btnLstClr.Click += new System.EventHandler(this.btnLstClr_Click);
            // 
            // txtSrchLMtitle
            // 
            this.txtSrchLMtitle.Location = new System.Drawing.Point(392, 74);
            this.txtSrchLMtitle.Name = "txtSrchLMtitle";
            this.txtSrchLMtitle.Size = new System.Drawing.Size(136, 19);
            this.txtSrchLMtitle.TabIndex = 12;
            // 
            // btnSrchLM
            // 
            this.btnSrchLM.Location = new System.Drawing.Point(367, 140);
            this.btnSrchLM.Name = "btnSrchLM";
            this.btnSrchLM.Size = new System.Drawing.Size(75, 23);
            this.btnSrchLM.TabIndex = 9;
            this.btnSrchLM.Text = "歌詞検索";
            this.btnSrchLM.UseVisualStyleBackColor = true;
            this.btnSrchLM.Click += new System.EventHandler(this.btnSrchLM_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(390, 40);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(57, 12);
            this.label10.TabIndex = 7;
            this.label10.Text = "検索データ";
            // 
            // txtSrchLMartist
            // 
            this.txtSrchLMartist.Location = new System.Drawing.Point(392, 113);
            this.txtSrchLMartist.Name = "txtSrchLMartist";
            this.txtSrchLMartist.Size = new System.Drawing.Size(136, 19);
            this.txtSrchLMartist.TabIndex = 13;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(365, 59);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(40, 12);
            this.label11.TabIndex = 10;
            this.label11.Text = "タイトル";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(365, 98);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(57, 12);
            this.label12.TabIndex = 11;
            this.label12.Text = "アーティスト";
            // 
            // btnSrchPic
            // 
            this.btnSrchPic.Location = new System.Drawing.Point(453, 140);
            this.btnSrchPic.Name = "btnSrchPic";
            this.btnSrchPic.Size = new System.Drawing.Size(75, 23);
            this.btnSrchPic.TabIndex = 11;
            this.btnSrchPic.Text = "画像検索";
            this.btnSrchPic.UseVisualStyleBackColor = true;
            this.btnSrchPic.Click += new System.EventHandler(this.btnSrchPic_Click);
            // 
            // lstChkFile
            // 
            this.lstChkFile.AllowDrop = true;
            this.lstChkFile.FormattingEnabled = true;
            this.lstChkFile.Location = new System.Drawing.Point(14, 50);
            this.lstChkFile.Name = "lstChkFile";
            this.lstChkFile.Size = new System.Drawing.Size(346, 172);
            this.lstChkFile.TabIndex = 0;
            this.lstChkFile.SelectedIndexChanged += new System.EventHandler(this.lstChkFile_SelectedIndexChanged);
            this.lstChkFile.DragDrop += new System.Windows.Forms.DragEventHandler(this.lstChkFile_DragDrop);
            this.lstChkFile.DragEnter += new System.Windows.Forms.DragEventHandler(this.lstChkFile_DragEnter);
            this.lstChkFile.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lstChkFile_KeyDown);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(368, 170);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(177, 12);
            this.label13.TabIndex = 14;
            this.label13.Text = "＊チェックのあるもののみ保存します。";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ファイルToolStripMenuItem,
            this.ヘルプToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(566, 26);
            this.menuStrip1.TabIndex = 15;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // ファイルToolStripMenuItem
            // 
            this.ファイルToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.初期設定ToolStripMenuItem,
            this.終了ToolStripMenuItem});
            this.ファイルToolStripMenuItem.Name = "ファイルToolStripMenuItem";
            this.ファイルToolStripMenuItem.Size = new System.Drawing.Size(68, 22);
            this.ファイルToolStripMenuItem.Text = "ファイル";
            // 
            // 初期設定ToolStripMenuItem
            // 
            this.初期設定ToolStripMenuItem.Name = "初期設定ToolStripMenuItem";
            this.初期設定ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.初期設定ToolStripMenuItem.Text = "初期設定";
            this.初期設定ToolStripMenuItem.Click += new System.EventHandler(this.初期設定ToolStripMenuItem_Click);
            // 
            // 終了ToolStripMenuItem
            // 
            this.終了ToolStripMenuItem.Name = "終了ToolStripMenuItem";
            this.終了ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.終了ToolStripMenuItem.Text = "終了";
            this.終了ToolStripMenuItem.Click += new System.EventHandler(this.終了ToolStripMenuItem_Click);
            // 
            // ヘルプToolStripMenuItem
            // 
            this.ヘルプToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.バージョンToolStripMenuItem});
            this.ヘルプToolStripMenuItem.Name = "ヘルプToolStripMenuItem";
            this.ヘルプToolStripMenuItem.Size = new System.Drawing.Size(56, 22);
            this.ヘルプToolStripMenuItem.Text = "その他";
            // 
            // バージョンToolStripMenuItem
            // 
            this.バージョンToolStripMenuItem.Name = "バージョンToolStripMenuItem";
            this.バージョンToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.バージョンToolStripMenuItem.Text = "バージョン";
            this.バージョンToolStripMenuItem.Click += new System.EventHandler(this.バージョンToolStripMenuItem_Click);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(39, 30);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(53, 12);
            this.label14.TabIndex = 16;
            this.label14.Text = "曲目リスト";
            // 
            // progBarSave
            // 
            this.progBarSave.Location = new System.Drawing.Point(440, 185);
            this.progBarSave.Name = "progBarSave";
            this.progBarSave.Size = new System.Drawing.Size(100, 23);
            this.progBarSave.TabIndex = 17;
            // 
            // txtMLTOOL
            // 
            this.txtMLTOOL.Location = new System.Drawing.Point(466, 36);
            this.txtMLTOOL.Name = "txtMLTOOL";
            this.txtMLTOOL.Size = new System.Drawing.Size(78, 19);
            this.txtMLTOOL.TabIndex = 18;
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(566, 787);
            this.Controls.Add(this.txtMLTOOL);
            this.Controls.Add(this.progBarSave);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.lstChkFile);
            this.Controls.Add(this.btnSrchPic);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.txtSrchLMartist);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.btnSrchLM);
            this.Controls.Add(this.txtSrchLMtitle);
            this.Controls.Add(this.btnLstClr);
            this.Controls.Add(this.btnTagWrite);
            this.Controls.Add(this.gboxTag);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMain";
            this.Text = "InfoMaster(Ver1.1)";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMain_FormClosing);
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.gboxTag.ResumeLayout(false);
            this.gboxTag.PerformLayout();
            this.grpMjCode.ResumeLayout(false);
            this.grpMjCode.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pboxPic)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.GroupBox gboxTag;
        private System.Windows.Forms.TextBox txtTrck;
        private System.Windows.Forms.TextBox txtArtist;
        public System.Windows.Forms.ComboBox cmbGenr;
        private System.Windows.Forms.TextBox txtTitle;
        private System.Windows.Forms.TextBox txtAlbm;
        private System.Windows.Forms.TextBox txtCom;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.PictureBox pboxPic;
        private System.Windows.Forms.TextBox txtLyric;
        private System.Windows.Forms.TextBox txtYear;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnTagWrite;
        private System.Windows.Forms.TextBox txtPicSize;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.GroupBox grpMjCode;
        private System.Windows.Forms.RadioButton rdoUTF;
        private System.Windows.Forms.RadioButton rdoSjis;
        private System.Windows.Forms.Button btnDelPic;
        private System.Windows.Forms.Button btnLstClr;
        private System.Windows.Forms.TextBox txtSrchLMtitle;
        private System.Windows.Forms.Button btnSrchLM;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button btnLyrcCopy;
        private System.Windows.Forms.TextBox txtSrchLMartist;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button btnSrchPic;
        private System.Windows.Forms.CheckedListBox lstChkFile;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem ファイルToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 初期設定ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 終了ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ヘルプToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem バージョンToolStripMenuItem;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ProgressBar progBarSave;
        private System.Windows.Forms.TextBox txtMLTOOL;
        
    }
}
