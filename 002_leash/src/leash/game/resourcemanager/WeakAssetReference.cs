using System;

namespace leash.game.resourcemanager
{
    /// <summary>
    /// Names an asset by its GUID and asset name without loading it, so configs can point at
    /// assets that are loaded only when needed.
    /// </summary>
    [Serializable]
    public class WeakAssetReference
    {
        private string m_GUID;

        private string m_AssetName;

        public WeakAssetReference(string guid, string assetName)
        {
            m_GUID = guid;
            m_AssetName = assetName;
        }

        public string GUID
        {
            get { return m_GUID; }
        }

        public string AssetName
        {
            get { return m_AssetName; }
        }
    }
}
