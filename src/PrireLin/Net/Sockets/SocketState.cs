/*
 * Lists the socket connection states, pinning each to a fixed integer from zero to four.
 */
namespace PrireLin.Net.Sockets
{
    public enum SocketState
    {
        Closed      = 0,
        Closing     = 1,
        Connected   = 2,
        Connecting  = 3,
        Listening   = 4
    }
}
