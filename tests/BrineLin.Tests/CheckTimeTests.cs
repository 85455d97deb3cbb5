/*
 * Tests CheckTimeCounter against the engine's game clock. Each step sets the clock with Clock and
 * then polls a fresh CheckTime, expecting true once the given seconds have passed since the count
 * began.
 */
using System;
using GameTemplateUpdated;
using Microsoft.Xna.Framework;
using Xunit;
using YEngine;

namespace BrineLin.Tests
{
    /// <summary>
    /// CheckTime on the engine's game clock, as the game's timers poll it each frame.
    /// </summary>
    public class CheckTimeTests
    {
        /// <summary>
        /// Engine.GameTime is created by one Engine.Update on first use. Its total time is then set
        /// outright, so each test can jump the clock to any second.
        /// </summary>
        private static GameTime Clock(double seconds)
        {
            if (Engine.GameTime == null)
                Engine.Update(new GameTime());
            Engine.GameTime.TotalGameTime = TimeSpan.FromSeconds(seconds);
            return Engine.GameTime;
        }

        [Fact]
        public void CountsFromItsFirstCheckAnswersOnceThenStartsOver()
        {
            CheckTime timer = new CheckTime();
            Clock(10);
            Assert.False(timer.CheckTimeCounter(2));
            Clock(11.9);
            Assert.False(timer.CheckTimeCounter(2));
            // The count began at the first check, at 10, so 12 is the first true.
            Clock(12);
            Assert.True(timer.CheckTimeCounter(2));
            // After the true at 12, the count restarts at this check, so the next true is at 14.5,
            // not 14.
            Clock(12.5);
            Assert.False(timer.CheckTimeCounter(2));
            Clock(14.4);
            Assert.False(timer.CheckTimeCounter(2));
            Clock(14.5);
            Assert.True(timer.CheckTimeCounter(2));
        }

        [Fact]
        public void ZeroSecondsAnswersAtOnce()
        {
            CheckTime timer = new CheckTime();
            Clock(30);
            Assert.True(timer.CheckTimeCounter(0));
            Assert.True(timer.CheckTimeCounter(0));
        }

        [Fact]
        public void ClearingTheFlagRestartsTheCount()
        {
            CheckTime timer = new CheckTime();
            Clock(50);
            Assert.False(timer.CheckTimeCounter(1));
            Clock(50.8);
            // With the flag cleared, the check at 51.2 starts a new count, so 52.1 is false and
            // 52.2 is true.
            timer.timeFlagStart = false;
            Clock(51.2);
            Assert.False(timer.CheckTimeCounter(1));
            Clock(52.1);
            Assert.False(timer.CheckTimeCounter(1));
            Clock(52.2);
            Assert.True(timer.CheckTimeCounter(1));
        }
    }
}
