using System.Diagnostics;

using YEngine;

namespace GameTemplateUpdated
{
    /// <summary>
    /// A polled timer. It starts counting on its first check, answers true once the asked seconds
    /// have passed and then starts over on the next check. It reads the clock only when it is
    /// checked, so one can be built before the engine is set up.
    /// </summary>
    public class CheckTime
    {
        private bool running;
        private double startSeconds;

        /// <summary>
        /// Whether the timer is counting. Setting it false restarts the timer on its next check;
        /// setting it true starts counting now.
        /// </summary>
        public bool timeFlagStart
        {
            get { return running; }
            set
            {
                if (value && !running)
                    startSeconds = Now();
                running = value;
            }
        }

        /// <summary>
        /// Starts the timer if it is not counting, and answers true once the given seconds have
        /// passed since it started; the timer then stops, so the next check starts a new period.
        /// A time of 0 answers true at once.
        /// </summary>
        public bool CheckTimeCounter(float seconds)
        {
            double now = Now();
            if (!running)
            {
                startSeconds = now;
                running = true;
            }
            if (now - startSeconds >= seconds)
            {
                running = false;
                return true;
            }
            return false;
        }

        /// <summary>
        /// The game's total time, or the process clock before the engine has a game time.
        /// </summary>
        private static double Now()
        {
            if (Engine.GameTime != null)
                return Engine.GameTime.TotalGameTime.TotalSeconds;
            return Stopwatch.GetTimestamp() / (double)Stopwatch.Frequency;
        }
    }
}
