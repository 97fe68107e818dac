/*
 * Defines the movable, damageable base for game objects. It adds velocity, ground and collision
 * flags, health and tile lookups to the plain sprite data it inherits. Position is the
 * bottom-center of the sprite: UpdateBoundingBox builds the box upward and outward from it, and
 * the tile getters sample the sprite's vertical midpoint. GetSurroundingTilePositions builds on
 * GetCenterTile to return the in-bounds 3x3 tile block around a body.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Microsoft.Xna.Framework;

namespace Diggers
{
    [DebuggerDisplay("Position XY = {Position.X}, {Position.Y}")]
    internal abstract class Body : DiggerObject
    {
        public Vector2 Velocity;

        public bool OnGround;
        public bool BouncesX;
        public bool HurtsMiner;
        public Rectangle BoundingBox;
        public bool GravityFree;

        protected int health;
        public virtual int Health
        {
            get { return health; }
            // While Flash is set, only increases are accepted, so damage is ignored but healing
            // still applies.
            set { if (!Flash || value > health) { health = value; } }
        }
        public int MaxHealth;
        public List<Treasure> Treasures;

        public bool Flash;
        public int FlashCount;

        public abstract Body Copy(int expansion);

        public int GetXTile()
        {
            return (int)Position.X / Game1.TileSize;
        }

        public int GetYTile()
        {
            // Subtracting half the sprite height moves from the bottom edge to the sprite's
            // vertical center before dividing into tile rows.
            return (int)((Position.Y - SpriteHeight / 2f) / Game1.TileSize);
        }

        public void UpdateBoundingBox()
        {
            // Example: Position (100, 200) with a 24x24 sprite gives a box with its corner at (88,
            // 176) and size 24x24.
            BoundingBox = new Rectangle((int)Position.X - SpriteWidth / 2,
                (int)Position.Y - SpriteHeight, SpriteWidth, SpriteHeight);
        }

        public Pair<int, int> GetCenterTile()
        {
            return new Pair<int, int>((int)(Position.X / Game1.TileSize), (int)((Position.Y - SpriteHeight / 2f) / Game1.TileSize));
        }
        public List<Pair<int, int>> GetSurroundingTilePositions(List<List<int>> terrain)
        {
            List<Pair<int, int>> ret = new List<Pair<int, int>>();
            Pair<int, int> center = GetCenterTile();
            List<Pair<int, int>> ps = new List<Pair<int, int>>();
            Pair<int, int> posW = new Pair<int, int>(center.X - 1, center.Y);
            Pair<int, int> posE = new Pair<int, int>(center.X + 1, center.Y);
            Pair<int, int> posN = new Pair<int, int>(center.X, center.Y - 1);
            Pair<int, int> posS = new Pair<int, int>(center.X, center.Y + 1);
            Pair<int, int> posWN = new Pair<int, int>(center.X - 1, center.Y - 1);
            Pair<int, int> posEN = new Pair<int, int>(center.X + 1, center.Y - 1);
            Pair<int, int> posWS = new Pair<int, int>(center.X - 1, center.Y + 1);
            Pair<int, int> posES = new Pair<int, int>(center.X + 1, center.Y + 1);
            ps.Add(center);
            ps.Add(posW);
            ps.Add(posE);
            ps.Add(posN);
            ps.Add(posS);
            ps.Add(posWN);
            ps.Add(posEN);
            ps.Add(posWS);
            ps.Add(posES);
            foreach (var p in ps)
            {
                // Terrain is indexed by row for Y, so X is checked against the first row's length,
                // and terrain must have at least one row.
                if (p.X < terrain[0].Count && p.Y < terrain.Count && p.X >= 0 && p.Y >= 0)
                {
                    ret.Add(p);
                }
            }
            // Returns null rather than an empty list when every candidate is out of bounds; a body
            // at tile (0,0) keeps four entries: center, east, south and south-east.
            if (ret.Count() > 0)
            {
                return ret;
            }
            return null;

        }
    }
}
