/*
 * Builds one randomly chosen 8-by-8 terrain layout and, in Treasure and Sandbox modes, asks for
 * gold to be placed in it. The constructor draws a layout number from the supplied Random and
 * switches over 40 hand-written layouts, numbered 0 to 39. Each layout fills Dirt with eight rows
 * of eight cell codes. Every case then makes the same game-mode check before calling FillWithGold.
 * That call passes a gold count set per layout, the piece's row and column offsets, and the same
 * Random that picked the layout. Because the layout draw always comes before any FillWithGold
 * draw, one seeded Random always gives the same layout and then the same later draws.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework.Graphics;

namespace Diggers
{
    partial class TerrainPiece
    {
        /// <summary>
        /// Sets up Treasures and Dirt, picks a layout from the random, then fills Dirt and may call
        /// FillWithGold. The offsets are never used here; they are only handed on to FillWithGold
        /// unchanged. gameMode does not affect the layout at all. It only decides whether
        /// FillWithGold runs, and only Treasure and Sandbox pass that test. Within this constructor
        /// a mode such as the default one leaves Treasures empty.
        /// </summary>
        public TerrainPiece(Random random, int pieceRowOffset, int pieceColumnOffset, GameOptions.GameModes gameMode)
        {
            // Treasures is created before the switch, so the list exists, empty, before any
            // FillWithGold call. In modes that skip the gold call, nothing in this constructor
            // adds to it.
            Treasures = new List<Treasure>();
            // Each case replaces this list with its own. The empty list made here survives only
            // when pieceType matches no case, which happens if NumberChoices is above 40.
            Dirt = new List<List<int>>();
            // Random.Next(n) returns a value from 0 to n - 1, each equally likely. With
            // NumberChoices at 40 every layout below can be drawn, each with a 1-in-40 chance. A
            // smaller value makes the highest-numbered cases unreachable. This draw must stay
            // ahead of the switch, because FillWithGold takes later values from the same
            // generator.
            int pieceType = random.Next(NumberChoices);

            // Cell codes stored in Dirt: 1 marks dirt, 2 marks rock and 0 marks an empty cell.
            // Every row below is built from these three locals, so Dirt only ever holds 0, 1 or 2.
            // For example, a row written { dirt, rock, none } is stored as { 1, 2, 0 }.
            int dirt = 1;
            int rock = 2;
            int none = 0;

            // Each case lists eight rows top to bottom in Dirt order, with Dirt[0] added first.
            // Each row is written as eight columns, so a cell is read as Dirt[row][column]. The
            // cell counts noted on the cases come from counting these codes, and dirt always
            // equals 64 minus the empty and rock cells.
            switch (pieceType)
            {
                case 0:
                    {
                        // Layout 0 has no empty cells: 56 dirt and 8 rock. Rows 1 and 4 each have
                        // rock in columns 1 and 6.
                        Dirt = new List<List<int>>();
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, dirt, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, rock, dirt, dirt, dirt, dirt, rock, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, dirt, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, rock, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, rock, dirt, dirt, dirt, dirt, rock, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, dirt, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, rock, dirt, dirt, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, rock, dirt, dirt, rock });

                        // Every case repeats this same mode test word for word. To change which
                        // modes get gold, edit each of the 40 copies, or the layouts will
                        // disagree.
                        if (gameMode == GameOptions.GameModes.Treasure || gameMode == GameOptions.GameModes.Sandbox)
                        {
                            // Layout 0 passes 20, the third-largest count in the file after 28 and
                            // 18.
                            FillWithGold(20, pieceRowOffset, pieceColumnOffset, random);
                        }
                        break;
                    }
                case 1:
                    {
                        // Layout 1 keeps column 1 empty in every row. Row 3 is empty from column 1
                        // to the end, joining column 1 with the right edge. It has 19 empty, 8
                        // rock and 37 dirt cells.
                        Dirt = new List<List<int>>();
                        Dirt.Add(new List<int>() { dirt, none, dirt, rock, rock, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, none, dirt, dirt, dirt, dirt, rock, dirt });
                        Dirt.Add(new List<int>() { dirt, none, rock, dirt, dirt, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, none, none, none, none, none, none, none });
                        Dirt.Add(new List<int>() { rock, none, none, none, dirt, dirt, dirt, rock });
                        Dirt.Add(new List<int>() { dirt, none, none, none, dirt, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, none, dirt, dirt, dirt, dirt, none, dirt });
                        Dirt.Add(new List<int>() { dirt, none, dirt, dirt, rock, dirt, dirt, rock });

                        if (gameMode == GameOptions.GameModes.Treasure || gameMode == GameOptions.GameModes.Sandbox)
                        {
                            // Layout 1 passes a gold count of 6.
                            FillWithGold(6, pieceRowOffset, pieceColumnOffset, random);
                        }
                        break;
                    }
                case 2:
                    {
                        // Layout 2 has an empty path running from the first row at columns 2 and 3
                        // down to row 6 at column 0. It counts 20 empty, 7 rock and 37 dirt cells,
                        // and the last row is all dirt.
                        Dirt = new List<List<int>>();
                        Dirt.Add(new List<int>() { dirt, dirt, none, none, rock, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, none, none, rock, dirt, rock });
                        Dirt.Add(new List<int>() { dirt, dirt, rock, dirt, none, none, dirt, dirt });
                        Dirt.Add(new List<int>() { rock, dirt, dirt, none, none, none, none, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, none, none, dirt, dirt, none, none });
                        Dirt.Add(new List<int>() { none, none, none, dirt, dirt, dirt, dirt, none });
                        Dirt.Add(new List<int>() { none, none, rock, dirt, dirt, rock, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, dirt, dirt, dirt, dirt });

                        if (gameMode == GameOptions.GameModes.Treasure || gameMode == GameOptions.GameModes.Sandbox)
                        {
                            // Layout 2 passes 8. That is the count in 17 of the 40 cases, more
                            // than any other value.
                            FillWithGold(8, pieceRowOffset, pieceColumnOffset, random);
                        }
                        break;
                    }
                case 3:
                    {
                        // Layout 3 keeps column 6 empty in rows 0 through 5. That column joins an
                        // open area in rows 4 to 7 that reaches down to the last row at columns 2
                        // and 3. Totals: 17 empty, 4 rock, 43 dirt.
                        Dirt = new List<List<int>>();
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, dirt, dirt, none, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, rock, dirt, dirt, dirt, none, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, dirt, dirt, none, dirt });
                        Dirt.Add(new List<int>() { rock, dirt, dirt, dirt, dirt, dirt, none, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, none, none, none, none, rock });
                        Dirt.Add(new List<int>() { dirt, dirt, none, none, none, none, none, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, none, none, dirt, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, none, none, dirt, dirt, rock, dirt });

                        if (gameMode == GameOptions.GameModes.Treasure || gameMode == GameOptions.GameModes.Sandbox)
                        {
                            // Layout 3 passes 4, the same count as layout 8.
                            FillWithGold(4, pieceRowOffset, pieceColumnOffset, random);
                        }
                        break;
                    }
                case 4:
                    {
                        // Layout 4 has two empty bands, one in columns 1 and 2 and one in columns
                        // 6 and 7. Only the first row is closed across. Totals: 26 empty, 7 rock,
                        // 31 dirt.
                        Dirt = new List<List<int>>();
                        Dirt.Add(new List<int>() { rock, dirt, dirt, dirt, dirt, rock, dirt, dirt });
                        Dirt.Add(new List<int>() { none, none, none, rock, dirt, dirt, none, none });
                        Dirt.Add(new List<int>() { none, none, none, dirt, dirt, dirt, none, none });
                        Dirt.Add(new List<int>() { dirt, none, none, dirt, dirt, rock, none, none });
                        Dirt.Add(new List<int>() { dirt, none, none, dirt, dirt, dirt, none, none });
                        Dirt.Add(new List<int>() { rock, none, none, none, dirt, dirt, dirt, none });
                        Dirt.Add(new List<int>() { dirt, none, none, none, dirt, rock, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, none, dirt, dirt, dirt, dirt, rock });

                        if (gameMode == GameOptions.GameModes.Treasure || gameMode == GameOptions.GameModes.Sandbox)
                        {
                            // Layout 4 passes 2, as do layouts 7 and 35.
                            FillWithGold(2, pieceRowOffset, pieceColumnOffset, random);
                        }
                        break;
                    }
                case 5:
                    {
                        // Layout 5 has an empty row 1 from column 0 to column 5. That area runs
                        // into a channel at columns 4 and 5 and then a pocket in rows 6 and 7.
                        // Totals: 22 empty, 5 rock, 37 dirt.
                        Dirt = new List<List<int>>();
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, none, none, dirt, rock });
                        Dirt.Add(new List<int>() { none, none, none, none, none, none, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, none, none, none, none, none, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, rock, none, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, rock, dirt, dirt, none, none, rock, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, none, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, none, none, none, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, none, dirt, rock, dirt, dirt, none });

                        if (gameMode == GameOptions.GameModes.Treasure || gameMode == GameOptions.GameModes.Sandbox)
                        {
                            // Layout 5 passes 5, the same as layout 15.
                            FillWithGold(5, pieceRowOffset, pieceColumnOffset, random);
                        }
                        break;
                    }
                case 6:
                    {
                        // Layout 6 has its empty cells only in rows 0 to 4: 11 empty, 8 rock and
                        // 45 dirt. Rows 5 to 7 are solid dirt and rock.
                        Dirt = new List<List<int>>();
                        Dirt.Add(new List<int>() { dirt, rock, dirt, dirt, none, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, none, none, rock, dirt, dirt });
                        Dirt.Add(new List<int>() { none, none, dirt, none, dirt, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, none, none, none, dirt, dirt, dirt, rock });
                        Dirt.Add(new List<int>() { dirt, none, none, dirt, rock, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, rock, dirt, dirt, dirt, dirt, rock, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, rock, dirt, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { rock, dirt, dirt, dirt, dirt, dirt, dirt, dirt });

                        if (gameMode == GameOptions.GameModes.Treasure || gameMode == GameOptions.GameModes.Sandbox)
                        {
                            // Layout 6 passes 8.
                            FillWithGold(8, pieceRowOffset, pieceColumnOffset, random);
                        }

                        break;
                    }
                case 7:
                    {
                        // Layout 7 is a closed chamber. Rows 1 to 6 have 34 empty cells inside a
                        // one-cell border of dirt and rock. The edge cells are 23 dirt and 7 rock,
                        // with rock at all four corners except the bottom-left.
                        Dirt = new List<List<int>>();
                        Dirt.Add(new List<int>() { rock, dirt, dirt, dirt, dirt, dirt, dirt, rock });
                        Dirt.Add(new List<int>() { dirt, none, none, none, none, none, none, dirt });
                        Dirt.Add(new List<int>() { dirt, none, none, none, none, none, none, dirt });
                        Dirt.Add(new List<int>() { rock, none, none, none, none, none, none, dirt });
                        Dirt.Add(new List<int>() { dirt, none, none, none, none, none, none, rock });
                        Dirt.Add(new List<int>() { dirt, none, none, none, none, none, dirt, dirt });
                        Dirt.Add(new List<int>() { rock, none, none, none, none, none, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, rock, dirt, dirt, rock, dirt, dirt });

                        if (gameMode == GameOptions.GameModes.Treasure || gameMode == GameOptions.GameModes.Sandbox)
                        {
                            // Layout 7 passes 2, so its large hollow gets one of the lowest counts
                            // in the file.
                            FillWithGold(2, pieceRowOffset, pieceColumnOffset, random);
                        }
                        break;
                    }
                case 8:
                    {
                        // Layout 8 has a wide empty region in rows 1 to 6 that opens to the right
                        // edge in rows 2, 3 and 6. Its first row is solid dirt. Totals: 25 empty,
                        // 5 rock, 34 dirt.
                        Dirt = new List<List<int>>();
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, dirt, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, rock, dirt, dirt, none, none, none, rock });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, none, none, none, none, none });
                        Dirt.Add(new List<int>() { dirt, none, none, none, none, dirt, dirt, none });
                        Dirt.Add(new List<int>() { dirt, none, none, none, dirt, dirt, rock, dirt });
                        Dirt.Add(new List<int>() { dirt, none, none, none, dirt, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, none, rock, none, none, none, none });
                        Dirt.Add(new List<int>() { rock, dirt, dirt, dirt, none, dirt, dirt, dirt });

                        if (gameMode == GameOptions.GameModes.Treasure || gameMode == GameOptions.GameModes.Sandbox)
                        {
                            // Layout 8 passes 4.
                            FillWithGold(4, pieceRowOffset, pieceColumnOffset, random);
                        }
                        break;
                    }
                case 9:
                    {
                        // Layout 9 keeps column 1 empty from row 0 to row 6, and row 6 is empty
                        // across all eight columns. Together they form an L shape. Totals: 15
                        // empty, 8 rock, 41 dirt.
                        Dirt = new List<List<int>>();
                        Dirt.Add(new List<int>() { dirt, none, dirt, dirt, dirt, dirt, dirt, rock });
                        Dirt.Add(new List<int>() { dirt, none, rock, dirt, rock, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { rock, none, dirt, dirt, dirt, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, none, dirt, dirt, dirt, dirt, rock, dirt });
                        Dirt.Add(new List<int>() { dirt, none, dirt, dirt, dirt, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { none, none, dirt, rock, dirt, dirt, dirt, rock });
                        Dirt.Add(new List<int>() { none, none, none, none, none, none, none, none });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, dirt, rock, dirt, dirt });

                        if (gameMode == GameOptions.GameModes.Treasure || gameMode == GameOptions.GameModes.Sandbox)
                        {
                            // Layout 9 passes 10.
                            FillWithGold(10, pieceRowOffset, pieceColumnOffset, random);
                        }
                        break;
                    }
                case 10:
                    {
                        // Layout 10 has an empty diagonal from columns 4 and 5 in the first rows
                        // down to the right edge. It opens into a wide empty area in rows 4 to 6
                        // and ends in column 7 of the last row. Totals: 25 empty, 6 rock, 33 dirt.
                        Dirt = new List<List<int>>();
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, none, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, rock, dirt, dirt, none, none, dirt, rock });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, rock, dirt, none, none, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, dirt, dirt, none, none });
                        Dirt.Add(new List<int>() { none, none, dirt, none, none, none, dirt, none });
                        Dirt.Add(new List<int>() { dirt, none, dirt, none, none, none, dirt, none });
                        Dirt.Add(new List<int>() { rock, none, none, none, none, none, rock, none });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, rock, dirt, dirt, dirt, none });

                        if (gameMode == GameOptions.GameModes.Treasure || gameMode == GameOptions.GameModes.Sandbox)
                        {
                            // Layout 10 passes 3, the same as layout 21.
                            FillWithGold(3, pieceRowOffset, pieceColumnOffset, random);
                        }
                        break;
                    }
                case 11:
                    {
                        // Layout 11 has an empty diagonal from the top-left corner that turns down
                        // column 4. It meets an almost fully empty last row, where only columns 0
                        // and 7 are dirt. Totals: 25 empty, 7 rock, 32 dirt.
                        Dirt = new List<List<int>>();
                        Dirt.Add(new List<int>() { none, dirt, dirt, rock, dirt, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { none, none, none, dirt, dirt, dirt, rock, dirt });
                        Dirt.Add(new List<int>() { dirt, none, none, none, dirt, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, none, none, none, rock, dirt, dirt });
                        Dirt.Add(new List<int>() { rock, dirt, none, none, none, dirt, dirt, none });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, rock, none, dirt, none, none });
                        Dirt.Add(new List<int>() { dirt, dirt, rock, dirt, none, dirt, none, rock });
                        Dirt.Add(new List<int>() { dirt, none, none, none, none, none, none, dirt });

                        if (gameMode == GameOptions.GameModes.Treasure || gameMode == GameOptions.GameModes.Sandbox)
                        {
                            // Layout 11 passes 7, as does layout 12.
                            FillWithGold(7, pieceRowOffset, pieceColumnOffset, random);
                        }
                        break;
                    }
                case 12:
                    {
                        // Layout 12 has 20 empty, 7 rock and 37 dirt cells. An empty column-1
                        // strip at the top steps across to column 3 and ends in empty columns 0 to
                        // 3 of the last row. A separate pocket sits on the right side.
                        Dirt = new List<List<int>>();
                        Dirt.Add(new List<int>() { dirt, none, rock, dirt, dirt, none, none, rock });
                        Dirt.Add(new List<int>() { dirt, none, dirt, dirt, dirt, dirt, none, none });
                        Dirt.Add(new List<int>() { dirt, none, none, dirt, dirt, dirt, dirt, none });
                        Dirt.Add(new List<int>() { dirt, dirt, none, none, rock, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { rock, dirt, dirt, none, dirt, dirt, none, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, none, dirt, dirt, none, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, none, rock, rock, dirt, dirt });
                        Dirt.Add(new List<int>() { none, none, none, none, dirt, dirt, dirt, rock });

                        if (gameMode == GameOptions.GameModes.Treasure || gameMode == GameOptions.GameModes.Sandbox)
                        {
                            // Layout 12 passes 7.
                            FillWithGold(7, pieceRowOffset, pieceColumnOffset, random);
                        }
                        break;
                    }
                case 13:
                    {
                        // Layout 13 has an empty chamber in rows 1 to 4. It is open to the right
                        // edge only through row 3, which is empty from column 1 to column 7. A
                        // second empty run sits in columns 3 to 6 of the last row. Totals: 25
                        // empty, 7 rock, 32 dirt.
                        Dirt = new List<List<int>>();
                        Dirt.Add(new List<int>() { dirt, rock, dirt, dirt, dirt, dirt, dirt, rock });
                        Dirt.Add(new List<int>() { dirt, none, none, none, none, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { rock, none, none, none, none, none, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, none, none, none, none, none, none, none });
                        Dirt.Add(new List<int>() { dirt, none, none, none, none, none, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, rock, dirt, dirt, rock, dirt });
                        Dirt.Add(new List<int>() { dirt, rock, dirt, dirt, dirt, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, none, none, none, none, rock });

                        if (gameMode == GameOptions.GameModes.Treasure || gameMode == GameOptions.GameModes.Sandbox)
                        {
                            // Layout 13 passes 8.
                            FillWithGold(8, pieceRowOffset, pieceColumnOffset, random);
                        }
                        break;
                    }
                case 14:
                    {
                        // Layout 14 is mostly hollow: rows 3 to 6 are fully empty and row 2 has
                        // only one rock cell. That gives 46 empty cells, the most of any layout,
                        // with just 14 dirt and 4 rock.
                        Dirt = new List<List<int>>();
                        Dirt.Add(new List<int>() { dirt, dirt, rock, dirt, dirt, rock, dirt, none });
                        Dirt.Add(new List<int>() { none, none, dirt, dirt, dirt, dirt, none, none });
                        Dirt.Add(new List<int>() { none, none, none, rock, none, none, none, none });
                        Dirt.Add(new List<int>() { none, none, none, none, none, none, none, none });
                        Dirt.Add(new List<int>() { none, none, none, none, none, none, none, none });
                        Dirt.Add(new List<int>() { none, none, none, none, none, none, none, none });
                        Dirt.Add(new List<int>() { none, none, none, none, none, none, none, none });
                        Dirt.Add(new List<int>() { dirt, rock, none, none, dirt, dirt, dirt, dirt });

                        if (gameMode == GameOptions.GameModes.Treasure || gameMode == GameOptions.GameModes.Sandbox)
                        {
                            // Layout 14 passes 13, so the gold count here does not follow the
                            // number of solid cells.
                            FillWithGold(13, pieceRowOffset, pieceColumnOffset, random);
                        }
                        break;
                    }
                case 15:
                    {
                        // Layout 15 keeps columns 2 to 4 empty from row 0 to row 6. Its last row
                        // is fully empty, so the empty cells form a T shape. Totals: 29 empty, 6
                        // rock, 29 dirt.
                        Dirt = new List<List<int>>();
                        Dirt.Add(new List<int>() { dirt, dirt, none, none, none, dirt, dirt, rock });
                        Dirt.Add(new List<int>() { dirt, dirt, none, none, none, rock, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, rock, none, none, none, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, none, none, none, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { rock, dirt, none, none, none, dirt, rock, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, none, none, none, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, none, none, none, dirt, dirt, rock });
                        Dirt.Add(new List<int>() { none, none, none, none, none, none, none, none });

                        if (gameMode == GameOptions.GameModes.Treasure || gameMode == GameOptions.GameModes.Sandbox)
                        {
                            // Layout 15 passes 5.
                            FillWithGold(5, pieceRowOffset, pieceColumnOffset, random);
                        }
                        break;
                    }
                case 16:
                    {
                        // Layout 16 has solid rows 0 to 2 and a small empty area in columns 4 to 7
                        // of rows 3 to 6. It reaches the right edge in rows 4 and 5 only. Totals:
                        // 9 empty, 8 rock, 47 dirt.
                        Dirt = new List<List<int>>();
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, dirt, dirt, dirt, rock });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, dirt, rock, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, rock, dirt, dirt, dirt, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, rock, none, dirt, none, dirt });
                        Dirt.Add(new List<int>() { dirt, rock, dirt, dirt, none, none, none, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, none, dirt, none, none });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, rock, none, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { rock, dirt, dirt, dirt, dirt, dirt, rock, dirt });

                        if (gameMode == GameOptions.GameModes.Treasure || gameMode == GameOptions.GameModes.Sandbox)
                        {
                            // Layout 16 passes 8.
                            FillWithGold(8, pieceRowOffset, pieceColumnOffset, random);
                        }
                        break;
                    }
                case 17:
                    {
                        // Layout 17 has solid first and last rows and a few scattered empty cells.
                        // These include a short empty run down column 6 in rows 2 to 4. Totals: 9
                        // empty, 5 rock, 50 dirt.
                        Dirt = new List<List<int>>();
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, dirt, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, rock, dirt, dirt, dirt, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, none, dirt, rock, rock, none, dirt });
                        Dirt.Add(new List<int>() { dirt, none, dirt, dirt, dirt, dirt, none, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, dirt, dirt, none, dirt });
                        Dirt.Add(new List<int>() { none, none, rock, dirt, dirt, none, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, none, dirt, dirt, dirt, dirt, rock, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, dirt, dirt, dirt, dirt });

                        if (gameMode == GameOptions.GameModes.Treasure || gameMode == GameOptions.GameModes.Sandbox)
                        {
                            // Layout 17 passes 8.
                            FillWithGold(8, pieceRowOffset, pieceColumnOffset, random);
                        }
                        break;
                    }
                case 18:
                    {
                        // Layout 18 has a closed 3-by-3 empty block at rows 2 to 4, columns 2 to
                        // 4. A separate empty run sits in the last three columns of the last row.
                        // Totals: 12 empty, 5 rock, 47 dirt.
                        Dirt = new List<List<int>>();
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, dirt, rock, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, rock, dirt, dirt, dirt, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, none, none, none, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, none, none, none, dirt, rock, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, none, none, none, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, rock, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, rock, dirt, dirt, dirt, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, dirt, none, none, none });

                        if (gameMode == GameOptions.GameModes.Treasure || gameMode == GameOptions.GameModes.Sandbox)
                        {
                            // Layout 18 passes 16.
                            FillWithGold(16, pieceRowOffset, pieceColumnOffset, random);
                        }
                        break;
                    }
                case 19:
                    {
                        // Layout 19 has no rock at all. Only three single empty cells break the
                        // dirt, at rows 2, 4 and 5, leaving 61 dirt cells.
                        Dirt = new List<List<int>>();
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, dirt, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, dirt, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, none, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, dirt, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, dirt, dirt, none, dirt });
                        Dirt.Add(new List<int>() { dirt, none, dirt, dirt, dirt, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, dirt, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, dirt, dirt, dirt, dirt });

                        if (gameMode == GameOptions.GameModes.Treasure || gameMode == GameOptions.GameModes.Sandbox)
                        {
                            // Layout 19 passes 8.
                            FillWithGold(8, pieceRowOffset, pieceColumnOffset, random);
                        }
                        break;
                    }
                case 20:
                    {
                        // Layout 20 also has no rock and three single empty cells: row 2 column 7,
                        // row 3 column 2, and row 7 column 4. That leaves 61 dirt.
                        Dirt = new List<List<int>>();
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, dirt, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, dirt, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, dirt, dirt, dirt, none });
                        Dirt.Add(new List<int>() { dirt, dirt, none, dirt, dirt, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, dirt, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, dirt, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, dirt, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, none, dirt, dirt, dirt });

                        if (gameMode == GameOptions.GameModes.Treasure || gameMode == GameOptions.GameModes.Sandbox)
                        {
                            // Layout 20 passes 8.
                            FillWithGold(8, pieceRowOffset, pieceColumnOffset, random);
                        }
                        break;
                    }
                case 21:
                    {
                        // Layout 21 has no rock and a single empty run in row 4, columns 4 to 6.
                        // That gives 3 empty and 61 dirt cells.
                        Dirt = new List<List<int>>();
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, dirt, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, dirt, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, dirt, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, dirt, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, none, none, none, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, dirt, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, dirt, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, dirt, dirt, dirt, dirt });

                        if (gameMode == GameOptions.GameModes.Treasure || gameMode == GameOptions.GameModes.Sandbox)
                        {
                            // Layout 21 passes 3.
                            FillWithGold(3, pieceRowOffset, pieceColumnOffset, random);
                        }
                        break;
                    }
                case 22:
                    {
                        // Layout 22 has no rock and only two empty cells, at row 3 column 1 and
                        // row 6 column 5. That leaves 62 dirt cells.
                        Dirt = new List<List<int>>();
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, dirt, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, dirt, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, dirt, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, none, dirt, dirt, dirt, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, dirt, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, dirt, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, dirt, none, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, dirt, dirt, dirt, dirt });

                        if (gameMode == GameOptions.GameModes.Treasure || gameMode == GameOptions.GameModes.Sandbox)
                        {
                            // Layout 22 passes 8.
                            FillWithGold(8, pieceRowOffset, pieceColumnOffset, random);
                        }
                        break;
                    }
                case 23:
                    {
                        // Layout 23 has solid first and last rows. Between them are two single
                        // empty cells and five scattered rocks, for 57 dirt cells.
                        Dirt = new List<List<int>>();
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, dirt, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, dirt, dirt, none, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, rock, dirt, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, none, dirt, dirt, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, dirt, rock, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, rock, dirt, dirt, dirt, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, dirt, dirt, dirt, rock });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, dirt, dirt, dirt, dirt });

                        if (gameMode == GameOptions.GameModes.Treasure || gameMode == GameOptions.GameModes.Sandbox)
                        {
                            // Layout 23 passes 8.
                            FillWithGold(8, pieceRowOffset, pieceColumnOffset, random);
                        }
                        break;
                    }
                case 24:
                    {
                        // Layout 24 has two rows of solid dirt at top and bottom. A small group of
                        // two rock and three empty cells sits around columns 5 and 6 of rows 2 to
                        // 4. Totals: 4 empty, 4 rock, 56 dirt.
                        Dirt = new List<List<int>>();
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, dirt, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, dirt, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, dirt, none, none, dirt });
                        Dirt.Add(new List<int>() { dirt, rock, dirt, dirt, dirt, rock, none, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, dirt, rock, rock, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, none, dirt, dirt, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, dirt, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, dirt, dirt, dirt, dirt });

                        if (gameMode == GameOptions.GameModes.Treasure || gameMode == GameOptions.GameModes.Sandbox)
                        {
                            // Layout 24 passes 8.
                            FillWithGold(8, pieceRowOffset, pieceColumnOffset, random);
                        }
                        break;
                    }
                case 25:
                    {
                        // Layout 25 has four empty cells, three of them in the top-left corner. A
                        // 2-by-2 rock block sits at rows 3 and 4, columns 5 and 6. Totals: 4
                        // empty, 5 rock, 55 dirt.
                        Dirt = new List<List<int>>();
                        Dirt.Add(new List<int>() { none, dirt, none, dirt, dirt, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, none, dirt, dirt, dirt, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, dirt, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, dirt, rock, rock, dirt });
                        Dirt.Add(new List<int>() { dirt, rock, dirt, dirt, dirt, rock, rock, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, dirt, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, dirt, dirt, none, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, dirt, dirt, dirt, dirt });

                        if (gameMode == GameOptions.GameModes.Treasure || gameMode == GameOptions.GameModes.Sandbox)
                        {
                            // Layout 25 passes 1, the smallest gold count in the file.
                            FillWithGold(1, pieceRowOffset, pieceColumnOffset, random);
                        }
                        break;
                    }
                case 26:
                    {
                        // Layout 26 has five single empty cells and three rocks, none of them
                        // touching each other. It has 56 dirt cells, with the last row all dirt.
                        Dirt = new List<List<int>>();
                        Dirt.Add(new List<int>() { dirt, rock, dirt, dirt, dirt, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, none, dirt, dirt, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, dirt, dirt, dirt, rock });
                        Dirt.Add(new List<int>() { none, dirt, dirt, dirt, dirt, none, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, none, dirt, dirt, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, rock, dirt, dirt, dirt, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, dirt, dirt, none, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, dirt, dirt, dirt, dirt });

                        if (gameMode == GameOptions.GameModes.Treasure || gameMode == GameOptions.GameModes.Sandbox)
                        {
                            // Layout 26 passes 8.
                            FillWithGold(8, pieceRowOffset, pieceColumnOffset, random);
                        }
                        break;
                    }
                case 27:
                    {
                        // Layout 27 has three single empty cells and five rocks spread over the
                        // grid. Rows 3 and 7 are solid dirt, for 56 dirt in all.
                        Dirt = new List<List<int>>();
                        Dirt.Add(new List<int>() { rock, dirt, dirt, dirt, dirt, none, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, dirt, dirt, dirt, rock });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, none, dirt, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, dirt, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, rock, dirt, none, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, rock, dirt, dirt, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, dirt, rock, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, dirt, dirt, dirt, dirt });

                        if (gameMode == GameOptions.GameModes.Treasure || gameMode == GameOptions.GameModes.Sandbox)
                        {
                            // Layout 27 passes 8.
                            FillWithGold(8, pieceRowOffset, pieceColumnOffset, random);
                        }
                        break;
                    }
                case 28:
                    {
                        // Layout 28 has solid first and last rows. An empty pocket sits in the
                        // lower right across rows 4 to 6, beside two single empty cells near the
                        // left. Totals: 11 empty, 5 rock, 48 dirt.
                        Dirt = new List<List<int>>();
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, dirt, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, rock, dirt, dirt, dirt, rock, dirt });
                        Dirt.Add(new List<int>() { dirt, none, dirt, dirt, dirt, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, none, dirt, dirt, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, dirt, dirt, none, none });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, rock, none, dirt, none, none });
                        Dirt.Add(new List<int>() { rock, dirt, dirt, none, none, none, none, rock });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, dirt, dirt, dirt, dirt });

                        if (gameMode == GameOptions.GameModes.Treasure || gameMode == GameOptions.GameModes.Sandbox)
                        {
                            // Layout 28 passes 18, as does layout 36.
                            FillWithGold(18, pieceRowOffset, pieceColumnOffset, random);
                        }
                        break;
                    }
                case 29:
                    {
                        // Layout 29 has one empty cell, at row 4 column 6, and five rocks. That
                        // leaves 58 dirt, the most after the rock-free layouts 19 to 22 and 39.
                        Dirt = new List<List<int>>();
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, dirt, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, rock, dirt, dirt, dirt, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, dirt, dirt, rock, dirt });
                        Dirt.Add(new List<int>() { dirt, rock, dirt, dirt, dirt, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, dirt, dirt, none, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, rock, dirt, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, dirt, rock, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, dirt, dirt, dirt, dirt });

                        if (gameMode == GameOptions.GameModes.Treasure || gameMode == GameOptions.GameModes.Sandbox)
                        {
                            // Layout 29 passes 8.
                            FillWithGold(8, pieceRowOffset, pieceColumnOffset, random);
                        }
                        break;
                    }
                case 30:
                    {
                        // Layout 30 has a fully empty row 1, so row 0 touches no solid cell below
                        // it. Column 7 is empty from row 1 to row 6, and columns 3 and 4 hold more
                        // empty cells in rows 3 to 6. Totals: 23 empty, 4 rock, 37 dirt.
                        Dirt = new List<List<int>>();
                        Dirt.Add(new List<int>() { rock, dirt, dirt, dirt, dirt, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { none, none, none, none, none, none, none, none });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, rock, dirt, dirt, dirt, none });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, none, none, dirt, rock, none });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, none, none, dirt, dirt, none });
                        Dirt.Add(new List<int>() { none, dirt, dirt, none, dirt, dirt, dirt, none });
                        Dirt.Add(new List<int>() { dirt, dirt, none, none, dirt, dirt, none, none });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, rock, dirt, none, dirt });

                        if (gameMode == GameOptions.GameModes.Treasure || gameMode == GameOptions.GameModes.Sandbox)
                        {
                            // Layout 30 passes 8.
                            FillWithGold(8, pieceRowOffset, pieceColumnOffset, random);
                        }
                        break;
                    }
                case 31:
                    {
                        // Layout 31 has solid first and last rows. An empty winding path runs from
                        // row 2 at column 1 down to the right edge of row 5. Totals: 13 empty, 5
                        // rock, 46 dirt.
                        Dirt = new List<List<int>>();
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, dirt, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, rock, dirt, dirt, rock, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, none, none, dirt, dirt, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, none, none, none, none, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, none, rock, dirt, none, rock, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, none, dirt, dirt, none, none, none });
                        Dirt.Add(new List<int>() { dirt, rock, dirt, dirt, dirt, dirt, none, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, dirt, dirt, dirt, dirt });

                        if (gameMode == GameOptions.GameModes.Treasure || gameMode == GameOptions.GameModes.Sandbox)
                        {
                            // Layout 31 passes 8.
                            FillWithGold(8, pieceRowOffset, pieceColumnOffset, random);
                        }
                        break;
                    }
                case 32:
                    {
                        // Layout 32 has an empty run in columns 3 to 6 of the first row. There is
                        // also an empty area in rows 3 to 6 on the left side that reaches column 0
                        // in rows 5 and 6. Totals: 19 empty, 3 rock, 42 dirt.
                        Dirt = new List<List<int>>();
                        Dirt.Add(new List<int>() { none, dirt, dirt, none, none, none, none, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, rock, dirt, dirt, dirt, rock, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, dirt, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, none, none, none, none, none, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, none, none, dirt, none, none, dirt, dirt });
                        Dirt.Add(new List<int>() { none, none, dirt, dirt, rock, none, none, dirt });
                        Dirt.Add(new List<int>() { none, dirt, dirt, dirt, dirt, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, dirt, dirt, dirt, dirt });

                        if (gameMode == GameOptions.GameModes.Treasure || gameMode == GameOptions.GameModes.Sandbox)
                        {
                            // Layout 32 passes 8.
                            FillWithGold(8, pieceRowOffset, pieceColumnOffset, random);
                        }
                        break;
                    }
                case 33:
                    {
                        // Layout 33 has an empty area from the left edge in row 2 that runs down
                        // columns 3 to 5 through row 4. A second empty area sits in the
                        // lower-right corner. Totals: 16 empty, 6 rock, 42 dirt.
                        Dirt = new List<List<int>>();
                        Dirt.Add(new List<int>() { none, dirt, dirt, dirt, dirt, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, none, rock, dirt, none, dirt, rock, dirt });
                        Dirt.Add(new List<int>() { none, none, none, none, none, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, none, none, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, rock, dirt, none, none, none, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, dirt, rock, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, rock, dirt, dirt, dirt, none, none });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, dirt, dirt, none, rock });

                        if (gameMode == GameOptions.GameModes.Treasure || gameMode == GameOptions.GameModes.Sandbox)
                        {
                            // Layout 33 passes 6.
                            FillWithGold(6, pieceRowOffset, pieceColumnOffset, random);
                        }
                        break;
                    }
                case 34:
                    {
                        // Layout 34 keeps column 3 empty from row 0 to row 6. It is crossed by
                        // empty cells reaching the left edge in row 3 and the right edge in row 5.
                        // Totals: 22 empty, 4 rock, 38 dirt.
                        Dirt = new List<List<int>>();
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, none, dirt, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { rock, dirt, dirt, none, dirt, rock, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, none, none, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { none, none, none, none, none, none, rock, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, none, none, none, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, rock, dirt, none, none, none, none, none });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, none, none, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { none, dirt, dirt, dirt, dirt, dirt, none, dirt });

                        if (gameMode == GameOptions.GameModes.Treasure || gameMode == GameOptions.GameModes.Sandbox)
                        {
                            // Layout 34 passes 15.
                            FillWithGold(15, pieceRowOffset, pieceColumnOffset, random);
                        }
                        break;
                    }
                case 35:
                    {
                        // Layout 35 has an empty path from the top-left corner down through
                        // columns 1 to 5. Empty pockets lie near the lower corners, and the last
                        // row is empty at both ends. Totals: 21 empty, 5 rock, 38 dirt.
                        Dirt = new List<List<int>>();
                        Dirt.Add(new List<int>() { none, none, dirt, dirt, dirt, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, none, rock, dirt, dirt, dirt, dirt, rock });
                        Dirt.Add(new List<int>() { dirt, none, none, dirt, dirt, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, none, none, none, rock, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, rock, none, dirt, none, none, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, none, none, dirt, dirt, none, none, dirt });
                        Dirt.Add(new List<int>() { none, none, dirt, dirt, dirt, dirt, none, none });
                        Dirt.Add(new List<int>() { none, dirt, dirt, dirt, rock, dirt, dirt, none });

                        if (gameMode == GameOptions.GameModes.Treasure || gameMode == GameOptions.GameModes.Sandbox)
                        {
                            // Layout 35 passes 2.
                            FillWithGold(2, pieceRowOffset, pieceColumnOffset, random);
                        }
                        break;
                    }
                case 36:
                    {
                        // Layout 36 has an empty diagonal from columns 1 and 2 in row 0 down
                        // column 3. It turns left through row 5 to column 0, with a side pocket
                        // reaching the right edge in row 3. Totals: 15 empty, 5 rock, 44 dirt.
                        Dirt = new List<List<int>>();
                        Dirt.Add(new List<int>() { dirt, none, none, dirt, dirt, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, none, none, dirt, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, rock, none, dirt, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, none, rock, dirt, none, none });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, none, none, none, dirt, dirt });
                        Dirt.Add(new List<int>() { none, none, none, none, dirt, rock, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, dirt, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { rock, dirt, dirt, dirt, dirt, dirt, dirt, rock });

                        if (gameMode == GameOptions.GameModes.Treasure || gameMode == GameOptions.GameModes.Sandbox)
                        {
                            // Layout 36 passes 18.
                            FillWithGold(18, pieceRowOffset, pieceColumnOffset, random);
                        }
                        break;
                    }
                case 37:
                    {
                        // Layout 37 has 11 empty cells, mostly single or in short runs. Row 3 is
                        // empty in its first three columns. Totals: 11 empty, 5 rock, 48 dirt.
                        Dirt = new List<List<int>>();
                        Dirt.Add(new List<int>() { dirt, rock, dirt, dirt, dirt, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, rock, dirt, dirt, none });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, dirt, dirt, none, dirt });
                        Dirt.Add(new List<int>() { none, none, none, dirt, dirt, dirt, none, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, none, dirt, none, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, rock, dirt, none, dirt, dirt, rock, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, none, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, rock, dirt, none, dirt, dirt });

                        if (gameMode == GameOptions.GameModes.Treasure || gameMode == GameOptions.GameModes.Sandbox)
                        {
                            // Layout 37 passes 28, the largest gold count in the file.
                            FillWithGold(28, pieceRowOffset, pieceColumnOffset, random);
                        }
                        break;
                    }
                case 38:
                    {
                        // Layout 38 has an empty run in row 1, columns 2 to 6, and another in row
                        // 6 from column 2 to the end. They are joined by empty cells down the left
                        // middle and the right edge. Totals: 24 empty, 5 rock, 35 dirt.
                        Dirt = new List<List<int>>();
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, none, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, rock, none, none, none, none, none, rock });
                        Dirt.Add(new List<int>() { dirt, none, none, dirt, dirt, dirt, none, dirt });
                        Dirt.Add(new List<int>() { none, none, rock, dirt, dirt, dirt, none, none });
                        Dirt.Add(new List<int>() { dirt, none, none, dirt, dirt, dirt, dirt, none });
                        Dirt.Add(new List<int>() { dirt, dirt, none, dirt, dirt, dirt, rock, none });
                        Dirt.Add(new List<int>() { dirt, dirt, none, none, none, none, none, none });
                        Dirt.Add(new List<int>() { dirt, rock, dirt, dirt, dirt, dirt, dirt, dirt });

                        if (gameMode == GameOptions.GameModes.Treasure || gameMode == GameOptions.GameModes.Sandbox)
                        {
                            // Layout 38 passes 14.
                            FillWithGold(14, pieceRowOffset, pieceColumnOffset, random);
                        }
                        break;
                    }
                case 39:
                    {
                        // Layout 39 is 64 dirt cells, with no rock and no empty cell. It is the
                        // only fully solid layout.
                        Dirt = new List<List<int>>();
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, dirt, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, dirt, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, dirt, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, dirt, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, dirt, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, dirt, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, dirt, dirt, dirt, dirt });
                        Dirt.Add(new List<int>() { dirt, dirt, dirt, dirt, dirt, dirt, dirt, dirt });

                        if (gameMode == GameOptions.GameModes.Treasure || gameMode == GameOptions.GameModes.Sandbox)
                        {
                            // Layout 39 passes 8, the same as most sparse and solid layouts above.
                            FillWithGold(8, pieceRowOffset, pieceColumnOffset, random);
                        }
                        break;
                    }
            }
        }
    }
}
