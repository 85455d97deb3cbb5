/*
 * Draws the city-map and mini-game screens and the per-level objective text, and sets up the
 * engine, camera, input devices, fonts, level manager and menu textures. Both screen methods
 * return at once unless gameState matches their own state, so callers can invoke them every frame.
 * They choose the same background by theme and level, then overlay blood patches and markers. They
 * share the blinkEnabled field, so calling both in one frame shifts each other's blink phase.
 * LoadEngine calls Engine.SetupEngine before loading fonts through Engine.Content;
 * LoadLevelManager loads through the same Engine.Content without calling it.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SynapseGaming.LightingSystem.Core;
using SynapseGaming.LightingSystem.Rendering;
using SynapseGaming.LightingSystem.Lights;
using YEngine;

namespace BrineLin
{
    /// <summary>
    /// This is the main type for your game.
    /// </summary>
    public partial class TemplateGame : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Draws the city map screen in three layers: the background, then blood patches that flash
        /// on a counter, then player and civilian markers that blink on alternate calls. Everything
        /// goes through Engine.SpriteBatch, which for an XNA SpriteBatch must already be inside a
        /// Begin/End pair. Draw order sets stacking, so the markers sit on top of the patches and
        /// the patches on top of the map.
        /// </summary>
        public void DrawCityMapScreen()
        {
            // Any other game state draws nothing and leaves bloodPatchCounter and blinkEnabled
            // untouched, so both animations pause while this screen is hidden.
            if (gameState == TemplateGame.GamePlayState.CityMapScreen)
            {
                // draw the level maps as screens
                if (GameTemplateUpdated.SceneEnv.gameTheme == GameTemplateUpdated.GameTheme.Adventure)
                {
                    // In the Adventure theme only levels 5, 10 and 15 use the second map texture.
                    // For example, level 10 gets cityMapScreen2 and level 11 gets cityMapScreen.
                    if (GameTemplateUpdated.SceneEnv.currentLevel == 5 || GameTemplateUpdated.SceneEnv.currentLevel == 10 || GameTemplateUpdated.SceneEnv.currentLevel == 15)
                    {
                        Engine.SpriteBatch.Draw(GameTemplateUpdated.SceneEnv.cityMapScreen2, GameTemplateUpdated.SceneEnv.fullScreenRect, Color.White);
                    }
                    else
                    {
                        Engine.SpriteBatch.Draw(GameTemplateUpdated.SceneEnv.cityMapScreen, GameTemplateUpdated.SceneEnv.fullScreenRect, Color.White);
                    }
                }
                else if (GameTemplateUpdated.SceneEnv.gameTheme == GameTemplateUpdated.GameTheme.Wipeout)
                {
                    // Wipeout always uses the second map whatever the level. A theme other than
                    // Adventure or Wipeout draws no background at all.
                    Engine.SpriteBatch.Draw(GameTemplateUpdated.SceneEnv.cityMapScreen2, GameTemplateUpdated.SceneEnv.fullScreenRect, Color.White);
                }

                // draw the blood patches
                // On-off blood patches
                bloodPatchCounter++;
                // bloodPatchCounter rises by one per call. Patches show while it is 1 to 19 after
                // the increment and stay hidden from 20 through 41. Reaching 41 resets it to 0, so
                // the next call makes it 1 again. One full cycle is therefore 41 calls: 19 visible
                // and 22 hidden.
                if (bloodPatchCounter < 20)
                {
                    for (int i = 0; i < GameTemplateUpdated.SceneEnv.bloodPatches.Count; i++)
                    {
                        if (GameTemplateUpdated.SceneEnv.bloodPatches[i].isBloodPatchOn)
                        {
                            Engine.SpriteBatch.Draw(GameTemplateUpdated.SceneEnv.bloodPatches[i].bloodPatchTex, GameTemplateUpdated.SceneEnv.bloodPatches[i].bloodPatchRectangle, Color.White);
                        }
                    }
                }
                else
                {
                    // The reset waits until the counter exceeds 40, not until it reaches it. At 40
                    // nothing happens; at 41 it drops to 0.
                    if (bloodPatchCounter > 40)
                    {
                        bloodPatchCounter = 0;
                    }
                }

                // draw the character blink texture
                if (!blinkEnabled)
                {
                    // blinkEnabled flips on every call. This branch draws the player and civilian
                    // markers and the other draws them transparent, so they blink.
                    blinkEnabled = true;
                    // The marker uses the top-left 20 by 20 pixels of its texture, tinted blue for
                    // the player, with no rotation, scale 1 and layer depth 1.
                    Engine.SpriteBatch.Draw
                                    (CharacterblinkTex, GameTemplateUpdated.SceneEnv.CharacterblinkPos,
                                        new Rectangle(0, 0, 20, 20), Color.Blue,
                                        0, Vector2.Zero, 1, SpriteEffects.None, 1);

                    // The civilian marker appears only when the level has a man or a woman
                    // civilian. Otherwise only the player marker blinks.
                    if (GameTemplateUpdated.SceneEnv.IsManPresentPerLevel || GameTemplateUpdated.SceneEnv.IsWomanPresentPerLevel)
                    {
                        Engine.SpriteBatch.Draw
                                    (CivilianblinkTex, GameTemplateUpdated.SceneEnv.CivilianblinkPos,
                                        new Rectangle(0, 0, 20, 20), Color.Yellow,
                                        0, Vector2.Zero, 1, SpriteEffects.None, 1);
                    }
                    
                }
                else
                {
                    blinkEnabled = false;
                    Engine.SpriteBatch.Draw
                                    (CharacterblinkTex, GameTemplateUpdated.SceneEnv.CharacterblinkPos,
                                        new Rectangle(0, 0, 20, 20), Color.Transparent,
                                        0, Vector2.Zero, 1, SpriteEffects.None, 1);
                    // The transparent pass repeats the same condition, so civilian draws stay
                    // paired with the visible branch.
                    if (GameTemplateUpdated.SceneEnv.IsManPresentPerLevel || GameTemplateUpdated.SceneEnv.IsWomanPresentPerLevel)
                    {
                        Engine.SpriteBatch.Draw
                                    (CivilianblinkTex, GameTemplateUpdated.SceneEnv.CivilianblinkPos,
                                        new Rectangle(0, 0, 20, 20), Color.Transparent,
                                        0, Vector2.Zero, 1, SpriteEffects.None, 1);
                    }
                    
                }
            }
        }

        /// <summary>
        /// Draws the mini-game screen with the same background rules as the city map but no
        /// markers. Blood patches here blink through the shared blinkEnabled field instead of
        /// bloodPatchCounter.
        /// </summary>
        public void DrawMiniGameScreen()
        {
            // Any other game state draws nothing and leaves blinkEnabled unchanged.
            if (gameState == TemplateGame.GamePlayState.MiniGame)
            {
                // draw the level maps as screens
                if (GameTemplateUpdated.SceneEnv.gameTheme == GameTemplateUpdated.GameTheme.Adventure)
                {
                    if (GameTemplateUpdated.SceneEnv.currentLevel == 5 || GameTemplateUpdated.SceneEnv.currentLevel == 10 || GameTemplateUpdated.SceneEnv.currentLevel == 15)
                    {
                        Engine.SpriteBatch.Draw(GameTemplateUpdated.SceneEnv.cityMapScreen2, GameTemplateUpdated.SceneEnv.fullScreenRect, Color.White);
                    }
                    else
                    {
                        Engine.SpriteBatch.Draw(GameTemplateUpdated.SceneEnv.cityMapScreen, GameTemplateUpdated.SceneEnv.fullScreenRect, Color.White);
                    }
                }
                else if (GameTemplateUpdated.SceneEnv.gameTheme == GameTemplateUpdated.GameTheme.Wipeout)
                {
                    Engine.SpriteBatch.Draw(GameTemplateUpdated.SceneEnv.cityMapScreen2, GameTemplateUpdated.SceneEnv.fullScreenRect, Color.White);
                }

                // draw the blood patches
                // On-off blood patches
                for (int i = 0; i < GameTemplateUpdated.SceneEnv.bloodPatches.Count; i++)
                {
                    // Patches that are off are skipped without touching blinkEnabled, so only lit
                    // patches advance the alternation.
                    if (GameTemplateUpdated.SceneEnv.bloodPatches[i].isBloodPatchOn)
                    {
                        // blinkEnabled flips once per lit patch, so lit patches are drawn
                        // alternately and the phase carries into the next call. Example with three
                        // lit patches, starting false: patch 0 is drawn and the flag becomes true,
                        // patch 1 is skipped and it becomes false, patch 2 is drawn and it ends
                        // true. The next call then skips patch 0, draws patch 1 and skips patch 2.
                        // With an even number of lit patches the flag ends where it started, so
                        // the same patches are drawn on every call.
                        if (!blinkEnabled)
                        {
                            blinkEnabled = true;
                            Engine.SpriteBatch.Draw(GameTemplateUpdated.SceneEnv.bloodPatches[i].bloodPatchTex, GameTemplateUpdated.SceneEnv.bloodPatches[i].bloodPatchRectangle, Color.White);
                        }
                        else
                        {
                            // A skipped patch only resets the flag, so the following lit patch is
                            // drawn.
                            blinkEnabled = false;
                        }
                    }
                }
            }
        }
        // Objectives list
        public void DrawObjectivesList()
        {
            // Draws the story and objective text for the current level at fixed screen positions,
            // 40 pixels apart, starting at x 260. Only levels 1 to 16 have text. Any other value
            // draws nothing, so the caller's background shows alone.
            switch (GameTemplateUpdated.SceneEnv.currentLevel)
            {
                // Level 1 has four lines, so it starts at y 260 instead of 270 and ends at 380.
                case 1:
                    Engine.SpriteBatch.DrawString(menuFont, "The last rescue operation went awry and the last flood-light has", new Vector2(260, 260), Color.White);
                    Engine.SpriteBatch.DrawString(menuFont, "few minutes left before things go dark forever. The few survivors", new Vector2(260, 300), Color.White);
                    Engine.SpriteBatch.DrawString(menuFont, "of the troubled Serene City looking for help! Will you risk your", new Vector2(260, 340), Color.White);
                    Engine.SpriteBatch.DrawString(menuFont, "life and bring light into their lifes?", new Vector2(260, 380), Color.White);
                    break;

                // Levels 2 to 16 each draw three lines at y 270, 310 and 350 with menuFont.
                // menuFont is loaded in LoadEngine, so that must run before this method.
                case 2:
                    Engine.SpriteBatch.DrawString(menuFont, "You need to finish task list (Y) to cross each level. A word of", new Vector2(260, 270), Color.White);
                    Engine.SpriteBatch.DrawString(menuFont, "caution: Buy enough batteries to survive in this zombie-ridden", new Vector2(260, 310), Color.White);
                    Engine.SpriteBatch.DrawString(menuFont, "dark Serene City!", new Vector2(260, 350), Color.White);
                    break;

                case 3:
                    Engine.SpriteBatch.DrawString(menuFont, "Mr Unrest has little knowledge about the zombies that are hiding", new Vector2(260, 270), Color.White);
                    Engine.SpriteBatch.DrawString(menuFont, "in the Snowmans. Lure the zombies out of Snowmans (Go close", new Vector2(260, 310), Color.White);
                    Engine.SpriteBatch.DrawString(menuFont, "to them) and kill them. Rescue the poor civilian!", new Vector2(260, 350), Color.White);
                    break;

                case 4:
                    Engine.SpriteBatch.DrawString(menuFont, "Use LB to locate zombies and the civilian. Lure the zombies out", new Vector2(260, 270), Color.White);
                    Engine.SpriteBatch.DrawString(menuFont, "(Go close to the houses they are hiding) and kill them. Check", new Vector2(260, 310), Color.White);
                    Engine.SpriteBatch.DrawString(menuFont, "out the Task List (Y) for this level!", new Vector2(260, 350), Color.White);
                    break;

                case 5:
                    Engine.SpriteBatch.DrawString(menuFont, "The situation has become little more grim. Zombies attacked the", new Vector2(260, 270), Color.White);
                    Engine.SpriteBatch.DrawString(menuFont, "whole first street. Need to lure them out for killing. Also", new Vector2(260, 310), Color.White);
                    Engine.SpriteBatch.DrawString(menuFont, "incinerate the zombie dead heap.", new Vector2(260, 350), Color.White);
                    break;

                case 6:
                    Engine.SpriteBatch.DrawString(menuFont, "Mr Biggun left all his guns in the house. He is now unarmed", new Vector2(260, 270), Color.White);
                    Engine.SpriteBatch.DrawString(menuFont, "and is being attacked by Zombies. Rescue him to move on to", new Vector2(260, 310), Color.White);
                    Engine.SpriteBatch.DrawString(menuFont, "next level.", new Vector2(260, 350), Color.White);
                    break;

                case 7:
                    Engine.SpriteBatch.DrawString(menuFont, "Mr Goody doesn't have any goods which he can use to save", new Vector2(260, 270), Color.White);
                    Engine.SpriteBatch.DrawString(menuFont, "himself from the zombies. While rescuing him watch your", new Vector2(260, 310), Color.White);
                    Engine.SpriteBatch.DrawString(menuFont, "health too.", new Vector2(260, 350), Color.White);
                    break;

                case 8:
                    Engine.SpriteBatch.DrawString(menuFont, "Mr Atlas lost his atlas and is wandering in the zombie-", new Vector2(260, 270), Color.White);
                    Engine.SpriteBatch.DrawString(menuFont, "infested streets. The city needs a navigator desperately,", new Vector2(260, 310), Color.White);
                    Engine.SpriteBatch.DrawString(menuFont, "so rescue him urgently.", new Vector2(260, 350), Color.White);
                    break;

                case 9:
                    Engine.SpriteBatch.DrawString(menuFont, "The Gift Shop has now gone for a toss. Need to protect the", new Vector2(260, 270), Color.White);
                    Engine.SpriteBatch.DrawString(menuFont, "Gift Shop for the sake of children. Don't forget to incinerate", new Vector2(260, 310), Color.White);
                    Engine.SpriteBatch.DrawString(menuFont, "the zombie-bodies behind Mr. Atlas's house.", new Vector2(260, 350), Color.White);
                    break;

                case 10:
                    Engine.SpriteBatch.DrawString(menuFont, "The whole second street been evacuated due to zombies. Cleanse", new Vector2(260, 270), Color.White);
                    Engine.SpriteBatch.DrawString(menuFont, "the houses in Second Street and incinerate the zombie body heaps", new Vector2(260, 310), Color.White);
                    Engine.SpriteBatch.DrawString(menuFont, "behind Mr Atlas's house", new Vector2(260, 350), Color.White);
                    break;

                case 11:
                    Engine.SpriteBatch.DrawString(menuFont, "Ms Dotdot has given her polka dot dress to the dry cleaner.", new Vector2(260, 270), Color.White);
                    Engine.SpriteBatch.DrawString(menuFont, "She is unaware of the zombie-alert and is on her way to the", new Vector2(260, 310), Color.White);
                    Engine.SpriteBatch.DrawString(menuFont, "dry cleaning shop. Save her!", new Vector2(260, 350), Color.White);
                    break;

                case 12:
                    Engine.SpriteBatch.DrawString(menuFont, "Mr. Lifeboat's life itself is in danger. He left his life jacket", new Vector2(260, 270), Color.White);
                    Engine.SpriteBatch.DrawString(menuFont, "in his boat far away from the city. Can you hurry to rescue this", new Vector2(260, 310), Color.White);
                    Engine.SpriteBatch.DrawString(menuFont, "poor chap?", new Vector2(260, 350), Color.White);
                    break;

                case 13:
                    Engine.SpriteBatch.DrawString(menuFont, "Ms. Nosy unnecessarily came onto streets to check on her", new Vector2(260, 270), Color.White);
                    Engine.SpriteBatch.DrawString(menuFont, "neighbor's broken nose. Do you think the zombies spare", new Vector2(260, 310), Color.White);
                    Engine.SpriteBatch.DrawString(menuFont, "her? Let us help her out!", new Vector2(260, 350), Color.White);
                    break;

                case 14:
                    Engine.SpriteBatch.DrawString(menuFont, "Mr. Lastman thought he was man enough to fight the zombies", new Vector2(260, 270), Color.White);
                    Engine.SpriteBatch.DrawString(menuFont, "himself. But looks like he needs a lot of help. Fill in", new Vector2(260, 310), Color.White);
                    Engine.SpriteBatch.DrawString(menuFont, "your arms and rush to his rescue.", new Vector2(260, 350), Color.White);
                    break;

                case 15:
                    Engine.SpriteBatch.DrawString(menuFont, "The third street has been evacuated for the safety. Cleanse", new Vector2(260, 270), Color.White);
                    Engine.SpriteBatch.DrawString(menuFont, "the houses in the third street. Also incinerate the bodies", new Vector2(260, 310), Color.White);
                    Engine.SpriteBatch.DrawString(menuFont, "which are behind Mr Lonely's House.", new Vector2(260, 350), Color.White);
                    break;

                case 16:
                    Engine.SpriteBatch.DrawString(menuFont, "The whole area near the water tank has been infected by the", new Vector2(260, 270), Color.White);
                    Engine.SpriteBatch.DrawString(menuFont, "Zombies. Let us balst the Snowmans out and kill the zombies.", new Vector2(260, 310), Color.White);
                    Engine.SpriteBatch.DrawString(menuFont, "Watch out for those sneaky zombies!!", new Vector2(260, 350), Color.White);
                    break;
            }
        }

        /// <summary>
        /// Load an Effect (model content)
        /// </summary>
        /// <param name="model">the model content</param>
        /// <param name="world">the world to use</param>
        /// <param name="sceneObject">the sceneobject to add the loaded content</param>
        private void LoadEffect(Model model, ref Matrix world, ref SceneObject sceneObject)
        {
            // Any object the caller passed in through sceneObject is replaced. Afterwards the
            // caller's variable points at the new object built from the model.
            sceneObject = new SceneObject(model);
            // With automatic updating and the world matrix set before Submit, the object enters
            // the scene already in place.
            sceneObject.UpdateType = UpdateType.Automatic;
            sceneObject.World = world;
            // Submitting to sceneInterface.ObjectManager registers the object with the scene.
            // sceneInterface must exist before this method is called.
            sceneInterface.ObjectManager.Submit(sceneObject);
        }

        private void LoadEngine()
        {
            // Runs first, before this method creates or loads anything through Engine.
            Engine.SetupEngine(graphics);
            // Setup the camera
            camera = new Camera(new Vector3(0, 200, 0), new Vector3(0, 0, -.5f));

            // Services are registered by type, so other code can look up the camera, keyboard,
            // gamepad and font manager by their type instead of through these fields.
            Engine.Services.AddService(typeof(Camera), camera);

            keyboardDevice = new KeyboardDevice();
            Engine.Services.AddService(typeof(KeyboardDevice), keyboardDevice);
            gamePadDevice = new GamepadDevice(PlayerIndex.One);
            Engine.Services.AddService(typeof(GamepadDevice), gamePadDevice);

            // Engine.GamePadDevice and Engine.KeyBoardDevice are set directly as well as
            // registered as services. GamePadDevice is reassigned further down.
            Engine.GamePadDevice = gamePadDevice;
            Engine.KeyBoardDevice = keyboardDevice;

            // Setup the Content
            menuFont = Engine.Content.Load<SpriteFont>(@"Content/Fonts/MenuFont");
            // Seven fonts are loaded from Content/Fonts. Only menuFont, screenFont and fpsFont are
            // handed to the FontManager; the other four are used through their fields.
            screenFont = Engine.Content.Load<SpriteFont>(@"Content/Fonts/ScreenFont");
            fpsFont = Engine.Content.Load<SpriteFont>(@"Content/Fonts/FPSFont");
            messageFont = Engine.Content.Load<SpriteFont>(@"Content/Fonts/MessageFont");
            taskMessageFont = Engine.Content.Load<SpriteFont>(@"Content/Fonts/TaskMessageFont");
            howToPlayFont = Engine.Content.Load<SpriteFont>(@"Content/Fonts/HowToPlay");
            bigFont = Engine.Content.Load<SpriteFont>(@"Content/Fonts/BigFont");

            // menuFont is passed to the constructor and the other two are added by name.
            // "ScreenFont" and "FPSFont" are the keys other code must use to fetch them.
            fntMgr = new FontManager(ref menuFont);
            Engine.Services.AddService(typeof(FontManager), fntMgr);
            fntMgr.Add("ScreenFont", ref screenFont);
            fntMgr.Add("FPSFont", ref fpsFont);

            // Reads the graphics device from graphics after SetupEngine has been given the same
            // object.
            device = graphics.GraphicsDevice;

            // A second PlayerIndex.One device replaces the one assigned to Engine.GamePadDevice
            // above. The GamepadDevice service still holds the first instance, so the service and
            // Engine.GamePadDevice are separate objects for the same pad.
            gamePadDevice1 = new GamepadDevice(PlayerIndex.One);
            Engine.GamePadDevice = gamePadDevice1;
            gamePadDevice2 = new GamepadDevice(PlayerIndex.Two);
            // Devices for players two to four are only stored in fields here and are not
            // registered or given to Engine.
            gamePadDevice3 = new GamepadDevice(PlayerIndex.Three);
            gamePadDevice4 = new GamepadDevice(PlayerIndex.Four);
        }

        private void LoadLevelManager()
        {
            // Creates the level manager, registers the single starting level, loads the menu
            // screen textures and turns on pausing.
            levelManager = new LevelManager(this);

            // The score starts at 0 in the global pool as an int under the key "score", and other
            // code reads and writes it by that key and type.
            GlobalVariablePool.Add<int>("score", 0);

            // The level is named "level1", numbered 1 and placed at the world origin. It is the
            // only level added here.
            level1 = new Level("level1", 1, Vector3.Zero);
            levelManager.AddLevel(level1);

            #region LoadSceneContent
            // All menu textures load through YEngine.Engine.Content, so LoadEngine's setup must
            // have run first.
            backGroundTexture = YEngine.Engine.Content.Load<Texture2D>(@"Content/MenuScreens/zc_bg_menu");
            controlBackground = YEngine.Engine.Content.Load<Texture2D>(@"Content/MenuScreens/zc_control_screen");
            settingMenuTex = YEngine.Engine.Content.Load<Texture2D>(@"Content/MenuScreens/zc_menu_settings");
            optionsMenuTex = YEngine.Engine.Content.Load<Texture2D>(@"Content/MenuScreens/zc_menu_options");
            creditsMenuTex = YEngine.Engine.Content.Load<Texture2D>(@"Content/MenuScreens/zc_credits_screen");
            halloffameMenuTex = YEngine.Engine.Content.Load<Texture2D>(@"Content/MenuScreens/zc_halloffame_menu");
            howtoplayMenuTex = YEngine.Engine.Content.Load<Texture2D>(@"Content/MenuScreens/zc_howtoplay_menu");
            startMenuTex = YEngine.Engine.Content.Load<Texture2D>(@"Content/MenuScreens/zc_start_screen");
            mainMenuTex = YEngine.Engine.Content.Load<Texture2D>(@"Content/MenuScreens/zc_main_menu");

            #endregion

            // Pausing is enabled only after the level and the menu textures are in place.
            levelManager.isPauseingEnabled = true;
        }
    }
}
