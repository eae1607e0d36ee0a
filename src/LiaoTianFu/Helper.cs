/*
 * Keeps settings in the assembly's own config file. It queries the update and support-contact
 * endpoints into GlobalParams, converts Unix timestamps and writes shops into Dp_info. The table's
 * columns, the SQL and the parameters all come from Dp_Model's property names through Dp_Fields,
 * so they stay in step when the model changes.
 */
using MoGuJie.common;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using XiaPiQunKong;

namespace LiaoTianFu
{
    public class Helper
    {
        /// <summary>
        /// 程序的配置文件（LiaoTianFu.exe.config 的 appSettings），数据库建好之前也能读写
        /// </summary>
        private static Configuration OpenConfig()
        {
            // The file is reopened on every call, so a GetValue right after SaveValue already sees
            // the new value.
            return ConfigurationManager.OpenExeConfiguration(typeof(Helper).Assembly.Location);
        }

        /// <summary>
        /// 读取配置，没有这个键时返回 ""
        /// </summary>
        public static string GetValue(string key)
        {
            // A missing key and a key saved as "" both read back as "".
            KeyValueConfigurationElement element = OpenConfig().AppSettings.Settings[key];
            return element == null ? "" : element.Value;
        }

        /// <summary>
        /// 保存配置，没有这个键时添加，立即写入配置文件
        /// </summary>
        public static void SaveValue(string key, string value)
        {
            Configuration config = OpenConfig();
            if (config.AppSettings.Settings[key] == null)
            {
                config.AppSettings.Settings.Add(key, value);
            }
            else
            {
                config.AppSettings.Settings[key].Value = value;
            }
            // Without this save, the change would be lost when the Configuration object is
            // dropped.
            config.Save(ConfigurationSaveMode.Modified);
        }

        /// <summary>
        /// 本机mac：第一块已启用的非回环网卡
        /// </summary>
        public static string Get_LocalMac()
        {
            // The first adapter in enumeration order that is up and not loopback wins.
            // PhysicalAddress.ToString gives hex digits with no separators, such as
            // "001122AABBCC".
            NetworkInterface adapter = NetworkInterface.GetAllNetworkInterfaces().FirstOrDefault(n => n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback);
            return adapter == null ? "" : adapter.GetPhysicalAddress().ToString();
        }

        /// <summary>
        /// 获取客服QQ，服务端回复 "QQ|链接"；服务端没有回应时保持原值
        /// </summary>
        public static void Get_KeFuQQ()
        {
            try
            {
                // Any failure, from the request or from a missing '|', is swallowed. A reply
                // "12345" with no '|' still sets KeFu_QQ, then fails on index 1 and keeps the old
                // Get_QQ_Url.
                string[] kefu = HttpHelper.HttpPost(GetValue("FuWu_Url") + "kefu.php", "submit=1", "utf-8").Split('|');
                GlobalParams.KeFu_QQ = kefu[0];
                GlobalParams.Get_QQ_Url = kefu[1];
            }
            catch (Exception) { }
        }

        /// <summary>
        /// 是否更新：服务端回复 "最新版本|应用id|服务地址|路径"，存入 GlobalParams.banben_Array
        /// </summary>
        public static void ShiFouGengXin()
        {
            try
            {
                // The array is only replaced when the request succeeds; after a failure it keeps
                // its previous value, possibly null, and no version check runs.
                GlobalParams.banben_Array = HttpHelper.HttpPost(GetValue("FuWu_Url") + "banben.php", "submit=1", "utf-8").Split('|');
            }
            catch (Exception)
            {
                return;
            }
            // Any difference counts, not just a newer version. An empty reply splits into [""],
            // which differs from a saved "1.0.0" and shows the box, which blocks until dismissed.
            if (GlobalParams.banben_Array[0] != GetValue("version"))
            {
                MessageBox.Show("发现新版本 " + GlobalParams.banben_Array[0] + "，请及时更新！", "提示");
            }
        }

        /// <summary>
        /// 时间戳（秒）转换为本地时间 yyyy/MM/dd HH:mm:ss
        /// </summary>
        public static string ShiJianChuoZhuanHuan(double shijianchuo)
        {
            // Example: 86400 gives 1970/01/02 00:00:00 UTC, then shifted to the machine's local
            // zone before formatting.
            return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(shijianchuo).ToLocalTime().ToString("yyyy/MM/dd HH:mm:ss");
        }

        /// <summary>
        /// 当前时间戳（秒）
        /// </summary>
        public static string GetTimeStamp()
        {
            // The cast to long drops the fractional second rather than rounding it.
            return ((long)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds).ToString();
        }

        /// <summary>
        /// 打开授权窗口
        /// </summary>
        public static void OpenShouQuan()
        {
            authorize.JumpWeb();
        }

        /// <summary>
        /// 新增店铺
        /// </summary>
        public static void Ins_Dp(Dp_Model dp_mo)
        {
            List<string> names = Dp_Fields();
            // With fields [Dp_id, Dp_Name] this builds "insert into Dp_info (Dp_id,Dp_Name) values
            // (@Dp_id,@Dp_Name)". CreateDataBase leaves an existing table as it is, so its columns
            // must already match these names.
            string sql = "insert into Dp_info (" + string.Join(",", names) + ") values (@" + string.Join(",@", names) + ")";
            SQLiteHelper.CUDData(sql, GetValue("Dp_DbName"), Dp_Params(dp_mo));
        }

        /// <summary>
        /// 按店铺id更新
        /// </summary>
        public static void Update_Dp(Dp_Model dp_mo)
        {
            Update_Dp_By(dp_mo, "Dp_id");
        }

        /// <summary>
        /// 账号授权时按手机号更新
        /// </summary>
        public static void Update_Dp_auto(Dp_Model dp_mo)
        {
            Update_Dp_By(dp_mo, "phone");
        }

        private static void Update_Dp_By(Dp_Model dp_mo, string key)
        {
            // The key column is left out of SET and used in WHERE. Dp_Params still binds it, so
            // for "phone" every row with that phone gets all other fields overwritten, and no row
            // matching means nothing changes.
            string sets = string.Join(",", Dp_Fields().Where(n => n != key).Select(n => n + "=@" + n));
            SQLiteHelper.CUDData("update Dp_info set " + sets + " where " + key + "=@" + key, GetValue("Dp_DbName"), Dp_Params(dp_mo));
        }

        /// <summary>
        /// Dp_info 的列：Dp_Model 中除 id 以外的字段
        /// </summary>
        public static List<string> Dp_Fields()
        {
            // "id" is skipped because it is the AUTOINCREMENT key that SQLite fills in.
            return typeof(Dp_Model).GetProperties().Select(p => p.Name).Where(n => n != "id").ToList();
        }

        private static Dictionary<string, object> Dp_Params(Dp_Model dp_mo)
        {
            // Parameter names carry the "@" that the SQL built from the same field names expects.
            return Dp_Fields().ToDictionary(n => "@" + n, n => typeof(Dp_Model).GetProperty(n).GetValue(dp_mo));
        }
    }
}
