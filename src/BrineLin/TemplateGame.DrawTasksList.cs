/*
 * Draws the objective checklist for the current level as rows of text through the shared engine
 * sprite batch, and colors each row by whether its goal has been met. The level number read from
 * SceneEnv picks one of sixteen fixed layouts, or a single-row fallback for any other value. Each
 * row reads one SceneEnv flag or counter and nothing is written back, so calling it repeatedly has
 * no side effects beyond drawing. Rows sit at x = 380 and step down by 40 pixels from y = 260, so
 * a row's height depends on how many rows come before it in that level's layout. The caller must
 * have begun Engine.SpriteBatch before calling and must end it afterwards, because every row is a
 * DrawString call on that batch using menuFont.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

using YEngine;
using GameTemplateUpdated;



namespace BrineLin
{
    #region Templategame class
    //***************************************
    // The Main Game Class
    //**************************************

    public partial class TemplateGame : Game
    {
        /// <summary>
        /// LCD and other Tasks Display for various Game Levels
        /// </summary>
        public void DrawTasksList()
        {
            // currentLevel is read once per call. Any value outside 1 to 16, including 0 or a
            // negative number, falls to the default branch, which still draws one row rather than
            // nothing.
            switch (SceneEnv.currentLevel)
            {
                //Level1 Tasks_Rescue the mr.unrest
                case 1:
                    // Gold marks a finished goal and GhostWhite an open one. The first row is done
                    // once the shot count reaches or passes the level's target: with a target of
                    // 30, 29 shots draws white and 30 or 31 draw gold. If both values are 0, the
                    // row is gold from the start.
                    if (SceneEnv.NoofAliensShot >= SceneEnv.totalAlientobeShot)
                        Engine.SpriteBatch.DrawString(menuFont, "Rescue Mr Unrest from Zombies", new Vector2(380, 260), Color.Gold);
                    else
                        Engine.SpriteBatch.DrawString(menuFont, "Rescue Mr Unrest from Zombies", new Vector2(380, 260), Color.GhostWhite);
                    // The second row checks a single pickup flag instead of the kill count. It can
                    // turn gold before or after the first row, because the two rows are tested
                    // independently of each other.
                    if (SceneEnv.GotTorchLight)
                        Engine.SpriteBatch.DrawString(menuFont, "Collect the Torch Light", new Vector2(380, 300), Color.Gold);
                    else
                        Engine.SpriteBatch.DrawString(menuFont, "Collect the Torch Light", new Vector2(380, 300), Color.GhostWhite);
                    // Level 1 draws only two rows, at y = 260 and 300, and leaves 340 and below
                    // empty.
                    break;

                //Level2 //Rescue ms dong from zombies and lure the zombies out of the snowmans
                case 2:
                    // This uses the same kill-count test as level 1 and only the rescue text
                    // changes. The threshold itself comes from SceneEnv and is not chosen here.
                    if (SceneEnv.NoofAliensShot >= SceneEnv.totalAlientobeShot)
                        Engine.SpriteBatch.DrawString(menuFont, "Rescue Ms Dong from Zombies", new Vector2(380, 260), Color.Gold);
                    else
                        Engine.SpriteBatch.DrawString(menuFont, "Rescue Ms Dong from Zombies", new Vector2(380, 260), Color.GhostWhite);
                    // The second row's color follows IsAllSnowMansBlasted alone, even though its
                    // label talks about luring zombies out. No other state feeds it.
                    if (SceneEnv.IsAllSnowMansBlasted)
                        Engine.SpriteBatch.DrawString(menuFont, "Lure Zombies out of Snowmans", new Vector2(380, 300), Color.Gold);
                    else
                        Engine.SpriteBatch.DrawString(menuFont, "Lure Zombies out of Snowmans", new Vector2(380, 300), Color.GhostWhite);
                    // Level 2 is a fixed two-row list at 260 and 300.
                    break;

                //Level3 Rescue mr unrest and kill all the snowmans
                case 3:
                    // Level 3 repeats level 2's layout and flags with a different rescue name. Its
                    // second label is the same text as level 2's.
                    if (SceneEnv.NoofAliensShot >= SceneEnv.totalAlientobeShot)
                        Engine.SpriteBatch.DrawString(menuFont, "Rescue Mr Unrest from Zombies", new Vector2(380, 260), Color.Gold);
                    else
                        Engine.SpriteBatch.DrawString(menuFont, "Rescue Mr Unrest from Zombies", new Vector2(380, 260), Color.GhostWhite);
                    // A row has only two states, gold or GhostWhite. There is no color for partial
                    // progress, so this row stays white until the flag is fully true.
                    if (SceneEnv.IsAllSnowMansBlasted)
                        Engine.SpriteBatch.DrawString(menuFont, "Lure Zombies out of Snowmans", new Vector2(380, 300), Color.Gold);
                    else
                        Engine.SpriteBatch.DrawString(menuFont, "Lure Zombies out of Snowmans", new Vector2(380, 300), Color.GhostWhite);
                    // Level 3 also ends after two rows.
                    break;

                //Level4 Rescue Ms Candy and kill the snowmans
                case 4:
                    // The level 4 rescue row uses the same shot-count comparison as every numbered
                    // level.
                    if (SceneEnv.NoofAliensShot >= SceneEnv.totalAlientobeShot)
                        Engine.SpriteBatch.DrawString(menuFont, "Rescue Ms Candy from Zombies", new Vector2(380, 260), Color.Gold);
                    else
                        Engine.SpriteBatch.DrawString(menuFont, "Rescue Ms Candy from Zombies", new Vector2(380, 260), Color.GhostWhite);
                    // This reads the same snowmen flag as levels 2 and 3, but the label now says
                    // to wipe the snowmen out.
                    if (SceneEnv.IsAllSnowMansBlasted)
                        Engine.SpriteBatch.DrawString(menuFont, "Wipe out all the Snowmans", new Vector2(380, 300), Color.Gold);
                    else
                        Engine.SpriteBatch.DrawString(menuFont, "Wipe out all the Snowmans", new Vector2(380, 300), Color.GhostWhite);
                    // Levels 1 to 4 all stop at two rows. The longer lists begin at level 5.
                    break;

                //Level5 Kill all the Zombie and Snoman and burn the zombie bodies
                case 5:
                    // Level 5 turns the first row into a kill-everything goal. It is still judged
                    // by the shot count against its target, not by a separate flag.
                    if (SceneEnv.NoofAliensShot >= SceneEnv.totalAlientobeShot)
                        Engine.SpriteBatch.DrawString(menuFont, "Kill all the Zombies", new Vector2(380, 260), Color.Gold);
                    else
                        Engine.SpriteBatch.DrawString(menuFont, "Kill all the Zombies", new Vector2(380, 260), Color.GhostWhite);
                    // IsHouseCleanedUp drives the street-cleansing row. Later levels reuse this
                    // same flag under different labels.
                    if (SceneEnv.IsHouseCleanedUp)
                        Engine.SpriteBatch.DrawString(menuFont, "Cleanse the First Street", new Vector2(380, 300), Color.Gold);
                    else
                        Engine.SpriteBatch.DrawString(menuFont, "Cleanse the First Street", new Vector2(380, 300), Color.GhostWhite);
                    // The snowmen row drops to y = 340 here because it is the third row in this
                    // level.
                    if (SceneEnv.IsAllSnowMansBlasted)
                        Engine.SpriteBatch.DrawString(menuFont, "Wipe out all the Snowmans", new Vector2(380, 340), Color.Gold);
                    else
                        Engine.SpriteBatch.DrawString(menuFont, "Wipe out all the Snowmans", new Vector2(380, 340), Color.GhostWhite);
                    // The grenade-box flag decides whether an extra firebomb row is added, which
                    // pushes the incineration row down one slot. With the flag true, rows land at
                    // 260, 300, 340, 380 (firebombs) and 420 (incineration). With it false,
                    // incineration takes 380 and nothing is drawn at 420.
                    if (SceneEnv.IsItRequiredForGrenadeBox)
                    {
                        // The firebomb row's color follows AllZombieBodyBurningDone, the same flag
                        // as the incineration row below it. Both rows therefore change color at
                        // the same moment.
                        if (SceneEnv.AllZombieBodyBurningDone)
                            Engine.SpriteBatch.DrawString(menuFont, "Buy the Firebombs at Gift Shop", new Vector2(380, 380), Color.Gold);
                        else
                            Engine.SpriteBatch.DrawString(menuFont, "Buy the Firebombs at Gift Shop", new Vector2(380, 380), Color.GhostWhite);


                        // In the five-row layout the incineration row is the last one, at y = 420.
                        if (SceneEnv.AllZombieBodyBurningDone)
                            Engine.SpriteBatch.DrawString(menuFont, "Incinerate the Zombie Bodies (Behind Ms Dong's House)", new Vector2(380, 420), Color.Gold);
                        else
                            Engine.SpriteBatch.DrawString(menuFont, "Incinerate the Zombie Bodies (Behind Ms Dong's House)", new Vector2(380, 420), Color.GhostWhite);
                    }
                    else
                    {
                        // Without the grenade-box flag, only the incineration row is drawn. It
                        // takes the 380 slot that the firebomb row would otherwise use.
                        if (SceneEnv.AllZombieBodyBurningDone)
                            Engine.SpriteBatch.DrawString(menuFont, "Incinerate the Zombie Bodies (Behind Ms Dong's House)", new Vector2(380, 380), Color.Gold);
                        else
                            Engine.SpriteBatch.DrawString(menuFont, "Incinerate the Zombie Bodies (Behind Ms Dong's House)", new Vector2(380, 380), Color.GhostWhite);
                    }
                    // Level 5 draws four or five rows, depending on IsItRequiredForGrenadeBox.
                    break;

                //Level6 Rescue 1 seconds House Fellow, cleanse the houses and kill all the snowman
                case 6:
                    // The level 6 rescue row follows the same shot-count rule, where reaching or
                    // passing the target counts as done.
                    if (SceneEnv.NoofAliensShot >= SceneEnv.totalAlientobeShot)
                        Engine.SpriteBatch.DrawString(menuFont, "Rescue Mr Biggun from Zombies", new Vector2(380, 260), Color.Gold);
                    else
                        Engine.SpriteBatch.DrawString(menuFont, "Rescue Mr Biggun from Zombies", new Vector2(380, 260), Color.GhostWhite);
                    // The house-cleansing row reads IsHouseCleanedUp. Level 6 has no grenade or
                    // incineration rows.
                    if (SceneEnv.IsHouseCleanedUp)
                        Engine.SpriteBatch.DrawString(menuFont, "Cleanse the affected houses", new Vector2(380, 300), Color.Gold);
                    else
                        Engine.SpriteBatch.DrawString(menuFont, "Cleanse the affected houses", new Vector2(380, 300), Color.GhostWhite);
                    // The snowmen row at 340 completes level 6 as a fixed three-row list.
                    if (SceneEnv.IsAllSnowMansBlasted)
                        Engine.SpriteBatch.DrawString(menuFont, "Wipe out all the Snowmans", new Vector2(380, 340), Color.Gold);
                    else
                        Engine.SpriteBatch.DrawString(menuFont, "Wipe out all the Snowmans", new Vector2(380, 340), Color.GhostWhite);
                    // Level 6 never reaches 380, whatever the grenade-box or body-burning flags
                    // hold.
                    break;

                //Level7 Rescue 9 seconds House Fellow kill all the Snowmans and cleanse the houses
                 case 7:
                    // Level 7 uses level 5's four-or-five-row structure but opens with a rescue
                    // goal instead of a kill-everything goal.
                    if (SceneEnv.NoofAliensShot >= SceneEnv.totalAlientobeShot)
                        Engine.SpriteBatch.DrawString(menuFont, "Rescue Mr Goody from Zombies", new Vector2(380, 260), Color.Gold);
                    else
                        Engine.SpriteBatch.DrawString(menuFont, "Rescue Mr Goody from Zombies", new Vector2(380, 260), Color.GhostWhite);
                    // This is the same house flag as in levels 5 and 6, drawn in the second slot
                    // at 300.
                    if (SceneEnv.IsHouseCleanedUp)
                        Engine.SpriteBatch.DrawString(menuFont, "Cleanse the affected houses", new Vector2(380, 300), Color.Gold);
                    else
                        Engine.SpriteBatch.DrawString(menuFont, "Cleanse the affected houses", new Vector2(380, 300), Color.GhostWhite);
                    // The snowmen row is third, at 340, as in level 5.
                    if (SceneEnv.IsAllSnowMansBlasted)
                        Engine.SpriteBatch.DrawString(menuFont, "Wipe out all the Snowmans", new Vector2(380, 340), Color.Gold);
                    else
                        Engine.SpriteBatch.DrawString(menuFont, "Wipe out all the Snowmans", new Vector2(380, 340), Color.GhostWhite);
                    // The branch works as in level 5. With the flag true, firebombs go at 380 and
                    // incineration at 420. With it false, incineration sits alone at 380.
                    if (SceneEnv.IsItRequiredForGrenadeBox)
                    {
                        // This row is colored by the body-burning flag, like the row beneath it,
                        // so it never shows a different color from the incineration row.
                        if (SceneEnv.AllZombieBodyBurningDone)
                            Engine.SpriteBatch.DrawString(menuFont, "Buy the Firebombs at Gift Shop", new Vector2(380, 380), Color.Gold);
                        else
                            Engine.SpriteBatch.DrawString(menuFont, "Buy the Firebombs at Gift Shop", new Vector2(380, 380), Color.GhostWhite);


                        // The incineration label here names a location. Levels 7 to 10 all share
                        // this exact text.
                        if (SceneEnv.AllZombieBodyBurningDone)
                            Engine.SpriteBatch.DrawString(menuFont, "Incinerate the Zombie Bodies (Behind Mr Atlas's House)", new Vector2(380, 420), Color.Gold);
                        else
                            Engine.SpriteBatch.DrawString(menuFont, "Incinerate the Zombie Bodies (Behind Mr Atlas's House)", new Vector2(380, 420), Color.GhostWhite);
                    }
                    else
                    {
                        // This is the fallback placement at 380, used when no firebomb row is
                        // needed.
                        if (SceneEnv.AllZombieBodyBurningDone)
                            Engine.SpriteBatch.DrawString(menuFont, "Incinerate the Zombie Bodies (Behind Mr Atlas's House)", new Vector2(380, 380), Color.Gold);
                        else
                            Engine.SpriteBatch.DrawString(menuFont, "Incinerate the Zombie Bodies (Behind Mr Atlas's House)", new Vector2(380, 380), Color.GhostWhite);
                    }
                    // Level 7 ends after four or five rows.
                    break;
                //Level8
                 case 8:
                    // Level 8 matches level 7 except for the rescue name. Each case draws its own
                    // rows, so a layout change made in one case does not carry over to the other.
                    if (SceneEnv.NoofAliensShot >= SceneEnv.totalAlientobeShot)
                        Engine.SpriteBatch.DrawString(menuFont, "Rescue Mr Atlas from Zombies", new Vector2(380, 260), Color.Gold);
                    else
                        Engine.SpriteBatch.DrawString(menuFont, "Rescue Mr Atlas from Zombies", new Vector2(380, 260), Color.GhostWhite);
                    // House row in the second slot, driven by IsHouseCleanedUp.
                    if (SceneEnv.IsHouseCleanedUp)
                        Engine.SpriteBatch.DrawString(menuFont, "Cleanse the affected houses", new Vector2(380, 300), Color.Gold);
                    else
                        Engine.SpriteBatch.DrawString(menuFont, "Cleanse the affected houses", new Vector2(380, 300), Color.GhostWhite);
                    // Snowmen row in the third slot, at 340.
                    if (SceneEnv.IsAllSnowMansBlasted)
                        Engine.SpriteBatch.DrawString(menuFont, "Wipe out all the Snowmans", new Vector2(380, 340), Color.Gold);
                    else
                        Engine.SpriteBatch.DrawString(menuFont, "Wipe out all the Snowmans", new Vector2(380, 340), Color.GhostWhite);
                    // The grenade-box flag again chooses between the five-row and four-row
                    // endings.
                    if (SceneEnv.IsItRequiredForGrenadeBox)
                    {
                        // Firebomb row at 380. Its gold state depends on body burning being done,
                        // not on any purchase state.
                        if (SceneEnv.AllZombieBodyBurningDone)
                            Engine.SpriteBatch.DrawString(menuFont, "Buy the Firebombs at Gift Shop", new Vector2(380, 380), Color.Gold);
                        else
                            Engine.SpriteBatch.DrawString(menuFont, "Buy the Firebombs at Gift Shop", new Vector2(380, 380), Color.GhostWhite);


                        // Incineration row pushed down to 420 by the firebomb row above it.
                        if (SceneEnv.AllZombieBodyBurningDone)
                            Engine.SpriteBatch.DrawString(menuFont, "Incinerate the Zombie Bodies (Behind Mr Atlas's House)", new Vector2(380, 420), Color.Gold);
                        else
                            Engine.SpriteBatch.DrawString(menuFont, "Incinerate the Zombie Bodies (Behind Mr Atlas's House)", new Vector2(380, 420), Color.GhostWhite);
                    }
                    else
                    {
                        // Incineration row at 380 when the firebomb row is skipped.
                        if (SceneEnv.AllZombieBodyBurningDone)
                            Engine.SpriteBatch.DrawString(menuFont, "Incinerate the Zombie Bodies (Behind Mr Atlas's House)", new Vector2(380, 380), Color.Gold);
                        else
                            Engine.SpriteBatch.DrawString(menuFont, "Incinerate the Zombie Bodies (Behind Mr Atlas's House)", new Vector2(380, 380), Color.GhostWhite);
                    }
                    // Level 8 ends here.
                    break;
                //Level9
                 case 9:
                    // The level 9 rescue row is judged by the same shot count against target as
                    // the other numbered levels.
                    if (SceneEnv.NoofAliensShot >= SceneEnv.totalAlientobeShot)
                        Engine.SpriteBatch.DrawString(menuFont, "Rescue Ms Gifty from Zombies", new Vector2(380, 260), Color.Gold);
                    else
                        Engine.SpriteBatch.DrawString(menuFont, "Rescue Ms Gifty from Zombies", new Vector2(380, 260), Color.GhostWhite);
                    // The second row again mirrors IsHouseCleanedUp.
                    if (SceneEnv.IsHouseCleanedUp)
                        Engine.SpriteBatch.DrawString(menuFont, "Cleanse the affected houses", new Vector2(380, 300), Color.Gold);
                    else
                        Engine.SpriteBatch.DrawString(menuFont, "Cleanse the affected houses", new Vector2(380, 300), Color.GhostWhite);
                    // Third row for the snowmen, at 340.
                    if (SceneEnv.IsAllSnowMansBlasted)
                        Engine.SpriteBatch.DrawString(menuFont, "Wipe out all the Snowmans", new Vector2(380, 340), Color.Gold);
                    else
                        Engine.SpriteBatch.DrawString(menuFont, "Wipe out all the Snowmans", new Vector2(380, 340), Color.GhostWhite);
                    // In level 9, as in levels 5, 7 and 8, this flag shifts the incineration row
                    // between 380 and 420.
                    if (SceneEnv.IsItRequiredForGrenadeBox)
                    {
                        // Colored together with the incineration row, since both read
                        // AllZombieBodyBurningDone.
                        if (SceneEnv.AllZombieBodyBurningDone)
                            Engine.SpriteBatch.DrawString(menuFont, "Buy the Firebombs at Gift Shop", new Vector2(380, 380), Color.Gold);
                        else
                            Engine.SpriteBatch.DrawString(menuFont, "Buy the Firebombs at Gift Shop", new Vector2(380, 380), Color.GhostWhite);


                        // This is the last row of the five-row form, at 420.
                        if (SceneEnv.AllZombieBodyBurningDone)
                            Engine.SpriteBatch.DrawString(menuFont, "Incinerate the Zombie Bodies (Behind Mr Atlas's House)", new Vector2(380, 420), Color.Gold);
                        else
                            Engine.SpriteBatch.DrawString(menuFont, "Incinerate the Zombie Bodies (Behind Mr Atlas's House)", new Vector2(380, 420), Color.GhostWhite);
                    }
                    else
                    {
                        // Without the grenade-box flag, this row fills slot 380 and the list ends
                        // here.
                        if (SceneEnv.AllZombieBodyBurningDone)
                            Engine.SpriteBatch.DrawString(menuFont, "Incinerate the Zombie Bodies (Behind Mr Atlas's House)", new Vector2(380, 380), Color.Gold);
                        else
                            Engine.SpriteBatch.DrawString(menuFont, "Incinerate the Zombie Bodies (Behind Mr Atlas's House)", new Vector2(380, 380), Color.GhostWhite);
                    }
                    // Level 9 ends here.
                    break;
                //Level10
                 case 10:
                    // Level 10 returns to a kill-everything first row. Done still means the shot
                    // count is at or above the target.
                    if (SceneEnv.NoofAliensShot >= SceneEnv.totalAlientobeShot)
                        Engine.SpriteBatch.DrawString(menuFont, "Kill all the Zombies", new Vector2(380, 260), Color.Gold);
                    else
                        Engine.SpriteBatch.DrawString(menuFont, "Kill all the Zombies", new Vector2(380, 260), Color.GhostWhite);
                    // House-cleansing row at 300, read from IsHouseCleanedUp.
                    if (SceneEnv.IsHouseCleanedUp)
                        Engine.SpriteBatch.DrawString(menuFont, "Cleanse the affected houses", new Vector2(380, 300), Color.Gold);
                    else
                        Engine.SpriteBatch.DrawString(menuFont, "Cleanse the affected houses", new Vector2(380, 300), Color.GhostWhite);
                    // Snowmen row at 340.
                    if (SceneEnv.IsAllSnowMansBlasted)
                        Engine.SpriteBatch.DrawString(menuFont, "Wipe out all the Snowmans", new Vector2(380, 340), Color.Gold);
                    else
                        Engine.SpriteBatch.DrawString(menuFont, "Wipe out all the Snowmans", new Vector2(380, 340), Color.GhostWhite);
                    // Same branch as the earlier levels: true gives two trailing rows at 380 and
                    // 420, false gives one at 380.
                    if (SceneEnv.IsItRequiredForGrenadeBox)
                    {
                        // The firebomb row follows the body-burning flag rather than a shop or
                        // inventory state.
                        if (SceneEnv.AllZombieBodyBurningDone)
                            Engine.SpriteBatch.DrawString(menuFont, "Buy the Firebombs at Gift Shop", new Vector2(380, 380), Color.Gold);
                        else
                            Engine.SpriteBatch.DrawString(menuFont, "Buy the Firebombs at Gift Shop", new Vector2(380, 380), Color.GhostWhite);


                        // Level 10 keeps the incineration label that includes a location.
                        if (SceneEnv.AllZombieBodyBurningDone)
                            Engine.SpriteBatch.DrawString(menuFont, "Incinerate the Zombie Bodies (Behind Mr Atlas's House)", new Vector2(380, 420), Color.Gold);
                        else
                            Engine.SpriteBatch.DrawString(menuFont, "Incinerate the Zombie Bodies (Behind Mr Atlas's House)", new Vector2(380, 420), Color.GhostWhite);
                    }
                    else
                    {
                        // Single trailing row at 380 when no grenade box is required.
                        if (SceneEnv.AllZombieBodyBurningDone)
                            Engine.SpriteBatch.DrawString(menuFont, "Incinerate the Zombie Bodies (Behind Mr Atlas's House)", new Vector2(380, 380), Color.Gold);
                        else
                            Engine.SpriteBatch.DrawString(menuFont, "Incinerate the Zombie Bodies (Behind Mr Atlas's House)", new Vector2(380, 380), Color.GhostWhite);
                    }
                    // Level 10 ends here.
                    break;
                //Level11
                 case 11:
                    // From level 11 on, the incineration label no longer names a location. The
                    // structure otherwise matches levels 7 to 10.
                    if (SceneEnv.NoofAliensShot >= SceneEnv.totalAlientobeShot)
                        Engine.SpriteBatch.DrawString(menuFont, "Rescue Ms Dotdot from Zombies", new Vector2(380, 260), Color.Gold);
                    else
                        Engine.SpriteBatch.DrawString(menuFont, "Rescue Ms Dotdot from Zombies", new Vector2(380, 260), Color.GhostWhite);
                    // House row, second slot.
                    if (SceneEnv.IsHouseCleanedUp)
                        Engine.SpriteBatch.DrawString(menuFont, "Cleanse the affected houses", new Vector2(380, 300), Color.Gold);
                    else
                        Engine.SpriteBatch.DrawString(menuFont, "Cleanse the affected houses", new Vector2(380, 300), Color.GhostWhite);
                    // Snowmen row, third slot.
                    if (SceneEnv.IsAllSnowMansBlasted)
                        Engine.SpriteBatch.DrawString(menuFont, "Wipe out all the Snowmans", new Vector2(380, 340), Color.Gold);
                    else
                        Engine.SpriteBatch.DrawString(menuFont, "Wipe out all the Snowmans", new Vector2(380, 340), Color.GhostWhite);
                    // The grenade-box flag decides whether the list ends at 380 or at 420.
                    if (SceneEnv.IsItRequiredForGrenadeBox)
                    {
                        // Firebomb row at 380, gold once body burning is done.
                        if (SceneEnv.AllZombieBodyBurningDone)
                            Engine.SpriteBatch.DrawString(menuFont, "Buy the Firebombs at Gift Shop", new Vector2(380, 380), Color.Gold);
                        else
                            Engine.SpriteBatch.DrawString(menuFont, "Buy the Firebombs at Gift Shop", new Vector2(380, 380), Color.GhostWhite);


                        // This is the shorter incineration label, drawn at 420 in the five-row
                        // form.
                        if (SceneEnv.AllZombieBodyBurningDone)
                            Engine.SpriteBatch.DrawString(menuFont, "Incinerate the Zombie Bodies", new Vector2(380, 420), Color.Gold);
                        else
                            Engine.SpriteBatch.DrawString(menuFont, "Incinerate the Zombie Bodies", new Vector2(380, 420), Color.GhostWhite);
                    }
                    else
                    {
                        // Same label drawn at 380 when the firebomb row is left out.
                        if (SceneEnv.AllZombieBodyBurningDone)
                            Engine.SpriteBatch.DrawString(menuFont, "Incinerate the Zombie Bodies", new Vector2(380, 380), Color.Gold);
                        else
                            Engine.SpriteBatch.DrawString(menuFont, "Incinerate the Zombie Bodies", new Vector2(380, 380), Color.GhostWhite);
                    }
                    // Level 11 ends here.
                    break;
                //Level12
                 case 12:
                    // The level 12 rescue row uses the shared shot-count threshold.
                    if (SceneEnv.NoofAliensShot >= SceneEnv.totalAlientobeShot)
                        Engine.SpriteBatch.DrawString(menuFont, "Rescue Mr Lifeboat from Zombies", new Vector2(380, 260), Color.Gold);
                    else
                        Engine.SpriteBatch.DrawString(menuFont, "Rescue Mr Lifeboat from Zombies", new Vector2(380, 260), Color.GhostWhite);
                    // House row at 300.
                    if (SceneEnv.IsHouseCleanedUp)
                        Engine.SpriteBatch.DrawString(menuFont, "Cleanse the affected houses", new Vector2(380, 300), Color.Gold);
                    else
                        Engine.SpriteBatch.DrawString(menuFont, "Cleanse the affected houses", new Vector2(380, 300), Color.GhostWhite);
                    // Snowmen row at 340.
                    if (SceneEnv.IsAllSnowMansBlasted)
                        Engine.SpriteBatch.DrawString(menuFont, "Wipe out all the Snowmans", new Vector2(380, 340), Color.Gold);
                    else
                        Engine.SpriteBatch.DrawString(menuFont, "Wipe out all the Snowmans", new Vector2(380, 340), Color.GhostWhite);
                    // Chooses between the five-row and four-row endings, as in every level from 7
                    // onward.
                    if (SceneEnv.IsItRequiredForGrenadeBox)
                    {
                        // The firebomb row shares the body-burning flag with the next row, so the
                        // two always match in color.
                        if (SceneEnv.AllZombieBodyBurningDone)
                            Engine.SpriteBatch.DrawString(menuFont, "Buy the Firebombs at Gift Shop", new Vector2(380, 380), Color.Gold);
                        else
                            Engine.SpriteBatch.DrawString(menuFont, "Buy the Firebombs at Gift Shop", new Vector2(380, 380), Color.GhostWhite);


                        // Incineration row at 420.
                        if (SceneEnv.AllZombieBodyBurningDone)
                            Engine.SpriteBatch.DrawString(menuFont, "Incinerate the Zombie Bodies", new Vector2(380, 420), Color.Gold);
                        else
                            Engine.SpriteBatch.DrawString(menuFont, "Incinerate the Zombie Bodies", new Vector2(380, 420), Color.GhostWhite);
                    }
                    else
                    {
                        // Incineration row at 380 when the grenade-box flag is false.
                        if (SceneEnv.AllZombieBodyBurningDone)
                            Engine.SpriteBatch.DrawString(menuFont, "Incinerate the Zombie Bodies", new Vector2(380, 380), Color.Gold);
                        else
                            Engine.SpriteBatch.DrawString(menuFont, "Incinerate the Zombie Bodies", new Vector2(380, 380), Color.GhostWhite);
                    }
                    // Level 12 ends here.
                    break;
                //Level13
                 case 13:
                    // The level 13 rescue row follows the same rule: gold once the shot count
                    // meets or exceeds the target.
                    if (SceneEnv.NoofAliensShot >= SceneEnv.totalAlientobeShot)
                        Engine.SpriteBatch.DrawString(menuFont, "Rescue Ms Nosy from Zombies", new Vector2(380, 260), Color.Gold);
                    else
                        Engine.SpriteBatch.DrawString(menuFont, "Rescue Ms Nosy from Zombies", new Vector2(380, 260), Color.GhostWhite);
                    // House row at 300.
                    if (SceneEnv.IsHouseCleanedUp)
                        Engine.SpriteBatch.DrawString(menuFont, "Cleanse the affected houses", new Vector2(380, 300), Color.Gold);
                    else
                        Engine.SpriteBatch.DrawString(menuFont, "Cleanse the affected houses", new Vector2(380, 300), Color.GhostWhite);
                    // Snowmen row at 340.
                    if (SceneEnv.IsAllSnowMansBlasted)
                        Engine.SpriteBatch.DrawString(menuFont, "Wipe out all the Snowmans", new Vector2(380, 340), Color.Gold);
                    else
                        Engine.SpriteBatch.DrawString(menuFont, "Wipe out all the Snowmans", new Vector2(380, 340), Color.GhostWhite);
                    // Same four-or-five-row branch as the levels before.
                    if (SceneEnv.IsItRequiredForGrenadeBox)
                    {
                        // Firebomb row colored by AllZombieBodyBurningDone.
                        if (SceneEnv.AllZombieBodyBurningDone)
                            Engine.SpriteBatch.DrawString(menuFont, "Buy the Firebombs at Gift Shop", new Vector2(380, 380), Color.Gold);
                        else
                            Engine.SpriteBatch.DrawString(menuFont, "Buy the Firebombs at Gift Shop", new Vector2(380, 380), Color.GhostWhite);


                        // Incineration row at 420 in the five-row form.
                        if (SceneEnv.AllZombieBodyBurningDone)
                            Engine.SpriteBatch.DrawString(menuFont, "Incinerate the Zombie Bodies", new Vector2(380, 420), Color.Gold);
                        else
                            Engine.SpriteBatch.DrawString(menuFont, "Incinerate the Zombie Bodies", new Vector2(380, 420), Color.GhostWhite);
                    }
                    else
                    {
                        // Incineration row at 380 in the four-row form.
                        if (SceneEnv.AllZombieBodyBurningDone)
                            Engine.SpriteBatch.DrawString(menuFont, "Incinerate the Zombie Bodies", new Vector2(380, 380), Color.Gold);
                        else
                            Engine.SpriteBatch.DrawString(menuFont, "Incinerate the Zombie Bodies", new Vector2(380, 380), Color.GhostWhite);
                    }
                    // Level 13 ends here.
                    break;
                //Level14
                 case 14:
                    // The level 14 rescue row is judged by the shared shot-count comparison.
                    if (SceneEnv.NoofAliensShot >= SceneEnv.totalAlientobeShot)
                        Engine.SpriteBatch.DrawString(menuFont, "Rescue Mr Lastman from Zombies", new Vector2(380, 260), Color.Gold);
                    else
                        Engine.SpriteBatch.DrawString(menuFont, "Rescue Mr Lastman from Zombies", new Vector2(380, 260), Color.GhostWhite);
                    // House row at 300.
                    if (SceneEnv.IsHouseCleanedUp)
                        Engine.SpriteBatch.DrawString(menuFont, "Cleanse the affected houses", new Vector2(380, 300), Color.Gold);
                    else
                        Engine.SpriteBatch.DrawString(menuFont, "Cleanse the affected houses", new Vector2(380, 300), Color.GhostWhite);
                    // Snowmen row at 340.
                    if (SceneEnv.IsAllSnowMansBlasted)
                        Engine.SpriteBatch.DrawString(menuFont, "Wipe out all the Snowmans", new Vector2(380, 340), Color.Gold);
                    else
                        Engine.SpriteBatch.DrawString(menuFont, "Wipe out all the Snowmans", new Vector2(380, 340), Color.GhostWhite);
                    // The grenade-box branch again decides the final row count.
                    if (SceneEnv.IsItRequiredForGrenadeBox)
                    {
                        // Firebomb row, colored together with the incineration row.
                        if (SceneEnv.AllZombieBodyBurningDone)
                            Engine.SpriteBatch.DrawString(menuFont, "Buy the Firebombs at Gift Shop", new Vector2(380, 380), Color.Gold);
                        else
                            Engine.SpriteBatch.DrawString(menuFont, "Buy the Firebombs at Gift Shop", new Vector2(380, 380), Color.GhostWhite);


                        // Incineration row at 420.
                        if (SceneEnv.AllZombieBodyBurningDone)
                            Engine.SpriteBatch.DrawString(menuFont, "Incinerate the Zombie Bodies", new Vector2(380, 420), Color.Gold);
                        else
                            Engine.SpriteBatch.DrawString(menuFont, "Incinerate the Zombie Bodies", new Vector2(380, 420), Color.GhostWhite);
                    }
                    else
                    {
                        // Incineration row at 380 when no firebomb row is drawn.
                        if (SceneEnv.AllZombieBodyBurningDone)
                            Engine.SpriteBatch.DrawString(menuFont, "Incinerate the Zombie Bodies", new Vector2(380, 380), Color.Gold);
                        else
                            Engine.SpriteBatch.DrawString(menuFont, "Incinerate the Zombie Bodies", new Vector2(380, 380), Color.GhostWhite);
                    }
                    // Level 14 ends here.
                    break;
                //Level15
                 case 15:
                    // Level 15 opens with a kill-everything goal, the same as levels 5 and 10.
                    if (SceneEnv.NoofAliensShot >= SceneEnv.totalAlientobeShot)
                        Engine.SpriteBatch.DrawString(menuFont, "Kill all the Zombies", new Vector2(380, 260), Color.Gold);
                    else
                        Engine.SpriteBatch.DrawString(menuFont, "Kill all the Zombies", new Vector2(380, 260), Color.GhostWhite);
                    // The house flag is labeled as cleansing a street here, as in level 5 but for
                    // a different street. The flag is the same one the other levels use.
                    if (SceneEnv.IsHouseCleanedUp)
                        Engine.SpriteBatch.DrawString(menuFont, "Cleanse the Third Street", new Vector2(380, 300), Color.Gold);
                    else
                        Engine.SpriteBatch.DrawString(menuFont, "Cleanse the Third Street", new Vector2(380, 300), Color.GhostWhite);
                    // Snowmen row at 340.
                    if (SceneEnv.IsAllSnowMansBlasted)
                        Engine.SpriteBatch.DrawString(menuFont, "Wipe out all the Snowmans", new Vector2(380, 340), Color.Gold);
                    else
                        Engine.SpriteBatch.DrawString(menuFont, "Wipe out all the Snowmans", new Vector2(380, 340), Color.GhostWhite);
                    // Same branch: true gives rows at 380 and 420, false gives one row at 380.
                    if (SceneEnv.IsItRequiredForGrenadeBox)
                    {
                        // Firebomb row gated on body burning being done.
                        if (SceneEnv.AllZombieBodyBurningDone)
                            Engine.SpriteBatch.DrawString(menuFont, "Buy the Firebombs at Gift Shop", new Vector2(380, 380), Color.Gold);
                        else
                            Engine.SpriteBatch.DrawString(menuFont, "Buy the Firebombs at Gift Shop", new Vector2(380, 380), Color.GhostWhite);


                        // Incineration row at 420.
                        if (SceneEnv.AllZombieBodyBurningDone)
                            Engine.SpriteBatch.DrawString(menuFont, "Incinerate the Zombie Bodies", new Vector2(380, 420), Color.Gold);
                        else
                            Engine.SpriteBatch.DrawString(menuFont, "Incinerate the Zombie Bodies", new Vector2(380, 420), Color.GhostWhite);
                    }
                    else
                    {
                        // Incineration row at 380.
                        if (SceneEnv.AllZombieBodyBurningDone)
                            Engine.SpriteBatch.DrawString(menuFont, "Incinerate the Zombie Bodies", new Vector2(380, 380), Color.Gold);
                        else
                            Engine.SpriteBatch.DrawString(menuFont, "Incinerate the Zombie Bodies", new Vector2(380, 380), Color.GhostWhite);
                    }
                    // Level 15 ends here.
                    break;
                //Level16
                 case 16:
                    // Level 16 has no house-cleansing row, so every later row moves up one
                    // 40-pixel slot compared with levels 5 to 15.
                    if (SceneEnv.NoofAliensShot >= SceneEnv.totalAlientobeShot)
                        Engine.SpriteBatch.DrawString(menuFont, "Kill all the Zombies", new Vector2(380, 260), Color.Gold);
                    else
                        Engine.SpriteBatch.DrawString(menuFont, "Kill all the Zombies", new Vector2(380, 260), Color.GhostWhite);
                    // The snowmen row is second here, at y = 300 instead of 340.
                    if (SceneEnv.IsAllSnowMansBlasted)
                        Engine.SpriteBatch.DrawString(menuFont, "Wipe out all the Snowmans", new Vector2(380, 300), Color.Gold);
                    else
                        Engine.SpriteBatch.DrawString(menuFont, "Wipe out all the Snowmans", new Vector2(380, 300), Color.GhostWhite);
                    // Trace for level 16. With the flag true, rows fall at 260, 300, 340
                    // (firebombs) and 380 (incineration). With it false, incineration takes 340
                    // and the list is three rows long.
                    if (SceneEnv.IsItRequiredForGrenadeBox)
                    {
                        // Firebomb row at 340, colored by the body-burning flag.
                        if (SceneEnv.AllZombieBodyBurningDone)
                            Engine.SpriteBatch.DrawString(menuFont, "Buy the Firebombs at Gift Shop", new Vector2(380, 340), Color.Gold);
                        else
                            Engine.SpriteBatch.DrawString(menuFont, "Buy the Firebombs at Gift Shop", new Vector2(380, 340), Color.GhostWhite);


                        // Incineration row at 380, the lowest row level 16 ever draws.
                        if (SceneEnv.AllZombieBodyBurningDone)
                            Engine.SpriteBatch.DrawString(menuFont, "Incinerate the Zombie Bodies", new Vector2(380, 380), Color.Gold);
                        else
                            Engine.SpriteBatch.DrawString(menuFont, "Incinerate the Zombie Bodies", new Vector2(380, 380), Color.GhostWhite);
                    }
                    else
                    {
                        // Incineration row at 340 when the firebomb row is skipped.
                        if (SceneEnv.AllZombieBodyBurningDone)
                            Engine.SpriteBatch.DrawString(menuFont, "Incinerate the Zombie Bodies", new Vector2(380, 340), Color.Gold);
                        else
                            Engine.SpriteBatch.DrawString(menuFont, "Incinerate the Zombie Bodies", new Vector2(380, 340), Color.GhostWhite);

                    }
                    // Level 16 ends here.
                    break;

                //Default alien kill level 17 and above
                default:
                    // The fallback draws one row at y = 300, not 260, and ignores the shot count.
                    // Its color flips the usual pattern: gold while AllZombieBodyBurningDone is
                    // false and Green once it is true. GhostWhite is never used in this branch.
                    if (!SceneEnv.AllZombieBodyBurningDone)
                        Engine.SpriteBatch.DrawString(menuFont, "Eliminate All Zombies", new Vector2(380, 300), Color.Gold);
                    else
                        Engine.SpriteBatch.DrawString(menuFont, "Eliminate All Zombies", new Vector2(380, 300), Color.Green);
                    // The default branch is the only layout that draws a single row.
                    break;


            }
        }



    }
    #endregion //Templategame class
}
