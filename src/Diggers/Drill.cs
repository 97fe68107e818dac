/*
 * Defines a 24-by-24 drill item that starts with a Y velocity of 2 and is centred horizontally on
 * its tile column.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;

namespace Diggers
{
    class Drill : Item
    {
        public Vector2 LastVelocity;

        public Drill(Vector2 position)
        {
            Position = position;
            SpriteIndex = (int)Game1.SpriteNames.Drill;
            ZDepth = .52f;
            ObjColor = Color.White;
            SpriteWidth = 24;
            SpriteHeight = 24;
            Velocity.Y += 2;
            // Position must be assigned before GetXTile is read; for example, a position in column
            // 3 becomes X = 3.5 tiles.
            Position.X = (GetXTile() + 0.5f) * Game1.TileSize;
            Flash = false;
            Health = 1;
        }
    }
}
