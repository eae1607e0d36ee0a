/*
 * Represents a token grant with its scope list, access and refresh tokens, an expiry kept as a
 * string, and the owner's id and name.
 */
using System.Collections.Generic;

namespace Pdd.Model.Pdd
{
    public class Pdd_Shouquan
    {
        public List<string> scope { get; set; }
        public string access_token { get; set; }
        public string expires_in { get; set; }
        public string refresh_token { get; set; }
        public string owner_id { get; set; }
        public string owner_name { get; set; }
    }
}
