/// <summary>
/// Builds a map reward chosen by an integer reward index.
/// </summary>
public interface IMapRewardBuilder
{
    void BuildMapReward(int rewardIndex);
}
