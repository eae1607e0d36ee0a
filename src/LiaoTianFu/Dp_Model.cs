/*
 * Holds one shop's authorization record as plain settable properties; every value except the
 * integer id is kept as a string, including the times and the expire value.
 */
namespace LiaoTianFu
{
    public class Dp_Model
    {
        public Dp_Model()
        { }

        public int id { get; set; }
        public string Dp_id { get; set; }
        public string Dp_no { get; set; }
        public string ShouQuan_state { get; set; }
        public string ShouQuanGuoqi_time { get; set; }
        public string save_time { get; set; }
        public string access_token { get; set; }
        public string code { get; set; }
        public string expire { get; set; }
        public string refresh_token { get; set; }
        public string cookie { get; set; }

        public string ShuaXin_Guoqi_time { get; set; }

        public string phone { get; set; }
    }
}
