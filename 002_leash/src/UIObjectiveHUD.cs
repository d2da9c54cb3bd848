using UnityEngine;
using TMPro;

/// <summary>
/// A goal panel for one objective: shows how many are left to collect, updated whenever the
/// objective asks for a HUD update. The tutorial highlight is optional; prefabs without one ignore
/// EnableTutorial.
/// </summary>
public class UIObjectiveHUD : MonoBehaviour
{
	public TextMeshProUGUI m_CountText;
	public GameObject m_TutorialHighlight;

	public Objective objective { get; private set; }

	public void Setup(Objective pObjective)
	{
		objective = pObjective;
		objective.OnUpdateHud += OnUpdateHud;
		OnUpdateHud(objective);
	}

	public void EnableTutorial(bool bEnable)
	{
		UIGlobal.setActiveSafe(m_TutorialHighlight, bEnable);
	}

	private void OnUpdateHud(Objective pObjective)
	{
		m_CountText.text = pObjective.RemainingCount.ToString();
	}
}
