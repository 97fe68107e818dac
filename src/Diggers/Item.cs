/*
 * Represents pickup items as an enum of item kinds plus static helpers. The helpers roll a random
 * kind into a Crate, filter kinds for trial mode, and map a kind to its sprite index and width.
 * Item kinds travel as plain ints, so each helper compares against the enum cast to int and
 * returns -1 for values outside its cases.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Diggers
{
    internal class Item : Body
    {
        public bool Used;

        /// <summary>
        /// Used as the exclusive upper bound for random.Next, giving values 0 to 9 across the ten
        /// Items values.
        /// </summary>
        public static int ItemTypes = 10;

        public enum Items
        {
            Rope,
            AleTrap,
            ArrowTrap,
            MetalWall,
            PitTrap,
            SpikeTrap,
            Drill,
            BatTrap,
            HealthPack,
            Cutter
        };

        public static Crate CreateRandomItem(Pair<int, int> tile, Random random, bool isTrialMode)
        {
            int itemNum = random.Next(ItemTypes);
            // In trial mode the roll repeats until InTrial accepts it; this ends because five of
            // the ten kinds pass.
            while (isTrialMode && !InTrial(itemNum))
            {
                itemNum = random.Next(ItemTypes);
            }
            // The crate sits at the tile's horizontal center and on its bottom edge, matching the
            // bottom-center Position convention of Body.
            Crate crate = new Crate(new Vector2(tile.X * Game1.TileSize + ((float)Game1.TileSize / 2),
                tile.Y * Game1.TileSize + Game1.TileSize), itemNum);
            return crate;
        }

        /// <summary>
        /// Whether the trial has the item.
        /// </summary>
        internal static bool InTrial(int item)
        {
            // This leaves Rope, ArrowTrap, SpikeTrap, Drill and HealthPack as the trial's kinds.
            return item != (int)Item.Items.AleTrap && item != (int)Item.Items.MetalWall && item != (int)Item.Items.BatTrap
                && item != (int)Item.Items.PitTrap && item != (int)Item.Items.Cutter;
        }

        public override Body Copy(int expansion)
        {
            Item newItem = new Item();
            newItem.Velocity = this.Velocity;
            newItem.Position = this.Position;
            // The copy is shifted left by expansion and widened by expansion, while its height
            // grows by twice expansion; BoundingBox is copied as is, not rebuilt from the new
            // size.
            newItem.Position.X -= expansion;
            newItem.SpriteHeight = this.SpriteHeight + expansion*2;
            newItem.SpriteWidth = this.SpriteWidth + expansion;
            newItem.BoundingBox = this.BoundingBox;
            newItem.GravityFree = this.GravityFree;
            newItem.MaxHealth = this.MaxHealth;
            newItem.Health = this.Health;
            return newItem;
        }

        public static int GetItemSpriteIndex(int item)
        {
            // Each kind maps to one sprite name, and ArrowTrap uses its left-facing sprite.
            if (item == (int)Item.Items.Rope)
                return (int)Game1.SpriteNames.RopeSpare;
            else if (item == (int)Item.Items.Drill)
                return (int)Game1.SpriteNames.Drill;
            else if (item == (int)Item.Items.Cutter)
                return (int)Game1.SpriteNames.RopeCutter;
            else if (item == (int)Item.Items.HealthPack)
                return (int)Game1.SpriteNames.HealthPack;
            else if (item == (int)Item.Items.SpikeTrap)
                return (int)Game1.SpriteNames.SpikeTrap;
            else if (item == (int)Item.Items.MetalWall)
                return (int)Game1.SpriteNames.MetalWall;
            else if (item == (int)Item.Items.ArrowTrap)
                return (int)Game1.SpriteNames.ArrowTrapLeft;
            else if (item == (int)Item.Items.BatTrap)
                return (int)Game1.SpriteNames.BatTrap;
            else if (item == (int)Item.Items.AleTrap)
                return (int)Game1.SpriteNames.AleTrap;
            else if (item == (int)Item.Items.PitTrap)
                return (int)Game1.SpriteNames.PitTrap;
            return -1;
        }

        internal static int GetItemSpriteWidth(int item)
        {
            // Rope, Cutter, Drill and HealthPack are 24 wide; the metal wall and the five traps
            // are 32.
            if (item == (int)Item.Items.Rope || item == (int)Item.Items.Cutter || item == (int)Item.Items.Drill || item == (int)Item.Items.HealthPack)
            {
                return 24;
            }
            else if (item == (int)Item.Items.MetalWall || item == (int)Item.Items.SpikeTrap || item == (int)Item.Items.ArrowTrap || item == (int)Item.Items.BatTrap
                || item == (int)Item.Items.AleTrap || item == (int)Item.Items.PitTrap)
            {
                return 32;
            }
            return -1;
        }
    }
}
