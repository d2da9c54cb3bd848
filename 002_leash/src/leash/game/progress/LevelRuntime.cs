using leash.game.resourcemanager;

namespace leash.game.progress
{
  /// <summary>
  /// A level as the game runs it: where it stands in the game and what it loads.
  /// </summary>
  public class LevelRuntime
  {
    /// <summary>
    /// The level's fixed data.
    /// </summary>
    public class LevelMetadata
    {
      public string Name;
      /// <summary>
      /// Score needed for each star, lowest first.
      /// </summary>
      public int[] StarScores = new int[0];
    }

    public LevelMetadata Metadata = new LevelMetadata();
    /// <summary>
    /// Zero-based index of the level across all chapters.
    /// </summary>
    public int OverallLevelIndex;
    public bool IsOrangeThroneEventLevel;
    /// <summary>
    /// Index of the level's pet scene resources in CommonLevelSetRes.m_SceneResourceInfo.
    /// </summary>
    public int sceneResourceIndex;
    public AssetReference introPrefab;
  }
}
