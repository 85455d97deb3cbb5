/*
 * Draws the shop screen and the per-frame health and attack indicators of the game's characters.
 * DrawShoppingScreens draws only in the shopping state: it draws the backgrounds, the money left
 * and a DONE prompt, then walks the player's machine item list twice. The first pass draws the
 * unselected tabs and the second draws the selected item's detail panel, which is chosen by its
 * list index. DrawVariousHealths draws the man/woman health and a blinking attack sprite, and for
 * the Adventure and Wipeout themes a battery count and a torch that blinks while the battery runs
 * low. Both methods share the fields rect, pos, tabPos and armtab and keep frame counters between
 * calls, and every draw goes through Engine.SpriteBatch, so they must run between its Begin and
 * End.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using YEngine;

namespace BrineLin
{
    public partial class TemplateGame : Microsoft.Xna.Framework.Game
    {
        #region File Info

        // purpose: Draws Template Game with all its specifications.
        // dependencies: NA

        #endregion

        public void DrawShoppingScreens()
        {
            // All drawing below depends on this state check, so in any other state the method
            // draws nothing and leaves tabPos and armtab untouched.
            if (gameState == GamePlayState.Shoppingscreen)//Draw shopping screen
            {

                // ---------------------------
                Engine.SpriteBatch.Draw(backGroundTexture, new Rectangle(0, 0, 1280, 720), Color.White);
                // Both backgrounds use a fixed 1280x720 rectangle rather than the viewport size,
                // while the buttons below are placed from the viewport.
                Engine.SpriteBatch.Draw(shopBackGround, new Rectangle(0, 0, 1280, 720), Color.White);
                Engine.SpriteBatch.DrawString(menuFont, "Money Left: $ " + GameTemplateUpdated.Player.MoneyLeft, new Vector2(200, 50), Color.White);

                //---Return---
                rect.X = Engine.GraphicsDevice.Viewport.Width / 2 + 245;
                // The return button sits 245 px right of the horizontal centre and 125 px above
                // the bottom; on a 1280x720 viewport that is (885, 595).
                rect.Y = Engine.GraphicsDevice.Viewport.Height - 125;
                rect.Width = 40;
                rect.Height = 40;
                // rect is a shared field that every button reuses, so each block sets all four of
                // its members before drawing.
                Engine.SpriteBatch.Draw(buttonTexture_X, rect, Color.White);

                // The label sits 55 px right of the button's left edge, at 940 on a 1280-wide
                // viewport, which clears the 40 px button.
                pos.X = Engine.GraphicsDevice.Viewport.Width / 2 + 300;
                pos.Y = Engine.GraphicsDevice.Viewport.Height - 125;
                Engine.SpriteBatch.DrawString(menuFont, "DONE", pos, Color.White);
                // ---------------------------

                for (int i = 0; i < GameTemplateUpdated.Player.lstMachineItem.Count; i++)
                {

                    // In the first pass unselected items get a dark-gray tab, and every item,
                    // selected or not, gets its arm tab drawn at its own stored pos.
                    if (!GameTemplateUpdated.Player.lstMachineItem[i].isSelected)
                    {
                        // tabPos is not moved inside the loop, so each unselected tab is drawn at
                        // the point that the end of this method resets to (0,0).
                        Engine.SpriteBatch.Draw(GameTemplateUpdated.Player.lstMachineItem[i].tabTexture, tabPos, null, Color.DarkGray);


                        Engine.SpriteBatch.Draw(GameTemplateUpdated.Player.lstMachineItem[i].armtab, GameTemplateUpdated.Player.lstMachineItem[i].pos, null, Color.White);
                    }
                    else
                        Engine.SpriteBatch.Draw(GameTemplateUpdated.Player.lstMachineItem[i].armtab, GameTemplateUpdated.Player.lstMachineItem[i].pos, null, Color.White);



                }
                // The second loop runs after the first finishes, so the selected item's full-color
                // tab and arm tab are issued after every dark-gray one.
                for (int i = 0; i < GameTemplateUpdated.Player.lstMachineItem.Count; i++)
                {

                    if (GameTemplateUpdated.Player.lstMachineItem[i].isSelected)
                    {
                        Engine.SpriteBatch.Draw(GameTemplateUpdated.Player.lstMachineItem[i].tabTexture, tabPos, null, Color.White);

                        // Here armtab is the shared Vector2 field, not the item's member; it has
                        // moved 160 px for each earlier item, so with index 2 selected it is at
                        // (542, 182).
                        Engine.SpriteBatch.Draw(GameTemplateUpdated.Player.lstMachineItem[i].armtab, armtab, null, Color.White);

                        //------Weapon Texture ---
                        Engine.SpriteBatch.Draw(GameTemplateUpdated.Player.lstMachineItem[i].texture, new Vector2(250, 300), null, Color.White);
                        //Battery--->
                        if (i == 0)
                        {
                            // The list index picks the panel: 0 battery, 1 firebomb, 2 and 3 ammo,
                            // 4 light. An index above 4 gets only its tab, arm tab and weapon
                            // texture.
                            Engine.SpriteBatch.DrawString(menuFont, "Battery Cost: " + GameTemplateUpdated.Player.lstMachineItem[0].GunPrice, new Vector2(730, 240),
                              Color.White);
                            // The count comes from the scene, not from the item, and the maximum
                            // is only part of the label text.
                            Engine.SpriteBatch.DrawString(menuFont, "No Of Batteries: " + GameTemplateUpdated.SceneEnv.NoOfBatteriesPresent+"(Max = 10)",
                                   new Vector2(450, 475),
                                 Color.White);

                            //---Buy Ammo---
                            rect.X = Engine.GraphicsDevice.Viewport.Width / 2;
                            rect.Y = Engine.GraphicsDevice.Viewport.Height - 125;
                            rect.Width = 40;
                            rect.Height = 40;
                            // Indexes 0, 1, 2 and 4 draw the same A button at the viewport centre,
                            // 125 px from the bottom, with its label 55 px to the right; only the
                            // label text differs.
                            Engine.SpriteBatch.Draw(buttonTexture_A, rect, Color.White);

                            pos.X = Engine.GraphicsDevice.Viewport.Width / 2 + 55;
                            pos.Y = Engine.GraphicsDevice.Viewport.Height - 125;
                            Engine.SpriteBatch.DrawString(menuFont, "BUY AMMO", pos, Color.White);
                        }
                        //FireBomb --->
                        else if (i == 1)
                        {
                            Engine.SpriteBatch.DrawString(menuFont, "FireBomb Cost: " + GameTemplateUpdated.Player.lstMachineItem[1].GunPrice, new Vector2(730, 240),
                              Color.White);
                            // The firebomb panel reads its count from the scene's grenade counter.
                            Engine.SpriteBatch.DrawString(menuFont, "No Of Firebombs: " + GameTemplateUpdated.SceneEnv.NoGrenadesLeft,
                                 new Vector2(450, 475),
                                Color.White);
                            //---Buy Ammo---
                            rect.X = Engine.GraphicsDevice.Viewport.Width / 2;
                            rect.Y = Engine.GraphicsDevice.Viewport.Height - 125;
                            rect.Width = 40;
                            rect.Height = 40;
                            Engine.SpriteBatch.Draw(buttonTexture_A, rect, Color.White);

                            pos.X = Engine.GraphicsDevice.Viewport.Width / 2 + 55;
                            pos.Y = Engine.GraphicsDevice.Viewport.Height - 125;
                            Engine.SpriteBatch.DrawString(menuFont, "BUY AMMO", pos, Color.White);
                        }

                        else if (i == 2)
                        {
                            // Item 2 shows its ammunition price rather than GunPrice, at a
                            // different position (750, 270) than the cost lines of items 0, 1 and
                            // 4.
                            Engine.SpriteBatch.DrawString(menuFont, "Ammo: " + GameTemplateUpdated.Player.lstMachineItem[2].AmmunoPrice, new Vector2(750, 270),
                                 Color.White);
                            //---Buy Ammo---
                            rect.X = Engine.GraphicsDevice.Viewport.Width / 2;
                            rect.Y = Engine.GraphicsDevice.Viewport.Height - 125;
                            rect.Width = 40;
                            rect.Height = 40;
                            Engine.SpriteBatch.Draw(buttonTexture_A, rect, Color.White);

                            pos.X = Engine.GraphicsDevice.Viewport.Width / 2 + 55;
                            pos.Y = Engine.GraphicsDevice.Viewport.Height - 125;
                            Engine.SpriteBatch.DrawString(menuFont, "BUY AMMO", pos, Color.White);

                            Engine.SpriteBatch.DrawString(menuFont, "Ammo Left: " + GameTemplateUpdated.Player.lstMachineItem[2].totalbullets, new Vector2(750, 475),
                                Color.White);
                        }


                        else if (i == 3)
                        {
                            // Item 3 has two panels: before IsBought it shows GunPrice with a BUY
                            // label, and afterwards it shows the ammo price, BUY AMMO and the
                            // bullets left.
                            if (!GameTemplateUpdated.Player.lstMachineItem[3].IsBought)
                            {
                                Engine.SpriteBatch.DrawString(menuFont, "Price: " + GameTemplateUpdated.Player.lstMachineItem[3].GunPrice, new Vector2(750, 270),
                                 Color.White);

                                //---Buy---
                                rect.X = Engine.GraphicsDevice.Viewport.Width / 2;
                                rect.Y = Engine.GraphicsDevice.Viewport.Height - 125;
                                rect.Width = 40;
                                rect.Height = 40;
                                Engine.SpriteBatch.Draw(buttonTexture_A, rect, Color.White);

                                pos.X = Engine.GraphicsDevice.Viewport.Width / 2 + 55;
                                pos.Y = Engine.GraphicsDevice.Viewport.Height - 125;
                                Engine.SpriteBatch.DrawString(menuFont, "BUY", pos, Color.White);

                            }
                            else
                            {
                                Engine.SpriteBatch.DrawString(menuFont, "Ammo: " + GameTemplateUpdated.Player.lstMachineItem[3].AmmunoPrice, new Vector2(750, 270),
                                 Color.White);
                                //---Buy Ammo---
                                rect.X = Engine.GraphicsDevice.Viewport.Width / 2;
                                rect.Y = Engine.GraphicsDevice.Viewport.Height - 125;
                                rect.Width = 40;
                                rect.Height = 40;
                                Engine.SpriteBatch.Draw(buttonTexture_A, rect, Color.White);

                                pos.X = Engine.GraphicsDevice.Viewport.Width / 2 + 55;
                                pos.Y = Engine.GraphicsDevice.Viewport.Height - 125;
                                Engine.SpriteBatch.DrawString(menuFont, "BUY AMMO", pos, Color.White);
                                // The bullets left are shown only once the item is bought.
                                Engine.SpriteBatch.DrawString(menuFont, "Ammo Left: " + GameTemplateUpdated.Player.lstMachineItem[3].totalbullets, new Vector2(750, 475),
                                 Color.White);
                            }
                        }

                        //Light --->
                        else if (i == 4)
                        {
                            Engine.SpriteBatch.DrawString(menuFont, "Light Cost: " + GameTemplateUpdated.Player.lstMachineItem[4].GunPrice, new Vector2(730, 240),
                                 Color.White);
                            // The light panel shows the scene's internal light count with a
                            // maximum of 25 in its label.
                            Engine.SpriteBatch.DrawString(menuFont, "Lights : " + GameTemplateUpdated.SceneEnv.totalLightsPresentInternal+"(Max = 25)",
                               new Vector2(450, 475),
                                  Color.White);
                            //---Buy Ammo---
                            rect.X = Engine.GraphicsDevice.Viewport.Width / 2;
                            rect.Y = Engine.GraphicsDevice.Viewport.Height - 125;
                            rect.Width = 40;
                            rect.Height = 40;
                            Engine.SpriteBatch.Draw(buttonTexture_A, rect, Color.White);

                            pos.X = Engine.GraphicsDevice.Viewport.Width / 2 + 55;
                            pos.Y = Engine.GraphicsDevice.Viewport.Height - 125;
                            Engine.SpriteBatch.DrawString(menuFont, "BUY LIGHT", pos, Color.White);
                        }


                    }
                    tabPos.X += 0;
                    // This runs for every item, selected or not, because it sits outside the
                    // selection test, which keeps arm tab slots at fixed 160 px spacing.
                    armtab.X += 160;
                }
                // The reset returns the shared positions to their start for the next frame.
                // Without it armtab would drift each frame, for example to 1022 after five items.
                tabPos.X = 0;
                tabPos.Y = 0;
                armtab.X = 222;
                armtab.Y = 182;

            }

        }

        //Mansions house has three characters : Man, Woman, Torch(in adventure land)
        public void DrawVariousHealths()
        {


            #region Normal Man & Woman Attack

            // The health bars are drawn every frame while either the man or the woman is present,
            // before the man's sprite is chosen.
            if (GameTemplateUpdated.SceneEnv.IsManPresentPerLevel || GameTemplateUpdated.SceneEnv.IsWomanPresentPerLevel)
            {//---Draw Man woman health----
                GameTemplateUpdated.SceneEnv.DrawManWomanHealth();




                // While the man is under attack, ManWomanHealthCheck hides his sprite and the
                // counter flips it. If the flag starts false, frames that start at count 0–4 draw,
                // 5–10 hide, 11–14 draw, 15–20 hide, and so on.
                if (GameTemplateUpdated.SceneEnv.IsManGettingAttacked)
                {
                    // On a hidden frame neither the attack nor the normal texture is drawn, so the
                    // man disappears, which makes the blink.
                    if (ManWomanHealthCheck)
                    {
                        if (ManWomanHealthIncr % 10 == 0)
                            ManWomanHealthCheck = false;


                    }
                    else
                    {
                        Engine.SpriteBatch.Draw(GameTemplateUpdated.SceneEnv.Man1.attackTexture, GameTemplateUpdated.SceneEnv.Man1.texRect, Color.White);


                    }
                    // The increment comes after the visibility test, so the test always sees the
                    // count from the previous frame.
                    ManWomanHealthIncr++;
                    if (ManWomanHealthIncr % 5 == 0)
                        ManWomanHealthCheck = true;


                    if (GameTemplateUpdated.SceneEnv.IsManGettingAttacked)
                    {
                        // The attack ends once the counter passes moveScale; on the next frame the
                        // normal texture is drawn and the counter returns to zero.
                        if (ManWomanHealthIncr > moveScale)
                            GameTemplateUpdated.SceneEnv.IsManGettingAttacked = false;

                    }

                }
                else
                {
                    Engine.SpriteBatch.Draw(GameTemplateUpdated.SceneEnv.Man1.texture, GameTemplateUpdated.SceneEnv.Man1.texRect, Color.White);
                    // Only the counter resets here, not ManWomanHealthCheck, so a new attack
                    // starts with whatever visibility flag the last one left.
                    ManWomanHealthIncr = 0;
                }



            }
            #endregion

            #region Adventure Land Character Handle Destroy(Normal & Attack)
            // The themes are exclusive branches; any other theme draws no battery count or torch.
            if (GameTemplateUpdated.SceneEnv.gameTheme == GameTemplateUpdated.GameTheme.Adventure)
            {
                // Adventure shows the battery count and torch only from level 2, while Wipeout
                // below starts at level 1.
                if (GameTemplateUpdated.SceneEnv.currentLevel > 1)
                {
                    Engine.SpriteBatch.DrawString(menuFont,
                        GameTemplateUpdated.SceneEnv.NoOfBatteriesPresent.ToString(),
                        GameTemplateUpdated.SceneEnv.batteriesDrawVec, Color.White);


                    // The battery health is drawn before the torch sprite, every frame in this
                    // branch.
                    GameTemplateUpdated.SceneEnv.DrawBatteryHealth();


                    // While the battery is running low, torchHealthCheck true hides the torch and
                    // false shows the attack texture. The flag toggles each time the counter
                    // reaches a multiple of 20.
                    if (GameTemplateUpdated.SceneEnv.IsBatteryGettingOver)
                    {
                        if (torchHealthCheck)
                        {
                        }
                        else
                        {
                            Engine.SpriteBatch.Draw(GameTemplateUpdated.SceneEnv.torchAttackTex, GameTemplateUpdated.SceneEnv.torchRect, Color.White);

                        }
                        torchHealthIncr++;
                        if (torchHealthIncr % 20 == 0)
                        {
                            if (torchHealthCheck)
                                torchHealthCheck = false;
                            else
                                torchHealthCheck = true;

                        }
                        // The counter wraps to 0 on reaching 119, giving a 119-frame cycle with
                        // toggles at 20, 40, 60, 80 and 100. Five toggles per cycle means the
                        // start phase flips on every cycle.
                        if (torchHealthIncr > 118)
                        {
                            torchHealthIncr = 0;

                        }



                    }
                    else
                    {
                        // The counter and flag are not reset here, so a later low-battery spell
                        // resumes the blink from where it stopped.
                        Engine.SpriteBatch.Draw(GameTemplateUpdated.SceneEnv.torchTex, GameTemplateUpdated.SceneEnv.torchRect, Color.White);
                    }

                }

            }

            #endregion
            #region Wipeout Land Characters Handle & Attack
            else if(GameTemplateUpdated.SceneEnv.gameTheme == GameTemplateUpdated.GameTheme.Wipeout)
            {
                // Wipeout repeats the Adventure torch logic with the same counters and thresholds,
                // but from level 1; a change to one branch needs the same change in the other.
                if (GameTemplateUpdated.SceneEnv.currentLevel > 0)
                {
                    Engine.SpriteBatch.DrawString(menuFont,
                        GameTemplateUpdated.SceneEnv.NoOfBatteriesPresent.ToString(),
                        GameTemplateUpdated.SceneEnv.batteriesDrawVec, Color.White);


                    GameTemplateUpdated.SceneEnv.DrawBatteryHealth();


                    // The torch counter and flag are shared with the Adventure branch, so
                    // switching theme mid-blink carries the phase across.
                    if (GameTemplateUpdated.SceneEnv.IsBatteryGettingOver)
                    {
                        if (torchHealthCheck)
                        {
                        }
                        else
                        {
                            Engine.SpriteBatch.Draw(GameTemplateUpdated.SceneEnv.torchAttackTex, GameTemplateUpdated.SceneEnv.torchRect, Color.White);

                        }
                        torchHealthIncr++;
                        if (torchHealthIncr % 20 == 0)
                        {
                            if (torchHealthCheck)
                                torchHealthCheck = false;
                            else
                                torchHealthCheck = true;

                        }
                        if (torchHealthIncr > 118)
                        {
                            torchHealthIncr = 0;

                        }



                    }
                    else
                    {
                        Engine.SpriteBatch.Draw(GameTemplateUpdated.SceneEnv.torchTex, GameTemplateUpdated.SceneEnv.torchRect, Color.White);
                    }

                }
            }
            #endregion

        }

    }
}
