using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Diggers
{
    internal class Item : Body
    {
        public bool Used;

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
            while (isTrialMode && !InTrial(itemNum))
            {
                itemNum = random.Next(ItemTypes);
            }
            Crate crate = new Crate(new Vector2(tile.X * Game1.TileSize + ((float)Game1.TileSize / 2),
                tile.Y * Game1.TileSize + Game1.TileSize), itemNum);
            return crate;
        }

        /// <summary>
        /// Whether the trial has the item.
        /// </summary>
        internal static bool InTrial(int item)
        {
            return item != (int)Item.Items.AleTrap && item != (int)Item.Items.MetalWall && item != (int)Item.Items.BatTrap
                && item != (int)Item.Items.PitTrap && item != (int)Item.Items.Cutter;
        }

        public override Body Copy(int expansion)
        {
            Item newItem = new Item();
            newItem.Velocity = this.Velocity;
            newItem.Position = this.Position;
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
            if (item == (int)Item.Items.Rope)
                return 9;
            else if (item == (int)Item.Items.Drill)
                return 10;
            else if (item == (int)Item.Items.Cutter)
                return 11;
            else if (item == (int)Item.Items.HealthPack)
                return 13;
            else if (item == (int)Item.Items.SpikeTrap)
                return 18;
            else if (item == (int)Item.Items.MetalWall)
                return 19;
            else if (item == (int)Item.Items.ArrowTrap)
                return 20;
            else if (item == (int)Item.Items.BatTrap)
                return 24;
            else if (item == (int)Item.Items.AleTrap)
                return 25;
            else if (item == (int)Item.Items.PitTrap)
                return 26;
            return -1;
        }

        internal static int GetItemSpriteWidth(int item)
        {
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
