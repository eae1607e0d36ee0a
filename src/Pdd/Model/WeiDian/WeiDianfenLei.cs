/*
 * Describes a category-list reply. It reuses WeiDian_status and carries a list of category entries
 * with their id, parent id and names, sort order, item count, list address, shop fields and child
 * category ids. All of these are strings.
 */
using System.Collections.Generic;

namespace Pdd.Model.WeiDian
{
    public class WeiDianfenLei
    {
        public WeiDian_status status { get; set; }
        public List<WeiDianFenLeiChild> result { get; set; }
    }

    public class WeiDianFenLeiChild
    {
        public string cate_id { get; set; }
        public string parent_id { get; set; }
        public string parent_cate_name { get; set; }
        public string cate_name { get; set; }
        public string sort_num { get; set; }
        public string cate_item_num { get; set; }
        public string listUrl { get; set; }
        public string shopLogo { get; set; }
        public string shopName { get; set; }
        public string description { get; set; }
        public string[] child_cate { get; set; }
    }
}
