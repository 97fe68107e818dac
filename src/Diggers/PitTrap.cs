/*
 * Defines a pit trap that is not solid, is hidden as a wall, is affected by gravity and covers
 * NumberDisguisedTiles rows beneath it.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Diggers
{
    class PitTrap : Trap
    {
        public int NumberDisguisedTiles;
        public PitTrap(Vector2 position, int teamId, int playerId) :
            base(position, teamId, playerId)
        {
            Solid = false;
            HideAsWall = true;
            SpriteIndex = (int)Game1.SpriteNames.PitTrap;
            ZDepth = .5f;
            SpriteWidth = 32;
            SpriteHeight = 32;
            GravityFree = false;
        }
        public override bool OnTile(int xTile, int yTile)
        {
            // True when Position.X / TileSize lies strictly between xTile and xTile + 1, and yTile
            // runs from the trap's row down to NumberDisguisedTiles rows below it.
            return (Math.Abs(Position.X / Game1.TileSize - .5f - xTile) < .5f && GetYTile() <= yTile && GetYTile() + NumberDisguisedTiles >= yTile);
        }

        public bool IsTriggeredBy(Body body)
        {
            // Only a deployed trap fires, and only for bodies within one column of it in the rows
            // just below. For example, trap row 5 with 2 disguised tiles covers rows 6 to 8.
            return Deployed && Math.Abs(body.GetXTile() - GetXTile()) <= 1 && body.GetYTile() > GetYTile() && body.GetYTile() <= (GetYTile() + NumberDisguisedTiles + 1);
        }
    }
}
