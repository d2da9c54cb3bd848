using UnityEngine;
using MMT;

/// <summary>
/// Plays movies on this quad's movie texture when told to; a looping movie starts again each time
/// it finishes.
/// </summary>
public class PlayMoviesFromTriggerEvent : MonoBehaviour
{
	/// <summary>
	/// Asks the quads whose material has m_MovieMaterialIdentifier to play m_MovieName, moving the
	/// quad along m_QuadTransformClip.
	/// </summary>
	public class TriggerMovieEvent : ZGameEvent
	{
		public string m_MovieMaterialIdentifier;
		public string m_MovieName;
		public bool m_Loop;
		public MovieQuadTransformClip m_QuadTransformClip;
	}

	public string m_MovieMaterialIdentifier;
	public MobileMovieTexture m_MovieTexture;

	private bool m_bLoop;

	void Start()
	{
		m_MovieTexture.onFinished += OnMovieFinished;
	}

	public void TriggerMovie(string sMovieName, bool bLoop)
	{
		m_bLoop = bLoop;
		m_MovieTexture.Path = sMovieName;
		m_MovieTexture.Play();
	}

	void OnMovieFinished(MobileMovieTexture sender)
	{
		if (m_bLoop)
		{
			sender.Play();
		}
	}
}
