/*
 * Base class for placed traps. The constructor snaps the position to a tile, limits visibility to
 * the owning team and starts the deployment countdown. OnTile checks that snapped position against
 * a given tile.
 */
using Microsoft.Xna.Framework;
using System.Collections.Generic;

namespace Diggers
{
    abstract class Trap : Item
    {
        public int OwnedBy;
        public int PlacedBy;
        public List<int> VisibleTo;
        public bool HideAsWall;
        public bool Solid;
        public bool Deployed;
        public int DeploymentCountdown;
        public int DeploymentTime;

        public Trap(Vector2 position, int teamId, int playerId)
        {
            this.SpriteHeight = 32;
            this.SpriteWidth = 32;
            this.PlacedBy = playerId;
            this.OwnedBy = teamId;
            this.VisibleTo = new List<int>() { teamId };
            this.DeploymentTime = 45;
            // The value is copied now, so a subclass that later changes DeploymentTime leaves the
            // countdown at 45.
            this.DeploymentCountdown = DeploymentTime;
            ObjColor = new Color(0.5f, 0.5f, 0.5f, 0.5f);
            this.Position = position;
            // In pixels, X goes to the centre of the tile that GetXTile returns and Y to that
            // tile's bottom edge; column 3 gives X = 3.5 × TileSize.
            this.Position.X = (GetXTile() + 0.5f) * Game1.TileSize;
            this.Position.Y = (GetYTile() + 1) * Game1.TileSize;
        }

        public virtual bool OnTile(int xTile, int yTile)
        {
            // Reverses the snapping offsets. A trap at X = 3.5 tiles and Y = 6 tiles matches only
            // tile (3, 5), because each difference must be under half a tile.
            return (System.Math.Abs(Position.X / Game1.TileSize - 0.5f - xTile) < 0.5f
                && System.Math.Abs(Position.Y / Game1.TileSize - 1 - yTile) < 0.5f);
        }
    }
}
