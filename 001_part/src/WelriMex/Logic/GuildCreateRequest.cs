/*
 * Holds name and desc strings plus an unsigned emblem value.
 */
namespace WelriMex.Logic
{
    public class GuildCreateRequest
    {
        public string name;
        public string desc;
        public uint emblem;
    }
}
