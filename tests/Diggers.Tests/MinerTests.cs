/*
 * Drives a Miner through the shared GameHarness with simulated pad presses and frame steps,
 * checking class choice at the loadout screen, movement, digging, the sword, item use and the
 * health rules. xUnit builds a new instance of the class for every test, so the constructor's
 * Reset runs before each one. The Game collection keeps these tests from running in parallel with
 * the other classes that use the same harness.
 */
using Microsoft.Xna.Framework;
using Xunit;

namespace Diggers.Tests
{
    [Collection("Game")]
    public class MinerTests
    {
        private readonly GameHarness h;

        public MinerTests(GameHarness harness)
        {
            h = harness;
            h.Reset();
        }

        private Miner Player(int index = 0)
        {
            return h.Logic.Players[index];
        }

        [Fact]
        public void TheTrialOffersOnlyTheWarrior()
        {
            h.Join(1);
            h.NewGame();
            Miner miner = Player();
            // In trial mode A, X and B choose nothing and the power stays Unassigned. Only Y
            // chooses a class, the Warrior, which starts with 6 health, 4 ropes and no cutters and
            // moves straight into the game.
            h.Press(0, GameHarness.Pad.A);
            h.Press(0, GameHarness.Pad.X);
            h.Press(0, GameHarness.Pad.B);
            Assert.Equal(Miner.PowerUp.Unassigned, miner.Power);
            h.Press(0, GameHarness.Pad.Y);
            Assert.Equal(Miner.PowerUp.Warrior, miner.Power);
            Assert.Equal(6, miner.Health);
            Assert.Equal(4, miner.EquipmentCounts[(int)Item.Items.Rope]);
            Assert.Equal(0, miner.EquipmentCounts[(int)Item.Items.Cutter]);
            Assert.Equal(Game1.GameState.Game, h.Game.gameState);
        }

        [Fact]
        public void TheFullVersionOffersEveryClass()
        {
            // Turning off the simulated trial makes the other classes selectable. Each pad then
            // picks a different class with its own face button, and all three joined players stay
            // in the list.
            Microsoft.Xna.Framework.GamerServices.Guide.SimulateTrialMode = false;
            h.Join(3);
            h.NewGame();
            h.Press(0, GameHarness.Pad.A);
            h.Press(1, GameHarness.Pad.X);
            h.Press(2, GameHarness.Pad.B);
            Assert.Equal(Miner.PowerUp.Thief, Player(0).Power);
            Assert.Equal(Miner.PowerUp.Athlete, Player(1).Power);
            Assert.Equal(6, Player(1).MaxJump);
            Assert.Equal(Miner.PowerUp.StonePriest, Player(2).Power);
            Assert.Equal(4, Player(2).EquipmentCounts[(int)Item.Items.Cutter]);
            Assert.Equal(3, h.Logic.Players.Count);
        }

        [Fact]
        public void CheatCodesAtTheClassScreen()
        {
            h.Join(1);
            h.NewGame();
            // The cheat entries are read while the trigger is held. Up, down, up, up, down grants
            // god mode, and four lefts then a right switch the class to CrabKing.
            h.Trigger(0, true);
            foreach (GameHarness.Pad arrow in new[] { GameHarness.Pad.Up, GameHarness.Pad.Down, GameHarness.Pad.Up, GameHarness.Pad.Up, GameHarness.Pad.Down })
                h.Press(0, arrow);
            Assert.True(Player().GodMode);
            foreach (GameHarness.Pad arrow in new[] { GameHarness.Pad.Left, GameHarness.Pad.Left, GameHarness.Pad.Left, GameHarness.Pad.Left, GameHarness.Pad.Right })
                h.Press(0, arrow);
            Assert.Equal(Miner.PowerUp.CrabKing, Player().Power);
        }

        [Fact]
        public void StickRunsAndAJumps()
        {
            h.StartGame(GameOptions.GameModes.Treasure);
            Miner miner = h.Centred();
            // Full right stick for ten frames, then released. The position is compared to one
            // decimal place.
            h.Stick(0, 1, 0);
            h.Frames(10);
            h.Stick(0, 0, 0);
            Assert.Equal(366, miner.Position.X, 1);
            Assert.False(miner.FacingLeft);
            h.Set(0, GameHarness.Pad.A, true);
            h.Frames(5);
            h.Set(0, GameHarness.Pad.A, false);
            // Y grows downward, so a value under 400 shows that the jump lifted the miner. After
            // 70 more frames it has landed again at 416.
            Assert.True(miner.Position.Y < 400);
            h.Frames(70);
            Assert.Equal(416, miner.Position.Y);
            Assert.True(miner.OnGround);
        }

        [Fact]
        public void ThePickaxeDigsDirtButNotRockUnlessRockBreaker()
        {
            h.StartGame(GameOptions.GameModes.Treasure);
            Miner miner = h.Centred();
            h.Tile(miner, 0, 1, Game1.SoilType.Dirt);
            h.Tile(miner, 0, -1, Game1.SoilType.Rock);
            h.Tile(miner, -1, 0, Game1.SoilType.Dirt);
            // A one-frame X press starts the pickaxe swing. Forty frames let it finish, clear the
            // dirt tile at offset (0, 1), spawn a DirtClod and return to Empty.
            h.Hold(0, GameHarness.Pad.X, 1);
            Assert.Equal(Miner.SwingStates.PickAx, miner.SwingState);
            h.Frames(40);
            Assert.Equal(Game1.SoilType.Empty, h.TileAt(miner, 0, 1));
            Assert.Contains(h.Logic.TempBodies, body => body is DirtClod);
            Assert.Equal(Miner.SwingStates.Empty, miner.SwingState);

            // This swing, aimed with the stick, leaves the rock tile standing. Once BreakRocks is
            // set, the next swing clears that same rock.
            h.Hold(0, GameHarness.Pad.X, 1, -1, 0);
            h.Frames(40);
            Assert.Equal(Game1.SoilType.Rock, h.TileAt(miner, 0, -1));
            miner.BreakRocks = true;
            h.Hold(0, GameHarness.Pad.X, 1);
            h.Frames(40);
            Assert.Equal(Game1.SoilType.Empty, h.TileAt(miner, 0, -1));

            // Holding the stick while pressing X sets the swing direction, here Up, and that swing
            // clears the remaining dirt tile.
            h.Hold(0, GameHarness.Pad.X, 1, 0, 1);
            Assert.Equal(Miner.SwingDirections.Up, miner.SwingDirection);
            h.Frames(40);
            Assert.Equal(Game1.SoilType.Empty, h.TileAt(miner, -1, 0));
        }

        [Fact]
        public void BSwingsTheSwordAndShouldersCycleTheItems()
        {
            h.StartGame(GameOptions.GameModes.Treasure);
            Miner miner = Player();
            h.Hold(0, GameHarness.Pad.B, 1);
            Assert.Equal(Miner.SwingStates.Sword, miner.SwingState);
            Assert.True(miner.CooldownTimer > 0);
            h.Frames(40);
            Assert.Equal(-1, miner.CooldownTimer);

            // The item index wraps around: RB from 0 gives 1, then LB twice goes to 0 and round to
            // Item.ItemTypes - 1.
            h.Press(0, GameHarness.Pad.RB);
            Assert.Equal(1, miner.SelectedItem);
            h.Press(0, GameHarness.Pad.LB);
            h.Press(0, GameHarness.Pad.LB);
            Assert.Equal(Item.ItemTypes - 1, miner.SelectedItem);
        }

        [Fact]
        public void YUsesTheSelectedItemAsTheSameItemItShows()
        {
            h.StartGame(GameOptions.GameModes.Treasure);
            Miner miner = h.Centred();
            // Y uses whatever SelectedItem names. With the spike trap selected, one trap is laid
            // and that item's count becomes 1.
            miner.SelectedItem = (int)Item.Items.SpikeTrap;
            h.Press(0, GameHarness.Pad.Y);
            Assert.Equal(1, miner.EquipmentCounts[(int)Item.Items.SpikeTrap]);
            Assert.IsType<SpikeTrap>(Assert.Single(h.Logic.Traps));

            miner.SelectedItem = (int)Item.Items.HealthPack;
            miner.EquipmentCounts[(int)Item.Items.HealthPack] = 1;
            // From 3 health the pack raises health to 5 and is used up. A second Y, with no packs
            // left, changes nothing.
            miner.SetHealth(3);
            h.Press(0, GameHarness.Pad.Y);
            Assert.Equal(5, miner.Health);
            Assert.Equal(0, miner.EquipmentCounts[(int)Item.Items.HealthPack]);
            h.Press(0, GameHarness.Pad.Y);
            Assert.Equal(5, miner.Health);
        }

        [Fact]
        public void HealthFlashesAfterAHitAndGodModeTakesNone()
        {
            h.StartGame(GameOptions.GameModes.Treasure);
            Miner miner = Player();
            // The miner starts at 6, so one point of damage leaves 5. While Flash is set the
            // decrement is ignored, but SetHealth still applies. GodMode blocks the decrement in
            // the same way.
            miner.Health -= 1;
            Assert.Equal(5, miner.Health);
            miner.Flash = true;
            miner.Health -= 1;
            Assert.Equal(5, miner.Health);
            miner.SetHealth(2);
            Assert.Equal(2, miner.Health);
            miner.Flash = false;
            miner.GodMode = true;
            miner.Health -= 1;
            Assert.Equal(2, miner.Health);
        }
    }
}
