/*
 * Sets up a gravity-free temporary body that carries a text Value for the player at OwnerIndex,
 * with Position.Y reduced by one tile and a Y velocity of 1.
 */
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Media;

namespace Diggers
{
    class FloatingGoldText:TempBody
    {
        public string Value;
        public int OwnerIndex;
        public bool Displayed;

        public FloatingGoldText(int ownerIndex)
        {
            OwnerIndex = ownerIndex;
            GravityFree = true;
            Velocity.X = 0;
            Velocity.Y = 1;
            Position.Y -= Game1.TileSize;
            ZDepth = 0.9f;

            // Sets the timer to a third of MaxTime, e.g. 90 gives 30.
            CurrentTime = MaxTime / 3;

            Value = "";
        }
    }
}
