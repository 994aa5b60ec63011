namespace Tank_Shooter
{
    /// <summary>
    /// The 800x480 design space that every position is authored in (Game1.baseScreenSize).
    /// </summary>
    public static class Constants
    {
        public const float SCREEN_WIDTH = 800;
        public const float SCREEN_HEIGHT = 480;
    }
}
