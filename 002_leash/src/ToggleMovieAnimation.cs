/*
 * Plays m_movie1 one second after Start. Each time either movie finishes, it switches m_movie1's
 * path between the two stored paths and plays it again.
 */
using UnityEngine;
using System.Collections;
using MMT;

public class ToggleMovieAnimation : MonoBehaviour
{
	public MobileMovieTexture m_movie1;
	public MobileMovieTexture m_movie2;
	public GameObject m_plane1;
	public GameObject m_plane2;
	
	private string m_path1;
	private string m_path2;
	
	private int m_playingIndex; 
	
	
	void Awake()
	{
		m_movie1.onFinished += OnMovieFinished;
		m_movie2.onFinished += OnMovieFinished;
		
		m_path1 = m_movie1.Path;
		m_path2 = m_movie2.Path;
	}
	
	void Start()
	{
		StartCoroutine(crStartMovieDelayed());
	}
	
	IEnumerator crStartMovieDelayed()
	{
		yield return new WaitForSeconds(1.0f);
		
		m_movie1.Play();
	}
	
	void OnMovieFinished(MobileMovieTexture sender)
	{
		Debug.Log(sender.Path + " has finished ");
		
		// With index 0 the path becomes path2 and the index becomes 1. On the next finish it
		// returns to path1 and index 0.
		m_movie1.Path = m_playingIndex == 0 ? m_path2 : m_path1;
		m_playingIndex = (m_playingIndex + 1) % 2;
		
		m_movie1.Play();
	}
}
