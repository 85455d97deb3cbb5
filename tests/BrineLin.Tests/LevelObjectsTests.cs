/*
 * Checks the objects placed in a level. Each test moves bodies or sets fields directly, steps
 * frames, and then reads the game's own reactions from SceneEnv, the zombies and the objects.
 * GoOnTo reaches a later level the way a player would. It sets the counter to the level before,
 * meets its target and presses A through the end screen, and in Adventure through the objective
 * screen too. It then runs an optional action at the first frame of play and steps three more
 * frames. Trigger distances are probed with small offsets, such as 41 units from the house (no
 * reaction) against 39 (the zombie comes out). Tests past the trial's third level, or in Wipeout,
 * run inside GameDriver.Paid.
 */
using System;
using GameTemplateUpdated;
using Microsoft.Xna.Framework;
using SynapseGaming.LightingSystem.Core;
using Xunit;

namespace BrineLin.Tests
{
    /// <summary>
    /// What a level holds besides the zombies in the open: the civilian, zombies hidden in houses,
    /// snowmen and chimneys, the torch battery, the zombie heaps and Wipeout's barrels. Later
    /// levels are reached as the player does, by winning the one before.
    /// </summary>
    public class LevelObjectsTests
    {
        /// <summary>
        /// Wins the running level as the given level's predecessor and starts the given level;
        /// what is to be changed before its zombies come out is done at its first frame of play.
        /// </summary>
        private static void GoOnTo(GameDriver driver, int level, Action beforeZombies = null)
        {
            // The counter is set one below the wanted level because winning raises it by one.
            SceneEnv.currentLevel = level - 1;
            SceneEnv.NoofAliensShot = SceneEnv.totalAlientobeShot;
            SceneEnv.GotTorchLight = true;
            driver.StepUntil(() => driver.State == "LevelEndScreen");
            driver.Press(GameDriver.A);
            // Only Adventure shows an objective screen between levels. Wipeout goes from the end
            // screen straight back to Run.
            if (SceneEnv.gameTheme == GameTheme.Adventure)
            {
                driver.StepUntil(() => driver.State == "ObjectiveScreen");
                driver.Press(GameDriver.A);
            }
            driver.StepUntil(() => driver.State == "Run");
            Assert.Equal(level, SceneEnv.currentLevel);
            // The action runs before the three steps below, so a change such as hiding the snowmen
            // is already in place when the zombies pick where to hide.
            if (beforeZombies != null)
                beforeZombies();
            driver.Step(3);
        }

        [Fact]
        public void AZombieAtTheCivilianWearsDownTheCivilianBarOnTheHud()
        {
            using (GameDriver driver = new GameDriver())
            {
                driver.PlayLevel();
                // A walking zombie is picked because the next lines steer it and then wait for it
                // to switch to Attack.
                Alien zombie = SceneEnv.lstAliens.Find(a => a.state == AlienState.Walk);
                zombie.IsTargettingTheCivilian = true;
                zombie.targetPosition = SceneEnv.Man1.body.Position;
                // It is placed one unit from the civilian so it reaches attack within the 5 frames
                // allowed.
                zombie.body.position = SceneEnv.Man1.body.Position + new Vector3(1, 0, 0);
                driver.StepUntil(() => zombie.state == AlienState.Attack, 5);
                driver.Step(50);
                Assert.True(SceneEnv.IsManGettingAttacked);
                // After about 50 frames of attack the civilian's health is 97 or 98, and the
                // civilian bar's rectangle is expected to be 77 high.
                Assert.InRange(SceneEnv.Man1.Health, 97, 98);
                Assert.Equal(77, SceneEnv.healthRect.Height);
            }
        }

        [Fact]
        public void WalkingUpToASnowmanBurstsItAndLetsTheZombieHidingInItOut()
        {
            using (GameDriver driver = new GameDriver())
            {
                driver.PlayLevel();
                // On level 3 a zombie hides inside a snowman at exactly the snowman's position,
                // and that match is how the snowman is found below.
                GoOnTo(driver, 3);
                Player player = (Player)driver.Field("player");
                Alien hidden = SceneEnv.lstAliens.Find(a => a.IsHidingInsideSnowMan);
                SnowManSample snowman = SceneEnv.lstSnowMans.Find(m => m.body.Position == hidden.body.position);
                Vector3 start = hidden.body.position;
                // The player's position is taken from the current gun's body. Putting it 39 units
                // away is close enough to burst the snowman within 3 frames.
                player.currentGun.body.Position = start + new Vector3(39, 0, 0);
                driver.Step(3);
                Assert.Equal(ObjectVisibility.None, snowman.sceneObject.Visibility);
                Assert.True(hidden.IsFreedUp);
                Assert.False(hidden.IsHidingInsideSnowMan);
                Assert.NotEqual(start, hidden.body.position);
            }
        }

        [Fact]
        public void AZombieHidingInAHouseStaysInOutOfReachAndComesOutWithinForty()
        {
            GameDriver.Paid(() =>
            {
                using (GameDriver driver = new GameDriver())
                {
                    driver.PlayLevel();
                    // With the level's one snowman gone, every hiding place taken is the house.
                    GoOnTo(driver, 4, () => SceneEnv.lstSnowMans.ForEach(m => m.sceneObject.Visibility = ObjectVisibility.None));
                    Player player = (Player)driver.Field("player");
                    Alien hidden = SceneEnv.lstAliens.Find(a => a.IsHidingInsideTheHouse);
                    Vector3 house = hidden.body.position;
                    // At 41 units along Z the zombie stays put and hidden for 10 frames. At 39
                    // units it is freed and moves within 3 frames.
                    player.currentGun.body.Position = house + new Vector3(0, 0, 41);
                    driver.Step(10);
                    Assert.Equal(house, hidden.body.position);
                    Assert.True(hidden.IsHidingInsideTheHouse);
                    player.currentGun.body.Position = house + new Vector3(0, 0, 39);
                    driver.Step(3);
                    Assert.True(hidden.IsFreedUp);
                    Assert.NotEqual(house, hidden.body.position);
                }
            });
        }

        [Fact]
        public void AZombieHidingInTheHouseOfLevelElevenWearsDownTheHouseBar()
        {
            GameDriver.Paid(() =>
            {
                using (GameDriver driver = new GameDriver())
                {
                    driver.PlayLevel();
                    // With the level's snowman gone, a zombie that hides takes the house.
                    GoOnTo(driver, 11, () => SceneEnv.lstSnowMans.ForEach(m => m.sceneObject.Visibility = ObjectVisibility.None));
                    // Waits until a zombie has taken house position 16. That house's health is
                    // read from index 16 of lstBuildingHealths.
                    driver.StepUntil(() => SceneEnv.lstAliens.Exists(a => a.IsHidingInsideTheHouse && a.HousePositionNumber == 16));
                    driver.Step(100);
                    Assert.True(SceneEnv.lstBuildingHealths[16] < 100);
                    // A height of 80 or more counts as a full bar, so the house bar must have
                    // shrunk below 80.
                    Assert.True(SceneEnv.houseHealthRect.Height < 80, "the house bar stays full");
                }
            });
        }

        [Fact]
        public void AChimneyZombieJumpsDownAfterItsHidingTimeAndWalks()
        {
            GameDriver.Paid(() =>
            {
                using (GameDriver driver = new GameDriver())
                {
                    driver.PlayLevel();
                    GoOnTo(driver, 4);
                    // On level 4 the first zombie in Hide is the chimney one. Skip passes its
                    // randomJumpTimeFactor in one go, and one more Step makes it jump.
                    Alien inChimney = SceneEnv.lstAliens.Find(a => a.state == AlienState.Hide);
                    driver.Step(10);
                    Assert.Equal(AlienState.Hide, inChimney.state);
                    driver.Skip(inChimney.randomJumpTimeFactor);
                    driver.Step();
                    Assert.Equal(AlienState.Jump, inChimney.state);
                    driver.StepUntil(() => inChimney.state == AlienState.Walk, 300);
                    Assert.True(inChimney.IsFreedUp);
                    // Once walking, it stands on the ground with a height between 0 and 2.
                    Assert.InRange(inChimney.body.position.Y, 0, 2);
                }
            });
        }

        [Fact]
        public void WipeoutLevelOneChimneyZombiesStartInChimneyZeroAndJumpDownToWalk()
        {
            GameDriver.Paid(() =>
            {
                using (GameDriver driver = new GameDriver())
                {
                    driver.PlayLevel(wipeout: true);
                    // Three frames let the level place its chimney zombies. The check that chimney
                    // 0's base is not zero shows the base was actually set.
                    driver.Step(3);
                    Vector3 chimneyBase = SceneEnv.lstChimneys[0].zombieBasePosition;
                    Assert.NotEqual(Vector3.Zero, chimneyBase);
                    Alien[] inChimney = SceneEnv.lstAliens.FindAll(a => a.IsHidingInChimeny).ToArray();
                    Assert.NotEmpty(inChimney);
                    Assert.All(inChimney, a => Assert.Equal(chimneyBase, a.body.position));
                    // Only the first chimney zombie's hiding time is skipped, so only that zombie
                    // is followed to Walk.
                    driver.Skip(inChimney[0].randomJumpTimeFactor);
                    driver.StepUntil(() => inChimney[0].state == AlienState.Walk, 300);
                    Assert.InRange(inChimney[0].body.position.Y, 0, 2);
                }
            });
        }

        [Fact]
        public void BSwapsALowTorchBatteryForASpare()
        {
            using (GameDriver driver = new GameDriver())
            {
                driver.PlayLevel();
                GoOnTo(driver, 2);
                // With one spare and the torch at 50, B swaps them: the battery goes to 100 and
                // the spare count to 0.
                SceneEnv.NoOfBatteriesPresent = 1;
                SceneEnv.BatteryHealth = 50;
                driver.Press(GameDriver.B);
                Assert.Equal(100, SceneEnv.BatteryHealth);
                Assert.Equal(0, SceneEnv.NoOfBatteriesPresent);
                Assert.Equal("Battery Replaced", SceneEnv.messageString);
            }
        }

        [Fact]
        public void TheTorchBatteryDrainsFiveEveryFiveSecondsAndWithNoSpareLeftDies()
        {
            using (GameDriver driver = new GameDriver())
            {
                driver.PlayLevel();
                GoOnTo(driver, 2);
                Assert.Equal(100, SceneEnv.BatteryHealth);
                Assert.Equal(0, SceneEnv.NoOfBatteriesPresent);
                // Level 2 starts with a full torch and no spare. Five skipped seconds plus two
                // frames for the drain to run take it from 100 to 95.
                driver.Skip(5);
                driver.Step(2);
                Assert.Equal(95, SceneEnv.BatteryHealth);
                // At 95, B with a spare leaves the battery as it is, while at 50 it swapped. The
                // threshold lies between those two values.
                SceneEnv.NoOfBatteriesPresent = 1;
                driver.Press(GameDriver.B);
                Assert.Equal(95, SceneEnv.BatteryHealth);
                SceneEnv.NoOfBatteriesPresent = 0;
                // At 5 with no spare, the next drain reaches 0. The torch message is shown and the
                // hero's spotlight intensity drops to 0.
                SceneEnv.BatteryHealth = 5;
                driver.Skip(5);
                driver.Step(2);
                Assert.Equal(0, SceneEnv.BatteryHealth);
                Assert.Equal("Torch Battery Died", SceneEnv.messageString);
                Assert.Equal(0, SceneEnv.spotLightOfHero.Intensity);
            }
        }

        [Fact]
        public void AFirebombOnAZombieHeapSetsItAlightAndItSinks()
        {
            GameDriver.Paid(() =>
            {
                using (GameDriver driver = new GameDriver())
                {
                    driver.PlayLevel();
                    GoOnTo(driver, 5);
                    ZombieHeap heap = SceneEnv.lstZombieBodies.Find(h => h.sceneObject.Visibility != ObjectVisibility.None);
                    // One firebomb is given. Axis 4 is held at 32767, the largest signed 16-bit
                    // value, for two frames to throw it, then released.
                    SceneEnv.NoGrenadesLeft = 1;
                    driver.Axis(4, 32767);
                    driver.Step(2);
                    driver.Axis(4, 0);
                    Grenade bomb = Player.lstgrenade.Find(g => g.state == BulletModelState.Moving);
                    // While the bomb flies, the heap is kept directly under it on the ground
                    // plane, so the bomb lands on the heap wherever it comes down.
                    while (bomb.state == BulletModelState.Moving)
                    {
                        heap.body.Position = new Vector3(bomb.body.Position.X, 0, bomb.body.Position.Z);
                        driver.Step();
                    }
                    // Seventy frames later the heap is burnt, its fire circle shows, and its body
                    // has sunk below -1.
                    driver.Step(70);
                    Assert.True(heap.IsZombieHeapBurnt);
                    Assert.NotEqual(ObjectVisibility.None, heap.fireCircle.sceneObject.Visibility);
                    Assert.True(heap.body.Position.Y < -1);
                }
            });
        }

        [Fact]
        public void AnUnburntHeapWakesFiveZombiesOnceTheTargetIsMetAndAFirebombBoxComesWhenTheBombsRunOut()
        {
            GameDriver.Paid(() =>
            {
                using (GameDriver driver = new GameDriver())
                {
                    driver.PlayLevel();
                    GoOnTo(driver, 5);
                    Player player = (Player)driver.Field("player");
                    ZombieHeap heap = SceneEnv.lstZombieBodies.Find(h => h.sceneObject.Visibility != ObjectVisibility.None);
                    // With the target met, coming within 59 units of an unburnt heap raises the
                    // target by 5 and sets zombies walking from the heap.
                    int target = SceneEnv.totalAlientobeShot;
                    SceneEnv.NoofAliensShot = target;
                    Alien free = SceneEnv.lstAliens.Find(a => a.state == AlienState.Walk);
                    // The zombie is set to None first, so a Walk state within 2 units of the heap
                    // can only come from the heap waking it.
                    free.state = AlienState.None;
                    player.currentGun.body.Position = heap.body.Position + new Vector3(59, 0, 0);
                    driver.Step(3);
                    Assert.Equal(target + 5, SceneEnv.totalAlientobeShot);
                    Assert.Equal(AlienState.Walk, free.state);
                    Assert.InRange(Vector3.Distance(free.body.position, heap.body.Position), 0, 2);
                    // With no firebombs and 2500 money, a firebomb box is alive after 30 seconds.
                    // Walking onto it gives 5 firebombs and takes 1000 money (2500 to 1500).
                    SceneEnv.NoGrenadesLeft = 0;
                    Player.MoneyLeft = 2500;
                    driver.Step();
                    driver.Skip(30);
                    driver.Step(2);
                    Assert.True(SceneEnv.FirstGrenadeBox.IsAlive);
                    player.currentGun.body.Position = SceneEnv.FirstGrenadeBox.body.Position;
                    driver.Step(2);
                    Assert.Equal(5, SceneEnv.NoGrenadesLeft);
                    Assert.Equal(1500, Player.MoneyLeft);
                }
            });
        }

        [Fact]
        public void WalkingIntoABarrelBreaksItIntoAnAcidCircleThatHoldsZombies()
        {
            GameDriver.Paid(() =>
            {
                using (GameDriver driver = new GameDriver())
                {
                    driver.PlayLevel(wipeout: true);
                    GoOnTo(driver, 4);
                    Player player = (Player)driver.Field("player");
                    // A barrel that is shown is picked. Standing 4 units from it counts as walking
                    // into it and breaks it within one frame.
                    BloodBox barrel = SceneEnv.lstBloodBoxes.Find(b => b.sceneObject.Visibility != ObjectVisibility.None);
                    Alien zombie = SceneEnv.lstAliens.Find(a => a.state == AlienState.Walk);
                    player.currentGun.body.Position = barrel.body.Position + new Vector3(4, 0, 0);
                    driver.Step();
                    Assert.Equal(ObjectVisibility.None, barrel.sceneObject.Visibility);
                    Assert.NotEqual(ObjectVisibility.None, barrel.bloodCircle.sceneObject.Visibility);
                    // A zombie 9 units from the acid circle's centre is held there: after 10
                    // frames it is stuck at the same position.
                    zombie.body.position = barrel.bloodCircle.body.Position + new Vector3(9, 0, 0);
                    Vector3 stuck = zombie.body.position;
                    driver.Step(10);
                    Assert.True(zombie.IsStuckUp);
                    Assert.Equal(stuck, zombie.body.position);
                }
            });
        }

        [Fact]
        public void AShotBreaksABarrelTooAndItsCircleDriesUpAfterFifteenSeconds()
        {
            GameDriver.Paid(() =>
            {
                using (GameDriver driver = new GameDriver())
                {
                    driver.PlayLevel(wipeout: true);
                    // Wipeout level 1 shows no barrel, which is why the test moves on to level 4
                    // first.
                    Assert.DoesNotContain(SceneEnv.lstBloodBoxes, b => b.sceneObject.Visibility != ObjectVisibility.None);
                    GoOnTo(driver, 4);
                    Player player = (Player)driver.Field("player");
                    BloodBox barrel = SceneEnv.lstBloodBoxes.Find(b => b.sceneObject.Visibility != ObjectVisibility.None);
                    // Axis 5 held at its maximum fires the current gun, and it is released as soon
                    // as a bullet is active.
                    driver.Axis(5, 32767);
                    driver.StepUntil(() => player.currentGun.lstbullet.Exists(b => b.isActive), 3);
                    driver.Axis(5, 0);
                    Bullet bullet = player.currentGun.lstbullet.Find(b => b.isActive);
                    // The barrel is moved onto the bullet's ray, one bulletSpeed step ahead of the
                    // bullet's position, so the bullet meets it at the next step.
                    barrel.body.Position = bullet.body.Position + bullet.bulletRay.Direction * player.currentGun.bulletSpeed;
                    driver.Step();
                    Assert.Equal(ObjectVisibility.None, barrel.sceneObject.Visibility);
                    Assert.NotEqual(ObjectVisibility.None, barrel.bloodCircle.sceneObject.Visibility);
                    Alien zombie = SceneEnv.lstAliens.Find(a => a.state == AlienState.Walk);
                    zombie.body.position = barrel.bloodCircle.body.Position + new Vector3(9, 0, 0);
                    driver.Step(2);
                    Assert.True(zombie.IsStuckUp);
                    // Fifteen seconds later the acid circle is hidden and the zombie is no longer
                    // held.
                    driver.Skip(15);
                    driver.Step(2);
                    Assert.Equal(ObjectVisibility.None, barrel.bloodCircle.sceneObject.Visibility);
                    Assert.False(zombie.IsStuckUp);
                }
            });
        }
    }
}
