// Stand-in for the Unity engine API (UnityEngine.Resources, UnityEngine.TextAsset): text assets read from a Resources folder.
using System;
using System.IO;

namespace UnityEngine
{
	/// <summary>
	/// Loads assets from the folder "Resources" beside the program (AppContext.BaseDirectory).
	/// </summary>
	public static class Resources
	{
		private static readonly string[] ms_TextExtensions = { ".txt", ".bytes", ".json" };

		/// <summary>
		/// The text file path + .txt, .bytes or .json as a TextAsset, or null when there is none or the type
		/// asked for is not a TextAsset.
		/// </summary>
		public static Object Load(string path, Type systemTypeInstance)
		{
			if (!systemTypeInstance.IsAssignableFrom(typeof(TextAsset)))
				return null;
			string basePath = Path.Combine(AppContext.BaseDirectory, "Resources", path);
			foreach (string ext in ms_TextExtensions)
			{
				if (File.Exists(basePath + ext))
				{
					TextAsset asset = new TextAsset(File.ReadAllText(basePath + ext));
					asset.name = Path.GetFileName(path);
					return asset;
				}
			}
			return null;
		}
	}

	public class TextAsset : Object
	{
		private readonly string m_Text;

		public TextAsset(string text)
		{
			m_Text = text;
		}

		public string text { get { return m_Text; } }
	}
}
