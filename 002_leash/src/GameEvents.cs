/*
 * Event payloads for the game state flow: a state entered, a state requested with a fallback, a
 * state ending, and a transition from one state to the next. Each passes its own type name to the
 * ZGameEvent base.
 */
using leash.game.state;
public class GameStateEvent : ZGameEvent
{
	public GameStateEvent( eStates eState ) : base("GameStateEvent")
	{
		this.state = eState;
		
		// Constructing this event resets Time.timeScale to 1 unless the debug bool
		// "Time/Persistant Time Scale" is set.
		bool resetTimeScale = !DebugMenu.GetBool("Time/Persistant Time Scale", false);
		if(resetTimeScale)
		{
            UnityEngine.Time.timeScale = 1.0f;
		}
	}
	public eStates state { get; private set; }
}

public class GameRequestStateEvent : ZGameEvent
{
	/// <summary>
	/// If no fallback is given, it is eStates.map.
	/// </summary>
	public GameRequestStateEvent( eStates eState , eStates fallbackState = eStates.map) : base("GameRequestStateEvent")
	{
		this.requestState = eState;
		this.fallback = fallbackState;
	}
	public eStates requestState { get; private set; }
	public eStates fallback { get; private set; }
}

public class GameStateEndingEvent : ZGameEvent
{
	public GameStateEndingEvent( eStates eEnding ) : base("GameStateEndingEvent")
	{
		this.ending = eEnding;		
	}
	public eStates ending { get; private set; }	
}

public class GameStateBeginTransition : ZGameEvent
{
	public GameStateBeginTransition(eStates eEnding, eStates eNext) : base("GameStateBeginTransition")
	{
		ending = eEnding;
		next = eNext;
	}
	public eStates ending { get; private set; }
	public eStates next { get; private set; }
}
