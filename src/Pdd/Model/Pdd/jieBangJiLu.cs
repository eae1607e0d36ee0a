/*
 * Describes the reply read by Fm_Jiebang: an integer state, where 1 is the only value that fills
 * the list, and records whose change_bdtime is a numeric string.
 */
namespace Pdd.Model.Pdd
{
    public class jieBangJiLu
    {
        public class Rootobject
        {
            public int state { get; set; }
            public Removelist[] removelist { get; set; }
        }

        public class Removelist
        {
            public string id { get; set; }
            public string uid { get; set; }
            public string change_bdtime { get; set; }
            public string medalid { get; set; }
        }

    }
}
