/*
 * Defines an arrow projectile that hurts miners. It starts with a horizontal velocity of 8 toward
 * its facing side and a Y velocity of 2, and it carries owner and placer ids.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace Diggers
{
    class Arrow : TempBody
    {
        public bool FacingLeft;
        public int OwnedBy;
        public int PlacedBy;

        public Arrow(Vector2 position, int spriteWidth, int spriteHeight, int spriteIndex, bool left, int ownedBy, int placedBy)
            : base(position, spriteWidth, spriteHeight, spriteIndex, 1)
        {
            FacingLeft = left;
            HurtsMiner = true;
            Velocity.X = left ? -8 : 8;
            Velocity.Y = 2;
            OwnedBy = ownedBy;
            PlacedBy = placedBy;
        }
    }
}
