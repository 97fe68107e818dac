/*
 * Draws miners and radar arrows for one viewport. Positions are placed relative to the viewport
 * centre using ObjectPainter.GetViewVector and scaled by the viewing player's zoom. Draw renders
 * each living miner as two layers from the miner sheet, the non-coat layer tinted with FaceColor
 * and the coat layer with ObjColor, both chosen by FindMinerSprite. Tints change with power-up
 * state or a damage flash, and a swinging pick or sword is drawn on top. DrawRadar draws one arrow
 * near the current player, turned toward a target point. Layer depths add PlayerId/100 so
 * overlapping miners keep a stable order.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace Diggers
{
    static class MinerPainter
    {
        /// <summary>
        /// The arrow sits 32 world units from the player toward pointTo and is raised 14 units. Its
        /// screen point is the centre plus (Position - viewVector + offset) * Zoom.
        /// </summary>
        public static void DrawRadar(SpriteBatch spriteBatch, List<Texture2D> loadedSprites, List<Miner> players, Miner currentPlayer, Viewport viewport, Vector2 pointTo, Color arrowColor, int viewportIndex, bool isTutorial, GameOptions gameOptions)
        {
            var viewVector = ObjectPainter.GetViewVector(currentPlayer, viewport, viewportIndex, isTutorial, gameOptions);

            var center = new Vector2(viewport.Width / 2f, viewport.Height / 2f);
            var cameraPoint = currentPlayer.Position - viewVector;

            var offset = new Vector2(12, 12);
            var vector = pointTo - currentPlayer.Position;
            vector.Normalize();
            vector = vector * 32;
            // Atan only spans -π/2 to π/2, so targets to the right (X > 0) get π added to reach
            // the other half-circle.
            var angle = Math.Atan(vector.Y / vector.X);

            if (vector.X > 0)
                angle += Math.PI;

            vector.Y -= 14;
            // Yellow arrows draw at depth 0.76, just above arrows of other colours at 0.75.
            spriteBatch.Draw(loadedSprites[(int)Game1.SpriteNames.Radar], center + (cameraPoint + vector) * currentPlayer.Zoom,
                                                       null,
                                                       arrowColor, (float)angle, offset, currentPlayer.Zoom,
                                                       SpriteEffects.None, arrowColor == Color.Yellow ? 0.76f : 0.75f);
        }

        public static void Draw(SpriteBatch spriteBatch, List<Texture2D> loadedSprites, List<Miner> players, Miner currentPlayer, Viewport viewport, int viewportIndex, bool isTutorial, GraphicsDevice device, GameOptions gameOptions)
        {
            var center = new Vector2(viewport.Width / 2f, viewport.Height / 2f);
            // viewVector is zoomed here, so cameraPoint is the miner's zoomed offset from the
            // viewport centre.
            var viewVector = ObjectPainter.GetViewVector(currentPlayer, viewport, viewportIndex, isTutorial, gameOptions) * currentPlayer.Zoom;

            foreach (var miner in players)
            {
                if (miner.Alive)
                {
                    var cameraPoint = miner.Position * currentPlayer.Zoom - viewVector;
                    // The origin is the bottom-centre of the sprite, so that point lands on the
                    // miner's Position.
                    var offset = new Vector2(miner.SpriteWidth / 2f, miner.SpriteHeight);

                    // An active Thief is drawn only in its own player's view, at half alpha. In
                    // any other viewport nothing but a swing overlay is drawn for it.
                    if (miner.Power == Miner.PowerUp.Thief && miner.AbilityActive)
                    {
                        if (miner == currentPlayer)
                        {
                            var faceColor = miner.FaceColor;
                            faceColor.A = 128;
                            var coatColor = miner.ObjColor;
                            coatColor.A = 128;

                            spriteBatch.Draw(loadedSprites[(int)Game1.SpriteNames.Miner], center + cameraPoint,
                                            new Rectangle?(FindMinerSprite(miner, false)),
                                            faceColor, 0.0f, offset, currentPlayer.Zoom,
                                            SpriteEffects.None, 0.52f + miner.PlayerId / 100f);

                            spriteBatch.Draw(loadedSprites[(int)Game1.SpriteNames.Miner], center + cameraPoint,
                                           new Rectangle?(FindMinerSprite(miner, true)),
                                           coatColor, 0.0f, offset, currentPlayer.Zoom,
                                           SpriteEffects.None, 0.521f + miner.PlayerId / 100f);
                        }
                    }
                    else if (miner.Power == Miner.PowerUp.Warrior && miner.AbilityActive)
                    {

                        // An active Warrior's face layer is set to dark grey (RGB 64) while
                        // keeping its alpha.
                        var color = miner.FaceColor;
                        color.B = 64;
                        color.G = 64;
                        color.R = 64;

                        spriteBatch.Draw(loadedSprites[(int)Game1.SpriteNames.Miner], center + cameraPoint,
                           new Rectangle?(FindMinerSprite(miner, false)),
                           color, 0.0f, offset, currentPlayer.Zoom,
                           SpriteEffects.None, 0.5f + miner.PlayerId / 100f);

                        spriteBatch.Draw(loadedSprites[(int)Game1.SpriteNames.Miner], center + cameraPoint,
                            new Rectangle?(FindMinerSprite(miner, true)),
                            miner.ObjColor, 0.0f, offset, currentPlayer.Zoom,
                            SpriteEffects.None, 0.501f + miner.PlayerId / 100f);
                    }
                    else
                    {
                        // A flashing miner draws normally while FlashCount is 20 to 39. At any
                        // other count its face layer turns pure red.
                        if (!miner.Flash || (miner.FlashCount >= 20 && miner.FlashCount < 40))
                        {
                            spriteBatch.Draw(loadedSprites[(int)Game1.SpriteNames.Miner], center + cameraPoint,
                                new Rectangle?(FindMinerSprite(miner, false)),
                                miner.FaceColor, 0.0f, offset, currentPlayer.Zoom,
                                SpriteEffects.None, 0.5f + miner.PlayerId / 100f);

                            spriteBatch.Draw(loadedSprites[(int)Game1.SpriteNames.Miner], center + cameraPoint,
                                new Rectangle?(FindMinerSprite(miner, true)),
                                miner.ObjColor, 0.0f, offset, currentPlayer.Zoom,
                                SpriteEffects.None, 0.501f + miner.PlayerId / 100f);
                        }
                        else
                        {
                            var faceColor = miner.FaceColor;
                            var objColor = miner.ObjColor;

                            faceColor.R = 255;
                            faceColor.B = 0;
                            faceColor.G = 0;

                            spriteBatch.Draw(loadedSprites[(int)Game1.SpriteNames.Miner], center + cameraPoint,
                                new Rectangle?(FindMinerSprite(miner, false)),
                                faceColor, 0.0f, offset, currentPlayer.Zoom,
                                SpriteEffects.None, 0.5f + miner.PlayerId / 100f);

                            spriteBatch.Draw(loadedSprites[(int)Game1.SpriteNames.Miner], center + cameraPoint,
                                new Rectangle?(FindMinerSprite(miner, true)),
                                objColor, 0.0f, offset, currentPlayer.Zoom,
                                SpriteEffects.None, 0.501f + miner.PlayerId / 100f);
                        }
                    }

                    // A tool overlay is drawn only while a cooldown runs (CooldownTimer not -1)
                    // and a swing is set. Its origin comes from the miner's sprite size, not the
                    // tool texture.
                    if (miner.CooldownTimer != -1 && miner.SwingState != Miner.SwingStates.Empty)
                    {
                        offset = new Vector2(miner.SpriteWidth * 3 / 2f, miner.SpriteHeight / 2f);

                        /* Determine Sprite Direction */
                        var effects = miner.FacingLeft ? SpriteEffects.None : SpriteEffects.FlipHorizontally;

                        /* Determine Sprite */
                        var sprite = -1;
                        // This shifts the draw point up half a zoomed sprite height, from the
                        // sprite's base to its middle.
                        cameraPoint.Y -= miner.SpriteHeight * currentPlayer.Zoom / 2;

                        /* Determine Sprite Angle */
                        /* Determine Sprite Free Spin Angle */
                        var angle = 0f;
                        var freeSpin = 0f;

                        if (miner.SwingState == Miner.SwingStates.PickAx)
                        {
                            sprite = (int)Game1.SpriteNames.AxOut;
                            // The pick turns 2.25° per elapsed cooldown tick away from 90°,
                            // decreasing when facing left and increasing when facing right. For
                            // example, 20 ticks give 90 ± 45°.
                            var count = Miner.MiningCooldown - miner.CooldownTimer;
                            freeSpin = miner.FacingLeft ? (float)Math.PI * (90 - (count * 9 / 4f)) / 180f :
                                (float)Math.PI * (90 + (count * 9 / 4f)) / 180f;
                        }

                        if (miner.SwingState == Miner.SwingStates.Sword)
                        {
                            // The sword shows only for the first 20 ticks. Its count starts at 8,
                            // so at 4.5° per tick the arc runs from 90 ± 36° to 90 ± 126°.
                            if (Miner.AttackCooldown - miner.CooldownTimer <= 20)
                            {
                                sprite = (int)Game1.SpriteNames.SwordOut;
                                var count = Miner.AttackCooldown - miner.CooldownTimer + 8;
                                freeSpin = miner.FacingLeft ? (float)Math.PI * (90 - (count * 9 / 2f)) / 180f :
                                    (float)Math.PI * (90 + (count * 9 / 2f)) / 180f;
                            }
                        }

                        // Up and down swings add a quarter or three-quarter turn, mirrored by
                        // facing. Other directions keep 0.
                        if (miner.SwingDirection == Miner.SwingDirections.Up)
                        {
                            angle = miner.FacingLeft ? (float)Math.PI / 2 : (float)Math.PI * 3 / 2;
                        }
                        else if (miner.SwingDirection == Miner.SwingDirections.Down)
                        {
                            angle = miner.FacingLeft ? (float)Math.PI * 3 / 2 : (float)Math.PI / 2;
                        }

                        // If no sprite was chosen, as with a sword past 20 ticks, nothing is
                        // drawn.
                        if (sprite != -1)
                            spriteBatch.Draw(loadedSprites[sprite], cameraPoint + center,
                                                 null,
                                                 Color.White, angle + freeSpin, offset, currentPlayer.Zoom,
                                                 effects, 0.75f);
                    }
                }
            }

        }


        /// <summary>
        /// Sheet column 0 is the non-coat layer and column 1 the coat layer, with 2 added when
        /// facing left. Rows are 8 when airborne, 9 or 10 on a ladder, and 0 to 7 when walking;
        /// idle uses row 0. Cells are separated by 1-pixel gaps, hence the added index terms and
        /// the +1 y offset.
        /// </summary>
        private static Rectangle FindMinerSprite(Miner miner, bool coat)
        {
            var xSpriteNumber = coat ? 1 : 0;
            var ySpriteNumber = 0;

            if (miner.FacingLeft)
                xSpriteNumber = xSpriteNumber + 2;

            if (miner.OnLadder)
            {
                ySpriteNumber = ySpriteNumber + 9;
                // On a ladder the column ignores facing and alternates every 32 units of height,
                // while the row flips every 16.
                xSpriteNumber = miner.Position.Y % (64) > 32 ? 0 : 2;

                if (coat)
                    xSpriteNumber++;

                //change climbing direction based off movement number
                if (miner.Position.Y % 32 > 16)
                    ySpriteNumber++;

            }
            else if (!miner.OnGround)
            {
                ySpriteNumber = ySpriteNumber + 8;
            }
            else if (Math.Abs(miner.Velocity.X) > 0.1f)
            {
                // The walk row is floor((X mod 128) / 16), reversed when facing left. For example,
                // X = 50 gives row 3, or row 4 facing left.
                ySpriteNumber = (int)((miner.Position.X % (16 * 8)) / 16);

                if (miner.FacingLeft)
                    ySpriteNumber = 7 - ySpriteNumber;
            }

            return new Rectangle(miner.SpriteWidth * xSpriteNumber + xSpriteNumber,
                                 miner.SpriteHeight * ySpriteNumber + ySpriteNumber + 1,
                                 miner.SpriteWidth + 1, miner.SpriteHeight);
        }

        /// <summary>
        /// Builds a width × height texture with full alpha whose red channel is the pixel index mod
        /// 255. For example, pixel 300 gets red 45.
        /// </summary>
        private static Texture2D CreateRectangle(int width, int height, GraphicsDevice device)
        {
            var rectangleGraphics = new Texture2D(device, width, height);
            var rectangleData = new Color[width * height];

            for (var i = 0; i < rectangleData.Length; i++)
            {
                rectangleData[i] = new Color(i % 255, 0, 0, 255);
            }


            rectangleGraphics.SetData(rectangleData);

            return rectangleGraphics;
        }
    }
}
