/*
 * Checks the core game loop end to end through the shared harness: match setup and map generation,
 * falling and wall collisions, rope ladders, carrying and banking gold, crates, death and respawn,
 * and how a timed treasure hunt ends compared with an untimed sandbox. Each test drives virtual
 * gamepads and counts frames. Private Game1 fields such as gameTicks, victoryText and
 * playerViewports are read and written by reflection through the harness.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Xunit;

namespace Diggers.Tests
{
    [Collection("Game")]
    public class CoreTests
    {
        private readonly GameHarness h;

        public CoreTests(GameHarness harness)
        {
            h = harness;
            h.Reset();
        }

        [Fact]
        public void ATwoPlayerTreasureHuntSplitsTheScreenOverAFullMap()
        {
            // calm: false keeps the generated monsters, which the NotEmpty check on Monsters
            // needs.
            h.StartGame(GameOptions.GameModes.Treasure, players: 2, calm: false);
            GameLogic logic = h.Logic;
            Assert.Equal(2, logic.Players.Count);
            // Both the player ids and the gamepad indices follow the order in which the players
            // joined.
            Assert.Equal(new[] { 0, 1 }, new[] { logic.Players[0].PlayerId, logic.Players[1].GamePadIndex });
            // The screen splits side by side, so the second player's viewport starts at x 640.
            Assert.Equal(640, Assert.IsType<List<Viewport>>(h.Field<List<Viewport>>("playerViewports"))[1].X);
            // StartGame always picks the Cramped size, whose maps are 16 columns wide.
            Assert.Equal(16, logic.Terrain[0].Count);
            Assert.Equal(16 * Game1.TileSize, GameLogic.GameWidth);
            Assert.NotEmpty(logic.Treasures);
            Assert.NotEmpty(logic.Monsters);
            Assert.NotEmpty(logic.FreeItems);
            Assert.NotNull(logic.BaseCamp);
            Assert.False(logic.gameOptions.HasTeams);
            Assert.Equal(4, logic.Texts.Count);
            Assert.All(logic.Players, miner => Assert.True(miner.BoundingBox.Intersects(logic.BaseCamp.BoundingBox)));
            h.Frames(60);

            // No treasure is left in the base platform's bedrock, its first and last columns included.
            h.Run(() =>
            {
                // Treasure placement is random, so a hundred maps are generated. Each treasure's
                // tile is found by dividing its position by TileSize, with the row taken from Y
                // and the column from X.
                for (int i = 0; i < 100; i++)
                {
                    Map map = new Map(new GameOptions(GameOptions.GameModes.Treasure, GameOptions.GameModifiers.None, GameOptions.GameSizes.Cramped), true);
                    Assert.DoesNotContain(map.Treasures, treasure => map.Dirt[(int)treasure.Position.Y / Game1.TileSize][(int)treasure.Position.X / Game1.TileSize] == (int)Game1.SoilType.Trap);
                }
            });
        }

        [Fact]
        public void BodiesFallOntoTheFloorAndTurnAtWalls()
        {
            h.StartGame(GameOptions.GameModes.Treasure);
            GameLogic logic = h.Logic;
            Miner miner = h.Centred();
            // The miner is lifted 100 pixels and lands back on the floor at y 416 within forty
            // frames.
            h.Run(() => miner.Position.Y -= 100);
            h.Frames(40);
            Assert.Equal(416, miner.Position.Y);
            Assert.True(miner.OnGround);

            // A dirt tile three columns to the right acts as a wall. Turning around means the crab
            // ends up left of 13 * 32 - 12 = 404 and moving left.
            h.Tile(miner, 0, 3, Game1.SoilType.Dirt);
            CaveCrab crab = new CaveCrab(miner.Position + new Vector2(32, 0), 0);
            crab.Velocity.X = 1;
            h.Run(() => logic.AddBody(crab));
            h.Frames(60);
            Assert.True(crab.Velocity.X < 0);
            Assert.True(crab.Position.X < 13 * 32 - 12);

            // The boss crab keeps turning even when its turn timer is drawn as zero.
            int seed = 0;
            // Finds the first seed whose first Next(180) is 0, so the boss draws a zero turn timer
            // at once.
            while (new System.Random(seed).Next(180) != 0)
                seed++;
            BadCrab boss = new BadCrab(miner.Position - new Vector2(0, 200), 0);
            int turns = 0;
            h.Run(() =>
            {
                // The boss is never added to the map; UpdateMonster is called directly 200 times
                // with the seeded generator, and each change of horizontal speed is counted as a
                // turn.
                logic.RandGen = new System.Random(seed);
                for (int frame = 0; frame < 200; frame++)
                {
                    float before = boss.Velocity.X;
                    boss.UpdateMonster(logic);
                    turns += before == boss.Velocity.X ? 0 : 1;
                }
            });
            Assert.True(turns > 1);

            // From x 20, five frames of walking left end at x 10, where the left edge stops the
            // miner.
            h.Run(() => miner.Position.X = 20);
            h.Stick(0, -1, 0);
            h.Frames(5);
            h.Stick(0, 0, 0);
            Assert.Equal(10, miner.Position.X);
        }

        [Fact]
        public void ARopeBecomesALadderToClimbAndTheCutterTakesItDown()
        {
            h.StartGame(GameOptions.GameModes.Treasure);
            Miner miner = h.Centred();
            // Down throws a rope, using one of the miner's ropes, and seventy frames later it has
            // become a ladder of at least four tiles.
            h.Press(0, GameHarness.Pad.Down);
            Assert.Equal(3, miner.EquipmentCounts[(int)Item.Items.Rope]);
            h.Frames(70);
            RopeLadder ladder = Assert.Single(h.Logic.RopeLadders);
            Assert.True(ladder.RopeTiles.Count >= 4);
            h.Stick(0, 0, 1);
            h.Frames(30);
            h.Stick(0, 0, 0);
            h.Frames(5);
            Assert.True(miner.OnLadder);
            Assert.True(miner.Position.Y < 416 - 40);
            float height = miner.Position.Y;
            // Without input the miner keeps its height on the ladder.
            h.Frames(10);
            Assert.Equal(height, miner.Position.Y);

            miner.EquipmentCounts[(int)Item.Items.Cutter] = 1;
            // Left uses the cutter: the ladder is gone at once, and the miner falls back to the
            // floor.
            h.Press(0, GameHarness.Pad.Left);
            Assert.Empty(h.Logic.RopeLadders);
            h.Frames(45);
            Assert.False(miner.OnLadder);
            Assert.Equal(416, miner.Position.Y);
        }

        [Fact]
        public void GoldIsCarriedThenKeptAtTheBase()
        {
            h.StartGame(GameOptions.GameModes.Treasure);
            GameLogic logic = h.Logic;
            Miner miner = h.Centred();
            // The gold is placed four tiles right of the centred miner, at x 464.
            Treasure gold = new Treasure(120, new Vector2(336 + 4 * 32, 400));
            h.Run(() => logic.Treasures.Add(gold));
            h.Stick(0, 1, 0);
            h.Frames(45);
            h.Stick(0, 0, 0);
            h.Frames(1);
            Assert.Equal(120, miner.GetTreasureValue());
            Assert.DoesNotContain(gold, logic.Treasures);
            Assert.True(logic.Texts[0].Displayed);
            Assert.Equal("+$120", logic.Texts[0].Value);
            // Carried gold does not count yet: the "+$120" text shows, but the base's points stay
            // 0 until the miner walks back.
            Assert.Equal(0, logic.BaseCamp.TeamPoints[0]);

            h.Stick(0, -1, 0);
            h.Frames(45);
            h.Stick(0, 0, 0);
            h.Frames(1);
            Assert.Equal(120, logic.BaseCamp.TeamPoints[0]);
            Assert.Equal(0, miner.GetTreasureValue());
        }

        [Fact]
        public void ACrateGivesItsItem()
        {
            h.StartGame(GameOptions.GameModes.Treasure);
            GameLogic logic = h.Logic;
            Miner miner = h.Centred();
            // The crate sits three tiles to the right, and walking over it adds one drill and
            // leaves a floating item sprite.
            Crate crate = new Crate(new Vector2(336 + 3 * 32, 416), (int)Item.Items.Drill);
            h.Run(() => logic.FreeItems.Add(crate));
            int drills = miner.EquipmentCounts[(int)Item.Items.Drill];
            h.Stick(0, 1, 0);
            h.Frames(30);
            h.Stick(0, 0, 0);
            Assert.Equal(drills + 1, miner.EquipmentCounts[(int)Item.Items.Drill]);
            Assert.DoesNotContain(crate, logic.FreeItems);
            Assert.Contains(logic.TempBodies, body => body is FloatingItemSprite);
        }

        [Fact]
        public void DeathDropsTheGoldAndRespawnsAtTheBase()
        {
            h.StartGame(GameOptions.GameModes.Treasure);
            GameLogic logic = h.Logic;
            Miner miner = h.Centred();
            h.Run(() =>
            {
                // Moved away from the base on the game thread, with its bounding box refreshed,
                // and given gold worth 12345.
                miner.Position = new Vector2(450, 416);
                miner.UpdateBoundingBox();
                miner.Treasures.Add(new Treasure(12345, Vector2.Zero));
            });
            // Back makes the miner die. The miner respawns alive at full health at (320, 416), and
            // the gold drops near x 450, where it died.
            h.Press(0, GameHarness.Pad.Back);
            Assert.Equal(1, miner.Deaths);
            Assert.True(miner.Alive);
            Assert.Equal(miner.MaxHealth, miner.Health);
            Assert.Equal(new Vector2(320, 416), miner.Position);
            Treasure dropped = Assert.Single(logic.Treasures, treasure => treasure.Value == 12345);
            Assert.InRange(dropped.Position.X, 440, 460);
        }

        [Fact]
        public void TheTimerEndsTreasureHuntAndStartLeadsToTheBuyScreenInTheTrial()
        {
            h.StartGame(GameOptions.GameModes.Treasure, players: 2);
            h.Logic.BaseCamp.TeamPoints[1] = 50;
            // Starting at gameTicks 17990, the game is still running after 5 frames and over after
            // 15, so the time limit falls between those frames.
            h.SetField("gameTicks", 17990);
            h.Frames(5);
            Assert.False(h.Game.GameOver);
            h.Frames(10);
            Assert.True(h.Game.GameOver);
            h.Frames(1);
            // The second player wins with 50 points to 0, and Start in the trial leads to the buy
            // screen.
            Assert.Equal("Player 2 Wins!", h.Field<string>("victoryText"));
            h.Press(0, GameHarness.Pad.Start);
            Assert.Equal(Game1.GameState.BuyScreen, h.Game.gameState);
        }

        [Fact]
        public void SandboxHasNoTimer()
        {
            h.StartGame(GameOptions.GameModes.Sandbox, trial: false);
            // Even with gameTicks beyond the treasure hunt's limit, a sandbox game does not end.
            h.SetField("gameTicks", 18100);
            h.Frames(5);
            Assert.False(h.Game.GameOver);
            Assert.NotEmpty(h.Logic.Treasures);
        }
    }
}
