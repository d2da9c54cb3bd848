namespace leash.core.config
{
    /// <summary>
    /// Config of the map's zones; a chapter names the zone it sits in with a MapZoneType.
    /// </summary>
    public class MapZoneConfig
    {
        public enum MapZoneType
        {
        }
    }
}
