/*
 * Follows the player's path into a level and then the controls inside it, reading results from the
 * Player and SceneEnv statics and from the player field taken out of the game. Input goes through
 * the driver as pad axes (1 moves, 2 turns, 4 throws a firebomb, 5 fires), buttons and keys, each
 * followed by updates. Counts, score and money are checked against the values a fresh level starts
 * with. To make a hit certain without aiming, several tests put a zombie where a bullet or bomb
 * will be on the next update.
 */
using GameTemplateUpdated;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace BrineLin.Tests
{
    /// <summary>
    /// Play as the player does: from the main menu into a level, then the controls in the level.
    /// </summary>
    public class PlayTests
    {
        [Fact]
        public void AdventureGoesThroughTheCutSceneAndTheBriefingIntoLevelOne()
        {
            using (GameDriver driver = new GameDriver())
            {
                driver.ToMainMenu();
                // The first A opens the mode screen and the second starts Adventure.
                driver.Press(GameDriver.A);
                driver.Press(GameDriver.A);
                // Run is reached first while the level's script scene is not yet done; A skips it
                // to the objective screen, and a second A starts the level's start transition.
                driver.StepUntil(() => driver.State == "Run");
                Assert.False(SceneEnv.LevelScriptSceneDone);
                driver.Press(GameDriver.A);
                Assert.Equal("ObjectiveScreen", driver.State);
                driver.Press(GameDriver.A);
                Assert.Equal("StartTransition", driver.State);
                driver.StepUntil(() => driver.State == "Run");
                Assert.Equal(GameTheme.Adventure, SceneEnv.gameTheme);
                Assert.Equal(1, SceneEnv.currentLevel);
                // The first available weapon starts level 1 with 500 rounds.
                Assert.Equal(500, Player.lstAvailableWeapons[0].totalbullets);
            }
        }

        [Fact]
        public void ZombiesComeOutWalkToThePlayerAndHurtHim()
        {
            using (GameDriver driver = new GameDriver())
            {
                driver.PlayLevel();
                driver.Step(2);
                // Two updates in, all 20 of the level's zombies have been generated and some are
                // walking.
                Assert.Equal(20, SceneEnv.totalAliensGenerated);
                Assert.Contains(SceneEnv.lstAliens, a => a.state == AlienState.Walk);
                // Waits until the player is hurt or the civilian is attacked, after which at least
                // one zombie must be attacking.
                driver.StepUntil(() => Player.Health < 100 || SceneEnv.IsManGettingAttacked);
                Assert.Contains(SceneEnv.lstAliens, a => a.state == AlienState.Attack);
            }
        }
    
        [Fact]
        public void LeftStickMovesRightStickTurnsUpKeyPitches()
        {
            using (GameDriver driver = new GameDriver())
            {
                driver.PlayLevel();
                Player player = (Player)driver.Field("player");
                Vector3 start = player.currentGun.body.Position;
                Vector3 rotation = player.rotation;
                // Full deflection on axis 1 for ten updates moves the gun body between 5 and 6.1
                // units, about 0.5 to 0.6 per update.
                driver.Axis(1, -32767);
                driver.Step(10);
                driver.Axis(1, 0);
                Assert.InRange(Vector3.Distance(start, player.currentGun.body.Position), 5f, 6.1f);
                driver.Axis(2, 32767);
                driver.Step(5);
                driver.Axis(2, 0);
                Assert.True(player.rotation.Y > rotation.Y);
                // The Up key held for five updates raises the pitch; after all the turning, the
                // gun's yaw must still match the player's.
                driver.Key(Keys.Up, true);
                driver.Step(5);
                driver.Key(Keys.Up, false);
                Assert.True(player.rotation.X > rotation.X);
                Assert.Equal(player.rotation.Y, player.currentGun.body.EulerRotation.Y, 3);
            }
        }

        [Fact]
        public void YSwitchesToTheFirstPersonCamera()
        {
            using (GameDriver driver = new GameDriver())
            {
                driver.PlayLevel();
                Player player = (Player)driver.Field("player");
                Assert.False(player.fpsCamOn);
                driver.Press(GameDriver.Y);
                Assert.True(player.fpsCamOn);
                // The first person camera sits 1 up and 1.5 along Z from the player.
                Assert.Equal(new Vector3(0, 1, 1.5f), player.camOffset);
            }
        }

        [Fact]
        public void AShotThatHitsAZombieKillsItForAHundred()
        {
            using (GameDriver driver = new GameDriver())
            {
                driver.PlayLevel();
                Player player = (Player)driver.Field("player");
                int bullets = player.currentGun.totalbullets;
                driver.Axis(5, 32767);
                // Fires until a bullet is active, then lets go so that only that one round is
                // spent.
                driver.StepUntil(() => player.currentGun.lstbullet.Exists(b => b.isActive), 3);
                driver.Axis(5, 0);
                Bullet bullet = player.currentGun.lstbullet.Find(b => b.isActive);
                Alien zombie = SceneEnv.lstAliens.Find(a => a.state == AlienState.Walk);
                // The zombie is put on the ground under where the bullet will be after one more
                // update: its position plus its direction times the gun's bullet speed.
                Vector3 ahead = bullet.body.Position + bullet.bulletRay.Direction * player.currentGun.bulletSpeed;
                zombie.body.position = new Vector3(ahead.X, 0, ahead.Z);
                driver.Step();
                Assert.Equal(AlienState.Dead, zombie.state);
                Assert.Equal(1, SceneEnv.NoofAliensShot);
                // One kill pays 100 to both the score and the money, which start at 0.
                Assert.Equal(100, SceneEnv.Score);
                Assert.Equal(100, Player.MoneyLeft);
                Assert.Equal(bullets - 1, player.currentGun.totalbullets);
            }
        }

        [Fact]
        public void DPadSwitchesToTheMachineGunOnceBought()
        {
            using (GameDriver driver = new GameDriver())
            {
                driver.PlayLevel();
                Player player = (Player)driver.Field("player");
                Assert.Same(player.pistol, player.currentGun);
                // Index 3 of the machine items is the machine gun; it only counts as owned once it
                // is both marked bought and added to the available weapons, which the D-pad cycles
                // through.
                Player.lstMachineItem[3].IsBought = true;
                Player.lstAvailableWeapons.Add(Player.lstMachineItem[3]);
                driver.Press(GameDriver.DPadRight);
                Assert.Same(player.machineGun, player.currentGun);
                driver.Press(GameDriver.DPadLeft);
                Assert.Same(player.pistol, player.currentGun);
            }
        }

        [Fact]
        public void AFirebombKillsTheZombiesWhereItLandsForFiftyEach()
        {
            using (GameDriver driver = new GameDriver())
            {
                driver.PlayLevel();
                SceneEnv.NoGrenadesLeft = 1;
                // Axis 4 throws one firebomb, and the count drops from 1 to 0.
                driver.Axis(4, 32767);
                driver.Step(2);
                driver.Axis(4, 0);
                Assert.Equal(0, SceneEnv.NoGrenadesLeft);
                Grenade bomb = Player.lstgrenade.Find(g => g.state == BulletModelState.Moving);
                Alien zombie = SceneEnv.lstAliens.Find(a => a.state == AlienState.Walk);
                // The zombie is kept under the bomb for its whole flight, so it is wherever the
                // bomb lands.
                while (bomb.state == BulletModelState.Moving)
                {
                    zombie.body.position = new Vector3(bomb.body.Position.X, 0, bomb.body.Position.Z);
                    driver.Step();
                }
                Assert.Equal(AlienState.Dead, zombie.state);
                // A firebomb kill pays 50, half of a shot kill.
                Assert.Equal(50, SceneEnv.Score);
                Assert.Equal(50, Player.MoneyLeft);
                // Held over two updates, the U key throws one firebomb.
                SceneEnv.NoGrenadesLeft = 2;
                driver.Key(Keys.U);
                Assert.Equal(1, SceneEnv.NoGrenadesLeft);
            }
        }
    }
}
