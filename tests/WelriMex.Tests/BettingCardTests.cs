using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace WelriMex.Tests
{
    public class BettingCardTests
    {
        // A pack from values shuffles without losing a card; a used card leaves the remaining values and
        // multiplies the points; initializing makes every card unused again.
        [Fact]
        public void PackShufflesUsesAndCountsTheRemainingValues()
        {
            BettingCardPack pack = new BettingCardPack();
            pack.GenerateBettingCards(new[] { 2f, 2f, 0.5f });
            pack.Shuffle();
            Assert.Equal(new[] { 0.5f, 2f, 2f }, pack.BettingCards.Select(card => card.GetResultValue()).OrderBy(v => v));

            int twoAt = pack.BettingCards.FindIndex(card => card.GetResultValue() == 2f);
            Assert.Equal(200f, pack.UseCardAt(twoAt).GetAppliedPoints(100f));
            pack.UseCardAt(twoAt);

            Assert.Equal(2, pack.GetRemainingCards());
            Assert.Equal(3, pack.GetTotalCardCount());
            Assert.Equal(new Dictionary<float, int> { { 2f, 1 }, { 0.5f, 1 } }, pack.GetRemainingBettingValues());

            pack.InitializeCurrentCards();
            Assert.Equal(3, pack.GetRemainingCards());
        }
    }
}
