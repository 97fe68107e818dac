using Microsoft.Xna.Framework;

namespace Diggers
{
    partial class TerrainPiece
    {
        public static int Size = 8;

        public static int NumberChoices = 39;
    }
}
