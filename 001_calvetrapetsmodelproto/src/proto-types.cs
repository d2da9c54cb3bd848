/*
 * Defines the protocol-buffer message classes that protobuf-net reads and writes for player
 * scores, saved player state, game logs, user feedback and wallet balances. Each class is a flat
 * set of properties whose ProtoMember numbers are the wire field tags. A DefaultValue attribute
 * tells the serializer to skip a field that holds that value, and the matching field initializer
 * puts the same value back when the field is absent on read. Nested types such as
 * PlayerProgressSaveData travel as embedded messages. Every class keeps unknown fields in an
 * extension object so that they survive a read and re-write.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace calvetra.pets.model.proto
{
    /// <summary>
    /// Holds the scores and progress for one user; PlayerScoresResponse carries a list of these in
    /// its field 1.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"PlayerScoresDTO")]
    [global::System.Serializable]
    public class PlayerScoresDTO : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Has no initializer, so it starts null, which matches DefaultValue(null): the embedded
        /// progress message is written only after something is assigned.
        /// </summary>
        private PlayerProgressSaveData _PlayerProgress;

        /// <summary>
        /// Field 1 is skipped when it equals "". A null value is not written either, so after a
        /// round trip a null UserId reads back as the empty-string initializer.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"UserId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string UserId
        {
            get { return _UserId; }
            set { _UserId = value; }
        }

        /// <summary>
        /// Get-only, so deserialization adds items to the readonly list from the field initializer
        /// rather than replacing it; merging into an existing instance appends after the items
        /// already there. Without IsPacked, each score goes out as its own tagged varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"LevelHighScores", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> LevelHighScores
        {
            get { return _LevelHighScores; }
        }

        /// <summary>
        /// Same field type as PlayerStateDTO field 12, so progress data has one shape in both
        /// messages.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"PlayerProgress", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PlayerProgressSaveData PlayerProgress
        {
            get { return _PlayerProgress; }
            set { _PlayerProgress = value; }
        }
        /// <summary>
        /// Storage for fields that this contract does not declare; it stays null until protobuf-net
        /// asks for it with createIfMissing set.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit interface implementation, so it is reachable only through IExtensible.
        /// Extensible.GetExtensionObject creates the store lazily through the ref, and the unknown
        /// fields it holds are written back on the next serialize.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        /// <summary>
        /// Must stay equal to the DefaultValue("") on UserId. If this were null, an absent field
        /// would read back as null instead of "".
        /// </summary>
        private string _UserId = string.Empty;
        /// <summary>
        /// Readonly, because the list property has no setter and the serializer fills this same
        /// instance.
        /// </summary>
        private readonly List<int> _LevelHighScores = new List<int>();
    }

    /// <summary>
    /// Request for field 1, a list of user ids; an empty list puts no field on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"PlayerScoresRequest")]
    [global::System.Serializable]
    public class PlayerScoresRequest : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// Strings are repeated length-delimited entries; the order in the list is the order
        /// written and read back.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"UserIds", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<string> UserIds
        {
            get { return _UserIds; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        private readonly List<string> _UserIds = new List<string>();
    }

    /// <summary>
    /// Response carrying one PlayerScoresDTO per entry. Nothing here ties the entries to the ids of
    /// a PlayerScoresRequest, so callers match them by each DTO's UserId.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"PlayerScoresResponse")]
    [global::System.Serializable]
    public class PlayerScoresResponse : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// The property has the same name as its element type. C# still resolves
        /// List&lt;PlayerScoresDTO&gt; to the class, so the tag and name can stay as they are.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"PlayerScoresDTO", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<PlayerScoresDTO> PlayerScoresDTO
        {
            get { return _PlayerScoresDTO; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        private readonly List<PlayerScoresDTO> _PlayerScoresDTO = new List<PlayerScoresDTO>();
    }

    /// <summary>
    /// Saved state for one player, carried by SetPlayerStateResponse field 2. It has sixteen tagged
    /// fields: scalar fields with defaults, get-only lists, and nullable embedded messages for
    /// dialog, chase, progress and lives data.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"PlayerStateDTO")]
    [global::System.Serializable]
    public class PlayerStateDTO : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Opaque bytes that this class does not interpret. Null means field 7 is not written.
        /// </summary>
        private byte[] _ExtendedPlayerState;
        private DialogManagerSaveData _DialogManagerSaveData;
        private ChaseManagerDTO _ChaseData;
        private PlayerProgressSaveData _PlayerProgress;
        private PlayerLivesDTO _PlayerLives;
        private bool _IgnoreProgressValidation;
        private bool _HasReceivedScratchReward;

        /// <summary>
        /// The default is -1, not 0, so an absent field means no level completed, while 0 stays a
        /// real index. Example: -1 is skipped on write, the reader keeps the -1 initializer, and
        /// the value round-trips. With a 0 initializer it would come back as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"LastCompletedLevelIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(-1)]
        public int LastCompletedLevelIndex
        {
            get { return _LastCompletedLevelIndex; }
            set { _LastCompletedLevelIndex = value; }
        }

        /// <summary>
        /// Twos-complement varints are compact for non-negative scores, but a negative int is
        /// sign-extended and costs ten bytes. Tag 2 and the int format match PlayerScoresDTO's
        /// list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"LevelHighScores", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> LevelHighScores
        {
            get { return _LevelHighScores; }
        }

        [global::ProtoBuf.ProtoMember(3, Name = @"LevelStarCounts", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> LevelStarCounts
        {
            get { return _LevelStarCounts; }
        }

        /// <summary>
        /// A single string field; any structure inside it is left to the code that reads it, and ""
        /// is the not-written value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"Powerups", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string Powerups
        {
            get { return _Powerups; }
            set { _Powerups = value; }
        }

        /// <summary>
        /// Each entry is an embedded PlayerGameLog message, read into new instances appended to the
        /// readonly list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name = @"GameLogs", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<PlayerGameLog> GameLogs
        {
            get { return _GameLogs; }
        }

        [global::ProtoBuf.ProtoMember(6, Name = @"PetSeenCounts", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> PetSeenCounts
        {
            get { return _PetSeenCounts; }
        }

        /// <summary>
        /// DefaultValue(null) means only a non-null array produces field 7.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"ExtendedPlayerState", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public byte[] ExtendedPlayerState
        {
            get { return _ExtendedPlayerState; }
            set { _ExtendedPlayerState = value; }
        }

        /// <summary>
        /// An empty string is not written, and absence reads back as the initializer below.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"SwrveUserId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string SwrveUserId
        {
            get { return _SwrveUserId; }
            set { _SwrveUserId = value; }
        }

        /// <summary>
        /// Like fields 10, 12 and 14, this embedded message stays null unless assigned or present
        /// on the wire. Readers must allow for null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"DialogManagerSaveData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DialogManagerSaveData DialogManagerSaveData
        {
            get { return _DialogManagerSaveData; }
            set { _DialogManagerSaveData = value; }
        }

        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"ChaseData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ChaseManagerDTO ChaseData
        {
            get { return _ChaseData; }
            set { _ChaseData = value; }
        }

        [global::ProtoBuf.ProtoMember(11, Name = @"PetUnlocksSeen", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<string> PetUnlocksSeen
        {
            get { return _PetUnlocksSeen; }
        }

        /// <summary>
        /// Same type and meaning as PlayerScoresDTO.PlayerProgress, but here it sits at tag 12
        /// instead of 3.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"PlayerProgress", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PlayerProgressSaveData PlayerProgress
        {
            get { return _PlayerProgress; }
            set { _PlayerProgress = value; }
        }

        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"SavePointId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string SavePointId
        {
            get { return _SavePointId; }
            set { _SavePointId = value; }
        }

        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"PlayerLives", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PlayerLivesDTO PlayerLives
        {
            get { return _PlayerLives; }
            set { _PlayerLives = value; }
        }

        /// <summary>
        /// A bool field is written only when true. An absent field leaves the backing field's
        /// default of false.
        /// </summary>
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"IgnoreProgressValidation", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool IgnoreProgressValidation
        {
            get { return _IgnoreProgressValidation; }
            set { _IgnoreProgressValidation = value; }
        }

        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"HasReceivedScratchReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool HasReceivedScratchReward
        {
            get { return _HasReceivedScratchReward; }
            set { _HasReceivedScratchReward = value; }
        }
        /// <summary>
        /// Unknown-field store, as in PlayerScoresDTO; a newer sender's extra fields are kept and
        /// re-emitted.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        /// <summary>
        /// Must match the DefaultValue(-1) on LastCompletedLevelIndex, as the example on that
        /// property shows.
        /// </summary>
        private int _LastCompletedLevelIndex = -1;
        private readonly List<int> _LevelHighScores = new List<int>();
        private readonly List<int> _LevelStarCounts = new List<int>();
        private string _Powerups = string.Empty;
        private readonly List<PlayerGameLog> _GameLogs = new List<PlayerGameLog>();
        private readonly List<int> _PetSeenCounts = new List<int>();
        private string _SwrveUserId = string.Empty;
        private readonly List<string> _PetUnlocksSeen = new List<string>();
        private string _SavePointId = string.Empty;
    }

    /// <summary>
    /// Result of setting player state: field 1 is a flag, and field 2 may carry back a full
    /// PlayerStateDTO.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"SetPlayerStateResponse")]
    [global::System.Serializable]
    public class SetPlayerStateResponse : global::ProtoBuf.IExtensible
    {
        private bool _ChecksumOK;
        private PlayerStateDTO _PlayerState;

        /// <summary>
        /// False is the default and is not written, so a reply without field 1 reads as false.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"ChecksumOK", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool ChecksumOK
        {
            get { return _ChecksumOK; }
            set { _ChecksumOK = value; }
        }

        /// <summary>
        /// Null unless the reply contains field 2, so callers must check before using it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"PlayerState", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PlayerStateDTO PlayerState
        {
            get { return _PlayerState; }
            set { _PlayerState = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// One log entry: a string id, an int result and a long time. Fields equal to "", 0 or 0L are
    /// left off the wire.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"PlayerGameLog")]
    [global::System.Serializable]
    public class PlayerGameLog : global::ProtoBuf.IExtensible
    {
        private string _Id = string.Empty;
        private int _Result;
        private long _Time;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"Id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string Id
        {
            get { return _Id; }
            set { _Id = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"Result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int Result
        {
            get { return _Result; }
            set { _Result = value; }
        }

        /// <summary>
        /// A long sent as a plain varint: any non-negative value up to long.MaxValue fits in at
        /// most nine bytes, and a negative one takes ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"Time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long Time
        {
            get { return _Time; }
            set { _Time = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Feedback report with thirteen scalar fields: strings default to "", ints to 0 and the bool
    /// to false, and each is written only when it differs from that default.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"UserFeedbackDTO")]
    [global::System.Serializable]
    public class UserFeedbackDTO : global::ProtoBuf.IExtensible
    {
        private string _SocialNetwork = string.Empty;
        private string _UserId = string.Empty;
        private string _GameVersion = string.Empty;
        private string _Message = string.Empty;
        private string _UserEmail = string.Empty;
        private string _OS = string.Empty;
        private string _DeviceManufacturer = string.Empty;
        private int _PixelHeight;
        private int _PixelWidth;
        private string _Language = string.Empty;
        private string _Level = string.Empty;
        private int _CoinBalance;
        private bool _Spender;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"SocialNetwork", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string SocialNetwork
        {
            get { return _SocialNetwork; }
            set { _SocialNetwork = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"UserId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string UserId
        {
            get { return _UserId; }
            set { _UserId = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"GameVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string GameVersion
        {
            get { return _GameVersion; }
            set { _GameVersion = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"Message", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string Message
        {
            get { return _Message; }
            set { _Message = value; }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"UserEmail", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string UserEmail
        {
            get { return _UserEmail; }
            set { _UserEmail = value; }
        }

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"OS", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string OS
        {
            get { return _OS; }
            set { _OS = value; }
        }

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"DeviceManufacturer", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string DeviceManufacturer
        {
            get { return _DeviceManufacturer; }
            set { _DeviceManufacturer = value; }
        }

        /// <summary>
        /// Height and width are plain ints with default 0, so an unset dimension is
        /// indistinguishable from one that was sent as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"PixelHeight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int PixelHeight
        {
            get { return _PixelHeight; }
            set { _PixelHeight = value; }
        }

        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"PixelWidth", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int PixelWidth
        {
            get { return _PixelWidth; }
            set { _PixelWidth = value; }
        }

        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"Language", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string Language
        {
            get { return _Language; }
            set { _Language = value; }
        }

        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"Level", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string Level
        {
            get { return _Level; }
            set { _Level = value; }
        }

        /// <summary>
        /// A zero balance is not written and reads back as 0. A negative balance would cost ten
        /// bytes in this format.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"CoinBalance", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int CoinBalance
        {
            get { return _CoinBalance; }
            set { _CoinBalance = value; }
        }

        /// <summary>
        /// Written only when true.
        /// </summary>
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"Spender", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool Spender
        {
            get { return _Spender; }
            set { _Spender = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// Wallet amounts, all longs with default 0. Here UserId is numeric, unlike the string UserId
    /// in PlayerScoresDTO and UserFeedbackDTO.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"WalletResponse")]
    [global::System.Serializable]
    public class WalletResponse : global::ProtoBuf.IExtensible
    {
        private long _UserId;
        private long _Balance;
        private long _TrueCurrency;
        private long _GrindCurrency;

        /// <summary>
        /// Zero is skipped on write, so an all-zero response serializes to an empty message and
        /// deserializes back to all zeros.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"UserId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long UserId
        {
            get { return _UserId; }
            set { _UserId = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"Balance", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long Balance
        {
            get { return _Balance; }
            set { _Balance = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"TrueCurrency", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long TrueCurrency
        {
            get { return _TrueCurrency; }
            set { _TrueCurrency = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"GrindCurrency", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long GrindCurrency
        {
            get { return _GrindCurrency; }
            set { _GrindCurrency = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    /// <summary>
    /// One-field request whose amount is a long at tag 1.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"GrantCurrencyRequest")]
    [global::System.Serializable]
    public class GrantCurrencyRequest : global::ProtoBuf.IExtensible
    {
        private long _Currency;

        /// <summary>
        /// A value of 0 is not written, so a request for 0 arrives as an empty message that reads
        /// back as 0. Nothing here restricts the sign of the amount.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"Currency", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long Currency
        {
            get { return _Currency; }
            set { _Currency = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
