/*
 * Represents a team camp that banks treasure. It keeps one point total per team, and when a miner
 * deposits, it adds that miner's treasure value to their team's total and empties the miner's
 * treasure list. Its bounding box hangs from the position as a bottom-centre anchor.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Diggers
{
	class Base : DiggerObject
    {
		public Rectangle BoundingBox;

		public List<int> TeamPoints;

		public Base(Vector2 position, Texture2D sprite, int spriteIndex)
		{
			this.ObjColor = Color.White;
			this.Position = position;
			this.SpriteIndex = (int)Game1.SpriteNames.Camp;
			this.TeamPoints = new List<int>();
			// Four slots, so Deposit works only for team ids 0 to 3; any other id throws from the
			// list indexer.
			for(int i=0; i<4; i++)
			{
				TeamPoints.Add(0);
			}
			SpriteWidth = sprite.Width;
			SpriteHeight = sprite.Height;
			SpriteIndex = spriteIndex;
			UpdateBoundingBox();
			this.ZDepth = 0.2f;
		}

		/// <summary>
		/// The bounding box needs to be updated if the sprite size is changed (i.e. respawning).
		/// </summary>
		public void UpdateBoundingBox()
		{
			// Position marks the bottom centre: a 32x48 sprite at (100, 200) gives a box at x 84,
			// y 152, 32 wide and 48 high.
			this.BoundingBox = new Rectangle((int)Position.X-SpriteWidth/2, (int)Position.Y-SpriteHeight, SpriteWidth, SpriteHeight); 
		}

		public void Deposit(Miner player)
		{
			TeamPoints[player.TeamId] += player.GetTreasureValue();
			player.Treasures.Clear();
		}
	}
}
