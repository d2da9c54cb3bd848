using System.Collections.Generic;

/// <summary>
/// The live objectives built from an ObjectiveTreeDefinition. Objectives unlock a set at a time:
/// the root's set first, then the children of every objective in the set once all of it is
/// complete.
/// </summary>
public class ObjectiveTree
{
	private class Node
	{
		public Objective m_pObjective;
		public List<Node> m_pChildren = new List<Node>();
	}

	private List<Node> m_pRootSet;

	public ObjectiveTree(ObjectiveTreeDefinition.Root pDefinition)
	{
		m_pRootSet = Build(pDefinition.m_Objectives);
	}

	public int GetNumObjectives()
	{
		var pAll = new List<Objective>();
		PopulateObjectives(m_pRootSet, pAll, false);
		return pAll.Count;
	}

	/// <summary>
	/// Replaces the list with the first set that is not all complete; the list is empty once every
	/// objective is complete.
	/// </summary>
	public void GetActiveObjectives(ref List<Objective> pActiveObjectives)
	{
		pActiveObjectives.Clear();

		var pSet = m_pRootSet;
		while (pSet.Count > 0 && pSet.TrueForAll(n => n.m_pObjective.IsComplete))
		{
			pSet = GetChildSet(pSet);
		}

		for (var i = 0; i < pSet.Count; i++)
		{
			pActiveObjectives.Add(pSet[i].m_pObjective);
		}
	}

	/// <summary>
	/// Adds every objective's target count to nTotal and what it still lacks to nRemaining.
	/// </summary>
	public void AddObjectiveCounts(ref int nTotal, ref int nRemaining)
	{
		var pAll = new List<Objective>();
		PopulateObjectives(m_pRootSet, pAll, false);
		for (var i = 0; i < pAll.Count; i++)
		{
			nTotal += pAll[i].TargetCount;
			nRemaining += pAll[i].RemainingCount;
		}
	}

	/// <summary>
	/// True when no incomplete objective, locked ones included, lacks more than nCount.
	/// </summary>
	public bool IsIndividualObjectiveClose(int nCount)
	{
		var pAll = new List<Objective>();
		PopulateObjectives(m_pRootSet, pAll, false);
		return pAll.TrueForAll(o => o.RemainingCount <= nCount);
	}

	/// <summary>
	/// Adds the objectives that have no children, depth first.
	/// </summary>
	public void PopulateLeafObjectives(ref List<Objective> pLeafObjectives)
	{
		PopulateObjectives(m_pRootSet, pLeafObjectives, true);
	}

	private static List<Node> Build(List<ObjectiveTreeDefinition.Node> pDefinitions)
	{
		var pNodes = new List<Node>();
		for (var i = 0; i < pDefinitions.Count; i++)
		{
			var pNode = new Node();
			pNode.m_pObjective = new Objective(pDefinitions[i]);
			pNode.m_pChildren = Build(pDefinitions[i].m_Children);
			pNodes.Add(pNode);
		}
		return pNodes;
	}

	private static List<Node> GetChildSet(List<Node> pSet)
	{
		var pChildren = new List<Node>();
		for (var i = 0; i < pSet.Count; i++)
		{
			pChildren.AddRange(pSet[i].m_pChildren);
		}
		return pChildren;
	}

	private static void PopulateObjectives(List<Node> pNodes, List<Objective> pObjectives, bool bLeavesOnly)
	{
		for (var i = 0; i < pNodes.Count; i++)
		{
			if (!bLeavesOnly || pNodes[i].m_pChildren.Count == 0)
				pObjectives.Add(pNodes[i].m_pObjective);

			PopulateObjectives(pNodes[i].m_pChildren, pObjectives, bLeavesOnly);
		}
	}
}
