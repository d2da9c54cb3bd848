/*
 * Cycles through a ring of movie quads, so a movie triggered while the current quad is busy plays
 * on the next quad instead. Start gathers each quad's components, and OnEnable subscribes to
 * trigger events. A matching event either goes straight to the current quad, or it starts the next
 * quad hidden. Update reveals that quad and deactivates the old one once it reports enough update
 * frames.
 */
using UnityEngine;
using System.Collections.Generic;
using ZIGD2DTK;

public class MovieQuadCycler : MonoBehaviour
{
	class BufferElement
	{
		public PlayMoviesFromTriggerEvent m_pPlayMovieController;
		
		public MovieQuadTransformFromClip m_pTransformFromClip;
		
		public MeshRenderer m_pRenderer;
	}
	
	public List<GameObject> m_QuadBuffer;
	
	private List<BufferElement> m_pBuffer = new List<BufferElement>();
	
	private string m_sMovieMaterialIdentifier;
	
	private int m_nCurrentIndex;
	
	/// <summary>
	/// -1 means no swap has been requested. After a swap the value stays equal to the current
	/// index, and the enabled renderer keeps Update idle.
	/// </summary>
	private int m_nPendingIndex = -1;

    private ZEventBank m_pEventBank;
	
	private void Start()
	{
		foreach(GameObject pGameObject in m_QuadBuffer)
		{
			BufferElement pElement = new BufferElement();
			pElement.m_pPlayMovieController = pGameObject.GetComponent<PlayMoviesFromTriggerEvent>();
			pElement.m_pTransformFromClip = pGameObject.GetComponent<MovieQuadTransformFromClip>();
			pElement.m_pRenderer = pGameObject.GetComponent<MeshRenderer>();
			m_pBuffer.Add(pElement);
		}
		
		// Reads element 0, so m_QuadBuffer must hold at least one quad.
		m_sMovieMaterialIdentifier = m_pBuffer[0].m_pPlayMovieController.m_MovieMaterialIdentifier;
	}

    private void OnEnable()
    {
        m_pEventBank = new ZEventBank(
			ZEventBank.Listener<PlayMoviesFromTriggerEvent.TriggerMovieEvent>(this.OnTriggerMovie)
			);
    }
	
	private void OnDisable()
    {
        if (m_pEventBank != null)
        {
            m_pEventBank.RemoveAll();
            m_pEventBank = null;
        }
    }

	private void Update()
	{
		if(m_nPendingIndex >= 0)
		{
			BufferElement pPending = m_pBuffer[m_nPendingIndex];
			// The pending quad stays hidden until it reports at least two perceived update frames.
			if(pPending .m_pTransformFromClip.GetPerceivedUpdateFrames() >= 2)
			{
				// A renderer that is still disabled means this swap has not happened yet.
				if(pPending.m_pRenderer.enabled == false)
				{
					BufferElement pCurrent = m_pBuffer[m_nCurrentIndex];
					pCurrent.m_pPlayMovieController.gameObject.SetActive(false);
					pPending.m_pRenderer.enabled = true;
					m_nCurrentIndex = m_nPendingIndex;
				}
			}
		}
	}
	
	private void OnTriggerMovie(PlayMoviesFromTriggerEvent.TriggerMovieEvent e)
    {
		// Events for other movie materials are ignored.
		if(m_sMovieMaterialIdentifier != e.m_MovieMaterialIdentifier) 
		{
			return;
		}
		
		BufferElement pCurrent = m_pBuffer[m_nCurrentIndex];
		
		if(pCurrent.m_pTransformFromClip.CanTakeMovie())
		{
			pCurrent.m_pTransformFromClip.StartMovieQuad(e.m_MovieName, e.m_QuadTransformClip);
			pCurrent.m_pPlayMovieController.TriggerMovie(e.m_MovieName, e.m_Loop);
		}
		else
		{
			// For example, with three quads and a current index of 2, the pending index is (2+1)%3
			// = 0.
			m_nPendingIndex = (m_nCurrentIndex + 1) % m_pBuffer.Count;
			BufferElement pPending = m_pBuffer[m_nPendingIndex];
			
			pPending.m_pPlayMovieController.gameObject.SetActive(true);
			pPending.m_pRenderer.enabled = false;
			pPending.m_pTransformFromClip.StartMovieQuad(e.m_MovieName, e.m_QuadTransformClip);
			pPending.m_pPlayMovieController.TriggerMovie(e.m_MovieName, e.m_Loop);
		}
	}
}
