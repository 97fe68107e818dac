/*
 * Draws world objects other than monsters into a player's viewport: dirt debris, general objects,
 * rope pieces, treasure and floating text. Each draw method starts from GetViewVector, which
 * clamps the camera centre to the world edges, and turns it into a zoomed top-left offset.
 * Anything outside the viewport is culled, and the rest is drawn at position times zoom minus that
 * offset. The DrawObject overloads all pass through to the full version, supplying no flips, scale
 * 1 and timer 0 as defaults.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Diggers
{
    static class ObjectPainter
    {

        public static void DrawDirtDebris(SpriteBatch batch, List<Texture2D> sprites, DirtClod dirt, Miner currentPlayer, Viewport viewport, float scale, int viewportIndex, bool isTutorial, GameOptions gameOptions)
        {
            // The cull uses a fixed 16-unit box around the clod rather than its sprite size. The
            // source is a half-tile square chosen by Column and Row, with its origin at that
            // square's bottom centre.
            Vector2 playerViewVector = ObjectPainter.GetViewVector(currentPlayer, viewport, viewportIndex, isTutorial, gameOptions) * currentPlayer.Zoom - new Vector2(viewport.Width / 2f, viewport.Height / 2f);
            if ((dirt.Position.X + 16) * currentPlayer.Zoom >= playerViewVector.X &&
                (dirt.Position.X - 16) * currentPlayer.Zoom <= playerViewVector.X + viewport.Width  &&
                (dirt.Position.Y) * currentPlayer.Zoom >= playerViewVector.Y &&
                (dirt.Position.Y - 16) * currentPlayer.Zoom <= playerViewVector.Y + viewport.Height)
            {
                batch.Draw(sprites[dirt.SpriteIndex], dirt.Position * currentPlayer.Zoom - playerViewVector,
                new Rectangle(dirt.Column * Game1.TileSize / 2, dirt.Row * Game1.TileSize / 2, Game1.TileSize / 2, Game1.TileSize / 2), dirt.ObjColor, 0, new Vector2(Game1.TileSize / 4, Game1.TileSize / 2), scale * currentPlayer.Zoom, 0, dirt.ZDepth);
            }
        }

        public static void DrawObject(SpriteBatch batch, List<Texture2D> sprites, DiggerObject obj, Miner currentPlayer, Viewport viewport,
            int viewportIndex, bool isTutorial, GameOptions gameOptions)
        {
           DrawObject(batch, sprites, obj, currentPlayer, viewport, viewportIndex, isTutorial, false, false, 1, 0, gameOptions);
        }

        public static void DrawObject(SpriteBatch batch, List<Texture2D> sprites, DiggerObject obj, Miner currentPlayer, Viewport viewport,
            int viewportIndex, bool isTutorial, bool vertFlip, GameOptions gameOptions)
        {
            DrawObject(batch, sprites, obj, currentPlayer, viewport, viewportIndex, isTutorial, vertFlip, false, gameOptions);
        }

        public static void DrawObject(SpriteBatch batch, List<Texture2D> sprites, DiggerObject obj, Miner currentPlayer, Viewport viewport,
            int viewportIndex, bool isTutorial, bool vertFlip, bool horFlip, GameOptions gameOptions)
        {
           DrawObject(batch, sprites, obj, currentPlayer, viewport, viewportIndex, isTutorial, vertFlip, horFlip, 1, gameOptions);
        }

        public static void DrawObject(SpriteBatch batch, List<Texture2D> sprites, DiggerObject obj, Miner currentPlayer, Viewport viewport,
            int viewportIndex, bool isTutorial, bool vertFlip, bool horFlip, float scale, GameOptions gameOptions)
        {

            DrawObject(batch, sprites, obj, currentPlayer, viewport,
            viewportIndex, isTutorial, vertFlip, horFlip, scale, 0, gameOptions);
        }

        public static void DrawObject(SpriteBatch batch, List<Texture2D> sprites, DiggerObject obj, Miner currentPlayer, Viewport viewport,
            int viewportIndex, bool isTutorial, bool vertFlip, bool horFlip, float scale, int timer, GameOptions gameOptions)
        {
            Vector2 playerViewVector = ObjectPainter.GetViewVector(currentPlayer, viewport, viewportIndex, isTutorial, gameOptions) * currentPlayer.Zoom - new Vector2(viewport.Width, viewport.Height)/2;
            // The horizontal test allows a full SpriteWidth on each side of Position. That is
            // wider than the half width the sprite covers from its bottom-centre origin.
            if ((obj.Position.X + obj.SpriteWidth) * currentPlayer.Zoom >= playerViewVector.X && 
                (obj.Position.X - obj.SpriteWidth ) * currentPlayer.Zoom <= playerViewVector.X + viewport.Width &&
                (obj.Position.Y) * currentPlayer.Zoom >= playerViewVector.Y &&
                (obj.Position.Y - obj.SpriteHeight) * currentPlayer.Zoom <= playerViewVector.Y + viewport.Height)
            {
                // Only one flip is applied here, so horFlip takes precedence when both flags are
                // set.
                SpriteEffects spriteEffect= horFlip ? SpriteEffects.FlipHorizontally : vertFlip ? SpriteEffects.FlipVertically : SpriteEffects.None;
                
                // Non-traps are always drawn. A trap is hidden only when it is deployed and the
                // viewer's team is not in VisibleTo.
                if (!(obj is Trap) || (obj as Trap).VisibleTo.Contains(currentPlayer.TeamId) || !(obj as Trap).Deployed)
                {

                    batch.Draw(sprites[obj.SpriteIndex], obj.Position * currentPlayer.Zoom - playerViewVector, FindRectangle(obj, timer), obj.ObjColor, 0, new Vector2(obj.SpriteWidth / 2f, obj.SpriteHeight), scale * currentPlayer.Zoom, spriteEffect, obj.ZDepth);
                }
            }
        }

        /// <summary>
        /// A null result makes SpriteBatch.Draw use the whole texture. A drill advances one
        /// 24-pixel frame every 45 timer ticks (timer 100 gives x = 48), so through the overloads
        /// that pass timer 0 it shows frame 0. A floating drill icon always shows the first frame.
        /// </summary>
        public static Rectangle? FindRectangle(DiggerObject obj, int timer)
        {
            if (obj is Drill)
            {
                return new Rectangle((timer/45) * 24, 0, 24, 24);
            }
            else if (obj is FloatingItemSprite && (obj as FloatingItemSprite).SpriteIndex == (int)Game1.SpriteNames.Drill)
            {

                return new Rectangle(0, 0, 24, 24);
            }

            return null;
        }

        public static void DrawRope(SpriteBatch batch, List<Texture2D> sprites, Rectangle ropeTile, bool topRope, Miner player, Viewport viewport, int viewportIndex, bool isTutorial, GameOptions gameOptions)
        {
            Vector2 playerViewVector = ObjectPainter.GetViewVector(player, viewport, viewportIndex, isTutorial, gameOptions) * player.Zoom - new Vector2(viewport.Width, viewport.Height) / 2;
            int spriteIndex = topRope ? (int)Game1.SpriteNames.RopeTop : (int)Game1.SpriteNames.RopePart;
            int topAdjustment = topRope ? -1 : 0;
            // Rope pieces are not culled. Each is drawn from its tile's top-left corner (zero
            // origin) at depth 0.4, and the top piece uses the RopeTop sprite shifted one unit
            // left.
            batch.Draw(sprites[spriteIndex], new Vector2(ropeTile.X + topAdjustment, ropeTile.Y) * player.Zoom - playerViewVector,
                null, Color.White, 0, Vector2.Zero, player.Zoom, SpriteEffects.None, 0.4f);
        }
        /// <summary>
        /// Returns the camera centre in world units. It starts from the player's position and is
        /// clamped so the view shows at most 128/zoom units past the left and right world edges and
        /// 72/zoom past the top and bottom.
        /// </summary>
        public static Vector2 GetViewVector(Miner player, Viewport viewport, int viewportIndex, bool isTutorial, GameOptions gameOptions)
        {
             Vector2 viewVector = player.Position;
                        // When the viewport is wider than the world plus both margins, the centre
                        // is fixed at GameWidth/2, since (GameWidth + 256/z - W/z)/2 + W/(2z) -
                        // 128/z reduces to GameWidth/2.
                        if (viewport.Width / player.Zoom > GameLogic.GameWidth + 256 / player.Zoom)
                        {
                            viewVector.X = (GameLogic.GameWidth + 256/player.Zoom - (viewport.Width/ player.Zoom)) / 2 + viewport.Width / (2 * player.Zoom) - 128 / player.Zoom;
                        }
                        else if ((player.Position.X) < (viewport.Width / (2 * player.Zoom) - 128 / player.Zoom))
                        {
                            // Left clamp: a centre of W/(2z) - 128/z puts the view's left edge at
                            // -128/z. For example, W = 800 and z = 1 give a centre of 272 and a
                            // left edge of -128.
                            viewVector.X = viewport.Width / (2 * player.Zoom) - 128 / player.Zoom;
                        }
                        else if ((player.Position.X) > GameLogic.GameWidth + 128 / player.Zoom - viewport.Width / (2 * player.Zoom))
                        {
                            // Right clamp: the centre becomes GameWidth + 128/z - W/(2z), which
                            // puts the view's right edge at GameWidth + 128/z.
                            viewVector.X = GameLogic.GameWidth + 256/player.Zoom - viewport.Width / (2 * player.Zoom) - 128 / player.Zoom;
                        }

                        if ((player.Position.Y) < (viewport.Height / (2 * player.Zoom) - 72 / player.Zoom))
                        {
                            // The vertical clamps mirror the horizontal ones with a 72/zoom
                            // margin, but there is no centring branch for a world shorter than the
                            // view.
                            viewVector.Y = viewport.Height / (2 * player.Zoom) - 72 / player.Zoom;
                        }
                        else if ((player.Position.Y) > GameLogic.GameHeight + 72 / player.Zoom - viewport.Height / (2 * player.Zoom))
                        {
                            // 2 * 72 / z is 144/z, so this centre puts the view's bottom edge at
                            // GameHeight + 72/z.
                            viewVector.Y = GameLogic.GameHeight + 2 * 72 / player.Zoom - viewport.Height / (2 * player.Zoom) - 72 / player.Zoom;
                        }

                        return viewVector;
        }
        public static void DrawTreasure(SpriteBatch batch, List<Texture2D> sprites, Treasure obj, Miner currentPlayer, Viewport viewport, int viewportIndex, bool isTutorial, GameOptions gameOptions)
        {
            Vector2 playerViewVector = ObjectPainter.GetViewVector(currentPlayer, viewport, viewportIndex, isTutorial, gameOptions) * currentPlayer.Zoom - new Vector2(viewport.Width, viewport.Height)/2;
            // Values of 50 or more use 12-pixel cells from sheet row y = 1; smaller values use
            // 8-pixel cells from y = 13. The origin (size/4, size/2) comes out as (3, 6) or (2,
            // 4).
            int size = obj.Value >= 50 ? 12 : 8;
            if ((obj.Position.X + size) * currentPlayer.Zoom >= playerViewVector.X &&
                (obj.Position.X - size) * currentPlayer.Zoom <= playerViewVector.X + viewport.Width &&
                (obj.Position.Y) * currentPlayer.Zoom >= playerViewVector.Y &&
                (obj.Position.Y - size) * currentPlayer.Zoom <= playerViewVector.Y + viewport.Height)
            {
                int bonusIndex = obj.Value >= 50 ? 1 : 13;
                // The tinted left cell is drawn first, and the white cell to its right is layered
                // on top at ZDepth + .001.
                batch.Draw(sprites[obj.SpriteIndex], obj.Position * currentPlayer.Zoom - playerViewVector, new Rectangle(1, bonusIndex, size, size),
                    obj.ObjColor, 0, new Vector2(size / 4, size / 2), currentPlayer.Zoom, SpriteEffects.None, obj.ZDepth);
                batch.Draw(sprites[obj.SpriteIndex], obj.Position * currentPlayer.Zoom - playerViewVector, new Rectangle(1 + size, bonusIndex, size, size), 
                    Color.White, 0, new Vector2(size / 4, size / 2), currentPlayer.Zoom, SpriteEffects.None, obj.ZDepth + .001f);
            }
        }

        internal static void DrawFloatingText(SpriteBatch batch, SpriteFont font, FloatingGoldText text, Miner currentPlayer, Viewport viewport, int viewportIndex, bool isTutorial, GameOptions gameOptions)
        {
            Vector2 playerViewVector = ObjectPainter.GetViewVector(currentPlayer, viewport, viewportIndex, isTutorial, gameOptions) * currentPlayer.Zoom - new Vector2(viewport.Width, viewport.Height) / 2;
            if ((text.Position.X + 16) * currentPlayer.Zoom >= playerViewVector.X &&
                (text.Position.X - 16) * currentPlayer.Zoom <= playerViewVector.X + viewport.Width &&
                (text.Position.Y) * currentPlayer.Zoom >= playerViewVector.Y &&
                (text.Position.Y - 16) * currentPlayer.Zoom <= playerViewVector.Y + viewport.Height)
            {
                // Using half the measured string size as the origin centres the text on Position,
                // and the 0.6 × zoom scale is applied around that point.
                Vector2 cenVector = font.MeasureString(text.Value) / 2;
                batch.DrawString(font, text.Value, text.Position * currentPlayer.Zoom - playerViewVector, text.ObjColor, 0, cenVector, 0.6f * currentPlayer.Zoom, SpriteEffects.None, text.ZDepth);

            }
        }
    }
}
