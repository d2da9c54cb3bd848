// Stand-in for the Unity engine API (SerializeField, HeaderAttribute, RequireComponent): attributes the engine reads.
using System;

namespace UnityEngine
{
	/// <summary>
	/// A private field the engine keeps (Object.Instantiate copies it, as it copies public fields).
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute
	{
	}

	/// <summary>
	/// A heading shown above a field in the editor; nothing reads it here.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
	public class HeaderAttribute : Attribute
	{
		private readonly string m_Header;

		public HeaderAttribute(string header)
		{
			m_Header = header;
		}
	}

	/// <summary>
	/// GameObject.AddComponent first adds a component of this type when the object has none.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
	public sealed class RequireComponent : Attribute
	{
		internal readonly Type m_Type;

		public RequireComponent(Type requiredComponent)
		{
			m_Type = requiredComponent;
		}
	}
}
