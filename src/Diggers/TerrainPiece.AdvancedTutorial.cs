/*
 * Builds a fixed terrain grid as a list of 20 integer rows, each holding 74 cells coded 0 for
 * blank, 1 for dirt and 2 for rock. The one static method fills every row from literal values and
 * returns the nested lists, so it reads and writes no shared state and needs no earlier setup.
 * Blank cells join into passages: a one-cell shaft at column 42 runs through row indexes 0 to 3
 * into a wide opening, and a second shaft at column 34 runs from row index 10 down to row index
 * 16, where it turns sideways. The last three rows hold no blank cell.
 */
namespace Diggers
{
    using System.Collections.Generic;

    internal partial class TerrainPiece
    {
        /// <summary>
        /// Each call builds a new outer list, so a caller may change cells or rows without altering
        /// what a later call returns. Position in the outer list is the row index and position in
        /// an inner list is the column index. Every row added below has 74 values, so any column
        /// from 0 to 73 is in range on any row.
        /// </summary>
        internal static List<List<int>> GetAdvancedTutorialDirtRows()
        {
            // The three codes are plain locals, not shared constants, so any code reading the
            // returned grid has to use the same numbers, with 1 for dirt.
            int iDIRT = 1;
            // Blank cells are the only zeros in the grid, and they make up the open runs noted for
            // each row below.
            int iBLANK = 0;
            // With rock at 2 the codes stay in the range 0 to 2, and a cell's kind is found by
            // comparing it for equality with one of these three values.
            int iROCK = 2;

            // Rows are appended in order, so the first Add becomes row index 0 and the last
            // becomes row index 19. Inserting or removing a block shifts every row after it.
            List<List<int>> dirtRows = new List<List<int>>();

            {
                // Row index 0 is dirt apart from rock at columns 41, 43 and 57. Its one blank, at
                // column 42, starts the shaft that the next three rows continue between rock at 41
                // and 43.
                dirtRows.Add(new List<int>() {
                    iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT,
                    iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT,
                    iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT,
                    iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT,
                    iDIRT , iROCK , iBLANK, iROCK , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT,
                    iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iROCK , iDIRT , iDIRT,
                    iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT,
                    iDIRT , iDIRT , iDIRT , iDIRT,
                });

                // Row index 1 keeps the blank at column 42 between rock at 41 and 43. Its other
                // rocks are single cells at columns 18, 22, 27, 32, 53 and 66.
                dirtRows.Add(new List<int>() {
                    iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT,
                    iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iROCK , iDIRT,
                    iDIRT , iDIRT , iROCK , iDIRT , iDIRT , iDIRT , iDIRT , iROCK , iDIRT , iDIRT,
                    iDIRT , iDIRT , iROCK , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT,
                    iDIRT , iROCK , iBLANK, iROCK , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT,
                    iDIRT , iDIRT , iDIRT , iROCK , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT,
                    iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iROCK , iDIRT , iDIRT , iDIRT,
                    iDIRT , iDIRT , iDIRT , iDIRT,
                });

                // Row index 2 has rock at both 40 and 41 on the left of the blank at 42 and holds
                // no other blank.
                dirtRows.Add(new List<int>() {
                    iDIRT , iROCK , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT,
                    iDIRT , iDIRT , iDIRT , iROCK , iDIRT , iDIRT , iDIRT , iROCK , iDIRT , iDIRT,
                    iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT,
                    iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT,
                    iROCK , iROCK , iBLANK, iROCK , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT,
                    iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iROCK,
                    iDIRT , iDIRT , iDIRT , iDIRT , iROCK , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT,
                    iDIRT , iDIRT , iDIRT , iDIRT,
                });

                // Row index 3 still has its only blank at 42, but rock now runs unbroken from 43
                // to 63 and forms a ceiling over the opening in the next two rows.
                dirtRows.Add(new List<int>() {
                    iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iROCK,
                    iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iROCK , iDIRT , iDIRT , iDIRT , iDIRT,
                    iDIRT , iDIRT , iDIRT , iDIRT , iROCK , iDIRT , iDIRT , iDIRT , iDIRT , iROCK,
                    iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iROCK , iDIRT , iDIRT , iDIRT,
                    iDIRT , iROCK , iBLANK, iROCK , iROCK , iROCK , iROCK , iROCK , iROCK , iROCK,
                    iROCK , iROCK , iROCK , iROCK , iROCK , iROCK , iROCK , iROCK , iROCK , iROCK,
                    iROCK , iROCK , iROCK , iROCK , iDIRT , iDIRT , iDIRT , iROCK , iDIRT , iDIRT,
                    iDIRT , iDIRT , iDIRT , iDIRT,
                });

                // Row index 4 opens 22 blank cells, columns 42 to 63, closed by rock at 41 and 64.
                // Column 42 links this run to the shaft above it.
                dirtRows.Add(new List<int>() {
                    iDIRT , iDIRT , iROCK , iDIRT , iDIRT , iROCK , iDIRT , iDIRT , iROCK , iDIRT,
                    iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT,
                    iROCK , iDIRT , iDIRT , iDIRT , iDIRT , iROCK , iROCK , iROCK , iROCK , iDIRT,
                    iDIRT , iDIRT , iDIRT , iROCK , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT,
                    iDIRT , iROCK , iBLANK, iBLANK, iBLANK, iBLANK, iBLANK, iBLANK, iBLANK, iBLANK,
                    iBLANK, iBLANK, iBLANK, iBLANK, iBLANK, iBLANK, iBLANK, iBLANK, iBLANK, iBLANK,
                    iBLANK, iBLANK, iBLANK, iBLANK, iROCK , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT,
                    iDIRT , iDIRT , iDIRT , iDIRT,
                });

                // Row index 5 carries the opening one cell further, with blanks at 42 to 64 (23
                // cells) and rock at 41 and 65, so its right end lies one column past the row
                // above.
                dirtRows.Add(new List<int>() {
                    iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT,
                    iDIRT , iDIRT , iROCK , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iROCK,
                    iDIRT , iDIRT , iDIRT , iROCK , iROCK , iDIRT , iDIRT , iDIRT , iDIRT , iROCK,
                    iROCK , iROCK , iDIRT , iDIRT , iDIRT , iDIRT , iROCK , iDIRT , iDIRT , iDIRT,
                    iDIRT , iROCK , iBLANK, iBLANK, iBLANK, iBLANK, iBLANK, iBLANK, iBLANK, iBLANK,
                    iBLANK, iBLANK, iBLANK, iBLANK, iBLANK, iBLANK, iBLANK, iBLANK, iBLANK, iBLANK,
                    iBLANK, iBLANK, iBLANK, iBLANK, iBLANK, iROCK , iDIRT , iDIRT , iDIRT , iDIRT,
                    iROCK , iDIRT , iDIRT , iDIRT,
                });

                // Row index 6 floors most of the opening with rock from 40 to 58 and leaves blanks
                // at 59 to 65, so the open space narrows and goes on downward at its right end. A
                // separate pair of blanks sits at 23 and 24.
                dirtRows.Add(new List<int>() {
                    iDIRT , iDIRT , iROCK , iDIRT , iDIRT , iDIRT , iROCK , iDIRT , iDIRT , iDIRT,
                    iROCK , iDIRT , iDIRT , iDIRT , iROCK , iDIRT , iROCK , iDIRT , iDIRT , iDIRT,
                    iROCK , iROCK , iROCK , iBLANK, iBLANK, iDIRT , iDIRT , iDIRT , iDIRT , iDIRT,
                    iDIRT , iDIRT , iROCK , iROCK , iROCK , iROCK , iDIRT , iDIRT , iDIRT , iDIRT,
                    iROCK , iROCK , iROCK , iROCK , iROCK , iROCK , iROCK , iROCK , iROCK , iROCK,
                    iROCK , iROCK , iROCK , iROCK , iROCK , iROCK , iROCK , iROCK , iROCK , iBLANK,
                    iBLANK, iBLANK, iBLANK, iBLANK, iBLANK, iBLANK, iROCK , iROCK , iDIRT , iDIRT,
                    iDIRT , iDIRT , iDIRT , iDIRT,
                });

                // Row index 7 keeps blanks at 60 to 65 under that right end. It starts two more
                // runs, at 20 to 24 and at 32 to 34, and the first lies directly below the blanks
                // at 23 and 24 of the row above.
                dirtRows.Add(new List<int>() {
                    iROCK , iROCK , iROCK , iROCK , iROCK , iROCK , iDIRT , iDIRT , iDIRT , iDIRT,
                    iDIRT , iROCK , iROCK , iROCK , iROCK , iDIRT , iDIRT , iDIRT , iDIRT , iROCK,
                    iBLANK, iBLANK, iBLANK, iBLANK, iBLANK, iDIRT , iDIRT , iDIRT , iDIRT , iDIRT,
                    iDIRT , iDIRT , iBLANK, iBLANK, iBLANK, iROCK , iDIRT , iDIRT , iDIRT , iDIRT,
                    iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iROCK , iDIRT , iDIRT , iDIRT , iDIRT,
                    iDIRT , iDIRT , iROCK , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iROCK,
                    iBLANK, iBLANK, iBLANK, iBLANK, iBLANK, iBLANK, iROCK , iDIRT , iDIRT , iDIRT,
                    iDIRT , iDIRT , iDIRT , iDIRT,
                });

                // Row index 8 continues the right-hand drop at 61 to 65, walled by rock at 60 and
                // 66. It widens the left blanks to 19 to 25, with more gaps at 1 to 4, 11, 12, 14
                // and 34.
                dirtRows.Add(new List<int>() {
                    iROCK , iBLANK, iBLANK, iBLANK, iBLANK, iROCK , iROCK , iDIRT , iROCK , iDIRT,
                    iROCK , iBLANK, iBLANK, iDIRT , iBLANK, iROCK , iDIRT , iDIRT , iROCK , iBLANK,
                    iBLANK, iBLANK, iBLANK, iBLANK, iBLANK, iBLANK, iDIRT , iDIRT , iDIRT , iDIRT,
                    iDIRT , iDIRT , iDIRT , iDIRT , iBLANK, iROCK , iDIRT , iDIRT , iROCK , iDIRT,
                    iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iROCK , iROCK,
                    iROCK , iROCK , iROCK , iDIRT , iDIRT , iDIRT , iROCK , iDIRT , iDIRT , iDIRT,
                    iROCK , iBLANK, iBLANK, iBLANK, iBLANK, iBLANK, iROCK , iDIRT , iDIRT , iROCK,
                    iDIRT , iDIRT , iDIRT , iDIRT,
                });

                // Row index 9 has a left run from 18 to 28 that ends at rock in column 29, and it
                // holds the right-hand drop at 62 to 65. Column 34 is dirt here, so the blank
                // above it in row index 8 does not lead downward.
                dirtRows.Add(new List<int>() {
                    iROCK , iBLANK, iBLANK, iBLANK, iBLANK, iBLANK, iROCK , iROCK , iROCK , iROCK,
                    iROCK , iBLANK, iBLANK, iBLANK, iBLANK, iROCK , iROCK , iROCK , iBLANK, iBLANK,
                    iBLANK, iBLANK, iBLANK, iBLANK, iBLANK, iBLANK, iBLANK, iBLANK, iBLANK, iROCK,
                    iROCK , iROCK , iROCK , iROCK , iDIRT , iROCK , iDIRT , iDIRT , iDIRT , iROCK,
                    iDIRT , iDIRT , iDIRT , iROCK , iDIRT , iDIRT , iDIRT , iROCK , iDIRT , iBLANK,
                    iBLANK, iBLANK, iBLANK, iROCK , iDIRT , iDIRT , iROCK , iROCK , iROCK , iROCK,
                    iROCK , iROCK , iBLANK, iBLANK, iBLANK, iBLANK, iROCK , iDIRT , iDIRT , iDIRT,
                    iDIRT , iROCK , iDIRT , iDIRT,
                });

                // Row index 10 has the widest left blanks, 1 to 7 and 10 to 28. It also starts the
                // column 34 shaft, which has rock at 33 and 35 in most rows down through row index
                // 15.
                dirtRows.Add(new List<int>() {
                    iROCK , iBLANK, iBLANK, iBLANK, iBLANK, iBLANK, iBLANK, iBLANK, iDIRT , iDIRT,
                    iBLANK, iBLANK, iBLANK, iBLANK, iBLANK, iBLANK, iBLANK, iBLANK, iBLANK, iBLANK,
                    iBLANK, iBLANK, iBLANK, iBLANK, iBLANK, iBLANK, iBLANK, iBLANK, iBLANK, iROCK,
                    iDIRT , iDIRT , iDIRT , iROCK , iBLANK, iROCK , iDIRT , iDIRT , iDIRT , iDIRT,
                    iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iROCK , iDIRT , iDIRT , iDIRT,
                    iBLANK, iBLANK, iBLANK, iBLANK, iROCK , iROCK , iDIRT , iDIRT , iBLANK, iDIRT,
                    iDIRT , iBLANK, iBLANK, iROCK , iROCK , iROCK , iROCK , iROCK , iDIRT , iDIRT,
                    iDIRT , iDIRT , iDIRT , iDIRT,
                });

                // Row index 11 puts rock across columns 0 to 22 below the left region and leaves
                // blanks only at 23 to 28 there. The right-hand drop moves to 56 to 62.
                dirtRows.Add(new List<int>() {
                    iROCK , iROCK , iROCK , iROCK , iROCK , iROCK , iROCK , iROCK , iROCK , iROCK,
                    iROCK , iROCK , iROCK , iROCK , iROCK , iROCK , iROCK , iROCK , iROCK , iROCK,
                    iROCK , iROCK , iROCK , iBLANK, iBLANK, iBLANK, iBLANK, iBLANK, iBLANK, iROCK,
                    iDIRT , iROCK , iDIRT , iROCK , iBLANK, iROCK , iROCK , iDIRT , iDIRT , iDIRT,
                    iDIRT , iROCK , iDIRT , iDIRT , iROCK , iROCK , iROCK , iDIRT , iDIRT , iDIRT,
                    iDIRT , iBLANK, iBLANK, iBLANK, iROCK , iROCK , iBLANK, iBLANK, iBLANK, iBLANK,
                    iBLANK, iBLANK, iBLANK, iROCK , iDIRT , iROCK , iDIRT , iDIRT , iDIRT , iDIRT,
                    iDIRT , iDIRT , iDIRT , iDIRT,
                });

                // Row index 12 puts rock at 23 to 28 under the last left blanks, closing that
                // region. On the right it narrows the blanks to 57 to 61, with 54 also blank.
                dirtRows.Add(new List<int>() {
                    iDIRT , iROCK , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT,
                    iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iROCK , iDIRT , iDIRT , iDIRT , iDIRT,
                    iDIRT , iDIRT , iDIRT , iROCK , iROCK , iROCK , iROCK , iROCK , iROCK , iDIRT,
                    iDIRT , iDIRT , iROCK , iROCK , iBLANK, iROCK , iDIRT , iDIRT , iDIRT , iDIRT,
                    iDIRT , iDIRT , iDIRT , iDIRT , iROCK , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT,
                    iROCK , iROCK , iDIRT , iDIRT , iBLANK, iROCK , iDIRT , iBLANK, iBLANK, iBLANK,
                    iBLANK, iBLANK, iROCK , iDIRT , iDIRT , iDIRT , iDIRT , iROCK , iDIRT , iDIRT,
                    iDIRT , iDIRT , iDIRT , iDIRT,
                });

                // Row index 13 widens the shaft to columns 33 and 34 for this one row. It keeps
                // blanks at 54 and at 57 to 61, the same places as the row above.
                dirtRows.Add(new List<int>() {
                    iROCK , iDIRT , iDIRT , iDIRT , iDIRT , iROCK , iDIRT , iDIRT , iDIRT , iDIRT,
                    iROCK , iDIRT , iROCK , iDIRT , iDIRT , iDIRT , iDIRT , iROCK , iDIRT , iDIRT,
                    iROCK , iDIRT , iDIRT , iDIRT , iROCK , iDIRT , iDIRT , iROCK , iDIRT , iROCK,
                    iDIRT , iDIRT , iROCK , iBLANK, iBLANK, iROCK , iDIRT , iDIRT , iROCK , iDIRT,
                    iROCK , iDIRT , iDIRT , iROCK , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iROCK,
                    iDIRT , iROCK , iDIRT , iDIRT , iBLANK, iROCK , iDIRT , iBLANK, iBLANK, iBLANK,
                    iBLANK, iBLANK, iROCK , iDIRT , iDIRT , iROCK , iDIRT , iDIRT , iDIRT , iDIRT,
                    iDIRT , iROCK , iDIRT , iDIRT,
                });

                // Row index 14 has blanks at 34, 43 to 45, 48, 54 and 58 to 60. Column 54 stays
                // blank from row index 12 through row index 16.
                dirtRows.Add(new List<int>() {
                    iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iROCK , iDIRT,
                    iDIRT , iDIRT , iDIRT , iROCK , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT,
                    iDIRT , iROCK , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT,
                    iDIRT , iROCK , iDIRT , iROCK , iBLANK, iROCK , iDIRT , iDIRT , iDIRT , iDIRT,
                    iDIRT , iDIRT , iROCK , iBLANK, iBLANK, iBLANK, iDIRT , iDIRT , iBLANK, iROCK,
                    iDIRT , iROCK , iDIRT , iDIRT , iBLANK, iROCK , iDIRT , iDIRT , iBLANK, iBLANK,
                    iBLANK, iROCK , iDIRT , iDIRT , iROCK , iDIRT , iDIRT , iDIRT , iDIRT , iROCK,
                    iDIRT , iDIRT , iDIRT , iDIRT,
                });

                // Row index 15 lays rock from 35 to 41 beside the shaft and opens blanks at 42 to
                // 47 and 49. The right-hand gap narrows to columns 58 and 59.
                dirtRows.Add(new List<int>() {
                    iDIRT , iDIRT , iDIRT , iROCK , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT,
                    iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iROCK,
                    iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iROCK , iDIRT , iDIRT , iDIRT,
                    iDIRT , iDIRT , iDIRT , iROCK , iBLANK, iROCK , iROCK , iROCK , iROCK , iROCK,
                    iROCK , iROCK , iBLANK, iBLANK, iBLANK, iBLANK, iBLANK, iBLANK, iROCK , iBLANK,
                    iROCK , iROCK , iDIRT , iDIRT , iBLANK, iDIRT , iROCK , iDIRT , iBLANK, iBLANK,
                    iROCK , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT,
                    iDIRT , iDIRT , iDIRT , iDIRT,
                });

                // Row index 16 turns the column 34 shaft sideways into blanks from 34 to 43,
                // followed by rock from 44 to 49. A second run at 54 to 58 is where the open
                // column at 54 ends.
                dirtRows.Add(new List<int>() {
                    iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iROCK , iDIRT , iDIRT , iDIRT,
                    iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT,
                    iDIRT , iDIRT , iDIRT , iROCK , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT,
                    iDIRT , iROCK , iDIRT , iROCK , iBLANK, iBLANK, iBLANK, iBLANK, iBLANK, iBLANK,
                    iBLANK, iBLANK, iBLANK, iBLANK, iROCK , iROCK , iROCK , iROCK , iROCK , iROCK,
                    iDIRT , iDIRT , iROCK , iDIRT , iBLANK, iBLANK, iBLANK, iBLANK, iBLANK, iROCK,
                    iROCK , iDIRT , iDIRT , iROCK , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT,
                    iROCK , iDIRT , iDIRT , iDIRT,
                });

                // Row index 17 has no blank cell. Rock from 33 to 43 lies directly under the
                // sideways run of the row above, and rock from 52 to 58 lies under the run at 54
                // to 58.
                dirtRows.Add(new List<int>() {
                    iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iROCK,
                    iDIRT , iDIRT , iDIRT , iROCK , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT,
                    iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT,
                    iDIRT , iDIRT , iDIRT , iROCK , iROCK , iROCK , iROCK , iROCK , iROCK , iROCK,
                    iROCK , iROCK , iROCK , iROCK , iDIRT , iDIRT , iROCK , iROCK , iDIRT , iDIRT,
                    iDIRT , iDIRT , iROCK , iROCK , iROCK , iROCK , iROCK , iROCK , iROCK , iDIRT,
                    iDIRT , iROCK , iDIRT , iDIRT , iDIRT , iROCK , iROCK , iDIRT , iDIRT , iDIRT,
                    iDIRT , iDIRT , iROCK , iDIRT,
                });

                // Row index 18 is dirt with single rocks at columns 36, 41, 50, 56 and 69.
                dirtRows.Add(new List<int>() {
                    iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT,
                    iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT,
                    iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT,
                    iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iROCK , iDIRT , iDIRT , iDIRT,
                    iDIRT , iROCK , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT,
                    iROCK , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iROCK , iDIRT , iDIRT , iDIRT,
                    iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iROCK,
                    iDIRT , iDIRT , iDIRT , iDIRT,
                });

                // Row index 19, the last row added, is dirt with rock only at columns 33, 43, 53
                // and 59.
                dirtRows.Add(new List<int>() {
                    iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT,
                    iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT,
                    iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT,
                    iDIRT , iDIRT , iDIRT , iROCK , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT,
                    iDIRT , iDIRT , iDIRT , iROCK , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT,
                    iDIRT , iDIRT , iDIRT , iROCK , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iROCK,
                    iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT , iDIRT,
                    iDIRT , iDIRT , iDIRT , iDIRT,
                });
            }

            // Nothing is cached, so each call allocates 21 lists: the outer one and one for each
            // of the 20 rows.
            return dirtRows;
        }
    }
}
