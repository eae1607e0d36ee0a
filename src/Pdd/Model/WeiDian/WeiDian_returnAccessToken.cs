/*
 * Describes the token-exchange reply: WeiDian_returnAccessToken pairs a status with a result.
 * authorize treats a status_reason of "success" as success. It then reads access_token,
 * refresh_token, openid and shop_name, and parses expire_in with Convert.ToInt32 as seconds to add
 * to the current timestamp.
 */
namespace Pdd.Model.WeiDian
{
    public class WeiDian_result
    {
        public string access_token { get; set; }
        public string expire_in { get; set; }
        public string refresh_token { get; set; }
        public string openid { get; set; }
        public string shop_name { get; set; }
        public string scope { get; set; }
        public string shop_logo { get; set; }
    }

    public class WeiDian_returnAccessToken
    {
        public WeiDian_status status { get; set; }
        public WeiDian_result result { get; set; }
    }

    public class WeiDian_status
    {
        public int status_code { get; set; }
        public string status_reason { get; set; }
    }
}
