/*
 * A monster that moves sideways and waits on the ground between vertical moves. The constructor
 * gives it 2 health, a random horizontal speed of -1 or 1, and horizontal bouncing. UpdateMonster
 * uses groundCount as a timer for how long it stays grounded.
 */
using Microsoft.Xna.Framework;
using System;

namespace Diggers
{
    class CaveSpider : Monster
    {
        protected int groundCount;

        public CaveSpider()
        {

        }
        public CaveSpider(Vector2 position, int animationOffset)
        {
            Position = position;
            SpriteHeight = 24;
            SpriteWidth = 24;
            this.UpdateBoundingBox();
            Health = MaxHealth = 2;
            this.BouncesX = true;
            // Random().Next(2) returns 0 or 1, so the spider starts moving left or right with
            // equal odds.
            Velocity.X = new Random().Next(2) == 0 ? -1 : 1;
            SpriteIndex = (int)Game1.SpriteNames.Monster;
            ZDepth = .45f;
            GoldValue = 75;
            HurtsMiner = true;
            this.ObjColor = Color.White;
            this.AnimationOffset = animationOffset;
            this.groundCount = 0;
        }
        public override void UpdateMonster(GameLogic logic)
        {
            // groundCount changes only while OnGround and keeps its value in the air. On landing
            // at 0, the Y speed is zeroed and the count becomes 1. Seven more grounded updates
            // reach 8, and the next one sets the Y speed to 6 and restarts the count at 0.
            if (this.OnGround)
            {
                if (this.groundCount == 0)
                {
                    this.Velocity.Y = 0;
                    this.groundCount++;
                }
                else if (this.groundCount >= 8)
                {
                    Velocity.Y = 6f;
                    this.groundCount = 0;
                }
                else
                {
                    this.groundCount++;
                }                
            }
        }

        /// <summary>
        /// Builds an enlarged clone. With expansion 4, a 24x24 spider becomes 28 wide and 32 tall
        /// and sits 4 pixels further left, while BoundingBox is copied unchanged.
        /// </summary>
        public override Body Copy(int expansion)
        {
            CaveSpider copy = new CaveSpider();
            copy.Velocity = this.Velocity;
            copy.Position = this.Position;
            copy.Position.X -= expansion;
            copy.SpriteHeight = this.SpriteHeight + expansion * 2;
            copy.SpriteWidth = this.SpriteWidth + expansion;
            copy.BoundingBox = this.BoundingBox;
            copy.GravityFree = this.GravityFree;
            copy.MaxHealth = this.MaxHealth;
            copy.Health = this.Health;
            copy.HurtsMiner = true;
            return copy;
        }
    }
}
