/*
 * Backs the designer-built authorization form. The constructor shows the code-request address
 * built from config and GlobalParams.state. The buttons save the entered code, run
 * authorize.shouquan or a token refresh, and report the result in a message box.
 */
using Pdd;
using System;
using System.Windows.Forms;
using XiaPiQunKong;

namespace LiaoTianFu
{
    /// <summary>
    /// 授权窗口：在浏览器打开授权地址，把得到的授权码填入后授权
    /// </summary>
    public partial class ShouQuan : Form
    {
        public ShouQuan()
        {
            InitializeComponent();
            // The address combines GetCode_Url, app_id and the current GlobalParams.state, read
            // once when the form is created.
            txt_Url.Text = Helper.GetValue("GetCode_Url") + "?appkey=" + Helper.GetValue("app_id") + "&state=" + GlobalParams.state;
        }

        private void btn_ShouQuan_Click(object sender, EventArgs e)
        {
            if (txt_Code.Text.Trim() == "")
            {
                MessageBox.Show("请输入授权码！", "提示");
                return;
            }
            // The code is handed over through the config key "code", since shouquan receives only
            // the binding type.
            Helper.SaveValue("code", txt_Code.Text.Trim());
            // "success" means a new shop and "chongfu" an already authorized one that was updated;
            // any other text is shown as the failure reason.
            string ret_str = authorize.shouquan(GlobalParams.bdtype);
            if (ret_str == "success")
            {
                MessageBox.Show("授权成功！", "提示");
            }
            else if (ret_str == "chongfu")
            {
                MessageBox.Show("店铺已授权，授权信息已更新！", "提示");
            }
            else
            {
                MessageBox.Show("授权失败：" + ret_str, "提示");
            }
        }

        private void btn_ShuaXin_Click(object sender, EventArgs e)
        {
            if (authorize.weidianrefreshAccess_token(Helper.GetValue("refresh_token")))
            {
                MessageBox.Show("刷新授权成功！", "提示");
            }
            else
            {
                MessageBox.Show("刷新授权失败，请重新授权！", "提示");
            }
        }

        private void btn_JieBang_Click(object sender, EventArgs e)
        {
            new Fm_Jiebang().Show();
        }
    }
}
