using UnityEngine;

public class DynamicDifficultyScore
{
    protected const int kScoreModifier = 2;

	public DynamicDifficultyScore()
	{
	}

	public virtual float GetScore(MatchThree.CBoardAnalyzer.CMatchBlock matchBlock, RandomizedFillHandler.MatchScoreData matchData)
	{
		return matchData.m_fScore;
	}
	
}
