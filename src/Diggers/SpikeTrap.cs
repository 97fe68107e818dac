/*
 * Creates a trap for a team and player, drawn with the SpikeTrap sprite at 32 by 32 and depth 0.5.
 */
using Microsoft.Xna.Framework;

namespace Diggers
{
    class SpikeTrap:Trap
    {
        public SpikeTrap(Vector2 position, int teamId, int playerId):base(position, teamId, playerId)
        {
            SpriteIndex = (int)Game1.SpriteNames.SpikeTrap;
            ZDepth = 0.5f;
            SpriteWidth = 32;
            SpriteHeight = 32;
        }
    }
}
