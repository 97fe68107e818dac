using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Diggers
{
    partial class TerrainPiece
    {
        public List<List<int>> Dirt;
        public List<Treasure> Treasures;
    }
}
