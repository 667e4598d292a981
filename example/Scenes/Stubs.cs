namespace CarromExample
{
    public static partial class Scenes
    {
        static void IntroScene() { }
        static void HelpScene() { }
        static void GameScene() { }
        static void GameOverScene() { }
    }
}
