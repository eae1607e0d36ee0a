/*
 * Wraps an integer status code and a reason string inside a status property.
 */
namespace Pdd.Model.WeiDian
{
    public class WDStatus
    {
        public Status status { get; set; }
    }

    public class Status
    {
        public int status_code { get; set; }
        public string status_reason { get; set; }
    }
}
