// Stand-in for the game's remote server (see README): placeholder entry point until the server lands.
namespace GameServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            return 0;
        }
    }
}
