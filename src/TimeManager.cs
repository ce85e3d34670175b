/*
 * Holds a timeline paused until an onCutscenePlay event carries this component's id. It then
 * resumes the timeline at normal speed. The subscription is taken off on disable and added again
 * on enable.
 */
using UnityEngine;
using UnityEngine.Playables;

public class TimeManager : MonoBehaviour
{
    public PlayableDirector Director;
    public int id;

    void Start()
    {
        // Speed 0 holds the timeline at its current frame without stopping the director.
        Director.playableGraph.GetRootPlayable(0).SetSpeed(0);

        EventsController.current.onCutscenePlay -= PlayCutscene;
        EventsController.current.onCutscenePlay += PlayCutscene;
    }

    public void PlayCutscene(int id)
    {
        // Several TimeManagers can share this event; only the one whose id matches resumes.
        if(id == this.id)
        Director.playableGraph.GetRootPlayable(0).SetSpeed(1);
    }

    /// <summary>
    /// Start subscribes again after taking this subscription off, so the handler is attached once.
    /// </summary>
    private void OnEnable()
    {
        Director.playableGraph.GetRootPlayable(0).SetSpeed(0);

        EventsController.current.onCutscenePlay += PlayCutscene;
    }

    private void OnDisable()
    {
        EventsController.current.onCutscenePlay -= PlayCutscene;
    }
}
