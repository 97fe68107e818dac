/*
 * Builds a solid arrow trap that is hidden as a wall, together with the strip of open tiles beside
 * it that sets it off. SetTriggerBox scans the terrain row once and caches the strip in
 * TriggerBox. IsTriggeredBy then tests bodies against that cached box and restarts the deployment
 * countdown on a hit. SetTriggerBox must therefore run before any trigger test, and again whenever
 * that terrain row changes.
 */
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Diggers
{
    class ArrowTrap : Trap
    {
        public bool FacingLeft;
        public Rectangle TriggerBox;

        public ArrowTrap(Vector2 position, int teamId, int playerId, bool facingLeft) :
            base(position, teamId, playerId)
        {
            FacingLeft = facingLeft;
            Solid = true;
            HideAsWall = true;
            SpriteIndex = facingLeft ? (int)Game1.SpriteNames.ArrowTrapLeft : (int)Game1.SpriteNames.ArrowTrapRight;
            ZDepth = .5f;
            SpriteWidth = 32;
            SpriteHeight = 32;
            DeploymentTime = 90;
        }

        /// <summary>
        /// Worked example facing right: the trap is at xTile 10, tiles 11 to 13 hold 0, 4 or 5, and
        /// tile 14 holds 1. Length ends at 3, so the box spans tiles 11 through 13 in the trap's
        /// row.
        /// </summary>
        public void SetTriggerBox(List<List<int>> terrain)
        {
            UpdateBoundingBox();
            int xTile = GetXTile();
            int yTile = GetYTile();
            int length = 0;
            // Stays Empty when the neighbouring tile in the facing direction is not 0, 4 or 5, and
            // IsTriggeredBy then always returns false.
            TriggerBox = Rectangle.Empty;
            if (!FacingLeft)
            {
                while (xTile + length + 1 < terrain[yTile].Count && (terrain[yTile][xTile + length + 1] == 0 || terrain[yTile][xTile + length + 1] == 5 || terrain[yTile][xTile + length + 1] == 4))
                {
                    length++;
                }
                if (length > 0)
                {
                    TriggerBox = new Rectangle((xTile + 1) * Game1.TileSize, yTile * Game1.TileSize, length * Game1.TileSize, Game1.TileSize);
                }
            }
            else
            {
                // Scans leftward from xTile - 1 while the index stays above 0. The box then starts
                // at xTile - length, so it ends just left of the trap.
                while (xTile - length - 1 > 0 && (terrain[yTile][xTile - length - 1] == 0 || terrain[yTile][xTile - length - 1] == 5 || terrain[yTile][xTile - length - 1] == 4))
                {
                    length++;
                }
                if (length > 0)
                {
                    TriggerBox = new Rectangle((xTile - length) * Game1.TileSize, yTile * Game1.TileSize, length * Game1.TileSize, Game1.TileSize);
                }
            }
        }

        public bool IsTriggeredBy(Body body)
        {
            if (TriggerBox != Rectangle.Empty)
            {
                if (body.BoundingBox.Intersects(TriggerBox))
                {
                    // Each hit resets DeploymentCountdown to DeploymentTime and clears Deployed,
                    // so every trigger starts a fresh countdown.
                    DeploymentCountdown = DeploymentTime;
                    Deployed = false;
                    return true;
                }
            }
            return false;
        }
    }
}
