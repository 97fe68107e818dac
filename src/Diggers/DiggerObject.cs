/*
 * Holds the position, sprite index, draw depth, tint and sprite size shared by every drawn game
 * object.
 */
using Microsoft.Xna.Framework;

namespace Diggers
{
    public class DiggerObject
    {
        public Vector2 Position;

        public int SpriteIndex;
        public float ZDepth;
        public Color ObjColor;

        public int SpriteWidth;
        public int SpriteHeight;
    }
}
