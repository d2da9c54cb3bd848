using System;
using System.Collections.Generic;

/// <summary>
/// Serialized description of a level's objectives: a tree whose nodes are each an objective type
/// and a target count. The root's objectives are active first; once every objective of the
/// active set is complete, the children of that whole set become the next set.
/// </summary>
public static class ObjectiveTreeDefinition
{
	[Serializable]
	public class Node
	{
		public Objective.Types m_Type = Objective.Types.None;

		/// <summary>
		/// Trackers to collect, or points for a Score objective.
		/// </summary>
		public int m_Count;

		/// <summary>
		/// The piece set the respawner uses for this objective's pieces; null when none respawn.
		/// </summary>
		public string m_RespawnPieceSetID;

		/// <summary>
		/// The board block those pieces respawn in, -1 for any spot.
		/// </summary>
		public int m_RespawnBlock = -1;

		public List<Node> m_Children = new List<Node>();

		/// <summary>
		/// A node needs a type and a count above zero, and so does every node below it.
		/// </summary>
		public bool IsValid { get { return m_Type != Objective.Types.None && m_Count > 0 && m_Children.TrueForAll(n => n.IsValid); } }
	}

	[Serializable]
	public class Root
	{
		/// <summary>
		/// The first set of objectives.
		/// </summary>
		public List<Node> m_Objectives = new List<Node>();

		public bool IsValid { get { return m_Objectives.Count > 0 && m_Objectives.TrueForAll(n => n.IsValid); } }
	}
}
