/*
 * Exchanges an authorization code for store tokens, stores them locally and in the cloud, and
 * later refreshes the access token. shouquan uses a saved code if there is one; otherwise it opens
 * the authorization flow and returns an empty string. GetweidianAccess_token posts the code with
 * the app credentials and computes expiry timestamps. It then writes settings, inserts or updates
 * the Dp_info row in SQLite, and uploads the record. The static cookie fields are process-wide, so
 * dic_cookie_str must be filled before the exchange for any cookie to be stored.
 * weidianrefreshAccess_token replaces the access token on rows holding a given refresh token.
 */
using JD.Model.JD.YunShouquan;
using LiaoTianFu;
using MoGuJie.common;
using Newtonsoft.Json;
using Pdd.Model.WeiDian;
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows.Forms;
using JD.common;
using System.Data;

namespace XiaPiQunKong
{
    public class authorize
    {
        public static CookieContainer container = new CookieContainer();
        /// <summary>
        /// Rebuilt from dic_cookie_str on every token exchange, so it reflects the dictionary's
        /// contents at that moment.
        /// </summary>
        public static string cookie_str = "";
        public static Dictionary<string, string> dic_cookie_str = new Dictionary<string, string>();

        public static string shouquan(string Bing_str)
        {
            // Stays empty when no code is saved, so an empty return means the authorization window
            // was opened instead.
            string ret_str = "";

            //根据code换取access_token
            if (!string.IsNullOrEmpty(Helper.GetValue("code")))
            {
                string code = Helper.GetValue("code");
                ret_str = GetweidianAccess_token(code, Bing_str);
            }
            else
            {
                // GlobalParams.state is set to "0" before Helper.OpenShouQuan starts a new
                // authorization.
                GlobalParams.state = "0";
                Helper.OpenShouQuan();
            }
            return ret_str;
        }

        /// <summary>  
        /// 根据code获取access_token 
        /// </summary>  
        public static string GetweidianAccess_token(string code, string Bing_str, string zh = "", string mima = "")
        {
            // The endpoint address and the app id and secret come from stored settings rather than
            // constants.
            string str_url = Helper.GetValue("url");
            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict.Add("appkey", Helper.GetValue("app_id"));
            dict.Add("secret", Helper.GetValue("app_secret"));
            dict.Add("code", code);
            dict.Add("grant_type", "authorization_code");
            // Becomes true only when an existing Dp_info row is updated, which later selects
            // "chongfu" over "success".
            bool isUpdate = false;
            // Surrounding double quotes are stripped before parsing. A reply that fails to parse,
            // or one without a status block, throws outside the try below, so the caller receives
            // the exception.
            string str_info = HttpHelper.Post(str_url, dict).TrimStart('"').TrimEnd('"');
            WeiDian_returnAccessToken weidian_at = JsonConvert.DeserializeObject<WeiDian_returnAccessToken>(str_info);


            #region 保存cookie
            // Each pair is appended as key=value followed by "; ". For example, {a:1, b:2} gives
            // "a=1; b=2; ", which the two TrimEnd calls later reduce to "a=1; b=2".
            cookie_str = "";
            foreach (string key in dic_cookie_str.Keys)
            {
                cookie_str = cookie_str + key + "=" + dic_cookie_str[key] + "; ";
            }
            #endregion
            if (weidian_at.status.status_reason == "success")
            {
                try
                {
                    // The access expiry is now plus expire_in seconds; for example, now 1000 and
                    // expire_in 7200 give 8200. Both values go through Convert.ToInt32, so a
                    // non-numeric value throws into the catch and its message is returned.
                    string authorize_expire = (Convert.ToInt32(Helper.GetTimeStamp()) + Convert.ToInt32(weidian_at.result.expire_in)).ToString();
                    // The refresh expiry is fixed at now plus 2591999 seconds, one second short of
                    // 30 days.
                    string refresh_expire = (Convert.ToInt32(Helper.GetTimeStamp()) + 2591999).ToString();
                    // A Bing_str of "2" skips the stored settings but still saves the database row
                    // and uploads the record.
                    if (Bing_str != "2")
                    {
                        Helper.SaveValue("access_token", weidian_at.result.access_token);
                        Helper.SaveValue("expire", authorize_expire);
                        Helper.SaveValue("refresh_token", weidian_at.result.refresh_token);
                        Helper.SaveValue("Cookie_str", cookie_str.TrimEnd(' ').TrimEnd(';'));
                        Helper.SaveValue("Dp_Name", weidian_at.result.shop_name);
                        Helper.SaveValue("Dp_id", weidian_at.result.openid);
                    }

                    Dp_Model dp_mo = new Dp_Model();
                    dp_mo.Dp_id = weidian_at.result.openid;
                    dp_mo.Dp_no = weidian_at.result.shop_name;
                    dp_mo.ShouQuan_state = "1";
                    // The expiry is kept twice: raw in expire and formatted in ShouQuanGuoqi_time.
                    dp_mo.ShouQuanGuoqi_time = Helper.ShiJianChuoZhuanHuan(Convert.ToDouble(authorize_expire));
                    dp_mo.save_time = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
                    dp_mo.access_token = weidian_at.result.access_token;
                    dp_mo.expire = authorize_expire;
                    dp_mo.code = code;
                    dp_mo.refresh_token = weidian_at.result.refresh_token;
                    dp_mo.cookie = cookie_str.TrimEnd(' ').TrimEnd(';');
                    dp_mo.ShuaXin_Guoqi_time = Helper.ShiJianChuoZhuanHuan(Convert.ToDouble(refresh_expire));
                    dp_mo.phone = zh;

                    #region 入库
                    DataTable dt_phone = new DataTable();
                    bool is_username = false;
                    // The phone lookup runs only when both zh and mima are non-empty. mima is used
                    // here only for that test.
                    if (zh != "" && mima != "")
                    {
                        // EscapeSql doubles single quotes before the value is concatenated into
                        // the query.
                        dt_phone = SQLiteHelper.QueryData("select * from Dp_info where phone='" + EscapeSql(zh) + "'", Helper.GetValue("Dp_DbName"));
                        is_username = true;
                    }
                    else
                    {
                        is_username = false;
                    }
                    DataTable dt_shop = SQLiteHelper.QueryData("select * from Dp_info where Dp_id='" + EscapeSql(weidian_at.result.openid) + "'", Helper.GetValue("Dp_DbName"));
                    if (is_username)
                    {
                        // With an account, the row is inserted if either the phone or the shop id
                        // is not yet present. For example, a known phone with a new shop inserts,
                        // and only a match on both updates through Update_Dp_auto.
                        if (dt_phone.Rows.Count == 0 || dt_shop.Rows.Count == 0)
                        {
                            Helper.Ins_Dp(dp_mo);
                        }
                        else
                        {
                            Helper.Update_Dp_auto(dp_mo);
                            isUpdate = true;
                        }
                    }
                    else
                    {
                        // Without an account, the shop id alone decides between insert and update.
                        if (dt_shop.Rows.Count == 0)
                        {
                            Helper.Ins_Dp(dp_mo);
                        }
                        else
                        {
                            Helper.Update_Dp(dp_mo);
                            isUpdate = true;
                        }
                    }
                    #endregion
                    #region 上传云端
                    // The upload carries both computed expiry timestamps, an empty cookie, and
                    // origin 3.
                    yun_model zhanghu_model = new yun_model();
                    zhanghu_model.submit = "1";
                    zhanghu_model.usertoken = GlobalParams.usertoken;
                    zhanghu_model.shopid = dp_mo.Dp_id;
                    zhanghu_model.shopname = dp_mo.Dp_no;
                    zhanghu_model.atoken = dp_mo.access_token;
                    zhanghu_model.atoken_expiration = authorize_expire;
                    zhanghu_model.rtoken = dp_mo.refresh_token;
                    zhanghu_model.rtoken_expiration = refresh_expire;
                    zhanghu_model.app_opendate = GlobalParams.DateLine;
                    zhanghu_model.app_expiration = GlobalParams.OverTime;
                    zhanghu_model.bangding = GlobalParams.bdtype;
                    zhanghu_model.dataupdate_date = Helper.GetTimeStamp();
                    zhanghu_model.appid = GlobalParams.banben_Array[1];
                    zhanghu_model.cookie = "";
                    zhanghu_model.origin = 3;
                    ShouQuan_yunHelper.AddOrUpdate(zhanghu_model);
                    #endregion
                    // Callers compare against fixed strings. "chongfu" means an update, "success"
                    // an insert, and any other text is an exception message or the service's
                    // status_reason.
                    if (isUpdate)
                    {
                        return "chongfu";
                    }
                    else
                    {
                        return "success";
                    }
                }
                catch (Exception ex)
                {
                    return ex.Message;
                }
            }
            else
            {
                return weidian_at.status.status_reason;
            }
        }

        /// <summary>
        /// 打开授权窗口
        /// </summary>
        public static void JumpWeb()
        {
            // Show is non-modal, so this returns at once while the window stays open.
            ShouQuan shouQuan = new ShouQuan();
            shouQuan.StartPosition = FormStartPosition.CenterScreen;
            shouQuan.Show();
        }

        /// <summary>
        /// 刷新授权值
        /// </summary>
        public static bool weidianrefreshAccess_token(string refresh_token)
        {
            bool isOK = false;
            // Unlike the code exchange, the app secret is not sent here.
            string str_url = Helper.GetValue("ShuaXin_Url");
            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict.Add("appkey", "YOUR_APP_KEY");
            dict.Add("grant_type", "refresh_token");
            dict.Add("refresh_token", refresh_token);
            string str_info = HttpHelper.Post(str_url, dict);
            // If any of the three error markers appears in the raw text, the method returns false
            // without parsing.
            if (str_info.Contains("过期") || str_info.Contains("refresh_access_token错误") || str_info.Contains("已失效"))
            {
                isOK = false;
            }
            else
            {
                WeiDian_returnAccessToken weidian_at = JsonConvert.DeserializeObject<WeiDian_returnAccessToken>(str_info);
                // A reply without a status block throws here, outside the try, instead of
                // returning false.
                if (weidian_at.status.status_reason == "success")
                {
                    try
                    {
                        // isOK is set before the update, and the catch resets it if the update
                        // throws.
                        isOK = true;
                        string authorize_expire = (Convert.ToInt32(Helper.GetTimeStamp()) + Convert.ToInt32(weidian_at.result.expire_in)).ToString();
                        // Rows are matched on the old refresh token, and every matching row is
                        // updated. The refresh token and its expiry are left unchanged, and the
                        // method returns true even when no row matches.
                        string sql = "update Dp_info set access_token='" + EscapeSql(weidian_at.result.access_token) + "',expire='" + authorize_expire + "',ShouQuan_state='1' where refresh_token='" + EscapeSql(refresh_token) + "'";
                        SQLiteHelper.CUDData(sql, Helper.GetValue("Dp_DbName"));
                    }
                    catch (Exception)
                    {
                        isOK = false;
                    }
                }
            }

            return isOK;
        }

        /// <summary>
        /// Doubles each single quote, so it's becomes it''s. A null passes through, and
        /// concatenating null into the query yields an empty comparison such as phone=''.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
