namespace LiaoTianFu
{
    partial class ShouQuan
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lbl_Url = new System.Windows.Forms.Label();
            this.txt_Url = new System.Windows.Forms.TextBox();
            this.lbl_Code = new System.Windows.Forms.Label();
            this.txt_Code = new System.Windows.Forms.TextBox();
            this.btn_ShouQuan = new System.Windows.Forms.Button();
            this.btn_ShuaXin = new System.Windows.Forms.Button();
            this.btn_JieBang = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl_Url
            // 
            this.lbl_Url.AutoSize = true;
            this.lbl_Url.Location = new System.Drawing.Point(24, 24);
            this.lbl_Url.Name = "lbl_Url";
            this.lbl_Url.Text = "授权地址（在浏览器中打开）：";
            // 
            // txt_Url
            // 
            this.txt_Url.Location = new System.Drawing.Point(24, 44);
            this.txt_Url.Name = "txt_Url";
            this.txt_Url.ReadOnly = true;
            this.txt_Url.Size = new System.Drawing.Size(470, 21);
            this.txt_Url.TabIndex = 0;
            // 
            // lbl_Code
            // 
            this.lbl_Code.AutoSize = true;
            this.lbl_Code.Location = new System.Drawing.Point(24, 84);
            this.lbl_Code.Name = "lbl_Code";
            this.lbl_Code.Text = "授权码：";
            // 
            // txt_Code
            // 
            this.txt_Code.Location = new System.Drawing.Point(24, 104);
            this.txt_Code.Name = "txt_Code";
            this.txt_Code.Size = new System.Drawing.Size(470, 21);
            this.txt_Code.TabIndex = 1;
            // 
            // btn_ShouQuan
            // 
            this.btn_ShouQuan.Location = new System.Drawing.Point(24, 144);
            this.btn_ShouQuan.Name = "btn_ShouQuan";
            this.btn_ShouQuan.Size = new System.Drawing.Size(100, 28);
            this.btn_ShouQuan.TabIndex = 2;
            this.btn_ShouQuan.Text = "授权";
            this.btn_ShouQuan.Click += new System.EventHandler(this.btn_ShouQuan_Click);
            // 
            // btn_ShuaXin
            // 
            this.btn_ShuaXin.Location = new System.Drawing.Point(140, 144);
            this.btn_ShuaXin.Name = "btn_ShuaXin";
            this.btn_ShuaXin.Size = new System.Drawing.Size(100, 28);
            this.btn_ShuaXin.TabIndex = 3;
            this.btn_ShuaXin.Text = "刷新授权";
            this.btn_ShuaXin.Click += new System.EventHandler(this.btn_ShuaXin_Click);
            // 
            // btn_JieBang
            // 
            this.btn_JieBang.Location = new System.Drawing.Point(256, 144);
            this.btn_JieBang.Name = "btn_JieBang";
            this.btn_JieBang.Size = new System.Drawing.Size(100, 28);
            this.btn_JieBang.TabIndex = 4;
            this.btn_JieBang.Text = "解绑记录";
            this.btn_JieBang.Click += new System.EventHandler(this.btn_JieBang_Click);
            // 
            // ShouQuan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(518, 196);
            this.Controls.Add(this.lbl_Url);
            this.Controls.Add(this.txt_Url);
            this.Controls.Add(this.lbl_Code);
            this.Controls.Add(this.txt_Code);
            this.Controls.Add(this.btn_ShouQuan);
            this.Controls.Add(this.btn_ShuaXin);
            this.Controls.Add(this.btn_JieBang);
            this.Name = "ShouQuan";
            this.Text = "店铺授权";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbl_Url;
        private System.Windows.Forms.TextBox txt_Url;
        private System.Windows.Forms.Label lbl_Code;
        private System.Windows.Forms.TextBox txt_Code;
        private System.Windows.Forms.Button btn_ShouQuan;
        private System.Windows.Forms.Button btn_ShuaXin;
        private System.Windows.Forms.Button btn_JieBang;
    }
}
