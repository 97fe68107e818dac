/*
 * Models a cave bat that starts flying left or right at random. On each update it looks for the
 * closest miner within five tiles and chases that miner sideways, or otherwise keeps moving and
 * picks its facing from the tiles beside it. Its vertical motion follows a reference height,
 * baseY, which the update resets and then compares with Position.Y. Copy produces a resized clone
 * that shares the bat's velocity, health and bounding box.
 */
using Microsoft.Xna.Framework;
using System;

namespace Diggers
{
    class CaveBat : Monster
    {
        /// <summary>
        /// The reference height checked at the end of each update. It is lowered in value by 24
        /// while the bat rests on the ground, and set to just above the nearest player.
        /// </summary>
        float baseY = 0;
        public int OwnedBy;
        public bool FacingLeft;
        public bool DefaultLeft;

        public CaveBat() { }

        public CaveBat(Vector2 position, int ownedBy, int animationOffset)
        {
            this.Position = position;
            // The reference height starts 12 pixels above the spawn Y, which is half of the
            // 24-pixel sprite height.
            baseY = position.Y - 12;
            this.SpriteHeight = 24;
            this.SpriteWidth = 24;
            this.UpdateBoundingBox();
            this.Health = this.MaxHealth = 2;
            this.BouncesX = true;
            Random random = new Random();

            // The bat starts at speed 1.5 in either direction with even odds, and DefaultLeft
            // keeps that choice for the idle case between walls.
            this.Velocity.X = random.Next(2) == 0 ? 1.5f : -1.5f;
            DefaultLeft = Velocity.X < 0;
            this.SpriteIndex = (int)Game1.SpriteNames.Monster;
            this.ZDepth = 0.45f;
            this.ObjColor = Color.White;
            this.GoldValue = 150;
            this.HurtsMiner = true;
            this.NeedsNearestPlayer = true;

            this.OwnedBy = ownedBy;
            this.AnimationOffset = animationOffset;
        }

        public override void UpdateMonster(GameLogic logic)
        {
            NearestPlayer = null;
            // The cutoff shrinks to each closer miner's distance, so the loop ends holding the
            // nearest miner within five tiles, or null if none is that close.
            float nearestDistance = (Game1.TileSize * 5);// Must be within tile size 5.
            foreach(Miner m in logic.Players)
            {
                if (Math.Sqrt(Math.Pow(m.Position.X - this.Position.X, 2) + Math.Pow(m.Position.Y - this.Position.Y, 2)) < nearestDistance)
                {
                    NearestPlayer = m;
                    nearestDistance = (float)Math.Sqrt(Math.Pow(m.Position.X - this.Position.X, 2) + Math.Pow(m.Position.Y - this.Position.Y, 2));
                }
            }

            FacingLeft = Velocity.X < 0;

            // While the bat rests on the ground with no vertical speed, each update lowers baseY
            // by another 24.
            if (this.OnGround && this.Velocity.Y == 0) // if it's touching ground and is at base velocity
            {
                baseY -= 24;
            }
            if (this.NearestPlayer != null)
            {
                if (Math.Abs(this.Velocity.Y) < GameLogic.GravityValue)
                {
                    // The bat changes horizontal speed only while its vertical speed is under one
                    // gravity step. It stops when it is within 2 pixels of the player in X, and
                    // otherwise moves at 1.5 toward the player.
                    Velocity.X = Math.Abs(NearestPlayer.Position.X - this.Position.X) < 2 ? 0 : NearestPlayer.Position.X > Position.X ? 1.5f : -1.5f;
                }
                // FacingLeft is true unless the player is at least 2 pixels to the right.
                FacingLeft = NearestPlayer.Position.X - this.Position.X < 2;

                baseY = NearestPlayer.Position.Y - NearestPlayer.SpriteHeight;
            }
            else
            {
                // The neighbouring columns are read only when both exist, which keeps the Terrain
                // index in range at the map edges.
                if (GetXTile()+1 < logic.Terrain[0].Count && GetXTile() -1 >= 0)
                {
                    if (logic.Terrain[GetYTile()][GetXTile() + 1] != 0 && logic.Terrain[GetYTile()][GetXTile() - 1] != 0) // if both sides are dirt
                    {
                        FacingLeft = DefaultLeft;
                    }
                    // A bat left stopped by an earlier chase starts moving again at speed 1 in the
                    // positive X direction.
                    if (Velocity.X == 0) { Velocity.X = 1; }
                }
            }

            if (Position.Y > baseY)
            {
                Velocity.Y += GameLogic.GravityValue * 1.5f;
            }
        }

        /// <summary>
        /// The copy is widened around the original. X moves back by expansion, the width grows by
        /// expansion and the height by twice that. For example, expansion 4 on a 24x24 bat gives a
        /// 28x32 bat at X-4. The bounding box is copied from the original and is not recomputed.
        /// </summary>
        public override Body Copy(int expansion)
        {
            CaveBat bat = new CaveBat();
            bat.Velocity = this.Velocity;
            bat.Position = this.Position;
            
            bat.Position.X -= expansion;
            bat.SpriteHeight = this.SpriteHeight + (expansion * 2);
            bat.SpriteWidth = this.SpriteWidth + expansion;
            bat.BoundingBox = this.BoundingBox;
            bat.GravityFree = this.GravityFree;
            bat.MaxHealth = this.MaxHealth;
            bat.Health = this.Health;
            bat.HurtsMiner = true;

            return bat;
        }
    }
}
