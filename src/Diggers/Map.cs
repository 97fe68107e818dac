/*
 * Builds a level grid. It adds sky rows, stitches randomly generated terrain pieces into
 * full-width tile rows, and marks an abyss bottom row and a fixed platform. It then flood-fills
 * each open cave to place treasure, monsters, items, the idol and the bosses, scaled by the cave's
 * size and column. treasureAdded runs parallel to Dirt and marks tiles already claimed, so each
 * cave is handled once. The tutorial modes return early with prebuilt dirt, and no contents are
 * generated for them.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace Diggers
{
    class Map
    {
        /// <summary>
        /// Set to depth * 8 during generation. Because it is static, it holds the value from
        /// whichever Map was built last.
        /// </summary>
        public static int TileColumnCount;

        /// <summary>
        /// When the rows are stitched, each outer entry supplies TerrainPiece.Size grid rows, and
        /// its inner pieces sit side by side across those rows.
        /// </summary>
        public List<List<TerrainPiece>> TerrainPieces;
        public List<List<int>> Dirt; // Tile type at each position. No items stored here.
        public List<Pair<int, int>> Water; // Upper left corner of water, then lower right corner.
        public List<Treasure> Treasures;
        public List<Monster> Monsters;
        public List<Crate> Items;
        /// <summary>
        /// This static value is reset to -2 by the tutorial modes and to 13 by every other mode.
        /// Both the row offsets and the platform position depend on it.
        /// </summary>
        public static int NumSkyRows = 13;

        public GoldenIdol Idol; // Unused except for IdolRush mode

        /// <summary>
        /// Parallel to Dirt. True marks sky tiles and tiles already gathered into a cave by
        /// CheckNearbyTiles.
        /// </summary>
        private List<List<bool>> treasureAdded;

        public Map(GameOptions gameOptions, bool isTrialMode)
        {
            Random rand = new Random();
            GameOptions.GameModes gameMode = gameOptions.GameMode;
            GameOptions.GameModifiers gameModifier = gameOptions.GameModifier;

            Dirt = new List<List<int>>();
            treasureAdded = new List<List<bool>>();
            Treasures = new List<Treasure>();
            TerrainPieces = new List<List<TerrainPiece>>();
            Monsters = new List<Monster>();
            Items = new List<Crate>();
            Water = new List<Pair<int, int>>();

            if (gameMode == GameOptions.GameModes.TutorialBasic)
            {
                // The tutorial modes return here, so treasureAdded, Treasures, Monsters and Items
                // stay empty.
                NumSkyRows = -2;
                Dirt = TerrainPiece.GetBasicTutorialDirtRows();
                return;
            }
            if (gameMode == GameOptions.GameModes.TutorialAdvanced)
            {
                NumSkyRows = -2;
                Dirt = TerrainPiece.GetAdvancedTutorialDirtRows();
                return;
            }

            NumSkyRows = 13;


            // The sky rows start empty and are widened during the first piece column below.
            for (int i = 0; i < NumSkyRows; i++)
            {
                Dirt.Add(new List<int>());
                treasureAdded.Add(new List<bool>());
            }

            bool isFirstRow = true;

            // Cramped maps use 2 pieces per column, Medium maps 3, and all other sizes 4.
            int depth = (gameOptions.GameSize == GameOptions.GameSizes.Cramped) ? 2 : (gameOptions.GameSize == GameOptions.GameSizes.Medium) ? 3 : 4;
            TileColumnCount = depth * 8;

            for (int column = 0; column < 8; column++)
            {
                List<TerrainPiece> pieceColumn = new List<TerrainPiece>();
                for (int row = 0; row < depth; row++)
                {
                    // The sky rows are only extended during the first outer pass. That pass adds
                    // TerrainPiece.Size zeros for each of the depth pieces, so the sky rows match
                    // the width of the stitched rows.
                    if (isFirstRow)
                    {
                        for (int t = 0; t < TerrainPiece.Size; t++)
                        {
                            for (int s = 0; s < NumSkyRows; s++)
                            {
                                Dirt[s].Add(0);
                                treasureAdded[s].Add(true);
                            }
                        }
                    }

                    TerrainPiece current = new TerrainPiece(rand, column, row, gameMode);
                    pieceColumn.Add(current);
                    // Treasure defined by the pieces themselves is kept only in the Treasure and
                    // Sandbox modes.
                    if (gameMode == GameOptions.GameModes.Treasure || gameMode == GameOptions.GameModes.Sandbox)
                    {
                        Treasures.AddRange(current.Treasures);
                    }
                     
                    
                }
                isFirstRow = false;
                TerrainPieces.Add(pieceColumn);
            }

            for (int pieceColumn = 0; pieceColumn < TerrainPieces.Count; pieceColumn++)
            {
                for (int chunkRow = 0; chunkRow < TerrainPiece.Size; chunkRow++)
                {
                    List<int> newRow = new List<int>();
                    List<bool> newRowBoolean = new List<bool>();
                    // Every column is assumed to hold as many pieces as the first, which holds
                    // because each column receives depth pieces.
                    for (int piece = 0; piece < TerrainPieces[0].Count; piece++)
                    {
                        for (int index = 0; index < TerrainPiece.Size; index++)
                        {
                            newRow.Add(TerrainPieces[pieceColumn][piece].Dirt[chunkRow][index]);
                            newRowBoolean.Add(false);
                        }
                    }
                    Dirt.Add(newRow);
                    treasureAdded.Add(newRowBoolean);
                }
            }

            // Every tile of the last row becomes type 2, whatever the piece placed there.
            for (int tile = 0; tile < Dirt[0].Count; tile++)
            {
                Dirt[Dirt.Count - 1][tile] = 2; // Abyss
            }

            // Positions are in pixels. A treasure whose Y reaches the top of the abyss row is
            // moved up one tile.
            for (int treasure = 0; treasure < Treasures.Count; treasure++) // If a tile was bedrock we need to shift treasure up if it's origin is on a wall.
            {
                if (Treasures[treasure].Position.Y >= ((this.Dirt.Count - 1) * Game1.TileSize))
                {
                    Treasures[treasure].Position.Y -= Game1.TileSize;
                }
            }

            // Columns 6 to 13 of the first row under the sky become type 4, forming the platform
            // that the treasure filter below tests against.
            for (int i = 0; i < 8; i++)
            {
                Dirt[NumSkyRows][6 + i] = 4;
            }

            // For both arena modes add bedrock pit.
            if (gameMode == GameOptions.GameModes.Arena || gameMode == GameOptions.GameModes.Coliseum)
            {
                // The pit floor is row NumSkyRows+36, spanning 16 columns from the offset. For
                // example, a Large map covers columns 8 to 23. The rows above it are carved out
                // after the cave scan.
                int offset = gameOptions.GameSize == GameOptions.GameSizes.Large ? 8 : gameOptions.GameSize == GameOptions.GameSizes.Medium ? 4 : 0;
                for (int col = 0; col < 16; col++)
                {
                    Dirt[NumSkyRows + 24 + 12][offset + col] = 4;
                }
            }

            // Treasure lying on the platform's tile band is removed. Decrementing t makes the loop
            // re-examine the item that shifts into the removed slot.
            for (int t = 0; t < Treasures.Count; t++) // Remove treasure from the platform.
            {
                Treasure c = Treasures[t];
                if ((c.Position.Y >= NumSkyRows * Game1.TileSize) && c.Position.Y < (NumSkyRows + 1) * Game1.TileSize && c.Position.X >= (6 * Game1.TileSize) && c.Position.X < (14 * Game1.TileSize))
                {
                    Treasures.RemoveAt(t);
                    t--;
                }
            }

            bool addIdol = gameMode == GameOptions.GameModes.IdolRush;
            bool addBoss = gameMode == GameOptions.GameModes.IdolRush || gameMode == GameOptions.GameModes.Sandbox || gameMode == GameOptions.GameModes.Treasure;
            bool addSpider =  gameMode == GameOptions.GameModes.Sandbox || gameMode == GameOptions.GameModes.Treasure;

            // The scan runs row by row, and each unclaimed open tile starts a flood fill. Because
            // the fill claims the whole cave, later tiles of that cave are skipped.
            for (int r = 0; r < Dirt.Count; r++)
            {
                for (int c = 0; c < Dirt[0].Count; c++)
                {
                    if (Dirt[r][c] == 0 && !treasureAdded[r][c])
                    {
                        List<Pair<int, int>> nearbyOpenTiles = new List<Pair<int, int>>();
                        CheckNearbyTiles(nearbyOpenTiles, c, r);

                        // Caves of 7 tiles or fewer are still claimed by the fill but receive
                        // nothing.
                        if (nearbyOpenTiles.Count > 7) // Determine rarity of this room (and stuff in it)
                        {
                            // The gradient comes from the column of the cave's first tile in scan
                            // order. For example, c = 20 gives gradient 2, and the values below
                            // grow toward higher columns.
                            int gradient = (c / 8);
                            Pair<int, int> tilePosition = nearbyOpenTiles[rand.Next(nearbyOpenTiles.Count)];
                            if (gameMode == GameOptions.GameModes.Treasure || gameMode == GameOptions.GameModes.Sandbox)
                            {
                                // The treasure is worth size * 8 * (gradient + 1) and sits at the
                                // centre of a random cave tile. For example, 10 tiles at gradient
                                // 2 gives 240.
                                Treasures.Add(new Treasure(nearbyOpenTiles.Count * 8 * (gradient + 1), new Vector2(tilePosition.X * Game1.TileSize + Game1.TileSize / 2,
                                tilePosition.Y * Game1.TileSize + Game1.TileSize / 2)));
                            }
                            

                            // There is one monster roll for every started group of 8 tiles. For
                            // example, a 10-tile cave runs with i = 0 and i = 8, so it gets two
                            // rolls.
                            for (int i = 0; i < nearbyOpenTiles.Count; i += 8)
                            {
                                tilePosition = nearbyOpenTiles[rand.Next(nearbyOpenTiles.Count)];
                                // The bat chance is (gradient - 1) * 10 percent, so gradients 0
                                // and 1 never add a bat. Each roll also adds a spider with a
                                // chance of gradient * 20 percent, or a crab otherwise. For
                                // example, gradient 2 gives a 10 percent bat chance, 40 percent
                                // for a spider and 60 percent for a crab.
                                if(rand.Next(100) < (gradient -1) * 10)
                                {
                                    
                                    CaveBat newBat = new CaveBat(new Vector2((tilePosition.X * Game1.TileSize) + 12, (tilePosition.Y * Game1.TileSize) + 24), -1, rand.Next(128));
                                    Monsters.Add(newBat);
                                }
                                if (rand.Next(100) < gradient * 20)
                                 {
                                    CaveSpider newSpider = new CaveSpider(new Vector2((tilePosition.X * Game1.TileSize) + 12, (tilePosition.Y * Game1.TileSize) + 24), rand.Next(128));
                                    Monsters.Add(newSpider);
                                }
                                else
                                {
                                    CaveCrab newCrab = new CaveCrab(new Vector2((tilePosition.X * Game1.TileSize) + 12, (tilePosition.Y * Game1.TileSize) + 24), rand.Next(128));
                                    Monsters.Add(newCrab);
                                }

                                

                            }

                            if (gameMode == GameOptions.GameModes.Treasure || gameMode == GameOptions.GameModes.Sandbox)
                            {
                                // One extra treasure is added for each full 12 tiles after the
                                // first 12, each worth size * 2 * (gradient + 1). For example, 30
                                // tiles gives two extras, at i = 12 and i = 24.
                                for (int i = 12; i < nearbyOpenTiles.Count; i += 12) // Add extra treasure to avoid potential dead ends.
                                {
                                    tilePosition = nearbyOpenTiles[rand.Next(nearbyOpenTiles.Count)];
                                    Treasures.Add(new Treasure(nearbyOpenTiles.Count * 2 * (gradient + 1), new Vector2(tilePosition.X * Game1.TileSize + Game1.TileSize / 2,
                                    tilePosition.Y * Game1.TileSize + Game1.TileSize / 2)));
                                }
                            }

                            // Caves of more than 15 tiles get two items, or three with MoreItems.
                            // The first item reuses the last random tile chosen above.
                            if (nearbyOpenTiles.Count > 15 && gameModifier != GameOptions.GameModifiers.NoItems)
                            {
                                Items.Add(Item.CreateRandomItem(tilePosition, rand, isTrialMode));

                                tilePosition = nearbyOpenTiles[rand.Next(nearbyOpenTiles.Count)];
                                Items.Add(Item.CreateRandomItem(tilePosition, rand, isTrialMode));

                                if (gameModifier == GameOptions.GameModifiers.MoreItems)
                                {
                                    tilePosition = nearbyOpenTiles[rand.Next(nearbyOpenTiles.Count)];
                                    Items.Add(Item.CreateRandomItem(tilePosition, rand, isTrialMode));
                                }


                            }

                            // The idol goes in the first cave that reaches one of the two rows
                            // above the abyss. The abyss row is type 2, so it is never part of a
                            // cave. Clearing the flag stops further idols.
                            if(addIdol)
                            {
                                Pair<int, int> idolTile = null;
                                for (int i = 0; i < nearbyOpenTiles.Count && idolTile == null; i++)
                                {
                                    if (nearbyOpenTiles[i].Y >= Dirt.Count - 3)
                                    {
                                        idolTile = nearbyOpenTiles[i];
                                        Idol = new GoldenIdol(new Vector2(idolTile.X * Game1.TileSize + Game1.TileSize / 2,
                                idolTile.Y * Game1.TileSize + Game1.TileSize / 2));
                                        addIdol = false;
                                    }
                                }
                            }

                            // The BadCrab goes in the first cave reaching the bottom 14 rows. The
                            // tile above it is set open too, and Y - 1 is a valid index because
                            // caves only include rows 2 and below.
                            if (addBoss)
                            {
                                Pair<int, int> bossTile = null;
                                for(int i = 0; i < nearbyOpenTiles.Count && bossTile == null; i++)
                                {
                                    if(nearbyOpenTiles[i].Y >= Dirt.Count - 14)
                                    {
                                        bossTile = nearbyOpenTiles[i];
                                        Monsters.Add(new BadCrab(new Vector2(bossTile.X * Game1.TileSize + Game1.TileSize / 2,
                                bossTile.Y * Game1.TileSize + Game1.TileSize / 2), 5));
                                        addBoss = false;

                                        Dirt[bossTile.Y][bossTile.X] = 0;
                                        Dirt[bossTile.Y - 1][bossTile.X] = 0;
                                    }
                                }
                            }
                            // The BadSpider uses a 8-row window and is placed at the top edge of
                            // its tile rather than the centre. It can end up in the same cave as
                            // the BadCrab.
                            if(addSpider)
                            {
                                Pair<int, int> bossTile = null;
                                for (int i = 0; i < nearbyOpenTiles.Count && bossTile == null; i++)
                                {
                                    if (nearbyOpenTiles[i].Y >= Dirt.Count - 8)
                                    {
                                        bossTile = nearbyOpenTiles[i];
                                        Monsters.Add(new BadSpider(new Vector2(bossTile.X * Game1.TileSize + Game1.TileSize / 2,
                                bossTile.Y * Game1.TileSize), 5));
                                        addSpider = false;

                                        Dirt[bossTile.Y][bossTile.X] = 0;
                                        Dirt[bossTile.Y - 1][bossTile.X] = 0;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Backup plan to add idol if it failed.
            if (addIdol) // To ensure idol is added when playing idol rush.
            {
                // The fallback column is picked from 1 to width - 3. The two rows above the abyss
                // are opened there, and the idol and a BadSpider are placed together.
                int tileX = rand.Next(Dirt[0].Count - 3) + 1;// Don't allow where directly next to the bedrock walls
                Dirt[Dirt.Count -3][tileX] = 0;
                Dirt[Dirt.Count - 2][tileX] = 0;
                Idol = new GoldenIdol(new Vector2(tileX * Game1.TileSize + Game1.TileSize / 2,
                ((Dirt.Count - 2) * Game1.TileSize) + Game1.TileSize / 2));
                Monsters.Add(new BadSpider(new Vector2(tileX * Game1.TileSize + Game1.TileSize / 2,
                ((Dirt.Count - 2) * Game1.TileSize)), 5));
            }

            // The 12 arena rows are cleared after the cave scan, so nothing is generated inside
            // the carved pit. The pit sits directly above the floor row set earlier.
            if (gameMode == GameOptions.GameModes.Arena || gameMode == GameOptions.GameModes.Coliseum)
            {
                for (int col = 0; col < 16; col++)
                {
                    int offset = gameOptions.GameSize == GameOptions.GameSizes.Large ? 8 : gameOptions.GameSize == GameOptions.GameSizes.Medium ? 4 : 0;
                    for (int row = 0; row < 12; row++)
                    {
                        Dirt[NumSkyRows +24 + row][offset + col] = 0;
                    }
                }
                

            }
        }

        /// <summary>
        /// A recursive four-way flood fill collects a cave. Each tile is marked before recursing,
        /// so it is added once, and the recursion depth grows with the size of the cave.
        /// </summary>
        private void CheckNearbyTiles(List<Pair<int, int>> nearbyOpenTiles, int x, int y)
        {
            // The bounds checks short-circuit before Dirt and treasureAdded are indexed. Rows 0
            // and 1 are never included in a cave.
            if (x >= 0 && x < Dirt[0].Count && y >= 2 && y < Dirt.Count && Dirt[y][x] == 0 && !treasureAdded[y][x])
            {
                nearbyOpenTiles.Add(new Pair<int, int>(x, y));
                treasureAdded[y][x] = true;
                CheckNearbyTiles(nearbyOpenTiles, x - 1, y);
                CheckNearbyTiles(nearbyOpenTiles, x + 1, y);
                CheckNearbyTiles(nearbyOpenTiles, x, y - 1);
                CheckNearbyTiles(nearbyOpenTiles, x, y + 1);
            }


        }


    }
}
