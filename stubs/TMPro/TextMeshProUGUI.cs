// Stand-in for TextMesh Pro (TMPro.TextMeshProUGUI): a UI text component holding its text, colour and font size; nothing is drawn.
using UnityEngine;

namespace TMPro
{
	/// <summary>
	/// New text is white and opaque at size 36.
	/// </summary>
	public class TextMeshProUGUI : MonoBehaviour
	{
		[field: SerializeField]
		public string text { get; set; }

		[field: SerializeField]
		public Color color { get; set; } = new Color(1f, 1f, 1f, 1f);

		[field: SerializeField]
		public float fontSize { get; set; } = 36f;
	}
}
