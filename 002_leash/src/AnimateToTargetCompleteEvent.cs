/// <summary>
/// Event carrying a prop GameObject and its end Transform, both set at construction and read-only
/// afterwards.
/// </summary>
public class AnimateToTargetCompleteEvent : ZGameEvent
{
    public AnimateToTargetCompleteEvent(UnityEngine.GameObject goProp, UnityEngine.Transform tEnd)
    {
        prop = goProp;
        this.tEnd = tEnd;
    }

    public UnityEngine.GameObject prop { get; private set; }
    public UnityEngine.Transform tEnd { get; private set; }
}
