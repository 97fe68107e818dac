using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Xunit;

namespace Diggers.Tests
{
    /// <summary>
    /// One Game1 for all tests, on its own thread (it owns the window and the GL context). Gamepads are SDL
    /// virtual game controllers, so the game reads them through GamePad.GetState as it would real ones.
    /// </summary>
    public sealed class GameHarness : IDisposable
    {
        /// <summary>
        /// The order is the virtual controller's button numbering, since Set passes (int)button;
        /// the 15 entries match the 15 buttons that Connect attaches and ReleaseAll clears.
        /// </summary>
        public enum Pad { A, B, X, Y, Back, Guide, Start, LeftStick, RightStick, LB, RB, Up, Down, Left, Right }

        /// <summary>
        /// Every action goes through this queue to the one game thread, which keeps SDL and the GL
        /// context on the thread that created them.
        /// </summary>
        private readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
        private readonly Thread thread;
        /// <summary>
        /// One handle per controller slot; IntPtr.Zero marks a slot with nothing plugged in.
        /// </summary>
        private readonly IntPtr[] pads = new IntPtr[4];
        private Game1 game;
        private object platform;
        private MethodInfo pumpEvents;

        static GameHarness()
        {
            // Resolves this assembly's DllImport("SDL2") to one of the candidates below; returning
            // IntPtr.Zero leaves the runtime to its default probing.
            NativeLibrary.SetDllImportResolver(typeof(GameHarness).Assembly, (name, assembly, path) =>
            {
                // The same SDL that MonoGame loaded: its own copy where NuGet brings one, else the system's.
                foreach (string candidate in new[] { Path.Combine(AppContext.BaseDirectory, "runtimes", RuntimeInformation.RuntimeIdentifier, "native", "libSDL2-2.0.so.0"),
                    Path.Combine(AppContext.BaseDirectory, "runtimes", "linux-x64", "native", "libSDL2-2.0.so.0"), "libSDL2-2.0.so.0" })
                {
                    // The bare name has no path to check, so it goes straight to the system
                    // loader's search.
                    if ((candidate == "libSDL2-2.0.so.0" || File.Exists(candidate)) && NativeLibrary.TryLoad(candidate, out IntPtr handle))
                        return handle;
                }
                return IntPtr.Zero;
            });
        }

        [DllImport("SDL2")] private static extern int SDL_JoystickAttachVirtual(int type, int naxes, int nbuttons, int nhats);
        [DllImport("SDL2")] private static extern IntPtr SDL_JoystickOpen(int deviceIndex);
        [DllImport("SDL2")] private static extern int SDL_JoystickSetVirtualAxis(IntPtr joystick, int axis, short value);
        [DllImport("SDL2")] private static extern int SDL_JoystickSetVirtualButton(IntPtr joystick, int button, byte value);
        [DllImport("SDL2")] private static extern int SDL_JoystickDetachVirtual(int deviceIndex);
        [DllImport("SDL2")] private static extern int SDL_NumJoysticks();
        [DllImport("SDL2")] private static extern int SDL_JoystickGetDeviceInstanceID(int deviceIndex);
        [DllImport("SDL2")] private static extern int SDL_JoystickInstanceID(IntPtr joystick);
        [DllImport("SDL2")] private static extern void SDL_JoystickClose(IntPtr joystick);

        public GameHarness()
        {
            // Runs queued actions until Dispose calls CompleteAdding.
            thread = new Thread(() =>
            {
                foreach (Action action in work.GetConsumingEnumerable())
                    action();
            });
            thread.Start();
            // Redirected before the game exists, so anything the game writes to standard error is
            // caught by PumpFrames.
            Console.SetError(Errors);
            Run(() =>
            {
                game = new Game1();
                // Without a fixed step, each Tick does one Update and Draw instead of waiting for
                // or catching up to the target time, so Frames(n) means n updates.
                game.IsFixedTimeStep = false;
                game.RunOneFrame();
                // These private MonoGame names must exist in the build in use; if one is missing,
                // the lookup returns null and this constructor throws.
                platform = typeof(Game).GetField("Platform", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(game);
                pumpEvents = platform.GetType().GetMethod("SdlRunLoop", BindingFlags.NonPublic | BindingFlags.Instance);
            });
        }

        public Game1 Game { get { return game; } }

        /// <summary>Runs an action on the game's thread.</summary>
        public void Run(Action action)
        {
            // A nested Run from inside a queued action would wait on its own thread forever, so it
            // runs inline.
            if (Thread.CurrentThread == thread)
            {
                action();
                return;
            }
            // The failure is carried back to the test's thread, with the original as
            // InnerException; finally always sets done, so a throwing action cannot leave the
            // caller waiting.
            Exception error = null;
            using (var done = new ManualResetEventSlim())
            {
                work.Add(() =>
                {
                    try { action(); }
                    catch (Exception e) { error = e; }
                    finally { done.Set(); }
                });
                done.Wait();
            }
            if (error != null)
                throw new Exception("On the game thread", error);
        }

        /// <summary>Plugs in controller index (0-3); controllers are plugged in order.</summary>
        public void Connect(int index)
        {
            Run(() =>
            {
                // Connecting a slot twice does nothing.
                if (pads[index] != IntPtr.Zero)
                    return;
                // 6 axes and 15 buttons, the ranges Stick, Trigger, Set and ReleaseAll use.
                int device = SDL_JoystickAttachVirtual(1, 6, 15, 0);
                Assert.True(device >= 0, "SDL virtual game controller");
                pads[index] = SDL_JoystickOpen(device);
                // Frames are pumped here so the game sees the new controller before any input is
                // sent to it.
                PumpFrames(2);
            });
        }

        /// <summary>Unplugs controller index.</summary>
        public void Disconnect(int index)
        {
            Run(() =>
            {
                // The instance ID is read before closing, because the handle is no longer usable
                // afterwards; detaching needs the device index, found by matching that ID.
                int id = SDL_JoystickInstanceID(pads[index]);
                SDL_JoystickClose(pads[index]);
                pads[index] = IntPtr.Zero;
                for (int device = 0; device < SDL_NumJoysticks(); device++)
                {
                    if (SDL_JoystickGetDeviceInstanceID(device) == id)
                        SDL_JoystickDetachVirtual(device);
                }
            });
        }

        public void Set(int index, Pad button, bool down)
        {
            Run(() => SDL_JoystickSetVirtualButton(pads[index], (int)button, (byte)(down ? 1 : 0)));
        }

        /// <summary>Left stick (x right, y up), from -1 to 1.</summary>
        public void Stick(int index, float x, float y)
        {
            Run(() =>
            {
                // SDL's vertical axis is inverted relative to the y-up convention here: y = 1
                // becomes -32767, and x = -1 becomes -32767, never -32768. Inputs must stay within
                // -1..1, or the short cast wraps.
                SDL_JoystickSetVirtualAxis(pads[index], 0, (short)(x * 32767));
                SDL_JoystickSetVirtualAxis(pads[index], 1, (short)(-y * 32767));
            });
        }

        /// <summary>Both triggers.</summary>
        public void Trigger(int index, bool down)
        {
            Run(() =>
            {
                // Axes 4 and 5 are the triggers: fully pulled at MaxValue, at rest at MinValue.
                SDL_JoystickSetVirtualAxis(pads[index], 4, down ? short.MaxValue : short.MinValue);
                SDL_JoystickSetVirtualAxis(pads[index], 5, down ? short.MaxValue : short.MinValue);
            });
        }

        /// <summary>Releases every button and centres every axis of every controller.</summary>
        public void ReleaseAll()
        {
            Run(() =>
            {
                foreach (IntPtr pad in pads)
                {
                    if (pad == IntPtr.Zero)
                        continue;
                    for (int b = 0; b < 15; b++)
                        SDL_JoystickSetVirtualButton(pad, b, 0);
                    for (int a = 0; a < 6; a++)
                        SDL_JoystickSetVirtualAxis(pad, a, a < 4 ? (short)0 : short.MinValue); // A trigger's rest is the axis' minimum.
                }
            });
        }

        /// <summary>The game's own loop for a number of frames: SDL events, then Update and Draw.</summary>
        public void Frames(int count)
        {
            Run(() => PumpFrames(count));
        }

        private void PumpFrames(int count)
        {
            for (int i = 0; i < count; i++)
            {
                // Events are pumped before Tick, so input set since the last frame is seen by this
                // frame's Update.
                pumpEvents.Invoke(platform, null);
                game.Tick();
            }
            // Game1.Update shows any exception in a message box, which the stand-in writes to standard error.
            string errors = Errors.ToString();
            // Cleared so one failure is not reported again by the next call.
            Errors.GetStringBuilder().Clear();
            Assert.True(errors == "", errors);
        }

        /// <summary>
        /// Shared by every harness through Console.SetError; only the game thread writes frames.
        /// </summary>
        private static readonly StringWriter Errors = new StringWriter();

        /// <summary>Presses a button for one frame, then releases it for one.</summary>
        public void Press(int index, Pad button)
        {
            // The release frame lets the game see the button up, so a following press of the same
            // button starts from released.
            Set(index, button, true);
            Frames(1);
            Set(index, button, false);
            Frames(1);
        }

        public T Field<T>(string name)
        {
            T value = default(T);
            // A wrong name makes GetField return null, and the error comes back through Run; T
            // must match the field's type.
            Run(() => value = (T)typeof(Game1).GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static).GetValue(game));
            return value;
        }

        public void SetField(string name, object value)
        {
            Run(() => typeof(Game1).GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static).SetValue(game, value));
        }

        public void Call(string method, params object[] args)
        {
            Run(() => typeof(Game1).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(game, args));
        }

        /// <summary>
        /// Read on each access rather than cached, so it follows whatever gameLogic holds after a
        /// new game starts.
        /// </summary>
        internal GameLogic Logic { get { return Field<GameLogic>("gameLogic"); } }

        /// <summary>
        /// Back to the title screen with nobody joined and the menus reset; the trial is in force again.
        /// </summary>
        public void Reset()
        {
            // Inputs are released and frames run before the menus are reset, so nothing held from
            // the previous test acts on the title screen.
            ReleaseAll();
            Frames(2);
            Guide.SimulateTrialMode = true;
            Run(() =>
            {
                game.PauseState = Game1.PauseStates.Unpaused;
                game.Disconnected = false;
                game.CurrentMenu = Game1.MenuState.MainMenu;
                typeof(Game1).GetMethod("Reset", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(game, null);
                typeof(Game1).GetField("gameOptions", BindingFlags.NonPublic | BindingFlags.Instance)
                    .SetValue(game, new GameOptions(GameOptions.GameModes.Treasure, GameOptions.GameModifiers.None, GameOptions.GameSizes.Medium));
                typeof(Game1).GetField("titleSeconds", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(game, 0);
            });
            Frames(2);
        }

        /// <summary>Plugs in controllers 0 to players - 1 and joins each with A on the title screen.</summary>
        public void Join(int players)
        {
            for (int i = 0; i < players; i++)
            {
                Connect(i);
                Press(i, Pad.A);
            }
        }

        /// <summary>Player 1 opens New Game on the title screen and chooses Start Game.</summary>
        public void NewGame()
        {
            Press(0, Pad.A);
            Press(0, Pad.A);
        }

        /// <summary>
        /// Joins the players from the title screen, starts a game of the given mode from the New Game menu and
        /// gives every dwarf the Warrior class; then (calm) clears the map's monsters and levels the surface.
        /// </summary>
        internal void StartGame(GameOptions.GameModes mode, GameOptions.GameModifiers modifier = GameOptions.GameModifiers.None, int players = 1, bool trial = true, bool calm = true)
        {
            Guide.SimulateTrialMode = trial;
            Join(players);
            // The options object the menu will use is changed in place; the size is always
            // Cramped, whatever the caller wants.
            GameOptions options = Field<GameOptions>("gameOptions");
            options.GameMode = mode;
            options.GameModifier = modifier;
            options.GameSize = GameOptions.GameSizes.Cramped;
            NewGame();
            // NewGame's two presses must end on the loadout screen; then Y from every joined
            // player starts the game.
            Assert.Equal(Game1.GameState.LoadoutScreen, Game.gameState);
            for (int i = 0; i < players; i++)
                Press(i, Pad.Y);
            Assert.Equal(Game1.GameState.Game, Game.gameState);
            if (calm)
                Run(() =>
            {
                    // Monsters are listed both in AllBodies and Monsters, so both lists must be
                    // cleared.
                    Logic.AllBodies.RemoveAll(body => body is Monster);
                    Logic.Monsters.Clear();
                    // A flat surface: the ground beside the base platform is rock.
                    List<int> ground = Logic.Terrain[Map.NumSkyRows];
                    for (int column = 0; column < ground.Count; column++)
                    {
                        // Trap tiles on this row are kept and every other tile becomes rock.
                        if (ground[column] != (int)Game1.SoilType.Trap)
                            ground[column] = (int)Game1.SoilType.Rock;
                    }
                });
        }

        /// <summary>Puts a player's miner in the middle of the base platform's tile, standing.</summary>
        internal Miner Centred(int index = 0)
        {
            Miner miner = Logic.Players[index];
            Place(miner, 336, Map.NumSkyRows * Game1.TileSize);
            Frames(2);
            return miner;
        }

        /// <summary>Puts a body at rest at a position (by default standing on the base platform's row).</summary>
        internal void Place(Body body, float x, float y = 416)
        {
            Run(() =>
            {
                body.Position = new Vector2(x, y);
                body.Velocity = Vector2.Zero;
                body.UpdateBoundingBox();
            });
        }

        /// <summary>Sets a tile of the map, a row and a column from the given miner's own tile.</summary>
        internal void Tile(Miner miner, int rows, int columns, Game1.SoilType soil)
        {
            // Offsets are relative to the miner's tile, with no bounds check: an offset past the
            // map throws from the list indexer.
            Run(() => Logic.Terrain[miner.GetYTile() + rows][miner.GetXTile() + columns] = (int)soil);
        }

        internal Game1.SoilType TileAt(Miner miner, int rows, int columns)
        {
            Game1.SoilType soil = Game1.SoilType.Empty;
            Run(() => soil = (Game1.SoilType)Logic.Terrain[miner.GetYTile() + rows][miner.GetXTile() + columns]);
            return soil;
        }

        /// <summary>Holds a button (and the stick) for a number of frames, then lets go.</summary>
        public void Hold(int index, Pad button, int frames, float x = 0, float y = 0)
        {
            // The stick is set before the button, so both act in the same frames; the call takes
            // frames + 1 frames in all.
            Stick(index, x, y);
            Set(index, button, true);
            Frames(frames);
            Set(index, button, false);
            Stick(index, 0, 0);
            Frames(1);
        }

        /// <summary>Whether the game asked its platform to close the window; the request is then withdrawn.</summary>
        public bool TakeExitRequest()
        {
            bool requested = false;
            Run(() =>
            {
                FieldInfo exiting = platform.GetType().GetField("_isExiting", BindingFlags.NonPublic | BindingFlags.Instance);
                requested = (int)exiting.GetValue(platform) > 0;
                // Cleared so the shared Game1 is not left with a pending exit for the tests that
                // follow.
                exiting.SetValue(platform, 0);
            });
            return requested;
        }

        public void Dispose()
        {
            // The thread finishes any queued work, then leaves its loop; Join waits for that.
            work.CompleteAdding();
            thread.Join();
        }
    }

    /// <summary>
    /// xUnit gives every class in the "Game" collection this one GameHarness and runs those tests
    /// one at a time, so the single game is never driven concurrently.
    /// </summary>
    [CollectionDefinition("Game")]
    public class GameCollection : ICollectionFixture<GameHarness>
    {
    }
}
