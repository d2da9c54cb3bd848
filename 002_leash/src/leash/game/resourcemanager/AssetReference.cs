using UnityEngine;

namespace leash.game.resourcemanager
{
  /// <summary>
  /// A reference to an asset that is handed out when it is loaded.
  /// </summary>
  public class AssetReference
  {
    private Object m_Asset;

    public AssetReference(Object asset)
    {
      m_Asset = asset;
    }

    /// <summary>
    /// Null when the asset is not a T.
    /// </summary>
    public T LoadAsset<T>() where T : Object
    {
      return m_Asset as T;
    }
  }
}
