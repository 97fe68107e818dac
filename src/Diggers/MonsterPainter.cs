/*
 * Draws monsters into a player's viewport from a shared sprite sheet. Draw turns the camera centre
 * from GetViewVector into a screen offset and skips monsters outside the view. While a monster is
 * flashing, it is tinted red for part of the flash cycle. FindMonsterSprite picks the sheet cell
 * from the monster's type, ground state, velocity and animation time.
 */
using System;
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
    class MonsterPainter
    {
        public static void Draw(SpriteBatch spriteBatch, List<Texture2D> loadedSprites, Monster monster, Miner currentPlayer, Viewport viewport, int viewportIndex, bool isTutorial, int timer, GameOptions gameOptions)
        {
            Vector2 playerViewVector = ObjectPainter.GetViewVector(currentPlayer, viewport, viewportIndex, isTutorial, gameOptions) * currentPlayer.Zoom;
            // Top-left of the view in zoomed world units: the camera centre times zoom, minus half
            // the viewport. Subtracting it from a zoomed position gives screen pixels.
            Vector2 VectorAdjustment = playerViewVector - new Vector2(viewport.Width, viewport.Height) / 2;

            // The origin is at the bottom centre, so Position marks the monster's feet. The cull
            // test spans X ± width/2 horizontally and from Y - height down to Y vertically.
            Vector2 origin = new Vector2(monster.SpriteWidth / 2f, monster.SpriteHeight);
            if ((monster.Position.X + monster.SpriteWidth / 2) * currentPlayer.Zoom >= VectorAdjustment.X && 
                (monster.Position.X - monster.SpriteWidth / 2) * currentPlayer.Zoom <= VectorAdjustment.X + viewport.Width &&
                (monster.Position.Y) * currentPlayer.Zoom >= VectorAdjustment.Y && 
                (monster.Position.Y - monster.SpriteHeight) * currentPlayer.Zoom <= VectorAdjustment.Y + viewport.Height)
            {
                // Uses the normal colour when the monster is not flashing or while FlashCount is
                // from 20 to 39; every other flashing frame is drawn red.
                if (monster.Flash == false || (monster.FlashCount >= 20 && monster.FlashCount < 40))
                {
                    spriteBatch.Draw(loadedSprites[monster.SpriteIndex], (monster.Position) * currentPlayer.Zoom - VectorAdjustment, FindMonsterSprite(monster, timer),
                        monster.ObjColor, 0, origin, currentPlayer.Zoom, SpriteEffects.None, monster.ZDepth);
                }
                else
                {
                    spriteBatch.Draw(loadedSprites[monster.SpriteIndex], (monster.Position) * currentPlayer.Zoom - VectorAdjustment, FindMonsterSprite(monster, timer),
                        Color.Red, 0, origin, currentPlayer.Zoom, SpriteEffects.None, monster.ZDepth);
                }
            }
        }

        /// <summary>
        /// Cells sit in a grid with a one-pixel border, so cell (x, y) starts at x*(width+1)+1,
        /// y*(height+1)+1. For example, a 24-pixel BadCrab in column 4, row 2 reads from (101, 51).
        /// </summary>
        private static Rectangle FindMonsterSprite(Monster monster, int gameTimer)
        {
            int time = gameTimer + monster.AnimationOffset;
            int y = 0;
            int x = 0;
            if (monster is CaveCrab)
            {
                // Airborne crabs use row 3. Grounded crabs take gameTimer plus twice
                // AnimationOffset, modulo 128: 32 to 63 selects row 1, 96 to 127 selects row 2,
                // and anything else row 0.
                if (monster.OnGround == false)
                {
                    y += 3;
                }
                else
                {
                    if ((time + monster.AnimationOffset) % 128 >= 32 && (time + monster.AnimationOffset) % 128 < 64)
                    {
                        y += 1;
                    }
                    else if ((time + monster.AnimationOffset) % 128 >= 96)
                    {
                        y += 2;
                    }
                }
                if (monster is BadCrab)
                {
                    x += 4;
                }
            }

            if (monster is CaveSpider)
            {
                x = 1;
                // Spiders use column 1. When airborne, |Vy| of 4 or more selects row 1, under 2
                // selects row 3, and anything between selects row 2; grounded spiders stay on row
                // 0.
                if (monster.OnGround == false)
                {
                    if (Math.Abs(monster.Velocity.Y) >= 4)
                    {
                        y += 1;
                    }
                    else if (Math.Abs(monster.Velocity.Y) < 2)
                    {
                        y += 3;
                    }
                    else
                    {
                        y += 2;
                    }
                }
                if (monster is BadSpider)
                {
                    x += 4;
                }
            }
            if (monster is CaveBat)
            {
                // Bats use column 2 when facing left and column 3 otherwise. Over 32 ticks the
                // rows run 0, 1, 2, 3, 2, 1, 0, four ticks per step, except row 3, which holds for
                // eight ticks (12 to 19).
                x = (monster as CaveBat).FacingLeft ? 2 : 3;
                if (time % 32 < 4 || time % 32 >= 28)
                {
                    y = 0;
                }
                else if ((time % 32 >= 4 && time % 32 < 8) || (time % 32 >= 24 && time % 32 < 28))
                {
                    y = 1;
                }
                else if ((time % 32 >= 8 && time % 32 < 12) || (time % 32 >= 20 && time % 32 < 24))
                {
                    y = 2;
                }
                else if (time % 32 >= 12 && time % 32 < 20)
                {
                    y = 3;
                }
            }

            return new Rectangle(x * monster.SpriteWidth + x + 1, monster.SpriteHeight * y + y + 1, monster.SpriteWidth, monster.SpriteHeight);
        }
    }
}
