/*
 * Declares an empty event type derived from ZGameEvent, adding no members.
 */
using UnityEngine;

public class RequestReviewEvent : ZGameEvent 
{
}
