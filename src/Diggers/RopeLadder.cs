/*
 * Builds a rope ladder that hangs down from a point as a list of 8-by-32 segments, and tests
 * bounding boxes against those segments.
 */
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Diggers
{
    public class RopeLadder : DiggerObject
    {
        public List<Rectangle> RopeTiles;

        public RopeLadder(Vector2 position, List<List<int>> terrain)
        {
            SpriteWidth = 8;
            SpriteHeight = 32;
            Position = position;
            int xTile = (int)position.X / Game1.TileSize;
            // The start tile is the one half a tile above position, so a position on a tile's
            // bottom edge starts in that tile.
            int yTile = (int)(position.Y - Game1.TileSize / 2f) / Game1.TileSize;
            RopeTiles = new List<Rectangle>();
            ObjColor = Color.White;
            ZDepth = .4f;
            const int MaxRopeLength = 10;
            // Adds one segment per tile going down while the tile holds 0 or 5, up to 10 segments.
            // Each segment begins one TileSize below the last, the first at position.Y - 32. If
            // the start tile is closed, RopeTiles stays empty and Intersects always returns false.
            for (int i = 0; yTile >= 0 && (terrain[yTile][xTile] == 0 || terrain[yTile][xTile] == 5) && i < MaxRopeLength; i++)
            {
                RopeTiles.Add(new Rectangle((int)(position.X - SpriteWidth / 2), (int)(position.Y - SpriteHeight) + i * Game1.TileSize, SpriteWidth, SpriteHeight));
                yTile++;
            }
        }

        public bool Intersects(Rectangle boundingBox)
        {
            foreach (Rectangle rect in RopeTiles)
            {
                if (boundingBox.Intersects(rect))
                {
                    return true;
                }
            }

            return false;
        }
    }

}
