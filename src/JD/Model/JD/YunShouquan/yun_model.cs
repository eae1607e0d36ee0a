/*
 * Holds one shop's authorization record as strings plus an integer origin.
 * ShouQuan_yunHelper.AddOrUpdate turns every property into a form field named exactly like the
 * property, so renaming a property renames the field the server receives.
 */
namespace JD.Model.JD.YunShouquan
{
    /// <summary>
    /// 上传到云端的店铺授权信息
    /// </summary>
    public class yun_model
    {
        public string submit { get; set; }
        public string usertoken { get; set; }
        public string shopid { get; set; }
        public string shopname { get; set; }
        public string atoken { get; set; }
        public string atoken_expiration { get; set; }
        public string rtoken { get; set; }
        public string rtoken_expiration { get; set; }
        public string app_opendate { get; set; }
        public string app_expiration { get; set; }
        public string bangding { get; set; }
        public string dataupdate_date { get; set; }
        public string appid { get; set; }
        public string cookie { get; set; }
        public int origin { get; set; }
    }
}
