/*
 * Holds a 32-pixel square sign with text at a position.
 */
using Microsoft.Xna.Framework;

namespace Diggers
{
	class Sign : Body
	{
		public string Text;

		public Sign(Vector2 position, string text)
		{
			Text = text;
			this.Position = position;
            this.SpriteIndex = (int)Game1.SpriteNames.Sign;
			this.SpriteHeight = SpriteWidth = 32;
			this.ZDepth = 0.4f;
            this.ObjColor = Color.White;
        }

        /// <summary>
        /// Ignores its argument and returns a sign at the origin with empty text.
        /// </summary>
        public override Body Copy(int i)
        {
            return new Sign(Vector2.Zero, "");
        }
    }
}
