using System.Collections.Generic;
using leash.game.resourcemanager;

namespace leash.game.progress
{
  /// <summary>
  /// Resources shared by the levels of a level set: one intro prefab per pet scene.
  /// </summary>
  public class CommonLevelSetRes
  {
    public List<AssetReference> m_SceneResourceInfo = new List<AssetReference>();
  }
}
