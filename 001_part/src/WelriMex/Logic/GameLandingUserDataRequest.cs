/*
 * Declares an empty class; an instance carries no fields or data.
 */
namespace WelriMex.Logic
{
    public class GameLandingUserDataRequest
    {
    }
}
