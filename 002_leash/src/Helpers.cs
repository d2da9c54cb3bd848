/// <summary>
/// Enums naming animator parameter kinds, and whether an audio sub-item is a clip or an item.
/// </summary>
public enum AnimatorParameterType
{
    tBool,
    tInt,
    tFloat,
    tTrigger
}

public enum AudioSubItemType
{
    Clip,
    Item
}
