/*
 * Declares an empty class, so its instances carry no fields.
 */
namespace WelriMex.Auth
{
    public class JoinResultData
    {
    }
}
