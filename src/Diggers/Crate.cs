/*
 * Defines a crate body one tile in size that carries an ItemType and a Grabbed flag, plus a Copy
 * that builds a resized duplicate.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;

namespace Diggers
{
    class Crate : Body
    {
        public int ItemType;
        public bool Grabbed;

        public Crate() 
            :base() {
            }
        public Crate(Vector2 position, int itemType)
        {
            Position = position;
            ItemType = itemType;
            SpriteIndex = (int)Game1.SpriteNames.Crate;
            ZDepth = .25f;
            ObjColor = Color.White;
            SpriteWidth = Game1.TileSize;
            SpriteHeight = Game1.TileSize;

        }

        /// <summary>
        /// With expansion e, the copy shifts left by e and grows e wider and 2e taller. It keeps
        /// velocity, bounding box, gravity and health; ItemType and Grabbed are not carried over.
        /// </summary>
        public override Body Copy(int expansion)
        {
            Crate temp = new Crate();
            temp.Velocity = Velocity;
            temp.Position = Position;
            temp.Position.X -= expansion;
            temp.SpriteHeight = SpriteHeight + expansion * 2;
            temp.SpriteWidth = SpriteWidth + expansion;
            temp.BoundingBox = BoundingBox;
            temp.GravityFree = GravityFree;
            temp.MaxHealth = MaxHealth;
            temp.Health = Health;
            
            return temp;
        }
    }
}
