// Stand-in for the Unity engine API (UnityEngine.ParticleSystem): play state only, no particles are made.
namespace UnityEngine
{
	public class ParticleSystem : Component
	{
		private bool m_Playing;

		[field: SerializeField]
		public ParticleSystemSimulationSpace simulationSpace { get; set; }

		public bool isPlaying { get { return m_Playing; } }

		/// <summary>With withChildren, the systems below this object play too.</summary>
		public void Play(bool withChildren = true)
		{
			SetPlaying(true, withChildren);
		}

		public void Stop(bool withChildren = true)
		{
			SetPlaying(false, withChildren);
		}

		private void SetPlaying(bool playing, bool withChildren)
		{
			if (!withChildren)
			{
				m_Playing = playing;
				return;
			}
			foreach (ParticleSystem ps in GetComponentsInChildren<ParticleSystem>(true))
				ps.m_Playing = playing;
		}
	}

	public enum ParticleSystemSimulationSpace
	{
		Local,
		World
	}
}
