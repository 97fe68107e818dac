/*
 * Builds the fixed cell layout for the basic tutorial terrain as a grid of small integer codes.
 * The single method fills a list of rows, each row a list of cell codes, and returns the whole
 * grid to its caller. Nothing is cached or shared between calls, so each call allocates a new grid
 * that the caller owns and may change freely. The codes are plain ints, not an enum, so any code
 * that reads the grid must use the same meanings for 0, 1 and 2.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;

namespace Diggers
{
    partial class TerrainPiece
    {
        /// <summary>
        /// Returns 20 rows of 74 cells each. The outer index is the row, in the order the rows are
        /// added, so index 0 is the all-dirt row. The inner index is the column, from 0 to 73.
        /// Nothing here checks the row lengths, so indexing by [row][column] relies on every
        /// literal below keeping exactly 74 entries when it is edited.
        /// </summary>
        internal static List<List<int>> GetBasicTutorialDirtRows()
        {
            // These locals name the cell codes so the literals below read as a picture of the
            // terrain. Only the integers reach the returned lists: 0 for empty, 1 for dirt and 2
            // for rock. Changing a value here changes what every cell means to whatever reads the
            // grid.
            int none = 0;
            int dirt = 1;
            int rock = 2;

            // Each Add call appends one row, so the order of the blocks below is the row order
            // callers see, and moving a block moves that row.
            List<List<int>> dirt_rows = new List<List<int>>();

            // Row 0 is solid dirt across all 74 columns, with no rock or empty cells.
            dirt_rows.Add(new List<int>() {
              dirt,dirt,dirt,dirt,dirt,dirt,dirt,dirt,dirt,dirt,
              dirt,dirt,dirt,dirt,dirt,dirt,dirt,dirt,dirt,dirt,
              dirt,dirt,dirt,dirt,dirt,dirt,dirt,dirt,dirt,dirt,
              dirt,dirt,dirt,dirt,dirt,dirt,dirt,dirt,dirt,dirt,
              dirt,dirt,dirt,dirt,dirt,dirt,dirt,dirt,dirt,dirt,
              dirt,dirt,dirt,dirt,dirt,dirt,dirt,dirt,dirt,dirt,
              dirt,dirt,dirt,dirt,dirt,dirt,dirt,dirt,dirt,dirt,
              dirt,dirt,dirt,dirt,
            });

            // Row 1 is dirt except for rock at columns 64 and 72. Each literal line holds ten
            // cells, so column 64 is the fifth entry of the seventh line: 60 plus 4.
            dirt_rows.Add(new List<int>() {
              dirt,dirt,dirt,dirt,dirt,dirt,dirt,dirt,dirt,dirt,
              dirt,dirt,dirt,dirt,dirt,dirt,dirt,dirt,dirt,dirt,
              dirt,dirt,dirt,dirt,dirt,dirt,dirt,dirt,dirt,dirt,
              dirt,dirt,dirt,dirt,dirt,dirt,dirt,dirt,dirt,dirt,
              dirt,dirt,dirt,dirt,dirt,dirt,dirt,dirt,dirt,dirt,
              dirt,dirt,dirt,dirt,dirt,dirt,dirt,dirt,dirt,dirt,
              dirt,dirt,dirt,dirt,rock,dirt,dirt,dirt,dirt,dirt,
              dirt,dirt,rock,dirt,
            });

            dirt_rows.Add(new List<int>() {
              dirt,rock,dirt,rock,dirt,dirt,rock,dirt,dirt,dirt,
              dirt,dirt,dirt,dirt,dirt,dirt,rock,dirt,dirt,dirt,
              dirt,dirt,dirt,dirt,dirt,dirt,dirt,dirt,dirt,dirt,
              dirt,dirt,dirt,dirt,dirt,dirt,dirt,dirt,dirt,dirt,
              rock,dirt,rock,dirt,dirt,rock,rock,rock,rock,rock,
              dirt,dirt,dirt,dirt,dirt,dirt,rock,dirt,rock,dirt,
              dirt,dirt,rock,dirt,dirt,dirt,rock,dirt,dirt,rock,
              dirt,dirt,dirt,dirt,
            });

            dirt_rows.Add(new List<int>() {
              dirt,dirt,rock,dirt,dirt,dirt,dirt,dirt,dirt,rock,
              dirt,dirt,dirt,dirt,dirt,dirt,dirt,dirt,dirt,dirt,
              dirt,dirt,dirt,dirt,dirt,rock,dirt,rock,dirt,dirt,
              rock,dirt,dirt,dirt,dirt,dirt,rock,dirt,rock,dirt,
              dirt,rock,dirt,dirt,dirt,dirt,dirt,dirt,dirt,dirt,
              dirt,rock,dirt,dirt,dirt,dirt,dirt,dirt,dirt,rock,
              rock,rock,dirt,rock,dirt,dirt,dirt,dirt,dirt,dirt,
              dirt,dirt,dirt,dirt,
            });

            // Empty cells first appear in row 4. Column 59 is the last entry of the sixth line,
            // and columns 60 and 63 are in the seventh line.
            dirt_rows.Add(new List<int>() {
              dirt,dirt,dirt,dirt,dirt,dirt,rock,dirt,dirt,rock,
              dirt,dirt,dirt,dirt,dirt,dirt,dirt,dirt,dirt,dirt,
              rock,dirt,rock,dirt,dirt,rock,dirt,dirt,dirt,dirt,
              dirt,dirt,dirt,dirt,dirt,dirt,dirt,dirt,dirt,dirt,
              dirt,dirt,dirt,dirt,dirt,dirt,dirt,dirt,dirt,dirt,
              dirt,dirt,dirt,dirt,dirt,rock,rock,rock,rock,none,
              none,dirt,dirt,none,rock,rock,dirt,rock,dirt,rock,
              dirt,dirt,dirt,dirt,
            });

            dirt_rows.Add(new List<int>() {
              dirt,dirt,dirt,rock,dirt,dirt,dirt,dirt,dirt,dirt,
              dirt,dirt,dirt,rock,dirt,rock,dirt,dirt,rock,dirt,
              dirt,rock,dirt,rock,dirt,dirt,rock,dirt,dirt,dirt,
              dirt,rock,dirt,rock,dirt,dirt,rock,dirt,dirt,dirt,
              dirt,dirt,dirt,dirt,rock,dirt,dirt,dirt,dirt,dirt,
              rock,dirt,dirt,rock,dirt,rock,none,none,none,none,
              none,dirt,dirt,none,none,rock,dirt,dirt,dirt,dirt,
              dirt,dirt,dirt,dirt,
            });

            dirt_rows.Add(new List<int>() {
              rock,dirt,dirt,rock,dirt,rock,dirt,rock,rock,dirt,
              dirt,rock,dirt,dirt,rock,dirt,dirt,rock,rock,dirt,
              rock,dirt,rock,dirt,dirt,rock,dirt,dirt,dirt,dirt,
              dirt,dirt,rock,dirt,dirt,rock,dirt,dirt,dirt,dirt,
              rock,dirt,rock,dirt,dirt,rock,rock,rock,rock,rock,
              dirt,dirt,dirt,dirt,dirt,rock,none,none,none,none,
              none,dirt,dirt,none,none,none,rock,rock,rock,dirt,
              rock,dirt,dirt,dirt,
            });

            // Row 7 is mostly rock. Dirt remains only at columns 17 to 23, 53 and 54, 62, and 70
            // to 73. Columns 56 to 59 and 63 to 68 stay empty, in the same range as the empty
            // cells of rows 4 to 6.
            dirt_rows.Add(new List<int>() {
              rock,rock,rock,rock,rock,rock,rock,rock,rock,rock,
              rock,rock,rock,rock,rock,rock,rock,dirt,dirt,dirt,
              dirt,dirt,dirt,dirt,rock,rock,rock,rock,rock,rock,
              rock,rock,rock,rock,rock,rock,rock,rock,rock,rock,
              rock,rock,rock,rock,rock,rock,rock,rock,rock,rock,
              rock,rock,rock,dirt,dirt,rock,none,none,none,none,
              rock,rock,dirt,none,none,none,none,none,none,rock,
              dirt,dirt,dirt,dirt,
            });

            // Row 8 opens a wide empty span at columns 1 to 10, with rock at column 0 on its left
            // edge. Rows 9 and 10 keep most of that span open, each with a single rock at column
            // 7. Row 11 fills columns 0 to 12 with rock.
            dirt_rows.Add(new List<int>() {
              rock,none,none,none,none,none,none,none,none,none,
              none,dirt,dirt,dirt,dirt,dirt,rock,dirt,rock,dirt,
              rock,dirt,dirt,rock,rock,none,none,none,none,none,
              none,none,none,none,none,dirt,none,none,none,none,
              none,none,none,none,rock,dirt,dirt,dirt,none,none,
              dirt,dirt,rock,dirt,rock,none,none,rock,rock,rock,
              dirt,rock,rock,rock,rock,rock,rock,dirt,dirt,rock,
              dirt,dirt,rock,dirt,
            });

            dirt_rows.Add(new List<int>() {
              rock,none,none,none,none,none,none,rock,none,none,
              none,dirt,dirt,dirt,dirt,dirt,rock,dirt,dirt,dirt,
              dirt,dirt,rock,dirt,rock,none,none,none,none,none,
              none,none,none,none,dirt,dirt,none,none,none,none,
              rock,none,none,none,none,rock,dirt,dirt,none,none,
              dirt,none,none,rock,none,none,none,rock,dirt,dirt,
              dirt,dirt,dirt,dirt,dirt,dirt,rock,dirt,dirt,rock,
              rock,dirt,dirt,dirt,
            });

            dirt_rows.Add(new List<int>() {
              rock,none,none,none,none,none,none,rock,none,none,
              none,dirt,dirt,dirt,dirt,dirt,rock,dirt,dirt,rock,
              dirt,dirt,dirt,rock,dirt,dirt,none,none,none,none,
              none,none,none,none,dirt,dirt,none,none,none,none,
              rock,dirt,none,none,dirt,rock,dirt,dirt,rock,rock,
              dirt,none,none,none,none,none,none,rock,rock,dirt,
              dirt,rock,dirt,dirt,dirt,dirt,rock,dirt,dirt,rock,
              dirt,rock,dirt,dirt,
            });

            dirt_rows.Add(new List<int>() {
              rock,rock,rock,rock,rock,rock,rock,rock,rock,rock,
              rock,rock,rock,dirt,dirt,dirt,rock,dirt,dirt,dirt,
              dirt,dirt,rock,dirt,dirt,rock,rock,rock,rock,rock,
              rock,rock,rock,rock,dirt,dirt,none,none,none,none,
              rock,dirt,none,none,none,dirt,dirt,dirt,dirt,rock,
              none,none,none,none,none,none,none,rock,dirt,dirt,
              dirt,dirt,dirt,dirt,dirt,dirt,rock,dirt,dirt,rock,
              dirt,dirt,dirt,dirt,
            });

            dirt_rows.Add(new List<int>() {
              dirt,dirt,dirt,dirt,dirt,dirt,rock,dirt,dirt,rock,
              dirt,dirt,rock,dirt,dirt,dirt,rock,rock,rock,rock,
              rock,rock,rock,dirt,rock,rock,rock,dirt,dirt,dirt,
              dirt,dirt,dirt,rock,rock,rock,rock,none,none,none,
              dirt,dirt,none,none,dirt,none,dirt,rock,dirt,dirt,
              rock,rock,none,none,none,none,none,rock,dirt,dirt,
              dirt,dirt,dirt,dirt,rock,dirt,rock,dirt,dirt,rock,
              dirt,rock,dirt,dirt,
            });

            // Row 13 has an empty run at columns 13 to 22, which rows 14 and 15 repeat. Row 16
            // fills columns 12 to 25 with rock, so that run does not continue past row 15.
            dirt_rows.Add(new List<int>() {
              dirt,rock,dirt,dirt,dirt,dirt,dirt,dirt,dirt,dirt,
              dirt,dirt,rock,none,none,none,none,none,none,none,
              none,none,none,dirt,rock,dirt,none,none,rock,dirt,
              dirt,dirt,none,none,dirt,rock,rock,none,none,none,
              dirt,dirt,none,none,rock,rock,rock,rock,rock,rock,
              rock,rock,none,none,none,none,none,rock,dirt,rock,
              dirt,dirt,dirt,dirt,dirt,dirt,rock,dirt,dirt,rock,
              dirt,dirt,dirt,dirt,
            });

            dirt_rows.Add(new List<int>() {
              dirt,dirt,dirt,rock,dirt,dirt,dirt,dirt,dirt,dirt,
              dirt,dirt,rock,none,none,none,none,none,none,none,
              none,none,none,rock,rock,dirt,none,rock,dirt,dirt,
              dirt,none,none,dirt,rock,none,rock,rock,rock,rock,
              rock,rock,rock,rock,rock,dirt,dirt,dirt,dirt,dirt,
              rock,dirt,rock,none,none,none,none,rock,rock,dirt,
              dirt,dirt,rock,dirt,rock,dirt,rock,dirt,dirt,rock,
              rock,rock,rock,dirt,
            });

            dirt_rows.Add(new List<int>() {
              dirt,dirt,dirt,dirt,dirt,dirt,dirt,rock,dirt,dirt,
              rock,dirt,rock,none,none,none,none,none,none,none,
              none,none,none,rock,rock,dirt,dirt,dirt,rock,dirt,
              dirt,dirt,none,rock,none,none,dirt,dirt,rock,dirt,
              rock,rock,dirt,rock,dirt,dirt,dirt,dirt,dirt,dirt,
              rock,dirt,rock,none,none,rock,rock,dirt,dirt,dirt,
              dirt,dirt,dirt,dirt,dirt,dirt,rock,dirt,dirt,dirt,
              rock,rock,rock,dirt,
            });

            // Row 16 ends with empty cells at columns 70 and 71, and row 17 widens that gap to
            // columns 67 through 71. Row 18 then holds rock in columns 67 to 72, covering the same
            // columns as the gap.
            dirt_rows.Add(new List<int>() {
              rock,rock,dirt,rock,dirt,rock,dirt,dirt,rock,dirt,
              dirt,dirt,rock,rock,rock,rock,rock,rock,rock,rock,
              rock,rock,rock,rock,rock,rock,dirt,rock,dirt,rock,
              dirt,rock,dirt,rock,dirt,rock,dirt,dirt,dirt,dirt,
              dirt,dirt,dirt,dirt,dirt,dirt,dirt,dirt,dirt,dirt,
              dirt,dirt,rock,rock,rock,dirt,dirt,rock,dirt,dirt,
              rock,dirt,dirt,dirt,rock,dirt,rock,dirt,dirt,dirt,
              none,none,rock,dirt,
            });

            dirt_rows.Add(new List<int>() {
              rock,rock,rock,dirt,rock,dirt,dirt,dirt,dirt,dirt,
              rock,dirt,rock,rock,dirt,rock,rock,dirt,rock,dirt,
              dirt,dirt,dirt,rock,rock,dirt,dirt,rock,dirt,dirt,
              dirt,dirt,rock,dirt,dirt,dirt,dirt,rock,rock,dirt,
              rock,dirt,dirt,dirt,dirt,rock,rock,rock,rock,rock,
              rock,dirt,dirt,rock,dirt,dirt,dirt,dirt,dirt,dirt,
              dirt,rock,dirt,dirt,dirt,rock,rock,none,none,none,
              none,none,rock,dirt,
            });

            dirt_rows.Add(new List<int>() {
              rock,dirt,rock,dirt,dirt,dirt,dirt,rock,dirt,rock,
              rock,dirt,dirt,rock,dirt,dirt,dirt,rock,rock,dirt,
              rock,dirt,dirt,dirt,dirt,rock,dirt,rock,dirt,dirt,
              dirt,dirt,rock,rock,rock,dirt,dirt,rock,dirt,dirt,
              dirt,rock,dirt,rock,dirt,dirt,dirt,dirt,dirt,dirt,
              dirt,dirt,rock,dirt,dirt,dirt,rock,dirt,dirt,dirt,
              dirt,dirt,dirt,dirt,dirt,dirt,dirt,rock,rock,rock,
              rock,rock,rock,dirt,
            });

            // The last row, index 19, has 53 rock cells in columns 0 to 52, followed by 21 dirt
            // cells in columns 53 to 73. Four full lines plus one more give 50 rocks, and the
            // sixth line adds three, for 53.
            dirt_rows.Add(new List<int>() {
              rock,rock,rock,rock,rock,rock,rock,rock,rock,rock,
              rock,rock,rock,rock,rock,rock,rock,rock,rock,rock,
              rock,rock,rock,rock,rock,rock,rock,rock,rock,rock,
              rock,rock,rock,rock,rock,rock,rock,rock,rock,rock,
              rock,rock,rock,rock,rock,rock,rock,rock,rock,rock,
              rock,rock,rock,dirt,dirt,dirt,dirt,dirt,dirt,dirt,
              dirt,dirt,dirt,dirt,dirt,dirt,dirt,dirt,dirt,dirt,
              dirt,dirt,dirt,dirt,
            });

            // The list is returned as built, and no reference to it is kept here. Changes the
            // caller makes cannot reach later calls, because each call rebuilds the grid from
            // these literals.
            return dirt_rows;
        }
    }
}
