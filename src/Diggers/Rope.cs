/*
 * Creates a rope item that starts with downward velocity and snaps horizontally to the center of
 * the tile column it was placed in.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Diggers
{
    internal class Rope : Item
    {
        public Rope(Vector2 position)
        {
            Position = position;
            SpriteIndex = (int)Game1.SpriteNames.RopeTop;
            ZDepth = 0.5f;
            ObjColor = Color.White;
            SpriteWidth = 24;
            SpriteHeight = 24;
            Velocity.Y += 9.5f;

            Position.X = (GetXTile() + 0.5f) * Game1.TileSize;
        }
    }
}
