/*
 * Holds the whole state of one round and applies its rules on each update. SetupGame builds the
 * tile grid, treasures, monsters and items from a Map, adds tutorial signs, gold and monsters or
 * marks out the arena, and creates a Miner for each enabled player, so it must run before the
 * other methods. Tiles are Game1.SoilType values indexed Terrain[row][column]. A body's Position
 * is the bottom centre of its box in pixels, with Y growing downward while Velocity.Y grows
 * upward. UpdateBody moves any body against the tiles; UpdateMiner, Dig, UpdateTrap and the Check
 * methods handle pickups, digging, traps and hits, routing all damage through HurtMiner and
 * HurtMonster, which score kills.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace Diggers
{
    /// <summary>
    /// The rules of one game: its map, bodies and how they move, dig, fight and score.
    /// </summary>
    class GameLogic
    {
        public static float GravityValue = 0.15f; // A jump clears the two-tile pillar in the basic tutorial; a rope rises some ten tiles.
        /// <summary>
        /// Map size in pixels, set by SetupGame from the Terrain grid; being static, the last game
        /// set up decides them.
        /// </summary>
        public static int GameWidth;
        public static int GameHeight;

        /// <summary>
        /// Cap on downward speed in pixels per update: gravity stops adding once Velocity.Y reaches
        /// -12.
        /// </summary>
        private const float MaxFallSpeed = 12f;
        /// <summary>
        /// Updates a body keeps flashing after a hit; HurtMiner and HurtMonster ignore flashing
        /// targets, so this is the grace period between hits.
        /// </summary>
        private const int FlashTime = 60;
        /// <summary>
        /// Cooldown an ale trap gives its victim; Miner.Drinking holds while the timer is above
        /// AttackCooldown (40), so the miner is frozen for 80 updates and can swing again 41
        /// updates after that.
        /// </summary>
        private const int DrinkingTime = 120;
        /// <summary>
        /// Pixels the sword's hit box reaches beyond the miner's own box.
        /// </summary>
        private const int SwordReach = 28;

        public GameOptions gameOptions;
        public List<Miner> Players;
        /// <summary>
        /// Each row is taken to be as long as row 0 wherever bounds are checked.
        /// </summary>
        public List<List<int>> Terrain;
        public List<Treasure> Treasures;
        public List<Monster> Monsters;
        public List<Crate> FreeItems;
        public GoldenIdol Idol;
        public Base BaseCamp;
        /// <summary>
        /// AddBody adds to this list and to the matching typed list.
        /// </summary>
        public List<Body> AllBodies;
        public List<Trap> Traps;
        public List<Item> UsedItems;
        public List<TempBody> TempBodies;
        public List<RopeLadder> RopeLadders;
        /// <summary>
        /// One floating text per player slot 0 to 3, indexed by PlayerId, so a new message replaces
        /// the last one.
        /// </summary>
        public List<FloatingGoldText> Texts;
        public List<Sign> Signs;
        public string TutorialText;
        public Random RandGen;
        /// <summary>
        /// Centre of the arena in pixels, set only in Arena and Coliseum games.
        /// </summary>
        public Vector2 ArenaVector;

        /// <summary>
        /// Stays an empty rectangle outside Arena and Coliseum, so InArena is then false.
        /// </summary>
        private Rectangle arena; // In tiles.
        /// <summary>
        /// Where miners start and respawn, as a bottom-centre position in pixels.
        /// </summary>
        private Vector2 spawnPoint;

        /// <summary>
        /// isTrial goes to Map and, in the tutorials, decides which items the miners are given.
        /// </summary>
        public void SetupGame(GameOptions options, bool isTrial)
        {
            gameOptions = options;
            Map map = new Map(options, isTrial);
            Terrain = map.Dirt;
            Treasures = map.Treasures;
            Monsters = map.Monsters;
            FreeItems = map.Items;
            Idol = map.Idol;

            AllBodies = new List<Body>();
            Traps = new List<Trap>();
            UsedItems = new List<Item>();
            TempBodies = new List<TempBody>();
            RopeLadders = new List<RopeLadder>();
            Signs = new List<Sign>();
            Texts = new List<FloatingGoldText>();
            // A text for every possible player, playing or not, so Texts[PlayerId] is valid for
            // any PlayerId from 0 to 3.
            for (int i = 0; i < 4; i++)
            {
                Texts.Add(new FloatingGoldText(i));
            }
            RandGen = new Random();
            // Width comes from the length of row 0.
            GameWidth = Terrain[0].Count * Game1.TileSize;
            GameHeight = Terrain.Count * Game1.TileSize;

            // Map monsters and the idol enter AllBodies here; bodies added later go through
            // AddBody.
            AllBodies.AddRange(Monsters);
            if (Idol != null)
            {
                AllBodies.Add(Idol);
            }

            bool tutorial = options.GameMode == GameOptions.GameModes.TutorialBasic || options.GameMode == GameOptions.GameModes.TutorialAdvanced;
            if (options.GameMode == GameOptions.GameModes.TutorialBasic)
            {
                spawnPoint = TilePosition(10, 1);
                // Rows, columns and texts are parallel arrays: the i-th sign goes at tile
                // (rows[i], columns[i]).
                AddSigns(new[] { 10, 10, 10, 15, 15, 15, 13 }, new[] { 3, 8, 28, 14, 17, 20, 42 }, new[] {
                    "Move with the left stick. Jump with A.",
                    "Hold X to swing your pickaxe and dig the dirt beside you.\nPush the stick up or down to dig up or down. Grey rock can't be dug.",
                    "This is your base camp. Walk over gold to carry it,\nthen bring it here to keep it safe.",
                    "Swing your sword with B. Monsters hurt you,\nbut they drop gems when they die.",
                    "LB and RB choose an item; Y uses it.",
                    "The D-pad uses items at once:\nup a drill, down a rope.",
                    "Well done! Dig down to the bottom right to finish the tutorial." });
                // Gold on the way to the base camp, and monsters in the sword's room.
                foreach (int column in new[] { 5, 10, 27 })
                {
                    // Each 50-gold treasure is raised half a tile from the bottom of tile (10,
                    // column), to the tile's middle height.
                    Treasures.Add(new Treasure(50, TilePosition(10, column) - new Vector2(0, Game1.TileSize / 2)));
                }
                // Through AddBody, so these monsters join both Monsters and AllBodies.
                AddBody(new CaveCrab(TilePosition(15, 19), 0));
                AddBody(new CaveSpider(TilePosition(15, 22), 64));
            }
            else if (options.GameMode == GameOptions.GameModes.TutorialAdvanced)
            {
                spawnPoint = TilePosition(16, 35);
                AddSigns(new[] { 16, 16, 15, 11, 10, 10, 5 }, new[] { 36, 40, 46, 25, 12, 5, 50 }, new[] {
                    "Find your way back up to the top.",
                    "Throw a rope with down on the D-pad,\nthen climb it with the left stick.",
                    "A drill (up on the D-pad) bores down through dirt.",
                    "Traps are hidden from the other teams once they are set.\nSpike traps hurt, arrow traps shoot along their row.",
                    "Hurt? Choose the health pack with LB or RB and use it with Y.",
                    "Monsters wait on the way up. Swing your sword with B\nand pick up the gems they drop.",
                    "Almost there: climb up the shaft to finish the tutorial." });
                // Monsters in the passage to the shaft.
                AddBody(new CaveCrab(TilePosition(5, 52), 0));
                AddBody(new CaveSpider(TilePosition(5, 57), 64));
            }
            else
            {
                // Other modes start at x = 320 pixels, with the feet on top of the first row below
                // the sky rows.
                spawnPoint = new Vector2(320, Map.NumSkyRows * Game1.TileSize);
            }

            if (options.GameMode == GameOptions.GameModes.Arena || options.GameMode == GameOptions.GameModes.Coliseum)
            {
                // The arena shifts right with map size: 0, 4 or 8 tiles for small, medium and
                // large.
                int offset = options.GameSize == GameOptions.GameSizes.Large ? 8 : options.GameSize == GameOptions.GameSizes.Medium ? 4 : 0;
                // 16 by 12 tiles, 24 rows below the sky. Center is in whole tiles: an offset of 4
                // gives Center.X = 4 + 16 / 2 = 12, so ArenaVector.X = 12 * TileSize.
                arena = new Rectangle(offset, Map.NumSkyRows + 24, 16, 12);
                ArenaVector = new Vector2(arena.Center.X, arena.Center.Y) * Game1.TileSize;
            }

            Players = new List<Miner>();
            // HasTeams is recomputed here and turns true as soon as any two playing miners share a
            // TeamId.
            options.HasTeams = false;
            for (int i = 0; i < 4; i++)
            {
                if (options.Players[i])
                {
                    // Slot i becomes the miner with PlayerId i, so PlayerIds can have gaps while
                    // Players stays dense.
                    Miner miner = new Miner(i, options.Teams[i], spawnPoint);
                    foreach (Miner other in Players)
                    {
                        options.HasTeams |= other.TeamId == miner.TeamId;
                    }
                    if (tutorial)
                    {
                        for (int item = 0; item < Item.ItemTypes; item++)
                        {
                            // Tutorials give 5 of each item, but in the trial 0 of those that
                            // Item.InTrial excludes.
                            miner.EquipmentCounts[item] = !isTrial || Item.InTrial(item) ? 5 : 0;
                        }
                    }
                    Players.Add(miner);
                    AllBodies.Add(miner);
                }
            }
        }

        private void AddSigns(int[] rows, int[] columns, string[] texts)
        {
            // The texts array sets the count, so rows and columns need at least as many entries;
            // each sign's box is set from its position at once.
            for (int i = 0; i < texts.Length; i++)
            {
                Sign sign = new Sign(TilePosition(rows[i], columns[i]), texts[i]);
                sign.UpdateBoundingBox();
                Signs.Add(sign);
            }
        }

        /// <summary>
        /// The bottom centre of a tile, where a body standing in it has its position.
        /// </summary>
        private static Vector2 TilePosition(int row, int column)
        {
            // Row 10, column 5 gives x = 5.5 * TileSize and y = 11 * TileSize: the middle of the
            // tile's bottom edge.
            return new Vector2((column + .5f) * Game1.TileSize, (row + 1) * Game1.TileSize);
        }

        public void AddBody(Body body)
        {
            // The type checks are independent, so a body of several kinds joins each matching
            // list. A trap's deployment countdown restarts here and UpdateTrap then runs it down.
            AllBodies.Add(body);
            if (body is Monster)
            {
                Monsters.Add(body as Monster);
            }
            if (body is Trap)
            {
                Trap trap = body as Trap;
                trap.DeploymentCountdown = trap.DeploymentTime;
                Traps.Add(trap);
            }
            if (body is Item)
            {
                UsedItems.Add(body as Item);
            }
            body.UpdateBoundingBox();
        }

        /// <summary>
        /// True where the tile holds nothing at all: no soil and no trap.
        /// </summary>
        public bool TileIsEmpty(int row, int column)
        {
            // Only plain Empty counts; EmptyTrap and tiles off the map give false, so UpdateTrap
            // won't write a second trap's soil over a deployed one.
            return row >= 0 && row < Terrain.Count && column >= 0 && column < Terrain[0].Count
                && Terrain[row][column] == (int)Game1.SoilType.Empty;
        }

        /// <summary>
        /// Dirt, rock, hidden traps, solid traps and everything outside the map stop bodies.
        /// </summary>
        private bool IsSolid(int row, int column)
        {
            // Off the map counts as solid, which keeps bodies inside it; EmptyTrap is the only
            // trap soil bodies pass through.
            if (row < 0 || row >= Terrain.Count || column < 0 || column >= Terrain[0].Count)
            {
                return true;
            }
            return Terrain[row][column] != (int)Game1.SoilType.Empty && Terrain[row][column] != (int)Game1.SoilType.EmptyTrap;
        }

        private static int TileOf(float pixel)
        {
            // Floor rather than a cast, so pixel -1 maps to tile -1, which IsSolid treats as off
            // the map; a cast would give tile 0.
            return (int)Math.Floor(pixel / Game1.TileSize);
        }

        public void UpdateBody(Body body)
        {
            // Moves the body X first, then Y, stopping it at solid tiles. Its box spans Position.X
            // ± SpriteWidth / 2 and from Position.Y - SpriteHeight down to Position.Y.
            if (!body.GravityFree)
            {
                body.Velocity.Y = Math.Max(body.Velocity.Y - GravityValue, -MaxFallSpeed);
            }
            // OnGround is set again only by a landing during this update. A resting body still
            // gets gravity, sinks 0.15 pixels into the row below, crosses into it and is snapped
            // back, so OnGround stays true while it stands; a GravityFree body never lands this
            // way.
            bool wasOnGround = body.OnGround;
            body.OnGround = false;
            float half = body.SpriteWidth / 2f;

            // Sideways: a body stops (or turns round) where its leading edge enters a solid tile.
            float oldX = body.Position.X;
            body.Position.X += body.Velocity.X;
            // The .01 keeps a body whose feet lie exactly on a tile border out of the row below.
            int top = TileOf(body.Position.Y - body.SpriteHeight), bottom = TileOf(body.Position.Y - .01f);
            if (body.Velocity.X != 0)
            {
                // The leading edge: the right side less .01 when moving right, so an edge on a
                // border belongs to the left tile; otherwise the left side.
                float edge = body.Velocity.X > 0 ? half - .01f : -half;
                int column = TileOf(body.Position.X + edge);
                // Only a step into a new column is tested, so a body already overlapping a solid
                // column isn't pushed. A miner (half width 10) moving right into blocked column c
                // ends at X = c * TileSize - 10, its right side on the tile's border.
                if (column != TileOf(oldX + edge) && RowBlocked(column, top, bottom))
                {
                    body.Position.X = body.Velocity.X > 0 ? column * Game1.TileSize - half : (column + 1) * Game1.TileSize + half;
                    body.Velocity.X = body.BouncesX ? -body.Velocity.X : 0;
                }
            }

            // Up and down (Velocity.Y is positive upwards).
            float oldY = body.Position.Y;
            // Screen Y grows downward, hence the subtraction.
            body.Position.Y -= body.Velocity.Y;
            int left = TileOf(body.Position.X - half), right = TileOf(body.Position.X + half - .01f);
            if (body.Velocity.Y < 0)
            {
                // Falling: the row of the feet. Crossing into a blocked row puts the feet on top
                // of that row.
                int row = TileOf(body.Position.Y - .01f);
                if (row != TileOf(oldY - .01f) && ColumnBlocked(row, left, right))
                {
                    // The landing sound plays only for a miner that was airborne and falling
                    // faster than 3 pixels per update.
                    if (body is Miner && !wasOnGround && body.Velocity.Y < -3)
                    {
                        Game1.PlaySound((int)Game1.SfxName.Landing, .3f);
                    }
                    body.Position.Y = row * Game1.TileSize;
                    body.Velocity.Y = 0;
                    body.OnGround = true;
                }
            }
            else if (body.Velocity.Y > 0)
            {
                // Rising: the row of the head. Hitting a blocked row puts the head at the bottom
                // of that row.
                int row = TileOf(body.Position.Y - body.SpriteHeight);
                if (row != TileOf(oldY - body.SpriteHeight) && ColumnBlocked(row, left, right))
                {
                    body.Position.Y = (row + 1) * Game1.TileSize + body.SpriteHeight;
                    body.Velocity.Y = 0;
                }
            }

            body.UpdateBoundingBox();
            // Flash ends after FlashTime (60) updates counted here.
            if (body.Flash && ++body.FlashCount >= FlashTime)
            {
                body.Flash = false;
                body.FlashCount = 0;
            }
        }

        private bool RowBlocked(int column, int top, int bottom)
        {
            // Scans one column across the rows the body's side spans, from top to bottom
            // inclusive.
            for (int row = top; row <= bottom; row++)
            {
                if (IsSolid(row, column))
                {
                    return true;
                }
            }
            return false;
        }

        private bool ColumnBlocked(int row, int left, int right)
        {
            // Scans one row across the columns the body's feet or head span.
            for (int column = left; column <= right; column++)
            {
                if (IsSolid(row, column))
                {
                    return true;
                }
            }
            return false;
        }

        public void UpdateMiner(List<Treasure> treasures, Miner miner, bool gameOver)
        {
            // CooldownTimer is -1 when idle. A swing set to 40 lasts 41 calls: it counts 40 down
            // to 0, then 0 to -1, which ends the swing.
            if (miner.CooldownTimer >= 0 && --miner.CooldownTimer == -1)
            {
                miner.SwingState = Miner.SwingStates.Empty;
            }
            if (miner.DoubleDamageCountdown > 0)
            {
                miner.DoubleDamageCountdown--;
            }
            // The miner's text rises by half its Velocity.Y on each update.
            FloatingGoldText text = Texts[miner.PlayerId];
            if (text.Displayed)
            {
                text.Position.Y -= text.Velocity.Y / 2;
            }
            // After the game ends only the timers and the text above keep running.
            if (gameOver)
            {
                return;
            }

            // Death is handled here, on the miner's own update, not where the damage was dealt.
            if (miner.Health <= 0)
            {
                KillMiner(miner, treasures);
                return;
            }

            // A footstep every tile run on the ground, a creak every tile climbed.
            Vector2 last = miner.Position + new Vector2(-miner.Velocity.X, miner.Velocity.Y);
            if (miner.OnGround && TileOf(miner.Position.X) != TileOf(last.X))
            {
                Game1.PlaySound(TileOf(miner.Position.X) % 2 == 0 ? (int)Game1.SfxName.FootstepA : (int)Game1.SfxName.FootstepB, .15f);
            }
            if (miner.OnLadder && TileOf(miner.Position.Y) != TileOf(last.Y))
            {
                Game1.PlaySound(TileOf(miner.Position.Y) % 2 == 0 ? (int)Game1.SfxName.RopeClimbA : (int)Game1.SfxName.RopeClimbB, .2f);
            }

            // NearLadder is rebuilt on each update; once the miner touches no ladder it leaves the
            // ladder and falls again.
            miner.NearLadder = false;
            foreach (RopeLadder ladder in RopeLadders)
            {
                miner.NearLadder |= ladder.Intersects(miner.BoundingBox);
            }
            if (miner.OnLadder && !miner.NearLadder)
            {
                miner.OnLadder = false;
                miner.GravityFree = false;
            }

            foreach (Treasure treasure in treasures)
            {
                // The pickup box is 16 by 16 pixels around the treasure's position; Grabbed stops
                // a held treasure from being taken by anyone else.
                if (!treasure.Grabbed && miner.BoundingBox.Intersects(new Rectangle((int)treasure.Position.X - 8, (int)treasure.Position.Y - 8, 16, 16)))
                {
                    treasure.Grabbed = true;
                    miner.Treasures.Add(treasure);
                    ShowText(miner, "+$" + treasure.Value);
                    // Treasures worth 50 or more use a different sound from smaller gold.
                    Game1.PlaySound(treasure.Value >= 50 ? (int)Game1.SfxName.TreasurePickup : (int)Game1.SfxName.GoldPickup, .3f);
                }
            }

            for (int i = 0; i < FreeItems.Count; i++)
            {
                Crate crate = FreeItems[i];
                // The box is refreshed first so the test uses the crate's current position.
                crate.UpdateBoundingBox();
                if (miner.BoundingBox.Intersects(crate.BoundingBox))
                {
                    crate.Grabbed = true;
                    miner.EquipmentCounts[crate.ItemType]++;
                    TempBodies.Add(new FloatingItemSprite(crate));
                    // RemoveAt(i--) steps back so the crate that slides into slot i is checked
                    // next.
                    FreeItems.RemoveAt(i--);
                    Game1.PlaySound((int)Game1.SfxName.ItemPickup, .3f);
                }
            }

            if (Idol != null && (Idol.CarryState == GoldenIdol.CarryStates.Untouched || Idol.CarryState == GoldenIdol.CarryStates.Dropped)
                && miner.BoundingBox.Intersects(Idol.BoundingBox))
            {
                // The carrier is stored as the miner's index in Players cast to CarryStates, the
                // same cast KillMiner compares against. With no gravity and no velocity of its own
                // the idol doesn't fall while it is carried.
                Idol.CarryState = (GoldenIdol.CarryStates)Players.IndexOf(miner);
                Idol.GravityFree = true;
                Idol.Velocity = Vector2.Zero;
                Game1.PlaySound((int)Game1.SfxName.IdolPickup, .4f);
            }
        }

        /// <summary>
        /// The miner drops what it carries where it died, then respawns at the start (not under No Respawn).
        /// </summary>
        private void KillMiner(Miner miner, List<Treasure> treasures)
        {
            // Deaths counts every call, in OneLife too.
            miner.Deaths++;
            foreach (Treasure treasure in miner.Treasures)
            {
                treasure.Grabbed = false;
                // RandGen.Next(-8, 9) yields -8 to 8, so each treasure lands up to 8 pixels to
                // either side and a quarter tile above the feet.
                treasure.Position = miner.Position - new Vector2(RandGen.Next(-8, 9), Game1.TileSize / 4f);
                // Back in the world list and no longer grabbed, so anyone can pick it up.
                treasures.Add(treasure);
            }
            miner.Treasures.Clear();
            if (Idol != null && Idol.CarryState == (GoldenIdol.CarryStates)Players.IndexOf(miner))
            {
                Idol.CarryState = GoldenIdol.CarryStates.Dropped;
                Idol.GravityFree = false;
            }
            // Ladder, swing, cooldown, ability and motion are all cleared so nothing carries over
            // into the next life.
            miner.OnLadder = false;
            miner.GravityFree = false;
            miner.SwingState = Miner.SwingStates.Empty;
            miner.CooldownTimer = -1;
            miner.AbilityActive = false;
            miner.Velocity = Vector2.Zero;
            // With OneLife the miner stays where it died and is marked not Alive; Dig, HurtMiner,
            // CheckBaseCollision, traps and arrows all skip miners that aren't Alive.
            if (gameOptions.GameModifier == GameOptions.GameModifiers.OneLife)
            {
                miner.Alive = false;
                return;
            }
            miner.Position = spawnPoint;
            // SetHealth writes the field directly, past the Health setter.
            miner.SetHealth(miner.MaxHealth);
            miner.UpdateBoundingBox();
        }

        private void ShowText(Miner miner, string value)
        {
            // Reuses the miner's single text slot: its clock restarts at a third of
            // TempBody.MaxTime and it is placed one tile above the feet, in gold.
            FloatingGoldText text = Texts[miner.PlayerId];
            text.Displayed = true;
            text.Value = value;
            text.CurrentTime = TempBody.MaxTime / 3;
            text.Position = miner.Position;
            text.Position.Y -= Game1.TileSize;
            text.ObjColor = Color.Gold;
        }

        /// <summary>
        /// Halfway through a pickaxe swing the tile it swings at breaks: dirt, or rock with BreakRocks.
        /// </summary>
        public void Dig(List<Miner> players, List<List<int>> terrain)
        {
            foreach (Miner miner in players)
            {
                // Acts on a single tick of a pickaxe swing. The timer passes MiningCooldown / 2 =
                // 20 once per swing, so a swing breaks at most one tile.
                if (!miner.Alive || miner.SwingState != Miner.SwingStates.PickAx || miner.CooldownTimer != Miner.MiningCooldown / 2)
                {
                    continue;
                }
                // The miner's own tile, then moved one tile up, down or to the facing side.
                int row = miner.GetYTile(), column = miner.GetXTile();
                if (miner.SwingDirection == Miner.SwingDirections.Up)
                    row--;
                else if (miner.SwingDirection == Miner.SwingDirections.Down)
                    row++;
                else
                    column += miner.FacingLeft ? -1 : 1;

                // A target off the map does nothing.
                if (row < 0 || row >= terrain.Count || column < 0 || column >= terrain[0].Count)
                {
                    continue;
                }
                if (terrain[row][column] == (int)Game1.SoilType.Dirt || (miner.BreakRocks && terrain[row][column] == (int)Game1.SoilType.Rock))
                {
                    BreakDirt(column, row, terrain);
                }
                else if (terrain[row][column] != (int)Game1.SoilType.Empty && terrain[row][column] != (int)Game1.SoilType.EmptyTrap)
                {
                    Game1.PlaySound((int)Game1.SfxName.DigRock, .3f);
                }
            }
        }

        /// <summary>
        /// Empties a tile, throwing its four quarters out as clods.
        /// </summary>
        public void BreakDirt(int x, int y, List<List<int>> terrain)
        {
            // x is the column and y the row; the tile empties before the clods spawn.
            terrain[y][x] = (int)Game1.SoilType.Empty;
            for (int row = 0; row < 2; row++)
            {
                for (int column = 0; column < 2; column++)
                {
                    // Quarter centres: x offsets 8 and 24 and y offsets 16 and 32 pixels from the
                    // tile's top-left corner.
                    Vector2 position = new Vector2(x * Game1.TileSize + 8 + column * 16, y * Game1.TileSize + 16 + row * 16);
                    DirtClod clod = new DirtClod(row, column, position, 16, 16, (int)Game1.SpriteNames.DirtClod, 1);
                    // (column * 2 - 1) is -1 or 1, so left quarters fly left and right ones fly
                    // right at 1 to 2 pixels per update, all rising at 1 to 3.
                    clod.Velocity = new Vector2((column * 2 - 1) * (1 + (float)RandGen.NextDouble()), 1 + 2 * (float)RandGen.NextDouble());
                    TempBodies.Add(clod);
                }
            }
            Game1.PlaySound((int)Game1.SfxName.DigDirt, .3f);
        }

        public void CutRopes(Rectangle area)
        {
            // Removes every ladder that touches the area at all.
            RopeLadders.RemoveAll(ladder => ladder.Intersects(area));
        }

        public void CheckBaseCollision()
        {
            // BaseCamp is not set by SetupGame and must be assigned before this runs.
            foreach (Miner miner in Players)
            {
                // Read before Deposit so the text shows the carried total; miners carrying nothing
                // are skipped.
                int value = miner.GetTreasureValue();
                if (miner.Alive && value > 0 && miner.BoundingBox.Intersects(BaseCamp.BoundingBox))
                {
                    BaseCamp.Deposit(miner);
                    ShowText(miner, "+$" + value);
                    Game1.PlaySound((int)Game1.SfxName.Deposit, .4f);
                }
            }
        }

        public bool InArena(Miner miner)
        {
            // In tiles; Rectangle.Contains excludes the right and bottom edges.
            return arena.Contains(miner.GetXTile(), miner.GetYTile());
        }

        public Vector2 GetRandomArenaPosition()
        {
            // A random tile of the arena, returned as its bottom centre.
            return TilePosition(arena.Y + RandGen.Next(arena.Height), arena.X + RandGen.Next(arena.Width));
        }

        public void UpdateMonster(Monster monster)
        {
            // The monster runs its own behaviour with access to this game's state.
            monster.UpdateMonster(this);
        }

        /// <summary>
        /// Hurts a miner unless it is flashing from an earlier hit or parrying; counts the kill for the attacker.
        /// </summary>
        private void HurtMiner(Miner victim, int damage, Miner attacker)
        {
            // Skipping flashing miners gives FlashTime updates of grace after each hit.
            if (!victim.Alive || victim.Flash || victim.Health <= 0)
            {
                return;
            }
            // A Warrior with the ability active takes no damage and plays the parry sound.
            if (victim.Power == Miner.PowerUp.Warrior && victim.AbilityActive)
            {
                Game1.PlaySound((int)Game1.SfxName.GoodParry, .4f);
                return;
            }
            // Health must drop before Flash is set: Miner's Health setter ignores any decrease
            // while Flash or GodMode is on.
            victim.Health -= damage;
            victim.Flash = true;
            victim.FlashCount = 0;
            // Kills[victim.PlayerId] counts miner kills; self-inflicted deaths and deaths without
            // an attacker score nothing. In Arena a kill earns a team point only when the attacker
            // stands in the arena.
            if (victim.Health <= 0 && attacker != null && attacker != victim)
            {
                attacker.Kills[victim.PlayerId]++;
                if (gameOptions.GameMode == GameOptions.GameModes.Arena && InArena(attacker))
                {
                    BaseCamp.TeamPoints[attacker.TeamId]++;
                }
            }
        }

        private void HurtMonster(Monster monster, int damage, Miner attacker)
        {
            if (monster.Flash || monster.Health <= 0)
            {
                return;
            }
            monster.Health -= damage;
            monster.Flash = true;
            monster.FlashCount = 0;
            // Kills[4] counts monsters; in Coliseum a kill made from inside the arena earns the
            // attacker's team a point.
            if (monster.Health <= 0 && attacker != null)
            {
                attacker.Kills[4]++;
                if (gameOptions.GameMode == GameOptions.GameModes.Coliseum && InArena(attacker))
                {
                    BaseCamp.TeamPoints[attacker.TeamId]++;
                }
            }
        }

        private Miner Owner(int playerId)
        {
            // List.Find gives null when no miner has the id, and then the kill is credited to no
            // one.
            return Players.Find(miner => miner.PlayerId == playerId);
        }

        /// <summary>
        /// A sword swing hurts the monsters and the miners of other teams in front of the miner.
        /// </summary>
        public void CheckSwordCollisions(Miner miner)
        {
            Rectangle box = miner.BoundingBox;
            Rectangle hit;
            // Up and down boxes are 4 pixels wider on each side and SwordReach (28) tall; a side
            // box is 28 wide on the facing side and as tall as the miner.
            if (miner.SwingDirection == Miner.SwingDirections.Up)
                hit = new Rectangle(box.X - 4, box.Top - SwordReach, box.Width + 8, SwordReach);
            else if (miner.SwingDirection == Miner.SwingDirections.Down)
                hit = new Rectangle(box.X - 4, box.Bottom, box.Width + 8, SwordReach);
            else
                hit = new Rectangle(miner.FacingLeft ? box.Left - SwordReach : box.Right, box.Top, SwordReach, box.Height);

            // Damage is 2 while DoubleDamageCountdown runs, otherwise 1.
            int damage = miner.DoubleDamageCountdown > 0 ? 2 : 1;
            // A target that was hit flashes for 60 updates, longer than the 41 a swing lasts, so
            // checking on several updates of one swing hits it only once.
            foreach (Monster monster in Monsters)
            {
                if (hit.Intersects(monster.BoundingBox))
                {
                    HurtMonster(monster, damage, miner);
                }
            }
            foreach (Miner other in Players)
            {
                // Team-mates are never hit; HurtMiner also skips flashing and dead miners.
                if (other.TeamId != miner.TeamId && hit.Intersects(other.BoundingBox))
                {
                    HurtMiner(other, damage, miner);
                }
            }
        }

        /// <summary>
        /// A monster hurts the miners it touches, but a bat spares its own team.
        /// </summary>
        public void CheckMonsterCollisions(Monster monster)
        {
            // Dead monsters and monsters with HurtsMiner false do nothing.
            if (monster.Health <= 0 || !monster.HurtsMiner)
            {
                return;
            }
            foreach (Miner miner in Players)
            {
                if (monster.BoundingBox.Intersects(miner.BoundingBox) && !(monster is CaveBat && (monster as CaveBat).OwnedBy == miner.TeamId))
                {
                    // No attacker is passed, so these deaths are credited to no one.
                    HurtMiner(miner, 1, null);
                }
            }
        }

        /// <summary>
        /// A flying arrow hurts the first miner of another team or monster it hits, and is gone.
        /// </summary>
        public void CheckTempBodyCollisions(TempBody temp)
        {
            Arrow arrow = temp as Arrow;
            // Only arrows collide here; other temporary bodies are ignored.
            if (arrow == null)
            {
                return;
            }
            foreach (Miner miner in Players)
            {
                // OwnedBy is a team id, so an arrow passes through its own team; miners are tested
                // before monsters.
                if (miner.Alive && miner.TeamId != arrow.OwnedBy && arrow.BoundingBox.Intersects(miner.BoundingBox))
                {
                    HurtMiner(miner, 1, Owner(arrow.PlacedBy));
                    // Pushing CurrentTime past MaxTime ends the arrow, and the return stops it
                    // from hitting a second target, even when HurtMiner ignored a flashing miner.
                    arrow.CurrentTime = TempBody.MaxTime + 1;
                    return;
                }
            }
            foreach (Monster monster in Monsters)
            {
                if (monster.Health > 0 && arrow.BoundingBox.Intersects(monster.BoundingBox))
                {
                    HurtMonster(monster, 1, Owner(arrow.PlacedBy));
                    arrow.CurrentTime = TempBody.MaxTime + 1;
                    return;
                }
            }
        }

        /// <summary>
        /// Counts a trap down to its deployment, when it settles in its tile; then springs it on the miners of other teams.
        /// </summary>
        public void UpdateTrap(Trap trap)
        {
            int row = trap.GetYTile(), column = trap.GetXTile();
            if (!trap.Deployed)
            {
                // Post-decrement: a countdown of N returns on N calls and deploys on the next,
                // leaving the countdown at -1.
                if (trap.DeploymentCountdown-- > 0)
                {
                    return;
                }
                trap.Deployed = true;
                // A deployed trap stays put: no gravity and no velocity.
                trap.GravityFree = true;
                trap.Velocity = Vector2.Zero;
                // A trap deployed where the tile isn't plain Empty leaves the soil unchanged.
                if (TileIsEmpty(row, column))
                {
                    // Other teams see a hidden trap's tile as dirt (DirtPainter); a solid one also stops them like dirt.
                    Terrain[row][column] = !trap.Solid ? (int)Game1.SoilType.EmptyTrap
                        : trap.HideAsWall ? (int)Game1.SoilType.HiddenTrap : (int)Game1.SoilType.Trap;
                }
                if (trap is ArrowTrap)
                {
                    (trap as ArrowTrap).SetTriggerBox(Terrain);
                }
                if (trap is PitTrap)
                {
                    PitTrap pit = trap as PitTrap;
                    // Turns up to 3 dirt tiles straight below into EmptyTrap, stopping at the
                    // first non-dirt tile and never reaching the last row. A pit at row 10 above
                    // dirt in rows 11 and 12 and rock in row 13 disguises 2 tiles.
                    for (pit.NumberDisguisedTiles = 0; pit.NumberDisguisedTiles < 3 && row + pit.NumberDisguisedTiles + 1 < Terrain.Count - 1
                        && Terrain[row + pit.NumberDisguisedTiles + 1][column] == (int)Game1.SoilType.Dirt; pit.NumberDisguisedTiles++)
                    {
                        Terrain[row + pit.NumberDisguisedTiles + 1][column] = (int)Game1.SoilType.EmptyTrap;
                    }
                }
                return;
            }

            // Dead miners and the trap's own team are skipped. Every trap but spikes fires on the
            // first enemy that triggers it and returns, so it fires at most once per update.
            foreach (Miner miner in Players)
            {
                if (!miner.Alive || miner.TeamId == trap.OwnedBy)
                {
                    continue;
                }
                if (trap is ArrowTrap && (trap as ArrowTrap).IsTriggeredBy(miner))
                {
                    bool left = (trap as ArrowTrap).FacingLeft;
                    // The arrow starts 16 pixels out on the trap's facing side and 12 above its
                    // position, with the trap's team and placer, so its hits are credited to the
                    // placer.
                    TempBodies.Add(new Arrow(new Vector2(trap.Position.X + (left ? -16 : 16), trap.Position.Y - 12), 24, 8,
                        (int)Game1.SpriteNames.Arrow, left, trap.OwnedBy, trap.PlacedBy));
                    Game1.PlaySound((int)Game1.SfxName.TrapTrigger, .4f);
                    return;
                }
                if (trap is BatTrap && (trap as BatTrap).IsTriggeredBy(miner))
                {
                    for (int i = 0; i < 3; i++)
                    {
                        // Three bats owned by the trap's team, which CheckMonsterCollisions
                        // spares; the trap's tile is then emptied.
                        Monsters.Add(new CaveBat(trap.Position - new Vector2(0, 4), trap.OwnedBy, RandGen.Next(128)));
                    }
                    Terrain[row][column] = (int)Game1.SoilType.Empty;
                    Game1.PlaySound((int)Game1.SfxName.TrapTrigger, .4f);
                    return;
                }
                if (trap is AleTrap && (trap as AleTrap).IsTriggeredBy(miner))
                {
                    (trap as AleTrap).ResetCountdown = true;
                    // A cooldown of DrinkingTime with no swing makes Miner.Drinking true, which
                    // freezes the miner's input.
                    miner.CooldownTimer = DrinkingTime;
                    miner.SwingState = Miner.SwingStates.Empty;
                    miner.Velocity = Vector2.Zero;
                    Game1.PlaySound((int)Game1.SfxName.Drinking, .5f);
                    return;
                }
                if (trap is PitTrap && (trap as PitTrap).IsTriggeredBy(miner))
                {
                    // 2 damage; then the pit's own tile and each disguised tile below it become
                    // Empty, opening the shaft.
                    HurtMiner(miner, 2, Owner(trap.PlacedBy));
                    trap.Used = true;
                    for (int i = 0; i <= (trap as PitTrap).NumberDisguisedTiles; i++)
                    {
                        Terrain[row + i][column] = (int)Game1.SoilType.Empty;
                    }
                    Game1.PlaySound((int)Game1.SfxName.TrapTrigger, .4f);
                    return;
                }
                // Spikes don't return, so they hurt every enemy miner touching them in the same
                // update and then every touching monster, crediting no one for the monsters.
                if (trap is SpikeTrap && trap.BoundingBox.Intersects(miner.BoundingBox))
                {
                    HurtMiner(miner, 1, Owner(trap.PlacedBy));
                }
            }
            if (trap is SpikeTrap)
            {
                foreach (Monster monster in Monsters)
                {
                    if (trap.BoundingBox.Intersects(monster.BoundingBox))
                    {
                        HurtMonster(monster, 1, null);
                    }
                }
            }
        }
    }
}
