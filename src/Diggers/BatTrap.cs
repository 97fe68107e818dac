/*
 * Defines a solid trap drawn as a wall that fires once, after being deployed, when a body comes
 * within one and a half tiles of it.
 */
using Microsoft.Xna.Framework;

namespace Diggers
{
    class BatTrap : Trap
    {
        public BatTrap(Vector2 position, int teamId, int playerId) : base(position, teamId, playerId)
        {
            this.Solid = true;
            this.HideAsWall = true;
            this.SpriteIndex = (int)Game1.SpriteNames.BatTrap;
            this.ZDepth = 0.45f;
            this.SpriteWidth = 32;
            this.SpriteHeight = 32;
            this.Health = 1;
       }

        /// <summary>
        /// Trigger the trap once if something comes near it.
        /// </summary>
        public bool IsTriggeredBy(Body body)
        {
            if(Deployed && !Used)
            {
                // Distance is measured between positions, so if TileSize were 32, a body under 48
                // pixels away would trigger it.
                if((body.Position - this.Position).Length() < 1.5 * Game1.TileSize)
                {
                    // Setting Used here makes every later call return false.
                    Used = true;
                    return true;
                }
            }

            return false;
        }
    }
}
