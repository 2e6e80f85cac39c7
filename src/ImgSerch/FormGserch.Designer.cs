namespace ImgSerch
{
    partial class FormGserch
    {
        /// <summary>
        /// 必要なデザイナ変数です。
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

        #region Windows フォーム デザイナの生成コード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormGserch));
            this.label1 = new System.Windows.Forms.Label();
            this.txtSrchStr = new System.Windows.Forms.TextBox();
            this.btnClose = new System.Windows.Forms.Button();

            this.SuspendLayout();

            //label1
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "検索文字列";
            //txtSrchStr
            this.txtSrchStr.Enabled = false;
            this.txtSrchStr.Location = new System.Drawing.Point(14, 33);
            this.txtSrchStr.Name = "txtSrchStr";
            this.txtSrchStr.Size = new System.Drawing.Size(221, 19);
            this.txtSrchStr.TabIndex = 1;                       
            //btnClose
            this.btnClose.Location = new System.Drawing.Point(115, 4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);            
            //Window
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(564, 403);

            //Window Control            
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.txtSrchStr);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormGserch";
            this.Text = "画像検索";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormGserch_FormClosing);
            this.Load += new System.EventHandler(this.FormGserch_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtSrchStr;
        private System.Windows.Forms.Button btnClose;
    }
}
