/*
 * Base class for monsters: subclasses override UpdateMonster for per-update behaviour, and Health
 * plays hurt or death sounds when it drops.
 */
using Microsoft.Xna.Framework;

namespace Diggers
{
	class Monster : Body
	{
        public Miner NearestPlayer;
        public bool NeedsNearestPlayer;
		public int AnimationOffset;
		public int GoldValue;
        public virtual void UpdateMonster(GameLogic logic)
        {
            
        }
        public override int Health
        {
            get
            {
                return this.health;
            }
            set
            {
                // Any decrease plays a sound: the hurt sound if the new value is still above 0,
                // the death sound otherwise. While Flash is set, the decrease itself is not
                // stored, but increases always are.
                if (value < this.health)
                {
                    if (value > 0)
                    {
                        Game1.PlaySound((int)Game1.SfxName.MonsterHurt, 0.25f);
                    }
                    else
                    {
                        Game1.PlaySound((int)Game1.SfxName.MonsterDeath, 0.5f);
                    }
                }
                if (!this.Flash || value > this.health)
                {
                    this.health = value;
                }
            }
        }

        /// <summary>
        /// A base monster returns null here; CaveSpider overrides this to return a real copy.
        /// </summary>
        public override Body Copy(int i)
        {
            return null;
        }
    }
}
