// Stand-in for the Unity engine: scene loading and timelines. A timeline's tracks are scene data and are
// not written: a director only records that it plays and at what speed.
namespace UnityEngine.SceneManagement
{
    /// <summary>A load replaces every object but the DontDestroyOnLoad ones at the end of the frame.</summary>
    public static class SceneManager
    {
        public static void LoadScene(int sceneBuildIndex) => Engine.RequestLoad(sceneBuildIndex, new AsyncOperation());

        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            var op = new AsyncOperation();
            Engine.RequestLoad(Engine.SceneIndex(sceneName), op);
            return op;
        }
    }
}

namespace UnityEngine.Playables
{
    public enum PlayState { Paused, Playing }

    public class PlayableDirector : Behaviour
    {
        public PlayState state { get; private set; }
        internal double speed = 1;

        public PlayableGraph playableGraph => new PlayableGraph(this);

        public void Play()
        {
            state = PlayState.Playing;
            Engine.Heard.Add("cutscene: " + name);
        }
    }

    public struct PlayableGraph
    {
        readonly PlayableDirector director;
        internal PlayableGraph(PlayableDirector director) { this.director = director; }
        public Playable GetRootPlayable(int index) => new Playable(director);
    }

    public struct Playable
    {
        readonly PlayableDirector director;
        internal Playable(PlayableDirector director) { this.director = director; }
        public void SetSpeed(double value) => director.speed = value;
        public double GetSpeed() => director.speed;
    }
}
