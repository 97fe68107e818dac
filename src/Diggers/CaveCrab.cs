/*
 * Defines the basic crab monster: a 24-by-24 body with one health that walks left or right,
 * bounces horizontally and hurts miners. When a neighbouring tile blocks it on each side, it
 * clears one of those tiles. Copy builds a resized duplicate for callers that pass an expansion.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;

namespace Diggers
{
    class CaveCrab : Monster
    {
        /// <summary>
        /// Parameterless constructor used by Copy, which sets the needed fields itself.
        /// </summary>
        public CaveCrab()
            : base()
        {
        }
        public CaveCrab(Vector2 position, int animationOffset)
        {
            Position = position;
            SpriteHeight = 24;
            SpriteWidth = 24;
            UpdateBoundingBox();
            Health = MaxHealth = 1;
            BouncesX = true;
            Velocity.X = (new Random()).Next(2) == 0 ? -1 : 1;
            SpriteIndex = (int)Game1.SpriteNames.Monster;
            // Separates overlapping monsters by draw depth using their offset; for example, offset
            // 64 gives .45 + 64/128000 = .4505.
            ZDepth = .45f + animationOffset / (128000f);
            HurtsMiner = true;
            GoldValue = 25;
            ObjColor = Color.White;
            AnimationOffset = animationOffset;
        }

        public override void UpdateMonster(GameLogic logic)
        {
            // Digs only when on the ground and when both row neighbours are nonzero and inside the
            // terrain width, which is taken from row 0. dir is -1 or +1 from Next(2) * 2 - 1, and
            // only a neighbour holding 1 is set to 0.
            if (GetXTile() + 1 < logic.Terrain[0].Count && GetXTile() - 1 >= 0 && OnGround &&
                logic.Terrain[GetYTile()][GetXTile() + 1] != 0 && 
                logic.Terrain[GetYTile()][GetXTile() - 1] != 0) 
            {
                Random ran = new Random();
                int dir = ran.Next(2) * 2 - 1;
                if (logic.Terrain[GetYTile()][GetXTile() + dir] == 1)
                {
                    logic.Terrain[GetYTile()][GetXTile() + dir] = 0;

                    Game1.PlaySound((int)Game1.SfxName.DigDirt, .15f);
                }
            }
        }

        /// <summary>
        /// With expansion e, the copy is shifted left by e, made e wider and 2e taller. BoundingBox
        /// is copied as it is rather than recomputed for the new size.
        /// </summary>
        public override Body Copy(int expansion)
        {
            CaveCrab temp = new CaveCrab();
            temp.Velocity = Velocity;
            temp.Position = Position;
            temp.Position.X -= expansion;
            temp.SpriteHeight = SpriteHeight + expansion * 2;
            temp.SpriteWidth = SpriteWidth + expansion;
            temp.BoundingBox = BoundingBox;
            temp.GravityFree = GravityFree;
            temp.MaxHealth = MaxHealth;
            temp.Health = Health;
            temp.HurtsMiner = true;

            return temp;
        }
    }
}
