/*
 * Chooses what the loading screen shows around puzzle transitions. When leaving a puzzle it cycles
 * through tip variations; when entering one it returns the selected pet's intro prefab and counts
 * how often it has been seen. GetPetIntroPrefab sets the intro flag, and
 * GetMinimumLoadingScreenTime reads and clears it, so the prefab lookup must run first for the
 * intro time to apply.
 */
using System.Collections.Generic;
using UnityEngine;
using leash.game.state;

public class DialogManager : Singleton<DialogManager>
{
	public enum LoadingScreenVariation
	{
		None,
		Match3,
		Striped,
		Parakeet,
		TShapeOrLShape,
		ColorBomb,
		ColorBombParakeet,
		DoubleParakeet,
		ParakeetX3Formation,
		Marble,
		ColorBombExperiments,
		ParakeetStriped,

		Count
	}

	const float kMinSecondsForPuzzleLoading = 4.0f;

	#region Game Flow
	public LoadingScreenVariation GetLoadingScreenVariation()
	{
		if (ShouldShowLoadingTip())
		{
			LoadingScreenVariation variation = (LoadingScreenVariation)m_NextLoadingScreen;
			// The value is read before the increment. Starting at Match3 (1), each call returns
			// the next value; after ParakeetStriped (11) the counter hits 12 (Count) and resets to
			// 1, so None and Count are never returned here.
			if (++m_NextLoadingScreen >= (int)LoadingScreenVariation.Count)
			{
				// Wrap
				m_NextLoadingScreen = 1;
			}

			return variation;
		}

		return LoadingScreenVariation.None;
	}
	#endregion

	#region Intro Scene
	const float kMinSecondsForIntro = 4.0f;
	const int kTimesToSeeEachIntro = 3;

	public GameObject GetPetIntroPrefab()
	{
		if (Game.Get != null)
		{
			if (Game.Get.TransitioningToState == eStates.puzzle)
			{
				// Determine how many times we've seen the intro for this pet type
				List<int> counts = zCurrentUser.instance.GetPetSeenCounts();
				if (counts == null)
				{
					counts = new List<int>(Game.Get.puzzleLevelGame.m_SceneResourceInfo.Count);
				}

				int sceneResourceIndex = Game.Get.selected.sceneResourceIndex;
				// Pads with zeros so the selected index exists, whether the stored list was short
				// or newly created empty.
				while (counts.Count <= sceneResourceIndex)
				{
					counts.Add(0);
				}

				counts[sceneResourceIndex] += 1;
					zCurrentUser.instance.SetPetSeenCounts(counts);

					m_ShowingIntro = true;
					return Game.Get.selected.introPrefab.LoadAsset<GameObject>();
			}
		}

		m_ShowingIntro = false;
		return null;
	}

	public float GetMinimumLoadingScreenTime()
	{
		if (m_ShowingIntro)
		{
			// Reset
			m_ShowingIntro = false;
			return kMinSecondsForIntro;
		}

		if (ShouldShowLoadingTip())
		{
			return kMinSecondsForPuzzleLoading;
		}

		return 0;
	}

	private bool ShouldShowLoadingTip()
	{
		if (Game.Get != null)
		{
			// True only while still in a puzzle and heading to another state, that is, when
			// leaving a puzzle.
			return (Game.Get.gameState == eStates.puzzle) && (Game.Get.TransitioningToState != eStates.puzzle);
		}

		return false;
	}
	#endregion

	private bool m_ShowingIntro = false;
	private int m_NextLoadingScreen = (int)LoadingScreenVariation.Match3;
}
