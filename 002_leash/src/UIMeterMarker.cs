using UnityEngine;

/// <summary>
/// One star's stretch of the score meter, from the previous star's threshold to its own.
/// </summary>
public class UIMeterMarker : MonoBehaviour
{
	public int minScore { get; private set; }
	public int maxScore { get; private set; }

	public void SetScore(int nMin, int nMax)
	{
		minScore = nMin;
		maxScore = nMax;
	}
}
