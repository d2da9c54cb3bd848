/*
 * Sets talk and mouth parameters on this object's Animator from AnimatorEvents raised anywhere. It
 * acts only on events whose source carries an Animator on this object or one of its ancestors.
 * Events are queued as they arrive and applied in Update. The ancestor set is built lazily on
 * first use and discarded on disable.
 */
using System.Collections.Generic;
using UnityEngine;

[RequireComponent(typeof(Animator))]
public class HeadTalkListener : MonoBehaviour
{
	public Animator m_Animator { get; private set; }

	private HashSet<GameObject> m_ParentAnimators;
	private Queue<AnimatorEvent> m_QueuedEvents = new Queue<AnimatorEvent>();

	private void OnEnable()
	{
		if (m_Animator == null)
		{
			m_Animator = this.GetComponent<Animator>();
			if (m_Animator == null)
			{
				RtsLog.warning("HeadTalkListeners require a mecanim animator to be contained by the same game object.");
			}
		}

		ZEventSystem.AddListener<AnimatorEvent>(OnAnimatorEvent);
	}

	private void OnDisable()
	{
		ZEventSystem.RemoveListener<AnimatorEvent>(OnAnimatorEvent);
		// Cleared so the next IsParent call rebuilds the set from the hierarchy as it stands then.
		m_ParentAnimators = null;
	}

	private void BuildParentHashSet()
	{
		m_ParentAnimators = new HashSet<GameObject>();
		Animator animator = null;
		// Starts at this transform itself, so this object's own Animator is included along with
		// every ancestor's.
		for (Transform parent = this.gameObject.transform; parent != null; parent = parent.parent)
		{
			animator = parent.GetComponent<Animator>();
			if (animator != null)
			{
				// Parent  found! 
				m_ParentAnimators.Add(animator.gameObject);
			}
		}
	}

	private bool IsParent(GameObject gameObject)
	{
		if (m_ParentAnimators == null)
		{
			BuildParentHashSet();
		}

		if (m_ParentAnimators.Contains(gameObject))
		{
			return true;
		}

		return false;
	}

	private void Update()
	{
		while (m_QueuedEvents.Count > 0)
		{
			AnimatorEvent animatorEvent = m_QueuedEvents.Dequeue();

			// Events from unrelated objects are dropped, and unknown event names fall through the
			// switch with no effect.
			if (animatorEvent.gameObject != null && this.IsParent(animatorEvent.gameObject))
			{
				switch (animatorEvent.animatorEvent)
				{
					case "TalkOn":
						m_Animator.SetBool("Talk", true);
						break;
					case "TalkOff":
						m_Animator.SetBool("Talk", false);
						break;

					case "MouthOpen":
						m_Animator.SetBool("MouthOpen", true);
						break;
					case "MouthClose":
						m_Animator.SetBool("MouthOpen", false);
						break;

					case "MouthChomp":
						m_Animator.SetBool("Chomp", true);
						break;

					case "TalkFastOn":
						m_Animator.SetBool("TalkFast", true);
						break;
					case "TalkFastOff":
						m_Animator.SetBool("TalkFast", false);
						break;
				}
			}
		}
	}

	private void OnAnimatorEvent(AnimatorEvent e)
	{
		// Only enqueues; the Animator is changed later in Update, in arrival order.
		m_QueuedEvents.Enqueue(e);
	}
}
