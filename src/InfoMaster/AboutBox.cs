using System;
using System.Reflection;
using System.Windows.Forms;

namespace InfoMaster
{
    public partial class AboutBox : Form
    {
        public AboutBox()
        {
            InitializeComponent();
            AssemblyName an = typeof(AboutBox).Assembly.GetName();
            lblProduct.Text = an.Name;
            lblVersion.Text = "バージョン " + an.Version.ToString(2);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
