/*
 * Holds an immutable window caption and a delay in milliseconds, which ShowMsg passes to its pool
 * callback.
 */
namespace Pdd.common
{
    public class CloseState
    {
        private int _Timeout;
        private string _Caption;

        public int Timeout { get { return _Timeout; } }
        public string Caption { get { return _Caption; } }

        public CloseState(string caption, int timeout)
        {
            _Timeout = timeout;
            _Caption = caption;
        }
    }
}
