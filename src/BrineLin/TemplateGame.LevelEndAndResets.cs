/*
 * Handles level completion and the cleanup that follows it, plus a few loaders for the game class.
 * LevelEndedOrnot checks the current theme and level number against shared SceneEnv counters, and
 * when a level's goal is met it calls LevelAfterReset before returning true, so every check that
 * succeeds also runs the reset. LevelAfterReset hides and clears per-level objects held in
 * SceneEnv and on the player. LevelRestartReset instead puts score, money, grenades and two guns'
 * bullet counts back to values saved in SceneEnv. LoadBloodPatches creates 26 patches, and the 26
 * counters cleared in LevelAfterReset line up with them by index. CreateLampPost and LoadAudio
 * build a hidden lamp post and the looping background sound.
 */
using DPSF.ParticleSystems;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using GameTemplateUpdated;
using SynapseGaming.LightingSystem.Rendering;
using SynapseGaming.LightingSystem.Core;
using YEngine;
using SynapseGaming.LightingSystem.Rendering.Deferred;
using Microsoft.Xna.Framework.Storage;
using XNAnimation;
using Microsoft.Xna.Framework.Input.Touch;

namespace BrineLin
{
    public partial class TemplateGame : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// States the game can be in, from splash and menu screens through play, level end, restart
        /// and game over.
        /// </summary>
        private enum GamePlayState
        {
            None,
            SunburnScreen,
            FlashScreen,
            StartScreen,
            Menu,
            Run,
            CheckProfileStorage,
            StartTransition,
            ScriptSceneTransition,
            EndTransition,
            GameStart,
            GameEnd,
            Shoppingscreen,
            LevelReStart,
            LevelDone,
            LevelEnd,
            LevelFinishTransisition,
            LevelEndScreen,
            EndScreen,
            MiniGame,
            Camerazoom,
            ObjectiveScreen,
            TaskScreen,
            CityMapScreen,
            IntroScreen,
            Playing,
            Help,
            PauseMenu,
            GameMode,
            SettingMenu,

            GameModeName,
            OptionsMenu,
            CreditsMenu,
            HallofFame,
            HowToPlay,
            StartMenu,
            
            LoadingScreen,
            FinishedScreen,
            FinalScreen,
            MinigameScreen,
            GameOverScreen,
            LosingScreen,
            WinningScreen,
            CompletedScreen,
            MapScreen,
        }



        /// <summary>
        /// Adds 26 blood patch entries to SceneEnv.bloodPatches, all with the same texture, then
        /// gives each a fixed 100 by 100 rectangle and turns every one off. The list is appended to
        /// and never cleared here, so a second call would leave 52 entries with only the first 26
        /// placed.
        /// </summary>
        private void LoadBloodPatches()
        {
            int index = 0;

            // Each pass creates a new BloodPatch in the bPatch field; only the list keeps every
            // instance, and the field ends up holding the last one.
            for (index = 0; index < 26; index++)
            {
                bPatch = new GameTemplateUpdated.BloodPatch();
                bPatch.bloodPatchTex = Engine.Content.Load<Texture2D>("Content/TexturesNew/danger_128");
                SceneEnv.bloodPatches.Add(bPatch);
            }



            // Indices 0 to 25 address the right patches only if the list was empty before this
            // call, because the loop above appends rather than replaces; each rectangle is 100 by
            // 100 with a hand-set top-left corner.
            SceneEnv.bloodPatches[0].bloodPatchRectangle = new Rectangle(175, 67, 100, 100);
            SceneEnv.bloodPatches[1].bloodPatchRectangle = new Rectangle(395, 67, 100, 100);
            SceneEnv.bloodPatches[2].bloodPatchRectangle = new Rectangle(576, 67, 100, 100);
            SceneEnv.bloodPatches[3].bloodPatchRectangle = new Rectangle(620, 69, 100, 100);
            SceneEnv.bloodPatches[4].bloodPatchRectangle = new Rectangle(620, 69, 100, 100);
            SceneEnv.bloodPatches[5].bloodPatchRectangle = new Rectangle(285, 186, 100, 100);
            SceneEnv.bloodPatches[6].bloodPatchRectangle = new Rectangle(320, 186, 100, 100);
            SceneEnv.bloodPatches[7].bloodPatchRectangle = new Rectangle(650, 196, 100, 100);
            SceneEnv.bloodPatches[8].bloodPatchRectangle = new Rectangle(958, 190, 100, 100);
            SceneEnv.bloodPatches[9].bloodPatchRectangle = new Rectangle(958, 250, 100, 100);
            SceneEnv.bloodPatches[10].bloodPatchRectangle = new Rectangle(958, 312, 100, 100);
            SceneEnv.bloodPatches[11].bloodPatchRectangle = new Rectangle(958, 380, 100, 100);
            SceneEnv.bloodPatches[12].bloodPatchRectangle = new Rectangle(958, 462, 100, 100);
            SceneEnv.bloodPatches[13].bloodPatchRectangle = new Rectangle(802, 193, 100, 100);
            SceneEnv.bloodPatches[14].bloodPatchRectangle = new Rectangle(790, 303, 100, 100);
            SceneEnv.bloodPatches[15].bloodPatchRectangle = new Rectangle(802, 395, 100, 100);
            SceneEnv.bloodPatches[16].bloodPatchRectangle = new Rectangle(776, 527, 100, 100);
            SceneEnv.bloodPatches[17].bloodPatchRectangle = new Rectangle(608, 527, 100, 100);
            SceneEnv.bloodPatches[18].bloodPatchRectangle = new Rectangle(608, 527, 100, 100);
            SceneEnv.bloodPatches[19].bloodPatchRectangle = new Rectangle(382, 537, 100, 100);
            SceneEnv.bloodPatches[20].bloodPatchRectangle = new Rectangle(230, 527, 100, 100);
            SceneEnv.bloodPatches[21].bloodPatchRectangle = new Rectangle(367, 345, 100, 100);
            SceneEnv.bloodPatches[22].bloodPatchRectangle = new Rectangle(550, 333, 100, 100);
            SceneEnv.bloodPatches[23].bloodPatchRectangle = new Rectangle(367, 345, 100, 100);
            SceneEnv.bloodPatches[24].bloodPatchRectangle = new Rectangle(250, 302, 100, 100);
            SceneEnv.bloodPatches[25].bloodPatchRectangle = new Rectangle(357, 302, 100, 100);

            // Starts every patch switched off, so none is on until something sets its flag.
            for (index = 0; index < 26; index++)
            {
                SceneEnv.bloodPatches[index].isBloodPatchOn = false;
            }



        }

        /// <summary>
        /// Builds one lamp post from the shared model at Pos, at half size, with a complex-hull
        /// bound. That bound is limited by the minPos and maxPos fields, which must already hold
        /// the wanted limits. The new post is also left in the lampPost field, which each call
        /// overwrites, so callers must keep the returned reference.
        /// </summary>
        public GameTemplateUpdated.LampPost CreateLampPost(Vector3 Pos)
        {
            Model m = Engine.Content.Load<Model>("Content/Models/Lamppost/3d_lamp_post_model1");
            lampPost = new GameTemplateUpdated.LampPost();
            lampPost.body = new GameObject(ref m, Pos, BoundingBoxTypes.ComplexHull);
            lampPost.body.SetBoundaryPoints(minPos, maxPos);
            lampPost.body.IsDisposable = false;
            lampPost.body.Scale = new Vector3(0.5f);
            // In XNA's row-vector order this applies the Y, X and Z rotations first, then the
            // scale, then the translation, so the post turns and shrinks about its own origin
            // before moving to Pos.
            lampPost.World = Matrix.CreateRotationY(lampPost.body.EulerRotation.Y) *
                    Matrix.CreateRotationX(lampPost.body.EulerRotation.X) *
                     Matrix.CreateRotationZ(lampPost.body.EulerRotation.Z) *
                    Matrix.CreateScale(lampPost.body.Scale) *
                    Matrix.CreateTranslation(lampPost.body.Position);
            // LoadEffect takes World and sceneObject by ref, so it can fill lampPost.sceneObject,
            // which the next line then uses.
            LoadEffect(lampPost.body.Model, ref lampPost.World, ref lampPost.sceneObject);
            // The post starts hidden and has to be made visible before it shows.
            lampPost.sceneObject.Visibility = ObjectVisibility.None;
            return lampPost;
        }

        /// <summary>
        /// Returns true when the given level's goal is met under the current theme, having already
        /// run LevelAfterReset. Adventure levels 1 to 16 and Wipeout levels 1 to 28 need
        /// NoofAliensShot to reach totalAlientobeShot. Adventure level 1 also needs GotTorchLight,
        /// and Adventure levels 5 and 7 to 16 also need AllZombieBodyBurningDone. For example,
        /// Adventure level 5 with 12 of 12 aliens shot but bodies unburnt returns false and resets
        /// nothing.
        /// </summary>
        public bool LevelEndedOrnot(int Level)
        {

            if (SceneEnv.gameTheme == GameTheme.Adventure)
            {

                switch (Level)
                {
                    case 1:

                        // Uses >= rather than ==, so shooting more than the target still ends the
                        // level.
                        if (SceneEnv.NoofAliensShot >= SceneEnv.totalAlientobeShot
                           && SceneEnv.GotTorchLight == true)
                        {
                            // The reset runs before returning, so a caller that gets true finds
                            // the burning flag and per-level objects already cleared.
                            LevelAfterReset();
                            return true;
                        }

                        break;
                    case 2:

                        if (SceneEnv.NoofAliensShot >= SceneEnv.totalAlientobeShot)
                        {
                            LevelAfterReset();
                            return true;
                        }

                        break;
                    case 3:

                        if (SceneEnv.NoofAliensShot >= SceneEnv.totalAlientobeShot)
                        {
                            LevelAfterReset();
                            return true;
                        }
                        break;
                    case 4:

                        if (SceneEnv.NoofAliensShot >= SceneEnv.totalAlientobeShot)
                        {
                            LevelAfterReset();
                            return true;
                        }
                        break;
                    case 5:

                        // Level 5 is the first Adventure level that also waits for all zombie
                        // bodies to burn. LevelAfterReset clears AllZombieBodyBurningDone, so this
                        // condition has to be met again on each such level.
                        if (SceneEnv.NoofAliensShot >= SceneEnv.totalAlientobeShot
                            && SceneEnv.AllZombieBodyBurningDone == true)
                        {
                            LevelAfterReset();
                            return true;
                        }
                        break;
                    case 6:

                        if (SceneEnv.NoofAliensShot >= SceneEnv.totalAlientobeShot)
                        {
                            LevelAfterReset();
                            return true;
                        }
                        break;
                    case 7:

                        if (SceneEnv.NoofAliensShot >= SceneEnv.totalAlientobeShot
                            && SceneEnv.AllZombieBodyBurningDone == true)
                        {
                            LevelAfterReset();
                            return true;
                        }
                        break;
                    case 8:

                        if (SceneEnv.NoofAliensShot >= SceneEnv.totalAlientobeShot
                            && SceneEnv.AllZombieBodyBurningDone == true)
                        {
                            LevelAfterReset();
                            return true;
                        }
                        break;
                    case 9:

                        if (SceneEnv.NoofAliensShot >= SceneEnv.totalAlientobeShot
                            && SceneEnv.AllZombieBodyBurningDone == true)
                        {
                            LevelAfterReset();
                            return true;
                        }
                        break;
                    case 10:

                        if (SceneEnv.NoofAliensShot >= SceneEnv.totalAlientobeShot
                            && SceneEnv.AllZombieBodyBurningDone == true)
                        {
                            LevelAfterReset();
                            return true;
                        }

                        break;
                    case 11:

                        if (SceneEnv.NoofAliensShot >= SceneEnv.totalAlientobeShot
                            && SceneEnv.AllZombieBodyBurningDone == true)
                        {
                            LevelAfterReset();
                            return true;
                        }
                        break;
                    case 12:

                        if (SceneEnv.NoofAliensShot >= SceneEnv.totalAlientobeShot
                            && SceneEnv.AllZombieBodyBurningDone == true)
                        {
                            LevelAfterReset();
                            return true;
                        }

                        break;
                    case 13:

                        if (SceneEnv.NoofAliensShot >= SceneEnv.totalAlientobeShot
                            && SceneEnv.AllZombieBodyBurningDone == true)
                        {
                            LevelAfterReset();
                            return true;
                        }
                        break;
                    case 14:

                        if (SceneEnv.NoofAliensShot >= SceneEnv.totalAlientobeShot
                            && SceneEnv.AllZombieBodyBurningDone == true)
                        {
                            LevelAfterReset();
                            return true;
                        }
                        break;
                    case 15:

                        if (SceneEnv.NoofAliensShot >= SceneEnv.totalAlientobeShot
                            && SceneEnv.AllZombieBodyBurningDone == true)
                        {
                            LevelAfterReset();
                            return true;
                        }
                        break;
                    case 16:

                        if (SceneEnv.NoofAliensShot >= SceneEnv.totalAlientobeShot
                            && SceneEnv.AllZombieBodyBurningDone == true)
                        {
                            LevelAfterReset();
                            return true;
                        }
                        break;
                }

            }
            else if (SceneEnv.gameTheme == GameTheme.Wipeout)
            {
                // In Wipeout every level from 1 to 28 ends on the shot count alone.
                switch (Level)
                {
                    case 1:

                        if (SceneEnv.NoofAliensShot >= SceneEnv.totalAlientobeShot)
                        {
                            LevelAfterReset();
                            return true;
                        }
                        break;
                    case 2:

                        if (SceneEnv.NoofAliensShot >= SceneEnv.totalAlientobeShot)
                        {
                            LevelAfterReset();
                            return true;
                        }
                        break;
                    case 3:

                        if (SceneEnv.NoofAliensShot >= SceneEnv.totalAlientobeShot)
                        {
                            LevelAfterReset();
                            return true;
                        }
                        break;
                    case 4:

                        if (SceneEnv.NoofAliensShot >= SceneEnv.totalAlientobeShot)
                        {
                            LevelAfterReset();
                            return true;
                        }
                        break;
                    case 5:

                        if (SceneEnv.NoofAliensShot >= SceneEnv.totalAlientobeShot)
                        {
                            LevelAfterReset();
                            return true;
                        }
                        break;
                    case 6:

                        if (SceneEnv.NoofAliensShot >= SceneEnv.totalAlientobeShot)
                        {
                            LevelAfterReset();
                            return true;
                        }
                        break;
                    case 7:

                        if (SceneEnv.NoofAliensShot >= SceneEnv.totalAlientobeShot)
                        {
                            LevelAfterReset();
                            return true;
                        }
                        break;
                    case 8:

                        if (SceneEnv.NoofAliensShot >= SceneEnv.totalAlientobeShot)
                        {
                            LevelAfterReset();
                            return true;
                        }
                        break;
                    case 9:

                        if (SceneEnv.NoofAliensShot >= SceneEnv.totalAlientobeShot)
                        {
                            LevelAfterReset();
                            return true;
                        }
                        break;
                    case 10:

                        if (SceneEnv.NoofAliensShot >= SceneEnv.totalAlientobeShot)
                        {
                            LevelAfterReset();
                            return true;
                        }
                        break;
                    case 11:

                        if (SceneEnv.NoofAliensShot >= SceneEnv.totalAlientobeShot
                            )
                        {
                            LevelAfterReset();
                            return true;
                        }
                        break;
                    case 12:

                        if (SceneEnv.NoofAliensShot >= SceneEnv.totalAlientobeShot)
                        {
                            LevelAfterReset();
                            return true;
                        }
                        break;
                    case 13:

                        if (SceneEnv.NoofAliensShot >= SceneEnv.totalAlientobeShot)
                        {
                            LevelAfterReset();
                            return true;
                        }
                        break;
                    case 14:

                        if (SceneEnv.NoofAliensShot >= SceneEnv.totalAlientobeShot
                            )
                        {
                            LevelAfterReset();
                            return true;
                        }
                        break;
                    case 15:

                        if (SceneEnv.NoofAliensShot >= SceneEnv.totalAlientobeShot)
                        {
                            LevelAfterReset();
                            return true;
                        }
                        break;
                    case 16:

                        if (SceneEnv.NoofAliensShot >= SceneEnv.totalAlientobeShot)
                        {
                            LevelAfterReset();
                            return true;
                        }
                        break;
                    case 17:

                        if (SceneEnv.NoofAliensShot >= SceneEnv.totalAlientobeShot)
                        {
                            LevelAfterReset();
                            return true;
                        }
                        break;
                    case 18:

                        if (SceneEnv.NoofAliensShot >= SceneEnv.totalAlientobeShot)
                        {
                            LevelAfterReset();
                            return true;
                        }
                        break;
                    case 19:

                        if (SceneEnv.NoofAliensShot >= SceneEnv.totalAlientobeShot)
                        {
                            LevelAfterReset();
                            return true;
                        }
                        break;
                    case 20:

                        if (SceneEnv.NoofAliensShot >= SceneEnv.totalAlientobeShot)
                        {
                            LevelAfterReset();
                            return true;
                        }
                        break;
                    case 21:

                        if (SceneEnv.NoofAliensShot >= SceneEnv.totalAlientobeShot)
                        {
                            LevelAfterReset();
                            return true;
                        }
                        break;
                    case 22:

                        if (SceneEnv.NoofAliensShot >= SceneEnv.totalAlientobeShot)
                        {
                            LevelAfterReset();
                            return true;
                        }
                        break;
                    case 23:

                        if (SceneEnv.NoofAliensShot >= SceneEnv.totalAlientobeShot)
                        {
                            LevelAfterReset();
                            return true;
                        }
                        break;
                    case 24:

                        if (SceneEnv.NoofAliensShot >= SceneEnv.totalAlientobeShot)
                        {
                            LevelAfterReset();
                            return true;
                        }
                        break;
                    case 25:

                        if (SceneEnv.NoofAliensShot >= SceneEnv.totalAlientobeShot)
                        {
                            LevelAfterReset();
                            return true;
                        }
                        break;
                    case 26:

                        if (SceneEnv.NoofAliensShot >= SceneEnv.totalAlientobeShot)
                        {
                            LevelAfterReset();
                            return true;
                        }
                        break;
                    case 27:
                        if (SceneEnv.NoofAliensShot >= SceneEnv.totalAlientobeShot)
                        {
                            LevelAfterReset();
                            return true;
                        }

                        break;
                    case 28:
                        if (SceneEnv.NoofAliensShot >= SceneEnv.totalAlientobeShot)
                        {
                            LevelAfterReset();
                            return true;
                        }

                        break;
                }
            }

            // Reached when the theme is neither Adventure nor Wipeout, the level number has no
            // case, or the goal is not met yet.
            return false;
        }

        /// <summary>
        /// Clears per-level state once a level is finished. It resets flags and counters in
        /// SceneEnv and hides snowmen, blood boxes, grenades, the first grenade box and zombie
        /// bodies, calling UpdateWorld on each object after changing its visibility. Building
        /// health and zombie bodies are restored through SceneEnv helpers. Score, money and
        /// ammunition are not touched here.
        /// </summary>
        public void LevelAfterReset()
        {
            // Reads SceneEnv.currentLevel, so this battery top-up follows whatever level that
            // field holds at call time.
            if ((SceneEnv.currentLevel == 1)
                && (SceneEnv.gameTheme == GameTheme.Adventure))
            {
                // Only raises a zero or negative battery count to 1; a higher count is kept, so 0
                // becomes 1 and 3 stays 3.
                if (SceneEnv.NoOfBatteriesPresent <= 0)
                {
                    SceneEnv.NoOfBatteriesPresent = 1;
                }
            }

            // AllZombieBodyBurningDone is read by LevelEndedOrnot, so clearing it here means the
            // next burn level has to set it again before it can end.
            SceneEnv.AllZombieBodyBurningDone = false;
            SceneEnv.LevelStartZombiesPositionsTaken = false;
            SceneEnv.IfSnowMansPresentThisLevel = false;
            SceneEnv.IsZBDisturbed = false;
            SceneEnv.HowManyZombiesFromZB = 0;

            // Snowmen are hidden, not removed, so the list keeps its count; UpdateWorld follows
            // each visibility change.
            for (int i = 0; i < SceneEnv.lstSnowMans.Count; i++)
            {
                SceneEnv.lstSnowMans[i].sceneObject.Visibility = ObjectVisibility.None;
                SceneEnv.lstSnowMans[i].UpdateWorld();
            }

            SceneEnv.RestoreFourWinBuildingsHealth();
            SceneEnv.ResetZombieBodies();

            // The blood box count goes back to zero, and the loop below hides every box and its
            // circle.
            SceneEnv.NoOfBloodBoxesGenerated = 0;

            for (int i = 0; i < SceneEnv.lstBloodBoxes.Count; i++)
            {
                SceneEnv.lstBloodBoxes[i].sceneObject.Visibility = ObjectVisibility.None;
                SceneEnv.lstBloodBoxes[i].bloodCircle.sceneObject.Visibility = ObjectVisibility.None;
                SceneEnv.lstBloodBoxes[i].bloodCircle.UpdateWorld();
                SceneEnv.lstBloodBoxes[i].UpdateWorld();
            }


            // Clears the 26 blood patch counters, matching the 26 patches LoadBloodPatches
            // creates; bloodPatchesCount must have at least 26 slots or this throws.
            for (int i = 0; i < 26; i++)
            {
                SceneEnv.bloodPatchesCount[i] = 0;
            }


            // Every grenade is hidden, its timer flag stopped and its planted flag cleared, so
            // none carries a running fuse into the next level.
            for (int i = 0; i < Player.lstgrenade.Count; i++)
            {
                Player.lstgrenade[i].sceneObject.Visibility = ObjectVisibility.None;
                Player.lstgrenade[i].ChkGrenadeTimeUp.timeFlagStart = false;
                Player.lstgrenade[i].IsPlanted = false;
                Player.lstgrenade[i].UpdateWorld();
            }

            player.IsBombPlanted = false;
            player.heightReached = false;

            // The first grenade box is hidden and marked not alive, and GrenadeOffOn is cleared
            // with it.
            SceneEnv.FirstGrenadeBox.sceneObject.Visibility = ObjectVisibility.None;
            SceneEnv.FirstGrenadeBox.IsAlive = false;
            SceneEnv.GrenadeOffOn = false;
            SceneEnv.FirstGrenadeBox.UpdateWorld();

            // This runs after ResetZombieBodies, so any values that helper gave these visibility,
            // burn and spawn flags are overwritten with hidden and false here.
            for (int i = 0; i < SceneEnv.lstZombieBodies.Count; i++)
            {
                SceneEnv.lstZombieBodies[i].sceneObject.Visibility = ObjectVisibility.None;
                SceneEnv.lstZombieBodies[i].fireCircle.sceneObject.Visibility = ObjectVisibility.None;
                SceneEnv.lstZombieBodies[i].CanBurnZombieHeap = false;
                SceneEnv.lstZombieBodies[i].IsZombieHeapBurnt = false;
                SceneEnv.lstZombieBodies[i].GenerateSecurityZombies = false;
                SceneEnv.lstZombieBodies[i].fireCircle.UpdateWorld();
                SceneEnv.lstZombieBodies[i].UpdateWorld();
            }



        }

        /// <summary>
        /// Rolls the player back to values saved in SceneEnv for a restart: score and money both
        /// take levelRestartBeforeScore, and grenades and the bullets of machine items 2 and 3 take
        /// their saved counts. lstMachineItem must hold at least four items. Unlike
        /// LevelAfterReset, it hides no objects.
        /// </summary>
        private void LevelRestartReset()
        {
            // Money is set from the saved score as well, so after this call score and money are
            // equal.
            SceneEnv.Score = SceneEnv.levelRestartBeforeScore;
            Player.MoneyLeft = SceneEnv.levelRestartBeforeScore;
            SceneEnv.NoGrenadesLeft = SceneEnv.levelRestartBeforeGrenades;
            Player.lstMachineItem[2].totalbullets = SceneEnv.levelRestartBeforeGun1Bullets;
            Player.lstMachineItem[3].totalbullets = SceneEnv.levelRestartBeforeGun2Bullets;
        }

        /// <summary>
        /// Collision callback that only writes "Bang" to the console and leaves collisionhandled as
        /// it was.
        /// </summary>
        private void OnCollision(IMovableObject collider, IMovableObject collidee,
                            SynapseGaming.LightingSystem.Collision.CollisionPoint worldcollisionpoint,
                           ref bool collisionhandled)
        {
            SynapseGaming.LightingSystem.Core.SystemConsole.AddMessage("Bang", 1);
        }

        /// <summary>
        /// Creates the background sound on the engine's background screen, set to loop and to play
        /// alongside other sounds and marked not disposable, then installs it as Engine.GameSound.
        /// </summary>
        private void LoadAudio()
        {
            gameAudio = new Sound("gameAudio", Engine.BackgroundScreen);
            gameAudio.Name = "GameAudio";
            gameAudio.BackGroundSound = "Audio/BackgroundMusic/Blue Sizzle";
            gameAudio.PlayBackgroundInLoop = true;
            gameAudio.PlaySimultaniously = true;
            gameAudio.IsDisposable = false;
            Engine.GameSound = gameAudio;
        }

        private void LoadHowToPlayXML()
        {
        }
    }
}
