/*
 * Holds a single unsigned emblem value and no other fields.
 */
namespace WelriMex.Logic
{
    public class GuildEmblemChangeRequest
    {
        public uint emblem;
    }
}
