using UnityEngine;
using TMPro;

/// <summary>
/// The score objective's goal panel; shows the score as the HUD counts it up.
/// </summary>
public class UIScoreObjectiveHUD : MonoBehaviour
{
	public TextMeshProUGUI m_ScoreText;

	public void SetCurrentScore(int nScore)
	{
		m_ScoreText.text = nScore.ToString();
	}
}
