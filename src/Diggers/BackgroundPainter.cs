/*
 * Draws the sky sprite once per viewport, scaled by the player's zoom, at a fixed world anchor.
 * The anchor moves further left for smaller game sizes and is turned into a screen position by
 * subtracting the viewport's top-left point in zoomed pixels.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Diggers
{
    static class BackgroundPainter
    {
        public static void DrawSky(SpriteBatch batch, List<Texture2D> sprites, Miner currentPlayer, Viewport viewport, int viewportIndex, bool isTutorial, GameOptions gameOptions)
        {
            var centerPoint = ObjectPainter.GetViewVector(currentPlayer, viewport, viewportIndex, isTutorial, gameOptions) * currentPlayer.Zoom;
            var topLeft = centerPoint - new Vector2(viewport.Width / 2f, viewport.Height / 2f);

            var xChangePoint = -128 * currentPlayer.Zoom;
            var yChangePoint = -72 * currentPlayer.Zoom;
            // Large keeps the anchor at (-128, -72) world units. Every other size moves it one
            // more 128 step left, and Cramped moves it two more. For example, Cramped at zoom 1
            // gives x = -384.
            if (gameOptions.GameSize != GameOptions.GameSizes.Large)
            {
                xChangePoint -= 128 * currentPlayer.Zoom;

                if (gameOptions.GameSize == GameOptions.GameSizes.Cramped)
                    xChangePoint -= 128 * currentPlayer.Zoom;
            }

            var point = new Vector2(xChangePoint, yChangePoint);
            var newPoint = point - topLeft;

            batch.Draw(sprites[(int)Game1.SpriteNames.Sky], newPoint, null,
                Color.White, 0, Vector2.Zero, currentPlayer.Zoom,
                SpriteEffects.None, 0);
        }
    }
}
