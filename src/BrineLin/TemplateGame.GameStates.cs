/*
 * Advances the game's top-level state machine by one frame. CheckGameStatesAndRun reads the shared
 * gameState field and runs only the branch for the current state; most branches end by assigning
 * the next state, which then takes effect on the following call. Start-up runs from splash, to
 * logo video, to start screen, to profile and storage check, to menu. Play cycles through
 * objective or task screens, fade transitions, Run, EndTransition and LevelEndScreen, then
 * LevelDone, LevelReStart or shopping. The fade states share the fadeAlpha, highestReached,
 * isTransition and bgcolor fields, so whichever state enters a fade must leave them reset. Most
 * other state lives on SceneEnv, Player, Engine and levelManager.
 */
#region Using
using System.Linq;
using Microsoft.Xna;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Storage;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Net;
using Microsoft.Xna.Framework.Media;
using SynapseGaming.LightingSystem.Core;
using SynapseGaming.LightingSystem.Effects;
using SynapseGaming.LightingSystem.Shadows;
using SynapseGaming.LightingSystem.Import;
using SynapseGaming.LightingSystem.Physics;
using SynapseGaming.LightingSystem.Collision;
using SynapseGaming.LightingSystem.Rendering;
using SynapseGaming.LightingSystem.Utility;
using SynapseGaming.LightingSystem.Editor;

using YEngine;
using YEngine.AnimatedGeometry;
using YEngine.Effects;
using YEngine.FX;
using YEngine.Managers;
using YEngine.Particles;
using YEngine.Staging;

using GameTemplateUpdated;
#endregion

namespace BrineLin
{
    #region TemplateGame Class Def
    /// <summary>
    /// Primary Game State Class
    /// </summary>
    public partial class TemplateGame : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Called once per update. Each call runs exactly one case. A new gameState set inside a
        /// case is acted on by the next call, but the rest of that case still finishes in the
        /// current call. localgametime is only passed on to UpdateAvatar, in Run and at the end of
        /// ScriptSceneTransition.
        /// </summary>
        void CheckGameStatesAndRun(GameTime localgametime)
        {
            // MiniGame and EndScreen have empty branches, and any state without a case does
            // nothing here.
            switch (gameState)
            {
                case GamePlayState.SunburnScreen:
                    // Stays in this state until the splash component reports DisplayComplete, then
                    // starts the logo video and moves to FlashScreen.
                    if (SplashScreenGameComponent.DisplayComplete)
                    {
                        gameState = GamePlayState.FlashScreen;
                        videoPlayer.Play(myLogoVideo);
                    }
                    // Set on every frame spent in this state. Only the move from FlashScreen to
                    // StartScreen clears it again.
                    levelManager.blockMenuUpdate = true;
                    break;
                case GamePlayState.FlashScreen:
                    // Because the flag is set just before it is tested, this state lasts a single
                    // call. The video started on entry is stopped and the game goes straight to
                    // StartScreen.
                    flashScreenDisplayed = true;

                    videoPlayer.IsLooped = false;
                    videoPlayer.Stop();
                    if (flashScreenDisplayed)
                    {
                        gameState = GamePlayState.StartScreen;
                        levelManager.blockMenuUpdate = false;
                    }
                    break;
                case GamePlayState.StartScreen:
                    // Start and Back both move on to the profile check unless the exit
                    // confirmation is up. The check below looks up the gamer at
                    // Engine.GamePadDevice.PlayerIndex.
                    if ((Engine.TriggerState == TriggerStates.Start) || (Engine.TriggerState == TriggerStates.Back))
                    {
                        if (!LevelManager.confirmExit)
                        {
                            Engine.LockGamePaddevice = true;
                            gameState = GamePlayState.CheckProfileStorage;
                        }
                    }
                    // Select is consumed here: TriggerState is cleared to None and
                    // LockTriggerStateOnce is set, so later code this frame does not see the
                    // press.
                    if (Engine.TriggerState == TriggerStates.Select)
                    {
                        LevelManager.LockTriggerStateOnce = true;
                        Engine.TriggerState = TriggerStates.None;
                    }
                    break;
                case GamePlayState.CheckProfileStorage:

                    // AskForStorage runs on every frame in this state. The game stays here until
                    // decisionState becomes Yes.
                    levelManager.AskForStorage();
                    if (LevelManager.decisionState == DecisionState.Yes)
                    {
                        // When a gamer is signed in at the active pad's index, that profile's
                        // InvertYAxis default is copied to the engine. If it is true, the Main
                        // menu screen is driven as though its item 4 had been accepted, and the
                        // profile's avatar is loaded.
                        if (Gamer.SignedInGamers[Engine.GamePadDevice.PlayerIndex] != null)
                        {
                            Engine.InvertY = Gamer.SignedInGamers[Engine.GamePadDevice.PlayerIndex].GameDefaults.InvertYAxis;
                            if (Engine.InvertY == true)
                            {
                                levelManager.MenuSystem.MenuScreens[(int)MenuState.Main].UpDateWithMenu(levelManager.MenuSystem.MenuScreens[(int)MenuState.Main].itemList[4], MenuScreen.Selection.AcceptSelection);
                            }

                            LoadAvatar(Gamer.SignedInGamers[Engine.GamePadDevice.PlayerIndex]);
                        }
                        else
                        {
                            // No signed-in gamer at that index, so a random avatar is used
                            // instead.
                            LoadRandomAvatar();
                        }
                        gameState = GamePlayState.Menu;
                    }
                    break;
                case GamePlayState.Menu:
                    // The menu resumes music that a pause left in the Paused state.
                    if (MediaPlayer.State == MediaState.Paused)
                    {
                        MediaPlayer.Resume();
                    }
                    break;
                case GamePlayState.Run:
                    
                    // In Adventure, the O key (held) or a fresh Y press stops rumble and opens
                    // TaskScreen. gameState is Run inside this case, so the inner test passes
                    // whenever the outer ones do.
                    if (SceneEnv.gameTheme == GameTheme.Adventure)
                    {
                        if (isPausedForObjectives == false)
                        {
                            if ((Engine.KeyBoardDevice.IsKeyDown(Keys.O)) || (Engine.GamePadDevice.WasButtonPressed(Buttons.Y)))
                            {
                                if (gameState != GamePlayState.ObjectiveScreen)
                                {
                                    // Motor values are zeroed and pushed through UpdateVibration
                                    // before leaving Run, so the paused screen starts with both
                                    // motors at zero.
                                    Engine.GamePadDevice.leftMotor = 0;
                                    Engine.GamePadDevice.rightMotor = 0;

                                    UpdateVibration();
                                    // While this flag is true, the A/X handlers of TaskScreen,
                                    // ObjectiveScreen and CityMapScreen are skipped and only the
                                    // Y/LeftShoulder return path works. That return path clears
                                    // the flag.
                                    isPausedForObjectives = true;
                                    gameState = GamePlayState.TaskScreen;
                                    // Cleared while the overlay is up. Each return path to Run
                                    // sets it back to true.
                                    levelManager.isPauseingEnabled = false;
                                }
                            }
                        }
                    }
                    // Tower_Defence and Wipeout use the O key or LeftShoulder to open
                    // CityMapScreen instead. LeftShoulder in that state comes back to Run.
                    if ((SceneEnv.gameTheme == GameTheme.Tower_Defence) || (SceneEnv.gameTheme == GameTheme.Wipeout))
                    {
                        if (isPausedForObjectives == false)
                        {
                            if ((Engine.KeyBoardDevice.IsKeyDown(Keys.O)) || (Engine.GamePadDevice.WasButtonPressed(Buttons.LeftShoulder)))
                            {
                                if (gameState != GamePlayState.CityMapScreen)
                                {
                                    Engine.GamePadDevice.leftMotor = 0;
                                    Engine.GamePadDevice.rightMotor = 0;

                                    UpdateVibration();
                                    
                                    
                                    isPausedForObjectives = true;

                                    gameState = GamePlayState.CityMapScreen;
                                    levelManager.isPauseingEnabled = false;
                                }
                            }
                        }
                    }
                    // Runs the level's opening script scene until LevelScriptSceneDone is set.
                    // Both the timed end and the A skip below finish it and send the game to
                    // ObjectiveScreen.
                    if (SceneEnv.LevelScriptSceneDone == false)
                    {
                        // Once scriptMessageCT reports its count of 5, the warning message is
                        // allowed to draw.
                        if (SceneEnv.scriptMessageCT.CheckTimeCounter(5))
                        {
                            SceneEnv.scriptWarningMessageCanDrawn =  true;
                        }
                        // When scriptSceneCT reaches 10, the scene ends: its flags and timers are
                        // cleared, Player.Health is set to moveScale, the generated-alien count
                        // goes to 0, and every alien is reset and hidden. This path leaves
                        // bloodBall where it is.
                        if (SceneEnv.scriptSceneCT.CheckTimeCounter(10))
                        {
                            SceneEnv.scriptWarningMessageCanDrawn = false;

                            SceneEnv.LevelScriptSceneDone = true;
                            SceneEnv.LevelStartZombiesPositionsTaken = false;

                            SceneEnv.showBloodBallScreen = false;
                            SceneEnv.moveBloodBall = false;

                            SceneEnv.scriptSceneCT.timeFlagStart = false;
                            SceneEnv.bloodBallCT.timeFlagStart = false;

                            Player.Health = moveScale;

                            SceneEnv.totalAliensGenerated = 0;

                            for (int j = 0; j < SceneEnv.lstAliens.Count; j++)
                            {
                                SceneEnv.lstAliens[j].state = AlienState.None;
                                SceneEnv.lstAliens[j].hasWaypoint = false;
                                SceneEnv.lstAliens[j].body.AnimationSceneObject.Visibility = ObjectVisibility.None;
                            }

                            gameState = GamePlayState.ObjectiveScreen;
                        }
                        // Pressing A skips the scene with the same resets. It also parks bloodBall
                        // hidden at (-1000, 0, -1000) and refreshes its world transform. Both
                        // blocks sit under one outer test, so if the timer fires on the same frame
                        // as the press, both run and the result is the same.
                        if (Engine.GamePadDevice.WasButtonPressed(Buttons.A))
                        {
                            SceneEnv.scriptWarningMessageCanDrawn = false;

                            SceneEnv.LevelScriptSceneDone = true;
                            SceneEnv.LevelStartZombiesPositionsTaken = false;

                            SceneEnv.showBloodBallScreen = false;
                            SceneEnv.moveBloodBall = false;

                            SceneEnv.scriptSceneCT.timeFlagStart = false;
                            SceneEnv.bloodBallCT.timeFlagStart = false;

                            SceneEnv.bloodBall.body.Position = new Vector3(-1000, 0, -1000);
                            SceneEnv.bloodBall.sceneObject.Visibility = ObjectVisibility.None;
                            SceneEnv.bloodBall.UpdateWorld();

                            SceneEnv.totalAliensGenerated = 0;

                            Player.Health = moveScale;

                            for (int j = 0; j < SceneEnv.lstAliens.Count; j++)
                            {
                                SceneEnv.lstAliens[j].state = AlienState.None;
                                SceneEnv.lstAliens[j].hasWaypoint = false;
                                SceneEnv.lstAliens[j].body.AnimationSceneObject.Visibility = ObjectVisibility.None;
                            }

                            gameState = GamePlayState.ObjectiveScreen;

                        }
                    }

                    // Movement plays the run animation unless a missile attack is playing, which
                    // plays to its end. Otherwise the current animation is forced to idle and
                    // replayed every frame.
                    if (player.isMoving && (SceneEnv.currentType != AnimationType.MissileAttack))
                    {
                        // PlayAnimation is only called on the change to GunRun. The idle branch
                        // below calls it on every frame.
                        if (SceneEnv.currentType != AnimationType.GunRun)
                            PlayAnimation(AnimationType.GunRun);
                    }
                    else if (SceneEnv.currentType != AnimationType.MissileAttack)
                    {
                        if (SceneEnv.currentType != AnimationType.GunIdle)
                        {
                            SceneEnv.currentType = AnimationType.GunIdle;
                        }
                             
                        PlayAnimation(SceneEnv.currentType);
                    }

                    // Fail and finish checks only start after the script scene. Health of 1 or
                    // less for the player, or for Man1 or Woman1 when they are present in this
                    // level, sends the game to EndTransition. The updates further down still run
                    // this frame.
                    if (SceneEnv.LevelScriptSceneDone == true)
                    {
                        if (Player.Health <= 1)
                        {
                            gameState = GamePlayState.EndTransition;
                        }

                        if (SceneEnv.IsManPresentPerLevel)
                        {
                            if (SceneEnv.Man1.Health <= 1)
                            {
                                gameState = GamePlayState.EndTransition;
                            }
                        }
                        if (SceneEnv.IsWomanPresentPerLevel)
                        {
                            if (SceneEnv.Woman1.Health <= 1)
                            {
                                gameState = GamePlayState.EndTransition;
                            }
                        }

                        // When LevelEndedOrnot reports the level finished, checkLevelEndedTime
                        // must also pass CheckTimeCounter(1) before anything happens. Then rumble
                        // stops, the score is recorded from the aliens shot, and SceneEnv.Reset
                        // runs. A health failure skips this; its reset happens on the retry in
                        // LevelEndScreen.
                        if (LevelEndedOrnot(SceneEnv.currentLevel))
                        {
                            if (checkLevelEndedTime.CheckTimeCounter(1))
                            {
                                Engine.GamePadDevice.leftMotor = 0;
                                Engine.GamePadDevice.rightMotor = 0;

                                UpdateVibration();
                                UpdateScoreData(SceneEnv.currentLevel, SceneEnv.NoofAliensShot);
                                gameState = GamePlayState.EndTransition;
                                SceneEnv.Reset();
                            }
                        }
                    }

                    // Per-frame world update. UpDateCamera follows player.UpDate, so the camera
                    // sees this frame's player state. Every alien in lstAliens is then updated in
                    // list order.
                    SceneEnv.Update();

                    UpdateSpotLights();
                    UpdateAvatar(localgametime);
                    player.UpDate();
                    player.UpDateCamera();

                    for (int i = 0; i < SceneEnv.lstAliens.Count; i++)
                    {
                        SceneEnv.lstAliens[i].Update();
                    }

                    SceneEnv.UpdateVibration();

                    // Gameplay resumes music left paused, the same as the menu does.
                    if (MediaPlayer.State == MediaState.Paused)
                    {
                        MediaPlayer.Resume();
                    }

                    break;
                case GamePlayState.CityMapScreen:
                    // A (or the X key) starts the level through StartTransition and resets the
                    // fade fields first. When this screen was opened from Run,
                    // isPausedForObjectives is true, so only LeftShoulder works.
                    if (isPausedForObjectives == false)
                    {
                        if ((keyboardDevice.IsKeyDown(Keys.X)) || (Engine.GamePadDevice.WasButtonPressed(Buttons.A)))
                        {
                            fadeAlpha = 0;
                            isTransition = true;
                            highestReached = false;
                            gameState = GamePlayState.StartTransition;
                        }
                    }
                    // LeftShoulder goes back to Run. If the gun sits at Y of 5 or more, the
                    // missile aim is placed 5 units below it, otherwise exactly at it. For
                    // example, a gun at Y 7 puts the aim at Y 2, and a gun at Y 3 puts it at Y 3.
                    // The gun becomes avatarProp and is hidden.
                    if (Engine.GamePadDevice.WasButtonPressed(Buttons.LeftShoulder))
                    {
                        gameState = GamePlayState.Run;

                        if (player.gun != null)
                        {
                            if (player.currentGun.body.Position.Y >= 5)
                            {
                                player.missleLancherAim.body.Position = player.currentGun.body.Position - new Vector3(0, 5, 0);
                            }
                            else
                            {
                                player.missleLancherAim.body.Position = player.currentGun.body.Position;
                            }

                            SceneEnv.avatarProp = player.currentGun;
                            SceneEnv.avatarProp.sceneObject.Visibility = ObjectVisibility.None;
                        }

                        // Both branches show the gun prop again right after it was hidden above.
                        // First-person also hides the avatar; third-person leaves the avatar's
                        // visibility as it was.
                        if (player.fpsCamOn == true)
                        {
                            player.rotation.X = MathHelper.Clamp(player.rotation.X, 0.07f, 0.5f);

                            SceneEnv.avatarObject.Visibility = ObjectVisibility.None;
                            SceneEnv.avatarProp.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
                        }
                        else
                        {
                            SceneEnv.avatarProp.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
                        }

                        // Pitch is kept within 0.07 to 0.5. For example, 0.8 becomes 0.5 and 0.01
                        // becomes 0.07. Pausing is re-enabled and the overlay flag is cleared so
                        // Run can open the screen again.
                        player.rotation.X = MathHelper.Clamp(player.rotation.X, 0.07f, 0.5f);

                        levelManager.isPauseingEnabled = true;
                        isPausedForObjectives = false;
                        
                    }
                    break;
                case GamePlayState.Shoppingscreen:
                    // All work for this state happens in Shopping.
                    Shopping();
                    
                    break;
                case GamePlayState.EndScreen:
                    break;
                // Fade for entering the script scene. fadeAlpha climbs by 0.05 per call until it
                // reaches 1, which takes about 20 calls. highestReached then flips and the alpha
                // falls by the same step back to 0. The level is only set up once the alpha is
                // back at 0. bgcolor carries the alpha as a white tint.
                case GamePlayState.ScriptSceneTransition:
                    isDrawTrasitionTexture = true;
                    if (!highestReached)
                    {
                        fadeAlpha += 0.05f;
                        bgcolor = new Color(new Vector4(1, 1, 1, fadeAlpha));

                        if (fadeAlpha >= 1)
                        {
                            highestReached = true;
                            isTransition = false;
                        }
                    }
                    else
                    {
                        fadeAlpha -= 0.05f;
                        bgcolor = new Color(new Vector4(1, 1, 1, fadeAlpha));

                        if (fadeAlpha <= 0)
                        {
                            fadeAlpha = 0;
                            highestReached = false;
                            Engine.GamePadDevice.leftMotor = 0;
                            Engine.GamePadDevice.rightMotor = 0;

                            UpdateVibration();

                            // Shared level reset first, then the script-scene assets. The alien
                            // list is configured after loading, so the loop sees the aliens that
                            // are loaded.
                            LevelBeforeReset();
                            LevelBasedAssetsLoadingForScriptScene();

                            for (int j = 0; j < SceneEnv.lstAliens.Count; j++)
                            {
                                SceneEnv.lstAliens[j].body.AnimationSceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;

                                if (SceneEnv.gameTheme == GameTheme.Adventure)
                                {
                                    // Speed is 0.25 + 0.02 × level + a random part, scaled by 0.2
                                    // in Adventure or by worldScale otherwise. For example, level
                                    // 5 with a random value of 0.5 in Adventure gives 0.25 + 0.1 +
                                    // 0.1 = 0.45.
                                    SceneEnv.lstAliens[j].speed = 0.25f + (0.02f) * (SceneEnv.currentLevel) + (RandomVarClass.GetRandomFloat()) * 0.2f;
                                }
                                else
                                {
                                     SceneEnv.lstAliens[j].speed = 0.25f + (0.02f) * (SceneEnv.currentLevel) + (RandomVarClass.GetRandomFloat()) * worldScale;
                                }

                                // Any speed above 0.58 becomes 0.59. For example, level 12 with a
                                // random value of 0.9 in Adventure gives 0.67, which becomes 0.59.
                                if (SceneEnv.lstAliens[j].speed > 0.58f)
                                {
                                    SceneEnv.lstAliens[j].speed = 0.59f;
                                }

                                // Fireball distance grows by 2 per level from 40, so level 5 gives
                                // 50.
                                SceneEnv.lstAliens[j].fireBallDistance = 40f + (2f * SceneEnv.currentLevel);
                            }

                            // The selected weapon takes over the current gun's position and
                            // rotation before becoming currentGun. The missile aim is then placed
                            // with the same 5-unit rule as in CityMapScreen.
                            player.gun = Player.lstAvailableWeapons[Player.selectedWeapon];
                            if (player.gun != null)
                            {
                                player.gun.body.Position = player.currentGun.body.Position;
                                player.gun.body.EulerRotation = player.currentGun.body.EulerRotation;
                                player.gun.UpdateWorld();
                                player.currentGun = player.gun;
                                if (player.currentGun.body.Position.Y >= 5)
                                {
                                    player.missleLancherAim.body.Position = player.currentGun.body.Position - new Vector3(0, 5, 0);
                                }
                                else
                                {
                                    player.missleLancherAim.body.Position = player.currentGun.body.Position;
                                }

                                SceneEnv.avatarProp = player.currentGun;
                                SceneEnv.avatarProp.sceneObject.Visibility = ObjectVisibility.None;
                            }

                            // This runs after the swap, so the fixed script-scene position and
                            // rotation apply to the newly selected gun. If player.gun was null,
                            // they apply to the previous gun.
                            player.currentGun.body.Position = new Vector3(-315f,0,-325);
                            player.currentGun.body.EulerRotation = new Vector3(.3f, 1.57f, 0);
                            // First-person uses a near camera offset and hides the avatar.
                            // Third-person uses a far offset and hides the missile aim instead.
                            if (player.fpsCamOn == true)
                            {
                                player.camOffset = new Vector3(0, 6, 2);
                                player.camLookOffset = new Vector3(0, 5, -33.5f);

                                player.rotation.X = MathHelper.Clamp(player.rotation.X, 0.07f, 0.5f);

                                SceneEnv.avatarObject.Visibility = ObjectVisibility.None;
                                UpdateAvatar(localgametime);
                            }
                            else
                            {
                                player.camOffset = new Vector3(-100, 65, moveScale);
                                player.camLookOffset = new Vector3(0, 165, 0); 

                                player.missleLancherAim.sceneObject.Visibility = ObjectVisibility.None;
                            }

                            levelManager.isPauseingEnabled = true;
                            gameState = GamePlayState.Run;
                        }
                    }
                    break;
                // Same fade timing as ScriptSceneTransition, for entering normal play. At the end
                // of the fade, the prop is shown, the base is set to SideRoad3, and the
                // post-script reset, the shared reset and the level asset loading run in that
                // order. Aliens are reconfigured after loading.
                case GamePlayState.StartTransition:
                    isDrawTrasitionTexture = true;
                    if (!highestReached)
                    {
                        fadeAlpha += 0.05f;
                        bgcolor = new Color(new Vector4(1, 1, 1, fadeAlpha));

                        if (fadeAlpha >= 1)
                        {
                            highestReached = true;
                            isTransition = false;
                        }
                    }
                    else
                    {
                        fadeAlpha -= 0.05f;
                        bgcolor = new Color(new Vector4(1, 1, 1, fadeAlpha));

                        if (fadeAlpha <= 0)
                        {
                            fadeAlpha = 0;
                            highestReached = false;

                            SceneEnv.avatarProp.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
                            Engine.GamePadDevice.leftMotor = 0;
                            Engine.GamePadDevice.rightMotor = 0;

                            UpdateVibration();
                            SceneEnv.baseState = AvatarBaseLocation.SideRoad3;
                            AfterScriptSceneResetBeforeLevel();

                            LevelBeforeReset();
                            LevelBasedAssetsLoading();

                            // Cleared after loading, so the new level sets its alien start
                            // positions again.
                            SceneEnv.LevelStartZombiesPositionsTaken = false;

                            for (int j = 0; j < SceneEnv.lstAliens.Count; j++)
                            {
                                SceneEnv.lstAliens[j].body.AnimationSceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;

                                if (SceneEnv.gameTheme == GameTheme.Adventure)
                                {
                                    SceneEnv.lstAliens[j].speed = 0.25f + (0.02f) * (SceneEnv.currentLevel) + (RandomVarClass.GetRandomFloat()) * 0.2f;
                                }
                                else
                                {
                                     SceneEnv.lstAliens[j].speed = 0.25f + (0.02f) * (SceneEnv.currentLevel) + (RandomVarClass.GetRandomFloat()) * worldScale;
                                }

                                if (SceneEnv.lstAliens[j].speed > 0.58f)
                                {
                                    SceneEnv.lstAliens[j].speed = 0.59f;
                                }

                                SceneEnv.lstAliens[j].fireBallDistance = 40f + (2f * SceneEnv.currentLevel);
                            }

                            if (SceneEnv.avatarObject != null)
                                SceneEnv.avatarObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
                            levelManager.isPauseingEnabled = true;
                            // The state changes to Run here, but the weapon and camera setup below
                            // still completes in this same call.
                            gameState = GamePlayState.Run;

                            player.gun = Player.lstAvailableWeapons[Player.selectedWeapon];
                            if (player.gun != null)
                            {
                                player.gun.body.Position = player.currentGun.body.Position;
                                player.gun.body.EulerRotation = player.currentGun.body.EulerRotation;
                                player.gun.UpdateWorld();
                                player.currentGun = player.gun;
                                if (player.currentGun.body.Position.Y >= 5)
                                {
                                    player.missleLancherAim.body.Position = player.currentGun.body.Position - new Vector3(0, 5, 0);
                                }
                                else
                                {
                                    player.missleLancherAim.body.Position = player.currentGun.body.Position;
                                }

                                SceneEnv.avatarProp = player.currentGun;
                                SceneEnv.avatarProp.sceneObject.Visibility = ObjectVisibility.None;

                            }

                            // In first-person, camOffset and camLookOffset are each assigned
                            // twice. Only the second values, (0, 1, 1.5) and (0, 0, -30), remain.
                            if (player.fpsCamOn == true)
                            {
                                player.camOffset = new Vector3(0, 6, 2);
                                player.camLookOffset = new Vector3(0, 5, -33.5f);

                                player.camOffset = new Vector3(0, 1, 1.5f);
                                player.camLookOffset = new Vector3(0, 0, -30f);

                                player.rotation.X = MathHelper.Clamp(player.rotation.X, 0.07f, 0.5f);

                                SceneEnv.avatarObject.Visibility = ObjectVisibility.None;
                                SceneEnv.avatarProp.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
                            }
                            else
                            {
                                player.camOffset = new Vector3(0, 15, 35);
                                player.camLookOffset = new Vector3(0, 5, 0);

                                player.missleLancherAim.sceneObject.Visibility = ObjectVisibility.None;

                                // In third-person the prop is shown only when both the avatar and
                                // the prop exist.
                                if (SceneEnv.avatarObject != null)
                                {
                                    if (SceneEnv.avatarProp != null)
                                    {
                                        SceneEnv.avatarProp.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
                                    }
                                }
                            }

                            // Pitch is clamped to 0.07–0.5 once more after the camera branch.
                            player.rotation.X = MathHelper.Clamp(player.rotation.X, 0.07f, 0.5f);
                        }
                    }
                    break;
                // The end-screen message is chosen again on every call during this fade. The order
                // of priority is: player death (case 2), then civilian death (case 4), then
                // success (case 0). The same rules apply on both sides of the level-5 test.
                case GamePlayState.EndTransition:
                    if (SceneEnv.currentLevel < 5)
                    {
                        if (Player.Health <= 1)
                        {
                            levelEndScreenText = "You Died! Try Again?";
                            levelEndScreenTextCaseNumber = 2;
                            SceneEnv.IsLevelFailHappened = true;
                        }
                        else if (((SceneEnv.IsManPresentPerLevel) && (SceneEnv.Man1.Health <= 1)) || ((SceneEnv.IsWomanPresentPerLevel) && (SceneEnv.Woman1.Health <= 1)))
                        {
                            if ((SceneEnv.IsManPresentPerLevel) && (SceneEnv.Man1.Health <= 1))
                            {
                                levelEndScreenText = "Civilian Died! Try Again?";
                                levelEndScreenTextCaseNumber = 4;
                                SceneEnv.IsLevelFailHappened = true;
                            }
                            else if ((SceneEnv.IsWomanPresentPerLevel) && (SceneEnv.Woman1.Health <= 1))
                            {
                                levelEndScreenText = "Civilian Died! Try Again?";
                                levelEndScreenTextCaseNumber = 4;
                                SceneEnv.IsLevelFailHappened = true;
                            }
                        }
                        else
                        {
                            levelEndScreenText = "Ready for More?";
                            levelEndScreenTextCaseNumber = 0;
                            SceneEnv.IsLevelFailHappened = false;
                        }
                    }
                    else
                    {
                        if (Player.Health <= 1)
                        {
                            levelEndScreenText = "You Died! Try Again?";
                            levelEndScreenTextCaseNumber = 2;
                            SceneEnv.IsLevelFailHappened = true;
                        }
                        else if (((SceneEnv.IsManPresentPerLevel) && (SceneEnv.Man1.Health <= 1)) || ((SceneEnv.IsWomanPresentPerLevel) && (SceneEnv.Woman1.Health <= 1)))
                        {
                            if ((SceneEnv.IsManPresentPerLevel) && (SceneEnv.Man1.Health <= 1))
                            {
                                levelEndScreenText = "Civilian Died! Try Again?";
                                levelEndScreenTextCaseNumber = 4;
                                SceneEnv.IsLevelFailHappened = true;
                            }
                            else if ((SceneEnv.IsWomanPresentPerLevel) && (SceneEnv.Woman1.Health <= 1))
                            {
                                levelEndScreenText = "Civilian Died! Try Again?";
                                levelEndScreenTextCaseNumber = 4;
                                SceneEnv.IsLevelFailHappened = true;
                            }
                        }
                        else
                        {
                            levelEndScreenText = "Ready for More?";
                            levelEndScreenTextCaseNumber = 0;
                            SceneEnv.IsLevelFailHappened = false;
                        }
                    }

                    // The final level overrides the message when the player's health is above 0.
                    // In Adventure that is level 16 or higher, which also sets case 1. Other
                    // themes need level 25 or higher and change only the text.
                    if (SceneEnv.gameTheme == GameTheme.Adventure)
                    {
                        if (SceneEnv.currentLevel >= 16 && (Player.Health > 0))
                        {
                            levelEndScreenText = "Congratulations!!!";
                            levelEndScreenTextCaseNumber = 1;
                        }
                    }
                    else
                    {
                        if (SceneEnv.currentLevel >= 25 && (Player.Health > 0))
                        {
                            levelEndScreenText = "Congratulations!!!";
                        }
                    }

                    // This fade steps by 0.2, so it takes about 5 calls up and 5 down before
                    // LevelEndScreen is shown with rumble stopped. It starts from whatever
                    // fadeAlpha and highestReached earlier transitions left, normally 0 and false.
                    isDrawTrasitionTexture = true;
                    if (!highestReached)
                    {
                        fadeAlpha += 0.2f;
                        bgcolor = new Color(new Vector4(1, 1, 1, fadeAlpha));

                        if (fadeAlpha >= 1)
                        {
                            highestReached = true;
                            isTransition = false;
                        }
                    }
                    else
                    {
                        fadeAlpha -= 0.2f;
                        bgcolor = new Color(new Vector4(1, 1, 1, fadeAlpha));

                        if (fadeAlpha <= 0)
                        {
                            fadeAlpha = 0;
                            highestReached = false;
                            gameState = GamePlayState.LevelEndScreen;
                            fadeAlpha = 0;

                            Engine.GamePadDevice.leftMotor = 0;
                            Engine.GamePadDevice.rightMotor = 0;

                            UpdateVibration();
                        }
                    }
                    break;
                // The if has no braces, so only the decrement is conditional; the lines below run
                // regardless of their indentation. LevelRestart therefore sees the level one
                // lower, and the increment restores it. For example, level 3 goes to 2 during
                // LevelRestart and back to 3. Level 0 stays 0 during the call and ends at 1.
                case GamePlayState.LevelReStart:
                    if (SceneEnv.currentLevel >= 1)
                        SceneEnv.currentLevel--;
                        LevelRestart();
                        levelManager.isPauseingEnabled = false;
                        // Adventure returns to the objective screen. Other themes go straight into
                        // the StartTransition fade without resetting the fade fields here.
                        if(SceneEnv.gameTheme == GameTheme.Adventure)
                        {
                            SceneEnv.currentLevel++;
                            gameState = GamePlayState.ObjectiveScreen;
                        }
                        else
                        {
                            SceneEnv.currentLevel++;
                            gameState = GamePlayState.StartTransition;
                        }
                    break;
                // Counters are cleared and the kill target is read from NoEnemiesStartPerLevel at
                // the level just finished, before any increment. LevelRestart then runs.
                case GamePlayState.LevelDone:
                    SceneEnv.NoofAliensShot = 0;
                    SceneEnv.totalAlientobeShot = SceneEnv.NoEnemiesStartPerLevel[SceneEnv.currentLevel];
                    SceneEnv.totalAliensGenerated = 0;
                        LevelRestart();
                        levelManager.isPauseingEnabled = false;
                        if (SceneEnv.gameTheme == GameTheme.Adventure)
                        {
                            // After level 16 in Adventure, progress is wiped: level, money, score
                            // and grenades go to 0, and the first 4 machine items are unbought and
                            // emptied. Only item 2 is kept, bought with 500 bullets, as the sole
                            // available weapon. The game returns to the title on the high-score
                            // menu (screen 10).
                            if (SceneEnv.currentLevel >= 16)
                            {
                                BackToMenuReset();
                                SceneEnv.currentLevel = 0;
                                SceneEnv.CharacterblinkPos = new Vector2(0, 0);
                                PlayerMinigamePos = lstTargetpoints[SceneEnv.currentLevel];
                                SceneEnv.totalAlientobeShot = 20;
                                SceneEnv.totalAliensGenerated = 0;
                                Player.MoneyLeft = 0;
                                SceneEnv.Score = 0;
                                SceneEnv.NoGrenadesLeft = 0;
                                for (int i = 0; i < 4; i++)
                                {
                                    Player.lstMachineItem[i].IsBought = false;
                                    Player.lstMachineItem[i].totalbullets = 0;
                                }

                                Player.lstAvailableWeapons.Clear();
                                Player.selectedWeapon = 0;
                                Player.lstAvailableWeapons.Add(Player.lstMachineItem[2]);

                                Player.lstMachineItem[2].IsBought = true;
                                Player.lstMachineItem[2].totalbullets = 500;
                                Engine.StateOfGame = StateOfGame.Title;
                                gameState = GamePlayState.StartScreen;
                                levelManager.MenuSystem.MenuState = MenuState.HighScoreMenu;
                                levelManager.levelCompletionFlag = true;
                                levelManager.levelManagerState = LevelManagerState.Load;
                                levelManager.MenuSystem.ActiveScreen = levelManager.MenuSystem.MenuScreens[10];
                                levelManager.MenuSystem.ActiveScreen.WakeUp();
                                Engine.LockGamePaddevice = false;
                            }
                            else
                            {
                                // Otherwise the next level starts from its objective screen.
                                SceneEnv.currentLevel++;
                                gameState = GamePlayState.ObjectiveScreen;
                            }
                        }
                        else
                        {
                             // Other themes end after level 25 with the same wipe, except that the
                             // first 5 machine items are cleared instead of 4.
                             if (SceneEnv.currentLevel >= 25)
                            {
                                BackToMenuReset();
                                SceneEnv.currentLevel = 0;
                                SceneEnv.CharacterblinkPos = new Vector2(0, 0);
                                PlayerMinigamePos = lstTargetpoints[SceneEnv.currentLevel];
                                SceneEnv.totalAlientobeShot = 20;
                                SceneEnv.totalAliensGenerated = 0;
                                Player.MoneyLeft = 0;
                                SceneEnv.Score = 0;
                                SceneEnv.NoGrenadesLeft = 0;
                                for (int i = 0; i < 5; i++)
                                {
                                    Player.lstMachineItem[i].IsBought = false;
                                    Player.lstMachineItem[i].totalbullets = 0;
                                }

                                Player.lstAvailableWeapons.Clear();
                                Player.selectedWeapon = 0;
                                Player.lstAvailableWeapons.Add(Player.lstMachineItem[2]);

                                Player.lstMachineItem[2].IsBought = true;
                                Player.lstMachineItem[2].totalbullets = 500;
                                Engine.StateOfGame = StateOfGame.Title;
                                gameState = GamePlayState.StartScreen;
                                levelManager.MenuSystem.MenuState = MenuState.HighScoreMenu;
                                levelManager.levelCompletionFlag = true;
                                levelManager.levelManagerState = LevelManagerState.Load;
                                levelManager.MenuSystem.ActiveScreen = levelManager.MenuSystem.MenuScreens[10];
                                levelManager.MenuSystem.ActiveScreen.WakeUp();
                                Engine.LockGamePaddevice = false;
                            }
                            else
                            {
                                // Otherwise the level is advanced and played straight through
                                // StartTransition.
                                SceneEnv.currentLevel++;
                                gameState = GamePlayState.StartTransition;
                            }
                        }
                    break;
                // A key (held) or a fresh A press continues. After a failure, the game goes to
                // LevelReStart with the kill target set to 20 + (level − 1) × 10; for example,
                // level 3 gives 40. After a success, it goes to LevelDone, which sets its own
                // target.
                case GamePlayState.LevelEndScreen:
                    if ((Engine.KeyBoardDevice.IsKeyDown(Keys.A)) || (Engine.GamePadDevice.WasButtonPressed(Buttons.A)))
                    {
                        if (SceneEnv.IsLevelFailHappened == true)
                        {
                            gameState = GamePlayState.LevelReStart;
                            SceneEnv.NoofAliensShot = 0;
                            SceneEnv.totalAlientobeShot = 20 + ((SceneEnv.currentLevel - 1) * 10);
                            SceneEnv.totalAliensGenerated = 0;
                            LevelRestartReset();
                            SceneEnv.Reset();
                        }
                        else
                        {
                            gameState = GamePlayState.LevelDone;
                        }
                        
                    }
                    else if ((Engine.KeyBoardDevice.IsKeyDown(Keys.Y)) || (Engine.GamePadDevice.WasButtonPressed(Buttons.X)))
                    {
                        Engine.GamePadDevice.leftMotor = 0;
                        Engine.GamePadDevice.rightMotor = 0;

                        UpdateVibration();
                        if (SceneEnv.IsLevelFailHappened == true)
                        {
                            LevelRestartReset();
                        }

                        gameState = GamePlayState.Shoppingscreen;
                    }
                    break;
                case GamePlayState.IntroScreen:

                    // A (or the X key) advances the level and starts the script-scene fade. This
                    // path does not reset fadeAlpha or highestReached.
                    if ((keyboardDevice.IsKeyDown(Keys.X)) || (Engine.GamePadDevice.WasButtonPressed(Buttons.A)))
                     {
                            SceneEnv.currentLevel++;
                            gameState = GamePlayState.ScriptSceneTransition;
                    }
                    break;
                case GamePlayState.ObjectiveScreen:
                    // A (or the X key) plays the script scene first if it has not run yet,
                    // otherwise it starts the level. Both paths reset the fade fields before the
                    // transition.
                    if (isPausedForObjectives == false)
                    {
                        if ((keyboardDevice.IsKeyDown(Keys.X)) || (Engine.GamePadDevice.WasButtonPressed(Buttons.A)))
                        {
                            if (SceneEnv.LevelScriptSceneDone == true)
                            {
                                fadeAlpha = 0;
                                isTransition = true;
                                highestReached = false;
                                gameState = GamePlayState.StartTransition;
                            }
                            else
                            {
                                fadeAlpha = 0;
                                isTransition = true;
                                highestReached = false;
                                gameState = GamePlayState.ScriptSceneTransition;
                            }
                        }
                    }
                    // Y returns to Run. The selected gun takes the current gun's transform, and
                    // the missile aim is placed with the same 5-unit rule. Unlike CityMapScreen,
                    // third-person also makes the avatar visible. Pitch is clamped and pausing is
                    // re-enabled.
                    if (Engine.GamePadDevice.WasButtonPressed(Buttons.Y))
                    {
                        gameState = GamePlayState.Run;
                        if (player.gun != null)
                        {
                            player.gun.body.Position = player.currentGun.body.Position;
                            player.gun.body.EulerRotation = player.currentGun.body.EulerRotation;
                            player.gun.UpdateWorld();
                            player.currentGun = player.gun;
                            if (player.currentGun.body.Position.Y >= 5)
                            {
                                player.missleLancherAim.body.Position = player.currentGun.body.Position - new Vector3(0, 5, 0);
                            }
                            else
                            {
                                player.missleLancherAim.body.Position = player.currentGun.body.Position;
                            }

                            SceneEnv.avatarProp = player.currentGun;
                            SceneEnv.avatarProp.sceneObject.Visibility = ObjectVisibility.None;

                        }

                        if (player.fpsCamOn == true)
                        {
                            player.rotation.X = MathHelper.Clamp(player.rotation.X, 0.07f, 0.5f);
                            SceneEnv.avatarObject.Visibility = ObjectVisibility.None;
                            SceneEnv.avatarProp.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
                        }
                        else
                        {
                            SceneEnv.avatarObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
                            SceneEnv.avatarProp.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
                        }

                        player.rotation.X = MathHelper.Clamp(player.rotation.X, 0.07f, 0.5f);

                        levelManager.isPauseingEnabled = true;
                        isPausedForObjectives = false;
                    }
                    break;

                // Same handling as ObjectiveScreen. Run opens this state with
                // isPausedForObjectives set, so only Y acts until the flag is cleared.
                case GamePlayState.TaskScreen:
                    if (isPausedForObjectives == false)
                    {
                        if ((keyboardDevice.IsKeyDown(Keys.X)) || (Engine.GamePadDevice.WasButtonPressed(Buttons.A)))
                        {
                            if (SceneEnv.LevelScriptSceneDone == true)
                            {
                                fadeAlpha = 0;
                                isTransition = true;
                                highestReached = false;
                                gameState = GamePlayState.StartTransition;
                            }
                            else
                            {
                                fadeAlpha = 0;
                                isTransition = true;
                                highestReached = false;
                                gameState = GamePlayState.ScriptSceneTransition;
                            }
                        }
                    }
                    if (Engine.GamePadDevice.WasButtonPressed(Buttons.Y))
                    {
                        gameState = GamePlayState.Run;
                        if (player.gun != null)
                        {
                            player.gun.body.Position = player.currentGun.body.Position;
                            player.gun.body.EulerRotation = player.currentGun.body.EulerRotation;
                            player.gun.UpdateWorld();
                            player.currentGun = player.gun;
                            if (player.currentGun.body.Position.Y >= 5)
                            {
                                player.missleLancherAim.body.Position = player.currentGun.body.Position - new Vector3(0, 5, 0);
                            }
                            else
                            {
                                player.missleLancherAim.body.Position = player.currentGun.body.Position;
                            }

                            SceneEnv.avatarProp = player.currentGun;
                            SceneEnv.avatarProp.sceneObject.Visibility = ObjectVisibility.None;

                        }

                        if (player.fpsCamOn == true)
                        {
                            player.rotation.X = MathHelper.Clamp(player.rotation.X, 0.07f, 0.5f);
                            SceneEnv.avatarObject.Visibility = ObjectVisibility.None;
                            SceneEnv.avatarProp.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
                        }
                        else
                        {
                            SceneEnv.avatarObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
                            SceneEnv.avatarProp.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
                        }

                        player.rotation.X = MathHelper.Clamp(player.rotation.X, 0.07f, 0.5f);

                        levelManager.isPauseingEnabled = true;
                        isPausedForObjectives = false;
                    }
                    break;
                // MiniGame has no per-frame work in this method.
                case GamePlayState.MiniGame:
                    break;
            }
        }
    }
    #endregion
}
