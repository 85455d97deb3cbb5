// Small working replacement of YEngine's menu system (MenuSystem, MenuScreen, MenuItem,
// MenuComboItem, MenuState), written from how this game builds and drives its menus. It is not the
// engine's own code. Screens are kept in the order added; the pad (DPad and left stick, A, B, Back,
// Start) and the keyboard (arrows, Enter, Escape) drive them; choosing an item opens its screen or
// applies its MenuState; the settings combos change the real music, effects and Invert Y settings.
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace YEngine
{
    /// <summary>
    /// What a menu item does when chosen, and the menu system's current state.
    /// </summary>
    public enum MenuState
    {
        Main,
        HighScoreMenu,
        NewGame,
        UnLockFullGame,
        Resume,
        PauseOptions,
        OnDisplay,
        BackGroundMusic,
        AudioEffect,
        BgVolumeControl,
        SfxVolumeControl,
        InvertY
    }

    /// <summary>
    /// Whether a menu screen is the one shown.
    /// </summary>
    public enum WindowState
    {
        Active,
        Hidden
    }

    /// <summary>
    /// Reads the menu keys and buttons from Engine's devices (edges last one frame).
    /// </summary>
    internal static class MenuInput
    {
        /// <summary>
        /// True when the pad button went down this frame.
        /// </summary>
        internal static bool Pressed(Buttons button)
        {
            GamepadDevice pad = Engine.GamePadDevice;
            return pad != null && pad.WasButtonPressed(button);
        }

        /// <summary>
        /// True when the key went down this frame.
        /// </summary>
        internal static bool Key(Keys key)
        {
            KeyboardDevice keyboard = Engine.KeyBoardDevice;
            return keyboard != null && keyboard.WasKeyPressed(key);
        }

        /// <summary>
        /// DPad up, left stick up or the Up key.
        /// </summary>
        internal static bool Up()
        {
            return Pressed(Buttons.DPadUp) || Pressed(Buttons.LeftThumbstickUp) || Key(Keys.Up);
        }

        /// <summary>
        /// DPad down, left stick down or the Down key.
        /// </summary>
        internal static bool Down()
        {
            return Pressed(Buttons.DPadDown) || Pressed(Buttons.LeftThumbstickDown) || Key(Keys.Down);
        }

        /// <summary>
        /// DPad left, left stick left or the Left key.
        /// </summary>
        internal static bool Left()
        {
            return Pressed(Buttons.DPadLeft) || Pressed(Buttons.LeftThumbstickLeft) || Key(Keys.Left);
        }

        /// <summary>
        /// DPad right, left stick right or the Right key.
        /// </summary>
        internal static bool Right()
        {
            return Pressed(Buttons.DPadRight) || Pressed(Buttons.LeftThumbstickRight) || Key(Keys.Right);
        }

        /// <summary>
        /// A, Start or Enter.
        /// </summary>
        internal static bool Accept()
        {
            return Pressed(Buttons.A) || Pressed(Buttons.Start) || Key(Keys.Enter);
        }

        /// <summary>
        /// B, Back or Escape.
        /// </summary>
        internal static bool Back()
        {
            return Pressed(Buttons.B) || Pressed(Buttons.Back) || Key(Keys.Escape);
        }
    }

    /// <summary>
    /// The menu system: its screens, the one shown, and the input that moves between them.
    /// </summary>
    public class MenuSystem
    {
        private readonly List<MenuScreen> menuScreens = new List<MenuScreen>();
        private MenuScreen activeScreen;

        /// <summary>
        /// The level manager that owns these menus (new game, pause, back to menu).
        /// </summary>
        internal LevelManager owner;

        /// <summary>
        /// The background given to AddMenuSystem, used by screens that have none.
        /// </summary>
        internal Texture2D backgroundTexture;

        /// <summary>
        /// Creates an empty menu system.
        /// </summary>
        public MenuSystem()
        {
            MenuState = MenuState.Main;
        }

        /// <summary>
        /// The screens, in the order they were added.
        /// </summary>
        public List<MenuScreen> MenuScreens
        {
            get { return menuScreens; }
        }

        /// <summary>
        /// The screen shown and driven by input. Setting it hides the previous one.
        /// </summary>
        public MenuScreen ActiveScreen
        {
            get
            {
                return activeScreen;
            }
            set
            {
                if (activeScreen != null && activeScreen != value)
                {
                    activeScreen.windowState = WindowState.Hidden;
                }
                activeScreen = value;
                if (activeScreen != null)
                {
                    activeScreen.windowState = WindowState.Active;
                }
            }
        }

        /// <summary>
        /// The screen opened by Start during play.
        /// </summary>
        public MenuScreen PauseScreen { get; set; }

        /// <summary>
        /// The "press Start" screen.
        /// </summary>
        public MenuScreen StartScreen { get; set; }

        /// <summary>
        /// The Hall of Fame screen; it lists the high-score table.
        /// </summary>
        public MenuScreen HighScoreScreen { get; set; }

        /// <summary>
        /// The name high scores are saved under (nobody is signed in, so "Player").
        /// </summary>
        public string PlayerName
        {
            get { return "Player"; }
        }

        /// <summary>
        /// The state of the last chosen item. HighScoreMenu (set by the game at game end) makes
        /// the start screen lead to the Hall of Fame once.
        /// </summary>
        public MenuState MenuState { get; set; }

        /// <summary>
        /// The sound cue played when an item is chosen.
        /// </summary>
        public string SelectionSound { get; set; }

        /// <summary>
        /// The first font given to AddMenuScreen.
        /// </summary>
        internal SpriteFont DefaultFont
        {
            get
            {
                foreach (MenuScreen screen in menuScreens)
                {
                    if (screen.font != null)
                    {
                        return screen.font;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Draws the active screen inside the game's begun Engine.SpriteBatch.
        /// </summary>
        public void Draw()
        {
            if (activeScreen != null && Engine.SpriteBatch != null)
            {
                activeScreen.Draw(Engine.SpriteBatch);
            }
        }

        /// <summary>
        /// Adds a screen at the end of MenuScreens.
        /// </summary>
        /// <param name="font">The font of its title, body text and items.</param>
        /// <param name="title">The title drawn at the top (may be empty).</param>
        /// <param name="flag1">Shows the "A selectText" hint.</param>
        /// <param name="flag2">Shows the "B Back" hint.</param>
        /// <param name="selectText">The word of the A hint.</param>
        /// <param name="textColor">The colour of the title and hints.</param>
        /// <param name="background">The background texture.</param>
        /// <param name="flag3">The screen is a static page (a picture or text, no items).</param>
        public void AddMenuScreen(ref SpriteFont font, string title, bool flag1, bool flag2, string selectText, Color textColor, Texture2D background, bool flag3)
        {
            MenuScreen screen = new MenuScreen();
            screen.system = this;
            screen.font = font;
            screen.title = title ?? string.Empty;
            screen.showSelectHint = flag1;
            screen.showBackHint = flag2;
            screen.selectText = selectText ?? string.Empty;
            screen.textColor = textColor;
            screen.background = background;
            screen.isStaticPage = flag3;
            screen.BaseColor = textColor;
            menuScreens.Add(screen);
        }

        /// <summary>
        /// Handles one frame of menu input on the active screen.
        /// </summary>
        internal void Update()
        {
            MenuScreen screen = activeScreen;
            if (screen == null)
            {
                return;
            }
            if (screen == StartScreen)
            {
                UpdateStartScreen();
                return;
            }
            if (screen == PauseScreen && MenuInput.Pressed(Buttons.Start))
            {
                if (owner != null)
                {
                    owner.Resume();
                }
                return;
            }

            int count = screen.itemList.Count;
            screen.selectedItem = count == 0 ? 0 : MathHelper.Clamp(screen.selectedItem, 0, count - 1);
            MenuItem selected = count == 0 ? null : screen.itemList[screen.selectedItem];

            if (MenuInput.Up())
            {
                if (count > 0)
                {
                    screen.selectedItem = (screen.selectedItem + count - 1) % count;
                }
            }
            else if (MenuInput.Down())
            {
                if (count > 0)
                {
                    screen.selectedItem = (screen.selectedItem + 1) % count;
                }
            }
            else if (MenuInput.Left() || MenuInput.Right())
            {
                if (selected != null && !selected.isLocked && selected.ComboItem != null)
                {
                    selected.ComboItem.Step(MenuInput.Right() ? 1 : -1, false);
                    selected.ApplySetting();
                }
            }
            else if (MenuInput.Accept())
            {
                if (selected != null)
                {
                    Choose(screen, selected);
                }
                else if (screen.NextScreen != null)
                {
                    Open(screen.NextScreen, screen);
                }
                else
                {
                    GoBack(screen);
                }
            }
            else if (MenuInput.Back())
            {
                GoBack(screen);
            }
        }

        /// <summary>
        /// Chooses an item: a locked one does nothing; a combo moves to its next value; a
        /// MenuState is applied (new game, resume, back to menu, unlock); else its screen opens.
        /// </summary>
        internal void Choose(MenuScreen screen, MenuItem item)
        {
            if (item == null || item.isLocked)
            {
                return;
            }
            PlaySelectionSound();
            if (item.menuState.HasValue)
            {
                MenuState = item.menuState.Value;
            }
            if (item.ComboItem != null && item.ComboItem.ComboItems.Count > 0)
            {
                item.ComboItem.Step(1, true);
                item.ApplySetting();
                return;
            }
            if (item.menuState.HasValue)
            {
                switch (item.menuState.Value)
                {
                    case MenuState.UnLockFullGame:
                        Guide.ShowMarketplace(Engine.GamePadDevice != null ? Engine.GamePadDevice.PlayerIndex : PlayerIndex.One);
                        return;
                    case MenuState.NewGame:
                        if (owner != null)
                        {
                            owner.StartNewGame(screen != null && screen.itemList.IndexOf(item) == 1
                                ? LevelManager.LMGameTheme.WipeOut
                                : LevelManager.LMGameTheme.Adventure);
                        }
                        return;
                    case MenuState.Resume:
                        if (owner != null)
                        {
                            owner.Resume();
                        }
                        return;
                    case MenuState.OnDisplay:
                        if (owner != null)
                        {
                            owner.BackToMenu();
                        }
                        return;
                }
            }
            if (item.stateOfGame.HasValue)
            {
                Engine.StateOfGame = item.stateOfGame.Value;
            }
            if (item.nextScreen != null && item.nextScreen != screen)
            {
                Open(item.nextScreen, screen);
            }
        }

        /// <summary>
        /// Shows a screen opened from another; Back returns to that one.
        /// </summary>
        internal void Open(MenuScreen screen, MenuScreen from)
        {
            screen.backScreen = from;
            ActiveScreen = screen;
            screen.WakeUp();
        }

        /// <summary>
        /// Back on a screen: resumes from the pause screen, asks to confirm exit on the main
        /// menu (MenuScreens[0]), else returns to PreviousScreen or the screen it was opened from.
        /// </summary>
        private void GoBack(MenuScreen screen)
        {
            if (screen == PauseScreen)
            {
                if (owner != null)
                {
                    owner.Resume();
                }
                return;
            }
            if (menuScreens.Count > 0 && screen == menuScreens[0])
            {
                LevelManager.confirmExit = true;
                return;
            }
            MenuScreen target = screen.PreviousScreen ?? screen.backScreen;
            if (target == null && menuScreens.Count > 0)
            {
                target = menuScreens[0];
            }
            if (target != null && target != screen)
            {
                ActiveScreen = target;
                target.SyncCombos();
            }
        }

        /// <summary>
        /// The start screen: Start/Enter trigger Start, Back/B/Escape trigger Back (both lead on
        /// to the main menu, or once to the Hall of Fame after a finished game); A triggers Select.
        /// </summary>
        private void UpdateStartScreen()
        {
            if (LevelManager.LockTriggerStateOnce)
            {
                LevelManager.LockTriggerStateOnce = false;
                return;
            }
            if (MenuInput.Pressed(Buttons.Start) || MenuInput.Key(Keys.Enter))
            {
                Engine.TriggerState = TriggerStates.Start;
                LeaveStartScreen();
            }
            else if (MenuInput.Pressed(Buttons.Back) || MenuInput.Pressed(Buttons.B) || MenuInput.Key(Keys.Escape))
            {
                Engine.TriggerState = TriggerStates.Back;
                LeaveStartScreen();
            }
            else if (MenuInput.Pressed(Buttons.A))
            {
                Engine.TriggerState = TriggerStates.Select;
            }
        }

        /// <summary>
        /// Goes from the start screen to its NextScreen (the main menu), or to the Hall of Fame
        /// when MenuState is HighScoreMenu.
        /// </summary>
        private void LeaveStartScreen()
        {
            MenuScreen target = StartScreen.NextScreen;
            if (target == null && menuScreens.Count > 0)
            {
                target = menuScreens[0];
            }
            MenuScreen back = null;
            if (MenuState == MenuState.HighScoreMenu && HighScoreScreen != null)
            {
                back = target;
                target = HighScoreScreen;
            }
            MenuState = MenuState.Main;
            if (target != null)
            {
                ActiveScreen = target;
                target.WakeUp();
                target.backScreen = back;
            }
        }

        /// <summary>
        /// Plays SelectionSound through Engine.GameSound, when both exist.
        /// </summary>
        private void PlaySelectionSound()
        {
            Sound sound = Engine.GameSound;
            if (sound != null && !string.IsNullOrEmpty(SelectionSound))
            {
                sound.SoundName = SelectionSound;
                sound.PlaySound();
            }
        }
    }

    /// <summary>
    /// One menu screen: a background, a title, body text and a list of items.
    /// </summary>
    public class MenuScreen
    {
        /// <summary>
        /// How an item is acted on by UpDateWithMenu.
        /// </summary>
        public enum Selection
        {
            AcceptSelection
        }

        /// <summary>
        /// The items, in the order added.
        /// </summary>
        public List<MenuItem> itemList = new List<MenuItem>();

        /// <summary>
        /// A static page shows a picture or text and has no items.
        /// </summary>
        public bool isStaticPage;

        /// <summary>
        /// The index of the highlighted item.
        /// </summary>
        public int selectedItem;

        /// <summary>
        /// The distance between items placed by default.
        /// </summary>
        public int verticalOffsetValue = 40;

        /// <summary>
        /// The top of the body text and of items placed by default.
        /// </summary>
        public int verticalPosition = 200;

        /// <summary>
        /// The left of the body text and of items placed by default.
        /// </summary>
        public int horizontalPosition = 130;

        /// <summary>
        /// Kept for the game; not used by this replacement.
        /// </summary>
        public int horiZontalOffsetValue;

        /// <summary>
        /// Active while this screen is the one shown.
        /// </summary>
        public WindowState windowState = WindowState.Hidden;

        internal MenuSystem system;
        internal SpriteFont font;
        internal string title = string.Empty;
        internal bool showSelectHint;
        internal bool showBackHint;
        internal string selectText = string.Empty;
        internal Color textColor = Color.WhiteSmoke;
        internal Texture2D background;
        internal MenuScreen backScreen;

        /// <summary>
        /// Creates an empty screen.
        /// </summary>
        public MenuScreen()
        {
            BaseColor = Color.WhiteSmoke;
            SelectedColor = Color.Orange;
            BodyText = string.Empty;
            ScaleFont = 1f;
        }

        /// <summary>
        /// The colour of items not highlighted.
        /// </summary>
        public Color BaseColor { get; set; }

        /// <summary>
        /// The colour of the highlighted item.
        /// </summary>
        public Color SelectedColor { get; set; }

        /// <summary>
        /// Text drawn at (horizontalPosition, verticalPosition).
        /// </summary>
        public string BodyText { get; set; }

        /// <summary>
        /// The scale of the body text.
        /// </summary>
        public float ScaleFont { get; set; }

        /// <summary>
        /// The page A leads to on a screen without items.
        /// </summary>
        public MenuScreen NextScreen { get; set; }

        /// <summary>
        /// The page Back leads to, when set.
        /// </summary>
        public MenuScreen PreviousScreen { get; set; }

        /// <summary>
        /// Adds an item that opens a screen.
        /// </summary>
        public void AddMenuItem(string text, MenuScreen nextScreen)
        {
            AddItem(text, nextScreen, null, null);
        }

        /// <summary>
        /// Adds an item that applies a menu state (and opens its screen, if any).
        /// </summary>
        public void AddMenuItem(string text, MenuScreen nextScreen, MenuState menuState)
        {
            AddItem(text, nextScreen, menuState, null);
        }

        /// <summary>
        /// Adds an item that applies a menu state and a game state (and opens its screen, if any).
        /// </summary>
        public void AddMenuItem(string text, MenuScreen nextScreen, MenuState menuState, StateOfGame stateOfGame)
        {
            AddItem(text, nextScreen, menuState, stateOfGame);
        }

        /// <summary>
        /// Acts on an item as if it were chosen with A.
        /// </summary>
        public void UpDateWithMenu(MenuItem item, Selection selection)
        {
            if (item == null || selection != Selection.AcceptSelection)
            {
                return;
            }
            if (system != null)
            {
                system.Choose(this, item);
            }
            else if (!item.isLocked && item.ComboItem != null && item.ComboItem.ComboItems.Count > 0)
            {
                item.ComboItem.Step(1, true);
                item.ApplySetting();
            }
        }

        /// <summary>
        /// Makes the screen active, highlights its first item and shows the current settings in
        /// its combos.
        /// </summary>
        public void WakeUp()
        {
            windowState = WindowState.Active;
            selectedItem = 0;
            SyncCombos();
        }

        /// <summary>
        /// Sets every combo to the setting it controls.
        /// </summary>
        internal void SyncCombos()
        {
            foreach (MenuItem item in itemList)
            {
                item.SyncSetting();
            }
        }

        /// <summary>
        /// Appends an item placed below the previous ones.
        /// </summary>
        private void AddItem(string text, MenuScreen nextScreen, MenuState? menuState, StateOfGame? stateOfGame)
        {
            MenuItem item = new MenuItem();
            item.text = text ?? string.Empty;
            item.nextScreen = nextScreen;
            item.menuState = menuState;
            item.stateOfGame = stateOfGame;
            item.position = new Vector2(horizontalPosition, verticalPosition + itemList.Count * verticalOffsetValue);
            itemList.Add(item);
        }

        /// <summary>
        /// Draws the screen: background, title, body text, items (their texture, or their text
        /// when the texture shows nothing), hints and, on the Hall of Fame, the high scores.
        /// </summary>
        internal void Draw(SpriteBatch spriteBatch)
        {
            GraphicsDevice device = Engine.GraphicsDevice;
            Rectangle view = device != null ? device.Viewport.Bounds : new Rectangle(0, 0, 800, 600);
            Rectangle safe = Engine.SafeArea;
            if (safe.Width <= 0 || safe.Height <= 0)
            {
                safe = view;
            }

            Texture2D back = background ?? (system != null ? system.backgroundTexture : null);
            if (back != null && !back.IsDisposed)
            {
                spriteBatch.Draw(back, view, Color.White);
            }
            if (font == null)
            {
                return;
            }
            bool plainBack = MenuDraw.IsBlank(back);
            if (plainBack)
            {
                spriteBatch.Draw(MenuDraw.Pixel(), view, Color.Black);
            }

            string heading = title;
            if (string.IsNullOrEmpty(heading) && plainBack && system != null)
            {
                if (this == system.HighScoreScreen)
                {
                    heading = "Hall of Fame";
                }
                else if (this == system.PauseScreen)
                {
                    heading = "Paused";
                }
            }
            if (!string.IsNullOrEmpty(heading))
            {
                MenuDraw.Centred(spriteBatch, font, heading, new Vector2(view.Center.X, safe.Top + 40), textColor);
            }
            if (plainBack && system != null && this == system.StartScreen)
            {
                MenuDraw.Centred(spriteBatch, font, "Press Start (Enter)", new Vector2(view.Center.X, view.Center.Y + view.Height / 6), textColor);
            }

            if (!string.IsNullOrEmpty(BodyText))
            {
                spriteBatch.DrawString(font, BodyText, new Vector2(horizontalPosition, verticalPosition), BaseColor,
                    0f, Vector2.Zero, ScaleFont, SpriteEffects.None, 0f);
            }

            for (int i = 0; i < itemList.Count; i++)
            {
                itemList[i].Draw(spriteBatch, font, i == selectedItem ? SelectedColor : BaseColor, i == selectedItem);
            }

            if (system != null && this == system.HighScoreScreen)
            {
                DrawHighScores(spriteBatch, safe);
            }

            if (showSelectHint && !string.IsNullOrEmpty(selectText))
            {
                spriteBatch.DrawString(font, "A " + selectText, new Vector2(safe.Left + 20, safe.Bottom - font.LineSpacing - 10), textColor);
            }
            if (showBackHint)
            {
                const string backHint = "B Back";
                float width = font.MeasureString(backHint).X;
                spriteBatch.DrawString(font, backHint, new Vector2(safe.Right - 20 - width, safe.Bottom - font.LineSpacing - 10), textColor);
            }
        }

        /// <summary>
        /// Draws the high-score table, best first.
        /// </summary>
        private void DrawHighScores(SpriteBatch spriteBatch, Rectangle safe)
        {
            float[] columns = { safe.Left + 30, safe.Left + 90, safe.Left + 300, safe.Left + 460, safe.Left + 580 };
            float y = safe.Top + 100;
            string[] header = { "#", "Name", "Mode", "Level", "Score" };
            for (int c = 0; c < header.Length; c++)
            {
                spriteBatch.DrawString(font, header[c], new Vector2(columns[c], y), SelectedColor);
            }
            y += font.LineSpacing + 6;

            List<HighScoreEntry> entries = HighScores.Data.Entries;
            if (entries.Count == 0)
            {
                spriteBatch.DrawString(font, "No scores yet", new Vector2(columns[1], y), BaseColor);
                return;
            }
            for (int i = 0; i < entries.Count && i < HighScoreData.MaxEntriesPerMode; i++)
            {
                HighScoreEntry entry = entries[i];
                string[] cells =
                {
                    (i + 1).ToString(), entry.PlayerName ?? string.Empty, entry.Mode ?? string.Empty,
                    entry.Level.ToString(), entry.Score.ToString()
                };
                for (int c = 0; c < cells.Length; c++)
                {
                    spriteBatch.DrawString(font, cells[c], new Vector2(columns[c], y), BaseColor);
                }
                y += font.LineSpacing;
            }
        }
    }

    /// <summary>
    /// One menu item: a text, a texture, the screen it opens and the state it applies.
    /// </summary>
    public class MenuItem
    {
        private static bool effectsOn = true;
        private static float effectsVolume = 1f;

        /// <summary>
        /// The centre of the item on screen.
        /// </summary>
        public Vector2 position;

        /// <summary>
        /// The picture of the item (drawn centred on position).
        /// </summary>
        public Texture2D texture;

        /// <summary>
        /// The picture shown instead while the item is locked.
        /// </summary>
        public Texture2D lockTex;

        /// <summary>
        /// A locked item cannot be chosen.
        /// </summary>
        public bool isLocked;

        /// <summary>
        /// The item's values, after AddComboItems.
        /// </summary>
        public MenuComboItem ComboItem;

        /// <summary>
        /// The item's text.
        /// </summary>
        public string text = string.Empty;

        /// <summary>
        /// The screen the item opens (may be null).
        /// </summary>
        public MenuScreen nextScreen;

        /// <summary>
        /// The menu state the item applies, if any.
        /// </summary>
        public MenuState? menuState;

        /// <summary>
        /// The game state the item applies, if any.
        /// </summary>
        public StateOfGame? stateOfGame;

        /// <summary>
        /// Gives the item a combo of values (ComboItem); does nothing if it has one.
        /// </summary>
        public void AddComboItems()
        {
            if (ComboItem == null)
            {
                ComboItem = new MenuComboItem();
            }
        }

        /// <summary>
        /// Applies the combo's value to the setting named by menuState.
        /// </summary>
        internal void ApplySetting()
        {
            if (ComboItem == null || !menuState.HasValue)
            {
                return;
            }
            switch (menuState.Value)
            {
                case MenuState.BackGroundMusic:
                    MediaPlayer.IsMuted = !ComboItem.IsOn;
                    break;
                case MenuState.BgVolumeControl:
                    MediaPlayer.Volume = ComboItem.value;
                    break;
                case MenuState.AudioEffect:
                    effectsOn = ComboItem.IsOn;
                    SoundEffect.MasterVolume = effectsOn ? effectsVolume : 0f;
                    break;
                case MenuState.SfxVolumeControl:
                    effectsVolume = ComboItem.value;
                    if (effectsOn)
                    {
                        SoundEffect.MasterVolume = effectsVolume;
                    }
                    break;
                case MenuState.InvertY:
                    Engine.InvertY = ComboItem.IsOn;
                    break;
            }
        }

        /// <summary>
        /// Sets the combo's value from the setting named by menuState.
        /// </summary>
        internal void SyncSetting()
        {
            if (ComboItem == null || !menuState.HasValue)
            {
                return;
            }
            switch (menuState.Value)
            {
                case MenuState.BackGroundMusic:
                    ComboItem.SetOn(!MediaPlayer.IsMuted);
                    break;
                case MenuState.BgVolumeControl:
                    ComboItem.value = MediaPlayer.Volume;
                    break;
                case MenuState.AudioEffect:
                    ComboItem.SetOn(effectsOn);
                    break;
                case MenuState.SfxVolumeControl:
                    ComboItem.value = effectsVolume;
                    break;
                case MenuState.InvertY:
                    ComboItem.SetOn(Engine.InvertY);
                    break;
            }
        }

        /// <summary>
        /// Draws the item centred on position, and its combo value to its right.
        /// </summary>
        internal void Draw(SpriteBatch spriteBatch, SpriteFont font, Color color, bool selected)
        {
            Texture2D picture = isLocked && lockTex != null ? lockTex : texture;
            MenuDraw.Picture(spriteBatch, picture, position, color);
            if (MenuDraw.IsBlank(picture))
            {
                string label = isLocked ? text + " (locked)" : text;
                MenuDraw.Centred(spriteBatch, font, selected ? "> " + label + " <" : label, position, color);
            }
            if (ComboItem != null)
            {
                ComboItem.Draw(spriteBatch, font, position, color);
            }
        }
    }

    /// <summary>
    /// The values of a combo item: a list (ON/OFF) or, with one value, a 0..1 slider.
    /// </summary>
    public class MenuComboItem
    {
        /// <summary>
        /// The values, in the order added.
        /// </summary>
        public List<MenuItem> ComboItems = new List<MenuItem>();

        /// <summary>
        /// The slider's track, drawn behind its knob.
        /// </summary>
        public Texture2D backTexture;

        /// <summary>
        /// How far right of the item the value is drawn.
        /// </summary>
        public int horizontalOffset;

        /// <summary>
        /// How far below the item's centre the value is drawn.
        /// </summary>
        public int verticalOffset;

        /// <summary>
        /// The index of the chosen value of a list combo.
        /// </summary>
        public int selectedIndex;

        /// <summary>
        /// The value of a slider combo, 0 to 1.
        /// </summary>
        public float value = 1f;

        /// <summary>
        /// Adds a value.
        /// </summary>
        public void AddMenuItem(string text, MenuScreen screen)
        {
            MenuItem item = new MenuItem();
            item.text = text ?? string.Empty;
            item.nextScreen = screen;
            ComboItems.Add(item);
        }

        /// <summary>
        /// A combo with a single value is a slider.
        /// </summary>
        internal bool IsSlider
        {
            get { return ComboItems.Count == 1; }
        }

        /// <summary>
        /// True when the chosen value's text is "ON".
        /// </summary>
        internal bool IsOn
        {
            get
            {
                return ComboItems.Count > 0 &&
                    ComboItems[MathHelper.Clamp(selectedIndex, 0, ComboItems.Count - 1)].text == "ON";
            }
        }

        /// <summary>
        /// Chooses the "ON" or the "OFF" value, where it exists.
        /// </summary>
        internal void SetOn(bool on)
        {
            int index = ComboItems.FindIndex(item => item.text == (on ? "ON" : "OFF"));
            if (index >= 0)
            {
                selectedIndex = index;
            }
        }

        /// <summary>
        /// Moves to the next (1) or previous (-1) value. A slider moves by 0.1; with wrap it
        /// goes from 1 back to 0, else it stops at the ends.
        /// </summary>
        internal void Step(int direction, bool wrap)
        {
            if (IsSlider)
            {
                float next = (float)Math.Round((value + 0.1f * direction) * 10f) / 10f;
                if (wrap && next > 1f)
                {
                    next = 0f;
                }
                value = MathHelper.Clamp(next, 0f, 1f);
            }
            else if (ComboItems.Count > 0)
            {
                int count = ComboItems.Count;
                selectedIndex = ((MathHelper.Clamp(selectedIndex, 0, count - 1) + direction) % count + count) % count;
            }
        }

        /// <summary>
        /// Draws the value right of the item at position.
        /// </summary>
        internal void Draw(SpriteBatch spriteBatch, SpriteFont font, Vector2 itemPosition, Color color)
        {
            if (ComboItems.Count == 0)
            {
                return;
            }
            Vector2 at = itemPosition + new Vector2(horizontalOffset, verticalOffset);
            if (IsSlider)
            {
                MenuDraw.Picture(spriteBatch, backTexture, at, Color.White);
                Texture2D knob = ComboItems[0].texture;
                if (!MenuDraw.IsBlank(backTexture) && knob != null)
                {
                    float width = backTexture.Width;
                    MenuDraw.Picture(spriteBatch, knob, at + new Vector2((value - 0.5f) * width, 0f), Color.White);
                }
                else
                {
                    int bars = (int)Math.Round(value * 10f);
                    string bar = "[" + new string('|', bars) + new string('.', 10 - bars) + "]";
                    spriteBatch.DrawString(font, bar, at - new Vector2(0f, font.LineSpacing / 2f), color);
                }
                return;
            }

            MenuItem chosen = ComboItems[MathHelper.Clamp(selectedIndex, 0, ComboItems.Count - 1)];
            MenuDraw.Picture(spriteBatch, chosen.texture, at, Color.White);
            if (MenuDraw.IsBlank(chosen.texture))
            {
                spriteBatch.DrawString(font, chosen.text, at - new Vector2(0f, font.LineSpacing / 2f), color);
            }
        }
    }

    /// <summary>
    /// Drawing helpers of the menus.
    /// </summary>
    internal static class MenuDraw
    {
        private static readonly Dictionary<Texture2D, bool> blankTextures = new Dictionary<Texture2D, bool>();
        private static Texture2D pixel;

        /// <summary>
        /// A white pixel, to fill the screen behind a menu whose background shows nothing.
        /// </summary>
        internal static Texture2D Pixel()
        {
            if (pixel == null || pixel.IsDisposed || pixel.GraphicsDevice != Engine.GraphicsDevice)
            {
                pixel = Util.DrawRectangle(Color.White);
            }
            return pixel;
        }

        /// <summary>
        /// Draws a texture centred on a point, if there is one.
        /// </summary>
        internal static void Picture(SpriteBatch spriteBatch, Texture2D texture, Vector2 centre, Color color)
        {
            if (texture != null && !texture.IsDisposed)
            {
                spriteBatch.Draw(texture, centre, null, color, 0f,
                    new Vector2(texture.Width / 2f, texture.Height / 2f), 1f, SpriteEffects.None, 0f);
            }
        }

        /// <summary>
        /// Draws a text centred on a point.
        /// </summary>
        internal static void Centred(SpriteBatch spriteBatch, SpriteFont font, string text, Vector2 centre, Color color)
        {
            Vector2 size = font.MeasureString(text);
            spriteBatch.DrawString(font, text, centre - size / 2f, color);
        }

        /// <summary>
        /// True when a texture shows nothing: none, disposed, or every pixel transparent (the
        /// placeholder given for missing art). The answer is remembered per texture.
        /// </summary>
        internal static bool IsBlank(Texture2D texture)
        {
            if (texture == null || texture.IsDisposed)
            {
                return true;
            }
            bool blank;
            if (blankTextures.TryGetValue(texture, out blank))
            {
                return blank;
            }
            blank = false;
            if (texture.Format == SurfaceFormat.Color && texture.Width * texture.Height <= 4096 * 4096)
            {
                try
                {
                    Color[] pixels = new Color[texture.Width * texture.Height];
                    texture.GetData(pixels);
                    blank = Array.TrueForAll(pixels, pixel => pixel.A == 0);
                }
                catch (InvalidOperationException)
                {
                    blank = true;
                }
                catch (NotSupportedException)
                {
                    blank = true;
                }
            }
            blankTextures[texture] = blank;
            return blank;
        }
    }
}
