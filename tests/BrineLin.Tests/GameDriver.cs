using System;
using System.Collections.Generic;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.InteropServices;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BrineLin.Tests
{
    /// <summary>
    /// Boots the game as Program.cs does and steps it one frame at a time, pumping SDL's events
    /// first as MonoGame's own run loop does. A virtual SDL game controller stands for the pad.
    /// </summary>
    public sealed class GameDriver : IDisposable
    {
        [DllImport("libSDL2-2.0.so.0")] static extern int SDL_JoystickAttachVirtual(int type, int naxes, int nbuttons, int nhats);
        [DllImport("libSDL2-2.0.so.0")] static extern int SDL_JoystickDetachVirtual(int deviceIndex);
        [DllImport("libSDL2-2.0.so.0")] static extern IntPtr SDL_JoystickOpen(int deviceIndex);
        [DllImport("libSDL2-2.0.so.0")] static extern int SDL_JoystickSetVirtualButton(IntPtr joystick, int button, byte value);
        [DllImport("libSDL2-2.0.so.0")] static extern int SDL_JoystickSetVirtualAxis(IntPtr joystick, int axis, short value);

        public const int A = 0, B = 1, X = 2, Y = 3, Back = 4, Start = 6, LeftShoulder = 9, RightShoulder = 10,
            DPadUp = 11, DPadDown = 12, DPadLeft = 13, DPadRight = 14;

        public readonly TemplateGame Game;
        private readonly object platform;
        private readonly MethodInfo pumpEvents;
        private int padIndex = -1;
        private IntPtr pad;

        public GameDriver()
        {
            // The game keeps its world in static fields: start each game from them as a fresh
            // process would have them.
            foreach (Type type in typeof(TemplateGame).Assembly.GetTypes())
                if ((type.Namespace == "BrineLin" || type.Namespace == "GameTemplateUpdated") && !type.ContainsGenericParameters)
                {
                    foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                        if (!field.IsLiteral && !field.IsInitOnly)
                            field.SetValue(null, null);
                    if (type.TypeInitializer != null)
                    {
                        DynamicMethod rerun = new DynamicMethod("rerun", null, Type.EmptyTypes, type.Module, true);
                        ILGenerator il = rerun.GetILGenerator();
                        il.Emit(OpCodes.Call, type.TypeInitializer);
                        il.Emit(OpCodes.Ret);
                        rerun.Invoke(null, null);
                    }
                }
            // A game disposed before shut the sound system; open it again as a first game does.
            typeof(SoundEffect).Assembly.GetType("Microsoft.Xna.Framework.Audio.OpenALSoundController").GetMethod("EnsureInitialized", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            Game = Program.CreateGame();
            // One update of 1/60 s a step: a slow step must not make the fixed time step catch up
            // with several.
            Game.MaxElapsedTime = Game.TargetElapsedTime;
            platform = typeof(Game).GetField("Platform", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Game);
            pumpEvents = platform.GetType().GetMethod("SdlRunLoop", BindingFlags.NonPublic | BindingFlags.Instance);
        }

        /// <summary>The game's private field of the given name.</summary>
        public object Field(string name)
        {
            return typeof(TemplateGame).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(Game);
        }

        /// <summary>The game's flow state, by name.</summary>
        public string State { get { return Field("gameState").ToString(); } }

        /// <summary>Runs one frame as the platform's loop does, keeping the window active.</summary>
        public void Step(int frames = 1)
        {
            for (int i = 0; i < frames; i++)
            {
                pumpEvents.Invoke(platform, null);
                platform.GetType().GetProperty("IsActive").SetValue(platform, true);
                Game.RunOneFrame();
            }
        }

        /// <summary>Steps until the condition holds; fails after the given number of frames.</summary>
        public void StepUntil(Func<bool> condition, int maxFrames = 600)
        {
            for (int i = 0; i < maxFrames && !condition(); i++)
                Step();
            Assert.True(condition(), "condition not reached; game state " + State);
        }

        /// <summary>Moves the game's clock on, as if the given seconds had passed since the last frame.</summary>
        public void Skip(double seconds)
        {
            GameTime time = (GameTime)typeof(Game).GetField("_gameTime", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Game);
            time.TotalGameTime += TimeSpan.FromSeconds(seconds);
        }

        /// <summary>Attaches the virtual pad; the game sees it from the next frames.</summary>
        public void AttachPad()
        {
            padIndex = SDL_JoystickAttachVirtual(1, 6, 15, 0);
            pad = SDL_JoystickOpen(padIndex);
            Step(2);
        }

        /// <summary>Presses and releases a pad button over two frames each.</summary>
        public void Press(int button)
        {
            SDL_JoystickSetVirtualButton(pad, button, 1);
            Step(2);
            SDL_JoystickSetVirtualButton(pad, button, 0);
            Step(2);
        }

        /// <summary>Presses and releases a key over two frames each, as SDL's key events fill the platform's key list.</summary>
        public void Key(Keys key)
        {
            Key(key, true);
            Step(2);
            Key(key, false);
            Step(2);
        }

        /// <summary>True once the game has asked to exit.</summary>
        public bool Exiting
        {
            get
            {
                return (bool)typeof(Game).GetField("_shouldExit", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Game) ||
                    (int)platform.GetType().GetField("_isExiting", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(platform) > 0;
            }
        }

        /// <summary>Sets an axis of the virtual pad (0 LeftX, 1 LeftY, 2 RightX, 3 RightY, 4/5 triggers).</summary>
        public void Axis(int axis, short value)
        {
            SDL_JoystickSetVirtualAxis(pad, axis, value);
        }

        /// <summary>Holds a key down or lets it go, as SDL's key events do in the platform's key list.</summary>
        public void Key(Keys key, bool down)
        {
            List<Keys> keys = (List<Keys>)platform.GetType().GetField("_keys", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(platform);
            if (down)
                keys.Add(key);
            else
                keys.Remove(key);
        }

        /// <summary>From boot to the main menu: the start screen, then Start on the pad.</summary>
        public void ToMainMenu()
        {
            StepUntil(() => State == "StartScreen");
            AttachPad();
            Press(Start);
            StepUntil(() => State == "Menu");
        }

        /// <summary>Runs a test as a paid game (Guide.SimulateTrialMode false), then restores the trial.</summary>
        public static void Paid(Action test)
        {
            Microsoft.Xna.Framework.GamerServices.Guide.SimulateTrialMode = false;
            try
            {
                test();
            }
            finally
            {
                Microsoft.Xna.Framework.GamerServices.Guide.SimulateTrialMode = true;
            }
        }

        /// <summary>
        /// From boot to a running level through the menus with the pad: Start, Play Game, the
        /// mode (Wipeout one below Adventure), A past the cut-scene and the briefing.
        /// </summary>
        public void PlayLevel(bool wipeout = false)
        {
            ToMainMenu();
            Press(A);
            if (wipeout)
                Press(DPadDown);
            Press(A);
            StepUntil(() => State == "Run", 1200);
            Press(A);
            StepUntil(() => State == "ObjectiveScreen");
            Press(A);
            StepUntil(() => State == "Run");
        }

        /// <summary>Unplugs the virtual pad (true) or plugs it back in (false).</summary>
        public void Unplug(bool unplug)
        {
            if (unplug)
            {
                SDL_JoystickDetachVirtual(padIndex);
                padIndex = -1;
            }
            else
            {
                padIndex = SDL_JoystickAttachVirtual(1, 6, 15, 0);
                pad = SDL_JoystickOpen(padIndex);
            }
            Step(2);
        }

        public void Dispose()
        {
            if (padIndex >= 0)
            {
                SDL_JoystickDetachVirtual(padIndex);
                pumpEvents.Invoke(platform, null);
            }
            Game.Dispose();
        }
    }
}
