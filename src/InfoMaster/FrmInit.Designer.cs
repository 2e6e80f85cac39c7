namespace InfoMaster
{
    partial class FrmInit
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
            this.lblLMPath = new System.Windows.Forms.Label();
            this.txtLMPath = new System.Windows.Forms.TextBox();
            this.btnTest = new System.Windows.Forms.Button();
            this.lblSmplWH = new System.Windows.Forms.Label();
            this.numSmplWH = new System.Windows.Forms.NumericUpDown();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numSmplWH)).BeginInit();
            this.SuspendLayout();
            // 
            // lblLMPath
            // 
            this.lblLMPath.AutoSize = true;
            this.lblLMPath.Location = new System.Drawing.Point(12, 15);
            this.lblLMPath.Name = "lblLMPath";
            this.lblLMPath.Size = new System.Drawing.Size(137, 12);
            this.lblLMPath.TabIndex = 0;
            this.lblLMPath.Text = "LyricsMasterのフォルダ";
            // 
            // txtLMPath
            // 
            this.txtLMPath.Location = new System.Drawing.Point(14, 33);
            this.txtLMPath.Name = "txtLMPath";
            this.txtLMPath.Size = new System.Drawing.Size(280, 19);
            this.txtLMPath.TabIndex = 1;
            // 
            // btnTest
            // 
            this.btnTest.Location = new System.Drawing.Point(300, 31);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(64, 23);
            this.btnTest.TabIndex = 2;
            this.btnTest.Text = "確認";
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // lblSmplWH
            // 
            this.lblSmplWH.AutoSize = true;
            this.lblSmplWH.Location = new System.Drawing.Point(12, 68);
            this.lblSmplWH.Name = "lblSmplWH";
            this.lblSmplWH.Size = new System.Drawing.Size(113, 12);
            this.lblSmplWH.TabIndex = 3;
            this.lblSmplWH.Text = "画像検索の画像サイズ";
            // 
            // numSmplWH
            // 
            this.numSmplWH.Location = new System.Drawing.Point(150, 66);
            this.numSmplWH.Maximum = new decimal(new int[] { 500, 0, 0, 0 });
            this.numSmplWH.Minimum = new decimal(new int[] { 20, 0, 0, 0 });
            this.numSmplWH.Name = "numSmplWH";
            this.numSmplWH.Size = new System.Drawing.Size(60, 19);
            this.numSmplWH.TabIndex = 4;
            this.numSmplWH.Value = new decimal(new int[] { 100, 0, 0, 0 });
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(208, 104);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(289, 104);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmInit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(378, 139);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.numSmplWH);
            this.Controls.Add(this.lblSmplWH);
            this.Controls.Add(this.btnTest);
            this.Controls.Add(this.txtLMPath);
            this.Controls.Add(this.lblLMPath);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmInit";
            this.Text = "初期設定";
            this.Load += new System.EventHandler(this.FrmInit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numSmplWH)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label lblLMPath;
        private System.Windows.Forms.TextBox txtLMPath;
        private System.Windows.Forms.Button btnTest;
        private System.Windows.Forms.Label lblSmplWH;
        private System.Windows.Forms.NumericUpDown numSmplWH;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
