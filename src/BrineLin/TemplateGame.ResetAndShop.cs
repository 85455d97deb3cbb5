/*
 * Resets the game state when returning to the menu or restarting a level, and runs the in-game
 * shop. BackToMenuReset clears the shared SceneEnv and Player state, hides pooled scene objects,
 * restores the starting weapon and then calls LevelRestart, which resets the per-level objects for
 * SceneEnv.currentLevel. MovePlayerafterZoom steps the map marker toward the next target point one
 * unit per call; on arrival it advances currentLevel and switches gameState. Shopping reads one
 * input edge per call to move the shop cursor or buy the selected item with Player.MoneyLeft,
 * mirroring the balance into SceneEnv.Score, and X returns to the level end screen.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using SynapseGaming.LightingSystem.Core;
using SynapseGaming.LightingSystem.Effects;
using SynapseGaming.LightingSystem.Effects.Deferred;
using SynapseGaming.LightingSystem.Effects.Passes;
using SynapseGaming.LightingSystem.Shadows;
using SynapseGaming.LightingSystem.Lights;
using SynapseGaming.LightingSystem.Rendering;
using SynapseGaming.LightingSystem.PostProcess;
using SynapseGaming.LightingSystem.Primitives;
using SynapseGaming.LightingSystem.Editor;
using SynapseGaming.LightingSystem.Core.ModelSystem;
using SynapseGaming.LightingSystem.Skydome;
using SynapseGaming.LightingSystem.Sample;
using YEngine;
using XNAnimation.Controllers;
using XNAnimation;
using XNAnimation.Effects;
using BoundingRect;
using GameTemplateUpdated;
using GamerServicesDispatcher;
using GamerServicesDispatcher.Sample;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Audio;


namespace BrineLin
    {
      public partial class TemplateGame : Game
        {
            #region ResetGame
            /// <summary>
            /// Returns the whole game to its first-level state. It writes many shared static fields
            /// on SceneEnv and Player directly, so the order matters: currentLevel must be 0 before
            /// LevelRestart runs at the end, because LevelRestart indexes per-level tables with it.
            /// </summary>
            private void BackToMenuReset()
            {

                trailOnce = false;
                LevelManager.IsBacktoMenuCalled = false;
                // LevelRestart later reads SceneEnv.NoEnemiesStartPerLevel[0] because of this
                // value.
                SceneEnv.currentLevel = 0;

                //This is d code for moving d character back to Start pos when hitting d BACK option in Levelend screen

                SceneEnv.CharacterblinkPos = new Vector2(1, 1);

                // Score and MoneyLeft are zeroed together; Shopping later keeps Score equal to
                // MoneyLeft after each purchase.
                SceneEnv.Score = 0;
                Player.MoneyLeft = 0;
                SceneEnv.NoGrenadesLeft = 0;
                SceneEnv.NoOfBloodBoxesGenerated = 0;
              


                //Setting all blood boxes
                for (int i = 0; i < SceneEnv.lstBloodBoxes.Count; i++)
                {
                    // Each pooled blood box and its circle are hidden and then refreshed with
                    // UpdateWorld. Every hidden object in this file follows that pairing, so keep
                    // it when adding objects to the reset.
                    SceneEnv.lstBloodBoxes[i].sceneObject.Visibility = ObjectVisibility.None;
                    SceneEnv.lstBloodBoxes[i].bloodCircle.sceneObject.Visibility = ObjectVisibility.None;
                    SceneEnv.lstBloodBoxes[i].bloodCircle.UpdateWorld();
                    SceneEnv.lstBloodBoxes[i].UpdateWorld();
                }

                // A dim ambient level stays on while the spot lights and every street light below
                // are switched off.
                SceneEnv.ambientLight1.Intensity = 0.2f;


                SceneEnv.spotLight1.Intensity = 0.0f;
                SceneEnv.spotLightOfHero.Intensity = 0.0f;
                SceneEnv.levelTask1Shown = false;
                SceneEnv.levelTask2Shown = false;
                SceneEnv.levelTask3Shown = false;
                SceneEnv.levelTask4Shown = false;
                SceneEnv.player.fpsCamOn = false;

                for (int i = 0; i < SceneEnv.lstStreetLights.Count; i++)
                {
                    SceneEnv.lstStreetLights[i].Intensity = 0.0f;
                }

                // The game restarts with one battery and zero battery health, and no street lights
                // bought or placed.
                SceneEnv.NoOfBatteriesPresent = 1;
                SceneEnv.BatteryHealth = 0.0f;
                SceneEnv.NoOfStreetLightsPurchased = 0;
                SceneEnv.TotalNoOfStreetLights = 0;

                //Resetting the win buildings
                SceneEnv.RestoreFourWinBuildingsHealth();
                SceneEnv.ResetZombieBodies();
                SceneEnv.GotTorchLight = false;

                SceneEnv.IsZBDisturbed = false;
                SceneEnv.HowManyZombiesFromZB = 0;

                // Requires bloodPatchesCount to hold at least 26 entries; each counter is zeroed.
                for (int i = 0; i < 26; i++)
                {
                    SceneEnv.bloodPatchesCount[i] = 0;
                }

                //Grenades
                for (int i = 0; i < Player.lstgrenade.Count; i++)
                {
                    // Each grenade is hidden, its timer flag cleared and its planted flag reset,
                    // so no grenade carries over into the new game.
                    Player.lstgrenade[i].sceneObject.Visibility = ObjectVisibility.None;
                    Player.lstgrenade[i].ChkGrenadeTimeUp.timeFlagStart = false;
                    Player.lstgrenade[i].IsPlanted = false;

                    Player.lstgrenade[i].UpdateWorld();
                }

                player.IsBombPlanted = false;
                player.heightReached = false;

                SceneEnv.torchLight.sceneObject.Visibility = ObjectVisibility.None;
                SceneEnv.torchLight.UpdateWorld();

                //Resetting snowmans
                for (int i = 0; i < SceneEnv.lstSnowMans.Count; i++)
                {
                    SceneEnv.lstSnowMans[i].sceneObject.Visibility = ObjectVisibility.None;
                    SceneEnv.lstSnowMans[i].UpdateWorld();
                }

                SceneEnv.IfSnowMansPresentThisLevel = false;


                //Making snow blast models invisible
                for (int i = 0; i < SceneEnv.lstSnowBlastModels.Count; i++)
                {
                    SceneEnv.lstSnowBlastModels[i].sceneObject.Visibility = ObjectVisibility.None;
                    SceneEnv.lstSnowBlastModels[i].UpdateWorld();
                }

                // Zombie heaps lose their fire and burn flags and stop spawning security zombies;
                // LevelRestart repeats this same reset.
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

                // The two single characters are hidden, and their per-level presence flags are
                // cleared below.
                SceneEnv.Man1.sceneObject.Visibility = ObjectVisibility.None;
                SceneEnv.Man1.UpdateWorld();

                SceneEnv.Woman1.sceneObject.Visibility = ObjectVisibility.None;
                SceneEnv.Woman1.UpdateWorld();

                SceneEnv.IsManPresentPerLevel = false;
                SceneEnv.IsWomanPresentPerLevel = false;

                // These light and alien counters start from zero. The 20 written to
                // totalAlientobeShot is replaced inside LevelRestart by NoEnemiesStartPerLevel[0].
                SceneEnv.totalLightsPresentInternal = 0;
                SceneEnv.TotalNoOfStreetLights = 0;
                SceneEnv.NoOfStreetLightsPurchased = 0;
                SceneEnv.NoofAliensShot = 0;
                SceneEnv.totalAlientobeShot = 20;
                SceneEnv.totalAliensGenerated = 0;

                SceneEnv.Reset();
                SceneEnv.introSoundCounter = 0;

                // Requires lstMachineItem to hold at least four items. Items 0 to 3 are marked not
                // bought and emptied first, before the starting weapon is restored.
                for (int i = 0; i < 4; i++)
                {
                    Player.lstMachineItem[i].IsBought = false;
                    Player.lstMachineItem[i].totalbullets = 0;
                   
                }

                // Item 2 is the starting weapon: bought, with 500 rounds, and the only entry in
                // lstAvailableWeapons, so selectedWeapon 0 points to it.
                Player.lstMachineItem[2].IsBought = true;
                Player.lstMachineItem[2].totalbullets = 500;
                Player.lstAvailableWeapons.Clear(); //Clearing the list of weapons present to be selected
                Player.selectedWeapon = 0;
                Player.lstAvailableWeapons.Add(Player.lstMachineItem[2]);
                 SceneEnv.LevelScriptSceneDone = false;

                // Runs the per-level reset with currentLevel 0. Its battery check applies only at
                // level 1, so the battery count of 1 set above stays as it is.
                LevelRestart();

                SceneEnv.LeftVibration = 0.0f;
                SceneEnv.RightVibration = 0.0f;

                // The level manager goes back to rendering, level1 is marked initialized and the
                // gamepad is unlocked only after all state above is reset.
                levelManager.levelManagerState = LevelManagerState.Rendering;
                level1.Initialized = true;

                Engine.LockGamePaddevice = false;
            }
            #endregion ResetGame


            #region PauseSoundVibration
            /// <summary>
            /// Media and game audio are paused together, and only when the media player is playing.
            /// Vibration is paused only if it is not already paused, so calling this twice changes
            /// nothing the second time.
            /// </summary>
            private void PauseSound_Vibration()
            {
                if (MediaPlayer.State == MediaState.Playing)
                {
                    MediaPlayer.Pause();

                   gameAudio.PauseSound(); 
                }

                if (Engine.GamePadDevice.vibrationPaused == false)
                {
                    Engine.GamePadDevice.PauseVibration();
                }


            }

           #endregion PauseSoundVibration ends

                     

            #region InitializedAssets
            /// <summary>
            /// Only raises the loaded flag; no assets are created here.
            /// </summary>
            private void InitializeAssets()
            {

               
                loaded = true;
            }
            #endregion Initialized Assets

            
            #region UpdateScoreDataScreenStart
            /// <summary>
            /// Saves the player name, level and kill count to the high score board of the current
            /// theme. Adventure saves under one board name and Wipeout under another; any other
            /// theme saves nothing.
            /// </summary>
            private void UpdateScoreData(int level, int zombiesKilled)
            {
              HighScoreData highScoreData = (HighScoreData)GlobalVariablePool.GetValue("HighScoreData");
               
             if (SceneEnv.gameTheme == GameTheme.Adventure)
                HighScores.SaveHighScore(levelManager.MenuSystem.PlayerName, level, zombiesKilled, "Sentinel");

             if (SceneEnv.gameTheme == GameTheme.Wipeout)
                 HighScores.SaveHighScore(levelManager.MenuSystem.PlayerName, level, zombiesKilled, "Survival");
            }
            #endregion UpdateScoreData ends



            #region AvatarCharacter
            /// <summary>
            /// Builds an avatar from the engine's renderer and description, places it at the
            /// current world matrix, and submits it for rendering with shadows.
            /// </summary>
            public void AddAvatar()
            {
                SceneEnv.avatarObject = new Avatar(Engine.avatarRenderer, Engine.avatarDescription);
                SceneEnv.avatarObject.Visibility = ObjectVisibility.RenderedAndCastShadow;
                SceneEnv.avatarObject.World = world;

                // Ownership of the avatar renderer is handed to the scene's resource manager
                // before the avatar is submitted to the avatar manager.
                sceneInterface.ResourceManager.AssignOwnership(Engine.avatarRenderer);
                sceneInterface.AvatarManager.Submit(SceneEnv.avatarObject);
            }
            #endregion Avatar Character Initializing


            #region Game End Conditions
            public void GameEndConditions()
            {
            }
            #endregion Game End Conditions


            #region Level Restart
            /// <summary>
            /// Resets the objects and counters for SceneEnv.currentLevel. It is called by
            /// BackToMenuReset, and it requires currentLevel to be a valid index into
            /// NoEnemiesStartPerLevel.
            /// </summary>
            private void LevelRestart()
            {
                // In Adventure at level 1 the player is guaranteed at least one battery. For
                // example, 0 batteries becomes 1, while 3 batteries stays 3.
                if (SceneEnv.currentLevel == 1 && SceneEnv.gameTheme == GameTheme.Adventure)
                {
                    if (SceneEnv.NoOfBatteriesPresent <= 0)
                    {
                        SceneEnv.NoOfBatteriesPresent = 1;
                    }
                }



                #region ZombieBody Initializing
                SceneEnv.AllZombieBodyBurningDone = false;
                SceneEnv.LevelStartZombiesPositionsTaken = false;
                SceneEnv.IfSnowMansPresentThisLevel = false;
                SceneEnv.IsZBDisturbed = false;
                SceneEnv.HowManyZombiesFromZB = 0;

                // The same zombie-heap and snowman reset as BackToMenuReset, so a plain level
                // restart also clears the burn state.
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

                for (int i = 0; i < SceneEnv.lstSnowMans.Count; i++)
                {
                    SceneEnv.lstSnowMans[i].sceneObject.Visibility = ObjectVisibility.None;
                    SceneEnv.lstSnowMans[i].UpdateWorld();
                }
                #endregion ZombieBody Initializing Ends

                #region BloodBoxes
                //Setting BloodBoxes
                SceneEnv.NoOfBloodBoxesGenerated = 0;


                for (int i = 0; i < SceneEnv.lstBloodBoxes.Count; i++)
                {
                    SceneEnv.lstBloodBoxes[i].sceneObject.Visibility = ObjectVisibility.None;
                    SceneEnv.lstBloodBoxes[i].bloodCircle.sceneObject.Visibility = ObjectVisibility.None;
                    SceneEnv.lstBloodBoxes[i].bloodCircle.UpdateWorld();
                    SceneEnv.lstBloodBoxes[i].UpdateWorld();
                }
                #endregion BloodBoxes over


                #region GrenadeBox
                //GrenadeBox
                SceneEnv.FirstGrenadeBox.sceneObject.Visibility = ObjectVisibility.None;
                // The first grenade box is hidden and marked not alive, and the grenade toggle is
                // switched off.
                SceneEnv.FirstGrenadeBox.IsAlive = false;
                SceneEnv.GrenadeOffOn = false;
                SceneEnv.FirstGrenadeBox.UpdateWorld();

                #endregion GrenadeBox ending

               
                #region ResetingBuildings
                // Player health and the combined building health both restart from moveScale, and
                // then the four win buildings are restored.
                Player.Health = moveScale;
                SceneEnv.cumulateBuildingsHealth = moveScale;

                SceneEnv.RestoreFourWinBuildingsHealth();
                SceneEnv.ResetZombieBodies();
                #endregion

                #region Aliens
                // The alien goal comes from the per-level table. For level 0 it is
                // NoEnemiesStartPerLevel[0], whatever value was set before this call.
                SceneEnv.totalAlientobeShot = SceneEnv.NoEnemiesStartPerLevel[SceneEnv.currentLevel];
                SceneEnv.NoofAliensShot = 0;

                for (int i = 0; i < SceneEnv.lstAliens.Count; i++)
                {
                    // Each pooled alien returns to the None state, drops its waypoint and has its
                    // animated body hidden.
                    SceneEnv.lstAliens[i].state = AlienState.None;
                    SceneEnv.lstAliens[i].hasWaypoint = false;
                    SceneEnv.lstAliens[i].body.AnimationSceneObject.Visibility = ObjectVisibility.None;
                }
                #endregion


                //Square and circle count
                for (int i = 0; i < 26; i++)
                {
                    SceneEnv.bloodPatchesCount[i] = 0;
                }

                //Grenade initialization
                for (int i = 0; i < Player.lstgrenade.Count; i++)
                {
                    Player.lstgrenade[i].sceneObject.Visibility = ObjectVisibility.None;
                    Player.lstgrenade[i].ChkGrenadeTimeUp.timeFlagStart = false;
                    Player.lstgrenade[i].IsPlanted = false;

                    Player.lstgrenade[i].UpdateWorld();
                }

               player.IsBombPlanted = false;
                player.heightReached = false;

              // An existing avatar becomes visible again but without shadow casting; AddAvatar
              // originally submits it with shadows.
              if(SceneEnv.avatarObject!=null)
                SceneEnv.avatarObject.Visibility = ObjectVisibility.Rendered;



               
            }
          #endregion Level restart

            #region player Move After Zoom
            /// <summary>
            /// Returns the map point for a level and stores it in PlayerMinigamePos. Only a Level
            /// exactly equal to the point count wraps to 0. For example, with 10 points, level 10
            /// gives point 0, so callers must pass 0 to Count.
            /// </summary>
            public Vector2 GetPlayerMiniGamePos(int Level)
            {

                if (Level == lstTargetpoints.Count)
                {
                    Level = 0;
                }

                PlayerMinigamePos = lstTargetpoints[Level];

                return PlayerMinigamePos;
            }
            /// <summary>
            /// Called once per update while the map marker travels. Each call moves
            /// SceneEnv.CharacterblinkPos at most one unit toward the point for currentLevel.
            /// </summary>
            public void MovePlayerafterZoom()
            {
                // Once every target has been reached, the level counter wraps to 0 and the marker
                // returns to its start position of (1, 1).
                if (SceneEnv.currentLevel == lstTargetpoints.Count)
                {
                    SceneEnv.currentLevel = 0;
                    SceneEnv.CharacterblinkPos = new Vector2(1, 1);
                }
                if (isMoveTex == true)

                {
                    if (Vector2.Distance(SceneEnv.CharacterblinkPos, lstTargetpoints[SceneEnv.currentLevel]) > 1)
                    {

                        // The step is a unit vector, so the marker moves one unit per call. For
                        // example, from (1,1) toward (4,5) the distance is 5 and the step is
                        // (0.6,0.8), giving (1.6,1.8). Within one unit of the target the else
                        // branch finishes the move.
                        SceneEnv.CharacterblinkPos += Vector2.Normalize(lstTargetpoints[SceneEnv.currentLevel] - SceneEnv.CharacterblinkPos);
                    }
                    else
                    {
                        // On arrival the movement stops and currentLevel advances, so the next
                        // call targets the following point. A sound plays and pausing is turned
                        // off.
                        isMoveTex = false;
                        SceneEnv.currentLevel++;

                          YEngine.Engine.GameSound.SoundName = "ting_sound_2";
                          YEngine.Engine.GameSound.PlaySound();
                        levelManager.isPauseingEnabled = false;

                        // In Adventure the next state is the objective screen at every level; in
                        // other themes play goes straight to the start transition.
                        if (SceneEnv.gameTheme == GameTheme.Adventure)
                        {
                            if (SceneEnv.currentLevel == 1)
                            {
                                gameState = GamePlayState.ObjectiveScreen;
                            }
                            else
                            {
                         
                                gameState = GamePlayState.ObjectiveScreen;
                              
                            }
 
                        }
                        else
                        {
                           gameState = GamePlayState.StartTransition;
                        }

                    }
                }
            }
           #endregion player move After Zoom Ends


            #region ArrowPosition
            /// <summary>
            /// Places the guide arrows at fixed map positions and yaw angles. Requires lstarrow to
            /// hold at least 11 entries, since index 10 is written.
            /// </summary>
            public void PositionArrows()
            {
                lstarrow[0].body.Position = new Vector3(-140.7f, 0.5f, -67.3f);
                lstarrow[0].body.EulerRotation = new Vector3(0, MathHelper.ToRadians(75), 0);

                lstarrow[1].body.Position = new Vector3(-124.9f, 0.5f, -42.53f);
                lstarrow[1].body.EulerRotation = new Vector3(0, MathHelper.ToRadians(-30), 0);

                lstarrow[2].body.Position = new Vector3(-100, 0.5f, -27.5f);
                lstarrow[2].body.EulerRotation = new Vector3(0, MathHelper.ToRadians(100.0f), 0);

                lstarrow[3].body.Position = new Vector3(-55.5f, 0.5f, 0);
                lstarrow[3].body.EulerRotation = new Vector3(0, MathHelper.ToRadians(26), 0);

                lstarrow[4].body.Position = new Vector3(-19.5f, 0.5f, 3.5f);
                lstarrow[4].body.EulerRotation = new Vector3(0, MathHelper.ToRadians(139), 0);

                lstarrow[6].body.Position = new Vector3(26.4f, 0.5f, 33.8f);
                lstarrow[6].body.EulerRotation = new Vector3(0, MathHelper.ToRadians(66.5f), 0);

                lstarrow[7].body.Position = new Vector3(69.6f, 0.5f, 26.8f);
                lstarrow[7].body.EulerRotation = new Vector3(0, MathHelper.ToRadians(132), 0);

                lstarrow[8].body.Position = new Vector3(111.5f, 0.5f, 9);
                lstarrow[8].body.EulerRotation = new Vector3(0, MathHelper.ToRadians(95), 0);

                lstarrow[9].body.Position = new Vector3(135.8f, 0.5f, 31.0f);

                lstarrow[10].body.Position = new Vector3(156.5f, 0.5f, 73.5f);
                lstarrow[10].body.EulerRotation = new Vector3(0, MathHelper.ToRadians(65), 0);

                for (int i = 0; i < lstarrow.Count; i++)
                {
                    // The loop sets Y to 3 for every arrow, so the 0.5 heights written above do
                    // not survive. Each arrow is then refreshed with UpdateWorld.
                    lstarrow[i].body.Position = new Vector3(lstarrow[i].body.Position.X, 3, lstarrow[i].body.Position.Z);
                    lstarrow[i].UpdateWorld();
                }
            }
           #endregion Position Arrow finish


            #region Level Start
            /// <summary>
            /// Leaves the objectives pause and hides every guide arrow when play begins.
            /// </summary>
            public void LevelStart()
            {
                isPausedForObjectives = false;

                for (int i = 0; i < lstarrow.Count; i++)
                {
                    lstarrow[i].sceneObject.Visibility = ObjectVisibility.None;
                }
            }
            #endregion Level Start


            #region Shopping
            /// <summary>
            /// Runs once per update on the shop screen. Left and right input move the highlighted
            /// item, A buys it, and X leaves. Each press is read as a single edge, so one press
            /// moves or buys exactly once.
            /// </summary>
            private void Shopping()
            {
                if (Engine.KeyBoardDevice.WasKeyPressed(Keys.R) || Engine.GamePadDevice.WasButtonPressed(Buttons.DPadRight) || Engine.GamePadDevice.WasButtonPressed(Buttons.LeftThumbstickRight))
                {
                    // The old item loses its highlight before the index moves. Going right past
                    // the last item wraps to 0; for example, with 5 items, 4 becomes 5 and then 0.
                    Player.lstMachineItem[Player.selectedGunItem].isSelected = false;

                    Player.selectedGunItem++;
                    if (Player.selectedGunItem == Player.lstMachineItem.Count)
                        Player.selectedGunItem = 0;

                    Player.lstMachineItem[Player.selectedGunItem].isSelected = true;
                }
                else if (Engine.KeyBoardDevice.WasKeyPressed(Keys.L) || Engine.GamePadDevice.WasButtonPressed(Buttons.DPadLeft) || Engine.GamePadDevice.WasButtonPressed(Buttons.LeftThumbstickLeft))
                {
                    Player.lstMachineItem[Player.selectedGunItem].isSelected = false;

                    // Going left from item 0 gives -1, which wraps to the last item, Count - 1.
                    Player.selectedGunItem--;
                    if (Player.selectedGunItem == -1)
                        Player.selectedGunItem = Player.lstMachineItem.Count - 1;

                    Player.lstMachineItem[Player.selectedGunItem].isSelected = true;
                }

                // The gamepad button and the keyboard A key each buy once per press.
                if (Engine.GamePadDevice.WasButtonPressed(Buttons.A) || Engine.KeyBoardDevice.WasKeyPressed(Keys.A))
                {
                    // Each successful purchase adds one unit. Every refused purchase, whether for
                    // too little money or a full limit, plays the same beep and changes nothing.
                    int amtInt = 1;
                    switch (Player.selectedGunItem)
                    {
                        case 0:         // case 0 == mechanise battery
                            // Batteries are capped at 10: a purchase is allowed only while the
                            // count is below 10, so 9 can become 10 but 10 stays 10.
                            if (SceneEnv.NoOfBatteriesPresent < 10)
                            {
                                if (Player.MoneyLeft >= Player.lstMachineItem[Player.selectedGunItem].GunPrice)
                                {
                                    Player.MoneyLeft -= Player.lstMachineItem[Player.selectedGunItem].GunPrice;
                                    // Score is overwritten with the remaining money after every
                                    // purchase, so the two stay equal while shopping.
                                    SceneEnv.Score = Player.MoneyLeft;
                                    SceneEnv.NoOfBatteriesPresent += amtInt;
                                }
                                else
                                {
                                    Engine.GameSound.SoundName = "beep_sound_1";
                                    Engine.GameSound.PlaySound();
                                }
                            }
                            else
                            {
                                Engine.GameSound.SoundName = "beep_sound_1";
                                Engine.GameSound.PlaySound();
                            }
                            break;
                        case 1:         // case 1 == grenade
                                if (SceneEnv.NoGrenadesLeft >= 0)
                                {
                                // Grenades cost the item's GunPrice each and add one grenade to
                                // NoGrenadesLeft.
                                if (Player.MoneyLeft >= Player.lstMachineItem[Player.selectedGunItem].GunPrice)
                                {
                                    Player.MoneyLeft -= Player.lstMachineItem[Player.selectedGunItem].GunPrice;
                                    SceneEnv.Score = Player.MoneyLeft;
                                    SceneEnv.NoGrenadesLeft += amtInt;
                                }
                                else
                                {
                                    Engine.GameSound.SoundName = "beep_sound_1";
                                    Engine.GameSound.PlaySound();
                                }
                                }
                                else
                                {
                                    Engine.GameSound.SoundName = "beep_sound_1";
                                    Engine.GameSound.PlaySound();
                                }
                            break;
                        case 2:          // case 2 == handgun

                            // The first purchase of a weapon costs GunPrice, marks it bought and
                            // adds it to the selectable weapons. Later presses buy ammunition
                            // instead, so the weapon is never added to lstAvailableWeapons twice.
                            if (Player.lstMachineItem[Player.selectedGunItem].IsBought == false)

                            {
                                if (Player.MoneyLeft >= Player.lstMachineItem[Player.selectedGunItem].GunPrice)
                                {
                                    Player.lstMachineItem[Player.selectedGunItem].IsBought = true;
                                    Player.MoneyLeft -= Player.lstMachineItem[Player.selectedGunItem].GunPrice;
                                    SceneEnv.Score = Player.MoneyLeft;
                                    Player.lstAvailableWeapons.Add(Player.lstMachineItem[Player.selectedGunItem]);

                                }
                                else
                                {
                                    Engine.GameSound.SoundName = "beep_sound_1";
                                    Engine.GameSound.PlaySound();
                                }
                            }
                            else
                            {
                                // Once a weapon is owned, a press buys one box: noOfRoundsPerBox
                                // rounds at AmmunoPrice. For example, 500 rounds plus a 50-round
                                // box gives 550.
                                if (Player.MoneyLeft >= Player.lstMachineItem[Player.selectedGunItem].AmmunoPrice)
                                {
                                    Player.lstMachineItem[Player.selectedGunItem].totalbullets += Player.lstMachineItem[Player.selectedGunItem].noOfRoundsPerBox;
                                    Player.MoneyLeft -= Player.lstMachineItem[Player.selectedGunItem].AmmunoPrice;
                                    SceneEnv.Score = Player.MoneyLeft;
                                }
                                else
                                {
                                    Engine.GameSound.SoundName = "beep_sound_1";
                                    Engine.GameSound.PlaySound();
                                }
                            }

                            break;
                        case 3:      //case 3 == machine gun

                            // The machine gun follows the same buy-then-refill rules as item 2.
                            if (Player.lstMachineItem[Player.selectedGunItem].IsBought == false)
                            {
                                if (Player.MoneyLeft >= Player.lstMachineItem[Player.selectedGunItem].GunPrice)
                                {
                                    Player.lstMachineItem[Player.selectedGunItem].IsBought = true;
                                    Player.MoneyLeft -= Player.lstMachineItem[Player.selectedGunItem].GunPrice;
                                    SceneEnv.Score = Player.MoneyLeft;
                                    Player.lstAvailableWeapons.Add(Player.lstMachineItem[Player.selectedGunItem]);
                                }
                                else
                                {
                                    Engine.GameSound.SoundName = "beep_sound_1";
                                    Engine.GameSound.PlaySound();
                                }

                            }
                            else
                            {
                                if (Player.MoneyLeft >= Player.lstMachineItem[Player.selectedGunItem].AmmunoPrice)
                                {

                                    Player.lstMachineItem[Player.selectedGunItem].totalbullets += Player.lstMachineItem[Player.selectedGunItem].noOfRoundsPerBox;
                                    Player.MoneyLeft -= Player.lstMachineItem[Player.selectedGunItem].AmmunoPrice;
                                    SceneEnv.Score = Player.MoneyLeft;
                                }
                                else
                                {
                                    Engine.GameSound.SoundName = "beep_sound_1";
                                    Engine.GameSound.PlaySound();
                                }


                            }
                            break;
                     
                                case 4:          // case 4 == street lights
                                    // Street lights are capped at 25 placed lights. Each purchase
                                    // raises both the purchased count and the internal total by
                                    // one. Selection indexes above 4 match no case, so A does
                                    // nothing for them.
                                    if (SceneEnv.totalLightsPresentInternal < 25)
                                    {
                                        if (Player.MoneyLeft >= Player.lstMachineItem[Player.selectedGunItem].GunPrice)
                                        {
                                            Player.MoneyLeft -= Player.lstMachineItem[Player.selectedGunItem].GunPrice;

                                            SceneEnv.Score = Player.MoneyLeft;

                                            SceneEnv.NoOfStreetLightsPurchased += amtInt;
                                            SceneEnv.totalLightsPresentInternal += amtInt;
                                        }
                                        else
                                        {
                                            Engine.GameSound.SoundName = "beep_sound_1";
                                            Engine.GameSound.PlaySound();
                                        }
                                    }
                                    else
                                    {
                                        Engine.GameSound.SoundName = "beep_sound_1";
                                        Engine.GameSound.PlaySound();
                                    }
                                    break;

                    }
                }

              


                //Leaving the shop
                if (Engine.GamePadDevice.WasButtonPressed(Buttons.X) || Engine.KeyBoardDevice.IsKeyDown(Keys.X))
                {
                    // Leaving uses a gamepad press edge, or the X key while it is held down;
                    // either one sets the level end screen.
                    gameState = GamePlayState.LevelEndScreen;
                }
            }
            #endregion Shopping ends 

        }
    }
