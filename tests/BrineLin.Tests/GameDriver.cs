using System;
using System.Collections.Generic;
using System.Linq;
using GameTemplateUpdated;
using System.Reflection;
using System.Runtime.InteropServices;
using Microsoft.Xna.Framework;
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
            FreshStatics();
            Game = Program.CreateGame();
            platform = typeof(Game).GetField("Platform", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Game);
            pumpEvents = platform.GetType().GetMethod("SdlRunLoop", BindingFlags.NonPublic | BindingFlags.Instance);
        }

        private static Dictionary<FieldInfo, object> freshStatics;

        /// <summary>The game keeps its play state in static fields: puts them back as a new process
        /// has them (as read before the first game ran), each list, array and object anew.</summary>
        private static void FreshStatics()
        {
            FieldInfo[] fields = new[] { typeof(SceneEnv), typeof(Player), typeof(Alien) }
                .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                .Where(f => !f.IsLiteral && !f.IsInitOnly).ToArray();
            if (freshStatics == null)
            {
                freshStatics = fields.ToDictionary(f => f, f => f.GetValue(null) is Array a ? a.Clone() : f.GetValue(null));
                return;
            }
            foreach (FieldInfo f in fields)
            {
                object v = freshStatics[f];
                f.SetValue(null, v is Array a ? a.Clone() : v == null || v is string || v is Delegate || v.GetType().IsValueType ? v : Activator.CreateInstance(v.GetType()));
            }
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

        /// <summary>Sets an axis of the virtual pad (0 LeftX, 1 LeftY, 2 RightX, 3 RightY, 4/5 triggers).</summary>
        public void Axis(int axis, short value)
        {
            SDL_JoystickSetVirtualAxis(pad, axis, value);
        }

        /// <summary>Holds a key down for one frame, then lets it go for two, as SDL's key events
        /// would (MonoGame's DesktopGL keyboard reads the platform's list of held keys).</summary>
        public void Key(Keys key)
        {
            List<Keys> keys = (List<Keys>)typeof(Keyboard).GetField("_keys", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            keys.Add(key);
            Step();
            keys.Remove(key);
            Step(2);
        }

        /// <summary>From the booted game to a running level through the menus with the pad: Start,
        /// Play Game, the mode (Wipeout is the second item), A through the cut-scene and briefing.</summary>
        public void StartLevel(bool wipeout = false)
        {
            StepUntil(() => State == "StartScreen");
            AttachPad();
            Press(Start);
            StepUntil(() => State == "Menu");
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
            // Disposing the game closes OpenAL but leaves MonoGame's sound marked as started, so
            // the next game of this test run would find no audio: mark it not started.
            FieldInfo soundState = typeof(Microsoft.Xna.Framework.Audio.SoundEffect).GetField("_systemState", BindingFlags.NonPublic | BindingFlags.Static);
            soundState.SetValue(null, Enum.ToObject(soundState.FieldType, 0));
        }
    }
}
