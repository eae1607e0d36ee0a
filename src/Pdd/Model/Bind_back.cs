/*
 * Holds a state and a message, both kept as strings.
 */
namespace Pdd.Model
{
    public class Bind_back
    {
        public string state { get; set; }
        public string msg { get; set; }
    }
}
