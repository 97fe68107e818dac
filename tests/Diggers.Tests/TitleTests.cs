/*
 * Covers the splash screen, the title menu and its sub-screens by pressing pads and reading the
 * game's state. Private fields are read by name, and one component's field is read by reflection.
 * Joining, choosing a team and leaving update the shared GameOptions. Down and Up move through the
 * menu in a fixed cycle, and A opens a screen while A or B leaves it. Audio levels are static, so
 * the audio test sets them back at the end.
 */
using System.Linq;
using System.Reflection;
using Microsoft.Xna.Framework.Graphics;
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
            h.Connect(1);
            // A from pad 1 joins only that slot. X then moves its team from Blue to Green, and B
            // leaves, dropping the player count back to 0.
            h.Press(1, GameHarness.Pad.A);
            GameOptions options = h.Field<GameOptions>("gameOptions");
            Assert.Equal(new[] { false, true, false, false }, options.Players);
            Assert.Equal(1, options.NumPlayers);
            Assert.Equal("Blue", Miner.GetPlayerColorString(options.Teams[1]));
            h.Press(1, GameHarness.Pad.X);
            Assert.Equal("Green", Miner.GetPlayerColorString(options.Teams[1]));
            h.Press(1, GameHarness.Pad.B);
            Assert.False(options.Players[1]);
            Assert.Equal(0, options.NumPlayers);
        }

        [Fact]
        public void TheSplashGivesWayToTheTitleAndTheFrameRateIsCounted()
        {
            // With 60 seconds left on the splash, 61 frames count it down to zero. By then the
            // FrameRateCounter component must have its private sprite font loaded, which is read
            // by reflection.
            h.SetField("titleSeconds", 60);
            h.Frames(61);
            Assert.Equal(0, h.Field<int>("titleSeconds"));
            FrameRateCounter counter = h.Game.Components.OfType<FrameRateCounter>().Single();
            Assert.NotNull(typeof(FrameRateCounter).GetField("spriteFont", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(counter) as SpriteFont);
        }

        [Fact]
        public void DownWalksTheMenuAndAOpensEachScreen()
        {
            h.Join(1);
            var expected = new[] { Game1.TitleOptions.Tutorial, Game1.TitleOptions.Controls, Game1.TitleOptions.Audio, Game1.TitleOptions.Credits, Game1.TitleOptions.BuyGame, Game1.TitleOptions.Exit, Game1.TitleOptions.NewGame };
            // Starting from NewGame, each Down moves one entry in this order, and the last one
            // wraps back to NewGame. Up from NewGame wraps to Exit.
            foreach (Game1.TitleOptions option in expected)
            {
                h.Press(0, GameHarness.Pad.Down);
                Assert.Equal(option, h.Game.TitleSelection);
            }
            h.Press(0, GameHarness.Pad.Up);
            Assert.Equal(Game1.TitleOptions.Exit, h.Game.TitleSelection);

            h.Game.TitleSelection = Game1.TitleOptions.Controls;
            // Controls closes on A and Credits closes on B, and both lead back to the main menu.
            h.Press(0, GameHarness.Pad.A);
            Assert.Equal(Game1.MenuState.Controls, h.Game.CurrentMenu);
            h.Press(0, GameHarness.Pad.A);
            Assert.Equal(Game1.MenuState.MainMenu, h.Game.CurrentMenu);

            h.Game.TitleSelection = Game1.TitleOptions.Credits;
            h.Press(0, GameHarness.Pad.A);
            Assert.Equal(Game1.MenuState.Credits, h.Game.CurrentMenu);
            h.Press(0, GameHarness.Pad.B);
            Assert.Equal(Game1.MenuState.MainMenu, h.Game.CurrentMenu);

            h.Game.TitleSelection = Game1.TitleOptions.Tutorial;
            h.Press(0, GameHarness.Pad.A);
            Assert.Equal(Game1.MenuState.Tutorial, h.Game.CurrentMenu);
        }

        [Fact]
        public void AudioMenuSetsMusicAndSoundFromZeroToTen()
        {
            h.Join(1);
            h.Game.TitleSelection = Game1.TitleOptions.Audio;
            h.Press(0, GameHarness.Pad.A);
            Assert.Equal(Game1.MenuState.Audio, h.Game.CurrentMenu);
            // Music starts at 10. Right leaves it there as the ceiling, and Left lowers it to 9.
            // Down moves to the sound row, where Left lowers the level from 10 to 9.
            h.Press(0, GameHarness.Pad.Right);
            Assert.Equal(10, Game1.MusicAdjustment);
            h.Press(0, GameHarness.Pad.Left);
            Assert.Equal(9, Game1.MusicAdjustment);
            h.Press(0, GameHarness.Pad.Down);
            h.Press(0, GameHarness.Pad.Left);
            Assert.Equal(9, Game1.SoundAdjustment);
            // The levels are static and outlive Reset, so they are set back to 10 for later tests.
            Game1.MusicAdjustment = Game1.SoundAdjustment = 10;
        }

        [Fact]
        public void NewGameCyclesOptionsAndTheTrialStartsOnlyTreasureHunt()
        {
            h.Join(1);
            h.Press(0, GameHarness.Pad.A);
            Assert.Equal(Game1.MenuState.NewGame, h.Game.CurrentMenu);
            GameOptions options = h.Field<GameOptions>("gameOptions");

            // Down and Right change the mode to IdolRush. Up returns to the top entry, and A there
            // does not leave the title screen in the trial.
            h.Press(0, GameHarness.Pad.Down);
            h.Press(0, GameHarness.Pad.Right);
            Assert.Equal(GameOptions.GameModes.IdolRush, options.GameMode);
            h.Press(0, GameHarness.Pad.Up);
            h.Press(0, GameHarness.Pad.A);
            Assert.Equal(Game1.GameState.TitleScreen, h.Game.gameState);

            h.Press(0, GameHarness.Pad.Down);
            // Left returns the mode to Treasure. Left on the modifier row gives OneLife and Right
            // moves it on again. Right on the next row sets the size to Large.
            h.Press(0, GameHarness.Pad.Left);
            Assert.Equal(GameOptions.GameModes.Treasure, options.GameMode);
            h.Press(0, GameHarness.Pad.Down);
            h.Press(0, GameHarness.Pad.Left);
            Assert.Equal(GameOptions.GameModifiers.OneLife, options.GameModifier);
            h.Press(0, GameHarness.Pad.Right);
            h.Press(0, GameHarness.Pad.Down);
            h.Press(0, GameHarness.Pad.Right);
            Assert.Equal(GameOptions.GameSizes.Large, options.GameSize);

            // With Treasure selected, StartGame leads to the loadout screen.
            h.Game.NewGameSelection = Game1.NewGameOptions.StartGame;
            h.Press(0, GameHarness.Pad.A);
            Assert.Equal(Game1.GameState.LoadoutScreen, h.Game.gameState);
        }

        [Fact]
        public void BuyGameEndsOnTheFailureScreenAndABacksOut()
        {
            h.Join(1);
            h.Game.TitleSelection = Game1.TitleOptions.BuyGame;
            h.Press(0, GameHarness.Pad.A);
            Assert.Equal(Game1.GameState.BuyScreen, h.Game.gameState);
            Assert.False(h.Game.BuyFail);
            // X on the buy screen makes the purchase fail and shows the failure screen. A then
            // returns to the title screen.
            h.Press(0, GameHarness.Pad.X);
            Assert.True(h.Game.BuyFail);
            h.Press(0, GameHarness.Pad.A);
            Assert.Equal(Game1.GameState.TitleScreen, h.Game.gameState);
        }

        [Fact]
        public void ExitClosesTheProgram()
        {
            h.Join(1);
            h.Game.TitleSelection = Game1.TitleOptions.Exit;
            h.Press(0, GameHarness.Pad.A);
            // TakeExitRequest reports whether Exit asked the program to close.
            Assert.True(h.TakeExitRequest());
        }
    }
}
