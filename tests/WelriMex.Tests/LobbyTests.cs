using PelbeLor.Library;
using Xunit;

namespace WelriMex.Tests
{
    public class LobbyTests
    {
        [Fact]
        public void LoginLoadsTheAccountAndShowsTheLobby()
        {
            using (GameHarness game = new GameHarness())
            {
                game.Land();
                Assert.Equal("Tester", TMonoSingleton<UserManager>.Instance.Nickname);
                Assert.Equal(12500, (int)TMonoSingleton<UserManager>.Instance.Gold);
            }
        }
    }
}
