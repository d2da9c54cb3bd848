using System;

namespace leash.game.resourcemanager
{
    /// <summary>
    /// Marks a serialized WeakAssetReference field, so the editor lets an asset be picked for it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class WeakAssetReferenceAttribute : Attribute
    {
    }
}
