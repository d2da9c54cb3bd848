/*
 * Defines protobuf-net message contracts for saved game state. A chapter record holds two lists of
 * per-level results plus a gate flag and time. A separate event-progress record and a lives record
 * sit alongside it. Each class only exposes plain properties tagged with field numbers, which the
 * protobuf-net serializer reads and writes. Each also implements IExtensible, so fields whose tags
 * it does not declare are kept across a load and a save instead of being dropped.
 */
namespace calvetra.pets.model.proto {
  /// <summary>
  /// The field numbers in the ProtoMember attributes, not the property names, identify each value
  /// on the wire. Changing a number makes earlier saved data load into the wrong property or be
  /// skipped.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChapterSaveData")]
  public class ChapterSaveData : global::ProtoBuf.IExtensible {
    /// <summary>
    /// The list is created once and never replaced. protobuf-net fills it by adding entries during
    /// deserialization, so reading into an existing instance appends to whatever the list already
    /// holds.
    /// </summary>
    private readonly global::System.Collections.Generic.List<LevelSaveData> _Levels = new global::System.Collections.Generic.List<LevelSaveData>();
    /// <summary>
    /// Each LevelSaveData is written as its own length-delimited field 1 entry, in list order, and
    /// is read back in the same order. An empty list writes nothing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"Levels", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<LevelSaveData> Levels {
      get { return _Levels; }
    }

    /// <summary>
    /// Uses the same element type as Levels, so the two lists are told apart on the wire only by
    /// their tag, 2 here versus 1.
    /// </summary>
    private readonly global::System.Collections.Generic.List<LevelSaveData> _ChallengeLevels = new global::System.Collections.Generic.List<LevelSaveData>();
    [global::ProtoBuf.ProtoMember(2, Name=@"ChallengeLevels", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<LevelSaveData> ChallengeLevels {
      get { return _ChallengeLevels; }
    }
  
    private bool _GatePassed = default(bool);
    /// <summary>
    /// With IsRequired false and DefaultValue false, a false value is left out of the output
    /// entirely and a missing field reads as false. A true value is written as tag byte 0x18
    /// followed by varint 1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"GatePassed", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(bool))]
    public bool GatePassed {
      get { return _GatePassed; }
      set { _GatePassed = value; }
    }
    private long _GateCompletionTime = default(long);
    /// <summary>
    /// FixedSize writes this long as fixed64: tag byte 0x21 followed by eight bytes, whatever the
    /// magnitude. Zero equals the default and is omitted.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"GateCompletionTime", DataFormat = global::ProtoBuf.DataFormat.FixedSize), global::System.ComponentModel.DefaultValue(default(long))]
    public long GateCompletionTime {
      get { return _GateCompletionTime; }
      set { _GateCompletionTime = value; }
    }
    /// <summary>
    /// Holds any fields read with tags that no property declares. It stays null until protobuf-net
    /// asks for it with createIfMissing true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Delegates to Extensible.GetExtensionObject, which creates the store in the referenced field
    /// when asked to and otherwise returns the current one, which may be null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Per-level result used by both lists in ChapterSaveData. It carries two 32-bit values.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LevelSaveData")]
  public class LevelSaveData : global::ProtoBuf.IExtensible {
    private int _Scores = default(int);
    /// <summary>
    /// FixedSize makes Scores a fixed32 field: tag byte 0x0D followed by four bytes. A score of
    /// 1500 therefore takes five bytes where a varint would take three. A negative value also stays
    /// at four bytes instead of the ten a varint needs.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"Scores", DataFormat = global::ProtoBuf.DataFormat.FixedSize), global::System.ComponentModel.DefaultValue(default(int))]
    public int Scores {
      get { return _Scores; }
      set { _Scores = value; }
    }
    private int _Stars = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Stars", DataFormat = global::ProtoBuf.DataFormat.FixedSize), global::System.ComponentModel.DefaultValue(default(int))]
    public int Stars {
      get { return _Stars; }
      set { _Stars = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Progress record for an event keyed by EventID, holding counters, flags and a second event ID.
  /// It only stores these values and leaves their meaning to callers.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"OrangeThroneSaveData")]
  public class OrangeThroneSaveData : global::ProtoBuf.IExtensible {
    private long _EventID = default(long);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"EventID", DataFormat = global::ProtoBuf.DataFormat.FixedSize), global::System.ComponentModel.DefaultValue(default(long))]
    public long EventID {
      get { return _EventID; }
      set { _EventID = value; }
    }
    private int _LevelsCompleted = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"LevelsCompleted", DataFormat = global::ProtoBuf.DataFormat.FixedSize), global::System.ComponentModel.DefaultValue(default(int))]
    public int LevelsCompleted {
      get { return _LevelsCompleted; }
      set { _LevelsCompleted = value; }
    }
    private int _TierRewardsCollected = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"TierRewardsCollected", DataFormat = global::ProtoBuf.DataFormat.FixedSize), global::System.ComponentModel.DefaultValue(default(int))]
    public int TierRewardsCollected {
      get { return _TierRewardsCollected; }
      set { _TierRewardsCollected = value; }
    }
    private int _AccumulatedMoves = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"AccumulatedMoves", DataFormat = global::ProtoBuf.DataFormat.FixedSize), global::System.ComponentModel.DefaultValue(default(int))]
    public int AccumulatedMoves {
      get { return _AccumulatedMoves; }
      set { _AccumulatedMoves = value; }
    }
    private int _AccumulatedCarrots = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"AccumulatedCarrots", DataFormat = global::ProtoBuf.DataFormat.FixedSize), global::System.ComponentModel.DefaultValue(default(int))]
    public int AccumulatedCarrots {
      get { return _AccumulatedCarrots; }
      set { _AccumulatedCarrots = value; }
    }
    /// <summary>
    /// The three bools use the default varint format, so each true costs two bytes (tag plus 1) and
    /// each false costs nothing.
    /// </summary>
    private bool _HasDefeatedSnowball = default(bool);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"HasDefeatedSnowball", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(bool))]
    public bool HasDefeatedSnowball {
      get { return _HasDefeatedSnowball; }
      set { _HasDefeatedSnowball = value; }
    }
    private bool _IsRoundInProgress = default(bool);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"IsRoundInProgress", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(bool))]
    public bool IsRoundInProgress {
      get { return _IsRoundInProgress; }
      set { _IsRoundInProgress = value; }
    }
    private bool _HasCollectedSnowballDefeatedRewards = default(bool);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"HasCollectedSnowballDefeatedRewards", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(default(bool))]
    public bool HasCollectedSnowballDefeatedRewards {
      get { return _HasCollectedSnowballDefeatedRewards; }
      set { _HasCollectedSnowballDefeatedRewards = value; }
    }
    private long _PreviouslyCompletedEventID = default(long);
    /// <summary>
    /// Its tag byte is 0x49 (9 shifted left by 3, OR wire type 1). It still fits in a single byte
    /// because field numbers up to 15 do.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"PreviouslyCompletedEventID", DataFormat = global::ProtoBuf.DataFormat.FixedSize), global::System.ComponentModel.DefaultValue(default(long))]
    public long PreviouslyCompletedEventID {
      get { return _PreviouslyCompletedEventID; }
      set { _PreviouslyCompletedEventID = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// Lives state holding a count and two 64-bit values, each written as a fixed-width field like
  /// those above.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayerLivesDTO")]
  public class PlayerLivesDTO : global::ProtoBuf.IExtensible {
    private int _LivesCount = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"LivesCount", DataFormat = global::ProtoBuf.DataFormat.FixedSize), global::System.ComponentModel.DefaultValue(default(int))]
    public int LivesCount {
      get { return _LivesCount; }
      set { _LivesCount = value; }
    }
    /// <summary>
    /// Zero is the default and is omitted. A saved zero and a field that was never set therefore
    /// read back the same, and callers cannot tell them apart from the data.
    /// </summary>
    private long _NextLifeRefreshTicks = default(long);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"NextLifeRefreshTicks", DataFormat = global::ProtoBuf.DataFormat.FixedSize), global::System.ComponentModel.DefaultValue(default(long))]
    public long NextLifeRefreshTicks {
      get { return _NextLifeRefreshTicks; }
      set { _NextLifeRefreshTicks = value; }
    }
    private long _UnlimitedLivesEndTicks = default(long);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"UnlimitedLivesEndTicks", DataFormat = global::ProtoBuf.DataFormat.FixedSize), global::System.ComponentModel.DefaultValue(default(long))]
    public long UnlimitedLivesEndTicks {
      get { return _UnlimitedLivesEndTicks; }
      set { _UnlimitedLivesEndTicks = value; }
    }
    /// <summary>
    /// Same lazily created store for unknown fields as in the other classes.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
