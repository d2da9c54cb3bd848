// Stand-in for the Unity engine API (UnityEngine.Transform): parent/child hierarchy, position and scale (no rotation).
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Every GameObject has one. Positions are offsets scaled by the parents' scales; there is no rotation.
	/// </summary>
	public class Transform : Component
	{
		internal Transform m_Parent;
		internal readonly List<Transform> m_Children = new List<Transform>();

		[SerializeField]
		private Vector3 m_LocalPosition;
		[SerializeField]
		private Vector3 m_LocalScale = new Vector3(1f, 1f, 1f);

		internal Transform()
		{
		}

		public Transform parent { get { return m_Parent; } }

		public Vector3 localScale
		{
			get { return m_LocalScale; }
			set { m_LocalScale = value; }
		}

		public Vector3 position
		{
			get
			{
				if (ReferenceEquals(m_Parent, null))
					return m_LocalPosition;
				Vector3 p = m_Parent.position, s = m_Parent.lossyScale;
				return new Vector3(p.x + s.x * m_LocalPosition.x, p.y + s.y * m_LocalPosition.y, p.z + s.z * m_LocalPosition.z);
			}
			set
			{
				if (ReferenceEquals(m_Parent, null))
				{
					m_LocalPosition = value;
					return;
				}
				Vector3 p = m_Parent.position, s = m_Parent.lossyScale;
				m_LocalPosition = new Vector3((value.x - p.x) / s.x, (value.y - p.y) / s.y, (value.z - p.z) / s.z);
			}
		}

		internal Vector3 lossyScale
		{
			get
			{
				if (ReferenceEquals(m_Parent, null))
					return m_LocalScale;
				Vector3 s = m_Parent.lossyScale;
				return new Vector3(s.x * m_LocalScale.x, s.y * m_LocalScale.y, s.z * m_LocalScale.z);
			}
		}

		/// <summary>
		/// Moves this object under parent (null: to the root). With worldPositionStays the world position is kept,
		/// otherwise the local one. Components hear OnEnable/OnDisable when that changes whether they are active.
		/// </summary>
		public void SetParent(Transform parent, bool worldPositionStays)
		{
			Vector3 world = position;
			List<KeyValuePair<GameObject, bool>> before = gameObject.ActiveStates();
			SetParentSilently(parent);
			if (worldPositionStays)
				position = world;
			GameObject.ApplyActiveChanges(before);
		}

		internal void SetParentSilently(Transform parent)
		{
			if (!ReferenceEquals(m_Parent, null))
				m_Parent.m_Children.Remove(this);
			m_Parent = parent;
			if (!ReferenceEquals(parent, null))
				parent.m_Children.Add(this);
		}
	}
}
