/*
 * Builds the game's menu screens and their links at load time, and handles pausing, controller
 * choice and the return to the menu. LoadMenu registers fourteen screens on levelManager's menu
 * system, styles them, ties each item to a target screen or to a menu and game state, and then
 * wakes the start screen. When CheckPauseConditions runs while StateOfGame is Playing, it hands
 * off to CheckControllerConnected, which pauses through BeginPause when the chosen gamepad drops
 * and resumes through EndPause once it returns. BeginPause and EndPause share Engine.IsPaused,
 * pausedForGuide and the media player, and EndPause calls ResumeSound_Vibration to restart audio
 * and rumble. SelectGamePadDevice picks the active pad from the four player slots, and
 * promptCallBack closes a Guide message box and resets to the menu.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using DPSF;
using SynapseGaming.LightingSystem.Core;
using SynapseGaming.LightingSystem.Effects;
using SynapseGaming.LightingSystem.Lights;
using SynapseGaming.LightingSystem.Helpers;
using SynapseGaming.LightingSystem.Shadows;
using SynapseGaming.LightingSystem.Effects.Forward;
using XNAnimation.Effects;
using XNAnimation.Controllers;
using YEngine;

namespace BrineLin
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class TemplateGame : Microsoft.Xna.Framework.Game
    {
        private void LoadMenu()
        {
            // Sets up the menu system with the shared background texture; every later statement in
            // this method goes through levelManager.MenuSystem, so this call stays first.
            levelManager.AddMenuSystem(ref backGroundTexture);

            #region Menu Screens

            #region "Menu Screen[0]  - MainMenu"

            // Later code reaches screens only by index into MenuScreens, and the region labels
            // number them in the order of these calls. Inserting or moving a call would shift
            // every later index, so each MenuScreens[n], NextScreen link and item target below
            // would have to be changed with it.
            levelManager.MenuSystem.AddMenuScreen(ref menuFont, "",
                true, true, "Select", Color.WhiteSmoke, backGroundTexture, false);

            #endregion

            #region "Menu Screen[1]  - Exit Menu"

            levelManager.MenuSystem.AddMenuScreen(ref menuFont, "",
                true, true, "Select", Color.WhiteSmoke, backGroundTexture, false);

            #endregion

            #region "Menu Screen[2]  - Options Menu"

            // Options screen, shared by the main menu's Options item and the pause menu's Options
            // item, which reaches it under MenuState.PauseOptions.
            levelManager.MenuSystem.AddMenuScreen(ref menuFont, "",
                true, true, "Continue", Color.WhiteSmoke, optionsMenuTex, false);

            #endregion

            #region "Menu Screen[3] - Credits Menu"

            // Credits screen, reached from the main menu's third item.
            levelManager.MenuSystem.AddMenuScreen(ref menuFont, "",
                false, true, "Continue", Color.WhiteSmoke, creditsMenuTex, true);

            #endregion

            #region "Menu Screen[4] - Beginner's Menu"

            // First How to Play page; its body text and its link to the second page (screen 9) are
            // set further down.
            levelManager.MenuSystem.AddMenuScreen(ref menuFont, "",
                true, true, "Next", Color.WhiteSmoke, howtoplayMenuTex, true);

            #endregion

            #region "Menu Screen[5] - Controls Menu"

            // Controls screen, reached from the Options menu's second item.
            levelManager.MenuSystem.AddMenuScreen(ref menuFont, "",
                false, true, "Continue", Color.WhiteSmoke, controlBackground, true);

            #endregion

            #region "Menu Screen[6] - Pause Menu"

            // Pause screen, registered as MenuSystem.PauseScreen at the end of this method.
            levelManager.MenuSystem.AddMenuScreen(ref menuFont, "",
                true, false, "Continue", Color.WhiteSmoke, backGroundTexture, false);

            #endregion

            #region "Menu Screen[7] - SubOption Menu"

            // Settings screen, the only one given a title string here; every item added to it
            // below names this same screen as its target.
            levelManager.MenuSystem.AddMenuScreen(ref menuFont, "Settings",
                false, true, "Continue", Color.WhiteSmoke, settingMenuTex, false);

            #endregion
            
            #region "Menu Screen[8] - Intervening Menu" 

            levelManager.MenuSystem.AddMenuScreen(ref menuFont, "",
                false, false, "", Color.WhiteSmoke, settingMenuTex, false);

            #endregion  

            #region "Menu Screen[9] - Sub Beginner's Menu"

            // Second How to Play page, linked back to screen 4 through PreviousScreen.
            levelManager.MenuSystem.AddMenuScreen(ref menuFont, "",
                false, true, "", Color.WhiteSmoke, howtoplayMenuTex, true);

            #endregion

            #region "Menu Screen[10] - Start Screen"

            // Start screen, shown first: it becomes both ActiveScreen and StartScreen at the end
            // of this method, and its NextScreen leads to the main menu at index 0.
            levelManager.MenuSystem.AddMenuScreen(ref menuFont, "",
                false, false, "", Color.WhiteSmoke, startMenuTex, true);

            #endregion
            #region "Menu Screen[11] - New main Menu"

            levelManager.MenuSystem.AddMenuScreen(ref menuFont, "",
                true, true, "Select", Color.WhiteSmoke, mainMenuTex, false);

            #endregion
            #region "Menu Screen[12] - main Menu blank"

            // Mode selection screen reached from Play Game; both of its items start a new game.
            levelManager.MenuSystem.AddMenuScreen(ref menuFont, "",
                true, true, "Select", Color.White, backGroundTexture, false);

            #endregion

            #region "Menu Screen[13] - HighScore"

            // Hall of Fame screen, registered as HighScoreScreen below and reached from the main
            // menu's fourth item.
            levelManager.MenuSystem.AddMenuScreen(ref menuFont, "",
                false, true, "", Color.WhiteSmoke, halloffameMenuTex, false);

            #endregion
            
            #endregion

            #region Menu Screens init Properties

            // Setting the basic attributes for all the non static menu screens
            for (int i = 0; i < 13; i++)
            {
                // The loop covers indexes 0 through 12 and skips static pages, so only the
                // non-static screens among the first thirteen receive this shared styling.
                if (!levelManager.MenuSystem.MenuScreens[i].isStaticPage)
                {
                    levelManager.MenuSystem.MenuScreens[i].BaseColor = Color.Gray;
                    levelManager.MenuSystem.MenuScreens[i].SelectedColor = Color.White;
                    levelManager.MenuSystem.MenuScreens[i].verticalOffsetValue = 40;
                    levelManager.MenuSystem.MenuScreens[i].verticalPosition = 200;
                    levelManager.MenuSystem.MenuScreens[i].horizontalPosition = 130;
                    levelManager.MenuSystem.MenuScreens[i].horiZontalOffsetValue = 1000;
                }
            }

            // Runs after the loop so the mode selection screen ends with 500 instead of the shared
            // 130.
            levelManager.MenuSystem.MenuScreens[12].horizontalPosition = 500;
            #endregion

            #region Custom Screens Properties

            //Menu Screen[4] - Beginner's Menu"
            levelManager.MenuSystem.MenuScreens[4].verticalPosition = 230;
            // These overrides come after the shared styling loop, so they win. Screen 4 ends at
            // vertical 230 and horizontal 280 rather than 200 and 130, with text scaled to 0.8 and
            // white or red in place of gray or white.
            levelManager.MenuSystem.MenuScreens[4].horizontalPosition = 280;
            levelManager.MenuSystem.MenuScreens[4].ScaleFont = 0.8f;
            levelManager.MenuSystem.MenuScreens[4].BaseColor = Color.White;
            levelManager.MenuSystem.MenuScreens[4].SelectedColor = Color.Red;
            // The line breaks are fixed in the string and joined with Environment.NewLine, and a
            // doubled NewLine marks a paragraph gap. Editing a sentence therefore means
            // rebalancing the line lengths by hand.
            levelManager.MenuSystem.MenuScreens[4].BodyText = "Serene City needs YOU. Zombies took away their peace and power, filled" + Environment.NewLine +
                "them with fear. The last rescue operation went awry and the team turned" + Environment.NewLine +
                "into zombies now. Your job is to rescue the few residents left and bring" + Environment.NewLine +
                "the lights back into their city and life." + Environment.NewLine + Environment.NewLine +
                "Sentinel mode demands you to finish a tasks list (Y) for each level. The taks" + Environment.NewLine +
                "include you to eliminate zombies, lure the hidden zombies out of the houses," + Environment.NewLine +
                "rescue the civilian, incinerate the zombie bodies. Need to buy enough battery" + Environment.NewLine +
                "packs to survive in the darkness. As the levels progress, you repair the" + Environment.NewLine +
                "street lights with the money you earned and bring back the power.";
            // Chains the two How to Play pages: Next on screen 4 goes to screen 9, and screen 9's
            // PreviousScreen below leads back to screen 4.
            levelManager.MenuSystem.MenuScreens[4].NextScreen = levelManager.MenuSystem.MenuScreens[9];

            //Menu Screen[9] - Sub Beginner's Menu"
            levelManager.MenuSystem.MenuScreens[9].PreviousScreen = levelManager.MenuSystem.MenuScreens[4];
            // Mirrors screen 4's position, scale and colours, so the second page lines up with the
            // first.
            levelManager.MenuSystem.MenuScreens[9].verticalPosition = 230;
            levelManager.MenuSystem.MenuScreens[9].horizontalPosition = 280;
            levelManager.MenuSystem.MenuScreens[9].ScaleFont = 0.8f;
            levelManager.MenuSystem.MenuScreens[9].BaseColor = Color.White;
            levelManager.MenuSystem.MenuScreens[9].SelectedColor = Color.Red;
            levelManager.MenuSystem.MenuScreens[9].BodyText = "Survival mode demands pure zombie action. No tasks and no civilians included." + Environment.NewLine +
                "The levels turn into difficult as the zombies focus is only YOU. With cool" + Environment.NewLine +
                "upgrades and weapons, the game will take you through this adventure." + Environment.NewLine + Environment.NewLine +
                "Check Controls and leap into this dark adventure!!";
            #endregion

            #region Menu Item Custom initialization

            //Menu Screen[0]  - MainMenu"  - Initial Page

            levelManager.MenuSystem.MenuScreens[10].NextScreen = levelManager.MenuSystem.MenuScreens[0];
            // Each itemList index below follows the order of the AddMenuItem calls on that screen,
            // so an item added between existing calls shifts every later index. Play Game leads to
            // the mode selection screen, 12.
            levelManager.MenuSystem.MenuScreens[0].AddMenuItem("Play Game", levelManager.MenuSystem.MenuScreens[12]);
            levelManager.MenuSystem.MenuScreens[0].itemList[0].texture =
                Engine.Content.Load<Texture2D>("Content/MenuScreens/MenuItems/zc_play_b");
            // Main menu items are centred on the safe area's X and stacked 70 pixels apart, at
            // 210, 280, 350 and 420.
            levelManager.MenuSystem.MenuScreens[0].itemList[0].position = 
                new Vector2(Engine.SafeArea.Center.X, 210);
            
            levelManager.MenuSystem.MenuScreens[0].AddMenuItem("Options", levelManager.MenuSystem.MenuScreens[2]);
            levelManager.MenuSystem.MenuScreens[0].itemList[1].position = new Vector2(Engine.SafeArea.Center.X, 280);
            levelManager.MenuSystem.MenuScreens[0].itemList[1].texture =
                Engine.Content.Load<Texture2D>("Content/MenuScreens/MenuItems/zc_options_b");

            
             // Credits leads to screen 3 and Hall of Fame to screen 13.
             levelManager.MenuSystem.MenuScreens[0].AddMenuItem("Credits", levelManager.MenuSystem.MenuScreens[3]);
             levelManager.MenuSystem.MenuScreens[0].itemList[2].texture =
                 Engine.Content.Load<Texture2D>("Content/MenuScreens/MenuItems/zc_credits_b");
            levelManager.MenuSystem.MenuScreens[0].itemList[2].position = new Vector2(Engine.SafeArea.Center.X, 350);

            levelManager.MenuSystem.MenuScreens[0].AddMenuItem("Hall of Fame", levelManager.MenuSystem.MenuScreens[13]);
            levelManager.MenuSystem.MenuScreens[0].itemList[3].texture =
                Engine.Content.Load<Texture2D>("Content/MenuScreens/MenuItems/zc_halloffame_b");
            levelManager.MenuSystem.MenuScreens[0].itemList[3].position = new Vector2(Engine.SafeArea.Center.X, 420);

            //Menu Screen[2]  - Options Menu"

            levelManager.MenuSystem.MenuScreens[2].AddMenuItem("How to Play", levelManager.MenuSystem.MenuScreens[4]);
            levelManager.MenuSystem.MenuScreens[2].itemList[0].texture =
                Engine.Content.Load<Texture2D>("Content/MenuScreens/MenuItems/zc_howtoplay_b");
            // Options items sit at 275, 350 and 425, 75 pixels apart, and lead to How to Play (4),
            // Controls (5) and Settings (7).
            levelManager.MenuSystem.MenuScreens[2].itemList[0].position = new Vector2(Engine.SafeArea.Center.X, 275);

            levelManager.MenuSystem.MenuScreens[2].AddMenuItem("Controls", levelManager.MenuSystem.MenuScreens[5]);
            levelManager.MenuSystem.MenuScreens[2].itemList[1].texture =
                Engine.Content.Load<Texture2D>("Content/MenuScreens/MenuItems/zc_controls_b");

            levelManager.MenuSystem.MenuScreens[2].itemList[1].position = new Vector2(Engine.SafeArea.Center.X, 350);

           levelManager.MenuSystem.MenuScreens[2].AddMenuItem("Settings", levelManager.MenuSystem.MenuScreens[7]);
            levelManager.MenuSystem.MenuScreens[2].itemList[2].texture =
                Engine.Content.Load<Texture2D>("Content/MenuScreens/MenuItems/zc_settings_b");
            levelManager.MenuSystem.MenuScreens[2].itemList[2].position = new Vector2(Engine.SafeArea.Center.X, 425);
            

            //Menu Screen[6] - Pause Menu

            levelManager.MenuSystem.MenuScreens[6].AddMenuItem("Resume", null, MenuState.Resume, StateOfGame.Paused);
            // Resume passes no target screen and relies on MenuState.Resume with
            // StateOfGame.Paused; Options reuses screen 2 under MenuState.PauseOptions.
            levelManager.MenuSystem.MenuScreens[6].itemList[0].texture =
                Engine.Content.Load<Texture2D>("Content/MenuScreens/MenuItems/zc_resume_b");
            levelManager.MenuSystem.MenuScreens[6].itemList[0].position = new Vector2(Engine.SafeArea.Center.X, 275);

            levelManager.MenuSystem.MenuScreens[6].AddMenuItem("Options", levelManager.MenuSystem.MenuScreens[2], MenuState.PauseOptions, StateOfGame.Paused);
            levelManager.MenuSystem.MenuScreens[6].itemList[1].texture =
                Engine.Content.Load<Texture2D>("Content/MenuScreens/MenuItems/zc_options_b");
            levelManager.MenuSystem.MenuScreens[6].itemList[1].position =  new Vector2(Engine.SafeArea.Center.X, 350);

            // Back To Menu names main menu screen 0 as its target and carries StateOfGame.Initial
            // instead of Paused.
            levelManager.MenuSystem.MenuScreens[6].AddMenuItem("Back To Menu", levelManager.MenuSystem.MenuScreens[0], MenuState.OnDisplay, StateOfGame.Initial);
            levelManager.MenuSystem.MenuScreens[6].itemList[2].texture =
                Engine.Content.Load<Texture2D>("Content/MenuScreens/MenuItems/zc_back_to_menu_b");
            levelManager.MenuSystem.MenuScreens[6].itemList[2].position = new Vector2(Engine.SafeArea.Center.X, 425);

            //Menu Screen[7] - SubOption Menu"

            #region Commmon Settings

            levelManager.MenuSystem.MenuScreens[7].AddMenuItem("BackGround Music", levelManager.MenuSystem.MenuScreens[7], MenuState.BackGroundMusic);
            // Every Settings item targets screen 7 itself and carries the MenuState for the option
            // it controls. The items stack at 210, 280, 350, 420 and 490, 70 pixels apart.
            levelManager.MenuSystem.MenuScreens[7].itemList[0].texture =
                Engine.Content.Load<Texture2D>("Content/MenuScreens/MenuItems/zc_music_b");
            levelManager.MenuSystem.MenuScreens[7].itemList[0].position = new Vector2(Engine.SafeArea.Center.X, 210);

            levelManager.MenuSystem.MenuScreens[7].AddMenuItem("BackGround Volume", levelManager.MenuSystem.MenuScreens[7], MenuState.BgVolumeControl);
            levelManager.MenuSystem.MenuScreens[7].itemList[1].texture =
                Engine.Content.Load<Texture2D>("Content/MenuScreens/MenuItems/zc_volume_b");
            levelManager.MenuSystem.MenuScreens[7].itemList[1].position = new Vector2(Engine.SafeArea.Center.X, 280);

            levelManager.MenuSystem.MenuScreens[7].AddMenuItem("AudioEffect Sound", levelManager.MenuSystem.MenuScreens[7], MenuState.AudioEffect);
            levelManager.MenuSystem.MenuScreens[7].itemList[2].texture =
                Engine.Content.Load<Texture2D>("Content/MenuScreens/MenuItems/zc_sfx_b");
            levelManager.MenuSystem.MenuScreens[7].itemList[2].position = new Vector2(Engine.SafeArea.Center.X, 350);

            levelManager.MenuSystem.MenuScreens[7].AddMenuItem("AudioEffect Volume", levelManager.MenuSystem.MenuScreens[7], MenuState.SfxVolumeControl);
            levelManager.MenuSystem.MenuScreens[7].itemList[3].texture =
                Engine.Content.Load<Texture2D>("Content/MenuScreens/MenuItems/zc_fxvolume_b");
            levelManager.MenuSystem.MenuScreens[7].itemList[3].position = new Vector2(Engine.SafeArea.Center.X, 420);

            levelManager.MenuSystem.MenuScreens[7].AddMenuItem("Invert Y", levelManager.MenuSystem.MenuScreens[7], MenuState.InvertY);
            levelManager.MenuSystem.MenuScreens[7].itemList[4].texture =
                Engine.Content.Load<Texture2D>("Content/MenuScreens/MenuItems/zc_invery_b");
            levelManager.MenuSystem.MenuScreens[7].itemList[4].position = new Vector2(Engine.SafeArea.Center.X, 490);

            #region Combo Items

            #region ---------------------- Turn On Off Combo
            // Each combo block calls AddComboItems on its item before any ComboItem access, and
            // ComboItems[n] follows the order of the AddMenuItem calls on it. Here index 0 is ON
            // and index 1 is OFF.
            levelManager.MenuSystem.MenuScreens[7].itemList[0].AddComboItems();
            levelManager.MenuSystem.MenuScreens[7].itemList[0].ComboItem.AddMenuItem(
                "ON", levelManager.MenuSystem.MenuScreens[7]);

            levelManager.MenuSystem.MenuScreens[7].itemList[0].ComboItem.AddMenuItem(
                "OFF", levelManager.MenuSystem.MenuScreens[7]);
            
                levelManager.MenuSystem.MenuScreens[7].itemList[0].ComboItem.ComboItems[0].texture =
                    Engine.Content.Load<Texture2D>("Content/MenuScreens/MenuItems/on");
                levelManager.MenuSystem.MenuScreens[7].itemList[0].ComboItem.ComboItems[1].texture =
                    Engine.Content.Load<Texture2D>("Content/MenuScreens/MenuItems/off");
            
                // All five combos share a horizontalOffset of 175. verticalOffset is 3 for music,
                // effect volume and Invert Y, and 8 for background volume and the effect toggle.
                levelManager.MenuSystem.MenuScreens[7].itemList[0].ComboItem.horizontalOffset = 175;
                levelManager.MenuSystem.MenuScreens[7].itemList[0].ComboItem.verticalOffset = 3;
#endregion


#region ---------------------- Rotational Combo ----------------------

                // The background volume combo holds a single choice drawn with its own texture
                // plus a separate backTexture, unlike the two-choice toggles.
                levelManager.MenuSystem.MenuScreens[7].itemList[1].AddComboItems();

                    levelManager.MenuSystem.MenuScreens[7].itemList[1].ComboItem.AddMenuItem(
                        "<||||>", levelManager.MenuSystem.MenuScreens[7]);
                
                    levelManager.MenuSystem.MenuScreens[7].itemList[1].ComboItem.ComboItems[0].texture =
                        Engine.Content.Load<Texture2D>("Content/MenuScreens/MenuItems/zc_volumerot_b");

                    levelManager.MenuSystem.MenuScreens[7].itemList[1].ComboItem.backTexture =
                        Engine.Content.Load<Texture2D>("Content/MenuScreens/MenuItems/zc_low_high_b");
            
                levelManager.MenuSystem.MenuScreens[7].itemList[1].ComboItem.horizontalOffset = 175;
                levelManager.MenuSystem.MenuScreens[7].itemList[1].ComboItem.verticalOffset = 8;
#endregion
#region ---------------------- Audio Effect
                levelManager.MenuSystem.MenuScreens[7].itemList[2].AddComboItems();
            // Same ON-then-OFF order as the music toggle, so index 0 means on for both.
            levelManager.MenuSystem.MenuScreens[7].itemList[2].ComboItem.AddMenuItem(
                    "ON", levelManager.MenuSystem.MenuScreens[7]);
                    
                    levelManager.MenuSystem.MenuScreens[7].itemList[2].ComboItem.ComboItems[0].texture =
                        Engine.Content.Load<Texture2D>("Content/MenuScreens/MenuItems/on");
                
            levelManager.MenuSystem.MenuScreens[7].itemList[2].ComboItem.AddMenuItem(
                    "OFF", levelManager.MenuSystem.MenuScreens[7]);    
                    levelManager.MenuSystem.MenuScreens[7].itemList[2].ComboItem.ComboItems[1].texture =
                        Engine.Content.Load<Texture2D>("Content/MenuScreens/MenuItems/off");
                
                levelManager.MenuSystem.MenuScreens[7].itemList[2].ComboItem.horizontalOffset = 175;
                levelManager.MenuSystem.MenuScreens[7].itemList[2].ComboItem.verticalOffset = 8;
#endregion

#region -------------------- ExplosionSound Volume
                // Same single-choice layout and textures as the background volume combo; only
                // verticalOffset differs, 3 here against 8 there.
                levelManager.MenuSystem.MenuScreens[7].itemList[3].AddComboItems();
                levelManager.MenuSystem.MenuScreens[7].itemList[3].ComboItem.AddMenuItem(
                    "<||||>", levelManager.MenuSystem.MenuScreens[7]);
                
                    levelManager.MenuSystem.MenuScreens[7].itemList[3].ComboItem.ComboItems[0].texture =
                        Engine.Content.Load<Texture2D>("Content/MenuScreens/MenuItems/zc_volumerot_b");

                    levelManager.MenuSystem.MenuScreens[7].itemList[3].ComboItem.backTexture =
                        Engine.Content.Load<Texture2D>("Content/MenuScreens/MenuItems/zc_low_high_b");
                
                    levelManager.MenuSystem.MenuScreens[7].itemList[3].ComboItem.horizontalOffset = 175;
                    levelManager.MenuSystem.MenuScreens[7].itemList[3].ComboItem.verticalOffset = 3;
#endregion

#region ---------------------------------Inverse Y 
            levelManager.MenuSystem.MenuScreens[7].itemList[4].AddComboItems();
            
                // Invert Y adds OFF before ON, so its ComboItems[0] is off, the reverse of the
                // music and effect toggles. Any code mapping a chosen index to on or off has to
                // allow for this.
                levelManager.MenuSystem.MenuScreens[7].itemList[4].ComboItem.AddMenuItem(
                "OFF", levelManager.MenuSystem.MenuScreens[7]);
                 levelManager.MenuSystem.MenuScreens[7].itemList[4].ComboItem.ComboItems[0].texture =
                        Engine.Content.Load<Texture2D>("Content/MenuScreens/MenuItems/off");

                 levelManager.MenuSystem.MenuScreens[7].itemList[4].ComboItem.AddMenuItem(
                    "ON", levelManager.MenuSystem.MenuScreens[7]);
                    
                    levelManager.MenuSystem.MenuScreens[7].itemList[4].ComboItem.ComboItems[1].texture =
                        Engine.Content.Load<Texture2D>("Content/MenuScreens/MenuItems/on");
                
                levelManager.MenuSystem.MenuScreens[7].itemList[4].ComboItem.horizontalOffset = 175;
                levelManager.MenuSystem.MenuScreens[7].itemList[4].ComboItem.verticalOffset = 3;
#endregion
#endregion

            #endregion

            //Menu Screen[12] - main Menu blank
            levelManager.MenuSystem.MenuScreens[12].AddMenuItem("Adventure", null, MenuState.NewGame, StateOfGame.Loading);
            // Both mode items pass no target screen and carry MenuState.NewGame with
            // StateOfGame.Loading, so they differ only in label, texture and position. They sit at
            // a fixed X of 620, not the safe-area centre used on the other screens.
            levelManager.MenuSystem.MenuScreens[12].itemList[0].texture =
                Engine.Content.Load<Texture2D>("Content/MenuScreens/MenuItems/sentinel");
            levelManager.MenuSystem.MenuScreens[12].itemList[0].position = new Vector2(620, 320);

            levelManager.MenuSystem.MenuScreens[12].AddMenuItem("Wipeout", null, MenuState.NewGame, StateOfGame.Loading);
            levelManager.MenuSystem.MenuScreens[12].itemList[1].texture =
                Engine.Content.Load<Texture2D>("Content/MenuScreens/MenuItems/survival");
            levelManager.MenuSystem.MenuScreens[12].itemList[1].position = new Vector2(620, 395);
            // Only Wipeout is given a lockTex; Adventure has none.
            levelManager.MenuSystem.MenuScreens[12].itemList[1].lockTex = 
                Engine.Content.Load<Texture2D>("Content/MenuScreens/MenuItems/survival_locked");

            #endregion

            // Show the start screen in the begining
            levelManager.MenuSystem.ActiveScreen = levelManager.MenuSystem.MenuScreens[10];
            // Registers screens built above by role: 6 as pause, 10 as start and 13 as high score.
            // ActiveScreen is set just before this, because the WakeUp call at the end acts on
            // whatever ActiveScreen holds.
            levelManager.MenuSystem.PauseScreen = levelManager.MenuSystem.MenuScreens[6];
            levelManager.MenuSystem.StartScreen = levelManager.MenuSystem.MenuScreens[10];
            levelManager.MenuSystem.HighScoreScreen = levelManager.MenuSystem.MenuScreens[13];
            levelManager.MenuSystem.SelectionSound = "selection";

            // Start the menu
            levelManager.MenuSystem.ActiveScreen.WakeUp();
        }


        #region Check for Controller and Pause

        /// <summary>
        /// Reports whether the pad shows input in this state: a pressed face, shoulder, Start, Back
        /// or stick button, a D-pad direction, a thumbstick off centre, or a trigger above zero.
        /// SelectGamePadDevice uses it to find the slot the player is holding.
        /// </summary>
        bool IsControllerActive(GamePadState gamePadState)
        {
            // Thumbsticks are compared with Vector2.Zero exactly, so any reported deflection
            // counts, however slight; triggers count at any value above 0.0.
            return gamePadState.IsConnected &&
                gamePadState.Buttons.A == Microsoft.Xna.Framework.Input.ButtonState.Pressed ||
                gamePadState.Buttons.B == Microsoft.Xna.Framework.Input.ButtonState.Pressed ||
                gamePadState.Buttons.X == Microsoft.Xna.Framework.Input.ButtonState.Pressed ||
                gamePadState.Buttons.Y == Microsoft.Xna.Framework.Input.ButtonState.Pressed ||
                gamePadState.Buttons.Start == Microsoft.Xna.Framework.Input.ButtonState.Pressed ||
                gamePadState.Buttons.Back == Microsoft.Xna.Framework.Input.ButtonState.Pressed ||
                gamePadState.DPad.Down == Microsoft.Xna.Framework.Input.ButtonState.Pressed ||
                gamePadState.DPad.Up == Microsoft.Xna.Framework.Input.ButtonState.Pressed ||
                gamePadState.DPad.Left == Microsoft.Xna.Framework.Input.ButtonState.Pressed ||
                gamePadState.DPad.Right == Microsoft.Xna.Framework.Input.ButtonState.Pressed ||
                gamePadState.ThumbSticks.Left != Vector2.Zero ||
                gamePadState.ThumbSticks.Right != Vector2.Zero ||
                gamePadState.Triggers.Left > 0.0f ||
                gamePadState.Triggers.Right > 0.0f ||
                gamePadState.Buttons.RightShoulder == Microsoft.Xna.Framework.Input.ButtonState.Pressed ||
                gamePadState.Buttons.LeftShoulder == Microsoft.Xna.Framework.Input.ButtonState.Pressed ||
                gamePadState.Buttons.RightStick == Microsoft.Xna.Framework.Input.ButtonState.Pressed ||
                gamePadState.Buttons.LeftStick == Microsoft.Xna.Framework.Input.ButtonState.Pressed;
        }



        #region Helpers - Pause Condition Checks

        public void CheckPauseConditions()
        {
            // If the game is paused, update its input
            if (Engine.IsPaused && Engine.GamePadDevice != null)
            {
                // Refreshes the selected device while paused, so CheckControllerConnected reads a
                // current IsConnected when it decides whether to resume.
                Engine.GamePadDevice.Update();
            }

            // Check if the controller was paused on purpose
            if (Engine.StateOfGame == StateOfGame.Playing)
            {
                // Connection loss is checked only during play; on menus or loading screens a
                // dropped pad does not pause here.
                CheckControllerConnected();
            }
        }

        private void CheckControllerConnected()
        {
            // If the device exists and is currently disconnected, pause the game
            if (Engine.GamePadDevice != null && !Engine.GamePadDevice.IsConnected)
            {
                // Passing false marks the pause as not user initiated, so pausedForGuide becomes
                // true. This call repeats every frame while the controller stays disconnected,
                // which is harmless because it only sets the same flags again. A pause already on
                // before the loss is not marked as this method's own, so it outlasts the reconnect.
                bool pausedBefore = Engine.IsPaused;
                BeginPause(false);
                // Trace: play is unpaused when the pad drops, so pausedBefore is false and the
                // flag becomes true. On the next frame, still disconnected, pausedBefore is true
                // but the || keeps the flag true. When the pad returns, the else branch ends the
                // pause and clears the flag.
                pausedForConnectionLost = pausedForConnectionLost || !pausedBefore;
            }
            // If the engine is paused and was paused for connection lost, return the state of the game
            else if (Engine.IsPaused && pausedForConnectionLost)
            {
                // Only a pause this method started is undone; a user pause taken with the pad
                // connected leaves pausedForConnectionLost false and is left alone.
                EndPause();
                pausedForConnectionLost = false;
            }
        }

        /// <summary>
        /// Starts a game pause
        /// </summary>
        /// <param name="UserInitiated">Is this pause user initiated?</param>
        public void BeginPause(bool UserInitiated)
        {
            //Pause Background Music
            MediaPlayer.Pause();
            // Sets the engine-wide flag that CheckPauseConditions and CheckControllerConnected
            // test; calling this again while already paused writes the same values again.
            Engine.IsPaused = true;
            pausedForGuide = !UserInitiated;
        }

        /// <summary>
        /// Ends a game pause
        /// </summary>
        public void EndPause()
        {
            // Resumes the music that BeginPause paused, and the sound effects and vibration that
            // were paused while Engine.IsPaused was set. Every resume path is expected to go
            // through here so the flags and the audio stay in step.
            ResumeSound_Vibration();
            MediaPlayer.Resume();
            pausedForGuide = false;
            Engine.IsPaused = false;
        }
        #endregion
        #endregion

        #region Controller selection

        /// <summary>
        /// Selects a gamepad device!
        /// </summary>
        private void SelectGamePadDevice()
        {
            // While LockGamePaddevice is set, no slots are polled and the current GamePadDevice
            // stays as it is.
            if (!Engine.LockGamePaddevice)
            {
                // Check for any controller button press
                for (int index = 0; index < 4; index++)
                {
                    // Writes the shared gamePadState field for each slot in turn, so after the
                    // loop it holds slot 3's state, not necessarily the chosen pad's. Guitar and
                    // alternate guitar controllers are never chosen, even when they show input.
                    gamePadState = GamePad.GetState((PlayerIndex)index);
                    // When pressed, set this one as the active controller
                    if (IsControllerActive(gamePadState) &&
                        GamePad.GetCapabilities((PlayerIndex)index).GamePadType !=
                        GamePadType.Guitar &&
                        GamePad.GetCapabilities((PlayerIndex)index).GamePadType !=
                        GamePadType.AlternateGuitar)
                    {
                        // The loop does not stop at the first match, so if several pads show input
                        // in the same call the highest index wins. Example: input on slots 0 and 2
                        // ends with gamePadDevice3 selected.
                        switch (index)
                        {
                            case 0:
                                Engine.GamePadDevice = gamePadDevice1;
                                break;
                            case 1:
                                Engine.GamePadDevice = gamePadDevice2;
                                break;
                            case 2:
                                Engine.GamePadDevice = gamePadDevice3;
                                break;
                            case 3:
                                Engine.GamePadDevice = gamePadDevice4;
                                break;
                        }
                    }
                }
            }
        }
        #endregion

        #region Voice Commands and Guide Prompts

        private void promptCallBack(IAsyncResult result)
        {
            // Completes the asynchronous Guide message box this callback was registered for. The
            // button result it returns is discarded, so every way of closing the box leads to the
            // same reset steps below.
            Microsoft.Xna.Framework.GamerServices.Guide.EndShowMessageBox(result);
            
            // Clears level-manager state first, then marks level1's threshold as reached and sets
            // gameState to None before BackToMenuReset runs.
            levelManager.BacktoMenuResetConditions();
            level1.LevelThresholdReached = true;
            gameState = GamePlayState.None;
            BackToMenuReset();
        }

        #endregion

        #region Handle - Resume sound and Vibration

        private void ResumeSound_Vibration()
        {
            // Sound effects resume only when the media player is in the Paused state; if music is
            // stopped or was never playing, gameAudio.ResumeSound is not called.
            if (MediaPlayer.State == MediaState.Paused)
            {
                MediaPlayer.Resume();
                gameAudio.ResumeSound();
            }

            // Vibration resumes only when level1[1] is visible and the device reports its
            // vibration as paused.
            if (level1[1].Visible && Engine.GamePadDevice.vibrationPaused)
                Engine.GamePadDevice.ResumeVibration();
        }

        #endregion
    }
}
