using Xunit;

namespace Diggers.Tests
{
    [Collection("Game")]
    public class TitleTests
    {
        private readonly GameHarness h;

        public TitleTests(GameHarness harness)
        {
            h = harness;
            h.Reset();
        }

        [Fact]
        public void AJoinsXSwitchesTeamBLeaves()
        {
            h.Connect(0);
            h.Press(0, GameHarness.Pad.A);
            GameOptions options = h.Field<GameOptions>("gameOptions");
            Assert.True(options.Players[0]);
            Assert.Equal(1, options.NumPlayers);
            h.Press(0, GameHarness.Pad.X);
            Assert.Equal(1, options.Teams[0]);
            h.Press(0, GameHarness.Pad.B);
            Assert.False(options.Players[0]);
            Assert.Equal(0, options.NumPlayers);
        }
    }
}
