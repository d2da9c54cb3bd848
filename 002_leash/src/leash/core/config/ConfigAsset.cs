namespace leash.core.config
{
    /// <summary>
    /// Base of the game's config assets: T is the config class itself, so each asset holds one kind
    /// of config.
    /// </summary>
    public abstract class ConfigAsset<T> where T : ConfigAsset<T>
    {
    }
}
