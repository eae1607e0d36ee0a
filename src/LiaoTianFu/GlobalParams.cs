/*
 * Process-wide state kept in static fields that any code can read and overwrite. The constructor
 * does nothing, so creating an instance adds no state of its own. Most values start as empty
 * strings or zero, and banben_Array starts as null, so readers must treat those values as not yet
 * set.
 */
using System.Collections.Generic;

namespace LiaoTianFu
{
    public class GlobalParams
    {
        public GlobalParams()
        {

        }

        /// <summary>
        /// 其它品牌
        /// </summary>
        public static List<string> list_Pinpai = new List<string>();

        public static int shifouCaiji_wan = 0;

        public static int InsMail_state = 0;

        public static int jixuDelGuige = 0;

        public static int cef_chushihua = 0;

        public static string state = "";

        /// <summary>
        /// Read once from stored settings when the type is initialized, so a later change to the
        /// Dp_Name value does not update this field.
        /// </summary>
        public static string shop_id = Helper.GetValue("Dp_Name");

        public static string urlstate = "";

        public static string taobao_cookie = "";

        public static string ali_cookie = "";

        public static string tianmao_cookie = "";

        public static string[] banben_Array = null;



        public static List<string> listGoodsShuxing = new List<string>();

        /// <summary>
        /// 宝贝加载状态
        /// 0 初始状态 
        /// 1 开始处理
        /// 2.处理完成
        /// </summary>
        public static int cbgoodsLoadState = 0;

        public static int isBanjiaFabu = 0;
        public static string bdtype = "";

        public static string shopid = "";
        public static string shopname = "";

        public static string mac = "";
        /// <summary>
        /// Filled by Program.getjqm on the separate thread started in Main, so it can still be
        /// empty when other code first reads it.
        /// </summary>
        public static string local_mac = "";
        public static string KeFu_QQ = "";
        public static string Get_QQ_Url = "";
        public static string zizhu_kaitong = "";
        public static string zizhu_shiyong = "";
        public static string softtype = "";
        public static string NotifyNo = "";
        public static string OverTime = "";
        public static string DateLine = "";
        public static string goodsnum = "";
        public static string usertoken = "";
        public static string yearVip = "";

        public static int kaitong_shichang = 0;
        public static string Add_Xq_img = "";
        public static string signstr = "";

    }
}
