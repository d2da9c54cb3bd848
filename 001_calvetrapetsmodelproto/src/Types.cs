/*
 * Defines protobuf-net message contracts for saved game data: chase records, resource keys,
 * integer flag lists, statistics, material variants, inherited data items, cost packages, dialog
 * view history, and dynamic difficulty seeds and results. Each class is a plain bag of properties,
 * and its ProtoMember field numbers, not the property names or their order, decide the wire
 * layout. The container messages (ChaseManagerDTO, StatisticsSaveLoadData, CostPackageSaveLoad,
 * DialogManagerSaveData, DynamicDifficultyDTO) hold get-only lists of the smaller messages, and
 * MaterialVariantSaveLoad nests one ResourceKeySaveLoad. No class holds logic beyond storing
 * values, and every class implements IExtensible, so fields a reader does not recognise are kept
 * per instance rather than dropped.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace calvetra.pets.model.proto {
  /// <summary>
  /// Root of the chase save data: a list of ChaseObjectDTO entries plus two scalar fields. The
  /// contract Name only labels the message; stored data is matched by field number, so renaming
  /// members is harmless but renumbering them is not.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChaseManagerDTO")]
  public class ChaseManagerDTO : global::ProtoBuf.IExtensible {
    /// <summary>
    /// protobuf-net calls this parameterless constructor when it creates an instance to read into,
    /// so the field initializers run first and read data then overwrites them.
    /// </summary>
    public ChaseManagerDTO() {}
    
    /// <summary>
    /// The list is created once per instance and the property has no setter, so protobuf-net fills
    /// this same list while reading. Callers must add, remove or clear entries instead of assigning
    /// a new list, and reading into an instance that already has entries appends to them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ChaseObjectDTO> _ChaseObjects = new global::System.Collections.Generic.List<ChaseObjectDTO>();
    /// <summary>
    /// Field 1 is a repeated nested message, with each ChaseObjectDTO written as its own
    /// length-delimited entry. An empty list writes nothing and reads back as empty, and entry
    /// order is preserved.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name = @"ChaseObjects", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ChaseObjectDTO> ChaseObjects {
      get { return _ChaseObjects; }
    }
  
    private int _LastSeenChaseID;
    /// <summary>
    /// ZigZag maps small signed values to small unsigned ones before the varint: 0 becomes 0, -1
    /// becomes 1, 1 becomes 2 and -2 becomes 3, so each of these takes one byte. With DefaultValue
    /// 0, a zero is not written at all and a missing field reads as 0, so "zero" and "never set"
    /// look the same after a round trip.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"LastSeenChaseID", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int LastSeenChaseID {
      get { return _LastSeenChaseID; }
      set { _LastSeenChaseID = value; }
    }

    private bool _HasCompletedOneChase;
    /// <summary>
    /// A bool equal to its false default is omitted, so only true is actually stored.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"HasCompletedOneChase", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool HasCompletedOneChase {
      get { return _HasCompletedOneChase; }
      set { _HasCompletedOneChase = value; }
    }
    /// <summary>
    /// Holds fields from the input that this class has no member for, so they can be written back
    /// out unchanged. It stays null until the extension helper creates it.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Explicit interface implementation, so it is reachable only through IExtensible. The shared
    /// Extensible helper returns the existing store and creates one only when createIfMissing is
    /// true; otherwise the result may be null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// One chase entry, stored as an element of ChaseManagerDTO.ChaseObjects, with three signed
  /// fields all encoded as ZigZag.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ChaseObjectDTO")]
  public class ChaseObjectDTO : global::ProtoBuf.IExtensible {
    public ChaseObjectDTO() {}
    
    /// <summary>
    /// The explicit default(int) initializer matches both the implicit zero and the DefaultValue
    /// attribute, so an unset index and an index of 0 serialize identically (not at all).
    /// </summary>
    private int _LevelIndex = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"LevelIndex", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int LevelIndex {
      get { return _LevelIndex; }
      set { _LevelIndex = value; }
    }

    private long _Deadline;
    /// <summary>
    /// A long ZigZag varint can take up to ten bytes for large magnitudes, but small values of
    /// either sign stay short. Zero is omitted on write.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"Deadline", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long Deadline {
      get { return _Deadline; }
      set { _Deadline = value; }
    }

    private int _State = default(int);
    /// <summary>
    /// Kept as a raw int rather than an enum type, so any integer, including values outside a known
    /// set, round-trips unchanged.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"State", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int State {
      get { return _State; }
      set { _State = value; }
    }
    /// <summary>
    /// Each message keeps its own unknown-field store, so unrecognised data nested inside a chase
    /// entry stays with that entry.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Three-part key stored as ints, with Type and Instance encoded as two's-complement varints and
  /// Group as ZigZag.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ResourceKeySaveLoad")]
  public class ResourceKeySaveLoad : global::ProtoBuf.IExtensible {
    public ResourceKeySaveLoad() {}
    
    private int _Type = default(int);
    /// <summary>
    /// TwosComplement writes the int as a plain varint: non-negative values are compact, but a
    /// negative value is sign-extended to 64 bits and takes ten bytes (for example, -1 costs ten
    /// bytes here against one under ZigZag). The format of an existing field cannot change: a
    /// stored 1 read back as ZigZag would decode as -1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"Type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Type {
      get { return _Type; }
      set { _Type = value; }
    }

    private int _Group = default(int);
    /// <summary>
    /// Group uses ZigZag while its neighbours use TwosComplement. Each field's encoding is fixed by
    /// its own attribute and must stay as declared for stored data to decode correctly.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"Group", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Group {
      get { return _Group; }
      set { _Group = value; }
    }

    private int _Instance = default(int);
    /// <summary>
    /// Same two's-complement encoding as Type, so negative instances cost ten bytes each and zero
    /// is not written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"Instance", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Instance {
      get { return _Instance; }
      set { _Instance = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Wraps a single repeated list of ints and nothing else.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"VariableEnumFlagsSaveLoad")]
  public class VariableEnumFlagsSaveLoad : global::ProtoBuf.IExtensible {
    public VariableEnumFlagsSaveLoad() {}
    
    /// <summary>
    /// Readonly list with no setter, filled in place on read, so deserializing into a non-empty
    /// instance appends to its existing values.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _Ints = new global::System.Collections.Generic.List<int>();
    /// <summary>
    /// Repeated ZigZag ints without IsPacked, so each element is written with its own field tag.
    /// Order and duplicates are kept exactly as added.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name = @"Ints", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public global::System.Collections.Generic.List<int> Ints {
      get { return _Ints; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// One statistic record: a type code, a float value and a long timestamp-like field, each stored
  /// independently.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StatisticSaveLoad")]
  public class StatisticSaveLoad : global::ProtoBuf.IExtensible {
    public StatisticSaveLoad() {}
    
    /// <summary>
    /// Kept as a raw int, so values outside any enum the caller uses still round-trip.
    /// </summary>
    private int _StatType = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"StatType", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int StatType {
      get { return _StatType; }
      set { _StatType = value; }
    }

    /// <summary>
    /// A value of 0.0f matches the DefaultValue and is left out of the output, reading back as 0.
    /// </summary>
    private float _CurrentValue = default(float);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"CurrentValue", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float CurrentValue {
      get { return _CurrentValue; }
      set { _CurrentValue = value; }
    }

    private long _LastUpdateTime;
    /// <summary>
    /// ZigZag long, with zero omitted. No unit is implied by this class; the writer and reader must
    /// agree on one.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"LastUpdateTime", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long LastUpdateTime {
      get { return _LastUpdateTime; }
      set { _LastUpdateTime = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Container for statistic records plus one retained scalar field at number 2.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StatisticsSaveLoadData")]
  public class StatisticsSaveLoadData : global::ProtoBuf.IExtensible {
    public StatisticsSaveLoadData() {}
    
    /// <summary>
    /// Get-only list filled in place during deserialization. Replace its contents, not the list
    /// itself.
    /// </summary>
    private readonly global::System.Collections.Generic.List<StatisticSaveLoad> _StatisticsList = new global::System.Collections.Generic.List<StatisticSaveLoad>();
    /// <summary>
    /// Repeated nested StatisticSaveLoad messages under field 1, kept in insertion order.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name = @"StatisticsList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<StatisticSaveLoad> StatisticsList {
      get { return _StatisticsList; }
    }
  
    private long _OBSOLETE_LastUpdateTime;
    /// <summary>
    /// Field 2 stays declared, so stored data carrying it still maps onto this property. If the
    /// member were removed, such data would land in the extension object instead, and number 2 must
    /// not be reused for a field of another type.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"OBSOLETE_LastUpdateTime", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long OBSOLETE_LastUpdateTime {
      get { return _OBSOLETE_LastUpdateTime; }
      set { _OBSOLETE_LastUpdateTime = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Pairs an optional nested ResourceKeySaveLoad with a variant name string.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MaterialVariantSaveLoad")]
  public class MaterialVariantSaveLoad : global::ProtoBuf.IExtensible {
    public MaterialVariantSaveLoad() {}
    
    /// <summary>
    /// Defaults to null, and a null key is not written. When the field is absent on read the
    /// property stays null, so callers must check for null before reading Type, Group or Instance.
    /// </summary>
    private ResourceKeySaveLoad _ResourceKey = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"ResourceKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ResourceKeySaveLoad ResourceKey {
      get { return _ResourceKey; }
      set { _ResourceKey = value; }
    }

    /// <summary>
    /// Starts as the empty string, not null. An empty name matches the DefaultValue, so it is
    /// omitted on write and restored as empty on read.
    /// </summary>
    private string _MaterialVariantName = string.Empty;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"MaterialVariantName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(@"")]
    public string MaterialVariantName {
      get { return _MaterialVariantName; }
      set { _MaterialVariantName = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// A type code plus a string payload. This class treats Data as opaque text and does no parsing
  /// or validation against DataType.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InheritedDataItemSaveLoad")]
  public class InheritedDataItemSaveLoad : global::ProtoBuf.IExtensible {
    public InheritedDataItemSaveLoad() {}
    
    /// <summary>
    /// Two's-complement varint: non-negative codes stay compact, while negative codes take ten
    /// bytes.
    /// </summary>
    private int _DataType = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"DataType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int DataType {
      get { return _DataType; }
      set { _DataType = value; }
    }

    /// <summary>
    /// Empty by default and omitted when empty, so an empty payload and a missing payload read back
    /// the same.
    /// </summary>
    private string _Data = string.Empty;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"Data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(@"")]
    public string Data {
      get { return _Data; }
      set { _Data = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// One cost line as a type code and an amount, both two's-complement varints with zero omitted.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CostDataSaveLoad")]
  public class CostDataSaveLoad : global::ProtoBuf.IExtensible {
    public CostDataSaveLoad() {}
    
    private int _Type = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"Type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Type {
      get { return _Type; }
      set { _Type = value; }
    }

    /// <summary>
    /// Nothing here limits the sign or range of Amount. A negative amount is stored as-is but costs
    /// ten bytes on the wire.
    /// </summary>
    private int _Amount = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"Amount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Amount {
      get { return _Amount; }
      set { _Amount = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Two lists of the same element type, told apart only by field numbers 1 and 2. An entry placed
  /// in the wrong list reads back in that wrong list, since CostDataSaveLoad itself carries no
  /// marker of which list it belongs to.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CostPackageSaveLoad")]
  public class CostPackageSaveLoad : global::ProtoBuf.IExtensible {
    public CostPackageSaveLoad() {}
    
    /// <summary>
    /// Get-only and filled in place on read, like the other repeated members.
    /// </summary>
    private readonly global::System.Collections.Generic.List<CostDataSaveLoad> _ConsumableCostDatas = new global::System.Collections.Generic.List<CostDataSaveLoad>();
    [global::ProtoBuf.ProtoMember(1, Name = @"ConsumableCostDatas", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CostDataSaveLoad> ConsumableCostDatas {
      get { return _ConsumableCostDatas; }
    }
  
    /// <summary>
    /// Separate list instance under field 2, so the consumable and currency entries never share
    /// storage.
    /// </summary>
    private readonly global::System.Collections.Generic.List<CostDataSaveLoad> _CurrencyCostDatas = new global::System.Collections.Generic.List<CostDataSaveLoad>();
    [global::ProtoBuf.ProtoMember(2, Name = @"CurrencyCostDatas", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CostDataSaveLoad> CurrencyCostDatas {
      get { return _CurrencyCostDatas; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Holds per-dialog view records plus one ZigZag index field.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DialogManagerSaveData")]
  public class DialogManagerSaveData : global::ProtoBuf.IExtensible {
    public DialogManagerSaveData() {}
    
    /// <summary>
    /// Repeated DialogSaveData under field 1. Nothing here stops two entries from having the same
    /// DialogType, so any lookup by type must decide which one wins.
    /// </summary>
    private readonly global::System.Collections.Generic.List<DialogSaveData> _DialogSaves = new global::System.Collections.Generic.List<DialogSaveData>();
    [global::ProtoBuf.ProtoMember(1, Name = @"DialogSaves", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<DialogSaveData> DialogSaves {
      get { return _DialogSaves; }
    }
  
    private int _LastTransitionHelpIndex;
    /// <summary>
    /// Zero matches the DefaultValue and is not written, so a missing field reads as index 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"LastTransitionHelpIndex", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int LastTransitionHelpIndex {
      get { return _LastTransitionHelpIndex; }
      set { _LastTransitionHelpIndex = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// View history for one dialog, made of a type code, counters, a long time value, a level value,
  /// a version string and a second counter.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DialogSaveData")]
  public class DialogSaveData : global::ProtoBuf.IExtensible {
    public DialogSaveData() {}
    
    private int _DialogType;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"DialogType", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int DialogType {
      get { return _DialogType; }
      set { _DialogType = value; }
    }

    private int _ViewCount;
    /// <summary>
    /// Counters are plain ints with no bounds checks. Increments past int.MaxValue wrap under
    /// default unchecked arithmetic, and the values round-trip as ZigZag, with zero omitted.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"ViewCount", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ViewCount {
      get { return _ViewCount; }
      set { _ViewCount = value; }
    }

    private int _SessionsSinceLastViewed;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"SessionsSinceLastViewed", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int SessionsSinceLastViewed {
      get { return _SessionsSinceLastViewed; }
      set { _SessionsSinceLastViewed = value; }
    }

    private long _LastViewedTime;
    /// <summary>
    /// ZigZag long with zero omitted, so 0 reads back identically whether it was set or never
    /// written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"LastViewedTime", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long LastViewedTime {
      get { return _LastViewedTime; }
      set { _LastViewedTime = value; }
    }

    private int _MaxLevelWhenShown;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"MaxLevelWhenShown", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int MaxLevelWhenShown {
      get { return _MaxLevelWhenShown; }
      set { _MaxLevelWhenShown = value; }
    }

    private string _AppVersion = string.Empty;
    /// <summary>
    /// Empty-string default, omitted when empty. This class never compares or parses the stored
    /// version text.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"AppVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(@"")]
    public string AppVersion {
      get { return _AppVersion; }
      set { _AppVersion = value; }
    }

    private int _SessionsSinceVersionUpdate;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"SessionsSinceVersionUpdate", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int SessionsSinceVersionUpdate {
      get { return _SessionsSinceVersionUpdate; }
      set { _SessionsSinceVersionUpdate = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Container holding only the list of difficulty seeds.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DynamicDifficultyDTO")]
  public class DynamicDifficultyDTO : global::ProtoBuf.IExtensible {
    public DynamicDifficultyDTO() {}
    
    /// <summary>
    /// Get-only list filled in place on read, with entries kept in insertion order. Nothing here
    /// enforces unique Ids across entries.
    /// </summary>
    private readonly global::System.Collections.Generic.List<DynamicDifficultySeed> _DynamicDifficultySeeds = new global::System.Collections.Generic.List<DynamicDifficultySeed>();
    [global::ProtoBuf.ProtoMember(1, Name = @"DynamicDifficultySeeds", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<DynamicDifficultySeed> DynamicDifficultySeeds {
      get { return _DynamicDifficultySeeds; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// One difficulty seed record: an id, an active flag, a level, a level asset name, a seed value,
  /// win and loss counts and a ratio.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DynamicDifficultySeed")]
  public class DynamicDifficultySeed : global::ProtoBuf.IExtensible {
    public DynamicDifficultySeed() {}
    
    private long _Id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"Id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long Id {
      get { return _Id; }
      set { _Id = value; }
    }

    private bool _Active;
    /// <summary>
    /// False is omitted, so only seeds marked active carry this field on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"Active", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool Active {
      get { return _Active; }
      set { _Active = value; }
    }

    private int _Level;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"Level", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int Level {
      get { return _Level; }
      set { _Level = value; }
    }

    private string _LevelAsset = string.Empty;
    /// <summary>
    /// Empty-string default, omitted when empty.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"LevelAsset", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(@"")]
    public string LevelAsset {
      get { return _LevelAsset; }
      set { _LevelAsset = value; }
    }

    private long _Seed;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"Seed", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long Seed {
      get { return _Seed; }
      set { _Seed = value; }
    }

    private long _LossCount;
    /// <summary>
    /// Win and loss counts are longs, so they hold far more than an int and still take one varint
    /// byte while small.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"LossCount", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long LossCount {
      get { return _LossCount; }
      set { _LossCount = value; }
    }

    private long _WinCount;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"WinCount", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long WinCount {
      get { return _WinCount; }
      set { _WinCount = value; }
    }

    private double _WinRatio;
    /// <summary>
    /// FixedSize for a double writes exactly eight bytes whenever the value is non-zero. The ratio
    /// is stored independently of WinCount and LossCount, and nothing in this class recomputes or
    /// checks it, so whoever updates the counts must keep it in step.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"WinRatio", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(double))]
    public double WinRatio {
      get { return _WinRatio; }
      set { _WinRatio = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Result record for one level attempt. Members are declared in an order that differs from their
  /// field numbers (1, 3, 5, 2, 4, then 6 to 15), and only the numbers matter on the wire.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DynamicDifficultyResult")]
  public class DynamicDifficultyResult : global::ProtoBuf.IExtensible {
    public DynamicDifficultyResult() {}
    
    private long _Id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"Id", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long Id {
      get { return _Id; }
      set { _Id = value; }
    }

    private string _PlayerID = string.Empty;
    /// <summary>
    /// Field 3, despite being declared second. New fields must take unused numbers, never ones
    /// already listed here.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"PlayerID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(@"")]
    public string PlayerID {
      get { return _PlayerID; }
      set { _PlayerID = value; }
    }

    private string _LevelAsset = string.Empty;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"LevelAsset", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(@"")]
    public string LevelAsset {
      get { return _LevelAsset; }
      set { _LevelAsset = value; }
    }

    private bool _DidWin;
    /// <summary>
    /// Field 2. False is omitted, so a loss adds nothing for this field to the written output.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"DidWin", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool DidWin {
      get { return _DidWin; }
      set { _DidWin = value; }
    }

    private int _LevelIndex = default(int);
    /// <summary>
    /// ZigZag int with zero omitted, so level index 0 is not written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"LevelIndex", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int LevelIndex {
      get { return _LevelIndex; }
      set { _LevelIndex = value; }
    }

    private long _SeedID;
    /// <summary>
    /// SeedID and Seed are separate fields 6 and 7, both ZigZag longs, and this class links neither
    /// to any other record.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"SeedID", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long SeedID {
      get { return _SeedID; }
      set { _SeedID = value; }
    }

    private long _Seed;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"Seed", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long Seed {
      get { return _Seed; }
      set { _Seed = value; }
    }

    private int _MovesLeft;
    /// <summary>
    /// MovesLeft and StartingMoves are stored independently, and nothing here enforces MovesLeft
    /// not exceeding StartingMoves or either being non-negative.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"MovesLeft", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int MovesLeft {
      get { return _MovesLeft; }
      set { _MovesLeft = value; }
    }

    private int _StartingMoves;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"StartingMoves", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int StartingMoves {
      get { return _StartingMoves; }
      set { _StartingMoves = value; }
    }

    private int _ObjectivesLeft;
    /// <summary>
    /// ObjectivesLeft and TotalObjectives are likewise independent ints with no consistency check
    /// between them.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"ObjectivesLeft", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ObjectivesLeft {
      get { return _ObjectivesLeft; }
      set { _ObjectivesLeft = value; }
    }

    private int _TotalObjectives;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"TotalObjectives", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int TotalObjectives {
      get { return _TotalObjectives; }
      set { _TotalObjectives = value; }
    }

    private int _MovesPurchased;
    /// <summary>
    /// Counts from 12 to 14 are plain ints, ZigZag-encoded with zero omitted, so a count of 0 reads
    /// back whether it was written or not.
    /// </summary>
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"MovesPurchased", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int MovesPurchased {
      get { return _MovesPurchased; }
      set { _MovesPurchased = value; }
    }

    private int _NumScoopersUsed;
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"NumScoopersUsed", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int NumScoopersUsed {
      get { return _NumScoopersUsed; }
      set { _NumScoopersUsed = value; }
    }

    private int _NumRowColClearsUsed;
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"NumRowColClearsUsed", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int NumRowColClearsUsed {
      get { return _NumRowColClearsUsed; }
      set { _NumRowColClearsUsed = value; }
    }

    private string _BuildVersion = string.Empty;
    /// <summary>
    /// Field 15 is the highest number in use. Empty by default and omitted when empty.
    /// </summary>
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"BuildVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(@"")]
    public string BuildVersion {
      get { return _BuildVersion; }
      set { _BuildVersion = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
