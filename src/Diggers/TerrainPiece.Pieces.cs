using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework.Graphics;

namespace Diggers
{
    partial class TerrainPiece
    {
        public TerrainPiece(Random random, int pieceRowOffset, int pieceColumnOffset, GameOptions.GameModes gameMode)
        {
            Treasures = new List<Treasure>();
            Dirt = new List<List<int>>();
            int pieceType = random.Next(NumberChoices);

            int Dug = 1;
            int Dirt6 = 2;
            int NotExist = 0;

            switch (pieceType)
            {
                case 0:
                    {
                        Dirt = new List<List<int>>();
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, Dug, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dirt6, Dug, Dug, Dug, Dug, Dirt6, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, Dug, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, Dirt6, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dirt6, Dug, Dug, Dug, Dug, Dirt6, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, Dug, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dirt6, Dug, Dug, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, Dirt6, Dug, Dug, Dirt6 });

                        if (gameMode == GameOptions.GameModes.Treasure || gameMode == GameOptions.GameModes.Sandbox)
                        {
                            FillWithGold(20, pieceRowOffset, pieceColumnOffset, random);
                        }
                        break;
                    }
                case 1:
                    {
                        Dirt = new List<List<int>>();
                        Dirt.Add(new List<int>() { Dug, NotExist, Dug, Dirt6, Dirt6, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, NotExist, Dug, Dug, Dug, Dug, Dirt6, Dug });
                        Dirt.Add(new List<int>() { Dug, NotExist, Dirt6, Dug, Dug, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, NotExist, NotExist, NotExist, NotExist, NotExist, NotExist, NotExist });
                        Dirt.Add(new List<int>() { Dirt6, NotExist, NotExist, NotExist, Dug, Dug, Dug, Dirt6 });
                        Dirt.Add(new List<int>() { Dug, NotExist, NotExist, NotExist, Dug, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, NotExist, Dug, Dug, Dug, Dug, NotExist, Dug });
                        Dirt.Add(new List<int>() { Dug, NotExist, Dug, Dug, Dirt6, Dug, Dug, Dirt6 });

                        if (gameMode == GameOptions.GameModes.Treasure || gameMode == GameOptions.GameModes.Sandbox)
                        {
                            FillWithGold(6, pieceRowOffset, pieceColumnOffset, random);
                        }
                        break;
                    }
                case 2:
                    {
                        Dirt = new List<List<int>>();
                        Dirt.Add(new List<int>() { Dug, Dug, NotExist, NotExist, Dirt6, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, NotExist, NotExist, Dirt6, Dug, Dirt6 });
                        Dirt.Add(new List<int>() { Dug, Dug, Dirt6, Dug, NotExist, NotExist, Dug, Dug });
                        Dirt.Add(new List<int>() { Dirt6, Dug, Dug, NotExist, NotExist, NotExist, NotExist, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, NotExist, NotExist, Dug, Dug, NotExist, NotExist });
                        Dirt.Add(new List<int>() { NotExist, NotExist, NotExist, Dug, Dug, Dug, Dug, NotExist });
                        Dirt.Add(new List<int>() { NotExist, NotExist, Dirt6, Dug, Dug, Dirt6, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, Dug, Dug, Dug, Dug });

                        if (gameMode == GameOptions.GameModes.Treasure || gameMode == GameOptions.GameModes.Sandbox)
                        {
                            FillWithGold(8, pieceRowOffset, pieceColumnOffset, random);
                        }
                        break;
                    }
                case 3:
                    {
                        Dirt = new List<List<int>>();
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, Dug, Dug, NotExist, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dirt6, Dug, Dug, Dug, NotExist, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, Dug, Dug, NotExist, Dug });
                        Dirt.Add(new List<int>() { Dirt6, Dug, Dug, Dug, Dug, Dug, NotExist, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, NotExist, NotExist, NotExist, NotExist, Dirt6 });
                        Dirt.Add(new List<int>() { Dug, Dug, NotExist, NotExist, NotExist, NotExist, NotExist, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, NotExist, NotExist, Dug, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, NotExist, NotExist, Dug, Dug, Dirt6, Dug });

                        if (gameMode == GameOptions.GameModes.Treasure || gameMode == GameOptions.GameModes.Sandbox)
                        {
                            FillWithGold(4, pieceRowOffset, pieceColumnOffset, random);
                        }
                        break;
                    }
                case 4:
                    {
                        Dirt = new List<List<int>>();
                        Dirt.Add(new List<int>() { Dirt6, Dug, Dug, Dug, Dug, Dirt6, Dug, Dug });
                        Dirt.Add(new List<int>() { NotExist, NotExist, NotExist, Dirt6, Dug, Dug, NotExist, NotExist });
                        Dirt.Add(new List<int>() { NotExist, NotExist, NotExist, Dug, Dug, Dug, NotExist, NotExist });
                        Dirt.Add(new List<int>() { Dug, NotExist, NotExist, Dug, Dug, Dirt6, NotExist, NotExist });
                        Dirt.Add(new List<int>() { Dug, NotExist, NotExist, Dug, Dug, Dug, NotExist, NotExist });
                        Dirt.Add(new List<int>() { Dirt6, NotExist, NotExist, NotExist, Dug, Dug, Dug, NotExist });
                        Dirt.Add(new List<int>() { Dug, NotExist, NotExist, NotExist, Dug, Dirt6, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, NotExist, Dug, Dug, Dug, Dug, Dirt6 });

                        if (gameMode == GameOptions.GameModes.Treasure || gameMode == GameOptions.GameModes.Sandbox)
                        {
                            FillWithGold(2, pieceRowOffset, pieceColumnOffset, random);
                        }
                        break;
                    }
                case 5:
                    {
                        Dirt = new List<List<int>>();
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, NotExist, NotExist, Dug, Dirt6 });
                        Dirt.Add(new List<int>() { NotExist, NotExist, NotExist, NotExist, NotExist, NotExist, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, NotExist, NotExist, NotExist, NotExist, NotExist, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, Dirt6, NotExist, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dirt6, Dug, Dug, NotExist, NotExist, Dirt6, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, NotExist, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, NotExist, NotExist, NotExist, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, NotExist, Dug, Dirt6, Dug, Dug, NotExist });

                        if (gameMode == GameOptions.GameModes.Treasure || gameMode == GameOptions.GameModes.Sandbox)
                        {
                            FillWithGold(5, pieceRowOffset, pieceColumnOffset, random);
                        }
                        break;
                    }
                case 6:
                    {
                        Dirt = new List<List<int>>();
                        Dirt.Add(new List<int>() { Dug, Dirt6, Dug, Dug, NotExist, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, NotExist, NotExist, Dirt6, Dug, Dug });
                        Dirt.Add(new List<int>() { NotExist, NotExist, Dug, NotExist, Dug, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, NotExist, NotExist, NotExist, Dug, Dug, Dug, Dirt6 });
                        Dirt.Add(new List<int>() { Dug, NotExist, NotExist, Dug, Dirt6, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dirt6, Dug, Dug, Dug, Dug, Dirt6, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dirt6, Dug, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dirt6, Dug, Dug, Dug, Dug, Dug, Dug, Dug });

                        if (gameMode == GameOptions.GameModes.Treasure || gameMode == GameOptions.GameModes.Sandbox)
                        {
                            FillWithGold(8, pieceRowOffset, pieceColumnOffset, random);
                        }

                        break;
                    }
                case 7:
                    {
                        Dirt = new List<List<int>>();
                        Dirt.Add(new List<int>() { Dirt6, Dug, Dug, Dug, Dug, Dug, Dug, Dirt6 });
                        Dirt.Add(new List<int>() { Dug, NotExist, NotExist, NotExist, NotExist, NotExist, NotExist, Dug });
                        Dirt.Add(new List<int>() { Dug, NotExist, NotExist, NotExist, NotExist, NotExist, NotExist, Dug });
                        Dirt.Add(new List<int>() { Dirt6, NotExist, NotExist, NotExist, NotExist, NotExist, NotExist, Dug });
                        Dirt.Add(new List<int>() { Dug, NotExist, NotExist, NotExist, NotExist, NotExist, NotExist, Dirt6 });
                        Dirt.Add(new List<int>() { Dug, NotExist, NotExist, NotExist, NotExist, NotExist, Dug, Dug });
                        Dirt.Add(new List<int>() { Dirt6, NotExist, NotExist, NotExist, NotExist, NotExist, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dirt6, Dug, Dug, Dirt6, Dug, Dug });

                        if (gameMode == GameOptions.GameModes.Treasure || gameMode == GameOptions.GameModes.Sandbox)
                        {
                            FillWithGold(2, pieceRowOffset, pieceColumnOffset, random);
                        }
                        break;
                    }
                case 8:
                    {
                        Dirt = new List<List<int>>();
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, Dug, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dirt6, Dug, Dug, NotExist, NotExist, NotExist, Dirt6 });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, NotExist, NotExist, NotExist, NotExist, NotExist });
                        Dirt.Add(new List<int>() { Dug, NotExist, NotExist, NotExist, NotExist, Dug, Dug, NotExist });
                        Dirt.Add(new List<int>() { Dug, NotExist, NotExist, NotExist, Dug, Dug, Dirt6, Dug });
                        Dirt.Add(new List<int>() { Dug, NotExist, NotExist, NotExist, Dug, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, NotExist, Dirt6, NotExist, NotExist, NotExist, NotExist });
                        Dirt.Add(new List<int>() { Dirt6, Dug, Dug, Dug, NotExist, Dug, Dug, Dug });

                        if (gameMode == GameOptions.GameModes.Treasure || gameMode == GameOptions.GameModes.Sandbox)
                        {
                            FillWithGold(4, pieceRowOffset, pieceColumnOffset, random);
                        }
                        break;
                    }
                case 9:
                    {
                        Dirt = new List<List<int>>();
                        Dirt.Add(new List<int>() { Dug, NotExist, Dug, Dug, Dug, Dug, Dug, Dirt6 });
                        Dirt.Add(new List<int>() { Dug, NotExist, Dirt6, Dug, Dirt6, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dirt6, NotExist, Dug, Dug, Dug, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, NotExist, Dug, Dug, Dug, Dug, Dirt6, Dug });
                        Dirt.Add(new List<int>() { Dug, NotExist, Dug, Dug, Dug, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { NotExist, NotExist, Dug, Dirt6, Dug, Dug, Dug, Dirt6 });
                        Dirt.Add(new List<int>() { NotExist, NotExist, NotExist, NotExist, NotExist, NotExist, NotExist, NotExist });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, Dug, Dirt6, Dug, Dug });

                        if (gameMode == GameOptions.GameModes.Treasure || gameMode == GameOptions.GameModes.Sandbox)
                        {
                            FillWithGold(10, pieceRowOffset, pieceColumnOffset, random);
                        }
                        break;
                    }
                case 10:
                    {
                        Dirt = new List<List<int>>();
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, NotExist, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dirt6, Dug, Dug, NotExist, NotExist, Dug, Dirt6 });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dirt6, Dug, NotExist, NotExist, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, Dug, Dug, NotExist, NotExist });
                        Dirt.Add(new List<int>() { NotExist, NotExist, Dug, NotExist, NotExist, NotExist, Dug, NotExist });
                        Dirt.Add(new List<int>() { Dug, NotExist, Dug, NotExist, NotExist, NotExist, Dug, NotExist });
                        Dirt.Add(new List<int>() { Dirt6, NotExist, NotExist, NotExist, NotExist, NotExist, Dirt6, NotExist });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dirt6, Dug, Dug, Dug, NotExist });

                        if (gameMode == GameOptions.GameModes.Treasure || gameMode == GameOptions.GameModes.Sandbox)
                        {
                            FillWithGold(3, pieceRowOffset, pieceColumnOffset, random);
                        }
                        break;
                    }
                case 11:
                    {
                        Dirt = new List<List<int>>();
                        Dirt.Add(new List<int>() { NotExist, Dug, Dug, Dirt6, Dug, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { NotExist, NotExist, NotExist, Dug, Dug, Dug, Dirt6, Dug });
                        Dirt.Add(new List<int>() { Dug, NotExist, NotExist, NotExist, Dug, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, NotExist, NotExist, NotExist, Dirt6, Dug, Dug });
                        Dirt.Add(new List<int>() { Dirt6, Dug, NotExist, NotExist, NotExist, Dug, Dug, NotExist });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dirt6, NotExist, Dug, NotExist, NotExist });
                        Dirt.Add(new List<int>() { Dug, Dug, Dirt6, Dug, NotExist, Dug, NotExist, Dirt6 });
                        Dirt.Add(new List<int>() { Dug, NotExist, NotExist, NotExist, NotExist, NotExist, NotExist, Dug });

                        if (gameMode == GameOptions.GameModes.Treasure || gameMode == GameOptions.GameModes.Sandbox)
                        {
                            FillWithGold(7, pieceRowOffset, pieceColumnOffset, random);
                        }
                        break;
                    }
                case 12:
                    {
                        Dirt = new List<List<int>>();
                        Dirt.Add(new List<int>() { Dug, NotExist, Dirt6, Dug, Dug, NotExist, NotExist, Dirt6 });
                        Dirt.Add(new List<int>() { Dug, NotExist, Dug, Dug, Dug, Dug, NotExist, NotExist });
                        Dirt.Add(new List<int>() { Dug, NotExist, NotExist, Dug, Dug, Dug, Dug, NotExist });
                        Dirt.Add(new List<int>() { Dug, Dug, NotExist, NotExist, Dirt6, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dirt6, Dug, Dug, NotExist, Dug, Dug, NotExist, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, NotExist, Dug, Dug, NotExist, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, NotExist, Dirt6, Dirt6, Dug, Dug });
                        Dirt.Add(new List<int>() { NotExist, NotExist, NotExist, NotExist, Dug, Dug, Dug, Dirt6 });

                        if (gameMode == GameOptions.GameModes.Treasure || gameMode == GameOptions.GameModes.Sandbox)
                        {
                            FillWithGold(7, pieceRowOffset, pieceColumnOffset, random);
                        }
                        break;
                    }
                case 13:
                    {
                        Dirt = new List<List<int>>();
                        Dirt.Add(new List<int>() { Dug, Dirt6, Dug, Dug, Dug, Dug, Dug, Dirt6 });
                        Dirt.Add(new List<int>() { Dug, NotExist, NotExist, NotExist, NotExist, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dirt6, NotExist, NotExist, NotExist, NotExist, NotExist, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, NotExist, NotExist, NotExist, NotExist, NotExist, NotExist, NotExist });
                        Dirt.Add(new List<int>() { Dug, NotExist, NotExist, NotExist, NotExist, NotExist, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dirt6, Dug, Dug, Dirt6, Dug });
                        Dirt.Add(new List<int>() { Dug, Dirt6, Dug, Dug, Dug, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, NotExist, NotExist, NotExist, NotExist, Dirt6 });

                        if (gameMode == GameOptions.GameModes.Treasure || gameMode == GameOptions.GameModes.Sandbox)
                        {
                            FillWithGold(8, pieceRowOffset, pieceColumnOffset, random);
                        }
                        break;
                    }
                case 14:
                    {
                        Dirt = new List<List<int>>();
                        Dirt.Add(new List<int>() { Dug, Dug, Dirt6, Dug, Dug, Dirt6, Dug, NotExist });
                        Dirt.Add(new List<int>() { NotExist, NotExist, Dug, Dug, Dug, Dug, NotExist, NotExist });
                        Dirt.Add(new List<int>() { NotExist, NotExist, NotExist, Dirt6, NotExist, NotExist, NotExist, NotExist });
                        Dirt.Add(new List<int>() { NotExist, NotExist, NotExist, NotExist, NotExist, NotExist, NotExist, NotExist });
                        Dirt.Add(new List<int>() { NotExist, NotExist, NotExist, NotExist, NotExist, NotExist, NotExist, NotExist });
                        Dirt.Add(new List<int>() { NotExist, NotExist, NotExist, NotExist, NotExist, NotExist, NotExist, NotExist });
                        Dirt.Add(new List<int>() { NotExist, NotExist, NotExist, NotExist, NotExist, NotExist, NotExist, NotExist });
                        Dirt.Add(new List<int>() { Dug, Dirt6, NotExist, NotExist, Dug, Dug, Dug, Dug });

                        if (gameMode == GameOptions.GameModes.Treasure || gameMode == GameOptions.GameModes.Sandbox)
                        {
                            FillWithGold(13, pieceRowOffset, pieceColumnOffset, random);
                        }
                        break;
                    }
                case 15:
                    {
                        Dirt = new List<List<int>>();
                        Dirt.Add(new List<int>() { Dug, Dug, NotExist, NotExist, NotExist, Dug, Dug, Dirt6 });
                        Dirt.Add(new List<int>() { Dug, Dug, NotExist, NotExist, NotExist, Dirt6, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dirt6, NotExist, NotExist, NotExist, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, NotExist, NotExist, NotExist, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dirt6, Dug, NotExist, NotExist, NotExist, Dug, Dirt6, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, NotExist, NotExist, NotExist, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, NotExist, NotExist, NotExist, Dug, Dug, Dirt6 });
                        Dirt.Add(new List<int>() { NotExist, NotExist, NotExist, NotExist, NotExist, NotExist, NotExist, NotExist });

                        if (gameMode == GameOptions.GameModes.Treasure || gameMode == GameOptions.GameModes.Sandbox)
                        {
                            FillWithGold(5, pieceRowOffset, pieceColumnOffset, random);
                        }
                        break;
                    }
                case 16:
                    {
                        Dirt = new List<List<int>>();
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, Dug, Dug, Dug, Dirt6 });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, Dug, Dirt6, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dirt6, Dug, Dug, Dug, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dirt6, NotExist, Dug, NotExist, Dug });
                        Dirt.Add(new List<int>() { Dug, Dirt6, Dug, Dug, NotExist, NotExist, NotExist, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, NotExist, Dug, NotExist, NotExist });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dirt6, NotExist, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dirt6, Dug, Dug, Dug, Dug, Dug, Dirt6, Dug });

                        if (gameMode == GameOptions.GameModes.Treasure || gameMode == GameOptions.GameModes.Sandbox)
                        {
                            FillWithGold(8, pieceRowOffset, pieceColumnOffset, random);
                        }
                        break;
                    }
                case 17:
                    {
                        Dirt = new List<List<int>>();
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, Dug, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dirt6, Dug, Dug, Dug, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, NotExist, Dug, Dirt6, Dirt6, NotExist, Dug });
                        Dirt.Add(new List<int>() { Dug, NotExist, Dug, Dug, Dug, Dug, NotExist, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, Dug, Dug, NotExist, Dug });
                        Dirt.Add(new List<int>() { NotExist, NotExist, Dirt6, Dug, Dug, NotExist, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, NotExist, Dug, Dug, Dug, Dug, Dirt6, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, Dug, Dug, Dug, Dug });

                        if (gameMode == GameOptions.GameModes.Treasure || gameMode == GameOptions.GameModes.Sandbox)
                        {
                            FillWithGold(8, pieceRowOffset, pieceColumnOffset, random);
                        }
                        break;
                    }
                case 18:
                    {
                        Dirt = new List<List<int>>();
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, Dug, Dirt6, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dirt6, Dug, Dug, Dug, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, NotExist, NotExist, NotExist, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, NotExist, NotExist, NotExist, Dug, Dirt6, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, NotExist, NotExist, NotExist, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, Dirt6, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dirt6, Dug, Dug, Dug, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, Dug, NotExist, NotExist, NotExist });

                        if (gameMode == GameOptions.GameModes.Treasure || gameMode == GameOptions.GameModes.Sandbox)
                        {
                            FillWithGold(16, pieceRowOffset, pieceColumnOffset, random);
                        }
                        break;
                    }
                case 19:
                    {
                        Dirt = new List<List<int>>();
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, Dug, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, Dug, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, NotExist, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, Dug, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, Dug, Dug, NotExist, Dug });
                        Dirt.Add(new List<int>() { Dug, NotExist, Dug, Dug, Dug, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, Dug, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, Dug, Dug, Dug, Dug });

                        if (gameMode == GameOptions.GameModes.Treasure || gameMode == GameOptions.GameModes.Sandbox)
                        {
                            FillWithGold(8, pieceRowOffset, pieceColumnOffset, random);
                        }
                        break;
                    }
                case 20:
                    {
                        Dirt = new List<List<int>>();
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, Dug, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, Dug, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, Dug, Dug, Dug, NotExist });
                        Dirt.Add(new List<int>() { Dug, Dug, NotExist, Dug, Dug, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, Dug, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, Dug, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, Dug, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, NotExist, Dug, Dug, Dug });

                        if (gameMode == GameOptions.GameModes.Treasure || gameMode == GameOptions.GameModes.Sandbox)
                        {
                            FillWithGold(8, pieceRowOffset, pieceColumnOffset, random);
                        }
                        break;
                    }
                case 21:
                    {
                        Dirt = new List<List<int>>();
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, Dug, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, Dug, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, Dug, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, Dug, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, NotExist, NotExist, NotExist, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, Dug, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, Dug, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, Dug, Dug, Dug, Dug });

                        if (gameMode == GameOptions.GameModes.Treasure || gameMode == GameOptions.GameModes.Sandbox)
                        {
                            FillWithGold(3, pieceRowOffset, pieceColumnOffset, random);
                        }
                        break;
                    }
                case 22:
                    {
                        Dirt = new List<List<int>>();
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, Dug, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, Dug, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, Dug, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, NotExist, Dug, Dug, Dug, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, Dug, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, Dug, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, Dug, NotExist, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, Dug, Dug, Dug, Dug });

                        if (gameMode == GameOptions.GameModes.Treasure || gameMode == GameOptions.GameModes.Sandbox)
                        {
                            FillWithGold(8, pieceRowOffset, pieceColumnOffset, random);
                        }
                        break;
                    }
                case 23:
                    {
                        Dirt = new List<List<int>>();
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, Dug, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, Dug, Dug, NotExist, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dirt6, Dug, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, NotExist, Dug, Dug, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, Dug, Dirt6, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dirt6, Dug, Dug, Dug, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, Dug, Dug, Dug, Dirt6 });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, Dug, Dug, Dug, Dug });

                        if (gameMode == GameOptions.GameModes.Treasure || gameMode == GameOptions.GameModes.Sandbox)
                        {
                            FillWithGold(8, pieceRowOffset, pieceColumnOffset, random);
                        }
                        break;
                    }
                case 24:
                    {
                        Dirt = new List<List<int>>();
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, Dug, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, Dug, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, Dug, NotExist, NotExist, Dug });
                        Dirt.Add(new List<int>() { Dug, Dirt6, Dug, Dug, Dug, Dirt6, NotExist, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, Dug, Dirt6, Dirt6, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, NotExist, Dug, Dug, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, Dug, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, Dug, Dug, Dug, Dug });

                        if (gameMode == GameOptions.GameModes.Treasure || gameMode == GameOptions.GameModes.Sandbox)
                        {
                            FillWithGold(8, pieceRowOffset, pieceColumnOffset, random);
                        }
                        break;
                    }
                case 25:
                    {
                        Dirt = new List<List<int>>();
                        Dirt.Add(new List<int>() { NotExist, Dug, NotExist, Dug, Dug, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, NotExist, Dug, Dug, Dug, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, Dug, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, Dug, Dirt6, Dirt6, Dug });
                        Dirt.Add(new List<int>() { Dug, Dirt6, Dug, Dug, Dug, Dirt6, Dirt6, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, Dug, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, Dug, Dug, NotExist, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, Dug, Dug, Dug, Dug });

                        if (gameMode == GameOptions.GameModes.Treasure || gameMode == GameOptions.GameModes.Sandbox)
                        {
                            FillWithGold(1, pieceRowOffset, pieceColumnOffset, random);
                        }
                        break;
                    }
                case 26:
                    {
                        Dirt = new List<List<int>>();
                        Dirt.Add(new List<int>() { Dug, Dirt6, Dug, Dug, Dug, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, NotExist, Dug, Dug, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, Dug, Dug, Dug, Dirt6 });
                        Dirt.Add(new List<int>() { NotExist, Dug, Dug, Dug, Dug, NotExist, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, NotExist, Dug, Dug, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dirt6, Dug, Dug, Dug, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, Dug, Dug, NotExist, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, Dug, Dug, Dug, Dug });

                        if (gameMode == GameOptions.GameModes.Treasure || gameMode == GameOptions.GameModes.Sandbox)
                        {
                            FillWithGold(8, pieceRowOffset, pieceColumnOffset, random);
                        }
                        break;
                    }
                case 27:
                    {
                        Dirt = new List<List<int>>();
                        Dirt.Add(new List<int>() { Dirt6, Dug, Dug, Dug, Dug, NotExist, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, Dug, Dug, Dug, Dirt6 });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, NotExist, Dug, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, Dug, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, Dirt6, Dug, NotExist, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dirt6, Dug, Dug, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, Dug, Dirt6, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, Dug, Dug, Dug, Dug });

                        if (gameMode == GameOptions.GameModes.Treasure || gameMode == GameOptions.GameModes.Sandbox)
                        {
                            FillWithGold(8, pieceRowOffset, pieceColumnOffset, random);
                        }
                        break;
                    }
                case 28:
                    {
                        Dirt = new List<List<int>>();
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, Dug, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dirt6, Dug, Dug, Dug, Dirt6, Dug });
                        Dirt.Add(new List<int>() { Dug, NotExist, Dug, Dug, Dug, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, NotExist, Dug, Dug, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, Dug, Dug, NotExist, NotExist });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dirt6, NotExist, Dug, NotExist, NotExist });
                        Dirt.Add(new List<int>() { Dirt6, Dug, Dug, NotExist, NotExist, NotExist, NotExist, Dirt6 });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, Dug, Dug, Dug, Dug });

                        if (gameMode == GameOptions.GameModes.Treasure || gameMode == GameOptions.GameModes.Sandbox)
                        {
                            FillWithGold(18, pieceRowOffset, pieceColumnOffset, random);
                        }
                        break;
                    }
                case 29:
                    {
                        Dirt = new List<List<int>>();
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, Dug, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dirt6, Dug, Dug, Dug, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, Dug, Dug, Dirt6, Dug });
                        Dirt.Add(new List<int>() { Dug, Dirt6, Dug, Dug, Dug, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, Dug, Dug, NotExist, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dirt6, Dug, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, Dug, Dirt6, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, Dug, Dug, Dug, Dug });

                        if (gameMode == GameOptions.GameModes.Treasure || gameMode == GameOptions.GameModes.Sandbox)
                        {
                            FillWithGold(8, pieceRowOffset, pieceColumnOffset, random);
                        }
                        break;
                    }
                case 30:
                    {
                        Dirt = new List<List<int>>();
                        Dirt.Add(new List<int>() { Dirt6, Dug, Dug, Dug, Dug, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { NotExist, NotExist, NotExist, NotExist, NotExist, NotExist, NotExist, NotExist });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dirt6, Dug, Dug, Dug, NotExist });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, NotExist, NotExist, Dug, Dirt6, NotExist });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, NotExist, NotExist, Dug, Dug, NotExist });
                        Dirt.Add(new List<int>() { NotExist, Dug, Dug, NotExist, Dug, Dug, Dug, NotExist });
                        Dirt.Add(new List<int>() { Dug, Dug, NotExist, NotExist, Dug, Dug, NotExist, NotExist });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, Dirt6, Dug, NotExist, Dug });

                        if (gameMode == GameOptions.GameModes.Treasure || gameMode == GameOptions.GameModes.Sandbox)
                        {
                            FillWithGold(8, pieceRowOffset, pieceColumnOffset, random);
                        }
                        break;
                    }
                case 31:
                    {
                        Dirt = new List<List<int>>();
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, Dug, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dirt6, Dug, Dug, Dirt6, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, NotExist, NotExist, Dug, Dug, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, NotExist, NotExist, NotExist, NotExist, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, NotExist, Dirt6, Dug, NotExist, Dirt6, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, NotExist, Dug, Dug, NotExist, NotExist, NotExist });
                        Dirt.Add(new List<int>() { Dug, Dirt6, Dug, Dug, Dug, Dug, NotExist, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, Dug, Dug, Dug, Dug });

                        if (gameMode == GameOptions.GameModes.Treasure || gameMode == GameOptions.GameModes.Sandbox)
                        {
                            FillWithGold(8, pieceRowOffset, pieceColumnOffset, random);
                        }
                        break;
                    }
                case 32:
                    {
                        Dirt = new List<List<int>>();
                        Dirt.Add(new List<int>() { NotExist, Dug, Dug, NotExist, NotExist, NotExist, NotExist, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dirt6, Dug, Dug, Dug, Dirt6, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, Dug, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, NotExist, NotExist, NotExist, NotExist, NotExist, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, NotExist, NotExist, Dug, NotExist, NotExist, Dug, Dug });
                        Dirt.Add(new List<int>() { NotExist, NotExist, Dug, Dug, Dirt6, NotExist, NotExist, Dug });
                        Dirt.Add(new List<int>() { NotExist, Dug, Dug, Dug, Dug, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, Dug, Dug, Dug, Dug });

                        if (gameMode == GameOptions.GameModes.Treasure || gameMode == GameOptions.GameModes.Sandbox)
                        {
                            FillWithGold(8, pieceRowOffset, pieceColumnOffset, random);
                        }
                        break;
                    }
                case 33:
                    {
                        Dirt = new List<List<int>>();
                        Dirt.Add(new List<int>() { NotExist, Dug, Dug, Dug, Dug, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, NotExist, Dirt6, Dug, NotExist, Dug, Dirt6, Dug });
                        Dirt.Add(new List<int>() { NotExist, NotExist, NotExist, NotExist, NotExist, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, NotExist, NotExist, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dirt6, Dug, NotExist, NotExist, NotExist, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, Dug, Dirt6, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dirt6, Dug, Dug, Dug, NotExist, NotExist });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, Dug, Dug, NotExist, Dirt6 });

                        if (gameMode == GameOptions.GameModes.Treasure || gameMode == GameOptions.GameModes.Sandbox)
                        {
                            FillWithGold(6, pieceRowOffset, pieceColumnOffset, random);
                        }
                        break;
                    }
                case 34:
                    {
                        Dirt = new List<List<int>>();
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, NotExist, Dug, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dirt6, Dug, Dug, NotExist, Dug, Dirt6, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, NotExist, NotExist, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { NotExist, NotExist, NotExist, NotExist, NotExist, NotExist, Dirt6, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, NotExist, NotExist, NotExist, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dirt6, Dug, NotExist, NotExist, NotExist, NotExist, NotExist });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, NotExist, NotExist, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { NotExist, Dug, Dug, Dug, Dug, Dug, NotExist, Dug });

                        if (gameMode == GameOptions.GameModes.Treasure || gameMode == GameOptions.GameModes.Sandbox)
                        {
                            FillWithGold(15, pieceRowOffset, pieceColumnOffset, random);
                        }
                        break;
                    }
                case 35:
                    {
                        Dirt = new List<List<int>>();
                        Dirt.Add(new List<int>() { NotExist, NotExist, Dug, Dug, Dug, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, NotExist, Dirt6, Dug, Dug, Dug, Dug, Dirt6 });
                        Dirt.Add(new List<int>() { Dug, NotExist, NotExist, Dug, Dug, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, NotExist, NotExist, NotExist, Dirt6, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dirt6, NotExist, Dug, NotExist, NotExist, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, NotExist, NotExist, Dug, Dug, NotExist, NotExist, Dug });
                        Dirt.Add(new List<int>() { NotExist, NotExist, Dug, Dug, Dug, Dug, NotExist, NotExist });
                        Dirt.Add(new List<int>() { NotExist, Dug, Dug, Dug, Dirt6, Dug, Dug, NotExist });

                        if (gameMode == GameOptions.GameModes.Treasure || gameMode == GameOptions.GameModes.Sandbox)
                        {
                            FillWithGold(2, pieceRowOffset, pieceColumnOffset, random);
                        }
                        break;
                    }
                case 36:
                    {
                        Dirt = new List<List<int>>();
                        Dirt.Add(new List<int>() { Dug, NotExist, NotExist, Dug, Dug, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, NotExist, NotExist, Dug, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dirt6, NotExist, Dug, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, NotExist, Dirt6, Dug, NotExist, NotExist });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, NotExist, NotExist, NotExist, Dug, Dug });
                        Dirt.Add(new List<int>() { NotExist, NotExist, NotExist, NotExist, Dug, Dirt6, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, Dug, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dirt6, Dug, Dug, Dug, Dug, Dug, Dug, Dirt6 });

                        if (gameMode == GameOptions.GameModes.Treasure || gameMode == GameOptions.GameModes.Sandbox)
                        {
                            FillWithGold(18, pieceRowOffset, pieceColumnOffset, random);
                        }
                        break;
                    }
                case 37:
                    {
                        Dirt = new List<List<int>>();
                        Dirt.Add(new List<int>() { Dug, Dirt6, Dug, Dug, Dug, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, Dirt6, Dug, Dug, NotExist });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, Dug, Dug, NotExist, Dug });
                        Dirt.Add(new List<int>() { NotExist, NotExist, NotExist, Dug, Dug, Dug, NotExist, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, NotExist, Dug, NotExist, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dirt6, Dug, NotExist, Dug, Dug, Dirt6, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, NotExist, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dirt6, Dug, NotExist, Dug, Dug });

                        if (gameMode == GameOptions.GameModes.Treasure || gameMode == GameOptions.GameModes.Sandbox)
                        {
                            FillWithGold(28, pieceRowOffset, pieceColumnOffset, random);
                        }
                        break;
                    }
                case 38:
                    {
                        Dirt = new List<List<int>>();
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, NotExist, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dirt6, NotExist, NotExist, NotExist, NotExist, NotExist, Dirt6 });
                        Dirt.Add(new List<int>() { Dug, NotExist, NotExist, Dug, Dug, Dug, NotExist, Dug });
                        Dirt.Add(new List<int>() { NotExist, NotExist, Dirt6, Dug, Dug, Dug, NotExist, NotExist });
                        Dirt.Add(new List<int>() { Dug, NotExist, NotExist, Dug, Dug, Dug, Dug, NotExist });
                        Dirt.Add(new List<int>() { Dug, Dug, NotExist, Dug, Dug, Dug, Dirt6, NotExist });
                        Dirt.Add(new List<int>() { Dug, Dug, NotExist, NotExist, NotExist, NotExist, NotExist, NotExist });
                        Dirt.Add(new List<int>() { Dug, Dirt6, Dug, Dug, Dug, Dug, Dug, Dug });

                        if (gameMode == GameOptions.GameModes.Treasure || gameMode == GameOptions.GameModes.Sandbox)
                        {
                            FillWithGold(14, pieceRowOffset, pieceColumnOffset, random);
                        }
                        break;
                    }
                case 39:
                    {
                        Dirt = new List<List<int>>();
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, Dug, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, Dug, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, Dug, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, Dug, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, Dug, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, Dug, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, Dug, Dug, Dug, Dug });
                        Dirt.Add(new List<int>() { Dug, Dug, Dug, Dug, Dug, Dug, Dug, Dug });

                        if (gameMode == GameOptions.GameModes.Treasure || gameMode == GameOptions.GameModes.Sandbox)
                        {
                            FillWithGold(8, pieceRowOffset, pieceColumnOffset, random);
                        }
                        break;
                    }
            }
        }
    }
}
