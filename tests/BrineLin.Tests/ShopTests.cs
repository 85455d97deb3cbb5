/*
 * Plays level 1 to its end screen, gives the player a set amount of money, and then works the shop
 * through the pad or the keys. The shop's five items are chosen by index with left and right,
 * which wrap around at both ends; from the checks, item 0 is batteries, 1 a firebomb for 200, 3
 * the machine gun and 4 street lights for 2000. A purchase lowers money and score by the same
 * amount, and what is bought carries into the next level.
 */
using System.Linq;
using GameTemplateUpdated;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace BrineLin.Tests
{
    /// <summary>
    /// The shop between levels, opened from the level end screen: browsing, buying with the money
    /// left, refusing, leaving, and the street lights bought lighting the next level.
    /// </summary>
    public class ShopTests
    {
        /// <summary>Boots, plays level 1 to its end screen and gives the player this much money.</summary>
        private static GameDriver AtLevelEnd(int money)
        {
            GameDriver driver = new GameDriver();
            driver.PlayLevel();
            // LevelEndTests.MeetTarget lets the level end; the money is set only on the end screen
            // so nothing earned before it changes the balance.
            LevelEndTests.MeetTarget();
            driver.StepUntil(() => driver.State == "LevelEndScreen");
            Player.MoneyLeft = money;
            return driver;
        }

        [Fact]
        public void BoughtStreetLightsAndFirebombsCostTheirPriceAndTheLightsShineNextLevel()
        {
            using (GameDriver driver = AtLevelEnd(3000))
            {
                int bombs = SceneEnv.NoGrenadesLeft;
                // X opens the shop from the end screen, and X again closes it.
                driver.Press(GameDriver.X);
                Assert.Equal("Shoppingscreen", driver.State);
                for (int i = 0; i < 4; i++)
                    driver.Press(GameDriver.DPadRight);
                // Four Rights reach item 4; it takes 2000 of the 3000, and the score drops by the
                // same amount.
                driver.Press(GameDriver.A);
                Assert.Equal(1000, Player.MoneyLeft);
                Assert.Equal(1000, SceneEnv.Score);
                // Three Lefts go back to item 1, a firebomb at 200: 1000 − 200 = 800.
                for (int i = 0; i < 3; i++)
                    driver.Press(GameDriver.DPadLeft);
                driver.Press(GameDriver.A);
                Assert.Equal(800, Player.MoneyLeft);
                Assert.Equal(bombs + 1, SceneEnv.NoGrenadesLeft);
                driver.Press(GameDriver.X);
                Assert.Equal("LevelEndScreen", driver.State);
                driver.Press(GameDriver.A);
                driver.StepUntil(() => driver.State == "ObjectiveScreen");
                driver.Press(GameDriver.A);
                driver.StepUntil(() => driver.State == "Run");
                driver.Step(2);
                // Two updates into the next level, the one light bought is there at full
                // intensity.
                Assert.Equal(1, SceneEnv.TotalNoOfStreetLights);
                Assert.Equal(1.0f, SceneEnv.lstStreetLights[0].Intensity);
            }
        }

        [Fact]
        public void TheShopRefusesWhatTheMoneyDoesNotCoverOrWhatIsAtItsCap()
        {
            using (GameDriver driver = AtLevelEnd(100))
            {
                int batteries = SceneEnv.NoOfBatteriesPresent;
                driver.Press(GameDriver.X);
                // Item 0 costs more than 100, so the purchase is refused and nothing changes.
                driver.Press(GameDriver.A);
                Assert.Equal(batteries, SceneEnv.NoOfBatteriesPresent);
                Assert.Equal(100, Player.MoneyLeft);
                // With 10 batteries held, even enough money buys none, so 10 is the cap.
                SceneEnv.NoOfBatteriesPresent = 10;
                Player.MoneyLeft = 1000;
                driver.Press(GameDriver.A);
                Assert.Equal(10, SceneEnv.NoOfBatteriesPresent);
                Assert.Equal(1000, Player.MoneyLeft);

                for (int i = 0; i < 3; i++)
                    driver.Press(GameDriver.DPadRight);
                // 1000 does not buy the machine gun; 5100 buys it and adds it to the weapons.
                driver.Press(GameDriver.A);
                Assert.False(Player.lstMachineItem[3].IsBought);
                Player.MoneyLeft = 5100;
                driver.Press(GameDriver.A);
                Assert.True(Player.lstMachineItem[3].IsBought);
                Assert.Contains(Player.lstMachineItem[3], Player.lstAvailableWeapons);
                int rounds = Player.lstMachineItem[3].totalbullets;
                // A further A on the bought gun buys a box of noOfRoundsPerBox rounds and brings
                // the balance to 0, so 5100 covers the gun and exactly one box.
                driver.Press(GameDriver.A);
                Assert.Equal(rounds + Player.lstMachineItem[3].noOfRoundsPerBox, Player.lstMachineItem[3].totalbullets);
                Assert.Equal(0, Player.MoneyLeft);
                // With no money left, the next box is refused.
                driver.Press(GameDriver.A);
                Assert.Equal(rounds + Player.lstMachineItem[3].noOfRoundsPerBox, Player.lstMachineItem[3].totalbullets);
            }
        }

        [Fact]
        public void TheNextShopPageIsDrawnOnABlackScreenNotOverThePageBefore()
        {
            using (GameDriver driver = AtLevelEnd(1000))
            {
                driver.Press(GameDriver.X);
                // Each buffer holds one Color per back buffer pixel, so the frame before and the
                // frame after moving to the next page can be compared pixel by pixel.
                Color[] first = new Color[driver.Game.GraphicsDevice.PresentationParameters.BackBufferWidth * driver.Game.GraphicsDevice.PresentationParameters.BackBufferHeight];
                Color[] next = new Color[first.Length];
                driver.Game.GraphicsDevice.GetBackBufferData(first);
                driver.Press(GameDriver.DPadRight);
                driver.Game.GraphicsDevice.GetBackBufferData(next);
                // Passes if any pixel drawn on the first page is black after the move, meaning the
                // screen was cleared rather than drawn over.
                Assert.True(Enumerable.Range(0, first.Length).Any(i => first[i] != Color.Black && next[i] == Color.Black), "the page before still shows");
            }
        }

        [Fact]
        public void TheKeysOpenBrowseBuyAndLeaveTheShop()
        {
            using (GameDriver driver = AtLevelEnd(1000))
            {
                int bombs = SceneEnv.NoGrenadesLeft;
                // The keyboard works like the pad: Y opens the shop, L and R move, A buys and X
                // leaves.
                driver.Key(Keys.Y);
                Assert.Equal("Shoppingscreen", driver.State);
                driver.Key(Keys.L);
                // L from item 0 wraps to item 4; two Rs then wrap to item 0 and move on to item 1,
                // the firebomb.
                Assert.Equal(4, Player.selectedGunItem);
                driver.Key(Keys.R);
                driver.Key(Keys.R);
                // Held over two updates, the A key buys one firebomb.
                driver.Key(Keys.A);
                Assert.Equal(bombs + 1, SceneEnv.NoGrenadesLeft);
                Assert.Equal(800, Player.MoneyLeft);
                driver.Key(Keys.X);
                Assert.Equal("LevelEndScreen", driver.State);
            }
        }
    }
}
