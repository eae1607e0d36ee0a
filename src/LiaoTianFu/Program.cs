/*
 * Starts the desktop application: Main fills missing stored settings with defaults, creates a Log
 * folder, calls SQLiteHelper.CreateDataBase and then shows the ShouQuan form as the main window. A
 * background thread fetches the local MAC address into GlobalParams while startup goes on. Both
 * branches of the Administrator check fill the same image, price and stock defaults but overwrite
 * different endpoint settings, and both then call Helper.Get_KeFuQQ and Helper.ShiFouGengXin.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;

namespace LiaoTianFu
{
    static class Program
    {
        public static AppInfo appInfo = AppInfo.Load();

        /// <summary>
        /// 初始化传递的参数
        /// </summary>
        public static List<string> args_list = new List<string>();

        /// <summary>
        /// 是否包年会员
        /// </summary>
        public static string yearVip = "";

        /// <summary>
        /// 商品版vip状态
        /// </summary>
        public static string sy_state = "";


        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
           
            // Only a run with no stored rb_TiShi value gets the default 1; an existing value,
            // including one the user changed, is kept.
            if (string.IsNullOrEmpty(Helper.GetValue("rb_TiShi")))
            {
                Helper.SaveValue("rb_TiShi", "1");
            }

            // Text rendering defaults must be set before any window is created, so these calls
            // come before Application.Run.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            //取得mac。
            System.Threading.Thread t1 = new System.Threading.Thread(new System.Threading.ThreadStart(getjqm));
            // The thread is not joined, so GlobalParams.local_mac may still be empty while the
            // rest of Main and the first form run.
            t1.Start();

            // The Log folder sits under the current working directory rather than beside the
            // executable, so its place depends on how the program was launched.
            string logPath = Directory.GetCurrentDirectory() + "\\Log";
            if (!Directory.Exists(logPath))
            {
                Directory.CreateDirectory(logPath);
            }

            SQLiteHelper.CreateDataBase();

            // Written into stored settings only on the Administrator path below.
            string version = "1.0.0";
            System.Security.Principal.WindowsIdentity identity = System.Security.Principal.WindowsIdentity.GetCurrent();
            System.Security.Principal.WindowsPrincipal principal = new System.Security.Principal.WindowsPrincipal(identity);
            // The role check decides which endpoint settings get written. The default checks that
            // follow only fill empty values and keep any value already stored.
            if (principal.IsInRole(System.Security.Principal.WindowsBuiltInRole.Administrator))
            {
                if (string.IsNullOrEmpty(Helper.GetValue("txtImgSetPx")))
                {
                    Helper.SaveValue("txtImgSetPx", "250");
                }

                if (string.IsNullOrEmpty(Helper.GetValue("txtImgSavePath")))
                {
                    Helper.SaveValue("txtImgSavePath", Directory.GetCurrentDirectory() + "\\download");
                }

                if (string.IsNullOrEmpty(Helper.GetValue("txtImgSplitPx")))
                {
                    Helper.SaveValue("txtImgSplitPx", "960");
                }

                if (string.IsNullOrEmpty(Helper.GetValue("txtPrice")))
                {
                    Helper.SaveValue("txtPrice", "0");
                }

                if (string.IsNullOrEmpty(Helper.GetValue("txtGoodsNum")))
                {
                    Helper.SaveValue("txtGoodsNum", "0");
                }

                if (string.IsNullOrEmpty(Helper.GetValue("txtKuCunNum")))
                {
                    Helper.SaveValue("txtKuCunNum", "200");
                }
                // Unlike the defaults above, these values are overwritten on every Administrator
                // start, so stored changes to them do not survive a restart.
                Helper.SaveValue("cbgoodsIndex", "1");
                Helper.SaveValue("version", version);
                Helper.SaveValue("GetCode_Url", "https://oauth.open.weidian.com/oauth2/authorize");
                Helper.SaveValue("url", "http://www.shopservice.example/app/open/weidian/api.php");
                Helper.Get_KeFuQQ();

                Helper.ShiFouGengXin();
            }
            else
            {
                ProcessStartInfo startInfo = new ProcessStartInfo();
                startInfo.UseShellExecute = true;
                startInfo.WorkingDirectory = Environment.CurrentDirectory;
                startInfo.FileName = Application.ExecutablePath;
                startInfo.Verb = "runas";
                if (string.IsNullOrEmpty(Helper.GetValue("txtImgSetPx")))
                {
                    Helper.SaveValue("txtImgSetPx", "250");
                }

                if (string.IsNullOrEmpty(Helper.GetValue("txtImgSavePath")))
                {
                    Helper.SaveValue("txtImgSavePath", Directory.GetCurrentDirectory() + "\\download");
                }

                if (string.IsNullOrEmpty(Helper.GetValue("txtImgSplitPx")))
                {
                    Helper.SaveValue("txtImgSplitPx", "960");
                }

                if (string.IsNullOrEmpty(Helper.GetValue("txtPrice")))
                {
                    Helper.SaveValue("txtPrice", "0");
                }

                if (string.IsNullOrEmpty(Helper.GetValue("txtGoodsNum")))
                {
                    Helper.SaveValue("txtGoodsNum", "0");
                }

                if (string.IsNullOrEmpty(Helper.GetValue("txtKuCunNum")))
                {
                    Helper.SaveValue("txtKuCunNum", "200");
                }

                // Rewritten on every non-Administrator start, so the token endpoint and app keys
                // on this path come from here rather than from any saved change.
                Helper.SaveValue("pingtaishouquan", "3");
                Helper.SaveValue("GetCode_Url", "https://oauth.open.weidian.com/oauth2/authorize");
                Helper.SaveValue("url", "https://oauth.open.weidian.com/oauth2/access_token");
                Helper.SaveValue("app_id", "YOUR_APP_ID");
                Helper.SaveValue("app_secret", "YOUR_APP_SECRET");
                
                Helper.Get_KeFuQQ();

                Helper.ShiFouGengXin();
            }

            // Runs the message loop here until the ShouQuan form closes, and that ends Main.
            Application.Run(new ShouQuan());
        }

        /// <summary>
        /// Runs on the thread started in Main and writes the shared field without locking.
        /// </summary>
        public static void getjqm()
        {
            GlobalParams.local_mac = Helper.Get_LocalMac();
        }
    }
}
