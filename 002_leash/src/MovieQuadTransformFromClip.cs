using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The scales a movie quad takes, one per frame of its movie; the last one holds after the end.
/// </summary>
public class MovieQuadTransformClip
{
	public List<Vector3> m_FrameScales = new List<Vector3>();
}

/// <summary>
/// Scales this movie quad along a clip while its movie plays, and counts the frames the movie has
/// been shown for.
/// </summary>
public class MovieQuadTransformFromClip : MonoBehaviour
{
	private string m_sMovieName;

	private MovieQuadTransformClip m_pClip;

	private int m_nPerceivedUpdateFrames;

	/// <summary>
	/// Frames this quad has been updated since its movie started.
	/// </summary>
	public int GetPerceivedUpdateFrames()
	{
		return m_nPerceivedUpdateFrames;
	}

	/// <summary>
	/// Only a quad with no movie yet takes one at once: one already showing a movie would show a
	/// gap while the new one starts.
	/// </summary>
	public bool CanTakeMovie()
	{
		return m_sMovieName == null;
	}

	public void StartMovieQuad(string sMovieName, MovieQuadTransformClip pClip)
	{
		m_sMovieName = sMovieName;
		m_pClip = pClip;
		m_nPerceivedUpdateFrames = 0;
	}

	void Update()
	{
		if (m_sMovieName == null)
		{
			return;
		}

		// A null or empty clip leaves the quad as it is.
		if (m_pClip != null && m_pClip.m_FrameScales.Count > 0)
		{
			transform.localScale = m_pClip.m_FrameScales[Math.Min(m_nPerceivedUpdateFrames, m_pClip.m_FrameScales.Count - 1)];
		}
		++m_nPerceivedUpdateFrames;
	}
}
