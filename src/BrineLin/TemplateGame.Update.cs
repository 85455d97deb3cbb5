/*
 * Drives the per-frame game loop. Update advances the lighting scene, handles exit, gamepad
 * selection and pause checks, and then matches the menu's unlock entry to the platform's trial
 * status. While the game is active and not paused, it starts a background thread for
 * level-independent assets once level1 shows. When that thread reports loaded, it applies starting
 * settings and a fresh weapon loadout, then passes per-state work to CheckGameStatesAndRun and
 * restarts background music when the media player allows. Engine.Update is skipped while
 * threadFlag marks the loader as running, and UpdateSpotLights keeps the hero lights on the
 * player's gun and facing.
 */
#region USING STATEMENTS
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using YEngine;
using SynapseGaming.LightingSystem.Rendering;
using SynapseGaming.LightingSystem.Core;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using GameTemplateUpdated;
using Microsoft.Xna.Framework.Graphics.PackedVector;
using System.Collections.Generic;
using Microsoft.Xna.Framework.Media;
using System.Threading;
using Microsoft.Xna.Framework.GamerServices;
#endregion
namespace BrineLin
{
    public partial class TemplateGame : Game
    {
        /// <summary>
        /// Order matters: the scene updates first, the trial-mode menu edits run before gameplay
        /// state handling, and base.Update runs last, after the engine has had its turn.
        /// </summary>
        protected override void Update(GameTime gameTime)
        {
            #region MEDIUM_LAYER
            sceneInterface.Update(gameTime);
            //exit the game on an exit trigger
            if (Engine.TriggerState == TriggerStates.ExitGame)
            {
                Exit();
            }
            SelectGamePadDevice();
            CheckPauseConditions();
            #region Check If trail Mode
            if (!Guide.IsVisible)
            {
                // Waits until the Guide is closed, because a message box cannot be opened while it
                // is visible; trailOnce then limits the prompt to one showing per run.
                if (Guide.IsTrialMode && SceneEnv.gameTheme == 0 && SceneEnv.currentLevel > 3 && !trailOnce)
                {
                    Guide.BeginShowMessageBox(Engine.GamePadDevice.PlayerIndex, "Trial period expired",
                        "Unlock to play full game.",
                       new string[] { "Ok" },
                        0, MessageBoxIcon.None, promptCallBack, null);
                    trailOnce = true;
                }
            }
            //show unlock option if trailmode 
            if (Guide.IsTrialMode)
                if (!executeOnce)
                {
                    // executeOnce limits this block to one run per trial session. The unlock item
                    // must be appended to screen 0 before the two Count - 1 lookups, which style
                    // the newly added last entry.
                    levelManager.MenuSystem.ActiveScreen = levelManager.MenuSystem.MenuScreens[10];
                    levelManager.MenuSystem.MenuScreens[0].AddMenuItem("Unlock FullGame", levelManager.MenuSystem.MenuScreens[0], MenuState.UnLockFullGame);

                    levelManager.MenuSystem.MenuScreens[0].itemList[levelManager.MenuSystem.MenuScreens[0].itemList.Count - 1].texture = Engine.Content.Load<Texture2D>("Content/MenuScreens/MenuItems/zc_unlock_b");

                    levelManager.MenuSystem.MenuScreens[0].itemList[levelManager.MenuSystem.MenuScreens[0].itemList.Count - 1].position = new Vector2(Engine.SafeArea.Center.X, 490); 

                    executeOnce = true;
                    // Locks item 1 of screen 12 for as long as trial mode lasts; the branch below
                    // unlocks it again.
                    levelManager.MenuSystem.MenuScreens[12].itemList[1].isLocked = true;
                    trailModeMsg = "Trial mode doesn't save your game data";
                }
            //remove unlock option
            if (!Guide.IsTrialMode)
                if (levelManager.MenuSystem.MenuScreens[0].itemList.Count > 4)
                {
                    // Index 4 is the unlock item added in trial mode, so removing it leaves four
                    // entries, laid out 70 units apart at y 250, 320, 390 and 460. Clearing
                    // executeOnce lets the item be added again if trial mode returns.
                    levelManager.MenuSystem.MenuScreens[0].itemList.RemoveAt(4);
                    levelManager.MenuSystem.MenuScreens[0].selectedItem = 0;
                    levelManager.MenuSystem.MenuScreens[0].itemList[0].position = new Vector2(Engine.SafeArea.Center.X, 250);
                    levelManager.MenuSystem.MenuScreens[0].itemList[1].position = new Vector2(Engine.SafeArea.Center.X, 320);
                    levelManager.MenuSystem.MenuScreens[0].itemList[2].position = new Vector2(Engine.SafeArea.Center.X, 390);
                    levelManager.MenuSystem.MenuScreens[0].itemList[3].position = new Vector2(Engine.SafeArea.Center.X, 460);
                    executeOnce = false;
                    levelManager.MenuSystem.MenuScreens[12].itemList[1].isLocked = false;
                    trailModeMsg = String.Empty;
                }
            #endregion
            #region GAME_ACTIVE_AND_NOT_PAUSED
            if (IsActive && !Engine.IsPaused)
            {
                if (Engine.StateOfGame != StateOfGame.Paused)
                {
                    #region CHECK GAMEPLAY STATE and LAUNCH A INITIALIZATION THREAD
                    switch (Engine.StateOfGame)
                    {
                        case StateOfGame.Run:
                            #region LAUNCH A CONTENT LOADING THREAD IF NEEDED
                            // The else below belongs to the level1[1].Visible check, so it runs
                            // only when level1 is initialized and that element is hidden.
                            if (level1.Initialized)
                                if (level1[1].Visible)
                                {
                                    // A loader starts only when none exists and loaded is false.
                                    // threadFlag is raised before Start, so the Engine.Update call
                                    // at the end of this method is skipped from this frame until
                                    // InitializeAssets returns.
                                    if (loadingContentThread == null)
                                        if (!loaded)
                                        {
                                            threadFlag = true;
                                            // The field is assigned before Start, so the lambda's
                                            // reads of loadingContentThread see this thread.
                                            // Clearing the field at the end lets a later frame
                                            // start another loader if loaded is still false.
                                            loadingContentThread = new Thread(() =>
                                            {
                                                // Pins the loader to hardware thread 5, an Xbox
                                                // 360-only XNA call.
                                                loadingContentThread.SetProcessorAffinity(5);
                                                // Hooks exit so that closing the game while assets
                                                // are still loading lets the process end without
                                                // waiting for the loader.
                                                Exiting += delegate
                                                {
                                                    // Read once: the loader clears the field when it ends.
                                                    Thread loader = loadingContentThread;
                                                    if (loader != null)
                                                    {
                                                        loader.IsBackground = true;
                                                    }
                                                };
                                                InitializeAssets();
                                                threadFlag = false;
                                                loadingContentThread = null;
                                            });
                                            threadMessage = "Loading ....";
                                            loadingContentThread.Start();
                                        }
                                    #region LEVEL INDIPENDENT ASSETS LOADING COMPLETED TASKS

                                    // Resets currentLevel to 0 for LevelRestart and then raises
                                    // it, for example 0 → 1, before choosing the transition.
                                    // Setting level1.Initialized to false at the end stops this
                                    // block from repeating on the next frame.
                                    if (loaded) //Content Loaded
                                    {
                                        #region TEMPORARY ASSIGN BASIC SETTINGS
                                        if (levelManager.GameThemeReturn == LevelManager.LMGameTheme.Adventure)
                                            SceneEnv.gameTheme = GameTheme.Adventure;
                                        if (levelManager.GameThemeReturn == LevelManager.LMGameTheme.WipeOut)
                                            SceneEnv.gameTheme = GameTheme.Wipeout;
                                        SceneEnv.currentLevel = 0;
                                        LevelRestart();
                                        #endregion
                                        levelManager.isPauseingEnabled = false;
                                        #region CHECK FOR AVAIABLE PLAYABLE LEVELS
                                        if (SceneEnv.gameTheme == GameTheme.Adventure)
                                        {
                                            SceneEnv.currentLevel++;
                                            gameState = GamePlayState.ScriptSceneTransition;
                                        }
                                        else //wipeout
                                        {
                                            SceneEnv.currentLevel++;
                                            // In Wipeout, the scripted scene is skipped once
                                            // LevelScriptSceneDone reports it has played.
                                            if (SceneEnv.LevelScriptSceneDone) // level1 or level2
                                            {
                                                gameState = GamePlayState.StartTransition;

                                            }
                                            else
                                            {
                                                gameState = GamePlayState.ScriptSceneTransition;

                                            }

                                        }
                                        #endregion

                                        //Reset Player attributes
                                        for (int i = 0; i < 4; i++)
                                        {
                                            // Clears purchases and ammo in slots 0 to 3. Only slot
                                            // 2, the machine gun, is then granted, with 500
                                            // rounds, as the single available weapon at index 0.
                                            Player.lstMachineItem[i].IsBought = false;
                                            Player.lstMachineItem[i].totalbullets = 0;
                                        }
                                        //Set Base Loading
                                        Player.lstMachineItem[2].IsBought = true;
                                        Player.lstMachineItem[2].totalbullets = 500;
                                        Player.lstAvailableWeapons.Clear();
                                        Player.selectedWeapon = 0;
                                        Player.lstAvailableWeapons.Add(Player.lstMachineItem[2]); //Machine Gun

                                        level1.Initialized = false;
                                    }
                                    #endregion
                                }
                                else if (levelManager.levelCompletionHalfFlag) //after level Initialization
                                {
                                    // Clearing both completion flags means one half-completion
                                    // signal is handled only once.
                                    level1.Initialized = true;
                                    levelManager.levelCompletionHalfFlag = false;
                                    levelManager.levelCompletionFlag = false;
                                }
                            #endregion
                            break;

                        case StateOfGame.Paused:
                            Engine.GamePadDevice.SetVibration(0, 0);
                            break;
                    }


                    #endregion

                    //StartScreen occurs when player returns to main menu or starts game
                    if (Engine.StateOfGame == StateOfGame.StartScreen) //returns to main menu from paused menu
                    {
                        // Setting StateOfGame back to Run stops this reset from repeating next
                        // frame. The avatar is taken out of the AvatarManager before UnloadAvatar
                        // runs.
                        BackToMenuReset();
                        Engine.StateOfGame = StateOfGame.Run;
                        gameState = GamePlayState.StartScreen;
                        if (SceneEnv.avatarObject != null)
                        {
                            sceneInterface.AvatarManager.Remove(SceneEnv.avatarObject);
                        }

                        UnloadAvatar();

                    }
                    // Runs every unpaused frame, after any return-to-menu reset above, so it sees
                    // the updated gameState.
                    CheckGameStatesAndRun(gameTime);  //do the things that need to be done according to the states

                    #region MUSIC PLAY/PAUSE

                    if (gameState == GamePlayState.Menu || gameState == GamePlayState.Run)
                    {
                        if (Engine.GameSound != null)
                        {
                            // Music restarts only on the frame the game regains media control, for
                            // example after the user stops their own music. The assignment below
                            // replaces gameHasControl with the media player's value on every Menu
                            // or Run frame.
                            if (!gameHasControl && MediaPlayer.GameHasControl)
                            {
                                MediaPlayer.Play(Engine.GameSound.mBackgroundMusic);
                                gameHasControl = true;
                            }
                        }

                        gameHasControl = MediaPlayer.GameHasControl;

                    }

                    #endregion
                }
                else
                {
                    // Reached while StateOfGame is Paused. A back-to-menu request moves gameState
                    // to StartScreen and resets before sound and vibration resume.
                    if (LevelManager.IsBacktoMenuCalled)
                    {
                        gameState = GamePlayState.StartScreen;
                        BackToMenuReset();
                    }
                    ResumeSound_Vibration();
                }
            }
            else
            {
                #region STOP_ALL_EFFECTS_AND_SOUNDS_IF_GameState_Paused When Game is inActive or PAUSED
                // Runs whenever the window is inactive or the engine is paused, so effects stop
                // even mid-level.
                PauseSound_Vibration();
                #endregion
            }

            #endregion
            
            #region RUN_IF_GAMECONTENT_LOADED_OR_NOT_FROM_MAINMENU
            // While the loader thread is running, the engine is not updated, so engine-side logic
            // waits until loading is done.
            if (!threadFlag)
                Engine.Update(gameTime);
            #endregion
            #endregion
            base.Update(gameTime);

        }

        /// <summary>
        /// Repositions the lights that follow the hero; it reads player.currentGun.body, so that
        /// must already exist.
        /// </summary>
        private void UpdateSpotLights()
        {
            if (SceneEnv.currentLevel < 2)
            {
                // Only levels 0 and 1 re-aim spotLight1. Its direction is recomputed from its
                // position minus dropDownOffset, so moving either one changes where it points.
                SceneEnv.spotLight1.Direction = SceneEnv.spotLight1.Position - SceneEnv.dropDownOffset;
            }
            SceneEnv.spotLightOfHero.Position = player.currentGun.body.Position + SceneEnv.heroSpotLightOffset;
            // Multiplying by Identity changes nothing. The World matrix rotates by the player's Y
            // angle and then moves to the gun position plus the hero offset, matching Position
            // above.
            SceneEnv.spotLightOfHero.World = Matrix.Identity * Matrix.CreateRotationY(player.rotation.Y) *
                                          Matrix.CreateTranslation(player.currentGun.body.Position +
                                             SceneEnv.heroSpotLightOffset);


            SceneEnv.spotLightHeroTop.Position = player.currentGun.body.Position + SceneEnv.heroSpotLightTopOffset;
            // This World translation uses the gun position without heroSpotLightTopOffset, while
            // Position on the line above adds that offset.
            SceneEnv.spotLightHeroTop.World = Matrix.Identity * Matrix.CreateRotationY(player.rotation.Y) *
                                          Matrix.CreateTranslation(player.currentGun.body.Position);
        }
    }
}
