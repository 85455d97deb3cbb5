// Stand-in for the Xbox 360 gamer services of XNA 4.0 (Microsoft.Xna.Framework.GamerServices):
// the Guide, signed-in gamers and the gamer services component. Nobody is ever signed in, the
// Guide is never on screen, a message box answers at once with its focus button, and the game
// stays in trial mode (unpaid) unless a test turns SimulateTrialMode off. This is not XNA's code.
using System;
using System.Collections.Generic;
using System.Threading;
using Microsoft.Xna.Framework;

namespace Microsoft.Xna.Framework.GamerServices
{
    /// <summary>
    /// The gamer services component. There is no Xbox LIVE service to pump, so it does nothing.
    /// </summary>
    public class GamerServicesComponent : GameComponent
    {
        /// <summary>
        /// Creates the component for a game.
        /// </summary>
        public GamerServicesComponent(Game game)
            : base(game)
        {
        }
    }

    /// <summary>
    /// The Xbox Guide: trial state, marketplace and message boxes.
    /// </summary>
    public static class Guide
    {
        private static bool simulateTrialMode = true;

        /// <summary>
        /// XNA's switch that makes a game act as an unpaid trial. It is true here, and only a
        /// test's own call may set it to false: this is the purchase check, and no key, setting or
        /// start option of the game changes it.
        /// </summary>
        public static bool SimulateTrialMode
        {
            get { return simulateTrialMode; }
            set { simulateTrialMode = value; }
        }

        /// <summary>
        /// True while the game is an unpaid trial. Nothing can be bought here, so this is true
        /// unless SimulateTrialMode has been set to false.
        /// </summary>
        public static bool IsTrialMode
        {
            get { return simulateTrialMode; }
        }

        /// <summary>
        /// Whether the Guide is on screen. It never is.
        /// </summary>
        public static bool IsVisible
        {
            get { return false; }
        }

        /// <summary>
        /// Would open the marketplace offer for this game. There is no marketplace, so the game
        /// stays unpaid (IsTrialMode does not change).
        /// </summary>
        public static void ShowMarketplace(PlayerIndex player)
        {
        }

        /// <summary>
        /// Shows a message box. Nobody can answer it, so it completes at once with the focus
        /// button chosen: the callback runs before this method returns.
        /// </summary>
        public static IAsyncResult BeginShowMessageBox(PlayerIndex player, string title, string text, IEnumerable<string> buttons, int focusButton, MessageBoxIcon icon, AsyncCallback callback, object state)
        {
            CompletedAsyncResult result = new CompletedAsyncResult(state, focusButton);
            if (callback != null)
            {
                callback(result);
            }
            return result;
        }

        /// <summary>
        /// Ends a message box started by BeginShowMessageBox and gives the index of the button
        /// chosen, which is the focus button. A result that did not come from
        /// BeginShowMessageBox gives null, as a dismissed box does.
        /// </summary>
        public static int? EndShowMessageBox(IAsyncResult result)
        {
            CompletedAsyncResult completed = result as CompletedAsyncResult;
            if (completed == null)
            {
                return null;
            }
            return (int?)completed.Value;
        }
    }

    /// <summary>
    /// The icon shown in a Guide message box.
    /// </summary>
    public enum MessageBoxIcon
    {
        /// <summary>No icon.</summary>
        None
    }

    /// <summary>
    /// A gamer profile.
    /// </summary>
    public abstract class Gamer
    {
        private static readonly SignedInGamerCollection signedInGamers = new SignedInGamerCollection();

        /// <summary>
        /// The gamers signed in on this machine, by controller. Never null; nobody is signed in,
        /// so every entry is null.
        /// </summary>
        public static SignedInGamerCollection SignedInGamers
        {
            get { return signedInGamers; }
        }
    }

    /// <summary>
    /// A gamer signed in on this machine. None ever is here; the type exists for the game's
    /// signatures.
    /// </summary>
    public class SignedInGamer : Gamer
    {
        private readonly GameDefaults gameDefaults = new GameDefaults();

        internal SignedInGamer()
        {
        }

        /// <summary>
        /// The gamer's preferred game settings. Never null.
        /// </summary>
        public GameDefaults GameDefaults
        {
            get { return gameDefaults; }
        }
    }

    /// <summary>
    /// The signed-in gamers, one slot per controller.
    /// </summary>
    public class SignedInGamerCollection
    {
        internal SignedInGamerCollection()
        {
        }

        /// <summary>
        /// The gamer signed in on a controller: always null, as nobody signs in here.
        /// </summary>
        public SignedInGamer this[PlayerIndex index]
        {
            get { return null; }
        }
    }

    /// <summary>
    /// A gamer's preferred game settings.
    /// </summary>
    public class GameDefaults
    {
        internal GameDefaults()
        {
        }

        /// <summary>
        /// Whether the gamer wants the vertical look axis inverted. False.
        /// </summary>
        public bool InvertYAxis
        {
            get { return false; }
        }
    }

    /// <summary>
    /// The arguments of a sign-in event.
    /// </summary>
    public class SignedInEventArgs : EventArgs
    {
        private readonly SignedInGamer gamer;

        /// <summary>
        /// Creates the arguments for a gamer who signed in.
        /// </summary>
        public SignedInEventArgs(SignedInGamer gamer)
        {
            this.gamer = gamer;
        }

        /// <summary>
        /// The gamer who signed in.
        /// </summary>
        public SignedInGamer Gamer
        {
            get { return gamer; }
        }
    }

    /// <summary>
    /// The result of an asynchronous Guide call that completed at once, carrying its answer.
    /// </summary>
    internal class CompletedAsyncResult : IAsyncResult
    {
        private readonly object asyncState;
        private ManualResetEvent waitHandle;

        /// <summary>
        /// Creates a completed result with the caller's state and the answer.
        /// </summary>
        public CompletedAsyncResult(object asyncState, object value)
        {
            this.asyncState = asyncState;
            Value = value;
        }

        /// <summary>
        /// The answer of the call (the button index, or the avatar description).
        /// </summary>
        public object Value { get; private set; }

        /// <summary>
        /// The state object the caller passed in.
        /// </summary>
        public object AsyncState
        {
            get { return asyncState; }
        }

        /// <summary>
        /// A wait handle that is already signalled.
        /// </summary>
        public WaitHandle AsyncWaitHandle
        {
            get
            {
                if (waitHandle == null)
                {
                    waitHandle = new ManualResetEvent(true);
                }
                return waitHandle;
            }
        }

        /// <summary>
        /// True: the call completed before it returned.
        /// </summary>
        public bool CompletedSynchronously
        {
            get { return true; }
        }

        /// <summary>
        /// True: the call has completed.
        /// </summary>
        public bool IsCompleted
        {
            get { return true; }
        }
    }
}
