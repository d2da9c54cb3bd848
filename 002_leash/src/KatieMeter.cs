using UnityEngine;

/// <summary>
/// The score meter shown beside the score objective; it fills from min toward max, the first
/// star's threshold.
/// </summary>
public class KatieMeter : MonoBehaviour
{
	public int minScore { get; private set; }
	public int maxScore { get; private set; }

	public void SetScore(int nMin, int nMax)
	{
		minScore = nMin;
		maxScore = nMax;
	}
}
