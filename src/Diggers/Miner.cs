/*
 * A player's miner: its identity, team, score, health, timers, power flags and item stock, along
 * with the input handling that turns stick and button presses into velocity, swings and item use.
 * GameLogic moves it with UpdateBody and reads and changes these fields. Damage goes through a
 * Health setter that ignores decreases while the miner flashes or is in god mode; SetHealth writes
 * past it. CooldownTimer is shared by swings and the ale trap: -1 means idle, any other value
 * blocks a new swing, and above AttackCooldown the miner is drinking and can't act.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace Diggers
{
    /// <summary>
    /// A player's dwarf.
    /// </summary>
    class Miner : Body
    {
        public enum PowerUp { Unassigned, Warrior, StonePriest, Thief, Athlete, CrabKing, RaisedByWolves }
        public enum SwingStates { Empty, PickAx, Sword }
        public enum SwingDirections { Up, Down, Side }

        /// <summary>
        /// Each value is the Item.Items value it stands for, so that it indexes EquipmentCounts. Game1 also
        /// passes MetalWall, Crate, Rope and AleTrap to PressButtonAndUseItem for the A, X, B and Y buttons.
        /// </summary>
        public enum ItemName
        {
            Rope = (int)Item.Items.Rope,
            AleTrap = (int)Item.Items.AleTrap,
            MetalWall = (int)Item.Items.ArrowTrap,
            ArrowTrap = (int)Item.Items.MetalWall,
            Crate = (int)Item.Items.PitTrap,
            ItemBox = (int)Item.Items.SpikeTrap,
            Bomb = (int)Item.Items.Drill,
            BatTrap = (int)Item.Items.BatTrap,
            SpikeTrap = (int)Item.Items.HealthPack,
            Drill = (int)Item.Items.Cutter
        }

        /// <summary>
        /// Ticks of CooldownTimer per pickaxe swing; GameLogic.Dig breaks the tile when the timer
        /// reads half of this.
        /// </summary>
        public const int MiningCooldown = 40;
        public const int AttackCooldown = 40;
        public const int ParryTime = 20;
        /// <summary>
        /// Pixels per update at full stick tilt; ClimbSpeed is the same for ladders.
        /// </summary>
        private const float RunSpeed = 3f;
        private const float ClimbSpeed = 2f;

        /// <summary>
        /// Both arrays are indexed by team id 0 to 3.
        /// </summary>
        private static readonly string[] colorStrings = { "Red", "Blue", "Green", "Yellow" };
        private static readonly Color[] teamColors = { Color.Red, Color.Blue, Color.Green, Color.Yellow };

        public int PlayerId;
        public int GamePadIndex;
        public int TeamId;
        public Color FaceColor;

        public bool Alive;
        /// <summary>
        /// Entries 0 to 3 count kills of each player id; entry 4 counts monster kills.
        /// </summary>
        public int[] Kills;
        public int Deaths;
        public float Zoom;
        public bool FacingLeft;
        public bool OnLadder;
        public bool NearLadder;
        /// <summary>
        /// Starting upward speed of a jump. With GravityValue 0.15 taken off before each move, the
        /// rise is 4.85 + 4.70 + ... + 0.05, about 81 pixels over 33 updates.
        /// </summary>
        public int MaxJump;

        public PowerUp Power;
        public bool AbilityActive;
        public int CooldownTimer;
        public int DoubleDamageCountdown;
        public bool GodMode;
        public bool Flight;
        public bool BreakRocks;

        public SwingStates SwingState;
        public SwingDirections SwingDirection;

        /// <summary>
        /// Stock per item type, indexed by Item.Items values and so also by ItemName.
        /// </summary>
        public int[] EquipmentCounts;
        public int SelectedItem;
        public int ItemSelectionTimer;

        public Miner(int playerId, int teamId, Vector2 position)
        {
            PlayerId = playerId;
            GamePadIndex = playerId;
            TeamId = teamId;
            // teamId must be 0 to 3 to index the colour table.
            ObjColor = teamColors[teamId];
            FaceColor = Color.Bisque;
            Position = position;
            SpriteWidth = 20;
            SpriteHeight = 30;
            ZDepth = 0.5f;
            UpdateBoundingBox();
            Alive = true;
            Health = MaxHealth = 4;
            Kills = new int[5];
            Zoom = 1;
            MaxJump = 5;
            CooldownTimer = -1;
            EquipmentCounts = new int[Item.ItemTypes];
            Treasures = new List<Treasure>();
        }

        public override int Health
        {
            get { return health; }
            set
            {
                // Increases always apply. A decrease is dropped in god mode or while flashing;
                // otherwise it plays the hurt sound, or the death sound once health reaches 0 or
                // less.
                if (value < health)
                {
                    if (GodMode || Flash)
                    {
                        return;
                    }
                    Game1.PlaySound(value > 0 ? (int)Game1.SfxName.PlayerHurt : (int)Game1.SfxName.PlayerDeath, 0.4f);
                }
                health = value;
            }
        }

        /// <summary>
        /// Sets the health even while flashing or in god mode; 0 kills the miner.
        /// </summary>
        public void SetHealth(int value)
        {
            health = value;
        }

        /// <summary>
        /// Held by an ale trap: a cooldown longer than any swing.
        /// </summary>
        public bool Drinking
        {
            get { return CooldownTimer > AttackCooldown; }
        }

        public static string GetPlayerColorString(int team)
        {
            return colorStrings[team];
        }

        public string GetPlayerColorString()
        {
            return GetPlayerColorString(TeamId);
        }

        public int GetTreasureValue()
        {
            int value = 0;
            foreach (Treasure treasure in Treasures)
            {
                value += treasure.Value;
            }
            return value;
        }

        public void IncrementItemSelection()
        {
            SelectedItem = (SelectedItem + 1) % Item.ItemTypes;
            Game1.PlaySound((int)Game1.SfxName.ItemCycle, .3f);
        }

        public void DecrementItemSelection()
        {
            // Adding ItemTypes - 1 instead of subtracting 1 keeps the value non-negative, so 0
            // wraps to ItemTypes - 1.
            SelectedItem = (SelectedItem + Item.ItemTypes - 1) % Item.ItemTypes;
            Game1.PlaySound((int)Game1.SfxName.ItemCycle, .3f);
        }

        /// <summary>
        /// Runs left and right, and climbs a rope ladder the miner touches.
        /// </summary>
        public void TiltThumbStick(Vector2 stick)
        {
            if (Drinking)
            {
                Velocity.X = 0;
                return;
            }
            // A dead zone of 0.2 on the X axis. Facing changes only while moving, so the miner
            // keeps its last direction.
            Velocity.X = Math.Abs(stick.X) > .2f ? stick.X * RunSpeed : 0;
            if (Velocity.X != 0)
            {
                FacingLeft = Velocity.X < 0;
            }
            // Grabbing a ladder takes a firmer push (over 0.5 up or down) than climbing it. Stick
            // Y is positive upward, matching Velocity.Y.
            if (NearLadder && Math.Abs(stick.Y) > .5f)
            {
                OnLadder = true;
                GravityFree = true;
            }
            if (OnLadder)
            {
                Velocity.Y = Math.Abs(stick.Y) > .2f ? stick.Y * ClimbSpeed : 0;
            }
        }

        /// <summary>
        /// A jumps, X swings the pickaxe, B swings the sword; for Y it answers whether the selected item can be used.
        /// </summary>
        public bool PressButtonAndUseItem(Vector2 stick, int button, int gameTicks)
        {
            if (Drinking)
            {
                return false;
            }
            // The A button: a jump from the ground, from a ladder, or from anywhere with Flight;
            // only a jump from the ground plays the sound.
            if (button == (int)ItemName.MetalWall)
            {
                if (!OnGround && !OnLadder && !Flight)
                {
                    return false;
                }
                if (OnGround)
                {
                    Game1.PlaySound((int)Game1.SfxName.Jump, .3f);
                }
                Velocity.Y = MaxJump;
                OnGround = false;
                OnLadder = false;
                GravityFree = false;
                return true;
            }
            // X swings the pickaxe and B the sword. A swing starts only when CooldownTimer is -1,
            // and a stick push beyond 0.5 aims it up or down.
            if (button == (int)ItemName.Crate || button == (int)ItemName.Rope)
            {
                if (CooldownTimer != -1)
                {
                    return false;
                }
                bool pickAx = button == (int)ItemName.Crate;
                SwingState = pickAx ? SwingStates.PickAx : SwingStates.Sword;
                SwingDirection = stick.Y > .5f ? SwingDirections.Up : stick.Y < -.5f ? SwingDirections.Down : SwingDirections.Side;
                CooldownTimer = pickAx ? MiningCooldown : AttackCooldown;
                Game1.PlaySound(pickAx ? (int)Game1.SfxName.SwingPick : (int)Game1.SfxName.SwingSword, .3f);
                return true;
            }
            // Any other button only asks whether the selected item is in stock; the item is spent
            // in UseItem.
            if (EquipmentCounts[SelectedItem] > 0)
            {
                return true;
            }
            // When out of stock, the sound plays only on ticks divisible by 30, so a held button
            // sounds at most once every 30 ticks.
            if (gameTicks % 30 == 0)
            {
                Game1.PlaySound((int)Game1.SfxName.NoItem, .25f);
            }
            return false;
        }

        /// <summary>
        /// Spends one of the item and hands the body it makes (none for the health pack and the cutter) to addBody.
        /// </summary>
        public bool UseItem(Action<Body> addBody, int item)
        {
            // Works on the item passed in, not SelectedItem; when none are left nothing is spent
            // and it returns false.
            if (EquipmentCounts[item] <= 0)
            {
                return false;
            }
            EquipmentCounts[item]--;
            // The body starts at the miner's position and gets its team, player id and facing.
            Body body = ItemFactory.CreateItem(item, Position, TeamId, PlayerId, FacingLeft);
            if (body != null)
            {
                addBody(body);
            }
            // A null body counts as not a trap and gets the item sound.
            Game1.PlaySound(body is Trap ? (int)Game1.SfxName.TrapUsed : (int)Game1.SfxName.ItemUsed, .3f);
            return true;
        }

        public override Body Copy(int expansion)
        {
            return null;
        }
    }
}
