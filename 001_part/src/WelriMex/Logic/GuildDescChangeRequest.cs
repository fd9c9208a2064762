/*
 * Holds a single desc string and no other fields.
 */
namespace WelriMex.Logic
{
    public class GuildDescChangeRequest
    {
        public string desc;
    }
}
