/*
 * Describes an order-list reply: a status block and a result with two integer counts and an orders
 * array. The nested types share names with those in WeiDian_detail but are separate classes with
 * different fields. For example, Order.status and refundStatus are ints here, and this Buyer_Info
 * has no buyer_id and types post as a string. orders is null when the key is missing, and time and
 * update_time are kept as strings.
 */
namespace Pdd.Model.WeiDian
{
    public class WeiDian_order
    {
        public class Rootobject
        {
            public Status status { get; set; }
            public Result result { get; set; }
        }

        public class Status
        {
            public int status_code { get; set; }
            public string status_reason { get; set; }
        }

        public class Result
        {
            public int total_num { get; set; }
            public int order_num { get; set; }
            public Order[] orders { get; set; }
        }

        public class Order
        {
            public string total { get; set; }
            public string express_fee { get; set; }
            public int status { get; set; }
            public string f_phone { get; set; }
            public string img { get; set; }
            public string express_type { get; set; }
            public string order_id { get; set; }
            public int is_wei_order { get; set; }
            public int group_status { get; set; }
            public string time { get; set; }
            public Buyer_Info buyer_info { get; set; }
            public int refundStatus { get; set; }
            public string update_time { get; set; }
            public object seller_note { get; set; }
            public string f_seller_id { get; set; }
            public string buyer_note { get; set; }
            public string express_no { get; set; }
            public string f_shop_name { get; set; }
        }

        public class Buyer_Info
        {
            public string idCardNo { get; set; }
            public string region { get; set; }
            public string phone { get; set; }
            public string post { get; set; }
            public string address { get; set; }
            public string self_address { get; set; }
            public string name { get; set; }
            public string province { get; set; }
            public string city { get; set; }
        }
    }
}
