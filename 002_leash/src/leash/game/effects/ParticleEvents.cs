/*
 * Enums for enabling or disabling a particle, and for trigger kinds: on start or at normalized
 * time.
 */
using UnityEngine;

namespace leash.game.effects {
	public enum ParticleEvent
	{
		EnableParticle,
		DisableParticle
	}

	public enum ParticleTrigger
	{
		OnStart,
		NormalizedTime
	}
}
