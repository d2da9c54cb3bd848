/*
 * Data-free event; only its type distinguishes it from other events.
 */
using UnityEngine;

public class RemainingMovesBannerEvent : ZGameEvent
{
}
