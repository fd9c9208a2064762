/*
 * Holds an int type tag and a raw byte array in message.
 */
namespace WelriMex.Network
{
    public class Request
    {
        public int type;
        public byte[] message;
    }
}
