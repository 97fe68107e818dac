/*
 * Measures and shows frames per second as a game component. Update adds up game time, and once the
 * total passes one second it publishes the number of Draw calls counted in that window. Draw
 * counts itself and prints the last published rate with a one-pixel shadow. LoadContent(true) must
 * run before Draw, because Draw uses the sprite batch and font it creates.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;

namespace Diggers
{
    public class FrameRateCounter : DrawableGameComponent
    {
        ContentManager content;
        SpriteBatch spriteBatch;
        SpriteFont spriteFont;

        int frameRate = 0;
        int frameCounter = 0;
        TimeSpan elapsedTime = TimeSpan.Zero;

        public FrameRateCounter(Game game)
            : base(game)
        {
            content = new ContentManager(game.Services);
        }

        public void LoadContent(bool loadAllContent)
        {
            if (loadAllContent == true)
            {
                spriteBatch = new SpriteBatch(GraphicsDevice);
                spriteFont = content.Load<SpriteFont>("Content\\DiggerFont");
            }
        }

        public void UnloadContent(bool unloadAllContent)
        {
            if (unloadAllContent == true)
            {
                content.Unload();
            }
        }

        public override void Update(GameTime gameTime)
        {
            elapsedTime += gameTime.ElapsedGameTime;

            if (elapsedTime > TimeSpan.FromSeconds(1))
            {
                // Subtracting one second instead of zeroing keeps the overflow, so an elapsed 1.02
                // s leaves 0.02 s toward the next window.
                elapsedTime -= TimeSpan.FromSeconds(1);
                frameRate = frameCounter;
                frameCounter = 0;
            }
        }

        public override void Draw(GameTime gameTime)
        {
            frameCounter++;

            string fps = string.Format("fps: {0}", frameRate);

            spriteBatch.Begin();
            // Black text one pixel down and right is drawn first, then white text on top, which
            // gives a drop shadow.
            spriteBatch.DrawString(spriteFont, fps, new Vector2(33, 63), Color.Black);
            spriteBatch.DrawString(spriteFont, fps, new Vector2(32, 62), Color.White);
            spriteBatch.End();
        }
    }
}
