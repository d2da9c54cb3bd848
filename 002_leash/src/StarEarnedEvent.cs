/*
 * Event carrying a star count, fixed at construction and read-only afterwards.
 */
using UnityEngine;

public class StarEarnedEvent : ZGameEvent
{
	public StarEarnedEvent( int nStarCount )
	{
		starCount = nStarCount;
	}


	public int	starCount	{ get; private set; }
}
