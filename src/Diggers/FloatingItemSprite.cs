/*
 * Shows a crate's item as a still, gravity-free temporary body, using the item type's sprite
 * index, with its width for both sprite dimensions, shifted one tile lower in Y.
 */
using Microsoft.Xna.Framework;

namespace Diggers
{
    class FloatingItemSprite:TempBody
    {
        public FloatingItemSprite(Crate item):base(item.Position, Item.GetItemSpriteWidth(item.ItemType), Item.GetItemSpriteWidth(item.ItemType), Item.GetItemSpriteIndex(item.ItemType), 1f)
        {
            GravityFree = true;
            Velocity.X = 0;
            Velocity.Y = 0;
            Position.Y -= Game1.TileSize;
            ZDepth = 0.6f;

            CurrentTime = MaxTime / 3;
        }
    }
}
