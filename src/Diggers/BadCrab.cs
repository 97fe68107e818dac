/*
 * Defines a tougher crab with 15 health, 1000 gold value and 1.5 times the inherited horizontal
 * speed. Its update digs out a neighbouring tile the same way the base crab does, then reverses
 * direction whenever turnTimer runs out.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;

namespace Diggers
{
    class BadCrab : CaveCrab
    {
        int turnTimer;

        public BadCrab(Vector2 position, int animationOffset)
            : base(position, animationOffset)
        {
            Health = MaxHealth = 15;
            GoldValue = 1000;

            Velocity.X = Velocity.X * 1.5f;
        }

        public override void UpdateMonster(GameLogic logic)
        {
            if (GetXTile() + 1 < logic.Terrain[0].Count && GetXTile() - 1 >= 0 && OnGround &&
                logic.Terrain[GetYTile()][GetXTile() + 1] != 0 && 
                logic.Terrain[GetYTile()][GetXTile() - 1] != 0) 
            {
                Random ran = new Random();
                int dir = ran.Next(2) * 2 - 1;
                if (logic.Terrain[GetYTile()][GetXTile() + dir] == 1)
                {
                    logic.Terrain[GetYTile()][GetXTile() + dir] = 0;

                    Game1.PlaySound((int)Game1.SfxName.DigDirt, .15f);
                }
            }
            // turnTimer starts at 0, so the first update turns at once. After that a new timer
            // from 0 to 179 is drawn; a draw of 0 makes the very next update turn again, because
            // the decrement takes it below zero.
            if (turnTimer <= 0)
            {
                turnTimer = logic.RandGen.Next(180);
                Velocity.X *= -1;
            }
            turnTimer--;
        }

    }
}
