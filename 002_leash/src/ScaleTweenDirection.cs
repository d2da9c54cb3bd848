/// <summary>
/// Which end of its range a pulsing scale is heading for.
/// </summary>
public enum ScaleTweenDirection
{
	ToMin,
	ToMax,
}
