// Stand-in for the Unity engine API (UnityEngine.Mesh, MeshFilter, MeshRenderer, Sprite, Texture2D): data holders, nothing is drawn.
namespace UnityEngine
{
	/// <summary>
	/// Vertex positions and texture coordinates. Reading an array returns a copy, as in the engine.
	/// </summary>
	public class Mesh : Object
	{
		private Vector3[] m_Vertices = new Vector3[0];
		private Vector2[] m_UV = new Vector2[0];

		public Vector3[] vertices
		{
			get { return (Vector3[])m_Vertices.Clone(); }
			set { m_Vertices = (Vector3[])value.Clone(); }
		}

		public Vector2[] uv
		{
			get { return (Vector2[])m_UV.Clone(); }
			set { m_UV = (Vector2[])value.Clone(); }
		}
	}

	/// <summary>
	/// Holds the object's mesh. A copy made by Instantiate shares its original's mesh until it first reads
	/// mesh, which then gives it a mesh of its own.
	/// </summary>
	public class MeshFilter : Component
	{
		[SerializeField]
		private Mesh m_Mesh;
		private bool m_OwnMesh;

		public Mesh mesh
		{
			get
			{
				if (!m_OwnMesh && m_Mesh != null)
				{
					Mesh copy = new Mesh();
					copy.vertices = m_Mesh.vertices;
					copy.uv = m_Mesh.uv;
					copy.name = m_Mesh.name;
					m_Mesh = copy;
				}
				m_OwnMesh = true;
				return m_Mesh;
			}
			set
			{
				m_Mesh = value;
				m_OwnMesh = true;
			}
		}
	}

	public class MeshRenderer : Component
	{
		[field: SerializeField]
		public bool enabled { get; set; } = true;
	}

	public class Sprite : Object
	{
	}

	public class Texture2D : Object
	{
	}
}
