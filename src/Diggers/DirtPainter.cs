/*
 * Renders the terrain grid tile by tile from one shared soil sheet. Draw walks every cell plus a
 * margin of 3 rows and 24 columns on each side, skips cells outside the viewport, and decides for
 * each whether it is border or playable, then which fill, backdrop and edge strips it gets. A
 * value of 1 draws as dirt and 2 as rock; 3 or 5 draw as dirt only when TrapHidden finds a trap
 * hidden as wall from the player's team. GetRectangle, GetEdgeRectangle and GetBackgroundRectangle
 * map a cell to a source rectangle, using modulo arithmetic so neighbouring tiles vary. Layer
 * depths stack the result: backdrops at 0.1, fills at 0.55, edge strips at 0.65 to 0.72.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Diggers
{
    class DirtPainter
    {
        /// <summary>
        /// Every tile's screen position is its zoomed world position (index * TileSize * Zoom)
        /// minus topLeft, the zoomed world point at the viewport's top-left corner.
        /// </summary>
        public static void Draw(SpriteBatch batch, List<Texture2D> soilSprites, List<List<int>> terrain, Miner currentPlayer, Viewport viewport, List<Trap> traps, int viewportIndex, Game1.GameState gameState, GameOptions gameOptions)
        {
            // Both tutorial states share one layout. There, rows outside the grid and the last two
            // columns are border; in normal play, the last column and last row are.
            var isTutorial = gameState == Game1.GameState.TutorialAdvanced || gameState == Game1.GameState.TutorialBasic;

            var centerPoint = ObjectPainter.GetViewVector(currentPlayer, viewport, viewportIndex, isTutorial, gameOptions) * currentPlayer.Zoom;
            var topLeft = centerPoint - new Vector2(viewport.Width / 2f, viewport.Height / 2f);

            // The loop overshoots the grid by 3 rows and 24 columns per side so border tiles fill
            // the screen beyond the map. Width always comes from terrain[0], so terrain needs at
            // least one row and each row is treated as that long.
            for (var rowIndex = -3; rowIndex < terrain.Count + 3; rowIndex++)
            {
                for (var columnIndex = -24; columnIndex < terrain[0].Count + 24; columnIndex++)
                {
                    // This is the culling test. A tile spans column*TileSize*Zoom to
                    // (column+1)*TileSize*Zoom, and it is kept if that span touches topLeft to
                    // topLeft plus the viewport size on both axes.
                    if ((columnIndex + 1) * Game1.TileSize * currentPlayer.Zoom >= topLeft.X &&
                        columnIndex * Game1.TileSize * currentPlayer.Zoom <= topLeft.X + viewport.Width &&
                        (rowIndex + 1) * Game1.TileSize * currentPlayer.Zoom >= topLeft.Y &&
                        rowIndex * Game1.TileSize * currentPlayer.Zoom <= topLeft.Y + viewport.Height)
                    {
                        // A cell is border if its column is negative, in either mode. In a
                        // tutorial it is also border if its row is outside the grid or its column
                        // is at Count-2 or beyond. In normal play it is also border if its column
                        // is at Count or beyond, or its row is the last one. Non-tutorial cells
                        // with negative rows fall through both branches and draw nothing.
                        if ((isTutorial && (rowIndex < 0 || rowIndex >= terrain.Count)) || columnIndex < 0 || (isTutorial && columnIndex >= terrain[0].Count - 2) || (!isTutorial && (columnIndex >= terrain[0].Count || rowIndex >= terrain.Count - 1)))
                        {
                            // On the last sky row, border cells get a grass backdrop plus a brown
                            // top-edge strip, except at column Count-32. The backdrop is placed
                            // one pixel right of the tile's position.
                            if (rowIndex == Map.NumSkyRows - 1 && columnIndex != terrain[0].Count - 32)
                            {
                                batch.Draw(soilSprites[0],
                                    new Vector2(columnIndex * Game1.TileSize * currentPlayer.Zoom + 1, (rowIndex) * Game1.TileSize * currentPlayer.Zoom) - topLeft,
                                    GetBackgroundRectangle(rowIndex, columnIndex, false, true),
                                    Color.White, 0, Vector2.Zero, currentPlayer.Zoom,
                                    SpriteEffects.None, 0.1f);

                                batch.Draw(soilSprites[0],
                                    new Vector2(columnIndex * Game1.TileSize * currentPlayer.Zoom, (rowIndex) * Game1.TileSize * currentPlayer.Zoom) - topLeft,
                                    new Rectangle?(DirtPainter.GetEdgeRectangle(rowIndex, columnIndex, true, false, false, false)),
                                    Color.Brown, 0, Vector2.Zero, currentPlayer.Zoom,
                                    SpriteEffects.None, 0.65f);
                            }

                            // Border cells below the sky are filled with brown-tinted dirt. The
                            // inner test only excludes a negative row at column Count-32 in the
                            // advanced tutorial.
                            if (rowIndex >= Map.NumSkyRows)
                            {
                                if (rowIndex >= 0 || columnIndex != terrain[0].Count - 32 || gameState != Game1.GameState.TutorialAdvanced)
                                {
                                    batch.Draw(soilSprites[0],
                                                        new Vector2(columnIndex * Game1.TileSize * currentPlayer.Zoom, (rowIndex) * Game1.TileSize * currentPlayer.Zoom) - topLeft,
                                                        new Rectangle?(DirtPainter.GetRectangle(rowIndex, columnIndex, false)),
                                                        Color.Brown, 0, Vector2.Zero, currentPlayer.Zoom,
                                                        SpriteEffects.None, 0.55f);
                                }
                            }
                            
                            // Above a tutorial grid, column Count-32 gets a backdrop plus right
                            // and left edge strips. Row -2 uses the top-row backdrop, row -3 the
                            // grass backdrop, and row -1 the plain one.
                            if (rowIndex < 0 && columnIndex == terrain[0].Count - 32 && (gameState == Game1.GameState.TutorialAdvanced || gameState == Game1.GameState.TutorialBasic))
                            {
                                batch.Draw(soilSprites[0],
                                                    new Vector2(columnIndex * Game1.TileSize * currentPlayer.Zoom, (rowIndex) * Game1.TileSize * currentPlayer.Zoom) - topLeft,
                                                    GetBackgroundRectangle(rowIndex, columnIndex, rowIndex == -2, rowIndex == -3),
                                                    Color.White, 0, Vector2.Zero, currentPlayer.Zoom,
                                                    SpriteEffects.None, 0.1f);

                                batch.Draw(soilSprites[0],
                                    new Vector2(columnIndex * Game1.TileSize * currentPlayer.Zoom, (rowIndex) * Game1.TileSize * currentPlayer.Zoom) - topLeft,
                                    new Rectangle?(DirtPainter.GetEdgeRectangle(rowIndex, columnIndex, false, false, true, false)),
                                    Color.Brown, 0, Vector2.Zero, currentPlayer.Zoom,
                                    SpriteEffects.None, 0.72f);

                                batch.Draw(soilSprites[0],
                                    new Vector2(columnIndex * Game1.TileSize * currentPlayer.Zoom, (rowIndex) * Game1.TileSize * currentPlayer.Zoom) - topLeft,
                                    new Rectangle?(DirtPainter.GetEdgeRectangle(rowIndex, columnIndex, false, false, false, true)),
                                    Color.Brown, 0, Vector2.Zero, currentPlayer.Zoom,
                                    SpriteEffects.None, 0.72f);
                            }
                        }
                        else if (isTutorial || rowIndex >= 0)
                        {
                            // Playable cells in column 0 below the sky get a brown left-edge
                            // strip. The right-edge test below runs only for other columns.
                            if (columnIndex == 0 && rowIndex >= Map.NumSkyRows)
                            {
                                batch.Draw(soilSprites[0],
                                    new Vector2(columnIndex * Game1.TileSize * currentPlayer.Zoom, (rowIndex) * Game1.TileSize * currentPlayer.Zoom) - topLeft,
                                    new Rectangle?(DirtPainter.GetEdgeRectangle(rowIndex, columnIndex, false, false, false, true)),
                                    Color.Brown, 0, Vector2.Zero, currentPlayer.Zoom,
                                    SpriteEffects.None, 0.72f);
                            }
                            else
                            {
                                // The last playable column gets a brown right-edge strip below the
                                // sky. That column is Count-3 in a tutorial, because the final two
                                // columns are border, and Count-1 otherwise.
                                if (isTutorial && columnIndex == terrain[rowIndex].Count - 3 || (!isTutorial && columnIndex == terrain[rowIndex].Count - 1))
                                {
                                    if (rowIndex >= Map.NumSkyRows)
                                    {
                                        batch.Draw(soilSprites[0],
                                            new Vector2(columnIndex * Game1.TileSize * currentPlayer.Zoom, rowIndex * Game1.TileSize * currentPlayer.Zoom) - topLeft,
                                            new Rectangle?(DirtPainter.GetEdgeRectangle(rowIndex, columnIndex, false, false, true, false)),
                                            Color.Brown, 0, Vector2.Zero, currentPlayer.Zoom,
                                            SpriteEffects.None, 0.72f);
                                    }
                                }
                            }

                            // In a tutorial, row 0 gets a bottom-edge strip (sheet row 6) in every
                            // column except Count-32.
                            if (isTutorial && rowIndex == 0 && columnIndex >= 0 && columnIndex <= terrain[rowIndex].Count && columnIndex != terrain[0].Count - 32)
                            {
                                var top = rowIndex;

                                batch.Draw(soilSprites[0], new Vector2(columnIndex * Game1.TileSize, top * Game1.TileSize) * currentPlayer.Zoom - topLeft,
                                    new Rectangle?(DirtPainter.GetEdgeRectangle(top, columnIndex, false, true, false, false)),
                                    Color.Brown, 0, Vector2.Zero, currentPlayer.Zoom,
                                    SpriteEffects.None, 0.72f);
                            }

                            // The second-to-last row gets a brown top-edge strip (sheet row 0) in
                            // every playable column.
                            if (rowIndex == terrain.Count - 2)
                            {
                                var top = rowIndex;

                                    batch.Draw(soilSprites[0], new Vector2(columnIndex * Game1.TileSize, top * Game1.TileSize) * currentPlayer.Zoom - topLeft,
                                    new Rectangle?(DirtPainter.GetEdgeRectangle(top, columnIndex, true, false, false, false)),
                                    Color.Brown, 0, Vector2.Zero, currentPlayer.Zoom,
                                    SpriteEffects.None, 0.72f);
                            }

                            //Draw Main Rectangle
                            var trapHidden = TrapHidden(terrain, currentPlayer, traps, rowIndex, columnIndex);

                            // A value of 1, or a cell hiding a trap from this team, draws as plain
                            // dirt. A value of 2 takes the rock variant, which sits 7 sheet rows
                            // lower.
                            if (terrain[rowIndex][columnIndex] == 1 || trapHidden)
                            {
                                batch.Draw(soilSprites[0], new Vector2(columnIndex * Game1.TileSize, rowIndex * Game1.TileSize) * currentPlayer.Zoom - topLeft,
                                    new Rectangle?(DirtPainter.GetRectangle(rowIndex, columnIndex, false)),
                                    Color.White, 0, Vector2.Zero, currentPlayer.Zoom,
                                    SpriteEffects.None, 0.55f);
                            }
                            else if (terrain[rowIndex][columnIndex] == 2)
                            {
                                batch.Draw(soilSprites[0], new Vector2(columnIndex * Game1.TileSize, rowIndex * Game1.TileSize) * currentPlayer.Zoom - topLeft,
                                    new Rectangle?(DirtPainter.GetRectangle(rowIndex, columnIndex, true)),
                                    Color.White, 0, Vector2.Zero, currentPlayer.Zoom,
                                    SpriteEffects.None, 0.55f);
                            }
                            else if (terrain[rowIndex][columnIndex] == 0 || terrain[rowIndex][columnIndex] == 4 || !trapHidden)
                            {
                                // Open cells on the last sky row outside columns 6 to 13 get the
                                // grass backdrop.
                                if (rowIndex == Map.NumSkyRows - 1 && (columnIndex < 6 || columnIndex > 13))
                                {
                                    batch.Draw(soilSprites[0], new Vector2(columnIndex * Game1.TileSize, rowIndex * Game1.TileSize) * currentPlayer.Zoom - topLeft,
                                                        DirtPainter.GetBackgroundRectangle(rowIndex, columnIndex, false, true),
                                                        Color.White, 0, Vector2.Zero, currentPlayer.Zoom,
                                                        SpriteEffects.None, 0.1f);
                                }

                                // Below the sky, open cells get a dirt backdrop, using the top-row
                                // variant on the first underground row.
                                if (rowIndex >= Map.NumSkyRows)
                                {
                                    batch.Draw(soilSprites[0], new Vector2(columnIndex * Game1.TileSize, rowIndex * Game1.TileSize) * currentPlayer.Zoom - topLeft,
                                                        DirtPainter.GetBackgroundRectangle(rowIndex, columnIndex, rowIndex == Map.NumSkyRows, false),
                                                        Color.White, 0, Vector2.Zero, currentPlayer.Zoom,
                                                        SpriteEffects.None, 0.1f);
                                }

                                //To make Sure Gradients not Overlapping.
                                const int WallEdge = 2;
                                // Values 2 and 1 both count as wall for gradients, and so does a
                                // cell whose trap TrapHidden reports as hidden.
                                const int ActualWall = 1;

                                // Each flag is set by a different neighbour test. topRight is set
                                // by the wall-below test, bottomRight by wall-above, topLeftB by
                                // wall-right and bottomLeft by wall-left. The corner tests pair
                                // them by those names.
                                var topRight = false;
                                var topLeftB = false;
                                var bottomRight = false;
                                var bottomLeft = false;

                                // Each neighbour test checks bounds first, so a cell on the grid
                                // edge simply skips the missing side. A wall below draws the top
                                // strip (sheet row 0) on this cell.
                                if (rowIndex + 1 < terrain.Count)
                                    if (terrain[rowIndex + 1][columnIndex] == WallEdge || terrain[rowIndex + 1][columnIndex] == ActualWall || TrapHidden(terrain, currentPlayer, traps, rowIndex + 1, columnIndex))
                                    {
                                        batch.Draw(soilSprites[0], new Vector2(columnIndex * Game1.TileSize, rowIndex * Game1.TileSize) * currentPlayer.Zoom - topLeft,
                                                        new Rectangle?(DirtPainter.GetEdgeRectangle(rowIndex, columnIndex, true, false, false, false)),
                                                        Color.White, 0, Vector2.Zero, currentPlayer.Zoom,
                                                        SpriteEffects.None, 0.7f);

                                        topRight = true;
                                    }

                                // A wall above draws the bottom strip, sheet row 6.
                                if (rowIndex - 1 >= 0)
                                    if (terrain[rowIndex - 1][columnIndex] == WallEdge || terrain[rowIndex - 1][columnIndex] == ActualWall || TrapHidden(terrain, currentPlayer, traps, rowIndex - 1, columnIndex))
                                    {
                                        batch.Draw(soilSprites[0], new Vector2(columnIndex * Game1.TileSize, rowIndex * Game1.TileSize) * currentPlayer.Zoom - topLeft,
                                            new Rectangle?(DirtPainter.GetEdgeRectangle(rowIndex, columnIndex, false, true, false, false)),
                                            Color.White, 0, Vector2.Zero, currentPlayer.Zoom,
                                            SpriteEffects.None, 0.7f);

                                        bottomRight = true;
                                    }

                                // A wall to the right draws the right strip, sheet column 0.
                                if (columnIndex + 1 < terrain[0].Count)
                                    if (terrain[rowIndex][columnIndex + 1] == WallEdge || terrain[rowIndex][columnIndex + 1] == ActualWall || TrapHidden(terrain, currentPlayer, traps, rowIndex, columnIndex + 1))
                                    {
                                        batch.Draw(soilSprites[0], new Vector2(columnIndex * Game1.TileSize, rowIndex * Game1.TileSize) * currentPlayer.Zoom - topLeft,
                                                        new Rectangle?(DirtPainter.GetEdgeRectangle(rowIndex, columnIndex, false, false, true, false)),
                                                        Color.White, 0, Vector2.Zero, currentPlayer.Zoom,
                                                        SpriteEffects.None, 0.7f);

                                        topLeftB = true;
                                    }

                                // A wall to the left draws the left strip, sheet column 6.
                                if (columnIndex - 1 >= 0)
                                    if (terrain[rowIndex][columnIndex - 1] == WallEdge || terrain[rowIndex][columnIndex - 1] == ActualWall || TrapHidden(terrain, currentPlayer, traps, rowIndex, columnIndex - 1))
                                    {
                                        batch.Draw(soilSprites[0], new Vector2(columnIndex * Game1.TileSize, rowIndex * Game1.TileSize) * currentPlayer.Zoom - topLeft,
                                                        new Rectangle?(DirtPainter.GetEdgeRectangle(rowIndex, columnIndex, false, false, false, true)),
                                                        Color.White, 0, Vector2.Zero, currentPlayer.Zoom,
                                                        SpriteEffects.None, 0.7f);

                                        bottomLeft = true;
                                    }

                                // The diagonal below-right corner tile (sheet row 0, column 0) is
                                // drawn only when neither the below nor the right gradient was.
                                if (!topRight && !topLeftB && rowIndex + 1 < terrain.Count && columnIndex + 1 < terrain[0].Count)
                                    if (terrain[rowIndex + 1][columnIndex + 1] == WallEdge || terrain[rowIndex + 1][columnIndex + 1] == ActualWall || TrapHidden(terrain, currentPlayer, traps, rowIndex + 1, columnIndex + 1))
                                    {
                                        batch.Draw(soilSprites[0],
                                                        new Vector2(columnIndex * Game1.TileSize, rowIndex * Game1.TileSize) * currentPlayer.Zoom - topLeft,
                                                        new Rectangle?(DirtPainter.GetEdgeRectangle(rowIndex, columnIndex, true, false, true, false)),
                                                        Color.White, 0, Vector2.Zero, currentPlayer.Zoom,
                                                        SpriteEffects.None, 0.7f);
                                    }

                                // The below-left corner tile is sheet row 0, column 6. It is
                                // skipped when the below or left gradient was drawn.
                                if (!topRight && !bottomLeft && rowIndex + 1 < terrain.Count && columnIndex - 1 >= 0)
                                    if (terrain[rowIndex + 1][columnIndex - 1] == WallEdge || terrain[rowIndex + 1][columnIndex - 1] == ActualWall || TrapHidden(terrain, currentPlayer, traps, rowIndex + 1, columnIndex - 1))
                                    {
                                        batch.Draw(soilSprites[0],
                                                        new Vector2(columnIndex * Game1.TileSize, rowIndex * Game1.TileSize) * currentPlayer.Zoom - topLeft,
                                                        new Rectangle?(DirtPainter.GetEdgeRectangle(rowIndex, columnIndex, true, false, false, true)),
                                                        Color.White, 0, Vector2.Zero, currentPlayer.Zoom,
                                                        SpriteEffects.None, 0.7f);
                                    }

                                // The above-right corner tile is sheet row 6, column 0. It is
                                // skipped when the above or right gradient was drawn.
                                if (!bottomRight && !topLeftB && rowIndex - 1 >= 0 && columnIndex + 1 < terrain[0].Count)
                                    if (terrain[rowIndex - 1][columnIndex + 1] == WallEdge || terrain[rowIndex - 1][columnIndex + 1] == ActualWall || TrapHidden(terrain, currentPlayer, traps, rowIndex - 1, columnIndex + 1))
                                    {
                                        batch.Draw(soilSprites[0],
                                                        new Vector2(columnIndex * Game1.TileSize, rowIndex * Game1.TileSize) * currentPlayer.Zoom - topLeft,
                                                        new Rectangle?(DirtPainter.GetEdgeRectangle(rowIndex, columnIndex, false, true, true, false)),
                                                        Color.White, 0, Vector2.Zero, currentPlayer.Zoom,
                                                        SpriteEffects.None, 0.7f);
                                    }

                                // The above-left corner tile is sheet row 6, column 6. It is
                                // skipped when the above or left gradient was drawn.
                                if (!bottomRight && !bottomLeft && rowIndex - 1 >= 0 && columnIndex - 1 >= 0)
                                    if (terrain[rowIndex - 1][columnIndex - 1] == WallEdge || terrain[rowIndex - 1][columnIndex - 1] == ActualWall || TrapHidden(terrain, currentPlayer, traps, rowIndex - 1, columnIndex - 1))
                                    {
                                        batch.Draw(soilSprites[0],
                                                        new Vector2(columnIndex * Game1.TileSize, rowIndex * Game1.TileSize) * currentPlayer.Zoom - topLeft,
                                                        new Rectangle?(DirtPainter.GetEdgeRectangle(rowIndex, columnIndex, false, true, false, true)),
                                                        Color.White, 0, Vector2.Zero, currentPlayer.Zoom,
                                                        SpriteEffects.None, 0.7f);
                                    }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns true only for cells of value 3 or 5 where some trap on that tile has HideAsWall
        /// set and its VisibleTo lacks the player's team. Other values return false without
        /// scanning traps. It indexes terrain directly, so callers pass in-range coordinates.
        /// </summary>
        private static bool TrapHidden(List<List<int>> terrain, Miner currentPlayer, List<Trap> traps, int rowIndex, int columnIndex)
        {
            if (terrain[rowIndex][columnIndex] == 3 || terrain[rowIndex][columnIndex] == 5)
            {
                for (var i = 0; i < traps.Count; i++)
                {
                    if (traps[i].OnTile(columnIndex, rowIndex) && traps[i].HideAsWall && !traps[i].VisibleTo.Contains(currentPlayer.TeamId))
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Picks sheet row 14 for grass, 15 for topRow and 16 otherwise; grass wins if both are
        /// set. The column is 1 to 5 from (column*7 + row%3) % 5, plus 1. For example, row 4,
        /// column 3 gives (21+1)%5 = 2, so x = 3*TileSize. C# % keeps the sign, so border column -1
        /// with row 4 gives (-7+1)%5 = -1, which the check below turns into 4.
        /// </summary>
        private static Rectangle? GetBackgroundRectangle(int rowIndex, int columnIndex, bool topRow, bool grass)
        {
            var top = grass ? 14 : topRow ? 15 : 16;
            var side = (columnIndex * 7 + rowIndex % 3) % 5;

            if (side < 0)
                side += 5;

            return new Rectangle(
                        (side + 1) * Game1.TileSize,
                        top * Game1.TileSize,
                        Game1.TileSize,
                        Game1.TileSize);
        }

        /// <summary>
        /// Edge strips sit in sheet rows 0 (top) and 6 (bottom) and columns 0 (right) and 6 (left).
        /// With only top or bottom, the column varies as column*9%5 + 1, so column 3 gives 27%5 + 1
        /// = 3. With only left or right, the row varies as row*7%5 + 1. With both kinds of flag, a
        /// fixed corner tile is used. With no flags set, the first branch returns a bottom-row
        /// tile.
        /// </summary>
        public static Rectangle GetEdgeRectangle(int row, int column, bool top, bool bottom, bool right, bool left)
        {
            if (!right && !left)
            {
                row = top ? 0 : 6;
                column = column * 9 % 5;

                if (column < 0)
                    column += 5;

                column++;
            }
            else if (!top && !bottom)
            {
                row = row * 7 % 5;
                if (row < 0)
                    row += 5;
                row++;
                column = left ? 6 : 0;
            }
            else
            {
                row = top ? 0 : 6;
                column = left ? 6 : 0;
            }

            return new Rectangle(
                        column * Game1.TileSize,
                        row * Game1.TileSize,
                        Game1.TileSize,
                        Game1.TileSize);
        }

        /// <summary>
        /// The fill tile's column is (column*7 + row%3)%5 + 1 and its row is (row*9 + column%3)%5 +
        /// 1, with 7 rows added for rock. So dirt uses sheet rows 1 to 5 and rock rows 8 to 12. For
        /// example, dirt at row 2, column 4 gives column (28+2)%5 + 1 = 1 and row (18+1)%5 + 1 = 5.
        /// Negative border indices are corrected as in GetBackgroundRectangle.
        /// </summary>
        public static Rectangle GetRectangle(int row, int column, bool rock)
        {
            var rockOffset = rock ? 7 : 0;
            var dirtColor = (column * 7 + row % 3) % 5;
            if (dirtColor < 0)
                dirtColor += 5;

            var rowPosition = (row * 9 + column % 3) % 5;
            if (rowPosition < 0)
                rowPosition += 5;

            return new Rectangle(
                        (dirtColor + 1) * Game1.TileSize,
                        (rowPosition + 1 + rockOffset) * Game1.TileSize,
                        Game1.TileSize,
                        Game1.TileSize);
        }
    }
}
