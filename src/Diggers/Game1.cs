/*
 * Runs a split-screen digging game on XNA. It loads textures, sound effects and songs into lists
 * that are indexed by the SpriteNames and SfxName enums. gameState moves play between a buy
 * screen, the title menus, a class-selection loadout screen, two tutorials and the match itself.
 * Each frame Update reads all four gamepads and hands them to the handler for the current state,
 * then stores them so the next frame can detect new presses. During play Update advances the
 * GameLogic instance and decides when the match ends and who won, and Draw renders one viewport
 * per player through the painter classes. SetupGame or SetupTutorial must run before the loadout
 * or game states, because those states use gameLogic and playerViewports.
 */
using System;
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
    /// <summary>
    /// PlaySound is static and reads LoadedSfx, SoundAdjustment and GameSoundFloat. A static method
    /// cannot reach instance fields, so those members have to be static as well.
    /// </summary>
    public class Game1 : Game
    {
        #region Sprites/Sounds
        /// <summary>
        /// Each texture sits at the position given by its SpriteNames value. Callers write
        /// LoadedSprites[(int)SpriteNames.Camp], so the load order in LoadContent must match the
        /// enum order exactly.
        /// </summary>
        public List<Texture2D> LoadedSprites;
        /// <summary>
        /// Holds a single dirt texture and is passed whole to DirtPainter.Draw for the terrain.
        /// </summary>
        public List<Texture2D> SoilSprites;
        /// <summary>
        /// Indexed by (int)SfxName. Because it is static, PlaySound can use it without a Game1
        /// reference.
        /// </summary>
        public static List<SoundEffect> LoadedSfx;

        #region Sprite Enum
        /// <summary>
        /// Each value is an index into LoadedSprites, in the same order as the 56 Content.Load
        /// calls in LoadContent. To add a texture, insert the enum member and its load call at the
        /// same position. A mismatch shifts every later index onto the wrong texture.
        /// </summary>
        public enum SpriteNames : int
        {
            Miner,
            AxOut,
            Gold,
            Camp,
            SwordOut,
            Monster,
            WhiteBox,
            RopeTop,
            RopePart,
            RopeSpare,
            Drill,
            RopeCutter,
            ItemBox,
            HealthPack,
            Point,
            Sky,
            Jewel,
            DirtClod,
            SpikeTrap,
            MetalWall,
            ArrowTrapLeft,
            ArrowTrapRight,
            Arrow,
            Crate,
            BatTrap,
            AleTrap,
            PitTrap,
            TitleScreen,
            Background1,
            Background125,
            Background15,
            Background2,
            Background3,
            Background4,
            Clouds,
            GoldenIdol,
            Radar,
            AButton,
            BButton,
            XButton,
            YButton,
            TitleSafe,
            Help1,
            Help2,
            Help3,
            Sign,
            SplashScreen,
            Credits,
            TitleArrow,
            BuyScreen,
            BuyFail,
            PitTrapIcon,
            WarriorPowerIcon,
            PriestPowerIcon,
            ThiefPowerIcon,
            AthletePowerIcon
        }
        #endregion
        #region SFX Enum
        /// <summary>
        /// Each value is an index into LoadedSfx, matching the 34 sound loads in LoadContent one
        /// for one. New sounds must be added in both places at the same position.
        /// </summary>
        public enum SfxName : int
        {
            ItemCycle,
            Jump,
            Landing,
            FootstepA,
            FootstepB,
            PlayerHurt,
            PlayerDeath,
            GoldPickup,
            TreasurePickup,
            ItemUsed,
            ItemPickup,
            TrapUsed,
            TrapTrigger,
            SwingPick,
            SwingSword,
            DigRock,
            DigDirt,
            MonsterHurt,
            MonsterDeath,
            GemPickup,
            RopeClimbA,
            RopeClimbB,
            MenuCycle,
            MenuConfirm,
            MenuCancel,
            Deposit,
            NoItem,
            Drinking,
            Parry,
            GoodParry,
            Stealth,
            IdolPickup,
            CheatOn,
            CrabSpawn
        }
        #endregion
        #region Soil Enum
        /// <summary>
        /// Terrain cells in gameLogic.Terrain are stored as ints. Update compares them against
        /// (int)SoilType.Dirt and writes (int)SoilType.Empty when a drill clears a cell, so these
        /// numeric values are the cell encoding.
        /// </summary>
        public enum SoilType : int
        {
            Empty,
            Dirt,
            Rock,
            HiddenTrap,
            Trap,
            EmptyTrap
        }
        #endregion
        #endregion

        private GraphicsDeviceManager graphics;
        /// <summary>
        /// Created in LoadContent and reused for every screen. Each viewport pass calls Begin and
        /// End on it separately.
        /// </summary>
        private SpriteBatch spriteBatch;
        /// <summary>
        /// Set to 32 in LoadContent and used to turn tile indexes into pixels. For example, the
        /// basic tutorial camp x of 992 equals tile column 31 times 32.
        /// </summary>
        public static int TileSize;
        /// <summary>
        /// Null until SetupGame or SetupTutorial builds it, so Reset checks it for null. Each new
        /// game or tutorial replaces it completely.
        /// </summary>
        private GameLogic gameLogic;
        private FrameRateCounter frameRateCounter;

        #region Text Arrays
        #region Title Menu
        /// <summary>
        /// Each entry's position matches a TitleOptions value. Outside trial mode, Draw skips entry
        /// 5 ("Buy Game") and draws "Exit" one row higher in its place.
        /// </summary>
        public readonly string[] TitleOptionStrings = new string[] { "New Game", "Tutorials", "Controls", "Audio", "Credits", "Buy Game", "Exit" };
        public enum TitleOptions { NewGame, Tutorial, Controls, Audio, Credits, BuyGame, Exit }
        #endregion

        #region New Game
        /// <summary>
        /// Draw appends the current mode, modifier and size names to entries 1 to 3, for example
        /// "Size: Medium".
        /// </summary>
        public readonly string[] NewGameOptionStrings = new string[] { "Start Game", "Game Mode:", "Modifier:", "Size:", "Back To Menu" };
        public enum NewGameOptions { StartGame, GameMode, GameModifier, GameSize, Back }
        #endregion

        #region Credits
        /// <summary>
        /// Has one entry, so the Credits branch of Draw, which loops over this array, draws the
        /// credits image exactly once.
        /// </summary>
        public readonly string[] CreditsOptionStrings = new string[] { "Back To Menu" };
        #endregion

        #region Menu Audio
        /// <summary>
        /// Draw appends ": " and the 0–10 volume step to the first two entries, giving for example
        /// "Music: 10".
        /// </summary>
        public readonly string[] MenuAudioStrings = new string[] { "Music", "Sound", "Back" };
        public enum MenuAudioOptions { Music, Sound, Back }
        #endregion

        #region Tutorial
        /// <summary>
        /// Positions match TutorialOptions. Draw highlights the entry whose index equals
        /// (int)TutorialSelection.
        /// </summary>
        public readonly string[] TutorialOptionStrings = new string[] { "Basic Tutorial", "Advanced Tutorial", "Back" };
        public enum TutorialOptions { Basic, Advanced, Back }
        #endregion

        #region Game Modes
        #region Game Mode Names
        /// <summary>
        /// Draw looks up (int)gameOptions.GameMode in this array. The numeric values of the five
        /// selectable modes must therefore line up with these entries in this order.
        /// </summary>
        public readonly string[] GameModeStrings = new string[] { "Treasure Hunt", "Idol Race", "Arena", "Coliseum", "Sandbox" };
        /// <summary>
        /// Indexed by the same GameMode value as GameModeStrings. The "\n" splits each help text
        /// onto two lines under the menu.
        /// </summary>
        public readonly string[] GameModesHelp = new string[] { "In five minutes, bring as much gold\nas you can find back to the base.", "First dwarf to bring the golden\nidol back to the base wins.", "A blood brawl deep underground! A\npoint for every player kill in the arena.", "Let slip the crabs of war!. Points\nfor every monster kill in the arena", "No objectives, just dig!" };
        #endregion

        #region Game Modifier Names
        /// <summary>
        /// Draw looks up (int)gameOptions.GameModifier here. GameModifiersHelp below uses the same
        /// index.
        /// </summary>
        public readonly string[] GameModifierStrings = new string[] { "None", "No Items", "More Items", "Tough Guy", "No Respawn" };
        public readonly string[] GameModifiersHelp = new string[] { "Standard rules.", "A game without any items.", "Everyone starts with extra items.", "Everyone has only one health.", "No respawning - if you die, that's it!\nRecommended for Single Player." };
        #endregion
        #region Size
        /// <summary>
        /// Draw looks up (int)gameOptions.GameSize here.
        /// </summary>
        public readonly string[] GameSizeStrings = new string[] { "Cramped", "Medium", "Large" };
        #endregion
        #endregion

        #endregion

        #region Menus
        /// <summary>
        /// Top-level screen. Update and Draw both branch on it every frame. The tutorial states and
        /// Game share the play code paths in both methods.
        /// </summary>
        public GameState gameState;
        public enum GameState { TitleScreen, LoadoutScreen, TutorialBasic, TutorialAdvanced, Game, BuyScreen }
        /// <summary>
        /// Sub-menu shown while gameState is TitleScreen. Reset also reads it: in trial mode,
        /// leaving from any sub-menu sends the player to the buy screen.
        /// </summary>
        public MenuState CurrentMenu;
        public enum MenuState { MainMenu, NewGame, Tutorial, Audio, Controls, Credits}
        /// <summary>
        /// Highlighted row of the main menu. The title input handler moves it one row per repeat
        /// step and wraps at both ends.
        /// </summary>
        public TitleOptions TitleSelection;
        public NewGameOptions NewGameSelection;
        public MenuAudioOptions MenuAudioSelection;
        public TutorialOptions TutorialSelection;
        /// <summary>
        /// Created in Initialize with Treasure, None and Medium, edited by the title menu, and
        /// handed to GameLogic.SetupGame. SetupTutorial overwrites its GameMode, NumPlayers and
        /// Players entries, so a later New Game starts from those tutorial values.
        /// </summary>
        private GameOptions gameOptions;
        
        /// <summary>
        /// User volume step from 0 to 10. The menus clamp it, and it becomes a factor by dividing
        /// by 10; a step of 7 gives 0.7.
        /// </summary>
        public static int MusicAdjustment = 10;
        public static int SoundAdjustment = 10;

        /// <summary>
        /// Fixed scale on every sound effect. PlaySound multiplies the caller's volume by
        /// SoundAdjustment / 10 and by this value, so a 0.3 menu sound at full setting plays at
        /// 0.12.
        /// </summary>
        public static float GameSoundFloat = 0.4f;
        /// <summary>
        /// In-game music volume is (MusicAdjustment / 10) times this value. Title and buy-screen
        /// music multiply in TitleMusicFloat as well, so at setting 10 in-game music is 0.6 and
        /// title music is 0.24.
        /// </summary>
        public static float GameMusicFloat = 0.6f;
        public static float TitleMusicFloat = 0.4f;
        #endregion

        #region Gamestate Variables
        /// <summary>
        /// Full-screen viewport captured in Initialize. The buy and title screens draw through it,
        /// while play uses playerViewports.
        /// </summary>
        private Viewport defaultViewport;
        /// <summary>
        /// Filled by SetupGameIo with one viewport per joined player, or with a game view plus a
        /// sign-text panel in tutorials. Draw pairs entry i with gameLogic.Players[i].
        /// </summary>
        private List<Viewport> playerViewports;
        /// <summary>
        /// Last frame's four pad states, used to spot presses by comparing button up before with
        /// button down now. It starts empty, so on the very first frame the title and buy-screen
        /// loops, which run up to its Count, handle no input.
        /// </summary>
        private List<GamePadState> PreviousGamePads = new List<GamePadState>();

        #region Pause
        /// <summary>
        /// Unpaused means the match runs. Each other value is a pause sub-screen, and while paused
        /// Update sends input only to UpdatePauseMenu.
        /// </summary>
        public enum PauseStates { Unpaused, MainPause, Audio, ExitToMenu, ExitToDashboard}
        public PauseStates PauseState;
        /// <summary>
        /// Set when a joined player's pad reports not connected during play and cleared once that
        /// pad reconnects. It only changes what the pause menu shows; resuming is still done from
        /// the menu.
        /// </summary>
        public bool Disconnected = false;
        /// <summary>
        /// Set when the marketplace could not be opened. Draw then shows the BuyFail image instead
        /// of the buy screen, and Reset clears it when it opens the buy screen.
        /// </summary>
        public bool BuyFail = false;

        public enum PauseOptions : int { Resume, Audio, MainMenu, Exit }
        public PauseOptions PauseSelectionIndex;

        public enum PausedAudioOptions : int { Music, Sound, Back }
        public PausedAudioOptions PauseAudioSelectionIndex;

        public enum PausedQuitOptions : int { Quit, Cancel }
        public PausedQuitOptions PausedQuitSelectionIndex;

        /// <summary>
        /// Pad index 0–3 of the player who owns the pause menu. UpdatePauseMenu reads only this pad
        /// and uses this index for its hold counter too.
        /// </summary>
        public int PausedPlayerIndex = 0;

        /// <summary>
        /// Set while the system Guide overlay is up and music was paused for it. Update resumes the
        /// music once the Guide closes, unless a tutorial or the pause menu should keep it silent.
        /// </summary>
        public bool MusicPausedForGuide = false;
        #endregion

        /// <summary>
        /// Counts play updates since the match was set up. The timer treats 60 ticks as a second,
        /// so 18000 ticks is the 300-second limit shown as 5:00.
        /// </summary>
        private int gameTicks = 0;
        /// <summary>
        /// Splash fade counter, counted down once per Draw call. The splash tint is titleSeconds /
        /// 60, so it dims from full brightness to black over 60 draws before the title appears.
        /// </summary>
        private int titleSeconds = 60;

        /// <summary>
        /// Per pad, the number of consecutive frames a direction has been held. Menus act when the
        /// count modulo N is 0, which moves at once on the first frame and then repeats every 15
        /// frames on the title menus, 10 for volume and 30 in the pause menu. The count goes back
        /// to 0 on release.
        /// </summary>
        private int[] TitleSelectHold = new int[4] { 0, 0, 0, 0 };
        /// <summary>
        /// Per pad, the last five D-pad directions entered with both triggers held. [i,0] is the
        /// newest and [i,4] the oldest; the loadout screen checks the row against the cheat
        /// sequences.
        /// </summary>
        private Buttons[,] LastFiveButtons = new Buttons[4, 5];

        private Song normalBackgroundMusic;
        private Song loopedBackgroundMusic;
        private Song titleMusic;
        /// <summary>
        /// False means the song for the current state has not been started. Each state change
        /// clears it so that Update starts the right song exactly once instead of restarting it
        /// every frame.
        /// </summary>
        private bool songStarted = false;
        private SpriteFont font;
        /// <summary>
        /// Set by Update's end conditions. Once true, Update fills victoryText, Draw shows it, and
        /// Start returns to the menus.
        /// </summary>
        public bool GameOver = false;
        #endregion
        /// <summary>
        /// Scratch list rebuilt each frame with the distinct team ids of living players. Only the
        /// no-respawn end checks use it.
        /// </summary>
        private List<int> teamsLeft = new List<int>();
        /// <summary>
        /// An empty string means the result has not been worked out yet. Update computes it once
        /// after GameOver and then leaves it alone, because the computing branch runs only while it
        /// is empty.
        /// </summary>
        private string victoryText = "";

        /// <summary>
        /// Requests a 1280x720 back buffer. The fixed layout numbers used below, such as 640, 360
        /// and 480, assume this size.
        /// </summary>
        public Game1()
        {
            graphics = new GraphicsDeviceManager(this);
            graphics.PreferredBackBufferWidth = 1280;
            graphics.PreferredBackBufferHeight = 720;
            Content.RootDirectory = "Content";

            #region Menu Initializers
            CurrentMenu = MenuState.MainMenu;
            TitleSelection = TitleOptions.NewGame;
            NewGameSelection = NewGameOptions.StartGame;
            MenuAudioSelection = MenuAudioOptions.Music;
            #endregion

            // Guide and Gamer.SignedInGamers are used throughout this class and rely on the gamer
            // services that this component starts.
            Components.Add(new GamerServicesComponent(this));
            // The counter is assigned to its field inside the Add call, so LoadContent can call
            // frameRateCounter.LoadContent later.
            Components.Add(frameRateCounter = new FrameRateCounter(this));
        }

        protected override void Initialize()
        {
            // XNA's Game.Initialize calls LoadContent, so all content is loaded and TileSize is
            // set before the rest of this method runs.
            base.Initialize();

            #region Variable Initialization
            GameOver = false;
            victoryText = "";
            // CurrentMenu is still MainMenu from the constructor, so Reset takes the title branch.
            // Its trial-mode test short-circuits without reading Guide, and gameLogic is still
            // null, so the tutorial check is skipped.
            Reset();
            gameOptions = new GameOptions(GameOptions.GameModes.Treasure, GameOptions.GameModifiers.None, GameOptions.GameSizes.Medium);
            #endregion

            gameState = GameState.TitleScreen;
            // Captured after base.Initialize, once the graphics device exists. It is the full
            // 1280x720 viewport reused by the menu screens.
            defaultViewport = graphics.GraphicsDevice.Viewport;
        }

        protected override void LoadContent()
        {
            spriteBatch = new SpriteBatch(GraphicsDevice);
            frameRateCounter.LoadContent(true);

            #region Load Sprites
            // The 56 loads follow SpriteNames order exactly. The text above each load names the
            // entry, and the last four unlabelled loads are the four class power icons.
            LoadedSprites = new List<Texture2D>
            {
                //Miner
                Content.Load<Texture2D>(@"Sprites\Miner"),
                //PickAx
                Content.Load<Texture2D>(@"Sprites\PickAxOut"),
                //Gold
                Content.Load<Texture2D>(@"Sprites\Gold"),
                //Camp
                Content.Load<Texture2D>(@"Sprites\Camp"),
                //Sword
                Content.Load<Texture2D>(@"Sprites\SwordOut"),
                //Monster
                Content.Load<Texture2D>(@"Sprites\Monsters"),
                //WhiteBox
                Content.Load<Texture2D>(@"Sprites\WhiteBox"),
                //RopeStart
                Content.Load<Texture2D>(@"Sprites\RopeTop"),
                //RopePart
                Content.Load<Texture2D>(@"Sprites\RopePart"),
                //RopeSpare
                Content.Load<Texture2D>(@"Sprites\RopeSpare"),
                //Drill
                Content.Load<Texture2D>(@"Sprites\Drill"),
                //RopeCutter
                Content.Load<Texture2D>(@"Sprites\RopeCutter"),
                //ItemBox
                Content.Load<Texture2D>(@"Sprites\ItemBox"),
                //HealthPack
                Content.Load<Texture2D>(@"Sprites\HealthPack"),
                //PointSprite
                Content.Load<Texture2D>(@"Sprites\PointSprite"),
                //Sky
                Content.Load<Texture2D>(@"Sprites\Sky"),
                //Jewel
                Content.Load<Texture2D>(@"Sprites\Jewel"),
                //DirtClod
                Content.Load<Texture2D>(@"Sprites\DirtClod"),
                //SpikeTrap
                Content.Load<Texture2D>(@"Sprites\SpikeTrap"),
                //MetalWall
                Content.Load<Texture2D>(@"Sprites\MetalSheet"),
                //ArrowTrapLeft
                Content.Load<Texture2D>(@"Sprites\ArrowTrapLeft"),
                //ArrowTrapRight
                Content.Load<Texture2D>(@"Sprites\ArrowTrapRight"),
                //Arrow
                Content.Load<Texture2D>(@"Sprites\Arrow"),
                //Crate
                Content.Load<Texture2D>(@"Sprites\Crate"),
                //BatTrap
                Content.Load<Texture2D>(@"Sprites\BatTrap"),
                //AleTrap
                Content.Load<Texture2D>(@"Sprites\AleTrap"),
                //PitTrap
                Content.Load<Texture2D>(@"Sprites\PitTrap"),
                //Title Screen
                Content.Load<Texture2D>(@"Sprites\TitleScreen"),
                //Background 1
                Content.Load<Texture2D>(@"Sprites\background1"),
                //Background 1.25
                Content.Load<Texture2D>(@"Sprites\background125"),
                //Background 1.5
                Content.Load<Texture2D>(@"Sprites\background15"),
                //Background 2
                Content.Load<Texture2D>(@"Sprites\background2"),
                //Background 3
                Content.Load<Texture2D>(@"Sprites\background3"),
                //Background 4
                Content.Load<Texture2D>(@"Sprites\background4"),
                //Clouds
                Content.Load<Texture2D>(@"Sprites\clouds"),
                //Golden Idol
                Content.Load<Texture2D>(@"Sprites\Idol"),
                //Radar
                Content.Load<Texture2D>(@"Sprites\Radar"),
                //A Button
                Content.Load<Texture2D>(@"Sprites\AButton"),
                //B Button
                Content.Load<Texture2D>(@"Sprites\BButton"),                
                //X Button
                Content.Load<Texture2D>(@"Sprites\XButton"),
                //Y Button
                Content.Load<Texture2D>(@"Sprites\YButton"),
                //TitleSafe
                Content.Load<Texture2D>(@"Sprites\TitleSafe"),
                //Controller Help 1
                Content.Load<Texture2D>(@"Sprites\Help1"),
                //Controller Help 2
                Content.Load<Texture2D>(@"Sprites\Help2"),
                //Controller Help 3
                Content.Load<Texture2D>(@"Sprites\Help3"),
                //Sign
                Content.Load<Texture2D>(@"Sprites\Sign"),
                //Splash Screen
                Content.Load<Texture2D>(@"Sprites\SplashScreen"),
                //Credits
                Content.Load<Texture2D>(@"Sprites\Credits"),
                //TitleArrow
                Content.Load<Texture2D>(@"Sprites\TitleArrows"),
                //BuyGame
                Content.Load<Texture2D>(@"Sprites\Buy"),
                //BuyGameFail
                Content.Load<Texture2D>(@"Sprites\BuyFail"),
                //PitTrapIcon
                Content.Load<Texture2D>(@"Sprites\PitTrapIcon"),
                Content.Load<Texture2D>(@"Sprites\WarriorPowerIcon"),
                Content.Load<Texture2D>(@"Sprites\PriestPowerIcon"),
                Content.Load<Texture2D>(@"Sprites\ThiefPowerIcon"),
                Content.Load<Texture2D>(@"Sprites\AthletePowerIcon")
            };
            
            // Only one soil texture exists. DirtPainter receives this list rather than
            // LoadedSprites.
            SoilSprites = new List<Texture2D>
            {
                //Dirt
                Content.Load<Texture2D>(@"Sprites\dirt"),
            };
            #endregion

            #region Load Sounds
            // The 34 loads follow SfxName order: select3 is ItemCycle, and so on through crabSpawn
            // as CrabSpawn.
            LoadedSfx = new List<SoundEffect>
            {
                Content.Load<SoundEffect>(@"Sounds\select3"),
                Content.Load<SoundEffect>(@"Sounds\jump1"),
                Content.Load<SoundEffect>(@"Sounds\land1"),
                Content.Load<SoundEffect>(@"Sounds\footstep2a"),
                Content.Load<SoundEffect>(@"Sounds\footstep2b"),
                Content.Load<SoundEffect>(@"Sounds\hurt5"),
                Content.Load<SoundEffect>(@"Sounds\hurt1"),
                Content.Load<SoundEffect>(@"Sounds\coin3"),
                Content.Load<SoundEffect>(@"Sounds\coin2"),
                Content.Load<SoundEffect>(@"Sounds\item1"),
                Content.Load<SoundEffect>(@"Sounds\itemPickup1"),
                Content.Load<SoundEffect>(@"Sounds\trap1"),
                Content.Load<SoundEffect>(@"Sounds\traptrigger1"),
                Content.Load<SoundEffect>(@"Sounds\swing4"),
                Content.Load<SoundEffect>(@"Sounds\swing3"),
                Content.Load<SoundEffect>(@"Sounds\rock1"),
                Content.Load<SoundEffect>(@"Sounds\dirt1"),
                Content.Load<SoundEffect>(@"Sounds\hurt3"),
                Content.Load<SoundEffect>(@"Sounds\hurt4"),
                Content.Load<SoundEffect>(@"Sounds\coin1"),
                Content.Load<SoundEffect>(@"Sounds\rope1a"),
                Content.Load<SoundEffect>(@"Sounds\rope1b"),
                Content.Load<SoundEffect>(@"Sounds\menucycle2"),
                Content.Load<SoundEffect>(@"Sounds\menuconfirm2"),
                Content.Load<SoundEffect>(@"Sounds\menucancel2"),
                Content.Load<SoundEffect>(@"Sounds\deposit2"),
                Content.Load<SoundEffect>(@"Sounds\noitem1"),
                Content.Load<SoundEffect>(@"Sounds\drinking1"),
                Content.Load<SoundEffect>(@"Sounds\parry4"),
                Content.Load<SoundEffect>(@"Sounds\goodparry3"),
                Content.Load<SoundEffect>(@"Sounds\stealth1"),
                Content.Load<SoundEffect>(@"Sounds\idol2"),
                Content.Load<SoundEffect>(@"Sounds\Cheat"),
                Content.Load<SoundEffect>(@"Sounds\crabSpawn"),
            };
            #endregion

            // Set here rather than in the field declaration. Anything that uses TileSize, such as
            // SetupGame placing the camp, runs after LoadContent.
            TileSize = 32;

            #region Load Music
            // Update plays normalBackgroundMusic without repeating in the timed modes (Treasure,
            // Arena, Coliseum) and loopedBackgroundMusic with repeating in the other game modes.
            // titleMusic repeats on the title and buy screens.
            normalBackgroundMusic = Content.Load<Song>(@"Music\Dwarven Depths music");
            loopedBackgroundMusic = Content.Load<Song>(@"Music\DDLooped");
            titleMusic = Content.Load<Song>(@"Music\Dwarven Depths title");
            #endregion

            #region Load Other
            // The one font used for all menu, HUD and pause text.
            font = Content.Load<SpriteFont>(@"DiggerFont");
            #endregion
        }
        /// <summary>
        /// Resets the game back to the menus.
        /// </summary>
        private void Reset()
        {
            // Sends control back to the menus after a match, tutorial or pause-menu quit. Clearing
            // LastFiveButtons first stops a half-entered cheat sequence from carrying over into
            // the next loadout screen.
            LastFiveButtons = new Buttons[4, 5];

            // Only when a previous session exists. The first test reads the mode stored in
            // gameLogic.gameOptions and the second reads the menu's gameOptions field; if either
            // is a tutorial mode, gameLogic's mode is set to Treasure.
            if (gameLogic != null)
            {
                if (gameLogic.gameOptions.GameMode == GameOptions.GameModes.TutorialBasic || gameOptions.GameMode == GameOptions.GameModes.TutorialAdvanced)
                {
                    gameLogic.gameOptions.GameMode = GameOptions.GameModes.Treasure;
                }
            }
            // In trial mode, returning from any sub-menu shows the buy screen. Starting a match or
            // tutorial leaves CurrentMenu on NewGame or Tutorial, so a trial player who finishes a
            // game lands here. The Buy Game option reaches the same branch by setting CurrentMenu
            // to NewGame before calling Reset.
            if (CurrentMenu != MenuState.MainMenu && Guide.IsTrialMode)
            {
                gameState = GameState.BuyScreen;
                // Clearing songStarted makes Update restart the title music for the buy screen,
                // and clearing BuyFail shows the normal buy image instead of the earlier failure.
                songStarted = false;
                BuyFail = false;
            }
            else
            {
                // Full version, or already on the main menu: back to the title with every cursor
                // at its first row. songStarted is cleared so the title music starts again.
                gameState = GameState.TitleScreen;
                songStarted = false;
                CurrentMenu = MenuState.MainMenu;
                TitleSelection = TitleOptions.NewGame;
                NewGameSelection = NewGameOptions.StartGame;
                MenuAudioSelection = MenuAudioOptions.Music;
            }
        }

        #region Setup New Game
        /// <summary>
        /// Prepares the game in a way that doesn't mess up all our stuff.
        /// </summary>
        private void SetupGame()
        {
            // Clears the previous match's counters, end flag and result text before building a new
            // one. Otherwise a leftover GameOver would end the new match at once, and a non-empty
            // victoryText would skip the result calculation.
            gameTicks = 0;
            GameOver = false;
            songStarted = false;
            victoryText = "";

            // A new list is needed because SetupGameIo only appends viewports.
            playerViewports = new List<Viewport>();

            gameLogic = new GameLogic();

            // Builds the new session from the menu's options and the trial flag. Players, terrain
            // and the body lists read later by Update and Draw all come from this object.
            gameLogic.SetupGame(gameOptions, Guide.IsTrialMode);
            // The camp is placed at x = 320 pixels, on the first row below the sky rows, so its y
            // is Map.NumSkyRows * 32. It also carries the Camp sprite index.
            gameLogic.BaseCamp = new Base(new Vector2(320, Map.NumSkyRows * TileSize),
                LoadedSprites[(int)SpriteNames.Camp], (int)SpriteNames.Camp);


            // Passes gameLogic's options rather than the field, so the viewports follow the
            // options the session ended up with.
            SetupGameIo(gameLogic.gameOptions);
        }

        /// <summary>
        /// The gameState parameter hides the field of the same name. UpdateTitle sets the field
        /// before calling this method, and the parameter only chooses which tutorial to build.
        /// </summary>
        public void SetupTutorial(int controllingPlayer, GameState gameState)
        {
            // Any state other than TutorialBasic selects the advanced tutorial.
            switch (gameState)
            {
                case GameState.TutorialBasic:
                    gameOptions.GameMode = GameOptions.GameModes.TutorialBasic;
                    break;
                default:
                    gameOptions.GameMode = GameOptions.GameModes.TutorialAdvanced;
                    break;
            }
            // Tutorials are single-player. NumPlayers is forced to 1, and in the loop below only
            // the pad that pressed A stays marked as joined while the other three are cleared.
            gameOptions.NumPlayers = 1;
            for (int i = 0; i < 4; i++)
            {
                if (i == controllingPlayer)
                {
                    gameOptions.Players[i] = true;
                }
                else
                {
                    gameOptions.Players[i] = false;
                }
            }

            // Same per-session reset as SetupGame, so a finished tutorial or match does not leave
            // GameOver or victory text behind.
            gameTicks = 0;
            GameOver = false;
            songStarted = false;
            victoryText = "";

            playerViewports = new List<Viewport>();

            gameLogic = new GameLogic();

            gameLogic.SetupGame(gameOptions, Guide.IsTrialMode);
            // Only the basic tutorial gets a camp, placed at tile column 31 (992 / 32) on row 11.
            // For the advanced tutorial, BaseCamp stays as GameLogic.SetupGame left it; Draw and
            // Update check it for null before using it.
            if (gameState == GameState.TutorialBasic)
            {
                gameLogic.BaseCamp = new Base(new Vector2(992, 11 * TileSize), LoadedSprites[(int)SpriteNames.Camp], (int)SpriteNames.Camp);
            }

            // Passes the field gameOptions, which now holds a tutorial mode, so SetupGameIo takes
            // its two-panel tutorial layout.
            SetupGameIo(gameOptions);
        }

        /// <summary>
        /// Handles the side functions of setting up the game.
        /// </summary>
        /// <param name="gameOptions">The game options</param>
        private void SetupGameIo(GameOptions gameOptions)
        {
            // Viewport is a struct, so vp is a copy of the full 1280x720 viewport. Each panel
            // below starts from a fresh copy and changes only its own size or position.
            Viewport vp = graphics.GraphicsDevice.Viewport;

            // Tutorials get two viewports. The first is the game view: 720 * 0.66 truncated gives
            // 475 pixels of height. The second, at Y = 480 with height 720 / 3 = 240, is the panel
            // where Draw writes sign text.
            if (gameOptions.GameMode == GameOptions.GameModes.TutorialBasic || gameOptions.GameMode == GameOptions.GameModes.TutorialAdvanced)
            {
                vp.Height = (int)(vp.Height * .66f);
                playerViewports.Add(vp);

                vp = graphics.GraphicsDevice.Viewport;
                vp.Height /= 3;
                vp.Y = 480;

                playerViewports.Add(vp);
            }
            else
            {
                // One player keeps the full screen. Two players get 640x720 halves side by side.
                // Three or four players get 640x360 quarters.
                if (gameOptions.NumPlayers > 1)
                    vp.Width /= 2;
                if (gameOptions.NumPlayers > 2)
                    vp.Height /= 2;

                // Top-left panel for the first player, at full, half-width or quarter size
                // depending on the player count.
                playerViewports.Add(vp);

                if (gameOptions.NumPlayers > 1)
                {
                    vp = graphics.GraphicsDevice.Viewport;
                    vp.Width /= 2;
                    if (gameOptions.NumPlayers > 2)
                        vp.Height /= 2;
                    // The second panel starts at x = 640, the middle of the 1280-pixel screen.
                    // With two players it is the right half, and with more it is the top-right
                    // quarter.
                    vp.X = 640;
                    playerViewports.Add(vp);
                }

                if (gameOptions.NumPlayers > 2)
                {
                    vp = graphics.GraphicsDevice.Viewport;
                    vp.Width /= 2;
                    vp.Height /= 2;
                    // The third panel sits in the bottom-left quarter, starting at y = 360, the
                    // middle of the 720-pixel height.
                    vp.Y = 360;
                    playerViewports.Add(vp);
                }

                // The fourth panel is the bottom-right quarter at (640, 360). The number of
                // viewports always equals NumPlayers, and Draw relies on this to pair each one
                // with gameLogic.Players by position.
                if (gameOptions.NumPlayers > 3)
                {
                    vp = graphics.GraphicsDevice.Viewport;
                    vp.Width /= 2;
                    vp.Height /= 2;
                    vp.X = 640;
                    vp.Y = 360;
                    playerViewports.Add(vp);
                }
            }
        }
        #endregion

        protected override void UnloadContent()
        {
        }

        #region Gamepad Input

        #region Title Update
        /// <summary>
        /// Updates the title screen
        /// </summary>
        /// <param name="padState">Players gamepad state</param>
        /// <param name="previousPadState">Players previous gamepad state</param>
        public void UpdateTitle(GamePadState padState, GamePadState previousPadState, int controllerIndex)
        {
            // Called once per pad per frame on the title screen. It handles joining, horizontal
            // value changes, vertical cursor moves, then new A, X and B presses. The right stick
            // is used only when the left stick is inside its 0.1 dead zone and the right is
            // outside it. For example, left (0.05, 0) with right (0, -0.8) reads the right stick
            // and moves down.
            Vector2 titleJoystickMoved = Math.Abs(padState.ThumbSticks.Left.X) < .1 && Math.Abs(padState.ThumbSticks.Left.Y) < .1 && (Math.Abs(padState.ThumbSticks.Right.X) > .1 || Math.Abs(padState.ThumbSticks.Right.Y) > .1) ? padState.ThumbSticks.Right : padState.ThumbSticks.Left;

            #region Join Game Functionality
            // A held on a pad that has not joined marks it as a player and returns. On the next
            // frame Players is true and previousPadState already has A down, so the held press
            // does not also select a menu item.
            if (!gameOptions.Players[controllerIndex] && padState.IsButtonDown(Buttons.A))
            {
                gameOptions.Players[controllerIndex] = true;
                gameOptions.NumPlayers++;

                return;
            }
            #endregion

            #region Scroll Through Menu
            // Any positive stick X or D-pad right counts as right. Every other horizontal input,
            // including D-pad left, counts as left.
            bool goRight = titleJoystickMoved.X > 0 || padState.DPad.Right.Equals(ButtonState.Pressed);
            // Taken when the stick leans more sideways than up or down, or when D-pad left or
            // right is down. With the stick at rest, 0 < 0 is false, so a still pad falls through
            // to the branch that resets the hold counter.
            if (Math.Abs(titleJoystickMoved.Y) < Math.Abs(titleJoystickMoved.X) || padState.DPad.Left.Equals(ButtonState.Pressed) || padState.DPad.Right.Equals(ButtonState.Pressed))
            {
                // Changes values only in the New Game menu, on hold counts 0, 15, 30 and so on. A
                // tap changes the value once, and a held direction repeats about four times a
                // second at 60 updates.
                if (TitleSelectHold[controllerIndex] % 15 == 0 && CurrentMenu == MenuState.NewGame)
                {
                    if(NewGameSelection == NewGameOptions.GameMode)
                    {
                        // The modes cycle in a ring: right goes Treasure, IdolRush, Arena,
                        // Coliseum, Sandbox and back to Treasure, and left runs the ring the other
                        // way.
                        switch (gameOptions.GameMode)
                        {
                            case GameOptions.GameModes.Treasure:
                                gameOptions.GameMode = goRight ? GameOptions.GameModes.IdolRush : GameOptions.GameModes.Sandbox;
                                break;
                            case GameOptions.GameModes.IdolRush:
                                gameOptions.GameMode = goRight ? GameOptions.GameModes.Arena : GameOptions.GameModes.Treasure;
                                break;
                            case GameOptions.GameModes.Arena:
                                gameOptions.GameMode = goRight ? GameOptions.GameModes.Coliseum : GameOptions.GameModes.IdolRush;
                                break;
                            case GameOptions.GameModes.Coliseum:
                                gameOptions.GameMode = goRight ? GameOptions.GameModes.Sandbox : GameOptions.GameModes.Arena;
                                break;
                            case GameOptions.GameModes.Sandbox:
                                gameOptions.GameMode = goRight ? GameOptions.GameModes.Treasure : GameOptions.GameModes.Coliseum;
                                break;
                        }

                        PlaySound((int)SfxName.MenuCycle, .3f);
                    }
                    else if (NewGameSelection == NewGameOptions.GameModifier)
                    {
                        // The modifiers cycle in a ring: right goes None, NoItems, MoreItems,
                        // OneHealth, OneLife and back to None.
                        switch (gameOptions.GameModifier)
                        {
                            case GameOptions.GameModifiers.None:
                                gameOptions.GameModifier = goRight ? GameOptions.GameModifiers.NoItems : GameOptions.GameModifiers.OneLife;
                                break;
                            case GameOptions.GameModifiers.NoItems:
                                gameOptions.GameModifier = goRight ? GameOptions.GameModifiers.MoreItems : GameOptions.GameModifiers.None;
                                break;
                            case GameOptions.GameModifiers.MoreItems:
                                gameOptions.GameModifier = goRight ? GameOptions.GameModifiers.OneHealth : GameOptions.GameModifiers.NoItems;
                                break;
                            case GameOptions.GameModifiers.OneHealth:
                                gameOptions.GameModifier = goRight ? GameOptions.GameModifiers.OneLife : GameOptions.GameModifiers.MoreItems;
                                break;
                            case GameOptions.GameModifiers.OneLife:
                                gameOptions.GameModifier = goRight ? GameOptions.GameModifiers.None : GameOptions.GameModifiers.OneHealth;
                                break;
                        }

                        PlaySound((int)SfxName.MenuCycle, .3f);
                    }
                    else if(NewGameSelection == NewGameOptions.GameSize)
                    {
                        // Three-step ring Cramped, Medium, Large. Right moves forward and left
                        // moves back, wrapping at both ends.
                        switch (gameOptions.GameSize)
                        {
                            case GameOptions.GameSizes.Cramped:
                                gameOptions.GameSize = goRight ? GameOptions.GameSizes.Medium : GameOptions.GameSizes.Large;
                                break;
                            case GameOptions.GameSizes.Medium:
                                gameOptions.GameSize = goRight ? GameOptions.GameSizes.Large : GameOptions.GameSizes.Cramped;
                                break;
                            case GameOptions.GameSizes.Large:
                                gameOptions.GameSize = goRight ? GameOptions.GameSizes.Cramped : GameOptions.GameSizes.Medium;
                                break;
                        }
                    }
                }
                // Volume steps use the same hold counter but act every 10 frames. A held stick
                // therefore changes volume faster than it changes New Game values.
                if (TitleSelectHold[controllerIndex] % 10 == 0 && CurrentMenu == MenuState.Audio)
                {
                    switch (MenuAudioSelection)
                    {
                        case MenuAudioOptions.Music:
                                // The music step is clamped to 0–10. Holding right at 10 stays at
                                // 10.
                                MusicAdjustment = goRight ? Math.Min(MusicAdjustment + 1, 10) : Math.Max(MusicAdjustment - 1, 0);
                                // Title music is playing while this menu is open, so its volume
                                // includes TitleMusicFloat. A setting of 5 gives 0.5 * 0.4 * 0.6 =
                                // 0.12.
                                MediaPlayer.Volume = (MusicAdjustment / 10f) * TitleMusicFloat * GameMusicFloat;
                            break;
                        case MenuAudioOptions.Sound:
                                // Only the step is stored. PlaySound reads SoundAdjustment on
                                // every call, so the change applies to the next sound.
                                SoundAdjustment = goRight ? Math.Min(SoundAdjustment + 1, 10): Math.Max(SoundAdjustment - 1, 0);
                            break;
                    }
                }
                // Counted on every held frame, whether or not a change happened, so the modulo
                // checks above produce the repeat rhythm.
                TitleSelectHold[controllerIndex]++;
            }
            else if (titleJoystickMoved.Y < 0 || padState.DPad.Down.Equals(ButtonState.Pressed))
            {
                // Down moves the cursor every 15 held frames. The Controls screen has no cursor,
                // so it is excluded.
                if (TitleSelectHold[controllerIndex] % 15 == 0 && CurrentMenu != MenuState.Controls)
                {
                    switch (CurrentMenu)
                    {
                        case MenuState.MainMenu:
                            switch (TitleSelection)
                            {
                                case TitleOptions.NewGame:
                                    TitleSelection = TitleOptions.Tutorial;
                                    break;
                                case TitleOptions.Tutorial:
                                    TitleSelection = TitleOptions.Controls;
                                    break;
                                case TitleOptions.Controls:
                                    TitleSelection = TitleOptions.Audio;
                                    break;
                                case TitleOptions.Audio:
                                    TitleSelection = TitleOptions.Credits;
                                    break;
                                case TitleOptions.Credits:
                                    // The Buy Game row exists only in trial mode. Otherwise down
                                    // from Credits jumps straight to Exit, matching Draw, which
                                    // hides that row.
                                    if (Guide.IsTrialMode)
                                        TitleSelection = TitleOptions.BuyGame;
                                    else
                                        TitleSelection = TitleOptions.Exit;
                                    break;
                                case TitleOptions.BuyGame:
                                    TitleSelection = TitleOptions.Exit;
                                    break;
                                case TitleOptions.Exit:
                                    TitleSelection = TitleOptions.NewGame;
                                    break;
                            }
                            break;
                        case MenuState.NewGame:
                            switch (NewGameSelection)
                            {
                                case NewGameOptions.StartGame:
                                    NewGameSelection = NewGameOptions.GameMode;
                                    break;
                                case NewGameOptions.GameMode:
                                    NewGameSelection = NewGameOptions.GameModifier;
                                    break;
                                case NewGameOptions.GameModifier:
                                    NewGameSelection = NewGameOptions.GameSize;
                                    break;
                                case NewGameOptions.GameSize:
                                    NewGameSelection = NewGameOptions.Back;
                                    break;
                                case NewGameOptions.Back:
                                    NewGameSelection = NewGameOptions.StartGame;
                                    break;
                            }
                            break;
                        case MenuState.Tutorial:
                            switch (TutorialSelection)
                            {
                                case TutorialOptions.Basic:
                                    TutorialSelection = TutorialOptions.Advanced;
                                    break;
                                case TutorialOptions.Advanced:
                                    TutorialSelection = TutorialOptions.Back;
                                    break;
                                case TutorialOptions.Back:
                                    TutorialSelection = TutorialOptions.Basic;
                                    break;
                            }
                            break;
                        case MenuState.Audio:
                            switch (MenuAudioSelection)
                            {
                                case MenuAudioOptions.Music:
                                    MenuAudioSelection = MenuAudioOptions.Sound;
                                    break;
                                case MenuAudioOptions.Sound:
                                    MenuAudioSelection = MenuAudioOptions.Back;
                                    break;
                                case MenuAudioOptions.Back:
                                    MenuAudioSelection = MenuAudioOptions.Music;
                                    break;
                            }
                            break;
                    }
                    // Plays once per cursor step, not once per held frame.
                    PlaySound((int)SfxName.MenuCycle, .3f);
                }
                TitleSelectHold[controllerIndex]++;
            }
            else if (titleJoystickMoved.Y > 0 || padState.DPad.Up.Equals(ButtonState.Pressed))
            {
                if (TitleSelectHold[controllerIndex] % 15 == 0 && CurrentMenu != MenuState.Controls)
                {
                    switch (CurrentMenu)
                    {
                        case MenuState.MainMenu:
                            switch (TitleSelection)
                            {
                                case TitleOptions.NewGame:
                                    TitleSelection = TitleOptions.Exit;
                                    break;
                                case TitleOptions.Tutorial:
                                    TitleSelection = TitleOptions.NewGame;
                                    break;
                                case TitleOptions.Controls:
                                    TitleSelection = TitleOptions.Tutorial;
                                    break;
                                case TitleOptions.Audio:
                                    TitleSelection = TitleOptions.Controls;
                                    break;
                                case TitleOptions.Credits:
                                    TitleSelection = TitleOptions.Audio;
                                    break;
                                case TitleOptions.BuyGame:
                                    TitleSelection = TitleOptions.Credits;
                                    break;
                                case TitleOptions.Exit:
                                    // Up from Exit skips the hidden Buy Game row outside trial
                                    // mode, the mirror of the down case.
                                    if (Guide.IsTrialMode)
                                        TitleSelection = TitleOptions.BuyGame;
                                    else
                                        TitleSelection = TitleOptions.Credits;
                                    break;
                            }
                            break;
                        case MenuState.NewGame:
                            switch (NewGameSelection)
                            {
                                case NewGameOptions.StartGame:
                                    NewGameSelection = NewGameOptions.Back;
                                    break;
                                case NewGameOptions.GameMode:
                                    NewGameSelection = NewGameOptions.StartGame;
                                    break;
                                case NewGameOptions.GameModifier:
                                    NewGameSelection = NewGameOptions.GameMode;
                                    break;
                                case NewGameOptions.GameSize:
                                    NewGameSelection = NewGameOptions.GameModifier;
                                    break;
                                case NewGameOptions.Back:
                                    NewGameSelection = NewGameOptions.GameSize;
                                    break;
                            }
                            break;
                        case MenuState.Tutorial:
                            switch (TutorialSelection)
                            {
                                case TutorialOptions.Basic:
                                    TutorialSelection = TutorialOptions.Back;
                                    break;
                                case TutorialOptions.Advanced:
                                    TutorialSelection = TutorialOptions.Basic;
                                    break;
                                case TutorialOptions.Back:
                                    TutorialSelection = TutorialOptions.Advanced;
                                    break;
                            }
                            break;
                        case MenuState.Audio:
                            switch (MenuAudioSelection)
                            {
                                case MenuAudioOptions.Music:
                                    MenuAudioSelection = MenuAudioOptions.Back;
                                    break;
                                case MenuAudioOptions.Sound:
                                    MenuAudioSelection = MenuAudioOptions.Music;
                                    break;
                                case MenuAudioOptions.Back:
                                    MenuAudioSelection = MenuAudioOptions.Sound;
                                    break;
                            }
                            break;
                    }
                    PlaySound((int)SfxName.MenuCycle, .3f);
                }
                TitleSelectHold[controllerIndex]++;
            }
            else
            {
                // No direction held: the counter goes back to 0, so the next push moves the cursor
                // on its first frame.
                TitleSelectHold[controllerIndex] = 0;
            }
            #endregion

            #region Select Option
            // Fires once per press: A must be down now and up in the previous frame.
            if (padState.IsButtonDown(Buttons.A) && previousPadState.IsButtonUp(Buttons.A))
            {
                if (CurrentMenu == MenuState.MainMenu)
                {
                    switch (TitleSelection)
                    {
                        case TitleOptions.NewGame:
                            CurrentMenu = MenuState.NewGame;
                            NewGameSelection = NewGameOptions.StartGame;
                            break;
                        case TitleOptions.Tutorial:
                            CurrentMenu = MenuState.Tutorial;
                            TutorialSelection = TutorialOptions.Basic;
                            break;
                        case TitleOptions.Audio:
                            CurrentMenu = MenuState.Audio;
                            MenuAudioSelection = MenuAudioOptions.Music;
                            break;
                        case TitleOptions.Controls:
                            CurrentMenu = MenuState.Controls;
                            break;
                        case TitleOptions.Credits:
                            CurrentMenu = MenuState.Credits;
                            break;
                        // Setting CurrentMenu to NewGame before Reset makes Reset's trial-mode
                        // test open the buy screen. In the full version the option is hidden, and
                        // Reset's other branch returns to the main menu.
                        case TitleOptions.BuyGame:
                            CurrentMenu = MenuState.NewGame;
                            Reset();
                            break;
                        case TitleOptions.Exit:
                            // Ends the XNA game loop.
                            Exit();
                            break;
                    }
                    PlaySound((int)SfxName.MenuConfirm, .3f);
                }
                else if (CurrentMenu == MenuState.NewGame)
                {
                    switch (NewGameSelection)
                    {
                        case NewGameOptions.StartGame:
                            // In trial mode a game starts only when gameOptions.IsTrialReady()
                            // agrees. Otherwise the cancel sound plays and the menu stays put.
                            // Draw shows "Purchase full version to unlock." under non-Treasure
                            // modes and non-None modifiers.
                            if (!Guide.IsTrialMode || gameOptions.IsTrialReady())
                            {
                                // The state moves to the loadout screen and SetupGame then builds
                                // gameLogic and the viewports. Both are needed before the next
                                // Update or Draw call enters the loadout branches.
                                gameState = GameState.LoadoutScreen;
                                PlaySound((int)SfxName.MenuConfirm, .3f);
                                SetupGame();
                            }
                            else
                            {
                                PlaySound((int)SfxName.MenuCancel, .4f);
                            }
                            break;
                        // A on a value row steps forward through the same ring as pushing right.
                        case NewGameOptions.GameMode:
                            switch (gameOptions.GameMode)
                            {
                                case GameOptions.GameModes.Treasure:
                                    gameOptions.GameMode = GameOptions.GameModes.IdolRush;
                                    break;
                                case GameOptions.GameModes.IdolRush:
                                    gameOptions.GameMode = GameOptions.GameModes.Arena;
                                    break;
                                case GameOptions.GameModes.Arena:
                                    gameOptions.GameMode = GameOptions.GameModes.Coliseum;
                                    break;
                                case GameOptions.GameModes.Coliseum:
                                    gameOptions.GameMode = GameOptions.GameModes.Sandbox;
                                    break;
                                case GameOptions.GameModes.Sandbox:
                                    gameOptions.GameMode = GameOptions.GameModes.Treasure;
                                    break;
                            }
                            PlaySound((int)SfxName.MenuCycle, .3f);
                            break;
                        case NewGameOptions.GameModifier:
                            switch (gameOptions.GameModifier)
                            {
                                case GameOptions.GameModifiers.None:
                                    gameOptions.GameModifier = GameOptions.GameModifiers.NoItems;
                                    break;
                                case GameOptions.GameModifiers.NoItems:
                                    gameOptions.GameModifier = GameOptions.GameModifiers.MoreItems;
                                    break;
                                case GameOptions.GameModifiers.MoreItems:
                                    gameOptions.GameModifier = GameOptions.GameModifiers.OneHealth;
                                    break;
                                case GameOptions.GameModifiers.OneHealth:
                                    gameOptions.GameModifier = GameOptions.GameModifiers.OneLife;
                                    break;
                                case GameOptions.GameModifiers.OneLife:
                                    gameOptions.GameModifier = GameOptions.GameModifiers.None;
                                    break;
                            }
                            PlaySound((int)SfxName.MenuCycle, .3f);
                            break;
                        case NewGameOptions.GameSize:
                            switch (gameOptions.GameSize)
                            {
                                case GameOptions.GameSizes.Cramped:
                                    gameOptions.GameSize = GameOptions.GameSizes.Medium;
                                    break;
                                case GameOptions.GameSizes.Medium:
                                    gameOptions.GameSize = GameOptions.GameSizes.Large;
                                    break;
                                case GameOptions.GameSizes.Large:
                                    gameOptions.GameSize = GameOptions.GameSizes.Cramped;
                                    break;
                            }
                            break;
                        case NewGameOptions.Back:
                            CurrentMenu = MenuState.MainMenu;
                            PlaySound((int)SfxName.MenuConfirm, .3f);
                            break;
                    }
                }
                else if (CurrentMenu == MenuState.Tutorial)
                {
                    // The pad that pressed A becomes the tutorial's only player. The field
                    // gameState is set first, and SetupTutorial receives the same state to choose
                    // the tutorial.
                    switch (TutorialSelection)
                    {
                        case TutorialOptions.Basic:
                            gameState = GameState.TutorialBasic;
                            SetupTutorial(controllerIndex, GameState.TutorialBasic);
                            break;
                        case TutorialOptions.Advanced:
                            gameState = GameState.TutorialAdvanced;
                            SetupTutorial(controllerIndex, GameState.TutorialAdvanced);
                            break;
                        case TutorialOptions.Back:
                            CurrentMenu = MenuState.MainMenu;
                            break;
                    }
                    PlaySound((int)SfxName.MenuConfirm, .3f);
                }
                else if (CurrentMenu == MenuState.Controls)
                {
                    // Controls has no options, so A just returns to the main menu.
                    CurrentMenu = MenuState.MainMenu;
                    PlaySound((int)SfxName.MenuConfirm, .3f);
                }
                else
                {
                    // Credits and Audio end up here. A returns to the main menu whichever Audio
                    // row is highlighted, because volume is changed sideways, not with A.
                    CurrentMenu = MenuState.MainMenu;
                    PlaySound((int)SfxName.MenuConfirm, .3f);
                }

            }

            // X moves a joined player through teams 0, 1, 2, 3 and back to 0. The cycle sound
            // plays for any pad, joined or not.
            if (padState.IsButtonDown(Buttons.X) && previousPadState.IsButtonUp(Buttons.X))
            {
                if (gameOptions.Players[controllerIndex])
                {
                    // The modulo wraps team 3 back to 0. Draw shows the team through
                    // Miner.GetPlayerColorString.
                    gameOptions.Teams[controllerIndex] = (gameOptions.Teams[controllerIndex] + 1) % 4;
                }
                PlaySound((int)SfxName.MenuCycle, .3f);
            }

            // B on the main menu un-joins a joined pad and lowers NumPlayers. In every menu it
            // also returns to the main menu.
            if (padState.IsButtonDown(Buttons.B) && previousPadState.IsButtonUp(Buttons.B))
            {
                if (CurrentMenu == MenuState.MainMenu && gameOptions.Players[controllerIndex])
                {
                    gameOptions.Players[controllerIndex] = false;
                    gameOptions.NumPlayers--;
                }
                CurrentMenu = MenuState.MainMenu;
                PlaySound((int)SfxName.MenuCancel, .3f);
            }
            #endregion
        }
        #endregion

        #region Buy Game
        /// <summary>
        /// Handles one pad on the buy screen. A returns to the title, and X tries to open the
        /// marketplace for the signed-in profile on that pad.
        /// </summary>
        private void UpdateBuyGamePad(GamePadState gamePad, GamePadState previousPad, int controllerIndex)
        {
            if (gamePad.IsButtonDown(Buttons.A) && previousPad.IsButtonUp(Buttons.A))
            {
                gameState = GameState.TitleScreen;
                CurrentMenu = MenuState.MainMenu;
                return;
            }

            if (gamePad.IsButtonDown(Buttons.X) && previousPad.IsButtonUp(Buttons.X))
            {
                try
                {
                    // Turns the 0–3 loop index into the PlayerIndex the gamer-services calls need.
                    // Anything else keeps the default PlayerIndex.One.
                    PlayerIndex pi = PlayerIndex.One;
                    switch (controllerIndex)
                    {
                        case 0:
                            pi = PlayerIndex.One;
                            break;
                        case 1:
                            pi = PlayerIndex.Two;
                            break;
                        case 2:
                            pi = PlayerIndex.Three;
                            break;
                        case 3:
                            pi = PlayerIndex.Four;
                            break;
                    }
                    SignedInGamer gamer = Gamer.SignedInGamers[pi];
                    // A missing profile or one without purchase rights is turned into a
                    // GamerPrivilegeException. That case, and any exception from ShowMarketplace,
                    // lands in the catch below and sets BuyFail.
                    if (gamer != null && gamer.Privileges.AllowPurchaseContent)
                    {
                        Guide.ShowMarketplace(pi);
                        // After the marketplace opens, the title cursor returns to New Game.
                        // Update leaves the buy screen by itself once Guide.IsTrialMode turns
                        // false.
                        TitleSelection = TitleOptions.NewGame;
                    }
                    else
                    {
                        throw new GamerPrivilegeException();
                    }
                }
                catch
                {
                    // Draw shows the BuyFail image from the next frame. Reset clears the flag the
                    // next time the buy screen opens.
                    BuyFail = true;
                }
            }
        }
        #endregion

        #region LoadoutScreen
        /// <summary>
        /// Lets each joined pad pick a class with one face button and enter cheat codes. Update
        /// starts the match on the same frame that every miner has a class.
        /// </summary>
        private void UpdateLoadoutGamePadInput(List<GamePadState> gamePads, List<GamePadState> previousPads)
        {
            for (int i = 0; i < 4; i++)
            {
                if (gameLogic.gameOptions.Players[i])
                {
                    int playerIndex = i;
                    // Turns a pad index into a position in gameLogic.Players by subtracting the
                    // number of unjoined lower pads. With pads 1 and 3 joined, pad 1 maps to 0 and
                    // pad 3 maps to 3 - 2 = 1. This assumes Players is built in pad order from the
                    // joined pads only.
                    for (int j = i - 1; j >= 0; j--)
                    {
                        if (!gameLogic.gameOptions.Players[j])
                        {
                            playerIndex--;
                        }
                    }
                    Miner player = gameLogic.Players[playerIndex];
                    GamePadState gamePad = gamePads[i];
                    GamePadState previousPad = previousPads[i];

                    // A picks Thief, but only in the full version; trial mode plays the cancel
                    // sound. Every class choice requires Power to still be Unassigned, so the
                    // first pick is final unless a cheat changes it.
                    if (gamePad.IsButtonDown(Buttons.A) && previousPad.IsButtonUp(Buttons.A) && player.Power == Miner.PowerUp.Unassigned)
                    {
                        if (!Guide.IsTrialMode)
                        {
                            player.Power = Miner.PowerUp.Thief;

                            LoadItems(player);
                        }
                        else
                        {
                            PlaySound((int)SfxName.MenuCancel, .3f);
                        }
                    }

                    if (gamePad.IsButtonDown(Buttons.X) && previousPad.IsButtonUp(Buttons.X) && player.Power == Miner.PowerUp.Unassigned)
                    {
                        if (!Guide.IsTrialMode)
                        {
                            player.Power = Miner.PowerUp.Athlete;
                            // Athlete also gets MaxJump set to 6.
                            player.MaxJump = 6;

                            LoadItems(player);
                        }
                        else
                        {
                            PlaySound((int)SfxName.MenuCancel, .3f);
                        }
                    }

                    if (gamePad.IsButtonDown(Buttons.B) && previousPad.IsButtonUp(Buttons.B) && player.Power == Miner.PowerUp.Unassigned)
                    {
                        if (!Guide.IsTrialMode)
                        {
                            player.Power = Miner.PowerUp.StonePriest;
                            LoadItems(player);
                        }
                        else
                        {
                            PlaySound((int)SfxName.MenuCancel, .3f);
                        }
                    }

                    // Warrior is the one class open in trial mode. It also raises maximum and
                    // current health to 6 before items are loaded.
                    if (gamePad.IsButtonDown(Buttons.Y) && previousPad.IsButtonUp(Buttons.Y) && player.Power == Miner.PowerUp.Unassigned)
                    {
                        player.Power = Miner.PowerUp.Warrior;
                        player.MaxHealth = 6;
                        player.Health = 6;
                        LoadItems(player);
                    }

                    // Runs every loadout frame for each joined player, after any class pick. Under
                    // OneHealth, a Warrior's 6 health is cut back to 1 before play begins.
                    if (gameLogic.gameOptions.GameModifier == GameOptions.GameModifiers.OneHealth)
                    {
                        player.MaxHealth = 1;
                        player.SetHealth(1);
                    }

                    // Cheats are entered with both triggers held. A direction is recorded on the
                    // frame it is released, when it is up now and was down last frame. At most one
                    // direction is recorded per frame, checked in the order down, up, right, left.
                    if (gamePad.IsButtonDown(Buttons.LeftTrigger) && gamePad.IsButtonDown(Buttons.RightTrigger))
                    {
                        bool newArrow = false;
                        Buttons arrow = Buttons.A;
                        if (gamePad.IsButtonUp(Buttons.DPadDown) && previousPad.IsButtonDown(Buttons.DPadDown))
                        {
                            arrow = Buttons.DPadDown;
                            newArrow = true;
                        }
                        else if (gamePad.IsButtonUp(Buttons.DPadUp) && previousPad.IsButtonDown(Buttons.DPadUp))
                        {
                            arrow = Buttons.DPadUp;
                            newArrow = true;
                        }
                        else if (gamePad.IsButtonUp(Buttons.DPadRight) && previousPad.IsButtonDown(Buttons.DPadRight))
                        {
                            arrow = Buttons.DPadRight;
                            newArrow = true;
                        }
                        else if (gamePad.IsButtonUp(Buttons.DPadLeft) && previousPad.IsButtonDown(Buttons.DPadLeft))
                        {
                            arrow = Buttons.DPadLeft;
                            newArrow = true;
                        }
                        if (newArrow)
                        {
                            // Shifts the five-slot row one place older, dropping [i,4], and puts
                            // the new direction in [i,0]. Each check below reads the row from
                            // oldest [i,4] to newest [i,0].
                            LastFiveButtons[i, 4] = LastFiveButtons[i, 3];
                            LastFiveButtons[i, 3] = LastFiveButtons[i, 2];
                            LastFiveButtons[i, 2] = LastFiveButtons[i, 1];
                            LastFiveButtons[i, 1] = LastFiveButtons[i, 0];
                            LastFiveButtons[i, 0] = arrow;
                            // Up, Down, Up, Up, Down turns on GodMode. These checks do not require
                            // an unassigned class, but the loadout ends as soon as every player
                            // has one, so codes must be entered before the last pick.
                            if (LastFiveButtons[i, 4] == Buttons.DPadUp && LastFiveButtons[i, 3] == Buttons.DPadDown && LastFiveButtons[i, 2] == Buttons.DPadUp
                                && LastFiveButtons[i, 1] == Buttons.DPadUp && LastFiveButtons[i, 0] == Buttons.DPadDown)
                            {
                                PlaySound((int)SfxName.CheatOn, .4f);
                                player.GodMode = true;
                            }
                            // Left four times then Right makes the player a CrabKing and reloads
                            // the item counts. It also counts as a class choice for starting the
                            // match.
                            if (LastFiveButtons[i, 4] == Buttons.DPadLeft && LastFiveButtons[i, 3] == Buttons.DPadLeft && LastFiveButtons[i, 2] == Buttons.DPadLeft
                                && LastFiveButtons[i, 1] == Buttons.DPadLeft && LastFiveButtons[i, 0] == Buttons.DPadRight)
                            {
                                PlaySound((int)SfxName.CheatOn, .4f);
                                player.Power = Miner.PowerUp.CrabKing;
                                LoadItems(player);
                            }
                            // Right, Down, Left, Up, Down sets BreakRocks without changing the
                            // class.
                            if (LastFiveButtons[i, 4] == Buttons.DPadRight && LastFiveButtons[i, 3] == Buttons.DPadDown && LastFiveButtons[i, 2] == Buttons.DPadLeft
                                && LastFiveButtons[i, 1] == Buttons.DPadUp && LastFiveButtons[i, 0] == Buttons.DPadDown)
                            {
                                PlaySound((int)SfxName.CheatOn, .4f);
                                player.BreakRocks = true;
                            }
                            // Up, Right, Left, Right, Left makes the player RaisedByWolves with 2
                            // health, then loads that class's items.
                            if (LastFiveButtons[i, 4] == Buttons.DPadUp && LastFiveButtons[i, 3] == Buttons.DPadRight && LastFiveButtons[i, 2] == Buttons.DPadLeft
                                && LastFiveButtons[i, 1] == Buttons.DPadRight && LastFiveButtons[i, 0] == Buttons.DPadLeft)
                            {
                                PlaySound((int)SfxName.CheatOn, .4f);
                                player.Power = Miner.PowerUp.RaisedByWolves;
                                player.MaxHealth = 2;
                                player.Health = 2;
                                LoadItems(player);
                            }
                            // Down, Left, Up, Up, Up sets Flight without changing the class.
                            if (LastFiveButtons[i, 4] == Buttons.DPadDown && LastFiveButtons[i, 3] == Buttons.DPadLeft && LastFiveButtons[i, 2] == Buttons.DPadUp
                                && LastFiveButtons[i, 1] == Buttons.DPadUp && LastFiveButtons[i, 0] == Buttons.DPadUp)
                            {
                                PlaySound((int)SfxName.CheatOn, .4f);
                                player.Flight = true;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets starting item counts from the player's class and the game modifier. Under MoreItems
        /// every count gets 4 added, so a Warrior starts with 4 + 4 = 8 ropes. Under NoItems the
        /// method returns before touching any count, leaving whatever GameLogic set. In trial mode
        /// only the first five item types are set.
        /// </summary>
        private void LoadItems(Miner player)
        {
            int aLot = 0;
            if (gameLogic.gameOptions.GameModifier == GameOptions.GameModifiers.MoreItems)
            {
                aLot = 4;
            }
            if (gameLogic.gameOptions.GameModifier == GameOptions.GameModifiers.NoItems)
            {
                return;
            }
            // The five item types set here are available in every version. The block under
            // !Guide.IsTrialMode adds the full-version items.
            if (player.Power == Miner.PowerUp.Warrior)
            {
                player.EquipmentCounts[(int)Miner.ItemName.ItemBox] = 2 + aLot;
                player.EquipmentCounts[(int)Miner.ItemName.Rope] = 4 + aLot;
                player.EquipmentCounts[(int)Miner.ItemName.SpikeTrap] = 6 + aLot;
                player.EquipmentCounts[(int)Miner.ItemName.Bomb] = 6 + aLot;
                player.EquipmentCounts[(int)Miner.ItemName.MetalWall] = 3 + aLot;
                if (!Guide.IsTrialMode)
                {
                    player.EquipmentCounts[(int)Miner.ItemName.Drill] = 2 + aLot;
                    player.EquipmentCounts[(int)Miner.ItemName.ArrowTrap] = 3 + aLot;
                    player.EquipmentCounts[(int)Miner.ItemName.AleTrap] = 1 + aLot;
                    player.EquipmentCounts[(int)Miner.ItemName.Crate] = aLot;
                    player.EquipmentCounts[(int)Miner.ItemName.BatTrap] = 2 + aLot;
                }
            }
            else if (player.Power == Miner.PowerUp.StonePriest)
            {
                player.EquipmentCounts[(int)Miner.ItemName.ItemBox] = 4 + aLot;
                player.EquipmentCounts[(int)Miner.ItemName.Rope] = 9 + aLot;
                player.EquipmentCounts[(int)Miner.ItemName.SpikeTrap] = 3 + aLot;
                player.EquipmentCounts[(int)Miner.ItemName.Bomb] = 7 + aLot;
                player.EquipmentCounts[(int)Miner.ItemName.MetalWall] = 6 + aLot;
                if (!Guide.IsTrialMode)
                {
                    player.EquipmentCounts[(int)Miner.ItemName.Drill] = 4 + aLot;
                    player.EquipmentCounts[(int)Miner.ItemName.ArrowTrap] = 6 + aLot;
                    player.EquipmentCounts[(int)Miner.ItemName.AleTrap] = aLot;
                    player.EquipmentCounts[(int)Miner.ItemName.Crate] = 5 + aLot;
                    player.EquipmentCounts[(int)Miner.ItemName.BatTrap] = 2 + aLot;
                }
            }
            else if (player.Power == Miner.PowerUp.Athlete)
            {
                player.EquipmentCounts[(int)Miner.ItemName.ItemBox] = 2 + aLot;
                player.EquipmentCounts[(int)Miner.ItemName.Rope] = 3 + aLot;
                player.EquipmentCounts[(int)Miner.ItemName.SpikeTrap] = 3 + aLot;
                player.EquipmentCounts[(int)Miner.ItemName.Bomb] = 3 + aLot;
                player.EquipmentCounts[(int)Miner.ItemName.MetalWall] = 2 + aLot;
                if (!Guide.IsTrialMode)
                {
                    player.EquipmentCounts[(int)Miner.ItemName.Drill] = 4 + aLot;
                    player.EquipmentCounts[(int)Miner.ItemName.ArrowTrap] = 3 + aLot;
                    player.EquipmentCounts[(int)Miner.ItemName.AleTrap] = aLot;
                    player.EquipmentCounts[(int)Miner.ItemName.Crate] = 1 + aLot;
                    player.EquipmentCounts[(int)Miner.ItemName.BatTrap] = aLot;
                }
            }
            else if (player.Power == Miner.PowerUp.Thief)
            {
                player.EquipmentCounts[(int)Miner.ItemName.ItemBox] = 3 + aLot;
                player.EquipmentCounts[(int)Miner.ItemName.Rope] = 2 + aLot;
                player.EquipmentCounts[(int)Miner.ItemName.SpikeTrap] = aLot;
                player.EquipmentCounts[(int)Miner.ItemName.Bomb] = 9 + aLot;
                player.EquipmentCounts[(int)Miner.ItemName.MetalWall] = 4 + aLot;
                if (!Guide.IsTrialMode)
                {
                    player.EquipmentCounts[(int)Miner.ItemName.Drill] = 7 + aLot;
                    player.EquipmentCounts[(int)Miner.ItemName.ArrowTrap] = 3 + aLot;
                    player.EquipmentCounts[(int)Miner.ItemName.AleTrap] = 3 + aLot;
                    player.EquipmentCounts[(int)Miner.ItemName.Crate] = 2 + aLot;
                    player.EquipmentCounts[(int)Miner.ItemName.BatTrap] = 3 + aLot;
                }
            }
            else if (player.Power == Miner.PowerUp.CrabKing)
            {
                player.EquipmentCounts[(int)Miner.ItemName.ItemBox] = 1 + aLot;
                player.EquipmentCounts[(int)Miner.ItemName.Rope] = 10 + aLot;
                player.EquipmentCounts[(int)Miner.ItemName.SpikeTrap] = 6 + aLot;
                player.EquipmentCounts[(int)Miner.ItemName.Bomb] = 3 + aLot;
                player.EquipmentCounts[(int)Miner.ItemName.MetalWall] = 6 + aLot;
                if (!Guide.IsTrialMode)
                {
                    player.EquipmentCounts[(int)Miner.ItemName.Drill] = 10 + aLot;
                    player.EquipmentCounts[(int)Miner.ItemName.ArrowTrap] = aLot;
                    player.EquipmentCounts[(int)Miner.ItemName.AleTrap] = aLot;
                    player.EquipmentCounts[(int)Miner.ItemName.Crate] = 5 + aLot;
                    player.EquipmentCounts[(int)Miner.ItemName.BatTrap] = aLot;
                }
            }
            else if (player.Power == Miner.PowerUp.RaisedByWolves)
            {
                player.EquipmentCounts[(int)Miner.ItemName.ItemBox] = 0 + aLot;
                player.EquipmentCounts[(int)Miner.ItemName.Rope] = aLot;
                player.EquipmentCounts[(int)Miner.ItemName.SpikeTrap] = 8 + aLot;
                player.EquipmentCounts[(int)Miner.ItemName.Bomb] = 3 + aLot;
                player.EquipmentCounts[(int)Miner.ItemName.MetalWall] = 0 + aLot;
                if (!Guide.IsTrialMode)
                {
                    player.EquipmentCounts[(int)Miner.ItemName.Drill] = 4 + aLot;
                    player.EquipmentCounts[(int)Miner.ItemName.ArrowTrap] = 2 + aLot;
                    player.EquipmentCounts[(int)Miner.ItemName.AleTrap] = 8 + aLot;
                    player.EquipmentCounts[(int)Miner.ItemName.Crate] = 4 + aLot;
                    player.EquipmentCounts[(int)Miner.ItemName.BatTrap] = 2 + aLot;
                }
            }
        }
        #endregion

        #region Game Update
        /// <summary>
        /// Turns each joined pad's input into actions on its miner during play. It uses the same
        /// pad-to-player mapping as the loadout screen.
        /// </summary>
        private void UpdateGamePadInput(List<GamePadState> gamePads, List<GamePadState> previousPads)
        {
            for (int i = 0; i < 4; i++)
            {
                if (gameLogic.gameOptions.Players[i])
                {
                    int playerIndex = i;
                    for (int j = i - 1; j >= 0; j--)
                    {
                        if (!gameLogic.gameOptions.Players[j])
                        {
                            playerIndex--;
                        }
                    }
                    Miner player = gameLogic.Players[playerIndex];
                    GamePadState gamePad = gamePads[i];
                    GamePadState previousPad = previousPads[i];
                    Vector2 joystickMoved = gamePad.ThumbSticks.Left;

                    if (gamePad.IsButtonDown(Buttons.Start) && previousPad.IsButtonUp(Buttons.Start))
                    {
                        // After the match has ended, Start returns to the menus. Otherwise it
                        // pauses the music, opens the pause menu on Resume, and makes this pad its
                        // owner.
                        if (GameOver)
                            Reset();
                        else
                        {
                            MediaPlayer.Pause();
                            PauseState = PauseStates.MainPause;
                            PauseSelectionIndex = PauseOptions.Resume;
                            PausedPlayerIndex = i;
                        }
                    }

                    // Dead miners ignore every control below. Start above still works for them.
                    if (player.Alive)
                    {
                        // Back makes the miner die by setting health to 0.
                        if (gamePad.IsButtonDown(Buttons.Back) && previousPad.IsButtonUp(Buttons.Back))
                        {
                            player.SetHealth(0);
                            // In Arena and Coliseum the death costs the team a point, shown as red
                            // floating text one tile above the miner. CurrentTime starts at a
                            // third of MaxTime, so the text stays up for the remaining two thirds
                            // before Update hides it.
                            if (gameLogic.gameOptions.GameMode == GameOptions.GameModes.Arena || gameLogic.gameOptions.GameMode == GameOptions.GameModes.Coliseum)
                            {
                                List<int> teamPoints = gameLogic.BaseCamp.TeamPoints;
                                teamPoints[player.TeamId] = teamPoints[player.TeamId] - 1;
                                gameLogic.Texts[player.PlayerId].Displayed = true;
                                gameLogic.Texts[player.PlayerId].Value = "    -1\nSuicide";
                                gameLogic.Texts[player.PlayerId].CurrentTime = TempBody.MaxTime / 3;
                                gameLogic.Texts[player.PlayerId].Position = player.Position;
                                gameLogic.Texts[player.PlayerId].Position.Y -= TileSize;
                                gameLogic.Texts[player.PlayerId].ObjColor = Color.Red;
                            }
                        }

                        player.TiltThumbStick(joystickMoved);
                        // Right stick up zooms by Y / 20 per frame, clamped to 1–2. Full
                        // deflection adds 0.05 per frame, so going from 1 to 2 takes 20 frames.
                        // Down reduces the zoom the same way.
                        if (gamePad.ThumbSticks.Right.Y > .1)//Up scrolls away
                        {
                            player.Zoom = Math.Min(gamePad.ThumbSticks.Right.Y / (20) + player.Zoom, 2f);
                        }
                        else if (gamePad.ThumbSticks.Right.Y < -.1)
                        {
                            player.Zoom = Math.Max(player.Zoom + (gamePad.ThumbSticks.Right.Y / (20)), 1f);
                        }
                        // A, X and B each pass a different Miner.ItemName value to
                        // PressButtonAndUseItem every frame the button is held, together with the
                        // stick and gameTicks. What each value triggers is decided inside Miner.
                        if (gamePad.IsButtonDown(Buttons.A))
                        {
                            player.PressButtonAndUseItem(joystickMoved, (int)Miner.ItemName.MetalWall, gameTicks);
                        }
                        if (gamePad.IsButtonDown(Buttons.X))
                        {
                            player.PressButtonAndUseItem(joystickMoved, (int)Miner.ItemName.Crate, gameTicks);
                        }
                        if (gamePad.IsButtonDown(Buttons.B))
                        {
                            player.PressButtonAndUseItem(joystickMoved, (int)Miner.ItemName.Rope, gameTicks);
                        }
                        // Y first goes through PressButtonAndUseItem. Only when that returns true
                        // and Y is newly pressed is the selected item used through
                        // gameLogic.AddBody.
                        if (gamePad.IsButtonDown(Buttons.Y) && player.PressButtonAndUseItem(joystickMoved, (int)Miner.ItemName.AleTrap, gameTicks))
                        {
                            if (previousPad.IsButtonUp(Buttons.Y) && player.UseItem(gameLogic.AddBody, player.SelectedItem))
                            {
                                // A successful use with Drill selected also cuts any ropes
                                // overlapping the miner's bounding box.
                                if (player.SelectedItem == (int)Miner.ItemName.Drill)
                                {
                                    gameLogic.CutRopes(player.BoundingBox);
                                }
                                else if (player.SelectedItem == (int)Miner.ItemName.SpikeTrap)
                                {
                                    // A successful use with SpikeTrap selected heals 2, capped at
                                    // MaxHealth. At health 5 of 6 the value becomes 7 and is
                                    // capped to 6. At full health nothing changes.
                                    if (player.Health < player.MaxHealth)
                                    {
                                        player.Health += 2;
                                        if (player.Health > player.MaxHealth)
                                        {
                                            player.Health = player.MaxHealth;
                                        }
                                    }
                                }
                            }
                        }

                        if (gamePad.IsButtonDown(Buttons.LeftShoulder))
                        {
                            // Shoulder buttons step the selected item on held frames 0, 25, 50 and
                            // so on. A tap steps once, and holding repeats a little over twice a
                            // second.
                            if (player.ItemSelectionTimer % 25 == 0)
                                player.DecrementItemSelection();
                            player.ItemSelectionTimer++;
                        }
                        else if (gamePad.IsButtonDown(Buttons.RightShoulder))
                        {
                            if (player.ItemSelectionTimer % 25 == 0)
                                player.IncrementItemSelection();
                            player.ItemSelectionTimer++;
                        }
                        else
                        {
                            player.ItemSelectionTimer = 0;
                        }

                        if (player.Power == Miner.PowerUp.CrabKing)
                        {
                            // A CrabKing spawns a crab when the cooldown reads -1, a trigger is
                            // down, and fewer than 120 monsters exist. The crab appears at the
                            // horizontal centre of the miner's tile, on the top edge of the row
                            // below. If that tile is empty it is moved down one more tile.
                            if (player.CooldownTimer == -1 && (gamePad.IsButtonDown(Buttons.LeftTrigger) || gamePad.IsButtonDown(Buttons.RightTrigger)) && gameLogic.Monsters.Count < 120)
                            {
                                CaveCrab crab = new CaveCrab(new Vector2((player.GetXTile() + .5f) * TileSize, (player.GetYTile() + 1) * TileSize), gameLogic.RandGen.Next(20));
                                if (gameLogic.TileIsEmpty(player.GetYTile() + 1, player.GetXTile()))
                                {
                                    crab.Position.Y += TileSize;
                                }
                                // The crab copies the miner's vertical speed. Its horizontal
                                // direction is flipped when it opposes the miner's, so it heads
                                // the same way.
                                crab.Velocity.Y = player.Velocity.Y;
                                if (crab.Velocity.X * player.Velocity.X < 0)
                                {
                                    crab.Velocity.X *= -1;
                                }
                                // With GoldValue 0 the crab drops no treasure when killed, because
                                // Update drops treasure only when GoldValue > 0. The cooldown then
                                // blocks the next spawn until it returns to -1.
                                crab.GoldValue = 0;
                                gameLogic.AddBody(crab);
                                player.CooldownTimer = Miner.AttackCooldown;
                                PlaySound((int)SfxName.CrabSpawn, .4f);
                            }
                        }
                        else if (player.Power == Miner.PowerUp.Thief)
                        {
                            // A Thief turns on stealth only while standing completely still, with
                            // the cooldown at -1, not flashing, and a trigger down.
                            if (!player.AbilityActive && player.CooldownTimer == -1 && (gamePad.IsButtonDown(Buttons.LeftTrigger) || gamePad.IsButtonDown(Buttons.RightTrigger)) && player.Velocity == Vector2.Zero && !player.Flash)
                            {
                                player.AbilityActive = true;
                                PlaySound((int)SfxName.Stealth, 1);
                            }
                            // Stealth ends once speed goes above 1.5, the cooldown is running, or
                            // the miner flashes. Leaving stealth starts a 20-count
                            // DoubleDamageCountdown.
                            if (player.AbilityActive && (player.Velocity.Length() > 1.5f || player.CooldownTimer >= 0 || player.Flash))
                            {
                                player.AbilityActive = false;
                                player.DoubleDamageCountdown = 20;
                            }
                        }
                        else if (player.Power == Miner.PowerUp.StonePriest)
                        {
                            // A StonePriest's ability is active only while a trigger is held. Draw
                            // then puts radar markers on every other living miner.
                            if (gamePad.IsButtonDown(Buttons.LeftTrigger) || gamePad.IsButtonDown(Buttons.RightTrigger))
                                player.AbilityActive = true;
                            else
                                player.AbilityActive = false;
                        }
                        else if (player.Power == Miner.PowerUp.Warrior)
                        {
                            // A Warrior's parry starts when a trigger is pressed with the cooldown
                            // at -1. It sets the cooldown and plays the parry sound.
                            if ((gamePad.IsButtonDown(Buttons.LeftTrigger) || gamePad.IsButtonDown(Buttons.RightTrigger)) && player.CooldownTimer == -1)
                            {
                                player.AbilityActive = true;
                                player.CooldownTimer = Miner.AttackCooldown;
                                PlaySound((int)SfxName.Parry, .4f);
                            }
                            else if (player.AbilityActive && Miner.AttackCooldown - player.CooldownTimer >= Miner.ParryTime)
                            {
                                // The parry ends once the timer has moved ParryTime below
                                // AttackCooldown, even if the trigger is still held.
                                player.AbilityActive = false;
                            }
                        }

                        // D-pad up throws a bomb on a new press. The no-item sound plays when the
                        // count is 0 or UseItem fails. While the button stays held, the
                        // previous-down test keeps the whole expression true, so the sound plays
                        // once per press, not every frame.
                        if (gamePad.IsButtonDown(Buttons.DPadUp))
                        {
                            if (!((player.EquipmentCounts[(int)Miner.ItemName.Bomb] != 0 && previousPad.IsButtonUp(Buttons.DPadUp) && player.UseItem(gameLogic.AddBody, (int)Miner.ItemName.Bomb))
                                || previousPad.IsButtonDown(Buttons.DPadUp)))
                            {
                                PlaySound((int)SfxName.NoItem, .25f);
                            }
                        }
                        else if (gamePad.IsButtonDown(Buttons.DPadRight))
                        {
                            // D-pad right places an arrow trap, with the same once-per-press
                            // failure sound as the bomb.
                            if (!((player.EquipmentCounts[(int)Miner.ItemName.ArrowTrap] != 0 && previousPad.IsButtonUp(Buttons.DPadRight) && player.UseItem(gameLogic.AddBody, (int)Miner.ItemName.ArrowTrap))
                                || previousPad.IsButtonDown(Buttons.DPadRight)))
                            {
                                PlaySound((int)SfxName.NoItem, .25f);
                            }
                        }
                        else if (gamePad.IsButtonDown(Buttons.DPadDown))
                        {
                            // D-pad down places a rope, with the same failure handling.
                            if (!((player.EquipmentCounts[(int)Miner.ItemName.Rope] != 0 && previousPad.IsButtonUp(Buttons.DPadDown) && player.UseItem(gameLogic.AddBody, (int)Miner.ItemName.Rope))
                                || previousPad.IsButtonDown(Buttons.DPadDown)))
                            {
                                PlaySound((int)SfxName.NoItem, .25f);
                            }
                        }
                        else if (gamePad.IsButtonDown(Buttons.DPadLeft))
                        {
                            // D-pad left uses a drill. On success it also cuts ropes overlapping
                            // the miner, as the Y-button drill does.
                            if (player.EquipmentCounts[(int)Miner.ItemName.Drill] != 0 && previousPad.IsButtonUp(Buttons.DPadLeft) && player.UseItem(gameLogic.AddBody, (int)Miner.ItemName.Drill))
                            {
                                gameLogic.CutRopes(player.BoundingBox);
                            }
                            else if (!previousPad.IsButtonDown(Buttons.DPadLeft))
                            {
                                // The failure sound plays only on the first frame of the press.
                                PlaySound((int)SfxName.NoItem, .25f);
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #endregion

        #region Draw
        /// <summary>
        /// Draws the current screen. Menus draw full-screen through defaultViewport, while the
        /// loadout and play states draw each player's viewport in turn with its own SpriteBatch
        /// pass.
        /// </summary>
        protected override void Draw(GameTime gameTime)
        {
            // Buy screen: one full-screen image, either the offer or the failure notice depending
            // on BuyFail.
            if (gameState == GameState.BuyScreen)
            {
                // First player split screen
                GraphicsDevice.Viewport = defaultViewport;
                GraphicsDevice.Clear(Color.DarkKhaki);
                spriteBatch.Begin(SpriteSortMode.FrontToBack, BlendState.AlphaBlend);

                if (!BuyFail)
                    spriteBatch.Draw(LoadedSprites[(int)SpriteNames.BuyScreen], Vector2.Zero, Color.White);
                else
                    spriteBatch.Draw(LoadedSprites[(int)SpriteNames.BuyFail], Vector2.Zero, Color.White);

                spriteBatch.End();
            }
            else if (gameState == GameState.TitleScreen)
            {
                // First player split screen
                GraphicsDevice.Viewport = defaultViewport;
                GraphicsDevice.Clear(Color.DarkKhaki);
                spriteBatch.Begin(SpriteSortMode.FrontToBack, BlendState.AlphaBlend);


                // For the first 60 title draws the splash screen is drawn darker each time, with
                // brightness titleSeconds / 60: 60 gives full white, 30 gives half. At 0 the title
                // screen and menus take over.
                if (titleSeconds > 0)
                {
                    spriteBatch.Draw(LoadedSprites[(int)SpriteNames.SplashScreen], Vector2.Zero, new Color(titleSeconds / 60f, titleSeconds / 60f, titleSeconds / 60f));
                    titleSeconds--;
                }
                else
                {
                    spriteBatch.Draw(LoadedSprites[(int)SpriteNames.TitleScreen], Vector2.Zero, Color.White);
                    #region Player Names
                    // Each corner shows either the joined player's team and the X hint, or a join
                    // prompt. Unjoined prompts on the right side sit at x = 1000 instead of 800.
                    if (gameOptions.Players[0])//Top Left
                    {
                        string teamColor = Miner.GetPlayerColorString(gameOptions.Teams[0]);
                        UiPainter.DrawBorderedText(spriteBatch, font, teamColor + " Team. Press X to switch teams", new Vector2(128, 72), .6f);
                    }
                    else
                    {
                        UiPainter.DrawBorderedText(spriteBatch, font, "Press A to Play", new Vector2(128, 72), .6f);
                    }
                    if (gameOptions.Players[1])//Top Right
                    {
                        string teamColor = Miner.GetPlayerColorString(gameOptions.Teams[1]);
                        UiPainter.DrawBorderedText(spriteBatch, font, teamColor + " Team. Press X to switch teams", new Vector2(800, 72), .6f);
                    }
                    else
                    {
                        UiPainter.DrawBorderedText(spriteBatch, font, "Press A to Play", new Vector2(1000, 72), .6f);
                    }
                    if (gameOptions.Players[2])//Bottom Left
                    {
                        string teamColor = Miner.GetPlayerColorString(gameOptions.Teams[2]);
                        UiPainter.DrawBorderedText(spriteBatch, font, teamColor + " Team. Press X to switch teams", new Vector2(128, 620), .6f);
                    }
                    else
                    {
                        UiPainter.DrawBorderedText(spriteBatch, font, "Press A to Play", new Vector2(128, 620), .6f);
                    }
                    if (gameOptions.Players[3])//Bottom Right
                    {
                        string teamColor = Miner.GetPlayerColorString(gameOptions.Teams[3]);
                        UiPainter.DrawBorderedText(spriteBatch, font, teamColor + " Team. Press X to switch teams", new Vector2(800, 620), .6f);
                    }
                    else
                    {
                        UiPainter.DrawBorderedText(spriteBatch, font, "Press A to Play", new Vector2(1000, 620), .6f);
                    }
                    #endregion

                    #region Title Menu
                    if (CurrentMenu == MenuState.Credits)
                    {
                        // The array has one entry, so the credits image is drawn once at layer
                        // depth 0.94. With FrontToBack sorting it lands above the title
                        // background.
                        for (int i = 0; i < CreditsOptionStrings.Length; i++)
                        {
                            spriteBatch.Draw(LoadedSprites[(int)SpriteNames.Credits], new Vector2(0, 0),
                                null, Color.White, 0, Vector2.Zero, 1f, SpriteEffects.None, 0.94f);
                        }
                    }
                    else if (CurrentMenu == MenuState.Controls)
                    {
                        // Help3 is the controls page shown for the Controls menu.
                        Texture2D help = LoadedSprites[(int)SpriteNames.Help3];
                        spriteBatch.Draw(help, Vector2.Zero,
                            null, Color.White, 0, Vector2.Zero, 1f, SpriteEffects.None, 0.98f);
                    }
                    else if (CurrentMenu == MenuState.NewGame)
                    {
                        Vector2 offsetWord = Vector2.Zero;
                        string optionText = "";
                        // Rows are 50 pixels apart starting at y = 250. Each is centred on x = 750
                        // by using half its measured size as the origin. The selected row is gold
                        // and drawn at 1.2 scale.
                        for (int i = 0; i < NewGameOptionStrings.Length; i++)
                        {
                            switch(i)
                            {
                                case 0:
                                    optionText = NewGameOptionStrings[i];
                                    break;
                                case 1:
                                    optionText = NewGameOptionStrings[i] + " " + GameModeStrings[(int)gameOptions.GameMode];
                                    break;
                                case 2:
                                    optionText = NewGameOptionStrings[i] + " " + GameModifierStrings[(int)gameOptions.GameModifier];
                                    break;
                                case 3:
                                    optionText = NewGameOptionStrings[i] + " " + GameSizeStrings[(int)gameOptions.GameSize];
                                    break;
                                case 4:
                                    optionText = NewGameOptionStrings[i];
                                    break;
                            }
                            // Half the measured text size is both the centring origin and the
                            // distance used below to place the arrows beside the text.
                            offsetWord = font.MeasureString(optionText) / 2;

                            spriteBatch.DrawString(font, optionText, new Vector2(750, 250 + 50 * i), i == (int)NewGameSelection ? Color.Gold : Color.Black,
                                0, offsetWord, i == (int)NewGameSelection ? 1.2f : 1f, SpriteEffects.None, 0.9f);
                            // The three value rows get arrows on both sides. The gap is 50 pixels
                            // on the selected row and 10 on others, and the left arrow is shifted
                            // a further 30 pixels and drawn flipped.
                            if (i == (int)NewGameOptions.GameMode || i == (int)NewGameOptions.GameModifier || i == (int)NewGameOptions.GameSize)
                            {
                                //points to possible choices
                                int offset = i == (int)NewGameSelection ? 50 : 10;
                                spriteBatch.Draw(LoadedSprites[(int)SpriteNames.TitleArrow], new Vector2(750 + (float)Math.Round(offsetWord.X) + offset, 229 + 50 * i), null, i == (int)NewGameSelection ? Color.Gray : Color.White,
                                    0, Vector2.Zero, 1, SpriteEffects.None, 0.91f);//Right Arrow
                                spriteBatch.Draw(LoadedSprites[(int)SpriteNames.TitleArrow], new Vector2(750 - (float)Math.Round(offsetWord.X) - offset - 30, 229 + 50 * i), null, i == (int)NewGameSelection ? Color.Gray : Color.White,
                                    0, Vector2.Zero, 1, SpriteEffects.FlipHorizontally, 0.91f);//Left Arrow
                            }
                        }
                        // Under the menu, the help text for the highlighted mode or modifier is
                        // centred on (725, 530).
                        if (NewGameSelection == NewGameOptions.GameMode)
                        {
                            offsetWord = font.MeasureString(GameModesHelp[(int)gameOptions.GameMode]) / 2;
                            spriteBatch.DrawString(font, GameModesHelp[(int)gameOptions.GameMode], new Vector2(725, 530), Color.Black, 0, offsetWord, 1f, SpriteEffects.None, 0.9f);
                            // In trial mode any mode other than Treasure is marked as locked. The
                            // StartGame branch in UpdateTitle refuses to start unless IsTrialReady
                            // agrees.
                            if (Guide.IsTrialMode && gameOptions.GameMode != GameOptions.GameModes.Treasure)
                            {
                                spriteBatch.DrawString(font, "Purchase full version to unlock.", new Vector2(465, 570), Color.Black, 0, Vector2.Zero, 1f, SpriteEffects.None, 0.9f);

                            }
                        }
                        if (NewGameSelection == NewGameOptions.GameModifier)
                        {
                            offsetWord = font.MeasureString(GameModifiersHelp[(int)gameOptions.GameModifier]) / 2;
                            spriteBatch.DrawString(font, GameModifiersHelp[(int)gameOptions.GameModifier], new Vector2(725, 530), Color.Black, 0, offsetWord, 1f, SpriteEffects.None, 0.9f);
                            if (Guide.IsTrialMode && gameOptions.GameModifier != GameOptions.GameModifiers.None)
                            {
                                spriteBatch.DrawString(font, "Purchase full version to unlock.", new Vector2(465, 570), Color.Black, 0, Vector2.Zero, 1f, SpriteEffects.None, 0.9f);
                            }
                        }
                    }
                    else if (CurrentMenu == MenuState.Tutorial)
                    {
                        for (int i = 0; i < TutorialOptionStrings.Length; i++)
                        {
                            Vector2 offsetWord = font.MeasureString(TutorialOptionStrings[i]) / 2;

                            spriteBatch.DrawString(font, TutorialOptionStrings[i], new Vector2(750, 250 + 50 * i), i == (int)TutorialSelection ? Color.Gold : Color.Black,
                                0, offsetWord, i == (int)TutorialSelection ? 1.2f : 1f, SpriteEffects.None, 0.9f);
                        }
                    }
                    else if (CurrentMenu == MenuState.Audio)
                    {
                        for (int i = 0; i < MenuAudioStrings.Length; i++)
                        {
                            Vector2 offsetWord = font.MeasureString(MenuAudioStrings[i]) / 2;
                            string volumeText;
                            // Music and Sound rows show their 0–10 step, and Back shows none. The
                            // centring offset is measured without that suffix.
                            switch (i)
                            {
                                case 0:
                                    volumeText = ": " + MusicAdjustment;
                                    break;
                                case 1:
                                    volumeText = ": " + SoundAdjustment;
                                    break;
                                default:
                                    volumeText = "";
                                    break;
                            }
                            spriteBatch.DrawString(font, MenuAudioStrings[i] + volumeText, new Vector2(750, 250 + 50 * i), i == (int)MenuAudioSelection ? Color.Gold : Color.Black,
                                0, offsetWord, i == (int)MenuAudioSelection ? 1.2f : 1f, SpriteEffects.None, 0.9f);
                        }
                    }
                    else if (CurrentMenu == MenuState.MainMenu)
                    {
                        for (int i = 0; i < TitleOptionStrings.Length; i++)
                        {
                            Vector2 offsetWord = font.MeasureString(TitleOptionStrings[i]) / 2;

                            // Outside trial mode Buy Game (index 5) is skipped and Exit (index 6)
                            // is drawn one row up. In the full version Exit appears at y = 250 +
                            // 50 * 5 = 500.
                            int showIndex = i;
                            if (!Guide.IsTrialMode && i == TitleOptionStrings.Length - 1)
                            {
                                showIndex--;
                            }
                            if (Guide.IsTrialMode || i != 5)
                                spriteBatch.DrawString(font, TitleOptionStrings[i], new Vector2(750, 250 + 50 * showIndex), i == (int)TitleSelection ? Color.Gold : Color.Black,
                                0, offsetWord, i == (int)TitleSelection ? 1.2f : 1f, SpriteEffects.None, 0.9f);
                        }
                    }
                    #endregion
                }

                spriteBatch.End();
            }
            else if (gameState == GameState.LoadoutScreen)
            {
                // Every viewport is cleared black before any is drawn, so the later per-player
                // passes draw over cleared panels.
                foreach (Viewport player in playerViewports)
                {
                    GraphicsDevice.Viewport = player;
                    GraphicsDevice.Clear(Color.Black);
                }
                int iteration = 0;
                // Players and viewports are paired by position through iteration. Unassigned
                // players see the power menu, and players who have chosen see a black panel until
                // everyone is ready.
                foreach (Miner player in gameLogic.Players)
                {
                    spriteBatch.Begin(SpriteSortMode.FrontToBack, BlendState.AlphaBlend);

                    // First player split screen
                    GraphicsDevice.Viewport = playerViewports[iteration];

                    #region Powerup
                    if (player.Power == Miner.PowerUp.Unassigned)
                        UiPainter.DrawPowerupMenu(spriteBatch, LoadedSprites, font, iteration, playerViewports.Count, Guide.IsTrialMode);
                    #endregion

                    spriteBatch.End();
                    iteration++;
                }
            }
            else
            {
                // Play screen, also used for both tutorials: clear every viewport, then draw each
                // miner's own view.
                foreach (Viewport player in playerViewports)
                {
                    GraphicsDevice.Viewport = player;
                    GraphicsDevice.Clear(Color.Black);
                }

                int iteration = 0;
                foreach (Miner player in gameLogic.Players)
                {
                    spriteBatch.Begin(SpriteSortMode.FrontToBack, BlendState.AlphaBlend);

                    // First player split screen
                    GraphicsDevice.Viewport = playerViewports[iteration];

                    // Tutorials draw in a reduced view. HUD elements are laid out as if there were
                    // one viewport, even though a second panel exists for sign text.
                    bool smallView = gameLogic.gameOptions.GameMode == GameOptions.GameModes.TutorialBasic || gameLogic.gameOptions.GameMode == GameOptions.GameModes.TutorialAdvanced;

                    int numViewports = smallView ? 1 : playerViewports.Count;

                    #region AllPainters
                    // All painters draw into one FrontToBack batch, so what ends up on top depends
                    // on the layer depths the painters pass, not on the order of these calls.
                    MinerPainter.Draw(spriteBatch, LoadedSprites, gameLogic.Players, player, playerViewports[iteration], iteration, smallView, GraphicsDevice, gameLogic.gameOptions);

                    DirtPainter.Draw(spriteBatch, SoilSprites, gameLogic.Terrain, player, playerViewports[iteration], gameLogic.Traps, iteration, gameState, gameLogic.gameOptions);

                    BackgroundPainter.DrawSky(spriteBatch, LoadedSprites, player, playerViewports[iteration], iteration, smallView, gameLogic.gameOptions);

                    if (gameLogic.BaseCamp != null)
                        ObjectPainter.DrawObject(spriteBatch, LoadedSprites, gameLogic.BaseCamp, player, playerViewports[iteration], iteration, smallView, gameLogic.gameOptions);

                    foreach (Treasure gem in gameLogic.Treasures)
                        ObjectPainter.DrawTreasure(spriteBatch, LoadedSprites, gem, player, playerViewports[iteration], iteration, smallView, gameLogic.gameOptions);

                    foreach (Monster mon in gameLogic.Monsters)
                        MonsterPainter.Draw(spriteBatch, LoadedSprites, mon, player, playerViewports[iteration], iteration, smallView, gameTicks, gameLogic.gameOptions);

                    //SetupItemSprites
                    foreach (Crate item in gameLogic.FreeItems)
                        ObjectPainter.DrawObject(spriteBatch, LoadedSprites, item, player, playerViewports[iteration], iteration, smallView, gameLogic.gameOptions);

                    foreach (Item item in gameLogic.UsedItems)
                    {
                        if (item is Drill)
                        {
                            // The cast applies before %, so Ticks is cut down to an int that may
                            // be negative, and % 180 then gives -179 to 179. Adding 180 to
                            // negative results keeps the drill's animation frame in 0–179.
                            int timer = (int)gameTime.TotalGameTime.Ticks % 180;
                            if (timer < 0)
                            {
                                timer += 180;
                            }
                            ObjectPainter.DrawObject(spriteBatch, LoadedSprites, item, player, playerViewports[iteration], iteration, smallView, false, false, 1f, timer, gameLogic.gameOptions);
                        }
                        else
                        {
                            ObjectPainter.DrawObject(spriteBatch, LoadedSprites, item, player, playerViewports[iteration], iteration, smallView, gameLogic.gameOptions);
                        }
                    }

                    foreach (RopeLadder ladder in gameLogic.RopeLadders)
                    {
                        foreach (Rectangle tile in ladder.RopeTiles)
                        {
                            // The first tile of each rope ladder is drawn as the rope top and the
                            // rest as rope segments.
                            if (tile == ladder.RopeTiles[0])
                            {
                                ObjectPainter.DrawRope(spriteBatch, LoadedSprites, tile, true, player, playerViewports[iteration], iteration, smallView, gameLogic.gameOptions);
                            }
                            else
                            {
                                ObjectPainter.DrawRope(spriteBatch, LoadedSprites, tile, false, player, playerViewports[iteration], iteration, smallView, gameLogic.gameOptions);
                            }
                        }
                    }

                    if (gameLogic.Idol != null)
                    {
                        ObjectPainter.DrawObject(spriteBatch, LoadedSprites, gameLogic.Idol, player, playerViewports[iteration], iteration, smallView, gameLogic.gameOptions);
                        // An arrow toward the idol is shown for carry states up to one past
                        // PlayerFour.
                        if ((int)gameLogic.Idol.CarryState <= (int)GoldenIdol.CarryStates.PlayerFour + 1)
                        {
                            MinerPainter.DrawRadar(spriteBatch, LoadedSprites, gameLogic.Players, player, playerViewports[iteration], gameLogic.Idol.Position, Color.White, iteration, smallView, gameLogic.gameOptions);
                        }
                    }

                    // In Arena and Coliseum, miners outside the arena get an arrow pointing to
                    // ArenaVector.
                    if ((gameLogic.gameOptions.GameMode == GameOptions.GameModes.Arena || gameLogic.gameOptions.GameMode == GameOptions.GameModes.Coliseum) && !gameLogic.InArena(player))
                    {
                        MinerPainter.DrawRadar(spriteBatch, LoadedSprites, gameLogic.Players, player, playerViewports[iteration], gameLogic.ArenaVector, Color.White, iteration, smallView, gameLogic.gameOptions);
                    }

                    foreach (FloatingGoldText gold in gameLogic.Texts)
                    {
                        if (gold.Displayed)
                        {
                            ObjectPainter.DrawFloatingText(spriteBatch, font, gold, player, playerViewports[iteration], iteration, smallView, gameLogic.gameOptions);
                        }
                    }

                    foreach (TempBody temp in gameLogic.TempBodies)
                    {
                        if (temp is DirtClod)
                        {
                            ObjectPainter.DrawDirtDebris(spriteBatch, LoadedSprites, temp as DirtClod, player, playerViewports[iteration], temp.Scale, iteration, smallView, gameLogic.gameOptions);
                        }
                        else
                            ObjectPainter.DrawObject(spriteBatch, LoadedSprites, temp, player, playerViewports[iteration], iteration, smallView, false, temp is Arrow && (temp as Arrow).FacingLeft, 1f, gameLogic.gameOptions);
                    }

                    // Signs are drawn from Players[0]'s view with the small view forced on. When
                    // player 0's box touches a sign, that sign's text becomes the tutorial panel
                    // text.
                    foreach (Sign sign in gameLogic.Signs)
                    {
                        ObjectPainter.DrawObject(spriteBatch, LoadedSprites, sign, gameLogic.Players[0], playerViewports[iteration], iteration, true, gameLogic.gameOptions);
                        if (gameLogic.Players[0].BoundingBox.Intersects(sign.BoundingBox))
                        {
                            // Touching the sign at index 6 rewrites signs 5 and 4 with the
                            // cheat-code lists. Those signs show the new text from then on.
                            if (gameLogic.Signs.IndexOf(sign) == 6)
                            {
                                gameLogic.Signs[5].Text = "Cheat codes can be activated at the class selection screen by\n" +
                                    "holding the left and right triggers while putting in the code.\n" +
                                    "God Mode: Up, Down, Up, Up, Down.";
                                gameLogic.Signs[4].Text = "Rock Breaker: Right, Down, Left, Up, Down\nFlight: Down, Left, Up, Up, Up\n" +
                                    "Crab King (class): Left, Left, Left, Left, Right\nRaised by Wolves (class): Up, Right, Left, Right, Left";
                            }
                            gameLogic.TutorialText = sign.Text;

                        }
                    }
                    #endregion

                    #region Stone Priest Ability
                    // While a StonePriest holds the ability, every other living miner gets a radar
                    // marker in its colour.
                    if (player.Power == Miner.PowerUp.StonePriest && player.AbilityActive)
                    {
                        foreach (Miner miner in gameLogic.Players)
                        {
                            if (miner != player && miner.Alive)
                            {
                                MinerPainter.DrawRadar(spriteBatch, LoadedSprites, gameLogic.Players, player, playerViewports[iteration], miner.Position, miner.ObjColor, iteration, smallView, gameLogic.gameOptions);
                            }
                        }
                    }
                    #endregion

                    #region Pause Screen
                    if (PauseState != PauseStates.Unpaused)
                    {
                        // The pause menu is drawn in every viewport. The ninth argument tells each
                        // viewport whether its miner's pad owns the pause.
                        UiPainter.DrawPauseMenu(spriteBatch, font, PauseSelectionIndex, iteration, numViewports, Disconnected,
                            PausedPlayerIndex, PauseState, PausedPlayerIndex == player.GamePadIndex, PauseAudioSelectionIndex, PausedQuitSelectionIndex);
                    }
                    #endregion

                    #region EquipmentPrintAndRemove
                    UiPainter.DrawHealth(spriteBatch, LoadedSprites, player, iteration, numViewports);

                    // Gold totals are shown in Treasure, Sandbox and the basic tutorial. Kill
                    // counts are shown in Arena and Coliseum below.
                    if (gameLogic.gameOptions.GameMode == GameOptions.GameModes.Treasure || gameLogic.gameOptions.GameMode == GameOptions.GameModes.TutorialBasic || gameLogic.gameOptions.GameMode == GameOptions.GameModes.Sandbox)
                    {
                        UiPainter.DrawGold(spriteBatch, gameLogic.BaseCamp, player, font, iteration, numViewports);
                    }

                    if (gameLogic.gameOptions.GameMode == GameOptions.GameModes.Arena || gameLogic.gameOptions.GameMode == GameOptions.GameModes.Coliseum)
                    {
                        UiPainter.DrawKills(spriteBatch, gameLogic.BaseCamp, player, font, iteration, numViewports);
                    }

                    if (gameLogic.gameOptions.GameMode == GameOptions.GameModes.Treasure || gameLogic.gameOptions.GameMode == GameOptions.GameModes.Arena || gameLogic.gameOptions.GameMode == GameOptions.GameModes.Coliseum)
                    {
                        // Time left is 300 - gameTicks / 60 seconds. At 7260 ticks that is 179
                        // seconds, drawn as "2:59". After 18000 ticks the negative remainders are
                        // held at 0, so it shows "0:00".
                        int seconds = Math.Max(0, (300 - gameTicks / 60) % 60);
                        string timeLeft = Math.Max(0, (300 - gameTicks / 60) / 60).ToString() + ":";
                        // Single-digit seconds get a leading zero, so 125 seconds shows as "2:05".
                        if (seconds < 10)
                        {
                            timeLeft += "0" + seconds;
                        }
                        else
                        {
                            timeLeft += seconds;
                        }
                        UiPainter.DrawTimer(spriteBatch, timeLeft, font, iteration, numViewports);
                    }

                    UiPainter.DrawItemSelection(spriteBatch, LoadedSprites, player, font, iteration, numViewports);

                    UiPainter.DrawViewportBorders(spriteBatch, LoadedSprites, playerViewports[iteration], iteration, numViewports);
                    #endregion

                    #region VictoryText
                    if (GameOver)
                    {
                        // Every viewport gets the same victory text once the match is over.
                        UiPainter.DrawVictoryText(spriteBatch, font, victoryText, iteration, player, numViewports, gameLogic.gameOptions.Players);
                    }
                    #endregion

                    // Counted before End so that after the loop iteration equals the number of
                    // miners drawn.
                    iteration++;

                    spriteBatch.End();
                }
                // In a tutorial there is one miner, so iteration is 1 here, the index of the
                // sign-text panel. That panel gets its own batch showing the text of the last
                // touched sign.
                if (gameLogic.gameOptions.GameMode == GameOptions.GameModes.TutorialBasic || gameLogic.gameOptions.GameMode == GameOptions.GameModes.TutorialAdvanced)
                {
                    if (iteration == 1)
                    {
                        spriteBatch.Begin(SpriteSortMode.FrontToBack, BlendState.AlphaBlend);
                        GraphicsDevice.Viewport = playerViewports[iteration];
                        if (gameLogic.TutorialText != null)
                            UiPainter.DrawSignText(spriteBatch, font, gameLogic.TutorialText);
                        spriteBatch.End();
                    }
                }
            }

            base.Draw(gameTime);
        }
        #endregion

        #region Gamepad Buttons
        /// <summary>
        /// Plays sound effect soundToPlay at volume * (SoundAdjustment / 10) * GameSoundFloat, with
        /// pitch and pan 0. A 0.3 sound at setting 10 plays at 0.12, and setting 0 silences every
        /// effect.
        /// </summary>
        public static void PlaySound(int soundToPlay, float volume)
        {
            LoadedSfx[soundToPlay].Play(volume * (SoundAdjustment / 10f) * GameSoundFloat, 0, 0);
        }
        #endregion

        #region KeyboardInput
        /// <summary>
        /// Keyboard version of the pause menu. W and S cycle through Resume, MainMenu and Exit
        /// every 30 held frames, and J confirms.
        /// </summary>
        private void UpdatePauseMenu(KeyboardState boardState)//3 is bottom
        {
            if (boardState.IsKeyDown(Keys.W))
            {
                if (TitleSelectHold[PausedPlayerIndex] % 30 == 0)
                {
                    // W moves up the three-item ring: Resume to Exit, MainMenu to Resume, anything
                    // else to MainMenu. The Audio option is never selected from the keyboard.
                    PauseSelectionIndex = PauseSelectionIndex == PauseOptions.Resume ? PauseOptions.Exit : PauseSelectionIndex == PauseOptions.MainMenu ? PauseOptions.Resume : PauseOptions.MainMenu;
                    PlaySound((int)SfxName.MenuCycle, .3f);
                }
                TitleSelectHold[PausedPlayerIndex] += 1;
            }
            else if (boardState.IsKeyDown(Keys.S))
            {
                if (TitleSelectHold[PausedPlayerIndex] % 30 == 0)
                {
                    // S moves the other way: Resume to MainMenu, MainMenu to Exit, anything else
                    // to Resume.
                    PauseSelectionIndex = PauseSelectionIndex == PauseOptions.Resume ? PauseOptions.MainMenu : PauseSelectionIndex == PauseOptions.MainMenu ? PauseOptions.Exit : PauseOptions.Resume;
                    PlaySound((int)SfxName.MenuCycle, .3f);
                }
                TitleSelectHold[PausedPlayerIndex] += 1;
            }
            else
            {
                TitleSelectHold[PausedPlayerIndex] = 0;
            }

            // J acts on every frame it is down, not just on a new press.
            if (boardState.IsKeyDown(Keys.J))
            {
                PlaySound((int)SfxName.MenuConfirm, .3f);
                if (PauseSelectionIndex == PauseOptions.Resume)
                {
                    PauseState = PauseStates.Unpaused;
                }
                else if (PauseSelectionIndex == PauseOptions.MainMenu)
                {
                    // Unpauses before Reset, so the menus are not treated as paused.
                    PauseState = PauseStates.Unpaused;
                    Reset();
                }
                else
                {
                    Exit();
                }
            }
        }
        #endregion

        #region Pause Menu
        /// <summary>
        /// Gamepad pause menu, read only from the pad in PausedPlayerIndex. Up and down move within
        /// the current pause screen every 30 held frames. Sideways changes volume on the Audio
        /// screen, A or Start confirms, and Back goes back.
        /// </summary>
        private void UpdatePauseMenu(List<GamePadState> padStates, List<GamePadState> previousPads)
        {
            // Same stick rule as the title menu: the right stick is used only when the left is
            // inside the 0.1 dead zone and the right is outside it.
            Vector2 menuMove = Math.Abs(padStates[PausedPlayerIndex].ThumbSticks.Left.X) < .1 && Math.Abs(padStates[PausedPlayerIndex].ThumbSticks.Left.Y) < .1 && (Math.Abs(padStates[PausedPlayerIndex].ThumbSticks.Right.X) > .1 || Math.Abs(padStates[PausedPlayerIndex].ThumbSticks.Right.Y) > .1) ? padStates[PausedPlayerIndex].ThumbSticks.Right : padStates[PausedPlayerIndex].ThumbSticks.Left;
            //Up
            if (menuMove.Y > 0 || padStates[PausedPlayerIndex].DPad.Up.Equals(ButtonState.Pressed))
            {
                // The 30-frame repeat applies to the main list, the audio list and the two-option
                // quit confirmations alike.
                if (TitleSelectHold[PausedPlayerIndex] % 30 == 0)
                {
                    switch (PauseState)
                    {
                        case PauseStates.MainPause:
                            switch (PauseSelectionIndex)
                            {
                                case PauseOptions.Resume:
                                    PauseSelectionIndex = PauseOptions.Exit;
                                    break;
                                case PauseOptions.Audio:
                                    PauseSelectionIndex = PauseOptions.Resume;
                                    break;
                                case PauseOptions.MainMenu:
                                    PauseSelectionIndex = PauseOptions.Audio;
                                    break;
                                case PauseOptions.Exit:
                                    PauseSelectionIndex = PauseOptions.MainMenu;
                                    break;
                            }
                            break;
                        case PauseStates.Audio:
                            switch (PauseAudioSelectionIndex)
                            {
                                case PausedAudioOptions.Music:
                                    PauseAudioSelectionIndex = PausedAudioOptions.Back;
                                    break;
                                case PausedAudioOptions.Sound:
                                    PauseAudioSelectionIndex = PausedAudioOptions.Music;
                                    break;
                                case PausedAudioOptions.Back:
                                    PauseAudioSelectionIndex = PausedAudioOptions.Sound;
                                    break;
                            }
                            break;
                        // Both quit confirmations have only Quit and Cancel, so up or down just
                        // swaps between them.
                        case PauseStates.ExitToMenu:
                            switch (PausedQuitSelectionIndex)
                            {
                                case PausedQuitOptions.Quit:
                                    PausedQuitSelectionIndex = PausedQuitOptions.Cancel;
                                    break;
                                case PausedQuitOptions.Cancel:
                                    PausedQuitSelectionIndex = PausedQuitOptions.Quit;
                                    break;
                            }
                            break;
                        case PauseStates.ExitToDashboard:
                            switch (PausedQuitSelectionIndex)
                            {
                                case PausedQuitOptions.Quit:
                                    PausedQuitSelectionIndex = PausedQuitOptions.Cancel;
                                    break;
                                case PausedQuitOptions.Cancel:
                                    PausedQuitSelectionIndex = PausedQuitOptions.Quit;
                                    break;
                            }
                            break;
                    }
                    PlaySound((int)SfxName.MenuCycle, .3f);
                }
                TitleSelectHold[PausedPlayerIndex]++;
            }
            //Down
            else if (menuMove.Y < 0 || padStates[PausedPlayerIndex].DPad.Down.Equals(ButtonState.Pressed))
            {
                if (TitleSelectHold[PausedPlayerIndex] % 30 == 0)
                {
                    switch (PauseState)
                    {
                        case PauseStates.MainPause:
                            switch (PauseSelectionIndex)
                            {
                                case PauseOptions.Resume:
                                    PauseSelectionIndex = PauseOptions.Audio;
                                    break;
                                case PauseOptions.Audio:
                                    PauseSelectionIndex = PauseOptions.MainMenu;
                                    break;
                                case PauseOptions.MainMenu:
                                    PauseSelectionIndex = PauseOptions.Exit;
                                    break;
                                case PauseOptions.Exit:
                                    PauseSelectionIndex = PauseOptions.Resume;
                                    break;
                            }
                            break;
                        case PauseStates.Audio:
                            switch (PauseAudioSelectionIndex)
                            {
                                case PausedAudioOptions.Music:
                                    PauseAudioSelectionIndex = PausedAudioOptions.Sound;
                                    break;
                                case PausedAudioOptions.Sound:
                                    PauseAudioSelectionIndex = PausedAudioOptions.Back;
                                    break;
                                case PausedAudioOptions.Back:
                                    PauseAudioSelectionIndex = PausedAudioOptions.Music;
                                    break;
                            }
                            break;
                        case PauseStates.ExitToMenu:
                            switch (PausedQuitSelectionIndex)
                            {
                                case PausedQuitOptions.Quit:
                                    PausedQuitSelectionIndex = PausedQuitOptions.Cancel;
                                    break;
                                case PausedQuitOptions.Cancel:
                                    PausedQuitSelectionIndex = PausedQuitOptions.Quit;
                                    break;
                            }
                            break;
                        case PauseStates.ExitToDashboard:
                            switch (PausedQuitSelectionIndex)
                            {
                                case PausedQuitOptions.Quit:
                                    PausedQuitSelectionIndex = PausedQuitOptions.Cancel;
                                    break;
                                case PausedQuitOptions.Cancel:
                                    PausedQuitSelectionIndex = PausedQuitOptions.Quit;
                                    break;
                            }
                            break;
                    }
                    PlaySound((int)SfxName.MenuCycle, .3f);
                }
                TitleSelectHold[PausedPlayerIndex]++;
            }
            //Change Values
            else if (PauseState == PauseStates.Audio && PauseAudioSelectionIndex != PausedAudioOptions.Back &&
                (menuMove.X < 0 || menuMove.X > 0 || padStates[PausedPlayerIndex].DPad.Right.Equals(ButtonState.Pressed) ||
                padStates[PausedPlayerIndex].DPad.Left.Equals(ButtonState.Pressed)))
            {
                // Volume changes every 10 held frames, and only on the Music or Sound row of the
                // Audio screen.
                if (TitleSelectHold[PausedPlayerIndex] % 10 == 0)
                {
                    // goRight is true for leftward input, and true selects the decrement, so left
                    // lowers the step and right raises it, both clamped to 0–10.
                    bool goRight = menuMove.X < 0 || padStates[PausedPlayerIndex].DPad.Left.Equals(ButtonState.Pressed);
                    switch (PauseAudioSelectionIndex)
                    {
                        case PausedAudioOptions.Music:
                            MusicAdjustment = goRight ? Math.Max(MusicAdjustment - 1, 0) : Math.Min(MusicAdjustment + 1, 10);
                            // In-game music leaves out TitleMusicFloat, so setting 10 gives 0.6.
                            MediaPlayer.Volume = (MusicAdjustment / 10f) * GameMusicFloat;
                            break;
                        case PausedAudioOptions.Sound:
                            SoundAdjustment = goRight ? Math.Max(SoundAdjustment - 1, 0) : Math.Min(SoundAdjustment + 1, 10);
                            break;
                    }
                }
                TitleSelectHold[PausedPlayerIndex]++;
            }
            //No Tweak
            else
            {
                // No direction held: the counter resets so the next push acts at once.
                TitleSelectHold[PausedPlayerIndex] = 0;
            }
            #region A Button
            // A or Start, newly pressed, confirms the highlighted option. The confirm sound plays
            // on every such press, even on Audio rows that do nothing.
            if (padStates[PausedPlayerIndex].IsButtonDown(Buttons.A) && previousPads[PausedPlayerIndex].IsButtonUp(Buttons.A)
                || padStates[PausedPlayerIndex].IsButtonDown(Buttons.Start) && previousPads[PausedPlayerIndex].IsButtonUp(Buttons.Start))
            {
                switch (PauseState)
                {
                    case PauseStates.MainPause:
                        switch (PauseSelectionIndex)
                        {
                            // Resume restarts the music paused when the menu opened and returns
                            // control to UpdateGamePadInput.
                            case PauseOptions.Resume:
                                MediaPlayer.Resume();
                                PauseState = PauseStates.Unpaused;
                                break;
                            case PauseOptions.Audio:
                                PauseState = PauseStates.Audio;
                                PauseAudioSelectionIndex = PausedAudioOptions.Music;
                                break;
                            case PauseOptions.MainMenu:
                                PauseState = PauseStates.ExitToMenu;
                                // Both quit confirmations open with Cancel highlighted, so one
                                // extra press does not quit.
                                PausedQuitSelectionIndex = PausedQuitOptions.Cancel;
                                break;
                            case PauseOptions.Exit:
                                PauseState = PauseStates.ExitToDashboard;
                                PausedQuitSelectionIndex = PausedQuitOptions.Cancel;
                                break;
                        }
                        break;
                    case PauseStates.Audio:
                        switch (PauseAudioSelectionIndex)
                        {
                            // On the Audio screen only Back responds to confirm. The other rows
                            // are changed with sideways input.
                            case PausedAudioOptions.Back:
                                PauseState = PauseStates.MainPause;
                                break;
                        }
                        break;
                    case PauseStates.ExitToMenu:
                        switch (PausedQuitSelectionIndex)
                        {
                            case PausedQuitOptions.Quit:
                                // Confirmed quit to menu: unpause first, then Reset back to the
                                // title or buy screen.
                                PauseState = PauseStates.Unpaused;
                                Reset();
                                break;
                            case PausedQuitOptions.Cancel:
                                PauseState = PauseStates.MainPause;
                                break;
                        }
                        break;
                    case PauseStates.ExitToDashboard:
                        switch (PausedQuitSelectionIndex)
                        {
                            case PausedQuitOptions.Quit:
                                // Confirmed quit to dashboard ends the game loop.
                                Exit();
                                break;
                            case PausedQuitOptions.Cancel:
                                PauseState = PauseStates.MainPause;
                                break;
                        }
                        break;
                }
                PlaySound((int)SfxName.MenuConfirm, .3f);
            }
            #endregion
            #region Back Button
            // A new Back press from a sub-screen returns to the main pause list and returns at
            // once.
            if (padStates[PausedPlayerIndex].IsButtonDown(Buttons.Back) && previousPads[PausedPlayerIndex].IsButtonUp(Buttons.Back))
            {
                if (PauseState != PauseStates.MainPause)
                {
                    PauseState = PauseStates.MainPause;
                    return;
                }
                // Back on the main pause list resumes play, the same as choosing Resume.
                if (PauseState != PauseStates.Unpaused)
                {
                    MediaPlayer.Resume();
                    PauseState = PauseStates.Unpaused;
                }
            }
            #endregion
        }
        #endregion

        #region Game Updates
        protected override void Update(GameTime gameTime)
        {
            // All four pads are read every frame whatever the state. The list becomes
            // PreviousGamePads at the end, even after an error.
            List<GamePadState> pads = new List<GamePadState>();
            pads.Add(GamePad.GetState(PlayerIndex.One));
            pads.Add(GamePad.GetState(PlayerIndex.Two));
            pads.Add(GamePad.GetState(PlayerIndex.Three));
            pads.Add(GamePad.GetState(PlayerIndex.Four));
            // Any exception inside the frame is caught by the outer handler and shown in a Guide
            // message box. The pad states are still stored and base.Update still runs.
            try
            {
            // While the Guide overlay is open, the game does not advance. The else branch at the
            // end only pauses the music.
            if (!Guide.IsVisible)
            {
                try
                {
                    // After the Guide closes, music resumes unless a tutorial is running or the
                    // pause menu is open. Before any game exists, gameLogic is null and the music
                    // always resumes.
                    if (MusicPausedForGuide)
                    {
                        if (gameLogic == null || (gameLogic.gameOptions.GameMode != GameOptions.GameModes.TutorialAdvanced
                            && gameLogic.gameOptions.GameMode != GameOptions.GameModes.TutorialBasic && PauseState == PauseStates.Unpaused))
                        {
                            MediaPlayer.Resume();
                            MusicPausedForGuide = false;
                        }
                    }
                }
                catch
                {
                    // Any failure here is turned into a plain exception. The outer handler catches
                    // it and shows its message.
                    throw new Exception("Problem with pausing music");
                }
                if (gameState == GameState.BuyScreen)
                {
                    // Title music starts once on entering the buy screen, stopping whatever was
                    // playing, and then repeats.
                    if (!songStarted)
                    {
                        MediaPlayer.Stop();
                        MediaPlayer.Play(titleMusic);
                        MediaPlayer.IsRepeating = true;
                        MediaPlayer.Volume = (MusicAdjustment / 10f) * GameMusicFloat * TitleMusicFloat;
                        songStarted = true;
                    }
                    // Every pad with a stored previous state is handled. This is none on the very
                    // first frame and all four afterwards.
                    for (int i = 0; i < PreviousGamePads.Count; i++)
                    {
                        UpdateBuyGamePad(pads[i], PreviousGamePads[i], i);
                    }
                    // Once the game is bought and trial mode ends, the buy screen gives way to the
                    // title.
                    if (!Guide.IsTrialMode)
                    {
                        gameState = GameState.TitleScreen;
                    }
                }

                else if (gameState == GameState.TitleScreen)
                {
                    if (!songStarted)
                    {
                        MediaPlayer.Stop();
                        MediaPlayer.Play(titleMusic);
                        MediaPlayer.IsRepeating = true;
                        MediaPlayer.Volume = (MusicAdjustment / 10f) * GameMusicFloat * TitleMusicFloat;
                        songStarted = true;
                    }
                    // Each pad goes through UpdateTitle in index order. Two pads changing the same
                    // menu in one frame apply their changes one after the other.
                    for (int i = 0; i < PreviousGamePads.Count; i++)
                    {
                        UpdateTitle(pads[i], PreviousGamePads[i], i);
                    }
                }
                else if (gameState == GameState.LoadoutScreen)
                {
                    // Music is stopped on every loadout frame. Clearing songStarted lets the play
                    // branch start the game music on its first frame.
                    MediaPlayer.Stop();
                    songStarted = false;
                    UpdateLoadoutGamePadInput(pads, PreviousGamePads);
                    // The match begins on the first frame that every miner has a class. Cheats or
                    // class picks after that frame are never read.
                    bool shouldStart = true;
                    foreach (Miner miner in gameLogic.Players)
                    {
                        if (miner.Power == Miner.PowerUp.Unassigned)
                        {
                            shouldStart = false;
                        }
                    }
                    if (shouldStart)
                    {
                        gameState = GameState.Game;
                    }
                }
                else if (PauseState != PauseStates.Unpaused)
                {
                    // While paused, only the pause menu is updated, so bodies, timers and
                    // gameTicks stand still.
                    UpdatePauseMenu(pads, PreviousGamePads);
                }
                else
                {
                    // Tutorials run without music and stop it on every frame.
                    if (gameState == GameState.TutorialAdvanced || gameState == GameState.TutorialBasic)
                    {
                        MediaPlayer.Stop();
                    }
                    // If a joined player's pad is disconnected, play pauses with that pad as
                    // owner. If several are disconnected in one frame, the last one checked owns
                    // the pause.
                    foreach (Miner player in gameLogic.Players)
                    {
                        if (gameLogic.gameOptions.Players[player.GamePadIndex])
                        {
                            if (!pads[player.GamePadIndex].IsConnected)
                            {
                                MediaPlayer.Pause();
                                PauseState = PauseStates.MainPause;
                                PausedPlayerIndex = player.GamePadIndex;
                                Disconnected = true;
                            }
                        }
                    }
                    // The flag clears as soon as the owning pad is back. The pause menu stays open
                    // until someone confirms Resume.
                    if (Disconnected)
                    {
                        if (pads[PausedPlayerIndex].IsConnected)
                            Disconnected = false;
                    }
                    // Outside tutorials the game music starts once. Timed modes (Treasure, Arena,
                    // Coliseum) play the normal track without repeating, and the other modes loop
                    // the repeating track.
                    if (!songStarted && gameOptions.GameMode != GameOptions.GameModes.TutorialBasic && gameOptions.GameMode != GameOptions.GameModes.TutorialAdvanced)
                    {
                        MediaPlayer.Volume = (MusicAdjustment / 10f) * GameMusicFloat;
                        MediaPlayer.Stop();
                        if (gameLogic.gameOptions.GameMode == GameOptions.GameModes.Treasure
                            || gameLogic.gameOptions.GameMode == GameOptions.GameModes.Arena
                            || gameLogic.gameOptions.GameMode == GameOptions.GameModes.Coliseum)
                        {
                            MediaPlayer.Play(normalBackgroundMusic);
                            MediaPlayer.IsRepeating = false;
                        }
                        else
                        {
                            MediaPlayer.Play(loopedBackgroundMusic);
                            MediaPlayer.IsRepeating = true;
                        }
                        songStarted = true;
                    }
                    else if (!songStarted)
                    {
                        // Tutorial case: music is stopped and songStarted is set so this branch
                        // does not run every frame.
                        MediaPlayer.Stop();
                        MediaPlayer.IsRepeating = false;
                        songStarted = true;
                    }
                    // Input is handled normally unless a tutorial has ended. Outside tutorials,
                    // after the match ends, UpdateGamePadInput still runs so Start can return to
                    // the menus.
                    if (!GameOver || (gameOptions.GameMode != GameOptions.GameModes.TutorialBasic && gameOptions.GameMode != GameOptions.GameModes.TutorialAdvanced))
                    {
                        UpdateGamePadInput(pads, PreviousGamePads);
                    }
                    else
                    {
                        foreach (GamePadState pad in pads)
                        {
                            // After a tutorial ends, holding Start on any pad returns to the
                            // menus. Every miner is frozen in place without gravity until then.
                            if (pad.IsButtonDown(Buttons.Start))
                            {
                                Reset();
                            }
                        }
                        foreach (Miner player in gameLogic.Players)
                        {
                            player.Velocity = Vector2.Zero;
                            player.GravityFree = true;
                        }
                    }

                    #region Game Variables (Miners, Tick)
                    // gameTicks keeps counting after GameOver too.
                    gameTicks++;
                    #endregion

                    // Base collisions are checked only while the match is live, so nothing more is
                    // deposited after it ends.
                    if (!GameOver && gameLogic.BaseCamp != null)
                    {
                        gameLogic.CheckBaseCollision();
                    }
                    foreach (Miner player in gameLogic.Players)
                    {
                        if (player.Alive)
                        {
                            gameLogic.UpdateMiner(gameLogic.Treasures, player, GameOver);
                            gameLogic.UpdateBody(player);
                            // Sword hits are checked while CooldownTimer is at least
                            // MiningCooldown - 20, covering 20 tick values of the timer after a
                            // swing starts.
                            if (player.SwingState == Miner.SwingStates.Sword && player.CooldownTimer >= Miner.MiningCooldown - 20)
                            {
                                gameLogic.CheckSwordCollisions(player);
                            }
                        }
                    }

                    #region Body Movement
                    // Removing while walking forward needs the i-- after each RemoveAt, so the
                    // element that slides into slot i is not skipped. Used traps are removed from
                    // AllBodies, UsedItems and Traps in turn.
                    for (int i = 0; i < gameLogic.AllBodies.Count; i++)
                    {
                        if (gameLogic.AllBodies[i] is Trap && (gameLogic.AllBodies[i] as Trap).Used)
                        {
                            gameLogic.AllBodies.RemoveAt(i);
                            i--;
                        }
                    }
                    for (int i = 0; i < gameLogic.UsedItems.Count; i++)
                    {
                        if (gameLogic.UsedItems[i] is Trap && (gameLogic.UsedItems[i] as Trap).Used)
                        {
                            gameLogic.UsedItems.RemoveAt(i);
                            i--;
                        }
                    }
                    for (int i = 0; i < gameLogic.Traps.Count; i++)
                    {
                        if (gameLogic.Traps[i].Used)
                        {
                            gameLogic.Traps.RemoveAt(i);
                            i--;
                        }
                    }
                    // Monsters are updated, moved and collision-checked. A monster that dies with
                    // gold to give leaves a treasure a quarter tile (8 pixels) above its position
                    // in Treasure, Sandbox and the tutorials.
                    foreach (Monster mon in gameLogic.Monsters)
                    {
                        gameLogic.UpdateMonster(mon);
                        gameLogic.UpdateBody(mon);
                        gameLogic.CheckMonsterCollisions(mon);
                        if (mon.Health <= 0 && mon.GoldValue > 0)
                        {
                            if (gameLogic.gameOptions.GameMode == GameOptions.GameModes.Treasure || gameOptions.GameMode == GameOptions.GameModes.TutorialBasic || gameOptions.GameMode == GameOptions.GameModes.TutorialAdvanced || gameLogic.gameOptions.GameMode == GameOptions.GameModes.Sandbox)
                            {
                                Treasure gem = new Treasure(mon.GoldValue, mon.Position);
                                gem.Position.Y -= TileSize / 4f;
                                gameLogic.Treasures.Add(gem);
                            }
                        }
                    }
                    // Dead monsters are removed here, after the foreach above, because changing a
                    // List during foreach throws. Removing them in the same frame they die means
                    // each drops its treasure once.
                    for (int i = 0; i < gameLogic.AllBodies.Count; i++)
                    {
                        if (gameLogic.AllBodies[i] is Monster && gameLogic.AllBodies[i].Health <= 0)
                        {
                            gameLogic.AllBodies.RemoveAt(i);
                            i--;
                        }
                    }
                    for (int i = 0; i < gameLogic.Monsters.Count; i++)
                    {
                        Monster mon = gameLogic.Monsters[i];
                        if (mon.Health <= 0)
                        {
                            gameLogic.Monsters.RemoveAt(i);
                            i--;
                        }
                    }
                    // Bodies that are neither monsters nor miners are moved here, since those two
                    // kinds were updated above.
                    foreach (Body body in gameLogic.AllBodies)
                    {
                        if (!(body is Monster || body is Miner))
                        {
                            gameLogic.UpdateBody(body);
                        }
                        if (body is Rope)
                        {
                            // A rope whose vertical speed has dropped below 0.15 counts as landed.
                            // It is marked used and a RopeLadder is built from its position over
                            // the terrain.
                            if (Math.Abs(body.Velocity.Y) < .15f)
                            {
                                (body as Rope).Used = true;
                                gameLogic.RopeLadders.Add(new RopeLadder(body.Position, gameLogic.Terrain));
                            }
                        }
                        if (body is Drill)
                        {
                            // A drill acts only when it has no vertical speed and the tile below
                            // it lies inside the terrain grid. Terrain is indexed [row][column].
                            if (body.Velocity.Y == 0 && body.GetYTile() + 1 >= 0 && body.GetYTile() + 1 < gameLogic.Terrain.Count
                                && body.GetXTile() >= 0 && body.GetXTile() < gameLogic.Terrain[0].Count)
                            {
                                // Dirt below the drill is broken and the cell set to Empty, so the
                                // drill falls into it on later frames.
                                if (gameLogic.Terrain[body.GetYTile() + 1][body.GetXTile()] == (int)SoilType.Dirt)//Break Dirt
                                {
                                    gameLogic.BreakDirt(body.GetXTile(), body.GetYTile() + 1, gameLogic.Terrain);
                                    // Any other non-empty tile, such as rock or an object, stops
                                    // the drill. It is marked used and the rock sound plays.
                                    gameLogic.Terrain[body.GetYTile() + 1][body.GetXTile()] = (int)SoilType.Empty;
                                }
                                else if (!gameLogic.TileIsEmpty(body.GetYTile() + 1, body.GetXTile()))//Stop on Objectts/Trap
                                {
                                    (body as Drill).Used = true;
                                    PlaySound((int)SfxName.DigRock, .3f);
                                }
                                // If the drill was moving up last frame, upward speed is restored
                                // but limited to 1. A last speed of -3 becomes -1, while -0.5
                                // stays -0.5.
                                if ((body as Drill).LastVelocity.Y < 0)
                                {
                                    body.Velocity.Y = Math.Max((body as Drill).LastVelocity.Y, -1);
                                }
                            }
                            (body as Drill).LastVelocity = body.Velocity;
                        }
                        if (body is Trap)
                        {
                            gameLogic.UpdateTrap(body as Trap);
                        }
                        // While the idol is carried it copies the carrier's position. The carry
                        // state, cast to int, is used as the index into gameLogic.Players.
                        if (body is GoldenIdol && (body as GoldenIdol).CarryState <= GoldenIdol.CarryStates.PlayerFour)
                        {
                            body.Position = gameLogic.Players[(int)(body as GoldenIdol).CarryState].Position;
                        }
                    }
                    // An ale trap asking for a reset is re-armed with a 300-tick countdown and
                    // marked not deployed.
                    for (int i = 0; i < gameLogic.Traps.Count; i++)
                    {
                        if (gameLogic.Traps[i] is AleTrap && (gameLogic.Traps[i] as AleTrap).ResetCountdown)
                        {
                            (gameLogic.Traps[i] as AleTrap).ResetCountdown = false;
                            (gameLogic.Traps[i] as AleTrap).DeploymentCountdown = 300;
                            (gameLogic.Traps[i] as AleTrap).Deployed = false;
                        }
                    }
                    #endregion

                    #region Item Destroy

                    //Items
                    for (int i = 0; i < gameLogic.AllBodies.Count; i++)
                    {
                        // Used items are cleared from AllBodies and UsedItems with the same
                        // remove-and-step-back walk.
                        if (gameLogic.AllBodies[i] is Item && (gameLogic.AllBodies[i] as Item).Used)
                        {
                            gameLogic.AllBodies.RemoveAt(i);
                            i--;
                        }
                    }

                    for (int i = 0; i < gameLogic.UsedItems.Count; i++)
                    {
                        if (gameLogic.UsedItems[i].Used)
                        {
                            gameLogic.UsedItems.RemoveAt(i);
                            i--;
                        }
                    }
                    #endregion

                    #region FloatingText
                    // Floating texts count up while shown and are hidden once CurrentTime passes
                    // MaxTime. Their slots stay in the list for reuse.
                    for (int i = 0; i < gameLogic.Texts.Count; i++)
                    {
                        if (gameLogic.Texts[i].Displayed)
                        {
                            gameLogic.Texts[i].CurrentTime++;
                            if (gameLogic.Texts[i].CurrentTime > TempBody.MaxTime)
                            {
                                gameLogic.Texts[i].Displayed = false;
                            }
                        }
                    }
                    #endregion

                    #region TempBodies (skid)
                    // Temporary bodies age one tick per frame. On the ground their horizontal
                    // speed is reduced by 2.8 each frame, and any speed within 2.8 of zero is set
                    // to zero. A speed of 5 becomes 2.2 and then 0.
                    foreach (TempBody temp in gameLogic.TempBodies)
                    {
                        temp.CurrentTime++;

                        if (temp.OnGround)
                        {
                            if (temp.Velocity.X > 2.8)
                            {
                                temp.Velocity.X -= 2.8f;
                            }
                            else if (temp.Velocity.X < -2.8)
                            {
                                temp.Velocity.X += 2.8f;
                            }
                            else
                            {
                                temp.Velocity.X = 0;
                            }
                        }

                        gameLogic.UpdateBody(temp);

                        // Only moving temporary bodies that can hurt miners are checked against
                        // miners.
                        if (temp.HurtsMiner && temp.Velocity != Vector2.Zero)
                        {
                            gameLogic.CheckTempBodyCollisions(temp);
                        }

                        // An arrow that has stopped sideways also stops falling and turns gravity
                        // off, so it stays where it hit.
                        if (temp is Arrow && temp.Velocity.X == 0 && !temp.GravityFree)
                        {
                            temp.Velocity.Y = 0;
                            temp.GravityFree = true;
                        }
                        // In the second half of its life a temporary body fades. progress runs
                        // from 1 at MaxTime / 2 to 0 at MaxTime, and at three quarters of MaxTime
                        // all colour channels are 0.5.
                        if (temp.CurrentTime > TempBody.MaxTime / 2)
                        {
                            float progress = (TempBody.MaxTime - temp.CurrentTime) * 1f / (TempBody.MaxTime / 2f);
                            temp.ObjColor = new Color(progress, progress, progress, progress);
                        }
                    }
                    // Expired temporary bodies are removed after the foreach, since the list
                    // cannot change while it is enumerated.
                    for (int i = 0; i < gameLogic.TempBodies.Count; i++)
                    {
                        if (gameLogic.TempBodies[i].CurrentTime > TempBody.MaxTime)
                        {
                            gameLogic.TempBodies.RemoveAt(i);
                            i--;
                        }
                    }
                    #endregion

                    #region Gold
                    // Treasures picked up this frame are removed from the list so they are neither
                    // drawn nor collected again.
                    for (int i = 0; i < gameLogic.Treasures.Count; i++)
                    {
                        if (gameLogic.Treasures[i].Grabbed)
                        {
                            gameLogic.Treasures.RemoveAt(i);
                            i--;
                        }
                    }
                    #endregion

                    #region Dig

                    // Digging is applied for all miners after movement and cleanup.
                    gameLogic.Dig(gameLogic.Players, gameLogic.Terrain);

                    #endregion

                    if (!GameOver)
                    {
                        // Coliseum sends bat waves every 1200 ticks. Each wave has gameTicks /
                        // 1200 + 2 bats, so 3 at tick 1200 and 4 at tick 2400, and stops adding
                        // once there are 200 monsters.
                        if (gameLogic.gameOptions.GameMode == GameOptions.GameModes.Coliseum && (gameTicks % 1200 == 0))
                        {
                            for (int i = 0; i < (gameTicks / 1200) + 2; i++)
                            {
                                if (gameLogic.Monsters.Count < 200)
                                {
                                    gameLogic.AddBody(new CaveBat(gameLogic.GetRandomArenaPosition(), -1, gameLogic.RandGen.Next(30)));
                                }
                            }
                            // Every 3600 ticks each miner inside the arena also brings one extra
                            // monster: a crab with chance 1 in 3, otherwise a spider.
                            if ((gameTicks % 3600 == 0))
                            {
                                foreach (Miner miner in gameLogic.Players)
                                {
                                    if (gameLogic.InArena(miner))
                                    {
                                        if (gameLogic.RandGen.Next(3) == 0)
                                            gameLogic.AddBody(new BadCrab(gameLogic.GetRandomArenaPosition(), gameLogic.RandGen.Next(30)));
                                        else
                                            gameLogic.AddBody(new BadSpider(gameLogic.GetRandomArenaPosition(), gameLogic.RandGen.Next(30)));
                                    }
                                }
                            }
                        }
                        // almostOneLife becomes true when a no-respawn match should end early
                        // because only one team is left alive.
                        bool almostOneLife = false;
                        if (gameLogic.gameOptions.GameMode <= GameOptions.GameModes.Treasure
                            || gameLogic.gameOptions.GameMode == GameOptions.GameModes.Coliseum)
                        {
                            if (gameLogic.gameOptions.GameModifier == GameOptions.GameModifiers.OneLife)
                            {
                                teamsLeft.Clear();
                                // winningTeam is overwritten for each living player, so its final
                                // value reflects the last living player checked. It is true when
                                // that player's team has more points than every other team index,
                                // including teams with no players.
                                bool winningTeam = false;
                                for (int i = 0; i < gameLogic.Players.Count; i++)
                                {
                                    if (gameLogic.Players[i].Alive)
                                    {
                                        if (!teamsLeft.Contains(gameLogic.Players[i].TeamId))
                                        {
                                            teamsLeft.Add(gameLogic.Players[i].TeamId);
                                        }
                                        winningTeam = true;
                                        for (int j = 0; j < gameLogic.BaseCamp.TeamPoints.Count; j++)
                                        {
                                            if (gameLogic.Players[i].TeamId != j && gameLogic.BaseCamp.TeamPoints[gameLogic.Players[i].TeamId] <=
                                                gameLogic.BaseCamp.TeamPoints[j])
                                            {
                                                winningTeam = false;
                                            }
                                        }
                                    }
                                }
                                // This ends early only if exactly one team is alive, it leads on
                                // points, and the players are not all on one team. If two living
                                // teams remain, the match continues.
                                almostOneLife = teamsLeft.Count == 1 && winningTeam != false && !gameLogic.gameOptions.SameTeam();
                            }
                        }
                        // Arena with OneLife needs only one surviving team, not a points lead.
                        if (gameLogic.gameOptions.GameMode == GameOptions.GameModes.Arena && gameLogic.gameOptions.GameModifier == GameOptions.GameModifiers.OneLife)
                        {
                            teamsLeft.Clear();
                            for (int i = 0; i < gameLogic.Players.Count; i++)
                            {
                                if (gameLogic.Players[i].Alive)
                                {
                                    if (!teamsLeft.Contains(gameLogic.Players[i].TeamId))
                                    {
                                        teamsLeft.Add(gameLogic.Players[i].TeamId);
                                    }
                                }
                            }
                            almostOneLife = teamsLeft.Count == 1 && !gameLogic.gameOptions.SameTeam();
                        }
                        // With OneLife, the match ends when nobody is left alive.
                        if (gameLogic.gameOptions.GameModifier == GameOptions.GameModifiers.OneLife)
                        {
                            teamsLeft.Clear();
                            for (int i = 0; i < gameLogic.Players.Count; i++)
                            {
                                if (gameLogic.Players[i].Alive)
                                {
                                    if (!teamsLeft.Contains(gameLogic.Players[i].TeamId))
                                    {
                                        teamsLeft.Add(gameLogic.Players[i].TeamId);
                                    }
                                }
                            }
                            GameOver = teamsLeft.Count == 0;
                        }
                        // Modes at or below Treasure end after 18000 ticks, 300 seconds at 60
                        // ticks per second, or when almostOneLife holds.
                        if (gameLogic.gameOptions.GameMode <= GameOptions.GameModes.Treasure)
                        {
                            if (gameTicks >= 18000 || almostOneLife)
                            {
                                GameOver = true;
                            }
                        }
                        else if (gameLogic.gameOptions.GameMode == GameOptions.GameModes.IdolRush
                            && gameLogic.Idol.CarryState != GoldenIdol.CarryStates.Dropped
                            && gameLogic.Idol.BoundingBox.Intersects(gameLogic.BaseCamp.BoundingBox))
                        {
                            // Idol Rush ends when the idol is held or delivered, that is not
                            // dropped, and overlaps the base camp.
                            GameOver = true;
                        }
                        else if (gameLogic.gameOptions.GameMode == GameOptions.GameModes.TutorialBasic && gameLogic.Players[0].Position.Y >= 17.95 * TileSize)
                        {
                            // The basic tutorial ends when player 0 reaches y = 17.95 tiles, which
                            // is 574.4 pixels.
                            GameOver = true;
                        }
                        else if (gameLogic.gameOptions.GameMode == GameOptions.GameModes.TutorialAdvanced && gameLogic.Players[0].Position.Y <= TileSize)
                        {
                            // The advanced tutorial ends when player 0 climbs to within one tile
                            // of the top, at y at most 32.
                            GameOver = true;
                        }
                        else if ((gameLogic.gameOptions.GameMode == GameOptions.GameModes.Arena || gameLogic.gameOptions.GameMode == GameOptions.GameModes.Coliseum)
                            && (almostOneLife || gameTicks >= 18000))
                        {
                            // Arena and Coliseum end on the same 18000-tick limit or early
                            // survival win.
                            GameOver = true;
                        }
                    }
                    else if (victoryText == "")
                    {
                        // Runs once, on the first frame after GameOver, because victoryText is no
                        // longer empty afterwards.
                        if (gameLogic.gameOptions.GameMode <= GameOptions.GameModes.Treasure
                            || gameLogic.gameOptions.GameMode == GameOptions.GameModes.Arena
                            || gameLogic.gameOptions.GameMode == GameOptions.GameModes.Coliseum)
                        {
                            // The teams with at least one player, alive or dead, are gathered
                            // here. Only these teams can win.
                            List<int> teamIds = new List<int>();
                            foreach (Miner player in gameLogic.Players)
                            {
                                if (!teamIds.Contains(player.TeamId))
                                {
                                    teamIds.Add(player.TeamId);
                                }
                            }
                            // Finds the highest score among those teams. A later equal score marks
                            // a tie, but a later higher score clears it. Points 5, 5, 7 give team
                            // 2, while 7, 7 give a tie. If no team is found, tie stays true.
                            int high = -900000;
                            bool tie = true;
                            int team = 0;
                            for (int i = 0; i < gameLogic.BaseCamp.TeamPoints.Count; i++)
                            {
                                if (teamIds.Contains(i))
                                {
                                    int compare = gameLogic.BaseCamp.TeamPoints[i];
                                    if (compare > high)
                                    {
                                        high = compare;
                                        tie = false;
                                        team = i + 1;
                                    }
                                    else if (compare == high)
                                    {
                                        tie = true;
                                    }
                                }
                            }
                            if (tie)
                            {
                                victoryText = "Tie!";
                            }
                            else if (!gameLogic.gameOptions.HasTeams)
                            {
                                // Without teams, the winner is named "Player" plus the team index
                                // plus one.
                                victoryText = "Player " + team + " Wins!";
                            }
                            else
                            {
                                // With teams, team - 1 turns the stored number back into the team
                                // index for its colour name.
                                victoryText = Miner.GetPlayerColorString(team - 1) + " Team Wins!";
                            }
                        }
                        else if (gameLogic.gameOptions.GameMode == GameOptions.GameModes.IdolRush)
                        {
                            // Idol Rush: a carry state past PlayerFour means nobody held the idol
                            // at the end, reported as a tie. Otherwise the carrier's number or
                            // team colour is reported.
                            if (gameLogic.Idol.CarryState > GoldenIdol.CarryStates.PlayerFour)
                            {
                                victoryText = "Tie!";
                            }
                            else if (!gameLogic.gameOptions.HasTeams)
                            {
                                victoryText = "Player " + ((int)gameLogic.Idol.CarryState + 1) + " Wins!";
                            }
                            else
                            {
                                victoryText = gameLogic.Players[(int)gameLogic.Idol.CarryState].GetPlayerColorString() + " Team Wins!";
                            }
                            // Setting Finished takes the carry state past PlayerFour, so the
                            // follow-the-carrier step in the body loop no longer moves the idol.
                            gameLogic.Idol.CarryState = GoldenIdol.CarryStates.Finished;
                        }
                        else if (gameLogic.gameOptions.GameMode == GameOptions.GameModes.TutorialBasic || gameLogic.gameOptions.GameMode == GameOptions.GameModes.TutorialAdvanced)
                        {
                            // Tutorials have no winner, just a completion message.
                            victoryText = "Tutorial finished";
                        }
                    }
                }
            }
            else
            {
                // While the Guide overlay is shown, the music is paused and flagged so it can
                // resume when the overlay closes.
                try
                {
                    MediaPlayer.Pause();
                    MusicPausedForGuide = true;
                }
                catch
                {
                    // As with the resume case, the failure is rethrown as a plain exception for
                    // the outer handler to show.
                    throw new Exception("I hate everything because this pausing drives me crazy");
                }
            }
            }
            catch (Exception e)
            {
                // Shows the exception's message in an error box with a single OKAY button. The
                // frame is abandoned, but the game keeps running.
                Guide.BeginShowMessageBox("ERROR", e.Message, new List<string>() {"OKAY"}, 0, MessageBoxIcon.Error, null, null);
            }
            // The current pads become the previous states for the next frame's new-press checks.
            PreviousGamePads = pads;
            base.Update(gameTime);
        }
        #endregion
    }
}
