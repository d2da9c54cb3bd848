/*
 * Builds a 2D and a 3D particle effect under an attach point, then plays only one of them
 * depending on the object's layer. Awake creates both prefabs and caches their particle systems,
 * including inactive ones. It switches each system to world simulation space and stops it.
 * OnEnable runs after Awake, so the arrays are already filled when crStartFX checks them.
 * Disabling the component stops both sets.
 */
using UnityEngine;
using leash.game.state;
using System.Collections;
using System.Collections.Generic;

public class CharacterOutfitFX : MonoBehaviour
{
	public Transform m_AttachPoint;

	public GameObject m_FXPrefab2D;
	public GameObject m_FXPrefab3D;

	private GameObject m_FX2D = null;
	private GameObject m_FX3D = null;

	private ParticleSystem[] m_ParticleSystems2D = null;
	private ParticleSystem[] m_ParticleSystems3D = null;

	void Awake()
	{
		// On the friends stats screen nothing is built, and the arrays stay null, so crStartFX and
		// DisableFX do nothing.
		if(Game.Get.gameState == eStates.friends_stats_screen)
			return;

		// All three references are required; if any is missing, no effect is built.
		if(m_AttachPoint != null && m_FXPrefab2D != null && m_FXPrefab3D != null)
		{
			m_FX2D = Prefabber.Build(m_FXPrefab2D, m_AttachPoint, true);
			m_FX3D = Prefabber.Build(m_FXPrefab3D, m_AttachPoint, true);

			m_ParticleSystems2D = m_FX2D.GetComponentsInChildren<ParticleSystem>(true);
			m_ParticleSystems3D = m_FX3D.GetComponentsInChildren<ParticleSystem>(true);

			foreach(ParticleSystem pSystem in m_ParticleSystems2D)
			{
				// In world space, particles already emitted stay where they were emitted instead
				// of moving with the attach point.
				pSystem.simulationSpace = ParticleSystemSimulationSpace.World;
				pSystem.Stop();
			}

			foreach(ParticleSystem pSystem in m_ParticleSystems3D)
			{
				pSystem.simulationSpace = ParticleSystemSimulationSpace.World;
				pSystem.Stop();
			}
		}
	}
	
	void OnEnable()
	{
		StartCoroutine(crStartFX());
	}

	void OnDisable()
	{
		DisableFX();
	}

	public void DisableFX()
	{
		StopParticleSystems(m_ParticleSystems2D);
		StopParticleSystems(m_ParticleSystems3D);
	}

	private IEnumerator crStartFX()
	{
		if(m_ParticleSystems2D != null && m_ParticleSystems3D != null && Game.Get.gameState != eStates.friends_stats_screen)
		{
			int waitFrames = 0;
			// The post-increment runs the loop for waitFrames 0 through 4, so the coroutine yields
			// five frames before it reads the layer.
			while(waitFrames++ < 5)
			{
				yield return null;
			}

			// Layer 0 plays the 3D effect; any other layer plays the 2D one. In each case the
			// other effect is stopped.
			if(this.gameObject.layer == 0)
			{
				StartParticleSystems(m_ParticleSystems3D);
				StopParticleSystems(m_ParticleSystems2D);
			}
			else
			{
				StartParticleSystems(m_ParticleSystems2D);
				StopParticleSystems(m_ParticleSystems3D);
			}
		}
	}

	private void StopParticleSystems(ParticleSystem[] particleSystems)
	{
		if (particleSystems != null)
		{
			foreach (ParticleSystem particleSystem in particleSystems)
			{
				if (particleSystem != null)
				{
					// Passing true also stops the child particle systems.
					particleSystem.Stop(true);
				}
			}
		}
	}

	private void StartParticleSystems(ParticleSystem[] particleSystems)
	{
		if (particleSystems != null)
		{
			foreach (ParticleSystem particleSystem in particleSystems)
			{
				if (particleSystem != null)
				{
					particleSystem.Play(true);
				}
			}
		}
	}
}
