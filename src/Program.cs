namespace BrineLin
{
    /// <summary>
    /// The start: makes the game, with the placeholder content manager as its Content, and runs it.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Makes the game as the program runs it.
        /// </summary>
        public static TemplateGame CreateGame()
        {
            TemplateGame game = new TemplateGame();
            game.Content = new StubContent.PlaceholderContentManager(game.Services, "Content");
            return game;
        }

        static void Main(string[] args)
        {
            using (TemplateGame game = CreateGame())
            {
                game.Run();
            }
        }
    }
}
