/*
 * Represents a trap that is not solid and has one health point, and tests whether a body has come
 * near it; it reports a trigger only after it has been deployed.
 */
using Microsoft.Xna.Framework;
namespace Diggers
{
    class AleTrap : Trap
    {
        public bool ResetCountdown;


        public AleTrap(Vector2 position, int teamId, int playerId) 
            : base(position, teamId, playerId)
        {
            Used = false;
            Solid = false;
            HideAsWall = false;
            SpriteIndex = (int)Game1.SpriteNames.AleTrap;
            ZDepth = 0.47f;
            SpriteWidth = 32;
            SpriteHeight = 32;
            Health = 1;
        }

        public bool IsTriggeredBy (Body body)
        {
            if (this.Deployed)
            {
                // The trap triggers when the distance between the two positions is under one and a
                // half tiles.
                if ((body.Position-Position).Length() < 1.5 * Game1.TileSize)
                {
                    return true;
                }
            }
            return false;
        }




    }// end AleTrap
}
