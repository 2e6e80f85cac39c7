/*
 * Shows up to eight image search results in a grid of picture boxes, each with a size label
 * beneath it. Load builds the grid from pBoxSize, so the size must be set through the constructor
 * or PBoxSize before the form loads, and Serch needs that grid to exist. Serch clears the old
 * results, runs a PNG search and passes the result URLs to DspPicBoxes, which downloads each one
 * into the next free box. Clicking a box copies its picture into the parent window, and closing
 * the form saves its size there, so parentFrm must be set before either happens.
 */
using Gapi.Search;
using InfoMaster;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Net;
using System.IO;

namespace ImgSerch
{
    public partial class FormGserch : Form
    {
        //要素開始      
        private List<string> imgURL = new List<string>();
        public PictureBox[] picBoxes = new PictureBox[8];
        public Label[] lblSize = new Label[8];
        private static FormGserch _instance;
        public FrmMain parentFrm;
        private int pBoxSize;
        public FormGserch()
        {
            InitializeComponent();
        }
        public FormGserch(int _siz)
        {
            this.pBoxSize = _siz;
            InitializeComponent();
        }
        //要素終了

        //プロパティ開始
        public static FormGserch Instance
        {
            get
            {
                // Gives one shared form and makes a new one after it has been disposed; the
                // parameterless constructor leaves pBoxSize at 0, so set PBoxSize before the form
                // is shown.
                if (_instance == null || _instance.IsDisposed)
                    _instance = new FormGserch();
                return _instance;
            }
        }
        public int PBoxSize
        {
            get { return pBoxSize; }
            set { this.pBoxSize = value; }
        }
        //プロパティ終了

        private void FormGserch_Load(object sender, EventArgs e)
        {
            int nX = 10;
            int nY = 60;

            int sizX = pBoxSize;
            int sizY = pBoxSize;

            int lblSX = 60;
            int lblSY = 10;

            int nMarginX = 10;
            int nMarginY = 40;

            int nTableCnt = 0;
            int nRowCnt = 0;
            int fix = 5;

            for (int i = 0; i < picBoxes.Length; i++)
            {
                int nPointX, nPointY;
                int nLblX =0;

                // Four boxes per row. With pBoxSize 100, box 5 is in column 1 of row 1, so it
                // lands at x = 10 + 100 + 10 = 120 and y = 60 + 100 + 40 = 200.
                if (nTableCnt == 4)
                {
                    nTableCnt = 0;
                    nRowCnt++;
                }
                picBoxes[i] = new PictureBox();

                nPointX = nX + nTableCnt * sizX + nTableCnt * nMarginX;
                nPointY = nY + nRowCnt * sizY + nRowCnt * nMarginY;

                picBoxes[i].Location = new Point(nPointX, nPointY);
                picBoxes[i].Size = new Size(sizX, sizY);
                picBoxes[i].BorderStyle = BorderStyle.FixedSingle;
                picBoxes[i].Click += new EventHandler(images_Click);
                picBoxes[i].SizeMode = PictureBoxSizeMode.Zoom;
                // The index kept in Name is how images_Click finds the clicked box.
                picBoxes[i].Name = i.ToString();

                lblSize[i] = new Label();
                nLblX = nPointX;             
              
                // Centers the 60-pixel label under a wider box: with a box of 100 it moves right
                // by (100 - 60) / 2 = 20.
                if (lblSX < sizX)
                {
                    int fixX = sizX - lblSX;
                    nLblX = nLblX + fixX / 2;
                }
                lblSize[i].Location = new Point(nLblX, nPointY + sizY + fix);
                lblSize[i].Size = new Size(lblSX, lblSY);
                // Sized to its text: under Mono a label shorter than a line of its font draws no text.
                lblSize[i].AutoSize = true;
                nTableCnt++;
                
                this.Controls.Add(picBoxes[i]);
                this.Controls.Add(lblSize[i]);
            }           
        }

        void images_Click(object sender, EventArgs e)
        {
            // Reads back the index that Load stored in the box's Name.
            int nums = int.Parse(((PictureBox)sender).Name);
            // A copy, because the main window disposes its cover when it shows another file.
            this.parentFrm.pboxPic.Image = (Image)picBoxes[nums].Image.Clone();
        }

        internal void Serch(string srchStr)
        {
            this.txtSrchStr.Text = srchStr;

            // Clears the previous results first, so old pictures and sizes do not remain beside
            // the new ones. The main window has its own copy of a picture that was clicked.
            for (int i = 0; i < picBoxes.Length; i++)
            {
                if (picBoxes[i].Image != null)
                {
                    picBoxes[i].Image.Dispose();
                    picBoxes[i].Image = null;
                }
                lblSize[i].Text = "";
            }

            // Each search starts from an empty URL list, so earlier results are not shown again.
            imgURL.Clear();
            ImageSearchOptions opts = new ImageSearchOptions();
            opts.FileType = ImageFileType.PNG;
            // URLs are kept in the order the search returns them, and boxes are filled in that
            // order.
            SearchResults results = Searcher.Search(opts, srchStr);
            foreach (var r in results.Items)
            {
                imgURL.Add(r.Url);
            }
            DspPicBoxes(imgURL);
        }

        private void DspPicBoxes(List<string> imgURL)
        {
            WebClient wc = new WebClient();

            // Counts only the boxes that were filled; it moves on only after a picture is shown,
            // so a URL that fails leaves no empty box in the grid.
            int i = 0;
            foreach (var url in imgURL)
            {
                Stream stream = null;

                try
                {
                    stream = wc.OpenRead(url);
                }
                catch (Exception)
                {
                    // A URL that cannot be opened is skipped, and its box goes to the next URL.
                    continue;
                }

                Bitmap img;
                try
                {
                    // The bitmap reads its stream for as long as it lives, so it gets its own copy
                    // in memory, and the download stream can be closed.
                    MemoryStream ms = new MemoryStream();
                    stream.CopyTo(ms);
                    img = new Bitmap(ms);
                }
                catch (Exception)
                {
                    stream.Close();
                    continue;
                }

                try
                {
                    picBoxes[i].Image = img;
                }
                catch (Exception)
                {
                    continue;
                }

                // The label shows the pixel size as width X height, for example 640X480.
                lblSize[i].Text = img.Width.ToString() + "X" + img.Height.ToString();

                stream.Close();

                // Stops once all eight boxes are filled; the remaining URLs are not downloaded.
                if (picBoxes.Length <= (++i)) // ピクチャーボックスは８つ上限
                    break;
            }
            wc.Dispose();
        }

        private void FormGserch_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stores the window size in the parent's settings data.
            this.parentFrm.IniData.ImgSrchFrmSize = this.Size;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }   
}
