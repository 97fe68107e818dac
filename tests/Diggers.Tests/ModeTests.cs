/*
 * Plays whole rounds of each game mode, modifier and tutorial, then checks scoring, win conditions
 * and the pause and disconnect menus. Walk and OpenTutorial build input sequences the tests reuse.
 * Finish checks a tutorial's end state and the screen that Start leads to. Positions are set
 * directly with Place, and a frame or two runs before each check so the game logic sees the new
 * position. Private fields such as victoryText and gameTicks are read and written by name. Moving
 * gameTicks forward triggers timed events without running every frame in between.
 */
using Microsoft.Xna.Framework;
using Xunit;

namespace Diggers.Tests
{
    [Collection("Game")]
    public class ModeTests
    {
        private readonly GameHarness h;

        public ModeTests(GameHarness harness)
        {
            h = harness;
            h.Reset();
        }

        /// <summary>
        /// Holds the stick at the given horizontal value for the given number of frames, then
        /// centres it. One more frame runs so the release is processed before the caller checks
        /// anything.
        /// </summary>
        private void Walk(int pad, float x, int frames)
        {
            h.Stick(pad, x, 0);
            h.Frames(frames);
            h.Stick(pad, 0, 0);
            h.Frames(1);
        }

        /// <summary>Player 1 joins and opens the basic or the advanced tutorial from the title screen.</summary>
        private void OpenTutorial(bool advanced)
        {
            h.Join(1);
            h.Game.TitleSelection = Game1.TitleOptions.Tutorial;
            h.Press(0, GameHarness.Pad.A);
            // The advanced tutorial is the second entry, one Down below the basic one.
            if (advanced)
                h.Press(0, GameHarness.Pad.Down);
            h.Press(0, GameHarness.Pad.A);
        }

        /// <summary>The dwarf reaches a tutorial's end at (x, y), which finishes it; Start then leaves for the given screen.</summary>
        private void Finish(Miner miner, float x, float y, Game1.GameState after)
        {
            // Two frames give the logic time to detect the end position before GameOver is
            // checked.
            h.Place(miner, x, y);
            h.Frames(2);
            Assert.True(h.Game.GameOver);
            Assert.Equal("Tutorial finished", h.Field<string>("victoryText"));
            h.Press(0, GameHarness.Pad.Start);
            Assert.Equal(after, h.Game.gameState);
        }

        [Fact]
        public void TheIdolIsCarriedDroppedOnDeathAndWinsAtTheBase()
        {
            h.StartGame(GameOptions.GameModes.IdolRush, players: 2, trial: false);
            GameLogic logic = h.Logic;
            GoldenIdol idol = logic.Idol;
            Assert.Contains(idol, logic.AllBodies);
            Assert.Equal(GoldenIdol.CarryStates.Untouched, idol.CarryState);
            Miner one = logic.Players[0], two = logic.Players[1];
            // Player two is kept away at x 100 while player one stands on the idol, so only player
            // one can pick it up.
            h.Place(two, 100);
            h.Place(one, 460);
            h.Place(idol, 460);
            h.Frames(2);
            Assert.Equal(GoldenIdol.CarryStates.PlayerOne, idol.CarryState);
            // Back kills the carrier, as the OneLife test below shows. The idol becomes Dropped
            // rather than going back to Untouched.
            h.Press(0, GameHarness.Pad.Back);
            Assert.Equal(GoldenIdol.CarryStates.Dropped, idol.CarryState);
            h.Place(two, 460);
            h.Frames(3);
            Assert.Equal(GoldenIdol.CarryStates.PlayerTwo, idol.CarryState);
            // Walking player two left for 40 frames reaches the base and ends the game. One more
            // frame passes before the victory text names player 2.
            Walk(1, -1, 40);
            Assert.True(h.Game.GameOver);
            h.Frames(1);
            Assert.Equal("Player 2 Wins!", h.Field<string>("victoryText"));
        }

        [Fact]
        public void ArenaPointsArePlayerKillsInTheArenaAndBackCostsOne()
        {
            h.StartGame(GameOptions.GameModes.Arena, players: 2, trial: false);
            GameLogic logic = h.Logic;
            Miner one = logic.Players[0], two = logic.Players[1];
            Assert.False(logic.InArena(one));
            // The arena's anchor is at tile (8, 43), and its floor is 36 rows below the sky rows.
            // Both players start outside the arena and are placed on that floor, 36 pixels apart.
            Assert.Equal(new Vector2(8, 43) * Game1.TileSize, logic.ArenaVector);
            float floor = (Map.NumSkyRows + 36) * Game1.TileSize;
            h.Place(one, 200, floor);
            h.Place(two, 236, floor);
            h.Frames(2);
            Assert.True(logic.InArena(one));
            // Player two is set to 1 health, so one sword swing kills it. That gives team 0 one
            // point and records the kill against player index 1.
            two.SetHealth(1);
            h.Hold(0, GameHarness.Pad.B, 1);
            Assert.Equal(1, logic.BaseCamp.TeamPoints[0]);
            Assert.Equal(1, one.Kills[1]);

            // Back is scored as a suicide. The point drops back to 0, and the first floating text
            // reads -1 over Suicide.
            h.Press(0, GameHarness.Pad.Back);
            Assert.Equal(0, logic.BaseCamp.TeamPoints[0]);
            Assert.Equal("    -1\nSuicide", logic.Texts[0].Value);
        }

        [Fact]
        public void ColiseumPointsAreMonsterKillsAndWavesComeToTheArena()
        {
            h.StartGame(GameOptions.GameModes.Coliseum, trial: false);
            GameLogic logic = h.Logic;
            Miner miner = logic.Players[0];
            float floor = (Map.NumSkyRows + 36) * Game1.TileSize;
            h.Place(miner, 200, floor);
            // God mode keeps the player alive next to the crab. The crab's horizontal speed is
            // zeroed and it is added inside Run, so it stays within reach of the swing.
            miner.GodMode = true;
            CaveCrab crab = new CaveCrab(new Vector2(236, floor), 0);
            h.Run(() => { crab.Velocity.X = 0; logic.AddBody(crab); });
            h.Frames(1);
            h.Hold(0, GameHarness.Pad.B, 1);
            Assert.Equal(1, logic.BaseCamp.TeamPoints[0]);

            // Setting gameTicks to 1199 and running one frame makes the next wave appear. It holds
            // three bats, all placed within rows sky rows plus 24 to plus 36.
            h.SetField("gameTicks", 1199);
            h.Frames(1);
            Assert.Equal(3, logic.Monsters.FindAll(monster => monster is CaveBat).Count);
            Assert.All(logic.Monsters, bat => Assert.InRange(bat.GetYTile(), Map.NumSkyRows + 24, Map.NumSkyRows + 36));
        }

        [Fact]
        public void ModifiersChangeItemsHealthAndRespawning()
        {
            // Each modifier is checked in its own round, with Reset between rounds. NoItems
            // empties the free items and the starting equipment, MoreItems gives 8 ropes, and
            // OneHealth caps health at 1.
            h.StartGame(GameOptions.GameModes.Treasure, GameOptions.GameModifiers.NoItems, trial: false);
            Assert.Empty(h.Logic.FreeItems);
            Assert.All(h.Logic.Players[0].EquipmentCounts, count => Assert.Equal(0, count));
            h.Reset();

            h.StartGame(GameOptions.GameModes.Treasure, GameOptions.GameModifiers.MoreItems, trial: false);
            Assert.Equal(8, h.Logic.Players[0].EquipmentCounts[(int)Item.Items.Rope]);
            h.Reset();

            h.StartGame(GameOptions.GameModes.Treasure, GameOptions.GameModifiers.OneHealth, trial: false);
            Assert.Equal(1, h.Logic.Players[0].MaxHealth);
            Assert.Equal(1, h.Logic.Players[0].Health);
            h.Reset();

            h.StartGame(GameOptions.GameModes.Treasure, GameOptions.GameModifiers.OneLife, players: 2, trial: false);
            Miner one = h.Logic.Players[0], two = h.Logic.Players[1];
            // With OneLife, the first death leaves that player dead, but the game goes on while
            // the second player lives. The second death ends the game.
            h.Press(0, GameHarness.Pad.Back);
            Assert.False(one.Alive);
            Assert.Equal(1, one.Deaths);
            h.Frames(1);
            Assert.False(h.Game.GameOver);
            h.Press(1, GameHarness.Pad.Back);
            h.Frames(1);
            Assert.True(h.Game.GameOver);
        }

        [Fact]
        public void TeammatesSharePointsAndTheVictoryNamesTheTeam()
        {
            Microsoft.Xna.Framework.GamerServices.Guide.SimulateTrialMode = false;
            h.Join(3);
            // X on the title screen changes the team assignment. After it, the three players hold
            // teams 1, 1 and 2.
            h.Press(0, GameHarness.Pad.X);
            Assert.Equal(new[] { 1, 1, 2 }, new[] { h.Field<GameOptions>("gameOptions").Teams[0], h.Field<GameOptions>("gameOptions").Teams[1], h.Field<GameOptions>("gameOptions").Teams[2] });
            h.NewGame();
            for (int i = 0; i < 3; i++)
                h.Press(i, GameHarness.Pad.Y);
            GameLogic logic = h.Logic;
            Assert.True(logic.gameOptions.HasTeams);
            // All three stand at x 336 with one 10-point treasure each. After two frames the team
            // totals are 20 for team 1 and 10 for team 2.
            foreach (Miner miner in logic.Players)
            {
                h.Place(miner, 336);
                miner.Treasures.Add(new Treasure(10, Vector2.Zero));
            }
            h.Frames(2);
            Assert.Equal(20, logic.BaseCamp.TeamPoints[1]);
            Assert.Equal(10, logic.BaseCamp.TeamPoints[2]);
            // Moving gameTicks to 18000 ends the round, and the victory text names the leading
            // team.
            h.SetField("gameTicks", 18000);
            h.Frames(2);
            Assert.Equal("Blue Team Wins!", h.Field<string>("victoryText"));
        }

        [Fact]
        public void TheBasicTutorialTeachesWithSignsAndEndsAtTheBottom()
        {
            OpenTutorial(false);
            Assert.Equal(Game1.GameState.TutorialBasic, h.Game.gameState);
            GameLogic logic = h.Logic;
            Miner miner = Assert.Single(logic.Players);
            // The basic tutorial gives 5 ropes and no cutters and has a base camp. TutorialText
            // stays null until the player walks into the first sign.
            Assert.True(logic.Signs.Count >= 7);
            Assert.Equal(new Vector2(992, 352), logic.BaseCamp.Position);
            Assert.Equal(5, miner.EquipmentCounts[(int)Item.Items.Rope]);
            Assert.Equal(0, miner.EquipmentCounts[(int)Item.Items.Cutter]);
            Assert.NotEmpty(logic.Monsters);
            h.Frames(5);
            Assert.True(miner.OnGround);
            Assert.Null(logic.TutorialText);
            Walk(0, 1, 20);
            Assert.Equal(logic.Signs[0].Text, logic.TutorialText);

            h.Place(miner, logic.Signs[6].Position.X, logic.Signs[6].Position.Y);
            h.Frames(2);
            Assert.StartsWith("Cheat codes", logic.Signs[5].Text);

            Finish(miner, 69.5f * Game1.TileSize, 18 * Game1.TileSize, Game1.GameState.BuyScreen);
        }

        [Fact]
        public void TheBasicTutorialsGoldIsCarriedOverThePillarToItsBaseCamp()
        {
            OpenTutorial(false);
            GameLogic logic = h.Logic;
            Miner miner = logic.Players[0];
            h.Frames(5);
            // Walking right for 45 frames collects 50 in treasure, and the jump that follows adds
            // the next 50.
            Walk(0, 1, 45);
            Assert.Equal(50, miner.GetTreasureValue());
            // A jump clears the two-tile rock pillar beside the first sign.
            h.Hold(0, GameHarness.Pad.A, 60, 1, 0);
            Assert.Equal(100, miner.GetTreasureValue());

            // Past the dug way round, into the base camp's room and over its gold to the camp.
            h.Place(miner, 26.5f * Game1.TileSize, 11 * Game1.TileSize);
            // Walking into the camp adds the 150 carried to the miner's team points and empties
            // the miner's treasure.
            Walk(0, 1, 60);
            Assert.Equal(150, logic.BaseCamp.TeamPoints[miner.TeamId]);
            Assert.Equal(0, miner.GetTreasureValue());
        }

        [Fact]
        public void TheAdvancedTutorialEndsBackAtTheTop()
        {
            Microsoft.Xna.Framework.GamerServices.Guide.SimulateTrialMode = false;
            OpenTutorial(true);
            Assert.Equal(Game1.GameState.TutorialAdvanced, h.Game.gameState);
            GameLogic logic = h.Logic;
            Miner miner = logic.Players[0];
            // The advanced tutorial has no base camp, and every terrain row is as long as the
            // first. The player starts with 5 cutters.
            Assert.Null(logic.BaseCamp);
            Assert.All(logic.Terrain, row => Assert.Equal(logic.Terrain[0].Count, row.Count));
            Assert.True(logic.Signs.Count >= 7);
            Assert.Equal(5, miner.EquipmentCounts[(int)Item.Items.Cutter]);
            Assert.NotEmpty(logic.Monsters);
            h.Frames(5);
            Assert.True(miner.OnGround);
            Assert.False(h.Game.GameOver);

            // Finishing this tutorial returns to the title screen instead of the buy screen.
            Finish(miner, 42.5f * Game1.TileSize, 31, Game1.GameState.TitleScreen);
        }

        [Fact]
        public void StartPausesAndTheMenuResumesOrQuits()
        {
            h.StartGame(GameOptions.GameModes.Treasure);
            // While the game is paused, five frames leave gameTicks unchanged.
            h.Press(0, GameHarness.Pad.Start);
            Assert.Equal(Game1.PauseStates.MainPause, h.Game.PauseState);
            int ticks = h.Field<int>("gameTicks");
            h.Frames(5);
            Assert.Equal(ticks, h.Field<int>("gameTicks"));
            // Down and A open the Audio page, and Back returns to the main pause page. Up and A
            // then resume the game.
            h.Press(0, GameHarness.Pad.Down);
            h.Press(0, GameHarness.Pad.A);
            Assert.Equal(Game1.PauseStates.Audio, h.Game.PauseState);
            h.Press(0, GameHarness.Pad.Back);
            Assert.Equal(Game1.PauseStates.MainPause, h.Game.PauseState);
            h.Press(0, GameHarness.Pad.Up);
            h.Press(0, GameHarness.Pad.A);
            Assert.Equal(Game1.PauseStates.Unpaused, h.Game.PauseState);

            h.Press(0, GameHarness.Pad.Start);
            // Two Downs and A reach the exit confirmation. Up and A confirm it, which unpauses the
            // game and moves to the buy screen.
            h.Press(0, GameHarness.Pad.Down);
            h.Press(0, GameHarness.Pad.Down);
            h.Press(0, GameHarness.Pad.A);
            Assert.Equal(Game1.PauseStates.ExitToMenu, h.Game.PauseState);
            h.Press(0, GameHarness.Pad.Up);
            h.Press(0, GameHarness.Pad.A);
            Assert.Equal(Game1.PauseStates.Unpaused, h.Game.PauseState);
            Assert.Equal(Game1.GameState.BuyScreen, h.Game.gameState);
        }

        [Fact]
        public void AnUnpluggedControllerPausesTheGame()
        {
            h.StartGame(GameOptions.GameModes.Treasure);
            // Disconnecting pad 0 pauses the game within two frames and sets Disconnected. After
            // reconnecting, A and one frame resume the game and clear the flag.
            h.Disconnect(0);
            h.Frames(2);
            Assert.Equal(Game1.PauseStates.MainPause, h.Game.PauseState);
            Assert.True(h.Game.Disconnected);
            h.Connect(0);
            h.Press(0, GameHarness.Pad.A);
            h.Frames(1);
            Assert.Equal(Game1.PauseStates.Unpaused, h.Game.PauseState);
            Assert.False(h.Game.Disconnected);
        }
    }
}
