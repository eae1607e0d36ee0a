/*
 * Describes a shop record: id and name, description, country, status, item limit, an offer flag, a
 * unit display flag, and image and video arrays typed as object.
 */
namespace XiaPiQunKong
{
    public class ShopinformationModel
    {
        public string status { get; set; }
        public int item_limit { get; set; }
        public int disable_make_offer { get; set; }
        public object[] videos { get; set; }
        public string country { get; set; }
        public string shop_description { get; set; }
        public int shop_id { get; set; }
        public string request_id { get; set; }
        public object[] images { get; set; }
        public string shop_name { get; set; }
        public bool enable_display_unitno { get; set; }

    }
}
