using Microsoft.Xna.Framework;
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework.Graphics;

namespace Diggers
{
    partial class TerrainPiece
    {
        public static int Size = 8;

        public static int NumberChoices = 39;

        /// <summary>
        /// Indexed as Dirt[row][column], each row holding Size tile values.
        /// </summary>
        public List<List<int>> Dirt;
        public List<Treasure> Treasures;

        private void FillWithGold(int numGold, int rowOffset, int columnOffset, Random random) {
            var x = -1;
            var y = 0;
            var iterations = 0;
            // Each pass places one treasure; x returns to -1 so a fresh tile is drawn, and two
            // treasures may share a tile.
            while (iterations < numGold) {
                while(x == -1) {
                    x = random.Next(Size);
                    y = random.Next(Size);
                    // Tiles holding 2, 3 or 4 are redrawn.
                    if (this.Dirt[y][x] == 2 || this.Dirt[y][x] == 4 || this.Dirt[y][x] == 3) {
                        x = -1;
                    }
                }
                // The upper bound is exclusive, so values run 5 to 15.
                var value = random.Next(5, 16);
                // Pixel position is piece offset plus tile offset in TileSize units, plus 16,
                // moved down 32 per sky row.
                this.Treasures.Add(new Treasure(value, new Vector2(columnOffset * Size * Game1.TileSize + (x * Game1.TileSize) + 16, rowOffset * Size * Game1.TileSize + (y * Game1.TileSize) + 16 + (Map.NumSkyRows * 32))));
                x = -1;
                iterations += 1;
            }
        }
    }
}
