// Small working replacement of YEngine's input devices (the game maker's own engine, which is not
// available): a keyboard and a pad read through MonoGame, each keeping the current and the
// previous state so a press is seen for exactly one frame. Written from the game's calls; this is
// not the engine's own code.
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace YEngine
{
    /// <summary>
    /// The keyboard. Engine.Update refreshes it once per frame.
    /// </summary>
    public class KeyboardDevice
    {
        #region Fields

        private KeyboardState current;
        private KeyboardState previous;

        #endregion

        #region Constructor

        /// <summary>
        /// Reads the keyboard as it is now; keys held at this moment give no press.
        /// </summary>
        public KeyboardDevice()
        {
            current = Keyboard.GetState();
            previous = current;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Whether the key is held.
        /// </summary>
        /// <param name="key">The key to test.</param>
        /// <returns>True while the key is down.</returns>
        public bool IsKeyDown(Keys key)
        {
            return current.IsKeyDown(key);
        }

        /// <summary>
        /// Whether the key went down since the refresh before the last one.
        /// </summary>
        /// <param name="key">The key to test.</param>
        /// <returns>True in the one frame the key went down.</returns>
        public bool WasKeyPressed(Keys key)
        {
            return current.IsKeyDown(key) && previous.IsKeyUp(key);
        }

        /// <summary>
        /// Moves the current state to the previous one and reads the keyboard.
        /// </summary>
        internal void Refresh()
        {
            previous = current;
            current = Keyboard.GetState();
        }

        #endregion
    }

    /// <summary>
    /// One pad, read through MonoGame's GamePad. Engine.Update refreshes it once per frame.
    /// </summary>
    public class GamepadDevice
    {
        #region Fields

        /// <summary>
        /// Every pad made since the engine was set up; Engine.Update refreshes them all.
        /// </summary>
        internal static readonly List<GamepadDevice> created = new List<GamepadDevice>();

        /// <summary>
        /// How far a trigger must be pulled to count as a press (XInput's 30 of 255).
        /// </summary>
        private const float triggerThreshold = 30f / 255f;

        private GamePadState current;
        private GamePadState previous;
        private bool wasEverConnected;
        private int refreshedFrame = -1;
        private float sentLeft;
        private float sentRight;

        /// <summary>
        /// The left motor strength the game keeps for its rumble fade. SetVibration does not
        /// change it.
        /// </summary>
        public float leftMotor;

        /// <summary>
        /// The right motor strength the game keeps for its rumble fade. SetVibration does not
        /// change it.
        /// </summary>
        public float rightMotor;

        /// <summary>
        /// True between PauseVibration and ResumeVibration.
        /// </summary>
        public bool vibrationPaused;

        #endregion

        #region Constructor

        /// <summary>
        /// Makes a device for one pad slot and reads it as it is now.
        /// </summary>
        /// <param name="playerIndex">The pad slot.</param>
        public GamepadDevice(PlayerIndex playerIndex)
        {
            PlayerIndex = playerIndex;
            current = GamePad.GetState(playerIndex);
            previous = current;
            wasEverConnected = current.IsConnected;
            created.Add(this);
        }

        #endregion

        #region Properties

        /// <summary>
        /// The pad slot this device reads.
        /// </summary>
        public PlayerIndex PlayerIndex { get; private set; }

        /// <summary>
        /// The pad's state at the last refresh.
        /// </summary>
        public GamePadState State
        {
            get { return current; }
        }

        /// <summary>
        /// The left stick after MonoGame's default dead zone (up is positive Y).
        /// </summary>
        public Vector2 LeftStickPosition
        {
            get { return current.ThumbSticks.Left; }
        }

        /// <summary>
        /// False only once a pad that was connected has been lost. A slot that never had a pad
        /// counts as connected, so playing with the keyboard alone does not pause the game.
        /// </summary>
        public bool IsConnected
        {
            get { return current.IsConnected || !wasEverConnected; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Whether the button is held. The triggers count as held past XInput's threshold, the
        /// stick directions past MonoGame's.
        /// </summary>
        /// <param name="button">The button to test.</param>
        /// <returns>True while the button is down.</returns>
        public bool IsButtonDown(Buttons button)
        {
            return IsDown(current, button);
        }

        /// <summary>
        /// Whether the button went down at the last refresh.
        /// </summary>
        /// <param name="button">The button to test.</param>
        /// <returns>True in the one frame the button went down.</returns>
        public bool WasButtonPressed(Buttons button)
        {
            return IsDown(current, button) && !IsDown(previous, button);
        }

        /// <summary>
        /// Whether the button came up at the last refresh.
        /// </summary>
        /// <param name="button">The button to test.</param>
        /// <returns>True in the one frame the button came up.</returns>
        public bool WasButtonReleased(Buttons button)
        {
            return !IsDown(current, button) && IsDown(previous, button);
        }

        /// <summary>
        /// Moves the current state to the previous one and reads the pad.
        /// </summary>
        public void Update()
        {
            previous = current;
            current = GamePad.GetState(PlayerIndex);
            wasEverConnected = wasEverConnected || current.IsConnected;
            refreshedFrame = Engine.frameNumber;
        }

        /// <summary>
        /// Refreshes the pad unless it was already refreshed in this frame.
        /// </summary>
        internal void RefreshOnce()
        {
            if (refreshedFrame != Engine.frameNumber)
            {
                Update();
            }
        }

        /// <summary>
        /// Sets the motor speeds (0 to 1). While vibration is paused they are kept for
        /// ResumeVibration.
        /// </summary>
        /// <param name="leftMotor">The low-frequency motor.</param>
        /// <param name="rightMotor">The high-frequency motor.</param>
        public void SetVibration(float leftMotor, float rightMotor)
        {
            sentLeft = MathHelper.Clamp(leftMotor, 0f, 1f);
            sentRight = MathHelper.Clamp(rightMotor, 0f, 1f);
            if (!vibrationPaused)
            {
                GamePad.SetVibration(PlayerIndex, sentLeft, sentRight);
            }
        }

        /// <summary>
        /// Stops the motors until ResumeVibration.
        /// </summary>
        public void PauseVibration()
        {
            vibrationPaused = true;
            GamePad.SetVibration(PlayerIndex, 0f, 0f);
        }

        /// <summary>
        /// Restarts the motors at the speeds last set.
        /// </summary>
        public void ResumeVibration()
        {
            vibrationPaused = false;
            GamePad.SetVibration(PlayerIndex, sentLeft, sentRight);
        }

        private static bool IsDown(GamePadState state, Buttons button)
        {
            if (button == Buttons.LeftTrigger && state.Triggers.Left > triggerThreshold)
            {
                return true;
            }

            if (button == Buttons.RightTrigger && state.Triggers.Right > triggerThreshold)
            {
                return true;
            }

            return state.IsButtonDown(button);
        }

        #endregion
    }
}
