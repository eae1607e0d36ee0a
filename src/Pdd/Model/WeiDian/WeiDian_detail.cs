/*
 * Describes an order-detail reply as a status block plus a result holding buyer, price, express,
 * refund and item data. The types are nested inside WeiDian_detail, so Status and Result here are
 * distinct from the top-level Status in WeiDianStatus.cs and from WeiDian_order's nested types of
 * the same name. Most amounts, counts and times are strings that callers must parse themselves.
 */
namespace Pdd.Model.WeiDian
{
    public class WeiDian_detail
    {
        public class Rootobject
        {
            /// <summary>
            /// Inside WeiDian_detail, Status resolves to the nested class below, not to
            /// Pdd.Model.WeiDian.Status.
            /// </summary>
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
            public Buyer_Info buyer_info { get; set; }
            public string price { get; set; }
            /// <summary>
            /// Members typed object take whatever the JSON holds. Json.NET stores null or a
            /// primitive, or a JToken for objects and arrays, so callers must check the runtime
            /// type.
            /// </summary>
            public object trade_no { get; set; }
            public string express_no { get; set; }
            public object express_type { get; set; }
            public string express { get; set; }
            public string express_note { get; set; }
            /// <summary>
            /// total, quantity and the fee fields are strings, so arithmetic needs an explicit
            /// parse, and a parse can fail on an empty value.
            /// </summary>
            public string total { get; set; }
            public string quantity { get; set; }
            /// <summary>
            /// status is a string here, while WeiDian_order.Order.status is an int.
            /// </summary>
            public string status { get; set; }
            public string order_id { get; set; }
            public object status2 { get; set; }
            public string note { get; set; }
            public string weixin { get; set; }
            public string seller_id { get; set; }
            public object sk { get; set; }
            public object[] discount_list { get; set; }
            public string express_fee { get; set; }
            public string total_fee { get; set; }
            public string seller_phone { get; set; }
            public string seller_name { get; set; }
            /// <summary>
            /// is_close, argue_flag, is_wei_order and group_status are ints. The JSON must
            /// therefore give values Json.NET can convert to int.
            /// </summary>
            public int is_close { get; set; }
            public string user_phone { get; set; }
            public string send_time { get; set; }
            public string pay_time { get; set; }
            public string add_time { get; set; }
            public object buyer_identity_id { get; set; }
            public string order_type { get; set; }
            public string order_type_des { get; set; }
            public object return_code { get; set; }
            public int argue_flag { get; set; }
            public string status_desc { get; set; }
            public string fx_fee_value { get; set; }
            public string f_seller_id { get; set; }
            public string f_shop_name { get; set; }
            public string f_phone { get; set; }
            public string confirm_expire { get; set; }
            /// <summary>
            /// This is the order-level refund block. Each item has its own refund_info with a
            /// different shape, Item_Refund_Info, even though the JSON key is the same.
            /// </summary>
            public Refund_Info refund_info { get; set; }
            public string status_ori { get; set; }
            public string refund_status_ori { get; set; }
            public string g_seller_id { get; set; }
            public object platform_fee { get; set; }
            /// <summary>
            /// items stays null when the key is absent, so callers must check for null before
            /// enumerating.
            /// </summary>
            public Item[] items { get; set; }
            public string modify_price_enable { get; set; }
            public string express_fee_num { get; set; }
            public string original_total_price { get; set; }
            public object real_income_price { get; set; }
            public string wei_supplier_price { get; set; }
            public int is_wei_order { get; set; }
            public int group_status { get; set; }
            /// <summary>
            /// full_gift_items is an object array, so each element arrives untyped.
            /// </summary>
            public object[] full_gift_items { get; set; }
        }

        public class Buyer_Info
        {
            public string buyer_id { get; set; }
            public string name { get; set; }
            public string address { get; set; }
            /// <summary>
            /// post is object here but string in WeiDian_order.Buyer_Info. The same JSON key
            /// therefore reaches callers with different types depending on the reply.
            /// </summary>
            public object post { get; set; }
            public string phone { get; set; }
            public string idCardNo { get; set; }
            public string province { get; set; }
            public string city { get; set; }
            public string region { get; set; }
            public string self_address { get; set; }
        }

        /// <summary>
        /// Both refund fields are object, so a refund time or fee may arrive as a number, a string
        /// or null.
        /// </summary>
        public class Refund_Info
        {
            public object refund_time { get; set; }
            public object buyer_refund_fee { get; set; }
        }

        /// <summary>
        /// Item names its own nested types, so its Item_Refund_Info cannot be exchanged with the
        /// order-level Refund_Info.
        /// </summary>
        public class Item
        {
            public string item_id { get; set; }
            public string price { get; set; }
            public string quantity { get; set; }
            public string total_price { get; set; }
            public string sku_id { get; set; }
            public string sku_title { get; set; }
            public string item_name { get; set; }
            public string img { get; set; }
            public string url { get; set; }
            public string fx_fee_rate { get; set; }
            public string merchant_code { get; set; }
            public string sku_merchant_code { get; set; }
            /// <summary>
            /// This uses the item-level refund type, whose fields are all strings.
            /// </summary>
            public Item_Refund_Info refund_info { get; set; }
            public int is_delivered { get; set; }
            public int can_deliver { get; set; }
            public string deliver_status_desc { get; set; }
            public string deliver_id { get; set; }
            public object warehouseId { get; set; }
        }

        /// <summary>
        /// Every field is a string, including the fees and can_refund, so flags and amounts need
        /// parsing before use.
        /// </summary>
        public class Item_Refund_Info
        {
            public string item_id { get; set; }
            public string item_sku_id { get; set; }
            public string refund_no { get; set; }
            public string refund_fee { get; set; }
            public string refund_item_fee { get; set; }
            public string refund_express_fee { get; set; }
            public string refund_status { get; set; }
            public string refund_status_desc { get; set; }
            public string refund_status_str { get; set; }
            public string can_refund { get; set; }
            public string refund_kind { get; set; }
        }

    }
}
