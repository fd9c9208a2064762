/*
 * Holds a single name string and no other fields.
 */
namespace WelriMex.Logic
{
    public class GuildSearchRequest
    {
        public string name;
    }
}
