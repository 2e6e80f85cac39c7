using System;
using System.Windows.Forms;

namespace InfoMaster
{
    /// <summary>
    /// 初期設定: the LyricsMaster folder and the image search thumbnail size. OK stores them in the
    /// main window's settings, which are saved when it closes.
    /// </summary>
    public partial class FrmInit : Form
    {
        public FrmMain fMain;

        public FrmInit()
        {
            InitializeComponent();
        }

        private void FrmInit_Load(object sender, EventArgs e)
        {
            txtLMPath.Text = fMain.IniData.LMPath;
            numSmplWH.Value = fMain.IniData.ImgSrchSmplWH;
        }

        //LyricsMasterの起動確認
        private void btnTest_Click(object sender, EventArgs e)
        {
            LyricGetter lgetter = new LyricGetter(txtLMPath.Text);
            try
            {
                lgetter.Test();
            }
            catch (Exception)
            {
                MessageBox.Show(lgetter.ErrMes_Path);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            fMain.IniData.LMPath = txtLMPath.Text;
            fMain.IniData.ImgSrchSmplWH = (int)numSmplWH.Value;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
