/*
 * Draws each frame of the game. Until the lighting system's splash screen finishes, it only hands
 * off to the base Game; after that it clears the back buffer, renders the lit 3D scene under one
 * gameplay condition, and then opens a single SpriteBatch pass. In that pass the HUD and each
 * state screen are layered according to gameState, and base.Draw runs last. Several blink and pop
 * effects keep their state in SceneEnv or in fields of this class and advance once per Draw call,
 * so their speed follows the frame rate rather than elapsed time. The shared rect and pos fields
 * are overwritten by every screen that places a button. DrawModel is a separate helper that
 * renders an XNA Model with the engine camera.
 */
#region Using Directives
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

using SynapseGaming.LightingSystem.Core;
using SynapseGaming.LightingSystem.Editor;
using SynapseGaming.LightingSystem.Effects;
using SynapseGaming.LightingSystem.Input;
using SynapseGaming.LightingSystem.Lights;
using SynapseGaming.LightingSystem.Physics;
using SynapseGaming.LightingSystem.Physics.CollisionSystems;
using SynapseGaming.LightingSystem.Rendering;

using YEngine;
using YEngine.AnimatedPrimitives;
using YEngine.AI_Engine;

using GameTemplateUpdated;
#endregion
#region Defines
#endregion
namespace BrineLin
{
    public partial class TemplateGame : Microsoft.Xna.Framework.Game
    {        
        /// <summary>
        /// Renders every mesh of an XNA Model using the engine camera's view and projection. The
        /// caller's worldMatrix is placed after each bone's absolute transform, so it moves the
        /// whole model at once.
        /// </summary>
        private void DrawModel(Model model, Matrix worldMatrix)
        {
            // Look up combined bone matrices for the entire model.         
            Matrix[] transforms = new Matrix[model.Bones.Count];
            // Absolute transforms fold each bone's parent chain into one matrix, so a mesh
            // parented under other bones still lands in the right place when indexed by
            // ParentBone.Index.
            model.CopyAbsoluteBoneTransformsTo(transforms);
            

            // Draw the model.
            foreach (ModelMesh mesh in model.Meshes)
            {
                // The typed foreach casts each effect to BasicEffect, so a mesh that carries any
                // other effect type throws an InvalidCastException here.
                foreach (BasicEffect effect in mesh.Effects)
                {
                    effect.EnableDefaultLighting();
                    effect.View = Engine.camera.ViewMatrix;
                    effect.Projection = Engine.camera.ProjectionMatrix;
                    // XNA uses row vectors, so the bone transform is applied first and worldMatrix
                    // second. The mesh is therefore positioned inside the model before the model
                    // is placed in the world.
                    effect.World = transforms[mesh.ParentBone.Index] * worldMatrix;
                }

                // The mesh is drawn only after all of its effects have their matrices set for this
                // call, because mesh.Draw uses whatever those effects currently hold.
                mesh.Draw();
            }
        }

        /// <summary>
        /// Both branches end in base.Draw, so registered components, the splash screen included,
        /// are drawn every frame after this method's own drawing.
        /// </summary>
        protected override void Draw(GameTime gameTime)
        {            
            // While the splash screen is still showing, none of the game's scene or UI is drawn.
            // Only the components run.
            if (!SynapseGaming.LightingSystem.Rendering.SplashScreenGameComponent.DisplayComplete)
            {
                base.Draw(gameTime);
            }
            else
            {
                // MonoGame keeps the last frame in the back buffer, where the Xbox 360 lost it at
                // each Present: start every frame from black so no screen draws over the one before.
                Engine.GraphicsDevice.Clear(Color.Black);
                //The way resolution gets set if the game is inactive is by calling draw on setting to full screen
                if (IsActive == false)
                {
                    // This fill replaces the black clear while the window is inactive. Execution
                    // does not return afterwards, so the sprite pass below still draws over it.
                    Engine.GraphicsDevice.Clear(Color.DarkSlateGray);
                    base.Draw(gameTime);
                }

                //The following will NOT executed the first time Draw is called (do NOT move this if above)
                if (IsActive && level1[1].Visible == true && Engine.StateOfGame == StateOfGame.RegularGamePlay && (gameState == GamePlayState.Run || gameState == GamePlayState.MiniGame || gameState == GamePlayState.Camerazoom) && levelManager.levelManagerState != LevelManagerState.ResourceContent){


                    #region LightingSystemDraw
                   
                                        
                    // draw your own component, models and effects within this scene state.
                    // at a minimum, all scene geometry should be drawn within the scene state.
                    sceneState.BeginFrameRendering(Engine.camera.ViewMatrix, Engine.camera.ProjectionMatrix, gameTime,
                        env, frameBuffers, true);
                                        
                    
                    // only render the scene interface during Opaque Stage to draw background Skybox effects
                    sceneInterface.BeginFrameRendering(sceneState);
                    // The render manager draws the scene objects between the two
                    // BeginFrameRendering calls and the matching EndFrameRendering calls. Any 3D
                    // drawing for the lit scene has to sit inside this bracket.
                    sceneInterface.RenderManager.Render();
                   
                    // The skybox is drawn after the render manager inside the same frame bracket.
                    skybox.Draw();
                    
                    #region EnableBFCull
                    // Inside this block gameState can only be Run, MiniGame or Camerazoom, so in
                    // practice the avatar bone step is skipped only for MiniGame.
                    if ((gameState != GamePlayState.MiniGame)
                        && (gameState != GamePlayState.ObjectiveScreen))
                    {
                        // The nested checks guard against a missing avatar renderer and against
                        // one that is still loading. BonesToWorldSpace receives SceneEnv's current
                        // bone transforms and world-space array only once the renderer reports
                        // Ready.
                        if (Engine.avatarRenderer != null)
                            if (Engine.avatarRenderer.State == AvatarRendererState.Ready)
                                BonesToWorldSpace(Engine.avatarRenderer, SceneEnv.currentBoneTransforms, SceneEnv.bonesWorldSpace);
                        if (player.fpsCamOn == false)
                        {
                        }
      
                    }
                    #endregion
                    // The frames are closed in the reverse order of their opening: the scene
                    // interface first, then the scene state.
                    sceneInterface.EndFrameRendering();
                    sceneState.EndFrameRendering();

                    // Particles are drawn after both frame brackets have closed, so they do not
                    // pass through the lighting system's frame rendering.
                    SceneEnv.DrawParticleSystem();
                    #endregion                 

                }

                #region TextOnScreen
                // Deferred mode submits sprites in call order at End and ignores layerDepth for
                // sorting. The order of the sections below is therefore the stacking order, and
                // later screens cover earlier ones.
                Engine.SpriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend);             

                
                // The HUD is excluded while the level manager is in ResourceContent. The menu
                // section further down requires that same state, so in Run the HUD and the menu
                // are never both drawn in one frame.
                if (gameState == GamePlayState.Run && levelManager.levelManagerState != LevelManagerState.ResourceContent)
                {
                    // Until SceneEnv reports that the level's script scene is done, the news
                    // screen in the else branch takes the place of the whole HUD.
                    if(SceneEnv.LevelScriptSceneDone)
                    {
                    // The same background strip is drawn at both bottom corners of the safe area.
                    // The money text and the level text below sit 40 pixels inside these strips.
                    Engine.SpriteBatch.Draw(HUD_Time_backgroundTex, new Vector2(Engine.SafeArea.Left, Engine.SafeArea.Bottom - 50), rectangle, Color.White,0,Vector2.Zero,1.1f, SpriteEffects.None, 1);
                    Engine.SpriteBatch.Draw(HUD_Time_backgroundTex, new Vector2(Engine.SafeArea.Right - 150, Engine.SafeArea.Bottom - 50), rectangle, Color.White, 0, Vector2.Zero, 1.1f, SpriteEffects.None, 1);
                    Engine.SpriteBatch.DrawString(menuFont, "$" + Player.MoneyLeft, new Vector2(Engine.SafeArea.Left + 40, Engine.SafeArea.Bottom - 40), Color.Black);
                    Engine.SpriteBatch.DrawString(menuFont, "Level: " + SceneEnv.currentLevel, new Vector2(Engine.SafeArea.Right - 120, Engine.SafeArea.Bottom - 40), Color.Black);
                    
                    // The current gun's icon is drawn at three-quarter scale above the left strip,
                    // and its bullet count is printed 120 pixels to the right of it.
                    Engine.SpriteBatch.Draw(player.currentGun.currentGunTex, new Vector2(Engine.SafeArea.Left, Engine.SafeArea.Bottom - 90), null, Color.White, 0, Vector2.Zero, 0.75f, SpriteEffects.None, 1);
                    Engine.SpriteBatch.DrawString(menuFont, ": " + player.currentGun.totalbullets, new Vector2(Engine.SafeArea.Left + 120, Engine.SafeArea.Bottom - 90), Color.White);
                   
                    // Nothing for grenades is drawn once the count reaches zero or below.
                    if (SceneEnv.NoGrenadesLeft > 0)
                    {
                        // While the first grenade box is alive, the icon blinks but the count
                        // stays steady. When the box is not alive, the else branch draws both the
                        // icon and the count steadily.
                        if (SceneEnv.FirstGrenadeBox.IsAlive == true)
                        {
                            // GrenadeOffOn flips on every drawn frame, so the icon appears on
                            // every other frame. Starting from true, the pattern is icon, no icon,
                            // icon, and so on.
                            if (SceneEnv.GrenadeOffOn == true)
                            {
                                Engine.SpriteBatch.Draw(SceneEnv.GrenadeTex, grenadeBoxDrawRectangle, Color.White);
                                Engine.SpriteBatch.DrawString(menuFont, ":" + SceneEnv.NoGrenadesLeft.ToString(), grenadesDrawVec, Color.White);
                                SceneEnv.GrenadeOffOn = false;
                            }
                            else
                            {
                                Engine.SpriteBatch.DrawString(menuFont, ":" + SceneEnv.NoGrenadesLeft.ToString(), grenadesDrawVec, Color.White);
                                SceneEnv.GrenadeOffOn = true;
                            }

                        }
                        else
                        {
                            // This is the steady display: both the icon and the count are drawn
                            // every frame.
                            Engine.SpriteBatch.Draw(SceneEnv.GrenadeTex, grenadeBoxDrawRectangle, Color.White);
                            Engine.SpriteBatch.DrawString(menuFont, ":" + SceneEnv.NoGrenadesLeft.ToString(), grenadesDrawVec, Color.White);
                        }
                    }
                    
                    // This works as a two-frame toggle. While HealthBoxOn is true, a frame that
                    // draws the icon sets HealthBoxDrawOn, and the next frame clears it without
                    // drawing, so the icon blinks at half the frame rate.
                    if ((SceneEnv.HealthBoxOn == true )&& (SceneEnv.HealthBoxDrawOn  == false))
                    {
                        Engine.SpriteBatch.Draw(SceneEnv.FirstHealthBox.healthboxTexture, healthBoxDrawRectangle, Color.White);
                        SceneEnv.HealthBoxDrawOn = true;
                    
                    }
                    else
                    {
                        // This line is also reached whenever HealthBoxOn is false. That resets the
                        // toggle, so the first frame after HealthBoxOn turns true again draws the
                        // icon.
                        SceneEnv.HealthBoxDrawOn = false;
                    }
                    

                    #region ScoreDisplay
                    
                    // The score pop grows its scale by worldScale each frame until it passes 1.0,
                    // then shrinks by 0.05 each frame until it reaches 0.5 or below, and then
                    // hides itself.
                    if(SceneEnv.showScore)
                    {

                        if(!SceneEnv.showScoreUp)
                        {
                                                        
                            // The grow phase ends only once the accumulated worldScale additions
                            // push the scale past 1.0.
                            SceneEnv.showScoreScale = SceneEnv.showScoreScale + worldScale;
                            if(SceneEnv.showScoreScale > 1.0)
                            {
                                SceneEnv.showScoreUp = true;
                            }
                            

                        }
                        else
                        {
                            // For example, if the grow phase stops at 1.02, the shrink phase takes
                            // 11 frames: 1.02, 0.97, and so on down to 0.52, then 0.47, which ends
                            // it. The scale is not reset here, so the next pop starts growing from
                            // that last value.
                            SceneEnv.showScoreScale = SceneEnv.showScoreScale - 0.05f;
                            if(SceneEnv.showScoreScale <= 0.5)
                            {
                                SceneEnv.showScoreUp = false;
                                SceneEnv.showScore = false;
                            }

                        }

                        // The text is anchored by its top-left corner, 100 pixels above the
                        // safe-area centre. As the scale grows, the text therefore extends right
                        // and down rather than staying centred.
                        Engine.SpriteBatch.DrawString(menuFont, "+" + SceneEnv.scoreString, new Vector2(Engine.SafeArea.Center.X, Engine.SafeArea.Center.Y - 100), Color.GhostWhite, 0, Vector2.Zero, SceneEnv.showScoreScale, SpriteEffects.None, 1);
                    }
                    #endregion

                    
                    DrawVariousHealths();
                    

                    // Shows the aliens shot so far against the level total, placed above the
                    // right-hand strip.
                    Engine.SpriteBatch.DrawString(menuFont, SceneEnv.NoofAliensShot + " / " + SceneEnv.totalAlientobeShot, new Vector2(Engine.SafeArea.Right - 110, Engine.SafeArea.Bottom - 90), Color.White);

                    if(SceneEnv.showMessageNow == true)
                    {
                        Engine.SpriteBatch.DrawString(messageFont, SceneEnv.messageString, SceneEnv.messageStringVector, Color.OrangeRed);
                        // The message stays on screen until its counter's check with 5 returns
                        // true. Only then is showMessageNow cleared, so the message keeps drawing
                        // each frame until that happens.
                        if (SceneEnv.messageStringCT.CheckTimeCounter(5) == true)
                        {
                            SceneEnv.showMessageNow = false;
                        }
                    }

                    if (SceneEnv.showTaskContString == true)
                    {
                        Engine.SpriteBatch.DrawString(taskMessageFont, SceneEnv.TaskContString, SceneEnv.taskContStringVector, Color.YellowGreen);
                        if (SceneEnv.taskContStringCT.CheckTimeCounter(3) == true)
                        {
                            SceneEnv.showTaskContString = false;
                        }
                    }

                    // This is the same grow-then-shrink pop as the score display, but it uses its
                    // own scale and flags in SceneEnv, so both pops can run at once.
                    if (SceneEnv.showZombieIncr)
                    {

                        if (!SceneEnv.showZombieUp)
                        {

                            SceneEnv.zombieScale = SceneEnv.zombieScale + worldScale;
                            if (SceneEnv.zombieScale > 1.0)
                            {
                                SceneEnv.showZombieUp = true;
                            }


                        }
                        else
                        {
                            SceneEnv.zombieScale = SceneEnv.zombieScale - 0.05f;
                            if (SceneEnv.zombieScale <= 0.5)
                            {
                                SceneEnv.showZombieUp = false;
                                SceneEnv.showZombieIncr = false;
                            }

                        }

                        // Unlike the score pop, this text sits at a fixed screen position instead
                        // of one derived from the safe area.
                        Engine.SpriteBatch.DrawString(menuFont, "+" + SceneEnv.zombieString, new Vector2(1050, 520), Color.GhostWhite, 0, Vector2.Zero, SceneEnv.zombieScale, SpriteEffects.None, 1);
                    }

                    // The player's health is drawn last within the HUD, so it sits above the other
                    // HUD sprites.
                    player.DrawHealth();
                    }
                    else
                    {
                        #region DisplayNewsScreen
                        // The blood-ball image is drawn first, so the breaking-news texture drawn
                        // next lands on top of it.
                        if (SceneEnv.showBloodBallScreen == true)
                        {

                            Engine.SpriteBatch.Draw(SceneEnv.bloodBallTexture, SceneEnv.fullScreenRect, Color.White);
                        }

                       
                        // The breaking-news texture uses SceneEnv's shake rectangle instead of the
                        // fixed full-screen one. Its placement therefore follows whatever SceneEnv
                        // stores in that rectangle.
                        Engine.SpriteBatch.Draw(SceneEnv.breakingNewsTexture,SceneEnv.fullScreenShakeRect , Color.White);
                       

                        // The button is placed from the live viewport size. On a 1280x720 viewport
                        // it lands at (840, 595), and the SKIP label sits 55 pixels to its right
                        // at (895, 595).
                        rect.X = Engine.GraphicsDevice.Viewport.Width / 2 + 200;
                        rect.Y = Engine.GraphicsDevice.Viewport.Height - 125;
                        rect.Width = 40;
                        rect.Height = 40;
                        Engine.SpriteBatch.Draw(buttonTexture_A, rect, Color.White);
                        pos.X = Engine.GraphicsDevice.Viewport.Width / 2 + 255;
                        pos.Y = Engine.GraphicsDevice.Viewport.Height - 125;
                        Engine.SpriteBatch.DrawString(menuFont, "SKIP", pos, Color.White);
                        #endregion



                    }
                }
                    

                #region ShowTransition
                // Both loading transitions draw the same background, message and spinner. Each one
                // appears only while isDrawTrasitionTexture is set.
                if (gameState == GamePlayState.ScriptSceneTransition&& isDrawTrasitionTexture)
                {
                    Engine.SpriteBatch.Draw(backGroundTexture, rectangle, Color.White);
                    Engine.SpriteBatch.DrawString(menuFont, threadMessage, loadingTextPos, Color.White);

                    // Rotation is RotationAngle times 0.01 radians around the texture point (128,
                    // 128). Adding 5 per drawn frame turns it 0.05 radians each time, so one full
                    // turn takes about 126 frames. The threadFlag spinner below advances the same
                    // counter.
                    Engine.SpriteBatch.Draw(loadingTex, new Vector2(725, 340), null, Color.WhiteSmoke, RotationAngle * 0.01f, new Vector2(128, 128), 0.3f, SpriteEffects.None, 0f);
                    RotationAngle = RotationAngle + 5;
                }

                // This repeats the transition drawing above for StartTransition, using the same
                // fields.
                if (gameState == GamePlayState.StartTransition && isDrawTrasitionTexture)
                {

                    Engine.SpriteBatch.Draw(backGroundTexture, rectangle, Color.White);
                    Engine.SpriteBatch.DrawString(menuFont, threadMessage, loadingTextPos, Color.White);

                    Engine.SpriteBatch.Draw(loadingTex, new Vector2(725, 340), null, Color.WhiteSmoke, RotationAngle * 0.01f, new Vector2(128, 128), 0.3f, SpriteEffects.None, 0f);
                    RotationAngle = RotationAngle + 5;

                }

                // The end transition draws a single texture tinted by bgcolor instead of the
                // loading spinner.
                if (gameState == GamePlayState.EndTransition && isDrawTrasitionTexture)
                {
                    Engine.SpriteBatch.Draw(transitionTexture1, new Vector2(0.0f, 0.0f), rectangle, bgcolor, 0, Vector2.Zero, 1, SpriteEffects.None, 1);
                    Engine.SpriteBatch.DrawString(menuFont, "", Vector2.Zero, Color.Black);
                }

                #endregion 
                #region ShowIntroScreen
                // The A-button prompt follows the viewport size, but the story text below uses
                // fixed coordinates that do not adapt to it.
                if(gameState == GamePlayState.IntroScreen)
                {
                    Engine.SpriteBatch.Draw(introScreenTex, SceneEnv.fullScreenRect, Color.White);
                    rect.X = Engine.GraphicsDevice.Viewport.Width / 2;
                    rect.Y = Engine.GraphicsDevice.Viewport.Height - 125;
                    rect.Width = 40;
                    rect.Height = 40;
                    Engine.SpriteBatch.Draw(buttonTexture_A, rect, Color.White);
                    pos.X = Engine.GraphicsDevice.Viewport.Width / 2 + 55;
                    pos.Y = Engine.GraphicsDevice.Viewport.Height - 125;
                    Engine.SpriteBatch.DrawString(menuFont, "CONTINUE", pos, Color.White);

                    // The story text is eight lines at x 260, placed 40 pixels apart from y 180
                    // down to y 460.
                    Engine.SpriteBatch.DrawString(menuFont, "The Serene City lost its peace when the zombies attacked. Last", new Vector2(260, 180), Color.White);
                    Engine.SpriteBatch.DrawString(menuFont, "rescue operation went awry when police  became now zombies.",new Vector2(260, 220), Color.White);
                    Engine.SpriteBatch.DrawString(menuFont, "City now has few survivors and loomed with darkness. As the", new Vector2(260, 260),Color.White);
                    Engine.SpriteBatch.DrawString(menuFont, "captain of the Operation Z, your job is to help the civilians and", new Vector2(260,300),Color.White);
                    Engine.SpriteBatch.DrawString(menuFont, "rescue thier houses back to normalcy.  Lure the zombies out of", new Vector2(260, 340),Color.White);
                    Engine.SpriteBatch.DrawString(menuFont, "the houses and snowmans, exhume the zombie bodies in this", new Vector2(260, 380), Color.White);
                    Engine.SpriteBatch.DrawString(menuFont, "unique mission. Kill all the zombies and bring the lights back to", new Vector2(260, 420), Color.White);
                    Engine.SpriteBatch.DrawString(menuFont, "this darkened city.", new Vector2(260, 460), Color.White);
                    
                   
                }
                #endregion
                #region Objectives Screen
                // The objective screen and the task screen both use the same backdrop texture.
                if (gameState == GamePlayState.ObjectiveScreen)
                {
                    Engine.SpriteBatch.Draw(Objscreen, SceneEnv.fullScreenRect, Color.White);
                    
                    // Only the button icon depends on isPausedForObjectives: A when it is false
                    // and Y when it is true. The position and the CONTINUE label are the same in
                    // both cases.
                    if (isPausedForObjectives == false)
                    {
                        rect.X = Engine.GraphicsDevice.Viewport.Width / 2;
                        rect.Y = Engine.GraphicsDevice.Viewport.Height - 125;
                        rect.Width = 40;
                        rect.Height = 40;
                        Engine.SpriteBatch.Draw(buttonTexture_A, rect, Color.White);
                        pos.X = Engine.GraphicsDevice.Viewport.Width / 2 + 55;
                        pos.Y = Engine.GraphicsDevice.Viewport.Height - 125;
                        Engine.SpriteBatch.DrawString(menuFont, "CONTINUE", pos, Color.White);
                    }
                    else
                    {
                        rect.X = Engine.GraphicsDevice.Viewport.Width / 2;
                        rect.Y = Engine.GraphicsDevice.Viewport.Height - 125;
                        rect.Width = 40;
                        rect.Height = 40;
                        Engine.SpriteBatch.Draw(buttonTexture_Y, rect, Color.White);
                        pos.X = Engine.GraphicsDevice.Viewport.Width / 2 + 55;
                        pos.Y = Engine.GraphicsDevice.Viewport.Height - 125;
                        Engine.SpriteBatch.DrawString(menuFont, "CONTINUE", pos, Color.White);
                    }
                    DrawObjectivesList();

                }
                #endregion
                #region Task Screen
                // This is the same layout as the objective screen, with a level title added and
                // the task list drawn in place of the objective list.
                if (gameState == GamePlayState.TaskScreen)
                {
                    Engine.SpriteBatch.Draw(Objscreen, SceneEnv.fullScreenRect, Color.White);
                    Engine.SpriteBatch.DrawString(menuFont, "Level" + SceneEnv.currentLevel + "  Objectives  ", new Vector2(380, 200), Color.Salmon);
                    
                    if (isPausedForObjectives == false)
                    {
                        rect.X = Engine.GraphicsDevice.Viewport.Width / 2;
                        rect.Y = Engine.GraphicsDevice.Viewport.Height - 125;
                        rect.Width = 40;
                        rect.Height = 40;
                        Engine.SpriteBatch.Draw(buttonTexture_A, rect, Color.White);
                        pos.X = Engine.GraphicsDevice.Viewport.Width / 2 + 55;
                        pos.Y = Engine.GraphicsDevice.Viewport.Height - 125;
                        Engine.SpriteBatch.DrawString(menuFont, "CONTINUE", pos, Color.White);
                    }
                    else
                    {
                        rect.X = Engine.GraphicsDevice.Viewport.Width / 2;
                        rect.Y = Engine.GraphicsDevice.Viewport.Height - 125;
                        rect.Width = 40;
                        rect.Height = 40;
                        Engine.SpriteBatch.Draw(buttonTexture_Y, rect, Color.White);
                        pos.X = Engine.GraphicsDevice.Viewport.Width / 2 + 55 ;
                        pos.Y = Engine.GraphicsDevice.Viewport.Height - 125;
                        Engine.SpriteBatch.DrawString(menuFont, "CONTINUE", pos, Color.White);
                    }
                    DrawTasksList();

                }
                #endregion
                // This call runs every frame with no gameState check here, so any condition on
                // showing the map has to live inside DrawCityMapScreen.
                DrawCityMapScreen();
                #region MiniGameScreen
                // The mini-game backdrop is stretched to a fixed 1280x720 rectangle rather than to
                // the viewport.
                if ((gameState == GamePlayState.MiniGame))
                {
                    Engine.SpriteBatch.Draw(MinigameScreenTex, new Rectangle(0, 0, 1280, 720), Color.White);

                    // blinkEnabled flips every frame, so the 20x20 marker alternates between
                    // yellow and red on successive frames.
                    if (blinkEnabled == false)
                    {
                        blinkEnabled = true;
                        Engine.SpriteBatch.Draw(CharacterblinkTex, SceneEnv.CharacterblinkPos, new Rectangle(0, 0, 20, 20), Color.Yellow, 0, Vector2.Zero, 1, SpriteEffects.None, 1);
                    }
                    else
                    {
                        blinkEnabled = false;
                        Engine.SpriteBatch.Draw(CharacterblinkTex, SceneEnv.CharacterblinkPos, new Rectangle(0, 0, 20, 20), Color.Red, 0, Vector2.Zero, 1, SpriteEffects.None, 1);
                    }

                    
                }
                #endregion
                #region LevelEndScreen
                // The CONTINUE prompt sits at the viewport centre, and the SHOP prompt sits 275
                // pixels further right, with its label 55 pixels past that button.
                if (gameState == GamePlayState.LevelEndScreen)
                {
                    Engine.SpriteBatch.Draw(Levelendscreen, new Rectangle(0, 0, 1280, 720), Color.White);

                    rect.X = Engine.GraphicsDevice.Viewport.Width / 2;
                    rect.Y = Engine.GraphicsDevice.Viewport.Height - 125;
                    rect.Width = 40;
                    rect.Height = 40;
                    Engine.SpriteBatch.Draw(buttonTexture_A, rect, Color.White);
                    pos.X = Engine.GraphicsDevice.Viewport.Width / 2 + 55;
                    pos.Y = Engine.GraphicsDevice.Viewport.Height - 125;
                    Engine.SpriteBatch.DrawString(menuFont, "CONTINUE", pos, Color.White);

                    rect.X = Engine.GraphicsDevice.Viewport.Width / 2 + 275;
                    rect.Y = Engine.GraphicsDevice.Viewport.Height - 125;
                    rect.Width = 40;
                    rect.Height = 40;
                    Engine.SpriteBatch.Draw(buttonTexture_X, rect, Color.White);
                    pos.X = Engine.GraphicsDevice.Viewport.Width / 2 + 330;
                    pos.Y = Engine.GraphicsDevice.Viewport.Height - 125;
                    Engine.SpriteBatch.DrawString(menuFont, "SHOP", pos, Color.White);

                    // The case number chooses only the x position of the end text: 0 gives 400, 1
                    // gives 330, 2 gives 380, 3 gives 300, 4 gives 340, and any other value gives
                    // 330. Every case uses y 300 and skips drawing when the text is null.
                    if (levelEndScreenTextCaseNumber == 0)
                    {
                        if (levelEndScreenText != null)
                        {
                            Engine.SpriteBatch.DrawString(bigFont, levelEndScreenText, new Vector2(400, 300), Color.White);
                        }
                    }
                    else if (levelEndScreenTextCaseNumber == 1)
                    {
                        if (levelEndScreenText != null)
                        {
                            Engine.SpriteBatch.DrawString(bigFont, levelEndScreenText, new Vector2(330, 300), Color.White);
                        }
                    }
                    else if (levelEndScreenTextCaseNumber == 2)
                    {
                        if (levelEndScreenText != null)
                        {
                            Engine.SpriteBatch.DrawString(bigFont, levelEndScreenText, new Vector2(380, 300), Color.White);
                        }
                    }
                    else if (levelEndScreenTextCaseNumber == 3)
                    {
                        if (levelEndScreenText != null)
                        {
                            Engine.SpriteBatch.DrawString(bigFont, levelEndScreenText, new Vector2(300, 300), Color.White);
                        }
                    }
                    else if (levelEndScreenTextCaseNumber == 4)
                    {
                        if (levelEndScreenText != null)
                        {
                            Engine.SpriteBatch.DrawString(bigFont, levelEndScreenText, new Vector2(340, 300), Color.White);
                        }
                    }
                    else
                    {
                        if (levelEndScreenText != null)
                        {
                            Engine.SpriteBatch.DrawString(bigFont, levelEndScreenText, new Vector2(330, 300), Color.White);
                        }
                    }
                }
                #endregion
                #region FlashScreen
                // The video frame is drawn only while the player reports Playing. A paused or
                // stopped video leaves this screen blank apart from whatever earlier sections
                // drew.
                if (gameState == GamePlayState.FlashScreen)
                {
                    // GetTexture returns the video's current frame, and it is stretched into the
                    // same rectangle the transitions use.
                    if (videoPlayer.State == MediaState.Playing)
                    {
                        Engine.SpriteBatch.Draw(videoPlayer.GetTexture(), rectangle, Color.White);
                    }

                }
                #endregion
                #region ThreadDraw
                // While threadFlag is set, the loading overlay is drawn on top of whichever state
                // screen came before. The menu section below is suppressed for the same flag.
                if (threadFlag)
                {

                    Engine.SpriteBatch.Draw(backGroundTexture, rectangle, Color.White);
                    Engine.SpriteBatch.DrawString(menuFont, threadMessage, loadingTextPos, Color.White);

                    Engine.SpriteBatch.Draw(loadingTex, new Vector2(725, 340), null, Color.WhiteSmoke, RotationAngle * 0.01f, new Vector2(128, 128), 0.3f, SpriteEffects.None, 0f);
                    RotationAngle = RotationAngle + 5;

                }
                #endregion
                #region MenuScreenDraw
                if (threadFlag == false)
                {
                    
                    // The menu is drawn only while the level manager is in ResourceContent. This
                    // is the reverse of the HUD condition, so in Run state the menu and the HUD
                    // exclude each other.
                    if ((gameState == GamePlayState.Menu || gameState == GamePlayState.Run || gameState == GamePlayState.StartScreen ) && levelManager.levelManagerState == LevelManagerState.ResourceContent)
                    {
                        levelManager.MenuSystem.Draw();
                    }
                    
                    
                }
                #endregion
                #region Exit menu

                // The exit confirmation is checked through a static flag on LevelManager but drawn
                // by the levelManager instance. It is placed after the menu so that it covers the
                // menu.
                if (LevelManager.confirmExit == true)
                {                    
                    levelManager.Draw();
                }
                #endregion
                

                #region ShowTrialMdoe
                //Provide alternative UI here  
                if (Microsoft.Xna.Framework.GamerServices.Guide.IsTrialMode == true &&
                    levelManager.MenuSystem.ActiveScreen == levelManager.MenuSystem.MenuScreens[0]
                    && gameState == GamePlayState.Menu
                    && levelManager.MenuSystem.ActiveScreen.windowState == WindowState.Active)
                {
                    // The conditions before this line are checked in order, so the menu-screen
                    // lookup is reached only when the game reports trial mode, and the message
                    // shows only on the first menu screen while that screen is active.
                    Engine.SpriteBatch.DrawString(menuFont, trailModeMsg, new Vector2(200, 560), Color.YellowGreen);
                }
                #endregion
                // The shopping screens are the last sprites queued, so they cover everything drawn
                // earlier in this batch.
                DrawShoppingScreens();
                

                // All queued sprites are submitted here in call order. Nothing drawn after this
                // point is part of the batch.
                Engine.SpriteBatch.End();

                //Reset critical Depth Stencil States between SpriteBatch draw calls
                this.GraphicsDevice.BlendState = BlendState.Additive;
                // These device states stay in place after this method. Whatever base.Draw renders
                // next uses them unless it sets its own.
                this.GraphicsDevice.DepthStencilState = DepthStencilState.None;
                #endregion
                // Components are drawn after the sprite batch has ended, so they land on top of
                // the HUD and the screens.
                base.Draw(gameTime);
            }
        }
    }
}
