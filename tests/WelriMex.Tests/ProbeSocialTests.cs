using System.Linq;
using System.Reflection;
using System.Collections;
using Xunit;
using Xunit.Abstractions;
namespace WelriMex.Tests
{
    public class ProbeSocialTests
    {
        private readonly ITestOutputHelper m_out;
        public ProbeSocialTests(ITestOutputHelper o) { m_out = o; }
        private string hist()
        {
            IList h = (IList)typeof(UIManager).GetField("m_currentOpenedUIHistories", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(UIManager.Instance);
            return string.Join(",", h.Cast<object>().Select(d => ((IUI)d.GetType().GetField("ui").GetValue(d)).GetUIType().ToString()));
        }
        [Fact]
        public void Probe()
        {
            using (GameHarness game = new GameHarness())
            {
                game.Land();
                m_out.WriteLine("after land: " + hist() + " reqs " + string.Join(",", game.Server.Requests.Select(r => r.request.GetType().Name)));
                System.DateTime end = System.DateTime.UtcNow.AddMilliseconds(300);
                GameHarness.StepUntil(() => System.DateTime.UtcNow > end);
                m_out.WriteLine("after settle: " + hist() + " reqs " + string.Join(",", game.Server.Requests.Select(r => r.request.GetType().Name)));
            }
        }
    }
}
