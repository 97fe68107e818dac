/*
 * Models a tile-sized golden idol that starts untouched. Its carry state records which of four
 * players holds it, or whether it is dropped, untouched or finished.
 */
using Microsoft.Xna.Framework;

namespace Diggers
{
    class GoldenIdol : Body
    {
        public enum CarryStates { PlayerOne, PlayerTwo, PlayerThree, PlayerFour, Dropped, Untouched, Finished }

        public CarryStates CarryState;

        public GoldenIdol(Vector2 position)
        {
            this.Position = position;
            this.SpriteIndex = (int)Game1.SpriteNames.GoldenIdol;
            this.ZDepth = 0.35f;
            this.ObjColor = Color.White;
			this.SpriteWidth = Game1.TileSize;
			this.SpriteHeight = Game1.TileSize;
            this.CarryState = CarryStates.Untouched;
        }

		/// <summary>
		/// Builds an enlarged duplicate for the given expansion; with TileSize 32 and expansion 4,
		/// the copy shifts 4 left and measures 36 wide by 40 high, while CarryState stays Untouched
		/// from the constructor.
		/// </summary>
		public override Body Copy(int expansion)
		{
			GoldenIdol copy = new GoldenIdol(this.Position);
			copy.Velocity = this.Velocity;
			copy.Position = this.Position;
			copy.Position.X -= expansion;
			copy.SpriteHeight = SpriteHeight + (expansion * 2);
			copy.SpriteWidth = SpriteWidth + (expansion);
            // The bounding box is copied as is, not enlarged with the sprite.
            copy.BoundingBox = this.BoundingBox;
			copy.GravityFree = this.GravityFree;
			copy.MaxHealth = this.MaxHealth;
			copy.Health = this.Health;
			
            return copy;
		}
  
    }
}
