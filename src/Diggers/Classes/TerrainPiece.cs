using Microsoft.Xna.Framework;

namespace Diggers
{
    class TerrainPiece
    {
        public static int Size = 8;

        public static int NumberChoices = 39;
    }
}
