using System.Collections.Generic;
using calvetra.pets.model.proto;

/// <summary>
/// The player using this device, with the state that is saved for them.
/// </summary>
public class zCurrentUser : Singleton<zCurrentUser>
{
	public static zCurrentUser instance
	{
		get { return Instance; }
	}

	public PlayerStateDTO playerState { get; private set; } = new PlayerStateDTO();

	/// <summary>
	/// Set once the player has passed the age check.
	/// </summary>
	public bool IsOfAge { get; set; }

	/// <summary>
	/// A copy of how often each pet's intro was seen, by scene resource index; null when none was
	/// seen yet.
	/// </summary>
	public List<int> GetPetSeenCounts()
	{
		if (playerState.PetSeenCounts.Count == 0)
		{
			return null;
		}
		return new List<int>(playerState.PetSeenCounts);
	}

	public void SetPetSeenCounts(List<int> counts)
	{
		playerState.PetSeenCounts.Clear();
		playerState.PetSeenCounts.AddRange(counts);
	}
}
