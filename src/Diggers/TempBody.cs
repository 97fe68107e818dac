/*
 * Provides short-lived bodies with a frame counter, a shared lifetime limit and a draw scale, and
 * DirtClod extends them with the terrain row and column they came from. Both TempBody constructors
 * set position and size before UpdateBoundingBox so the box matches. They differ in taking the
 * size from a texture or from explicit numbers, and in draw depth.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Diggers
{
    internal class TempBody : Body
    {
        public int CurrentTime;
        /// <summary>
        /// Static, so one limit applies to all instances.
        /// </summary>
        public static int MaxTime = 120;
        public float Scale;

        public TempBody()
        {

        }

        public TempBody(Vector2 position, Texture2D sprite, int spriteIndex, float scale)
        {
            CurrentTime = 0;
            Scale = scale;
            ObjColor = Color.White;
            Position = position;
            SpriteHeight = sprite.Height;
            SpriteWidth = sprite.Width;
            UpdateBoundingBox();
            // The chained assignment sets MaxHealth to 5 and then Health to 5; Flash is still
            // false here, so the setter accepts the value.
            Health = MaxHealth = 5;
            SpriteIndex = spriteIndex;
            ZDepth = 0.7f;
            HurtsMiner = false;
        }

        public TempBody(Vector2 position, int spriteWidth, int spriteHeight, int spriteIndex, float scale)
        {
            CurrentTime = 0;
            Scale = scale;
            ObjColor = Color.White;
            Position = position;
            SpriteHeight = spriteHeight;
            SpriteWidth = spriteWidth;
            UpdateBoundingBox();
            Health = MaxHealth = 5;
            SpriteIndex = spriteIndex;
            ZDepth = 0.75f;
            HurtsMiner = false;
        }
        public override Body Copy(int expansion)
        {
            // Uses the empty constructor and copies only the fields listed, so Scale, CurrentTime
            // and SpriteIndex keep their defaults.
            TempBody tBody = new TempBody();
            tBody.Velocity = this.Velocity;
            tBody.Position = this.Position;
            tBody.Position.X -= expansion;
            tBody.SpriteHeight = this.SpriteHeight + expansion * 2;
            tBody.SpriteWidth = this.SpriteWidth + expansion;
            tBody.BoundingBox = this.BoundingBox;
            tBody.GravityFree = this.GravityFree;
            tBody.MaxHealth = this.MaxHealth;
            tBody.Health = this.Health;
            tBody.HurtsMiner = false;
            return tBody;
        }
    }
    internal class DirtClod : TempBody
    {
        public int Row;
        public int Column;

        public DirtClod(int row, int column, Vector2 position, int width, int height, int spriteIndex, float scale)
            : base(position, width, height, spriteIndex, scale)
        {
            Row = row;
            Column = column;
            ObjColor = Color.White;
            UpdateBoundingBox();
            // This runs after the base constructor, so the clod draws at depth 0.6 instead of
            // 0.75.
            ZDepth = 0.6f;
        }
    }
}
