/*
 * Registers the object's Animator with the shared AnimatorManager under m_Identifier while
 * enabled, and unregisters it on disable.
 */
using UnityEngine;

[RequireComponent(typeof(Animator))]

public class AnimatorRegisterWithManager : MonoBehaviour
{
	public string m_Identifier;

	private Animator m_pAnimator;

	/// <summary>
	/// Awake runs before OnEnable, so the Animator is cached before registration uses it.
	/// </summary>
	private void Awake()
	{
		m_pAnimator = gameObject.GetComponent<Animator>();
	}

	private void OnEnable()
	{
		AnimatorManager.get.RegisterAnimator(m_Identifier, m_pAnimator);
	}

	private void OnDisable()
	{
		AnimatorManager.get.UnregisterAnimator(m_Identifier, m_pAnimator);
	}
}
