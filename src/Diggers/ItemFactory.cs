/*
 * Turns an integer item code, checked against the Item.Items enum values, into a new Body of the
 * matching kind at the given position. Rope and Drill take only the position, while the trap and
 * wall kinds also take the team and player ids.
 */
using Microsoft.Xna.Framework;

namespace Diggers
{
    static class ItemFactory
    {
        public static Body CreateItem(int item, Vector2 position, int teamId, int playerId, bool facingLeft)
        {
            // Stays null when the code matches none of the eight branches, so the caller receives
            // null.
            Body body = null;
            if(item == (int)Item.Items.Rope)
            {
                body = new Rope(position);

            }
            else if(item == (int)Item.Items.Drill)
            {
                body = new Drill(position);
            }
            else if(item == (int)Item.Items.SpikeTrap)
            {
                body = new SpikeTrap(position, teamId, playerId);
            }
            else if (item == (int)Item.Items.MetalWall)
            {
                body = new MetalWall(position, teamId, playerId);
            }
            else if(item == (int)Item.Items.ArrowTrap)
            {
                // Only the arrow trap receives facingLeft.
                body = new ArrowTrap(position, teamId, playerId, facingLeft);
            }
            else if(item == (int)Item.Items.BatTrap)
            {
                body = new BatTrap(position, teamId, playerId);
            }
            else if(item == (int)Item.Items.AleTrap)
            {
                body = new AleTrap(position, teamId, playerId);
            }
            else if(item == (int)Item.Items.PitTrap)
            {
                body = new PitTrap(position, teamId, playerId);
            }

            return body;
        }
    }
}
