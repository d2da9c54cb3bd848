/*
 * Each frame, activates the camera's GameObject only while the game is in the puzzle state.
 */
using UnityEngine;
using leash.game.state;

public class ToggleMovieCamera : MonoBehaviour 
{
	public Camera m_camera;

	private bool m_inPuzzle;

	void Update()
	{
		m_inPuzzle = (Game.Get.gameState == eStates.puzzle);
		m_camera.gameObject.SetActive(m_inPuzzle);
	}
}
