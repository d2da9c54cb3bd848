// Stand-in for the Unity engine API (UnityEngine.Camera, UnityEngine.Canvas): cameras as settings, nothing is drawn.
namespace UnityEngine
{
	/// <summary>
	/// An orthographic camera looking along z (size 5, the screen's aspect); it draws nothing.
	/// </summary>
	public class Camera : Behaviour
	{
		private static Camera ms_Main;

		[field: SerializeField]
		public float nearClipPlane { get; set; } = 0.3f;

		[field: SerializeField]
		public float farClipPlane { get; set; } = 1000f;

		[SerializeField]
		private float m_OrthographicSize = 5f;

		/// <summary>
		/// The camera a host set, or else the first enabled camera on an active object; null after Boot until
		/// one exists.
		/// </summary>
		public static Camera main
		{
			get
			{
				if (ms_Main != null)
					return ms_Main;
				foreach (GameObject go in EngineHost.s_Objects)
				{
					foreach (Component c in go.m_Components)
					{
						if (c is Camera && ((Camera)c).isLive)
							return (Camera)c;
					}
				}
				return null;
			}
			set { ms_Main = value; }
		}

		/// <summary>
		/// Where a world point lies in the view: x and y from 0 (left, bottom) to 1 (right, top), z the distance
		/// in front of the camera.
		/// </summary>
		public Vector3 WorldToViewportPoint(Vector3 position)
		{
			Vector3 eye = transform.position;
			float aspect = (float)Screen.width / Screen.height;
			return new Vector3((position.x - eye.x) / (2f * m_OrthographicSize * aspect) + 0.5f,
				(position.y - eye.y) / (2f * m_OrthographicSize) + 0.5f, position.z - eye.z);
		}
	}

	/// <summary>
	/// Where the UI is placed: in front of worldCamera at planeDistance.
	/// </summary>
	public class Canvas : Behaviour
	{
		[field: SerializeField]
		public Camera worldCamera { get; set; }

		[field: SerializeField]
		public float planeDistance { get; set; } = 100f;
	}
}
