namespace Pdd
{
    partial class Fm_Jiebang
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Fm_Jiebang));
            this.lv_jiebangShow = new System.Windows.Forms.ListView();
            this.ch_XuHao = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.ch_JiebangTime = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.SuspendLayout();
            // 
            // lv_jiebangShow
            // 
            this.lv_jiebangShow.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ch_XuHao,
            this.ch_JiebangTime});
            this.lv_jiebangShow.FullRowSelect = true;
            this.lv_jiebangShow.GridLines = true;
            this.lv_jiebangShow.HideSelection = false;
            this.lv_jiebangShow.Location = new System.Drawing.Point(24, 21);
            this.lv_jiebangShow.Margin = new System.Windows.Forms.Padding(2);
            this.lv_jiebangShow.Name = "lv_jiebangShow";
            this.lv_jiebangShow.Size = new System.Drawing.Size(469, 275);
            this.lv_jiebangShow.TabIndex = 21;
            this.lv_jiebangShow.UseCompatibleStateImageBehavior = false;
            this.lv_jiebangShow.View = System.Windows.Forms.View.Details;
            // 
            // ch_XuHao
            // 
            this.ch_XuHao.Text = "序号";
            this.ch_XuHao.Width = 63;
            // 
            // ch_JiebangTime
            // 
            this.ch_JiebangTime.Text = "解绑时间";
            this.ch_JiebangTime.Width = 397;
            // 
            // Fm_Jiebang
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(518, 334);
            this.Controls.Add(this.lv_jiebangShow);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Fm_Jiebang";
            this.Text = "解绑记录";
            this.Load += new System.EventHandler(this.Fm_Jiebang_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView lv_jiebangShow;
        private System.Windows.Forms.ColumnHeader ch_XuHao;
        private System.Windows.Forms.ColumnHeader ch_JiebangTime;
    }
}
