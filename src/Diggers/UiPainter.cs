/*
 * Draws the split-screen heads-up display and overlay screens into a SpriteBatch that the caller
 * has already begun. Each method takes a viewport slot (0 to 3) and the viewport count. A switch
 * turns that pair into fixed pixel coordinates, and any other slot value leaves the default
 * position of zero. Almost all text goes through the DrawBorderedText overloads, which draw a
 * black one-pixel outline behind the coloured text. The class holds no state of its own: it reads
 * Game1 enums, sprite indices and the static volume values, and Miner and Base data passed in per
 * call. Layer depths stay between .9 and .96, so these elements are ordered relative to each other
 * within whatever sort mode the caller's batch uses.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Diggers
{
    static class UiPainter
    {
        /// <summary>
        /// Draws a frame around one viewport as four strips of the Point sprite, each stretched by
        /// its scale vector: one along the top edge, one down the left edge, one down the right
        /// edge and one along the bottom edge. All four use layer depth .95. Each thickness starts
        /// at 1, and some are raised to 2 depending on the slot and the viewport count. For
        /// example, slot 0 with two viewports gives top=2, right=2, bottom=2, left=1. A slot
        /// outside 0 to 3 keeps every thickness at 1.
        /// </summary>
        public static void DrawViewportBorders(SpriteBatch batch, List<Texture2D> sprites, Viewport viewport, int viewportIndex, int numViewports)
        {
            int pixel = 1, bottom = pixel, left = pixel, right = pixel, top = pixel;
            // Slot 0 widens its bottom only while there are fewer than three viewports. It widens
            // its left only in single-viewport mode.
            if (viewportIndex == 0)
            {
                top = 2; right = 2;
                if (numViewports < 3)
                    bottom = 2;
                if (numViewports == 1)
                    left = 2;
            }
            else if (viewportIndex == 1)
            {
                right = 2; left = 2;
                if (numViewports < 3)
                    bottom = 2;
            }
            else if (viewportIndex == 2)
            {
                bottom = 2; top = 2;
            }
            else if (viewportIndex == 3)
            {
                left = 2; bottom = 2;
            }

            // The strip thicknesses appear here as the vertical component of the horizontal
            // strips' scale and the horizontal component of the vertical strips' scale. Changing
            // which variable goes into which scale changes which edge gets thicker.
            batch.Draw(sprites[(int)Game1.SpriteNames.Point], Vector2.Zero, null, Color.White, 0, Vector2.Zero, new Vector2(viewport.Width, right), SpriteEffects.None, .95f);
            batch.Draw(sprites[(int)Game1.SpriteNames.Point], Vector2.Zero, null, Color.White, 0, Vector2.Zero, new Vector2(top, viewport.Height), SpriteEffects.None, .95f);
            batch.Draw(sprites[(int)Game1.SpriteNames.Point], new Vector2(viewport.Width - left, 0), null, Color.White, 0, Vector2.Zero, new Vector2(left, viewport.Height), SpriteEffects.None, .95f);
            batch.Draw(sprites[(int)Game1.SpriteNames.Point], new Vector2(0, viewport.Height - bottom), null, Color.White, 0, Vector2.Zero, new Vector2(viewport.Width, bottom), SpriteEffects.None, .95f);
        }
        /// <summary>
        /// Draws one WhiteBox sprite per health point in a row starting at a slot-dependent corner,
        /// with boxes 25 pixels apart at depth .9. Health of zero or below draws nothing.
        /// </summary>
        public static void DrawHealth(SpriteBatch batch, List<Texture2D> sprites, Miner player, int viewportIndex, int numViewports)
        {
            int healthStartX = 0, healthStartY = 0;
            switch (viewportIndex)
            {
                case 0:
                    // Both branches give 150, so slot 0 sits at x 150 whatever the viewport count.
                    // Only its y changes, dropping to 320 when there are three or more viewports.
                    healthStartX = numViewports == 1 ? 150 : 150;
                    healthStartY = numViewports <= 2 ? 80 : 320;
                    break;
                case 1:
                    healthStartX = 355;
                    healthStartY = numViewports == 2 ? 80 : 320;
                    break;
                case 2:
                    healthStartX = 150;
                    healthStartY = 20;
                    break;
                case 3:
                    healthStartX = 355;
                    healthStartY = 20;
                    break;
            }

            // The colour comes from total health, not from the box index, so every box shares one
            // colour. Above 3 is green, 2 or 3 is yellow and 1 is red. For example, health 5 in
            // slot 2 draws five green boxes at x 150, 175, 200, 225 and 250, all at y 20.
            for (var ii = 0; ii < player.Health; ++ii)
            {
                var healthColor = player.Health > 3 ? Color.Green : player.Health > 1 ? Color.Yellow : Color.Red;
                batch.Draw(sprites[(int)Game1.SpriteNames.WhiteBox], new Vector2(healthStartX + ii * 25, healthStartY), null, healthColor, 0, Vector2.Zero, 1, SpriteEffects.None, .9f);
            }
        }
        /// <summary>
        /// Shows two lines of bordered text at scale 0.65. The first is the team's banked total
        /// from baseCamp.TeamPoints, indexed by the player's TeamId. The second is the value the
        /// player is carrying, from GetTreasureValue. The TeamPoints array must hold an entry for
        /// that TeamId.
        /// </summary>
        public static void DrawGold(SpriteBatch batch, Base baseCamp, Miner player, SpriteFont font, int viewportIndex, int numViewports)
        {
            int goldStartX = 0, goldStartY = 0;
            switch (viewportIndex)
            {
                case 0:
                    goldStartX = numViewports == 1 ? 400 : 385;
                    goldStartY = numViewports <= 2 ? 80 : 290;
                    break;
                case 1:
                    goldStartX = 105;
                    goldStartY = numViewports == 2 ? 80 : 290;
                    break;
                case 2:
                    goldStartX = 385;
                    goldStartY = 10;
                    break;
                case 3:
                    goldStartX = 105;
                    goldStartY = 10;
                    break;
            }

            var text = "Safe $" + (baseCamp.TeamPoints[player.TeamId]) + "\nCarried $" + player.GetTreasureValue();
            DrawBorderedText(batch, font, text, new Vector2(goldStartX, goldStartY), 0.65f);
        }
        /// <summary>
        /// Uses exactly the same slot coordinates as DrawGold and prints the team's TeamPoints
        /// entry after a "Kills:" label. It does not read the player's Kills array.
        /// </summary>
        public static void DrawKills(SpriteBatch batch, Base baseCamp, Miner player, SpriteFont font, int viewportIndex, int numViewports)
        {
            int goldStartX = 0, goldStartY = 0;
            switch (viewportIndex)
            {
                case 0:
                    goldStartX = numViewports == 1 ? 400 : 385;
                    goldStartY = numViewports <= 2 ? 80 : 290;
                    break;
                case 1:
                    goldStartX = 105;
                    goldStartY = numViewports == 2 ? 80 : 290;
                    break;
                case 2:
                    goldStartX = 385;
                    goldStartY = 10;
                    break;
                case 3:
                    goldStartX = 105;
                    goldStartY = 10;
                    break;
            }

            var text = "Kills: " + (baseCamp.TeamPoints[player.TeamId]);
            DrawBorderedText(batch, font, text, new Vector2(goldStartX, goldStartY), 0.65f);
        }
        /// <summary>
        /// Draws the ItemBox frame at depth .9, then the selected item's icon at .91 and its
        /// remaining count at .92. The rising depths keep the three layers in a fixed order under
        /// depth sorting.
        /// </summary>
        public static void DrawItemSelection(SpriteBatch batch, List<Texture2D> sprites, Miner player, SpriteFont font, int viewportIndex, int numViewports)
        {
            int goldStartX = 0, goldStartY = 0;
            switch (viewportIndex)
            {
                case 0:
                    goldStartX = numViewports == 1 ? 1060 : 555;
                    goldStartY = numViewports <= 2 ? 80 : 285;
                    break;
                case 1:
                    goldStartX = 20;
                    goldStartY = numViewports == 2 ? 80 : 285;
                    break;
                case 2:
                    goldStartX = 555;
                    goldStartY = 10;
                    break;
                case 3:
                    goldStartX = 20;
                    goldStartY = 10;
                    break;
            }

            batch.Draw(sprites[(int)Game1.SpriteNames.ItemBox], new Vector2(goldStartX, goldStartY), null, Color.White, 0, Vector2.Zero, 1, SpriteEffects.None, .9f);
            var spriteIndex = Item.GetItemSpriteIndex(player.SelectedItem);
            // The pit trap's in-world sprite is swapped for a separate icon sprite before drawing.
            if (spriteIndex == (int)Game1.SpriteNames.PitTrap)
                spriteIndex = (int)Game1.SpriteNames.PitTrapIcon;
            // GetItemSpriteIndex returning -1 means there is no sprite. In that case only the
            // empty box is drawn, with no icon and no count.
            if (spriteIndex != -1)
            {
                // Only the top-left square of the texture, spriteWidth pixels on a side, is drawn.
                // A 24-pixel sprite is doubled to 48 pixels; any other width is scaled by 1.5, so
                // a 32-pixel sprite also becomes 48 pixels.
                var spriteWidth = Item.GetItemSpriteWidth(player.SelectedItem);
                var scale = spriteWidth == 24 ? 2.0f : 1.5f;
                batch.Draw(sprites[spriteIndex],
                           new Vector2(goldStartX + 8, goldStartY + 10),
                           new Rectangle(0, 0, spriteWidth, spriteWidth),
                           Color.White,
                           0,
                           Vector2.Zero,
                           scale,
                           SpriteEffects.None,
                           .91f);
                // The count is looked up in EquipmentCounts by SelectedItem, so that collection
                // must hold a value for every selectable item.
                var text = player.EquipmentCounts[player.SelectedItem].ToString();
                DrawBorderedText(batch,
                                 font,
                                 text,
                                 new Vector2(goldStartX + 45, goldStartY + 30),
                                 0.75f, .92f);
            }
        }
        /// <summary>
        /// Places the caller's preformatted time string at a slot-dependent point and draws it at
        /// scale 0.9. Slot 0 has three layouts: two viewports, one viewport, and three or more.
        /// </summary>
        internal static void DrawTimer(SpriteBatch spriteBatch, string timeLeft, SpriteFont font, int viewportIndex, int numViewports)
        {
            Vector2 position = new Vector2();
            switch (viewportIndex)
            {
                case 0:
                    position = numViewports == 2 ? new Vector2(310f, 80f) : (numViewports == 1 ? new Vector2(700, 80) : new Vector2(310f, 305f));
                    break;
                case 1:
                    position = numViewports == 2 ? new Vector2(280f, 80f) : new Vector2(280f, 305f);
                    break;
                case 2:
                    position = new Vector2(310f, 10f);
                    break;
                case 3:
                    position = new Vector2(280f, 10f);
                    break;
            }

            DrawBorderedText(spriteBatch, font, timeLeft, position, 0.9f);
        }
        /// <summary>
        /// Draws a heading followed by four ability rows, each 40 pixels below the previous one.
        /// Each row's icon and text share the same position. The leading spaces in each string push
        /// the words to the right of the icon.
        /// </summary>
        internal static void DrawPowerupMenu(SpriteBatch spriteBatch, List<Texture2D> sprites, SpriteFont font, int viewportIndex, int numViewports, bool isTrial)
        {
            Vector2 position = Vector2.Zero;
            switch (viewportIndex)
            {
                case 0:
                    position = numViewports == 2 ? new Vector2(150f, 225f) : (numViewports == 1 ? new Vector2(500, 225) : new Vector2(150f, 100f));
                    break;
                case 1:
                    position = numViewports == 2 ? new Vector2(50f, 225f) : new Vector2(50f, 100f);
                    break;
                case 2:
                    position = new Vector2(150f, 50f);
                    break;
                case 3:
                    position = new Vector2(50f, 50f);
                    break;
            }

            DrawBorderedText(spriteBatch, font, "Select a special ability", position, 0.75f);
            position.Y += 40;
            spriteBatch.Draw(sprites[(int)Game1.SpriteNames.WarriorPowerIcon], position, null, Color.White, 0, Vector2.Zero, 1, SpriteEffects.None, .9f);
            DrawBorderedText(spriteBatch, font, "      Warrior: Parry attacks, more health", position, 0.6f);

            position.Y += 40;
            spriteBatch.Draw(sprites[(int)Game1.SpriteNames.PriestPowerIcon], position, null, Color.White, 0, Vector2.Zero, 1, SpriteEffects.None, .9f);
            // In trial mode the Stone Priest, Thief and Athlete rows show an unlock prompt instead
            // of their description. The Warrior row is the same in both modes.
            DrawBorderedText(spriteBatch, font, isTrial ? "      Stone Priest: Purchase full version to unlock" : "      Stone Priest: Detect other players", position, 0.6f);

            position.Y += 40;
            spriteBatch.Draw(sprites[(int)Game1.SpriteNames.ThiefPowerIcon], position, null, Color.White, 0, Vector2.Zero, 1, SpriteEffects.None, .9f);
            DrawBorderedText(spriteBatch, font, isTrial ? "      Thief: Purchase full version to unlock" : "      Thief: Hide from other players", position, 0.6f);

            position.Y += 40;
            spriteBatch.Draw(sprites[(int)Game1.SpriteNames.AthletePowerIcon], position, null, Color.White, 0, Vector2.Zero, 1, SpriteEffects.None, .9f);
            DrawBorderedText(spriteBatch, font, isTrial ? "      Athlete: Purchase full version to unlock" : "      Athlete: Higher jump", position, 0.6f);

        }
        /// <summary>
        /// Draws the pause overlay for one viewport, with every line centred on the running
        /// position. A viewport whose player did not pause sees only who paused. The pausing player
        /// sees the menu for the current PauseState, with the selected entry at 0.8 scale in yellow
        /// and the others at 0.6 in white. A disconnected-controller line can be added under either
        /// view.
        /// </summary>
        public static void DrawPauseMenu(SpriteBatch spriteBatch, SpriteFont font, Game1.PauseOptions PauseSelectionIndex, int viewportIndex, int numViewports, bool disconnected, int disconnectedIndex, Game1.PauseStates PauseState, bool isPausedPlayer, Game1.PausedAudioOptions PausedAudioSelectionIndex, Game1.PausedQuitOptions PausedQuitSelectionIndex)
        {
            Vector2 position = Vector2.Zero;
            switch (viewportIndex)
            {
                case 0:
                    position = numViewports == 2 ? new Vector2(300f, 305f) : (numViewports == 1 ? new Vector2(630, 305) : new Vector2(300f, 150f));
                    break;
                case 1:
                    position = numViewports == 2 ? new Vector2(250f, 305f) : new Vector2(250f, 150f);
                    break;
                case 2:
                    position = new Vector2(300f, 150f);
                    break;
                case 3:
                    position = new Vector2(250f, 150f);
                    break;
            }

            if (!isPausedPlayer)
            {
                // The origin is half the unscaled measured size. DrawString applies the origin
                // before scaling, so the text stays centred at any scale.
                var origin2 = font.MeasureString("Paused by player " + (disconnectedIndex + 1) + ".") / 2;
                DrawBorderedText(spriteBatch, font, "Paused by player " + (disconnectedIndex + 1) + ".", position, 0.8f, .95f, origin2, Color.White);
            }
            else
            {
                if (PauseState == Game1.PauseStates.MainPause)
                {
                    var origin = font.MeasureString("Resume") / 2;
                    // The first entry is tested by casting the selection to int and comparing with
                    // 0, while later entries compare against named enum members. Reordering the
                    // enum would change which entry the 0 test matches.
                    DrawBorderedText(spriteBatch, font, "Resume", position, ((int)PauseSelectionIndex == 0 ? 0.8f : 0.6f), .95f, origin, (int)PauseSelectionIndex == 0 ? Color.Yellow : Color.White);
                    position.Y += 40;
                    origin = font.MeasureString("Audio") / 2;
                    DrawBorderedText(spriteBatch, font, "Audio", position, (PauseSelectionIndex == Game1.PauseOptions.Audio ? 0.8f : 0.6f), .95f, origin, PauseSelectionIndex == Game1.PauseOptions.Audio ? Color.Yellow : Color.White);
                    position.Y += 40;
                    origin = font.MeasureString("Main Menu") / 2;
                    DrawBorderedText(spriteBatch, font, "Main Menu", position, (PauseSelectionIndex == Game1.PauseOptions.MainMenu ? 0.8f : 0.6f), .95f, origin, PauseSelectionIndex == Game1.PauseOptions.MainMenu ? Color.Yellow : Color.White);
                    position.Y += 40;
                    origin = font.MeasureString("Exit") / 2;
                    DrawBorderedText(spriteBatch, font, "Exit", position, (PauseSelectionIndex == Game1.PauseOptions.Exit ? 0.8f : 0.6f), .95f, origin, PauseSelectionIndex == Game1.PauseOptions.Exit ? Color.Yellow : Color.White);
                }
                else if (PauseState == Game1.PauseStates.Audio)
                {
                    var origin = font.MeasureString("Music Volume:  " + Game1.MusicAdjustment) / 2;
                    // The audio submenu starts 20 pixels lower than the main pause menu. The
                    // volume figures are read live from Game1's static adjustment values on every
                    // draw.
                    position.Y += 20;
                    DrawBorderedText(spriteBatch, font, "Music Volume:  " + Game1.MusicAdjustment, position, ((int)PausedAudioSelectionIndex == 0 ? 0.8f : 0.6f), .95f, origin, (int)PausedAudioSelectionIndex == 0 ? Color.Yellow : Color.White);
                    position.Y += 40;
                    origin = font.MeasureString("Sound Volume:  " + Game1.SoundAdjustment) / 2;
                    DrawBorderedText(spriteBatch, font, "Sound Volume:  " + Game1.SoundAdjustment, position, PausedAudioSelectionIndex == Game1.PausedAudioOptions.Sound ? 0.8f : 0.6f, .95f, origin, PausedAudioSelectionIndex == Game1.PausedAudioOptions.Sound ? Color.Yellow : Color.White);
                    position.Y += 40;
                    origin = font.MeasureString("Back") / 2;
                    DrawBorderedText(spriteBatch, font, "Back", position, PausedAudioSelectionIndex == Game1.PausedAudioOptions.Back ? 0.8f : 0.6f, .95f, origin, PausedAudioSelectionIndex == Game1.PausedAudioOptions.Back ? Color.Yellow : Color.White);
                }
                else if (PauseState == Game1.PauseStates.ExitToMenu)
                {
                    var origin = font.MeasureString("Are you sure you want to\nquit to the title screen?") / 2;
                    DrawBorderedText(spriteBatch, font, "Are you sure you want to\nquit to the title screen?", position, .8f, .95f, origin, Color.White);
                    // The confirmation prompt spans two lines, so the options start 80 pixels down
                    // rather than 40.
                    position.Y += 80;
                    origin = font.MeasureString("Quit") / 2;
                    DrawBorderedText(spriteBatch, font, "Quit", position, ((int)PausedQuitSelectionIndex == 0 ? 0.8f : 0.6f), .95f, origin, (int)PausedQuitSelectionIndex == 0 ? Color.Yellow : Color.White);
                    position.Y += 40;
                    origin = font.MeasureString("Cancel") / 2;
                    DrawBorderedText(spriteBatch, font, "Cancel", position, PausedQuitSelectionIndex == Game1.PausedQuitOptions.Cancel ? 0.8f : 0.6f, .95f, origin, PausedQuitSelectionIndex == Game1.PausedQuitOptions.Cancel ? Color.Yellow : Color.White);
                }
                else if (PauseState == Game1.PauseStates.ExitToDashboard)
                {
                    var origin = font.MeasureString("Are you sure you want\nTO EXIT THE GAME?") / 2;
                    DrawBorderedText(spriteBatch, font, "Are you sure you want\nTO EXIT THE GAME?", position, .8f, .95f, origin, Color.White);
                    position.Y += 80;
                    origin = font.MeasureString("Quit") / 2;
                    DrawBorderedText(spriteBatch, font, "Quit", position, (PausedQuitSelectionIndex == Game1.PausedQuitOptions.Quit ? 0.8f : 0.6f), .95f, origin, PausedQuitSelectionIndex == Game1.PausedQuitOptions.Quit ? Color.Yellow : Color.White);
                    position.Y += 40;
                    origin = font.MeasureString("Cancel") / 2;
                    DrawBorderedText(spriteBatch, font, "Cancel", position, PausedQuitSelectionIndex == Game1.PausedQuitOptions.Cancel ? 0.8f : 0.6f, .95f, origin, PausedQuitSelectionIndex == Game1.PausedQuitOptions.Cancel ? Color.Yellow : Color.White);
                }
            }

            // The controller number is disconnectedIndex + 1, the same index used in the "Paused
            // by player" line. The message is placed 60 pixels below whatever line the chosen menu
            // drew last.
            if (disconnected)
            {
                var origin = font.MeasureString("Cannot detect controller " + (disconnectedIndex + 1) + ".") / 2;
                position.Y += 60;
                DrawBorderedText(spriteBatch, font, "Cannot detect controller " + (disconnectedIndex + 1) + ".", position, 0.6f, .95f, origin, Color.White);
            }

        }
        /// <summary>
        /// Draws the end-of-round screen: the victory text at full scale, a continue prompt, and a
        /// kill breakdown followed by a deaths line. Every line is centred and sits at depth .9.
        /// </summary>
        public static void DrawVictoryText(SpriteBatch spriteBatch, SpriteFont font, string victoryText, int viewportIndex, Miner player, int numViewports, bool[] players)
        {
            Vector2 position = Vector2.Zero;
            switch (viewportIndex)
            {
                case 0:
                    position = numViewports == 2 ? new Vector2(350f, 325f) : (numViewports == 1 ? new Vector2(640, 325) : new Vector2(350f, 115f));
                    break;
                case 1:
                    position = numViewports == 2 ? new Vector2(300f, 325f) : new Vector2(300f, 115f);
                    break;
                case 2:
                    position = new Vector2(350f, 100f);
                    break;
                case 3:
                    position = new Vector2(300f, 100f);
                    break;
            }

            var origin = font.MeasureString(victoryText) / 2;
            DrawBorderedText(spriteBatch, font, victoryText, position, 1, .9f, origin, Color.White);
            position.Y += 50;
            origin = font.MeasureString("Press Start to continue") / 2;
            DrawBorderedText(spriteBatch, font, "Press Start to continue", position, .6f, .9f, origin, Color.White);

            position.Y += 30;
            origin = font.MeasureString("Kills:") / 2;
            DrawBorderedText(spriteBatch, font, "Kills: ", position, 0.6f, .9f, origin, Color.White);
            // The four slots hold the kill counts against each other active player, skipping the
            // viewer's own PlayerId, then monster kills from Kills[4]. The code therefore expects
            // players to have at least four flags and player.Kills to have at least five entries.
            var kills = new string[4];
            int jj = 0;
            if (player.PlayerId != 0 && players[0])
            {
                kills[jj] = "Player 1: " + player.Kills[0];
                jj++;
            }
            if (player.PlayerId != 1 && players[1])
            {
                kills[jj] = "Player 2: " + player.Kills[1];
                jj++;
            }
            if (player.PlayerId != 2 && players[2])
            {
                kills[jj] = "Player 3: " + player.Kills[2];
                jj++;
            }
            if (player.PlayerId != 3 && players[3])
            {
                kills[jj] = "Player 4: " + player.Kills[3];
                jj++;
            }
            // Monster kills go in the first free slot after the other players. For example, if
            // only players 1 and 2 are active and the viewer is player 1, kills[0] is "Player 2:
            // n" and kills[1] is "Monsters: m". kills[2] and kills[3] stay null and concatenate as
            // empty, so the second row shows only the three-space separator.
            kills[jj] = "Monsters: " + player.Kills[4];
            var deaths = "Deaths: " + player.Deaths;

            position.Y += 30;
            // The entries are printed two per line, joined by three spaces, and each joined line
            // is measured and centred as a whole.
            origin = font.MeasureString(kills[0] + "   " + kills[1]) / 2;
            DrawBorderedText(spriteBatch, font, kills[0] + "   " + kills[1], position, 0.6f, .9f, origin, Color.White);
            position.Y += 30;
            origin = font.MeasureString(kills[2] + "   " + kills[3]) / 2;
            DrawBorderedText(spriteBatch, font, kills[2] + "   " + kills[3], position, 0.6f, .9f, origin, Color.White);
            position.Y += 30;
            origin = font.MeasureString(deaths) / 2;
            DrawBorderedText(spriteBatch, font, deaths, position, 0.6f, .9f, origin, Color.White);
        }
        /// <summary>
        /// Centres the text horizontally on x 640. Setting origin.Y to 0 pins the top of the text
        /// at y 20, so multi-line sign text grows downward instead of around its middle.
        /// </summary>
        public static void DrawSignText(SpriteBatch spriteBatch, SpriteFont font, string text)
        {
            var position = new Vector2(640, 20);
            var origin = font.MeasureString(text) / 2;
            origin.Y = 0;
            DrawBorderedText(spriteBatch, font, text, position, 0.8f, .9f, origin, Color.White);
        }
        /// <summary>
        /// Uses scale 1, depth .9, no origin offset and white text.
        /// </summary>
        public static void DrawBorderedText(SpriteBatch spriteBatch, SpriteFont font, string text, Vector2 position)
        {
            DrawBorderedText(spriteBatch, font, text, position, 1, .9f, Vector2.Zero, Color.White);
        }
        /// <summary>
        /// Uses the given scale with depth .9, no origin offset and white text.
        /// </summary>
        public static void DrawBorderedText(SpriteBatch spriteBatch, SpriteFont font, string text, Vector2 position, float scale)
        {
            DrawBorderedText(spriteBatch, font, text, position, scale, .9f, Vector2.Zero, Color.White);
        }
        /// <summary>
        /// Uses the given scale and depth with no origin offset and white text.
        /// </summary>
        public static void DrawBorderedText(SpriteBatch spriteBatch, SpriteFont font, string text, Vector2 position, float scale, float zDepth)
        {
            DrawBorderedText(spriteBatch, font, text, position, scale, zDepth, Vector2.Zero, Color.White);
        }
        /// <summary>
        /// Draws the text five times: once in the requested colour at the given position, and four
        /// times in black shifted one pixel left, right, up and down. The black copies form an
        /// outline one pixel wide around the glyphs. All five share the same origin and scale, so
        /// the outline stays aligned when the text is centred or scaled.
        /// </summary>
        public static void DrawBorderedText(SpriteBatch spriteBatch, SpriteFont font, string text, Vector2 position, float scale, float zDepth, Vector2 fontOrigin, Color color)
        {
            Vector2 fontPosition = position;
            fontPosition.X -= 1;
            Vector2 fontPosition1 = position;
            fontPosition1.X += 1;
            Vector2 fontPosition2 = position;
            fontPosition2.Y -= 1;
            Vector2 fontPosition3 = position;
            fontPosition3.Y += 1;
            // The coloured pass gets depth zDepth + .01, so its depth differs from the four
            // outline copies. Which set appears on top depends on the sort mode used in the
            // caller's SpriteBatch.Begin.
            spriteBatch.DrawString(font, text, position, color, 0f, fontOrigin, scale, SpriteEffects.None, zDepth + .01f);
            spriteBatch.DrawString(font, text, fontPosition, Color.Black, 0f, fontOrigin, scale, SpriteEffects.None, zDepth);
            spriteBatch.DrawString(font, text, fontPosition1, Color.Black, 0f, fontOrigin, scale, SpriteEffects.None, zDepth);
            spriteBatch.DrawString(font, text, fontPosition2, Color.Black, 0f, fontOrigin, scale, SpriteEffects.None, zDepth);
            spriteBatch.DrawString(font, text, fontPosition3, Color.Black, 0f, fontOrigin, scale, SpriteEffects.None, zDepth);
        }

    }
}
