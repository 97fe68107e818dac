/*
 * Exercises combat through the shared game harness: each test starts a Cramped game from the title
 * screen, places miners and monsters by pixel position, drives them with virtual gamepad buttons,
 * sticks and triggers, steps whole frames and asserts on health, kills, deaths, traps and terrain
 * tiles. Five of the tests start from Duel's two-player stand-off. Positions are set with h.Place,
 * which zeroes velocity and refreshes the bounding box. Anything that adds bodies or edits the
 * terrain goes through h.Run, so it happens on the game thread between frames.
 */
using Microsoft.Xna.Framework;
using Xunit;

namespace Diggers.Tests
{
    /// <summary>
    /// Every class in the "Game" collection shares the one GameHarness fixture, and xUnit runs the
    /// tests of a collection one at a time, so they never drive the single game at once.
    /// </summary>
    [Collection("Game")]
    public class CombatTests
    {
        private readonly GameHarness h;

        public CombatTests(GameHarness harness)
        {
            h = harness;
            // xUnit builds a new instance for each test, so this Reset runs before every test and
            // returns to the title screen with all controllers released.
            h.Reset();
        }

        /// <summary>Two Warriors of different teams, the first facing the second one tile to its right.</summary>
        private GameLogic Duel()
        {
            // StartGame's default calm option removes every monster and turns the surface row into
            // rock, so only the two miners are in play.
            h.StartGame(GameOptions.GameModes.Treasure, players: 2);
            GameLogic logic = h.Logic;
            h.Place(logic.Players[0], 336);
            h.Place(logic.Players[1], 372);
            // Place only moves the bodies; one frame lets the game run with them there before the
            // caller starts pressing buttons.
            h.Frames(1);
            return logic;
        }

        [Fact]
        public void MonstersHurtByTouchButABatSparesItsOwnTeam()
        {
            h.StartGame(GameOptions.GameModes.Treasure);
            GameLogic logic = h.Logic;
            Miner miner = h.Centred();
            CaveBat bat = new CaveBat(miner.Position, miner.TeamId, 0);
            h.Run(() => logic.AddBody(bat));
            h.Frames(10);
            // Ten frames of overlap with a bat of the miner's own team leave health at 6, the full
            // health the other tests also start from.
            Assert.Equal(6, miner.Health);
            // An OwnedBy of -1 matches no team, so the same bat now hurts: one point within three
            // frames, with the miner flashing.
            h.Run(() => bat.OwnedBy = -1);
            h.Frames(3);
            Assert.Equal(5, miner.Health);
            Assert.True(miner.Flash);
            // Three more frames of contact cost nothing further, so touch damage does not take a
            // point on every frame.
            h.Frames(3);
            Assert.Equal(5, miner.Health);
        }

        [Fact]
        public void TheSwordKillsAMonsterThatLeavesAGem()
        {
            h.StartGame(GameOptions.GameModes.Treasure);
            GameLogic logic = h.Logic;
            Miner miner = h.Centred();
            // The crab stands at x 372 on the miner's row, within reach of a sword swung from x
            // 336.
            CaveCrab crab = new CaveCrab(new Vector2(372, 416), 0);
            // Zeroing its walking speed keeps the crab in reach, and the change is made on the
            // game thread together with AddBody.
            h.Run(() => { crab.Velocity.X = 0; logic.AddBody(crab); });
            miner.GodMode = true;
            // One frame of B is a single swing; Hold then releases for a frame, and three more
            // frames let the kill and the drop happen.
            h.Hold(0, GameHarness.Pad.B, 1);
            h.Frames(3);
            Assert.DoesNotContain(crab, logic.Monsters);
            Assert.Equal(1, miner.Kills[4]);
            Assert.Contains(logic.Treasures, gem => gem.Value == crab.GoldValue);
        }

        [Fact]
        public void SwordsHurtOtherTeamsAndCountKills()
        {
            GameLogic logic = Duel();
            Miner one = logic.Players[0], two = logic.Players[1];
            // Hold runs two frames, and that is already enough for the swing to take one point off
            // the second miner.
            h.Hold(0, GameHarness.Pad.B, 1);
            Assert.Equal(5, two.Health);
            h.Frames(60);

            // With only 2 health left and double damage running, a single swing kills: the kill is
            // tallied in Kills[1], the victim's Deaths rises, and the base's team points stay at
            // 0.
            two.SetHealth(2);
            one.DoubleDamageCountdown = 20;
            h.Hold(0, GameHarness.Pad.B, 1);
            Assert.Equal(1, one.Kills[1]);
            Assert.Equal(1, two.Deaths);
            Assert.Equal(0, logic.BaseCamp.TeamPoints[0]);
            h.Frames(60);

            // The respawned miner is moved back into reach; once it shares the attacker's team id,
            // a swing must leave its restored 6 health untouched.
            h.Place(two, 372);
            two.TeamId = one.TeamId;
            h.Frames(1);
            h.Hold(0, GameHarness.Pad.B, 1);
            Assert.Equal(6, two.Health);
        }

        [Fact]
        public void TheWarriorParriesWithATrigger()
        {
            GameLogic logic = Duel();
            Miner one = logic.Players[0], two = logic.Players[1];
            // Trigger moves both triggers; one frame held on pad 1 starts the second miner's
            // parry.
            h.Trigger(1, true);
            h.Frames(1);
            h.Trigger(1, false);
            Assert.True(two.AbilityActive);
            h.Hold(0, GameHarness.Pad.B, 1);
            // The parry absorbs the swing, so health stays at 6, and after Miner.ParryTime frames
            // the ability has ended.
            Assert.Equal(6, two.Health);
            h.Frames(Miner.ParryTime);
            Assert.False(two.AbilityActive);
        }

        [Fact]
        public void ClassAbilitiesOnTheTriggers()
        {
            h.StartGame(GameOptions.GameModes.Treasure);
            GameLogic logic = h.Logic;
            Miner miner = h.Centred();

            // The Thief's ability stays on after the trigger is released and ends once the miner
            // moves; moving leaves a double-damage countdown between 1 and 20.
            miner.Power = Miner.PowerUp.Thief;
            h.Trigger(0, true);
            h.Frames(2);
            h.Trigger(0, false);
            Assert.True(miner.AbilityActive);
            h.Stick(0, 1, 0);
            h.Frames(2);
            h.Stick(0, 0, 0);
            Assert.False(miner.AbilityActive);
            Assert.InRange(miner.DoubleDamageCountdown, 1, 20);

            // The Stone Priest's ability lasts only while the trigger is held: one frame after
            // release it is off.
            miner.Power = Miner.PowerUp.StonePriest;
            h.Trigger(0, true);
            h.Frames(1);
            Assert.True(miner.AbilityActive);
            h.Trigger(0, false);
            h.Frames(1);
            Assert.False(miner.AbilityActive);

            miner.Power = Miner.PowerUp.CrabKing;
            miner.GodMode = true;
            h.Trigger(0, true);
            h.Frames(1);
            h.Trigger(0, false);
            // Assert.Single works here because calm StartGame cleared every monster, so the crab
            // summoned by the Crab King is the only one; it carries no gold, and the summon starts
            // a cooldown.
            CaveCrab crab = Assert.IsType<CaveCrab>(Assert.Single(logic.Monsters));
            Assert.Equal(0, crab.GoldValue);
            Assert.True(miner.CooldownTimer > 0);
        }

        [Fact]
        public void TrapsArmAfterTheirDeploymentTimeAndSpareTheirTeam()
        {
            GameLogic logic = Duel();
            Miner one = logic.Players[0], two = logic.Players[1];
            one.SelectedItem = (int)Item.Items.SpikeTrap;
            h.Press(0, GameHarness.Pad.Y);
            // Y places the selected trap on the miner's tile, and it starts out undeployed.
            SpikeTrap spikes = Assert.IsType<SpikeTrap>(Assert.Single(logic.Traps));
            Assert.False(spikes.Deployed);
            // The enemy stands on the trap while it is still arming, and ten frames do it no harm.
            h.Place(two, 336);
            h.Frames(10);
            Assert.Equal(6, two.Health);
            // About fifty frames after placement the spikes are deployed and the tile shows as
            // EmptyTrap. They hurt the enemy but spare their owner, who stands on the same tile.
            h.Frames(40);
            Assert.True(spikes.Deployed);
            Assert.Equal(Game1.SoilType.EmptyTrap, h.TileAt(one, 0, 0));
            Assert.Equal(5, two.Health);
            Assert.Equal(6, one.Health);

            h.Place(two, 400);
            one.SelectedItem = (int)Item.Items.AleTrap;
            one.EquipmentCounts[(int)Item.Items.AleTrap] = 1;
            // The ale trap is placed at x 304, and its owner then walks off to x 240 so that only
            // the enemy steps on it once it is armed.
            h.Place(one, 304);
            h.Frames(1);
            h.Press(0, GameHarness.Pad.Y);
            h.Place(one, 240);
            h.Frames(50);
            h.Place(two, 320);
            h.Frames(2);
            // Sprung ale leaves the enemy with a cooldown above AttackCooldown, and five frames of
            // stick input do not move it from x 320.
            Assert.True(two.CooldownTimer > Miner.AttackCooldown);
            h.Stick(1, 1, 0);
            h.Frames(5);
            h.Stick(1, 0, 0);
            Assert.Equal(320, two.Position.X);
            AleTrap ale = Assert.Single(logic.Traps, trap => trap is AleTrap) as AleTrap;
            Assert.False(ale.Deployed);
            // After springing, the ale trap is undeployed again with a countdown above 250, so it
            // arms again later.
            Assert.True(ale.DeploymentCountdown > 250);
        }

        [Fact]
        public void TheArrowTrapShootsAlongItsRowAndTheBatTrapLetsOutBats()
        {
            GameLogic logic = Duel();
            Miner one = logic.Players[0], two = logic.Players[1];
            // The enemy waits at x 100 while the arrow trap arms, so it is not yet in the trap's
            // row.
            h.Place(two, 100);
            one.SelectedItem = (int)Item.Items.ArrowTrap;
            h.Press(0, GameHarness.Pad.Y);
            h.Place(one, 200);
            h.Frames(95);
            ArrowTrap trap = Assert.IsType<ArrowTrap>(Assert.Single(logic.Traps));
            Assert.True(trap.Deployed);
            // Terrain[12][10] is the tile where the trap was placed, now disguised as HiddenTrap.
            Assert.Equal(Game1.SoilType.HiddenTrap, (Game1.SoilType)logic.Terrain[12][10]);
            // At x 440 the enemy is in the trap's row; one arrow is in flight within two frames,
            // and twenty frames later it has taken a point.
            h.Place(two, 440);
            h.Frames(2);
            Assert.Single(logic.TempBodies, body => body is Arrow);
            h.Frames(20);
            Assert.Equal(5, two.Health);

            h.Place(two, 500);
            h.Place(one, 272);
            one.SelectedItem = (int)Item.Items.BatTrap;
            one.EquipmentCounts[(int)Item.Items.BatTrap] = 1;
            h.Press(0, GameHarness.Pad.Y);
            h.Place(one, 150);
            h.Frames(50);
            h.Place(two, 290);
            h.Frames(2);
            // Releasing the bat trap by stepping near it makes three bats owned by the placer's
            // team; the trap is then removed and its tile, Terrain[12][8], becomes Empty.
            Assert.Equal(3, logic.Monsters.FindAll(monster => monster is CaveBat && ((CaveBat)monster).OwnedBy == one.TeamId).Count);
            Assert.DoesNotContain(logic.Traps, t => t is BatTrap);
            Assert.Equal(Game1.SoilType.Empty, (Game1.SoilType)logic.Terrain[12][8]);
        }

        [Fact]
        public void ThePitTrapOpensUnderAnEnemy()
        {
            GameLogic logic = Duel();
            Miner one = logic.Players[0], two = logic.Players[1];
            // Builds a shaft in column 15: dirt in rows 13 to 15 on rock in row 16, with the tiles
            // beside and above it cleared.
            h.Run(() =>
            {
                for (int row = 13; row < 16; row++)
                    logic.Terrain[row][15] = (int)Game1.SoilType.Dirt;
                logic.Terrain[16][15] = (int)Game1.SoilType.Rock;
                logic.Terrain[13][14] = logic.Terrain[12][15] = logic.Terrain[12][14] = (int)Game1.SoilType.Empty;
            });
            h.Place(two, 200);
            h.Place(one, 496);
            one.SelectedItem = (int)Item.Items.PitTrap;
            one.EquipmentCounts[(int)Item.Items.PitTrap] = 1;
            h.Frames(1);
            h.Press(0, GameHarness.Pad.Y);
            h.Place(one, 420);
            h.Frames(50);
            PitTrap pit = Assert.IsType<PitTrap>(Assert.Single(logic.Traps));
            // The pit disguises the three dirt tiles of the shaft, showing EmptyTrap in their
            // place.
            Assert.Equal(3, pit.NumberDisguisedTiles);
            Assert.Equal(Game1.SoilType.EmptyTrap, (Game1.SoilType)logic.Terrain[14][15]);
            h.Place(two, 496);
            h.Frames(30);
            // After the enemy walks onto the pit, it loses two points within thirty frames, and
            // the trap is gone with its tiles back to Empty.
            Assert.Equal(4, two.Health);
            Assert.Empty(logic.Traps);
            Assert.Equal(Game1.SoilType.Empty, (Game1.SoilType)logic.Terrain[14][15]);
        }

        [Fact]
        public void TheMetalWallIsSolidAndTheDrillBoresDown()
        {
            h.StartGame(GameOptions.GameModes.Treasure);
            GameLogic logic = h.Logic;
            Miner miner = h.Centred();
            miner.EquipmentCounts[(int)Item.Items.MetalWall] = 1;
            // The d-pad's Right uses the metal wall, and the miner steps back to x 290 while it
            // sets.
            h.Press(0, GameHarness.Pad.Right);
            h.Place(miner, 290);
            h.Frames(50);
            // After fifty frames the wall's tile holds Trap soil, the same value that calm
            // StartGame leaves unchanged on the base platform.
            Assert.Equal(Game1.SoilType.Trap, (Game1.SoilType)logic.Terrain[12][10]);
            h.Stick(0, 1, 0);
            h.Frames(20);
            h.Stick(0, 0, 0);
            // Twenty frames of walking right stop at x 310, so the wall is solid.
            Assert.Equal(310, miner.Position.X);

            h.Run(() =>
            {
                for (int row = 13; row < 16; row++)
                    logic.Terrain[row][15] = (int)Game1.SoilType.Dirt;
                logic.Terrain[16][15] = (int)Game1.SoilType.Rock;
                logic.Terrain[12][15] = (int)Game1.SoilType.Empty;
            });
            // The shaft is the same as in the pit test: three dirt tiles over rock, under a
            // cleared top tile.
            h.Place(miner, 496);
            h.Frames(1);
            h.Press(0, GameHarness.Pad.Up);
            Drill drill = Assert.IsType<Drill>(Assert.Single(logic.UsedItems, item => item is Drill));
            h.Frames(300);
            // Three hundred frames bore through the dirt down to row 15, but the rock in row 16
            // survives, and the drill is marked as used.
            Assert.Equal(Game1.SoilType.Empty, (Game1.SoilType)logic.Terrain[15][15]);
            Assert.Equal(Game1.SoilType.Rock, (Game1.SoilType)logic.Terrain[16][15]);
            Assert.True(drill.Used);
        }
    }
}
