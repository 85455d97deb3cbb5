/*
 * Each test plays into level 1 (or Wipeout when paid) and then sets SceneEnv statics directly to
 * reach one rule quickly, instead of playing until it happens. The rules checked are how the kill
 * target grows, when the start positions are used up, collecting the torch, the firebomb's reach,
 * and the task list and city map screens.
 */
using GameTemplateUpdated;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace BrineLin.Tests
{
    /// <summary>
    /// The rules a level rests on, in a level reached through the menus: the kill target, the
    /// spawn places, the torch, the firebomb's reach, the task list and the city map.
    /// </summary>
    public class PlayRulesTests
    {
        [Fact]
        public void TheKillTargetGrowsByFiveEachPeriodUpToTheLevelCap()
        {
            using (GameDriver driver = new GameDriver())
            {
                driver.PlayLevel();
                // Level 1 starts with a target of 20; each pass of Skip(12) and two updates is one
                // growth period, so the target goes 25, 30, then stays at 30, the cap.
                Assert.Equal(20, SceneEnv.totalAlientobeShot);
                for (int target = 25; target <= 35; target += 5)
                {
                    driver.Skip(12);
                    driver.Step(2);
                    Assert.Equal(target > 30 ? 30 : target, SceneEnv.totalAlientobeShot);
                }
                // The last growth leaves "Zombies Multiplied" as the message.
                Assert.Equal("Zombies Multiplied", SceneEnv.messageString);
            }
        }

        [Fact]
        public void TheHidingPlacesOfTheLevelStartEndAfterTwentySpawnsOnLevelsThreeAndSixteen()
        {
            using (GameDriver driver = new GameDriver())
            {
                driver.PlayLevel();
                // Twenty spawns are marked as done, so on either level the start positions count
                // as taken once ChooseZombiePositionsPerLevel runs.
                SceneEnv.totalAliensGenerated = 20;
                foreach (int level in new[] { 3, 16 })
                {
                    SceneEnv.currentLevel = level;
                    // The flag is cleared before each call so the assertion sees only what that
                    // call did.
                    SceneEnv.LevelStartZombiesPositionsTaken = false;
                    SceneEnv.lstAliens[0].ChooseZombiePositionsPerLevel();
                    Assert.True(SceneEnv.LevelStartZombiesPositionsTaken);
                }
            }
        }

        [Fact]
        public void WalkingToTheTorchCollectsItAndLevelOneIsWonOnlyWithIt()
        {
            using (GameDriver driver = new GameDriver())
            {
                driver.PlayLevel();
                Player player = (Player)driver.Field("player");
                // The kill target is met, yet after the skip the level stays at Run, because level
                // 1 also needs the torch.
                SceneEnv.NoofAliensShot = SceneEnv.totalAlientobeShot;
                driver.Skip(2);
                driver.Step(2);
                Assert.Equal("Run", driver.State);
                // The gun is moved to an offset of (3, -2, 0) from the torch, close enough to
                // collect it within two updates.
                player.currentGun.body.Position = SceneEnv.torchLight.body.Position + new Vector3(3, -2, 0);
                driver.Step(2);
                Assert.True(SceneEnv.GotTorchLight);
                Assert.Equal("Collected TorchLight", SceneEnv.messageString);
                // With the target and the torch both met, the level moves on to EndTransition.
                driver.Skip(2);
                driver.Step(2);
                Assert.Equal("EndTransition", driver.State);
            }
        }

        [Fact]
        public void AFirebombSparesZombiesOutOfReachOrStillHiddenAndKillsACivilianClose()
        {
            using (GameDriver driver = new GameDriver())
            {
                driver.PlayLevel();
                SceneEnv.NoGrenadesLeft = 1;
                // Axis 4 held at full throws the one firebomb given.
                driver.Axis(4, 32767);
                driver.Step(2);
                Grenade bomb = Player.lstgrenade.Find(g => g.state == BulletModelState.Moving);
                Alien far = SceneEnv.lstAliens.Find(a => a.state == AlienState.Walk);
                Alien hidden = SceneEnv.lstAliens.Find(a => a.state == AlienState.Walk && a != far);
                // On each update while the bomb flies, positions are set again around the point
                // under it: one zombie 21 units off on X, a second on the spot but with IsFreedUp
                // false, and the civilian Man1 9 units off on Z.
                while (bomb.state == BulletModelState.Moving)
                {
                    Vector3 ground = new Vector3(bomb.body.Position.X, 0, bomb.body.Position.Z);
                    far.body.position = ground + new Vector3(21, 0, 0);
                    hidden.body.position = ground;
                    hidden.IsFreedUp = false;
                    SceneEnv.Man1.body.Position = ground + new Vector3(0, 0, 9);
                    driver.Step();
                }
                Assert.NotEqual(AlienState.Dead, far.state);
                Assert.NotEqual(AlienState.Dead, hidden.state);
                // Only the civilian dies: 21 units is beyond the blast's reach, 9 is within it,
                // and a zombie not yet freed is spared.
                Assert.Equal(0, SceneEnv.Man1.Health);
                driver.Step(2);
                // Killing the civilian ends the level.
                Assert.Equal("EndTransition", driver.State);
            }
        }

        [Fact]
        public void OOpensTheTaskListInAdventureAndYGoesBackToPlay()
        {
            using (GameDriver driver = new GameDriver())
            {
                driver.PlayLevel();
                // O is held across two updates before release; the task screen then opens, and Y
                // on the pad returns to Run.
                driver.Key(Keys.O, true);
                driver.Step(2);
                driver.Key(Keys.O, false);
                Assert.Equal("TaskScreen", driver.State);
                driver.Press(GameDriver.Y);
                Assert.Equal("Run", driver.State);
            }
        }

        [Fact]
        public void LeftShoulderOpensTheCityMapInWipeoutAndAgainGoesBackToPlay()
        {
            GameDriver.Paid(() =>
            {
                using (GameDriver driver = new GameDriver())
                {
                    // Wipeout is open only in the bought game, so this runs under GameDriver.Paid;
                    // the left shoulder toggles the city map both ways.
                    driver.PlayLevel(wipeout: true);
                    driver.Press(GameDriver.LeftShoulder);
                    Assert.Equal("CityMapScreen", driver.State);
                    driver.Press(GameDriver.LeftShoulder);
                    Assert.Equal("Run", driver.State);
                }
            });
        }
    }
}
