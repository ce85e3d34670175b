/// <summary>Build index 1: the first episode.</summary>
static class EpisodeScene
{
    /// <summary>The name under which FirstEpisode and Loader load the scene.</summary>
    public const string Name = "FirstEpisode";

    public static void Build()
    {
    }
}
