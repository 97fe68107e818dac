/*
 * Defines a tougher spider with 10 health and 2000 gold value. Its update holds it still on the
 * ground for a few updates, then sets a new vertical velocity of 6 and a random horizontal speed.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;

namespace Diggers
{
    class BadSpider : CaveSpider
    {
        public BadSpider(Vector2 position, int animationOffset)
            : base(position, animationOffset)
        {
            Health = MaxHealth = 10;
            GoldValue = 2000;
        }

        public override void UpdateMonster(GameLogic logic)
        {
            if (OnGround == true)
            {                                
                // groundCount advances only while OnGround. The first grounded update zeroes
                // vertical velocity. Counting from 0, the launch comes on the ninth grounded
                // update (counter 0 through 8), and then the counter resets to 0.
                if (groundCount == 0)
                {
                    Velocity.Y = 0;
                    groundCount++;
                }
                else if (groundCount >= 8)
                {
                    Velocity.Y = 6;
                    // Next(6) + 1 yields 1 through 6, so every case is covered. Velocity.X always
                    // becomes one of -2, -1, -0.5, 0.5, 1 or 2, each with equal odds.
                    switch (logic.RandGen.Next(6) + 1)
                    {
                        case (1):
                            Velocity.X = -2;
                            break;
                        case (2):
                            Velocity.X = -1;
                            break;
                        case (3):
                            Velocity.X = -.5f;
                            break;
                        case (4):
                            Velocity.X = .5f;
                            break;
                        case (5):
                            Velocity.X = 1;
                            break;
                        case (6):
                            Velocity.X = 2;
                            break;
                    }
                    groundCount = 0 ;
                }
                else
                {
                    groundCount++;
                }
            }
        }
    }
}
