/*
 * Holds a treasure's value and grabbed flag, deriving its draw depth and colour from the value.
 */
using Microsoft.Xna.Framework;

namespace Diggers
{
    class Treasure : DiggerObject
    {
        public int Value;
        public bool Grabbed;

        public Treasure(int value, Vector2 position)
        {
            this.Value = value;
            this.Position = position;
            this.SpriteIndex = (int)Game1.SpriteNames.Jewel;
            // The depth uses only value % 1000. For example, 1240 gives 0.8 + 240/10000 = 0.824.
            this.ZDepth = 0.8f + ((float)value % 1000) / 10000;  // like 1 hundreth difference.
            this.ObjColor = value >= 500 ? Color.Red : value >= 200 ? Color.Green : value >= 50 ? Color.Blue : Color.Yellow;
        }
    }
}
