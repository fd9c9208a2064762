/*
 * Pairs one RequestMetadata with one Request in a single object.
 */
namespace WelriMex.Network
{
    public class MessagePacket
    {
        public RequestMetadata metadata;
        public Request request;
    }
}
