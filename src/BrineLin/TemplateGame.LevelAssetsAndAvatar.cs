/*
 * Per-level scene setup, gamepad rumble fading, pre-level snapshots, avatar motion and animation,
 * and drawing of props attached to avatar bones, all as members of the partial game class. The two
 * level loaders read SceneEnv.currentLevel and SceneEnv.gameTheme and only dispatch to SceneEnv
 * placement routines, keeping no state of their own. UpdateAvatarMovement and UpdateAvatar both
 * write the shared world matrix and push it into Engine.avatarRenderer, and UpdateAvatar rebuilds
 * it from the player's rotation and position on every call. The DrawProp overloads place models
 * relative to entries of SceneEnv.bonesWorldSpace, the kind of per-bone matrix list
 * BonesToWorldSpace fills, and each records the last drawn translation in
 * SceneEnv.currentPropPosition.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using YEngine;
using DPSF;
using DPSF.ParticleSystems;
using Frequency;
using AvatarCustomAnimation;
using XNAnimation;
using XNAnimation.Controllers;
using XNAnimation.Effects;

using SynapseGaming.LightingSystem.Lights;
using GameTemplateUpdated;

namespace BrineLin
{
    /// <summary>
    /// This is the template's main class, which manages dependant engine
    /// components, loads assets, and primarily controls the game.
    /// </summary>
    public partial class TemplateGame : Microsoft.Xna.Framework.Game
    {
        #region LevelBasedAssets Loading
        /// <summary>
        /// Dispatches placement and setup calls for the level in SceneEnv.currentLevel, choosing a
        /// branch by SceneEnv.gameTheme. Only Adventure and Wipeout have branches, so any other
        /// theme value leaves the scene untouched on every level. Level 1 carries the heaviest
        /// setup. For levels 3 to 25 Wipeout only scatters blood boxes, while Adventure keeps
        /// repositioning the people, and on levels 2 to 16 also the snowmen.
        /// </summary>
        void LevelBasedAssetsLoading()
        {
            // Cases cover 1 through 25; any other level number, including 0 or a negative value,
            // lands in default.
            switch (SceneEnv.currentLevel)
            {
                #region Level 1
                case 1:
                    if (SceneEnv.gameTheme == GameTheme.Adventure)
                    {
                        // Only level 1 positions name boards, street lights, the torch light and
                        // vanished buildings, and computes the permanent snowmen; later Adventure
                        // levels reposition only per-level items on top of these.
                        SceneEnv.PositionNameBoards();
                        SceneEnv.CalculatePermanentSnowMans();
                        SceneEnv.PositionStreetLightsForAdventure();
                        SceneEnv.PositionTorchLight();
                        SceneEnv.PositionBuildingsVanished();
                        SceneEnv.PositionManWomanPerLevel();
                        SceneEnv.PositionSpotLightPerLevel();
                        SceneEnv.PositionAvatarPerLevel();
                    }
                    else if (SceneEnv.gameTheme == GameTheme.Wipeout)
                    {
                        // Wipeout level 1 positions the four buildings and chimneys and computes
                        // building health here, while for Adventure those three steps run in
                        // LevelBasedAssetsLoadingForScriptScene instead. The battery count reset
                        // appears only in this branch.
                        SceneEnv.PositionFourWinBuildingsForAdventure();
                        SceneEnv.PoisitionChimenysForAdventure();
                        SceneEnv.PositionNameBoards();
                        SceneEnv.CalculatePermanentSnowMans();
                        SceneEnv.CalculateBuildingHealths();
                        SceneEnv.PositionStreetLightsForWipepout();
                        SceneEnv.ReseetingBatteryCountForWipeout();
                        SceneEnv.PositionBuildingsVanished();

                        SceneEnv.PositionAvatarPerLevel();
                        SceneEnv.PlaceRandomBloodBoxes();
                    }
                    break;
                #endregion

                #region Level 2
                // Adventure levels 2 and 3 run the same four calls; from level 4 the spotlight and
                // avatar calls drop out.
                case 2:
                    if (SceneEnv.gameTheme == GameTheme.Adventure)
                    {
                        SceneEnv.PositionManWomanPerLevel();
                        SceneEnv.PositionSpotLightPerLevel();
                        SceneEnv.PositionSnowMansPerLevel();
                        SceneEnv.PositionAvatarPerLevel();

                    }
                    else if (SceneEnv.gameTheme == GameTheme.Wipeout)
                    {
                        // Wipeout calls PositionAvatarPerLevel on levels 1 and 2, Adventure on
                        // levels 1 to 3, and no later case of this switch calls it for either
                        // theme.
                        SceneEnv.PositionAvatarPerLevel();
                        SceneEnv.PlaceRandomBloodBoxes();
                    }
                    break;
                #endregion

                #region Level 3
                case 3:
                    if (SceneEnv.gameTheme == GameTheme.Adventure)
                    {
                        SceneEnv.PositionManWomanPerLevel();
                        SceneEnv.PositionSpotLightPerLevel();
                        SceneEnv.PositionSnowMansPerLevel();
                        SceneEnv.PositionAvatarPerLevel();
                    }
                    else if (SceneEnv.gameTheme == GameTheme.Wipeout)
                    {
                        SceneEnv.PlaceRandomBloodBoxes();
                    }
                    break;
                #endregion

                #region Level 4
                case 4:
                    if (SceneEnv.gameTheme == GameTheme.Adventure)
                    {
                        SceneEnv.PositionManWomanPerLevel();
                        SceneEnv.PositionSnowMansPerLevel();
                    }
                    else if (SceneEnv.gameTheme == GameTheme.Wipeout)
                    {
                        SceneEnv.PlaceRandomBloodBoxes();
                    }
                    break;
                #endregion

                #region Level 5
                case 5:
                    if (SceneEnv.gameTheme == GameTheme.Adventure)
                    {
                        SceneEnv.PositionSnowMansPerLevel();
                        SceneEnv.PositionManWomanPerLevel();
                        // Zombie bodies are placed in Adventure levels 5 and 7 to 16; level 6 does
                        // not place them.
                        SceneEnv.PositionZombieBodiesPerLevel();
                    }
                    else if (SceneEnv.gameTheme == GameTheme.Wipeout)
                    {
                        SceneEnv.PlaceRandomBloodBoxes();
                    }
                    break;
                #endregion

                #region Level 6
                case 6:
                    if (SceneEnv.gameTheme == GameTheme.Adventure)
                    {
                        SceneEnv.PositionManWomanPerLevel();
                        SceneEnv.PositionSnowMansPerLevel();
                    }
                    else if (SceneEnv.gameTheme == GameTheme.Wipeout)
                    {
                        SceneEnv.PlaceRandomBloodBoxes();
                    }
                    break;
                #endregion

                #region Level 7
                case 7:
                    if (SceneEnv.gameTheme == GameTheme.Adventure)
                    {
                        SceneEnv.PositionManWomanPerLevel();
                        SceneEnv.PositionZombieBodiesPerLevel();
                        SceneEnv.PositionSnowMansPerLevel();
                    }
                    else if (SceneEnv.gameTheme == GameTheme.Wipeout)
                    {
                        SceneEnv.PlaceRandomBloodBoxes();
                    }
                    break;
                #endregion

                #region Level 8
                case 8:
                    if (SceneEnv.gameTheme == GameTheme.Adventure)
                    {
                        SceneEnv.PositionManWomanPerLevel();
                        SceneEnv.PositionZombieBodiesPerLevel();
                        SceneEnv.PositionSnowMansPerLevel();
                    }
                    else if (SceneEnv.gameTheme == GameTheme.Wipeout)
                    {
                        SceneEnv.PlaceRandomBloodBoxes();
                    }
                    break;
                #endregion

                #region Level 9
                case 9:
                    if (SceneEnv.gameTheme == GameTheme.Adventure)
                    {
                        SceneEnv.PositionManWomanPerLevel();
                        SceneEnv.PositionZombieBodiesPerLevel();
                        SceneEnv.PositionSnowMansPerLevel();
                    }
                    else if (SceneEnv.gameTheme == GameTheme.Wipeout)
                    {
                        SceneEnv.PlaceRandomBloodBoxes();
                    }
                    break;
                #endregion

                #region Level 10
                case 10:
                    if (SceneEnv.gameTheme == GameTheme.Adventure)
                    {
                        SceneEnv.PositionManWomanPerLevel();
                        SceneEnv.PositionZombieBodiesPerLevel();
                        SceneEnv.PositionSnowMansPerLevel();
                    }
                    else if (SceneEnv.gameTheme == GameTheme.Wipeout)
                    {
                        SceneEnv.PlaceRandomBloodBoxes();
                    }
                    break;
                #endregion

                #region Level 11
                case 11:
                    if (SceneEnv.gameTheme == GameTheme.Adventure)
                    {
                        SceneEnv.PositionManWomanPerLevel();
                        SceneEnv.PositionZombieBodiesPerLevel();
                        SceneEnv.PositionSnowMansPerLevel();
                    }
                    else if (SceneEnv.gameTheme == GameTheme.Wipeout)
                    {
                        SceneEnv.PlaceRandomBloodBoxes();
                    }
                    break;
                #endregion

                #region Level 12
                case 12:
                    if (SceneEnv.gameTheme == GameTheme.Adventure)
                    {
                        SceneEnv.PositionManWomanPerLevel();
                        SceneEnv.PositionZombieBodiesPerLevel();
                        SceneEnv.PositionSnowMansPerLevel();
                    }
                    else if (SceneEnv.gameTheme == GameTheme.Wipeout)
                    {
                        SceneEnv.PlaceRandomBloodBoxes();
                    }
                    break;
                #endregion

                #region Level 13
                case 13:
                    if (SceneEnv.gameTheme == GameTheme.Adventure)
                    {
                        SceneEnv.PositionManWomanPerLevel();
                        SceneEnv.PositionZombieBodiesPerLevel();
                        SceneEnv.PositionSnowMansPerLevel();
                    }
                    else if (SceneEnv.gameTheme == GameTheme.Wipeout)
                    {
                        SceneEnv.PlaceRandomBloodBoxes();
                    }
                    break;
                #endregion

                #region Level 14
                case 14:
                    if (SceneEnv.gameTheme == GameTheme.Adventure)
                    {
                        SceneEnv.PositionManWomanPerLevel();
                        SceneEnv.PositionZombieBodiesPerLevel();
                        SceneEnv.PositionSnowMansPerLevel();
                    }
                    else if (SceneEnv.gameTheme == GameTheme.Wipeout)
                    {
                        SceneEnv.PlaceRandomBloodBoxes();
                    }
                    break;
                #endregion

                #region Level 15
                case 15:
                    if (SceneEnv.gameTheme == GameTheme.Adventure)
                    {
                        SceneEnv.PositionManWomanPerLevel();
                        SceneEnv.PositionZombieBodiesPerLevel();
                        SceneEnv.PositionSnowMansPerLevel();
                    }
                    else if (SceneEnv.gameTheme == GameTheme.Wipeout)
                    {
                        SceneEnv.PlaceRandomBloodBoxes();
                    }
                    break;
                #endregion

                #region Level 16
                case 16:
                    if (SceneEnv.gameTheme == GameTheme.Adventure)
                    {
                        SceneEnv.PositionManWomanPerLevel();
                        SceneEnv.PositionZombieBodiesPerLevel();
                        SceneEnv.PositionSnowMansPerLevel();
                    }
                    else if (SceneEnv.gameTheme == GameTheme.Wipeout)
                    {
                        SceneEnv.PlaceRandomBloodBoxes();
                    }
                    break;
                #endregion

                #region Level 17
                // From level 17 through 25, and in default, Adventure only repositions the people;
                // the default Wipeout branch makes no call.
                case 17:
                    if (SceneEnv.gameTheme == GameTheme.Adventure)
                    {
                        SceneEnv.PositionManWomanPerLevel();
                    }
                    else if (SceneEnv.gameTheme == GameTheme.Wipeout)
                    {
                        SceneEnv.PlaceRandomBloodBoxes();
                    }
                    break;
                #endregion

                #region Level 18
                case 18:
                    if (SceneEnv.gameTheme == GameTheme.Adventure)
                    {
                        SceneEnv.PositionManWomanPerLevel();
                    }
                    else if (SceneEnv.gameTheme == GameTheme.Wipeout)
                    {
                        SceneEnv.PlaceRandomBloodBoxes();
                    }
                    break;
                #endregion

                #region Level 19
                case 19:
                    if (SceneEnv.gameTheme == GameTheme.Adventure)
                    {
                        SceneEnv.PositionManWomanPerLevel();
                    }
                    else if (SceneEnv.gameTheme == GameTheme.Wipeout)
                    {
                        SceneEnv.PlaceRandomBloodBoxes();
                    }
                    break;
                #endregion

                #region Level 20
                case 20:
                    if (SceneEnv.gameTheme == GameTheme.Adventure)
                    {
                        SceneEnv.PositionManWomanPerLevel();
                    }
                    else if (SceneEnv.gameTheme == GameTheme.Wipeout)
                    {
                        SceneEnv.PlaceRandomBloodBoxes();
                    }
                    break;
                #endregion

                #region Level 21
                case 21:
                    if (SceneEnv.gameTheme == GameTheme.Adventure)
                    {
                        SceneEnv.PositionManWomanPerLevel();
                    }
                    else if (SceneEnv.gameTheme == GameTheme.Wipeout)
                    {
                        SceneEnv.PlaceRandomBloodBoxes();
                    }
                    break;
                #endregion

                #region Level 22
                case 22:
                    if (SceneEnv.gameTheme == GameTheme.Adventure)
                    {
                        SceneEnv.PositionManWomanPerLevel();
                    }
                    else if (SceneEnv.gameTheme == GameTheme.Wipeout)
                    {
                        SceneEnv.PlaceRandomBloodBoxes();
                    }
                    break;
                #endregion

                #region Level 23
                case 23:
                    if (SceneEnv.gameTheme == GameTheme.Adventure)
                    {
                        SceneEnv.PositionManWomanPerLevel();
                    }
                    else if (SceneEnv.gameTheme == GameTheme.Wipeout)
                    {
                        SceneEnv.PlaceRandomBloodBoxes();
                    }
                    break;
                #endregion

                #region Level 24
                case 24:
                    if (SceneEnv.gameTheme == GameTheme.Adventure)
                    {
                        SceneEnv.PositionManWomanPerLevel();
                    }
                    else if (SceneEnv.gameTheme == GameTheme.Wipeout)
                    {
                        SceneEnv.PlaceRandomBloodBoxes();
                    }
                    break;
                #endregion

                #region Level 25
                case 25:
                    if (SceneEnv.gameTheme == GameTheme.Adventure)
                    {
                        SceneEnv.PositionManWomanPerLevel();
                    }
                    else if (SceneEnv.gameTheme == GameTheme.Wipeout)
                    {
                        SceneEnv.PlaceRandomBloodBoxes();
                    }
                    break;
                #endregion

                #region Else
                default:
                    if (SceneEnv.gameTheme == GameTheme.Adventure)
                    {
                        SceneEnv.PositionManWomanPerLevel();
                    }
                    else if (SceneEnv.gameTheme == GameTheme.Wipeout)
                    {

                    }
                    break;
                #endregion
            }
        }

        /// <summary>
        /// Companion loader for the scripted scene, keyed the same way on level and theme. Level 1
        /// is the case with calls. There is no default case, so a level number without a case
        /// passes through without any call.
        /// </summary>
        void LevelBasedAssetsLoadingForScriptScene()
        {
            switch (SceneEnv.currentLevel)
            {
                #region Level 1
                case 1:
                    if (SceneEnv.gameTheme == GameTheme.Adventure)
                    {
                        // Adventure computes building health right after the buildings are
                        // positioned and before chimneys and lamp posts; for Wipeout level 1 that
                        // health step runs in LevelBasedAssetsLoading instead of here.
                        SceneEnv.PositionFourWinBuildingsForAdventure();
                        SceneEnv.CalculateBuildingHealths();
                        SceneEnv.PoisitionChimenysForAdventure();
                        SceneEnv.PositionLampPosts();
                    }
                    else if (SceneEnv.gameTheme == GameTheme.Wipeout)
                    {
                        SceneEnv.PositionFourWinBuildingsForAdventure();
                        SceneEnv.PoisitionChimenysForAdventure();
                        SceneEnv.PositionLampPosts();
                    }
                    break;
                #endregion

                #region Level 2
                case 2:
                    if (SceneEnv.gameTheme == GameTheme.Adventure)
                    {
                    }
                    else if (SceneEnv.gameTheme == GameTheme.Wipeout)
                    {
                    }
                    break;
                #endregion

                #region Level 3
                case 3:
                    if (SceneEnv.gameTheme == GameTheme.Adventure)
                    {
                    }
                    else if (SceneEnv.gameTheme == GameTheme.Wipeout)
                    {
                    }
                    break;
                #endregion

                #region Level 4
                case 4:
                    if (SceneEnv.gameTheme == GameTheme.Adventure)
                    {
                    }
                    else if (SceneEnv.gameTheme == GameTheme.Wipeout)
                    {
                    }
                    break;
                #endregion

                #region Level 5
                case 5:
                    if (SceneEnv.gameTheme == GameTheme.Adventure)
                    {
                    }
                    else if (SceneEnv.gameTheme == GameTheme.Wipeout)
                    {
                    }
                    break;
                #endregion

                #region Level 6
                case 6:
                    if (SceneEnv.gameTheme == GameTheme.Adventure)
                    {
                    }
                    else if (SceneEnv.gameTheme == GameTheme.Wipeout)
                    {
                    }
                    break;
                #endregion

                #region Level 7
                case 7:
                    if (SceneEnv.gameTheme == GameTheme.Adventure)
                    {
                    }
                    else if (SceneEnv.gameTheme == GameTheme.Wipeout)
                    {
                    }
                    break;
                #endregion

                #region Level 8
                case 8:
                    if (SceneEnv.gameTheme == GameTheme.Adventure)
                    {
                    }
                    else if (SceneEnv.gameTheme == GameTheme.Wipeout)
                    {
                    }
                    break;
                #endregion

                #region Level 9
                case 9:
                    if (SceneEnv.gameTheme == GameTheme.Adventure)
                    {
                    }
                    else if (SceneEnv.gameTheme == GameTheme.Wipeout)
                    {
                    }
                    break;
                #endregion

                #region Level 10
                case 10:
                    if (SceneEnv.gameTheme == GameTheme.Adventure)
                    {
                    }
                    else if (SceneEnv.gameTheme == GameTheme.Wipeout)
                    {
                    }
                    break;
                #endregion

                #region Level 11
                case 11:
                    if (SceneEnv.gameTheme == GameTheme.Adventure)
                    {
                    }
                    else if (SceneEnv.gameTheme == GameTheme.Wipeout)
                    {
                    }
                    break;
                #endregion

                #region Level 12
                case 12:
                    if (SceneEnv.gameTheme == GameTheme.Adventure)
                    {
                    }
                    else if (SceneEnv.gameTheme == GameTheme.Wipeout)
                    {
                    }
                    break;
                #endregion
            }
        }
        #endregion

        public void AfterScriptSceneResetBeforeLevel()
        {
            int i = 0;
            while(i < SceneEnv.lstAliens.Count)
            {
                i++;
            }
        }
        #region Update Xbox 360 Gamepad vibrations
        /// <summary>
        /// Reduces both rumble motors by worldScale per call and sends the resulting strengths to
        /// the gamepad, so how long a fade lasts depends on how often this runs. Example with
        /// worldScale 0.1 and leftMotor 0.25: successive calls leave it at 0.15, 0.05 and then
        /// -0.05, each sent as is, and from the fourth call the else branch sends 0.
        /// </summary>
        void UpdateVibration()
        {
            // Each motor fades by worldScale per call until it reaches zero or below. A motor
            // already at zero is stopped on its own, so the other one keeps fading.
            if (Engine.GamePadDevice.leftMotor > 0.0f)
            {
                Engine.GamePadDevice.leftMotor -= worldScale;
                Engine.GamePadDevice.SetVibration(Engine.GamePadDevice.leftMotor, Engine.GamePadDevice.rightMotor);
            }
            else
            {
                Engine.GamePadDevice.SetVibration(0.0f, Engine.GamePadDevice.rightMotor);
            }

            // The right motor is handled after the left, so the left value sent in this block is
            // the one already decremented earlier in this same call.
            if (Engine.GamePadDevice.rightMotor > 0.0f)
            {
                Engine.GamePadDevice.rightMotor -= worldScale;
                Engine.GamePadDevice.SetVibration(Engine.GamePadDevice.leftMotor, Engine.GamePadDevice.rightMotor);
            }
            else
            {
                Engine.GamePadDevice.SetVibration(Engine.GamePadDevice.leftMotor, 0.0f);
            }
        }
        #endregion

        #region Set Variables before level set
        /// <summary>
        /// Captures the values a level restart returns to and clears per-attempt flags. The
        /// snapshot is taken from whatever Score, grenade count and bullet totals hold at the
        /// moment of the call, so it has to run before play on the level changes them.
        /// </summary>
        void LevelBeforeReset()
        {
            SceneEnv.IsLevelFailHappened = false;
            SceneEnv.IsLevelRestarted = false;
            SceneEnv.levelRestartBeforeScore = SceneEnv.Score;
            SceneEnv.levelRestartBeforeGrenades = SceneEnv.NoGrenadesLeft;
            // Entries 2 and 3 of lstMachineItem are the two guns whose bullet totals are saved, so
            // the list must hold at least four items or the indexing throws.
            SceneEnv.levelRestartBeforeGun1Bullets = Player.lstMachineItem[2].totalbullets;
            SceneEnv.levelRestartBeforeGun2Bullets = Player.lstMachineItem[3].totalbullets;

            // All four task-shown flags are cleared, so each task message counts as not yet shown
            // on the new attempt.
            SceneEnv.levelTask1Shown = false;
            SceneEnv.levelTask2Shown = false;
            SceneEnv.levelTask3Shown = false;
            SceneEnv.levelTask4Shown = false;
        }
        #endregion

        #region Update Avatar Movement
        /// <summary>
        /// Turns the left stick into a facing direction and a time-scaled step and writes both into
        /// the world matrix. Inside the 0.2 dead zone facingVector stays world.Forward and movement
        /// stays zero, so heading and position are kept; for example a stick at (0.1, 0.1) has
        /// length about 0.141 and counts as released.
        /// </summary>
        void UpdateAvatarMovement(GameTime gameTime)
        {
            Vector2 leftStickPosition = Engine.GamePadDevice.LeftStickPosition;
            Vector3 facingVector = world.Forward;
            Vector3 movement = Vector3.Zero;
            // transform the movment command by the world transformation
            if (leftStickPosition.Length() > 0.2f)
            {
                // Normalizing makes speed independent of how far the stick is pushed: (0.3, 0) and
                // (1, 0) both become (1, 0) and give the same step.
                leftStickPosition.Normalize();
                facingVector.X = leftStickPosition.X;
                facingVector.Y = 0;
                // Stick up is positive Y, and negating it maps that to negative Z, which is the
                // forward direction in XNA.
                facingVector.Z = -leftStickPosition.Y;
                facingVector = Vector3.Transform(facingVector, Matrix.CreateRotationY(0));
                facingVector.Normalize();
                // Speed is 0.0009 units per millisecond; a 16.67 ms frame gives a step of about
                // 0.015 units along the facing.
                movement = facingVector * ((float)gameTime.ElapsedGameTime.TotalMilliseconds * 0.0009f);
                SceneEnv.currentType = AnimationType.GunWalk;
            }
            else
            {
                // Only a GunWalk state is returned to idle when the stick is released; any other
                // current animation type keeps playing.
                if (SceneEnv.currentType == AnimationType.GunWalk)
                {
                    PlayIdle();
                }
            }

            // normalize the w,r,u basis vectors to prevent numerical drift from rotations
            world.Forward = facingVector;
            // Right is rebuilt from Forward and the world up axis, then Up from Right and Forward,
            // giving three perpendicular unit axes. With a flat facing of (1, 0, 0), Right becomes
            // (0, 0, 1) and Up becomes (0, 1, 0).
            world.Right = Vector3.Cross(world.Forward, Vector3.Up);
            world.Right = Vector3.Normalize(world.Right);
            world.Up = Vector3.Cross(world.Right, world.Forward);
            world.Up = Vector3.Normalize(world.Up);

            // update the world transform
            world.Translation += movement;
            // The world field is updated either way; it is pushed to the renderer only when one
            // exists.
            if (Engine.avatarRenderer != null)
            {
                Engine.avatarRenderer.World = world;
            }
        }
        #endregion

        #region Update Avatar
        /// <summary>
        /// Advances the current animation clip, returns one-shot clips to idle when they end, and
        /// rebuilds the world matrix from the player's rotation, scale and position. Because world
        /// is assigned outright here, any value written to it earlier, including by
        /// UpdateAvatarMovement, is replaced.
        /// </summary>
        void UpdateAvatar(GameTime gameTime)
        {
            // Only GunWalk and GunRun are treated as looping; every other animation type plays
            // once and falls back to idle at its end.
            bool loopAnimation = (SceneEnv.currentType == AnimationType.GunWalk || SceneEnv.currentType == AnimationType.GunRun);

            if (SceneEnv.avatarObject != null)
            {
                // SceneEnv.animations is indexed by the integer value of SceneEnv.currentType, so
                // it needs an entry at each index any used AnimationType converts to. The clip is
                // applied to the avatar object before it is advanced on the next line.
                SceneEnv.avatarObject.ApplyAnimation(SceneEnv.animations[(int)SceneEnv.currentType]);
            }

            SceneEnv.animations[(int)SceneEnv.currentType].Update(gameTime.ElapsedGameTime, loopAnimation);

            if (!loopAnimation)
            {
                // A clip that does not loop only counts as finished when its position equals its
                // length exactly. When that holds, the gun idle takes over, so one-shot
                // animations hand back to idle by themselves.
                if (SceneEnv.animations[(int)SceneEnv.currentType].CurrentPosition == SceneEnv.animations[(int)SceneEnv.currentType].Length)
                {
                    PlayIdle();
                }
            }

            // XNA multiplies row vectors, so a vertex is rotated about X, then Y, then Z (in
            // radians), scaled up four times, and finally moved to player.Position. The scale is
            // uniform, so its place among the rotations does not change the result.
            world = Matrix.CreateRotationX(player.rotation.X) *
                                Matrix.CreateRotationY(player.rotation.Y) *
                                Matrix.CreateRotationZ(player.rotation.Z) *
                                Matrix.CreateScale(4) *
                                Matrix.CreateTranslation(player.Position);

            if (Engine.avatarRenderer != null)
            {
                // View is taken from the camera on each update, so the avatar renderer follows
                // camera motion without a separate call.
                Engine.avatarRenderer.View = camera.ViewMatrix;
            }

            // Set movement parameters
            if (Engine.avatarRenderer != null)
            {
                Engine.avatarRenderer.World = world;
                // SceneEnv.avatarObject is dereferenced here without its own check, so it has to
                // be non-null whenever Engine.avatarRenderer is.
                SceneEnv.avatarObject.Renderer.World = world; // world
            }        
        }
        #endregion
        #region DrawProp
        /// <summary>
        /// Draws a model attached to avatar bone boneNumber: the local transform built here is
        /// applied first, and the bone's matrix from SceneEnv.bonesWorldSpace then carries it into
        /// world space. Only rotation.Y is used, and it is read in degrees; the X and Z parts have
        /// no effect in this overload.
        /// </summary>
        public void DrawProp(GameObject g, int boneNumber, Vector3 posOffset, Vector3 rotation)
        {
            Matrix modelTransforms = Matrix.CreateRotationY(MathHelper.ToRadians(rotation.Y)) * Matrix.CreateScale(g.Scale) * Matrix.CreateTranslation(posOffset);

            foreach (ModelMesh mesh in g.Model.Meshes)
            {
                foreach (BasicEffect be in mesh.Effects)
                {
                    be.EnableDefaultLighting();
                    // The foreach casts every effect to BasicEffect, so a mesh that uses any other
                    // effect type throws InvalidCastException.
                    be.World = modelTransforms * SceneEnv.bonesWorldSpace[boneNumber];
                    be.View = camera.ViewMatrix;
                    be.Projection = camera.ProjectionMatrix;
                    // The previous and current prop positions shift once per effect rather than
                    // once per draw: with two effects, prevPropPosition ends up holding the first
                    // effect's translation from this same call.
                    SceneEnv.prevPropPosition = SceneEnv.currentPropPosition;
                    SceneEnv.currentPropPosition = be.World.Translation;
                }

                // Draw the mesh, using the effects set above.
                mesh.Draw();
            }
        }

        /// <summary>
        /// Gun overload: rotations are in radians and applied Y, then X, then Z, before the gun
        /// body's scale and offset, and the result is again placed in the space of bone boneNumber.
        /// Unlike the GameObject overload it does not call EnableDefaultLighting, so lighting stays
        /// as the effects were last set.
        /// </summary>
        public void DrawProp(Gun g, int boneNumber, Vector3 posOffset, Vector3 rotation)
        {
            Matrix modelTransforms = Matrix.CreateRotationY(rotation.Y) * Matrix.CreateRotationX(rotation.X) * Matrix.CreateRotationZ(rotation.Z) * Matrix.CreateScale(g.body.Scale) * Matrix.CreateTranslation(posOffset);
            foreach (ModelMesh mesh in g.body.Model.Meshes)
            {
                foreach (BasicEffect be in mesh.Effects)
                {

                    be.World = modelTransforms * SceneEnv.bonesWorldSpace[boneNumber];
                    be.View = camera.ViewMatrix;
                    be.Projection = camera.ProjectionMatrix;
                    SceneEnv.prevPropPosition = SceneEnv.currentPropPosition;
                    SceneEnv.currentPropPosition = be.World.Translation;
                }

                // Draw the mesh, using the effects set above.
                mesh.Draw();
            }
        }

        /// <summary>
        /// Draws a gun with no bone parent, so posOffset is its world position. The rotation order
        /// is Z, then X, then Y, the reverse of the Gun overload of DrawProp, so the same rotation
        /// vector can give a different orientation in the two methods.
        /// </summary>
        public void DrawPropObject(Gun g, Vector3 posOffset, Vector3 rotation)
        {
            Matrix modelTransforms = Matrix.CreateRotationZ(rotation.Z) * Matrix.CreateRotationX(rotation.X) * Matrix.CreateRotationY(rotation.Y) * Matrix.CreateScale(g.body.Scale) * Matrix.CreateTranslation(posOffset);

            foreach (ModelMesh mesh in g.body.Model.Meshes)
            {
                foreach (BasicEffect be in mesh.Effects)
                {

                    // World is the local transform alone; with rotation and scale applied before
                    // the translation, currentPropPosition here equals posOffset.
                    be.World = modelTransforms;
                    be.View = camera.ViewMatrix;
                    be.Projection = camera.ProjectionMatrix;
                    SceneEnv.prevPropPosition = SceneEnv.currentPropPosition;
                    SceneEnv.currentPropPosition = be.World.Translation;
                }

                // Draw the mesh, using the effects set above.
                mesh.Draw();
            }
        }
        #endregion
        /// <summary>
        /// Computes each bone's world matrix as animationPose[i] times the bind pose times the
        /// parent's world matrix, writing the results into boneToUpdate. Root bones, marked by
        /// parent index -1, take renderer.World as their parent, so the avatar's placement reaches
        /// every bone through its root.
        /// </summary>
        public static void BonesToWorldSpace(
          AvatarRenderer renderer,
          IList<Matrix> animationPose,
          List<Matrix> boneToUpdate)
        {
            // Read the animation pose snapshot
            IList<Matrix> localBindPose = renderer.BindPose;
            IList<int> parentBones = renderer.ParentBones;

            // The loop covers indices 0 to 70, so animationPose, the bind pose, the parent list
            // and boneToUpdate must each hold at least 71 entries.
            int bonesCount = 71;

            for (int i = 0; i < bonesCount; i++)
            {
                // The parent matrix is read from boneToUpdate, which holds this pass's result only
                // when the parent index is below i; a higher index would read whatever the list
                // held before the call.
                Matrix boneWorldSpace = parentBones[i] != -1 ?
                  boneToUpdate[parentBones[i]] : renderer.World;

                // Transform the avatar bones. Result saved
                // to a distinct list to support concurrent access.
                boneToUpdate[i] = Matrix.Multiply(
                              Matrix.Multiply(animationPose[i],
                              localBindPose[i]),
                              boneWorldSpace);
            }
        }
    }
}
