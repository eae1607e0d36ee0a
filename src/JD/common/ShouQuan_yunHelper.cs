/*
 * Uploads a shop's authorization record to the service whose address ShiFouGengXin stored in
 * GlobalParams.banben_Array. A reply whose state is not "1" becomes an exception.
 */
using JD.Model.JD.YunShouquan;
using LiaoTianFu;
using MoGuJie.common;
using Newtonsoft.Json;
using Pdd.Model;
using System;
using System.Collections.Generic;

namespace JD.common
{
    public class ShouQuan_yunHelper
    {
        /// <summary>
        /// 上传店铺到云端：没有这个店铺时新增，已有时更新；服务端拒绝时抛出它的 msg
        /// </summary>
        public static void AddOrUpdate(yun_model model)
        {
            // The JSON round trip yields a map from property name to value; a null string later
            // posts as an empty value.
            Dictionary<string, object> dict = JsonConvert.DeserializeObject<Dictionary<string, object>>(JsonConvert.SerializeObject(model));
            // Indexes 2 and 3 are the service address and path, so this throws while banben_Array
            // is still null.
            string str_info = HttpHelper.Post(GlobalParams.banben_Array[2] + GlobalParams.banben_Array[3] + "addorupdate.php", dict);
            Bind_back back = JsonConvert.DeserializeObject<Bind_back>(str_info);
            if (back.state != "1")
            {
                throw new Exception(back.msg);
            }
        }
    }
}
