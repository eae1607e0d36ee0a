/*
 * Loads the current user's unbinding records from a remote endpoint on a background thread and
 * shows one numbered row per record in the list view. Th_do builds the address from
 * GlobalParams.banben_Array entries 2 and 3, posts the user token with entry 1 as medalid, and
 * deserializes the JSON reply. It then hands the records to BingLv on the UI thread through
 * Invoke. BingLv clears the list and refills it, so each load replaces what was shown before.
 */
using LiaoTianFu;
using MoGuJie.common;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace Pdd
{
    public partial class Fm_Jiebang : Form
    {
        public Fm_Jiebang()
        {
            InitializeComponent();
        }

        private void Fm_Jiebang_Load(object sender, EventArgs e)
        {
            // The HTTP call runs off the UI thread so the form can paint while it waits.
            // IsBackground lets the process exit even if the request is still pending.
            Thread th = new Thread(() => Th_do());
            th.IsBackground = true;
            th.Start();
        }
        private void Th_do()
        {
            try
            {
                string url = GlobalParams.banben_Array[2] + GlobalParams.banben_Array[3] + "removelist.php";
                string param = "usertoken=" + GlobalParams.usertoken + "&medalid=" + GlobalParams.banben_Array[1] + "&submit=1";
                string str_info = HttpHelper.HttpPost(url, param, "gbk");
                Model.Pdd.jieBangJiLu.Rootobject rootobject = JsonConvert.DeserializeObject<Model.Pdd.jieBangJiLu.Rootobject>(str_info);

                // A reply whose state is not 1, or whose removelist is null, leaves the list empty
                // and shows no message. A reply that cannot be parsed ends in the catch below.
                if (rootobject.state == 1)
                {
                    if (rootobject.removelist != null)
                    {
                        List<Model.Pdd.jieBangJiLu.Removelist> list_ = rootobject.removelist.ToList();
                        BingLvHandler bing_ = new BingLvHandler(BingLv);
                        // Invoke runs BingLv on the UI thread that owns the list view and blocks
                        // until it returns. An exception thrown there comes back to this thread
                        // and is shown by the catch below.
                        this.Invoke(bing_, list_);
                    }
                }
            }
            catch (Exception ex) { MessageBox.Show("获取解绑记录失败：" + ex.Message, "提示"); }
        }
        public void BingLv(List<Model.Pdd.jieBangJiLu.Removelist> list_)
        {
            try
            {
                // Clearing first means a second load does not append duplicate rows.
                lv_jiebangShow.Items.Clear();
                if (list_.Count > 0)
                {
                    for (int j = 0; j < list_.Count; j++)
                    {
                        ListViewItem item1 = new ListViewItem();
                        // The sequence number is the current row count plus one, so rows are
                        // numbered 1, 2, 3 in array order.
                        int num = lv_jiebangShow.Items.Count;
                        item1.Text = (num + 1).ToString();
                        // change_bdtime must parse as a number. A FormatException here is rethrown
                        // and reaches Th_do's catch through Invoke.
                        item1.SubItems.Add(Helper.ShiJianChuoZhuanHuan(Convert.ToDouble(list_[j].change_bdtime)));
                        lv_jiebangShow.Items.Add(item1);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

        }
        /// <summary>
        /// This signature matches BingLv so Control.Invoke can marshal the record list to the UI
        /// thread.
        /// </summary>
        private delegate void BingLvHandler(List<Model.Pdd.jieBangJiLu.Removelist> list_);
    }
}
