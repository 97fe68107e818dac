namespace Diggers
{
    using System.Collections.Generic;

    internal partial class TerrainPiece
    {
        internal static List<List<int>> GetAdvancedTutorialDirtRows()
        {
            int iDIRT = 1;
            int iBLANK = 0;
            int iGOLD = 2;

            List<List<int>> dirtRows = new List<List<int>>();

            {
                dirtRows.Add(new List<int>() {
                    iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT,
                    iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT,
                    iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT,
                    iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT,
                    iDIRT , iGOLD , iBLANK, iGOLD , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT,
                    iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iGOLD , iDIRT , iDIRT,
                    iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT,
                    iDIRT , iDIRT , iDIRT , iDIRT,
                });

                dirtRows.Add(new List<int>() {
                    iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT,
                    iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iGOLD , iDIRT,
                    iDIRT , iDIRT , iGOLD , iDIRT , iDIRT , iDIRT , iDIRT , iGOLD , iDIRT , iDIRT,
                    iDIRT , iDIRT , iGOLD , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT,
                    iDIRT , iGOLD , iBLANK, iGOLD , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT,
                    iDIRT , iDIRT , iDIRT , iGOLD , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT,
                    iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iGOLD , iDIRT , iDIRT , iDIRT,
                    iDIRT , iDIRT , iDIRT , iDIRT,
                });

                dirtRows.Add(new List<int>() {
                    iDIRT , iGOLD , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT,
                    iDIRT , iDIRT , iDIRT , iGOLD , iDIRT , iDIRT , iDIRT , iGOLD , iDIRT , iDIRT,
                    iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT,
                    iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT,
                    iGOLD , iGOLD , iBLANK, iGOLD , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT,
                    iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iGOLD,
                    iDIRT , iDIRT , iDIRT , iDIRT , iGOLD , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT,
                    iDIRT , iDIRT , iDIRT , iDIRT,
                });

                dirtRows.Add(new List<int>() {
                    iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iGOLD,
                    iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iGOLD , iDIRT , iDIRT , iDIRT , iDIRT,
                    iDIRT , iDIRT , iDIRT , iDIRT , iGOLD , iDIRT , iDIRT , iDIRT , iDIRT , iGOLD,
                    iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iGOLD , iDIRT , iDIRT , iDIRT,
                    iDIRT , iGOLD , iBLANK, iGOLD , iGOLD , iGOLD , iGOLD , iGOLD , iGOLD , iGOLD,
                    iGOLD , iGOLD , iGOLD , iGOLD , iGOLD , iGOLD , iGOLD , iGOLD , iGOLD , iGOLD,
                    iGOLD , iGOLD , iGOLD , iGOLD , iDIRT , iDIRT , iDIRT , iGOLD , iDIRT , iDIRT,
                    iDIRT , iDIRT , iDIRT , iDIRT,
                });

                dirtRows.Add(new List<int>() {
                    iDIRT , iDIRT , iGOLD , iDIRT , iDIRT , iGOLD , iDIRT , iDIRT , iGOLD , iDIRT,
                    iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT,
                    iGOLD , iDIRT , iDIRT , iDIRT , iDIRT , iGOLD , iGOLD , iGOLD , iGOLD , iDIRT,
                    iDIRT , iDIRT , iDIRT , iGOLD , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT,
                    iDIRT , iGOLD , iBLANK, iBLANK, iBLANK, iBLANK, iBLANK, iBLANK, iBLANK, iBLANK,
                    iBLANK, iBLANK, iBLANK, iBLANK, iBLANK, iBLANK, iBLANK, iBLANK, iBLANK, iBLANK,
                    iBLANK, iBLANK, iBLANK, iBLANK, iGOLD , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT,
                    iDIRT , iDIRT , iDIRT , iDIRT,
                });

                dirtRows.Add(new List<int>() {
                    iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT,
                    iDIRT , iDIRT , iGOLD , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iGOLD,
                    iDIRT , iDIRT , iDIRT , iGOLD , iGOLD , iDIRT , iDIRT , iDIRT , iDIRT , iGOLD,
                    iGOLD , iGOLD , iDIRT , iDIRT , iDIRT , iDIRT , iGOLD , iDIRT , iDIRT , iDIRT,
                    iDIRT , iGOLD , iBLANK, iBLANK, iBLANK, iBLANK, iBLANK, iBLANK, iBLANK, iBLANK,
                    iBLANK, iBLANK, iBLANK, iBLANK, iBLANK, iBLANK, iBLANK, iBLANK, iBLANK, iBLANK,
                    iBLANK, iBLANK, iBLANK, iBLANK, iBLANK, iGOLD , iDIRT , iDIRT , iDIRT , iDIRT,
                    iGOLD , iDIRT , iDIRT , iDIRT,
                });

                dirtRows.Add(new List<int>() {
                    iDIRT , iDIRT , iGOLD , iDIRT , iDIRT , iDIRT , iGOLD , iDIRT , iDIRT , iDIRT,
                    iGOLD , iDIRT , iDIRT , iDIRT , iGOLD , iDIRT , iGOLD , iDIRT , iDIRT , iDIRT,
                    iGOLD , iGOLD , iGOLD , iBLANK, iBLANK, iDIRT , iDIRT , iDIRT , iDIRT , iDIRT,
                    iDIRT , iDIRT , iGOLD , iGOLD , iGOLD , iGOLD , iDIRT , iDIRT , iDIRT , iDIRT,
                    iGOLD , iGOLD , iGOLD , iGOLD , iGOLD , iGOLD , iGOLD , iGOLD , iGOLD , iGOLD,
                    iGOLD , iGOLD , iGOLD , iGOLD , iGOLD , iGOLD , iGOLD , iGOLD , iGOLD , iBLANK,
                    iBLANK, iBLANK, iBLANK, iBLANK, iBLANK, iBLANK, iGOLD , iGOLD , iDIRT , iDIRT,
                    iDIRT , iDIRT , iDIRT , iDIRT,
                });

                dirtRows.Add(new List<int>() {
                    iGOLD , iGOLD , iGOLD , iGOLD , iGOLD , iGOLD , iDIRT , iDIRT , iDIRT , iDIRT,
                    iDIRT , iGOLD , iGOLD , iGOLD , iGOLD , iDIRT , iDIRT , iDIRT , iDIRT , iGOLD,
                    iBLANK, iBLANK, iBLANK, iBLANK, iBLANK, iDIRT , iDIRT , iDIRT , iDIRT , iDIRT,
                    iDIRT , iDIRT , iBLANK, iBLANK, iBLANK, iGOLD , iDIRT , iDIRT , iDIRT , iDIRT,
                    iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iGOLD , iDIRT , iDIRT , iDIRT , iDIRT,
                    iDIRT , iDIRT , iGOLD , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iGOLD,
                    iBLANK, iBLANK, iBLANK, iBLANK, iBLANK, iBLANK, iGOLD , iDIRT , iDIRT , iDIRT,
                    iDIRT , iDIRT , iDIRT , iDIRT,
                });

                dirtRows.Add(new List<int>() {
                    iGOLD , iBLANK, iBLANK, iBLANK, iBLANK, iGOLD , iGOLD , iDIRT , iGOLD , iDIRT,
                    iGOLD , iBLANK, iBLANK, iDIRT , iBLANK, iGOLD , iDIRT , iDIRT , iGOLD , iBLANK,
                    iBLANK, iBLANK, iBLANK, iBLANK, iBLANK, iBLANK, iDIRT , iDIRT , iDIRT , iDIRT,
                    iDIRT , iDIRT , iDIRT , iDIRT , iBLANK, iGOLD , iDIRT , iDIRT , iGOLD , iDIRT,
                    iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iGOLD , iGOLD,
                    iGOLD , iGOLD , iGOLD , iDIRT , iDIRT , iDIRT , iGOLD , iDIRT , iDIRT , iDIRT,
                    iGOLD , iBLANK, iBLANK, iBLANK, iBLANK, iBLANK, iGOLD , iDIRT , iDIRT , iGOLD,
                    iDIRT , iDIRT , iDIRT , iDIRT,
                });

                dirtRows.Add(new List<int>() {
                    iGOLD , iBLANK, iBLANK, iBLANK, iBLANK, iBLANK, iGOLD , iGOLD , iGOLD , iGOLD,
                    iGOLD , iBLANK, iBLANK, iBLANK, iBLANK, iGOLD , iGOLD , iGOLD , iBLANK, iBLANK,
                    iBLANK, iBLANK, iBLANK, iBLANK, iBLANK, iBLANK, iBLANK, iBLANK, iBLANK, iGOLD,
                    iGOLD , iGOLD , iGOLD , iGOLD , iDIRT , iGOLD , iDIRT , iDIRT , iDIRT , iGOLD,
                    iDIRT , iDIRT , iDIRT , iGOLD , iDIRT , iDIRT , iDIRT , iGOLD , iDIRT , iBLANK,
                    iBLANK, iBLANK, iBLANK, iGOLD , iDIRT , iDIRT , iGOLD , iGOLD , iGOLD , iGOLD,
                    iGOLD , iGOLD , iBLANK, iBLANK, iBLANK, iBLANK, iGOLD , iDIRT , iDIRT , iDIRT,
                    iDIRT , iGOLD , iDIRT , iDIRT,
                });

                dirtRows.Add(new List<int>() {
                    iGOLD , iBLANK, iBLANK, iBLANK, iBLANK, iBLANK, iBLANK, iBLANK, iDIRT , iDIRT,
                    iBLANK, iBLANK, iBLANK, iBLANK, iBLANK, iBLANK, iBLANK, iBLANK, iBLANK, iBLANK,
                    iBLANK, iBLANK, iBLANK, iBLANK, iBLANK, iBLANK, iBLANK, iBLANK, iBLANK, iGOLD,
                    iDIRT , iDIRT , iDIRT , iGOLD , iBLANK, iGOLD , iDIRT , iDIRT , iDIRT , iDIRT,
                    iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iGOLD , iDIRT , iDIRT , iDIRT,
                    iBLANK, iBLANK, iBLANK, iBLANK, iGOLD , iGOLD , iDIRT , iDIRT , iBLANK, iDIRT,
                    iDIRT , iBLANK, iBLANK, iGOLD , iGOLD , iGOLD , iGOLD , iGOLD , iDIRT , iDIRT,
                    iDIRT , iDIRT , iDIRT , iDIRT,
                });

                dirtRows.Add(new List<int>() {
                    iGOLD , iGOLD , iGOLD , iGOLD , iGOLD , iGOLD , iGOLD , iGOLD , iGOLD , iGOLD,
                    iGOLD , iGOLD , iGOLD , iGOLD , iGOLD , iGOLD , iGOLD , iGOLD , iGOLD , iGOLD,
                    iGOLD , iGOLD , iGOLD , iBLANK, iBLANK, iBLANK, iBLANK, iBLANK, iBLANK, iGOLD,
                    iDIRT , iGOLD , iDIRT , iGOLD , iBLANK, iGOLD , iGOLD , iDIRT , iDIRT , iDIRT,
                    iDIRT , iGOLD , iDIRT , iDIRT , iGOLD , iGOLD , iGOLD , iDIRT , iDIRT , iDIRT,
                    iDIRT , iBLANK, iBLANK, iBLANK, iGOLD , iGOLD , iBLANK, iBLANK, iBLANK, iBLANK,
                    iBLANK, iBLANK, iBLANK, iGOLD , iDIRT , iGOLD , iDIRT , iDIRT , iDIRT , iDIRT,
                    iDIRT , iDIRT , iDIRT , iDIRT,
                });

                dirtRows.Add(new List<int>() {
                    iDIRT , iGOLD , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT,
                    iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iGOLD , iDIRT , iDIRT , iDIRT , iDIRT,
                    iDIRT , iDIRT , iDIRT , iGOLD , iGOLD , iGOLD , iGOLD , iGOLD , iGOLD , iDIRT,
                    iDIRT , iDIRT , iGOLD , iGOLD , iBLANK, iGOLD , iDIRT , iDIRT , iDIRT , iDIRT,
                    iDIRT , iDIRT , iDIRT , iDIRT , iGOLD , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT,
                    iGOLD , iGOLD , iDIRT , iDIRT , iBLANK, iGOLD , iDIRT , iBLANK, iBLANK, iBLANK,
                    iBLANK, iBLANK, iGOLD , iDIRT , iDIRT , iDIRT , iDIRT , iGOLD , iDIRT , iDIRT,
                    iDIRT , iDIRT , iDIRT , iDIRT,
                });

                dirtRows.Add(new List<int>() {
                    iGOLD , iDIRT , iDIRT , iDIRT , iDIRT , iGOLD , iDIRT , iDIRT , iDIRT , iDIRT,
                    iGOLD , iDIRT , iGOLD , iDIRT , iDIRT , iDIRT , iDIRT , iGOLD , iDIRT , iDIRT,
                    iGOLD , iDIRT , iDIRT , iDIRT , iGOLD , iDIRT , iDIRT , iGOLD , iDIRT , iGOLD,
                    iDIRT , iDIRT , iGOLD , iBLANK, iBLANK, iGOLD , iDIRT , iDIRT , iGOLD , iDIRT,
                    iGOLD , iDIRT , iDIRT , iGOLD , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iGOLD,
                    iDIRT , iGOLD , iDIRT , iDIRT , iBLANK, iGOLD , iDIRT , iBLANK, iBLANK, iBLANK,
                    iBLANK, iBLANK, iGOLD , iDIRT , iDIRT , iGOLD , iDIRT , iDIRT , iDIRT , iDIRT,
                    iDIRT , iGOLD , iDIRT , iDIRT,
                });

                dirtRows.Add(new List<int>() {
                    iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iGOLD , iDIRT,
                    iDIRT , iDIRT , iDIRT , iGOLD , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT,
                    iDIRT , iGOLD , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT,
                    iDIRT , iGOLD , iDIRT , iGOLD , iBLANK, iGOLD , iDIRT , iDIRT , iDIRT , iDIRT,
                    iDIRT , iDIRT , iGOLD , iBLANK, iBLANK, iBLANK, iDIRT , iDIRT , iBLANK, iGOLD,
                    iDIRT , iGOLD , iDIRT , iDIRT , iBLANK, iGOLD , iDIRT , iDIRT , iBLANK, iBLANK,
                    iBLANK, iGOLD , iDIRT , iDIRT , iGOLD , iDIRT , iDIRT , iDIRT , iDIRT , iGOLD,
                    iDIRT , iDIRT , iDIRT , iDIRT,
                });

                dirtRows.Add(new List<int>() {
                    iDIRT , iDIRT , iDIRT , iGOLD , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT,
                    iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iGOLD,
                    iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iGOLD , iDIRT , iDIRT , iDIRT,
                    iDIRT , iDIRT , iDIRT , iGOLD , iBLANK, iGOLD , iGOLD , iGOLD , iGOLD , iGOLD,
                    iGOLD , iGOLD , iBLANK, iBLANK, iBLANK, iBLANK, iBLANK, iBLANK, iGOLD , iBLANK,
                    iGOLD , iGOLD , iDIRT , iDIRT , iBLANK, iDIRT , iGOLD , iDIRT , iBLANK, iBLANK,
                    iGOLD , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT,
                    iDIRT , iDIRT , iDIRT , iDIRT,
                });

                dirtRows.Add(new List<int>() {
                    iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iGOLD , iDIRT , iDIRT , iDIRT,
                    iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT,
                    iDIRT , iDIRT , iDIRT , iGOLD , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT,
                    iDIRT , iGOLD , iDIRT , iGOLD , iBLANK, iBLANK, iBLANK, iBLANK, iBLANK, iBLANK,
                    iBLANK, iBLANK, iBLANK, iBLANK, iGOLD , iGOLD , iGOLD , iGOLD , iGOLD , iGOLD,
                    iDIRT , iDIRT , iGOLD , iDIRT , iBLANK, iBLANK, iBLANK, iBLANK, iBLANK, iGOLD,
                    iGOLD , iDIRT , iDIRT , iGOLD , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT,
                    iGOLD , iDIRT , iDIRT , iDIRT,
                });

                dirtRows.Add(new List<int>() {
                    iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iGOLD,
                    iDIRT , iDIRT , iDIRT , iGOLD , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT,
                    iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT,
                    iDIRT , iDIRT , iDIRT , iGOLD , iGOLD , iGOLD , iGOLD , iGOLD , iGOLD , iGOLD,
                    iGOLD , iGOLD , iGOLD , iGOLD , iDIRT , iDIRT , iGOLD , iGOLD , iDIRT , iDIRT,
                    iDIRT , iDIRT , iGOLD , iGOLD , iGOLD , iGOLD , iGOLD , iGOLD , iGOLD , iDIRT,
                    iDIRT , iGOLD , iDIRT , iDIRT , iDIRT , iGOLD , iGOLD , iDIRT , iDIRT , iDIRT,
                    iDIRT , iDIRT , iGOLD , iDIRT,
                });

                dirtRows.Add(new List<int>() {
                    iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT,
                    iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT,
                    iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT,
                    iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iGOLD , iDIRT , iDIRT , iDIRT,
                    iDIRT , iGOLD , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT,
                    iGOLD , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iGOLD , iDIRT , iDIRT , iDIRT,
                    iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iGOLD,
                    iDIRT , iDIRT , iDIRT , iDIRT , iDIRT,
                });

                dirtRows.Add(new List<int>() {
                    iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT,
                    iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT,
                    iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT,
                    iDIRT , iDIRT , iDIRT , iGOLD , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT,
                    iDIRT , iDIRT , iDIRT , iGOLD , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT,
                    iDIRT , iDIRT , iDIRT , iGOLD , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iGOLD,
                    iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT,
                    iDIRT , iDIRT , iDIRT , iDIRT,
                });
            }

            return dirtRows;
        }
    }
}
