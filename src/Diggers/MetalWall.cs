/*
 * A solid, gravity-free 32x32 trap that player ids 0 through 3 can see, rather than only its
 * owning team.
 */
using Microsoft.Xna.Framework;

namespace Diggers
{
    class MetalWall : Trap
    {
        public MetalWall(Vector2 position, int teamId, int playerId)
            : base(position, teamId, playerId)
        {
            // Replaces the base list, which held only the owning team.
            VisibleTo.Clear();
            VisibleTo.Add(0);
            VisibleTo.Add(1);
            VisibleTo.Add(2);
            VisibleTo.Add(3);
            GravityFree = true;
            Solid = true;
            SpriteIndex = (int)Game1.SpriteNames.MetalWall;
            this.ZDepth = 0.41f;
            this.SpriteWidth = 32;
            this.SpriteHeight = 32;
            DeploymentTime = 45;
        }
    }
}
