/// <summary>
/// Event with no payload; raising it carries only its type.
/// </summary>
public class RefillMapHearts : ZGameEvent
{
}
