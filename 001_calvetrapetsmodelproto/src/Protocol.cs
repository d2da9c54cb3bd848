/*
 * Defines protobuf-net message contracts: three requests carrying receipt or signed-purchase data
 * for a user, a wallet creation request, a transaction request naming an item, and a transaction
 * response with balances and their changes. Each class is a plain property bag with no logic or
 * shared state. protobuf-net reads the ProtoContract and ProtoMember attributes to map each
 * property to a numbered wire field, builds instances through the parameterless constructor, and
 * sets properties as fields arrive. Every 64-bit integer uses fixed-width encoding, and every
 * string starts empty rather than null. Fields the reader does not recognise are kept per instance
 * so they can be written back out.
 */
using System;
using ProtoBuf;

namespace calvetra.pets.model.proto
{
    /// <summary>
    /// The contract name is the message name protobuf-net uses when it describes the schema. Tags 1
    /// to 6 are the wire identity of the fields, so renumbering or reusing a tag breaks
    /// compatibility with peers that already encode this message.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"AppleReceiptVerificationRequest")]
    public class AppleReceiptVerificationRequest : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The serializer needs a public parameterless constructor to create instances while
        /// deserializing. Because the constructor runs, the field initializers below also run, so a
        /// field absent from the input keeps its initial value.
        /// </summary>
        public AppleReceiptVerificationRequest() {}
        
        /// <summary>
        /// Stays 0 until set, and 0 matches the DefaultValue below, so an unset user id is not
        /// written at all.
        /// </summary>
        private long _UserId;
        /// <summary>
        /// FixedSize encodes the long as fixed64, which is 8 bytes whatever its magnitude, instead
        /// of a varint. For example, UserId 5 is written as the key byte 9 ((1 &lt;&lt; 3) | 1 for
        /// wire type 1) followed by 8 bytes. A varint would need 10 bytes for any negative value
        /// but only 1 byte for 5.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"UserId", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long UserId
        {
            get { return _UserId; }
            set { _UserId = value; }
        }
        /// <summary>
        /// Starting at string.Empty instead of null means readers see an empty receipt, not null,
        /// when the field was never sent.
        /// </summary>
        private string _Receipt = string.Empty;
        /// <summary>
        /// Strings travel as length-delimited fields, so the key here is (2 &lt;&lt; 3) | 2 = 18.
        /// With IsRequired false, protobuf-net omits a value equal to the DefaultValue of "", so an
        /// empty Receipt is not written. The reader then keeps its own string.Empty, and both ends
        /// agree.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Receipt", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string Receipt
        {
            get { return _Receipt; }
            set { _Receipt = value; }
        }
        private string _DefId = string.Empty;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"DefId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string DefId
        {
            get { return _DefId; }
            set { _DefId = value; }
        }
        private string _TransactionId = string.Empty;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"TransactionId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string TransactionId
        {
            get { return _TransactionId; }
            set { _TransactionId = value; }
        }
        private string _Env = string.Empty;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"Env", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string Env
        {
            get { return _Env; }
            set { _Env = value; }
        }
        private string _Version = string.Empty;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"Version", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string Version
        {
            get { return _Version; }
            set { _Version = value; }
        }
        /// <summary>
        /// Created lazily and stays null until protobuf-net needs somewhere to store fields whose
        /// tags this class does not declare.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Implemented explicitly, so it is reachable only through IExtensible.
        /// Extensible.GetExtensionObject returns the existing store, or allocates one into the
        /// field by ref when createIfMissing is true. Unknown tags from a newer peer therefore
        /// survive a read and re-write.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

  /// <summary>
  /// Carries only tag 1. Any other field a sender adds lands in the extension store instead of
  /// failing the read.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CreateWalletRequest")]
    public class CreateWalletRequest : global::ProtoBuf.IExtensible
    {
        public CreateWalletRequest() {}

        private long _UserId;
        /// <summary>
        /// Same tag, fixed64 format and zero default as the UserId of the other messages, so a
        /// reader that only looks at tag 1 reads it the same way in every message here.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"UserId", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long UserId
        {
            get { return _UserId; }
            set { _UserId = value; }
        }

        /// <summary>
        /// Same lazily created unknown-field store as in the receipt request; each instance owns
        /// its own.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }

    /// <summary>
    /// Field order differs from the receipt request: tag 2 is ProductId here and tags 3 and 4 are
    /// TransactionId and DefId. Matching field names across messages therefore does not mean
    /// matching tag numbers.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DebugReceiptVerificationRequest")]
    public class DebugReceiptVerificationRequest : global::ProtoBuf.IExtensible
    {
        public DebugReceiptVerificationRequest() {}

        private long _UserId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"UserId", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long UserId
        {
            get { return _UserId; }
            set { _UserId = value; }
        }

        /// <summary>
        /// Initialised empty, so a request deserialized without tag 2 exposes "" rather than null.
        /// </summary>
        private string _ProductId = string.Empty;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ProductId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string ProductId
        {
            get { return _ProductId; }
            set { _ProductId = value; }
        }

        private string _TransactionId = string.Empty;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"TransactionId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string TransactionId
        {
            get { return _TransactionId; }
            set { _TransactionId = value; }
        }

        private string _DefId = string.Empty;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"DefId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string DefId
        {
            get { return _DefId; }
            set { _DefId = value; }
        }

        private string _Env = string.Empty;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"Env", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string Env
        {
            get { return _Env; }
            set { _Env = value; }
        }

        private string _Version = string.Empty;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"Version", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string Version
        {
            get { return _Version; }
            set { _Version = value; }
        }

        /// <summary>
        /// Lets this message round-trip fields it does not declare.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Follows the receipt request layout for tags 1, 4, 5 and 6, but tags 2 and 3 carry two
    /// separate strings instead of one receipt and a transaction id.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GoogleVerificationRequest")]
    public class GoogleVerificationRequest : global::ProtoBuf.IExtensible
    {
        public GoogleVerificationRequest() {}
        
        private long _UserId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"UserId", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long UserId
        {
            get { return _UserId; }
            set { _UserId = value; }
        }
        /// <summary>
        /// An empty value here is not written, because it equals the declared default.
        /// </summary>
        private string _SignedData = string.Empty;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"SignedData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string SignedData
        {
            get { return _SignedData; }
            set { _SignedData = value; }
        }
        private string _Signature = string.Empty;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Signature", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string Signature
        {
            get { return _Signature; }
            set { _Signature = value; }
        }
        private string _DefId = string.Empty;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"DefId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string DefId
        {
            get { return _DefId; }
            set { _DefId = value; }
        }
        private string _Env = string.Empty;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"Env", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string Env
        {
            get { return _Env; }
            set { _Env = value; }
        }
        private string _Version = string.Empty;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"Version", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string Version
        {
            get { return _Version; }
            set { _Version = value; }
        }
        /// <summary>
        /// Stays null unless unknown fields arrive or extension data is requested with
        /// createIfMissing set.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Tags 5 and 6 match the other requests, while tags 2 to 4 hold ItemId, DefId and
    /// TransactionId in that order.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"TransactionRequest")]
    public class TransactionRequest : global::ProtoBuf.IExtensible
    {
        public TransactionRequest() {}
        
        private long _UserId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"UserId", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long UserId
        {
            get { return _UserId; }
            set { _UserId = value; }
        }
        /// <summary>
        /// Tag 2 string, initialised empty, so an omitted ItemId reads as "".
        /// </summary>
        private string _ItemId = string.Empty;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ItemId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string ItemId
        {
            get { return _ItemId; }
            set { _ItemId = value; }
        }
        private string _DefId = string.Empty;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"DefId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string DefId
        {
            get { return _DefId; }
            set { _DefId = value; }
        }
        private string _TransactionId = string.Empty;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"TransactionId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string TransactionId
        {
            get { return _TransactionId; }
            set { _TransactionId = value; }
        }
        private string _Env = string.Empty;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"Env", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string Env
        {
            get { return _Env; }
            set { _Env = value; }
        }
        private string _Version = string.Empty;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"Version", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string Version
        {
            get { return _Version; }
            set { _Version = value; }
        }
        /// <summary>
        /// Each request and response instance keeps its own unknown-field store, and none is shared
        /// between messages.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// All seven fields are signed 64-bit values in fixed64 format, so each one that is written
    /// costs 9 bytes (a one-byte key and 8 data bytes). Any field equal to 0 is skipped because it
    /// matches its DefaultValue.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"TransactionResponse")]
    public class TransactionResponse : global::ProtoBuf.IExtensible
    {
        public TransactionResponse() {}

        private long _UserId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"UserId", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long UserId
        {
            get { return _UserId; }
            set { _UserId = value; }
        }
        /// <summary>
        /// A zero balance is not written, but the reader's field also starts at 0, so the value
        /// still comes through as 0.
        /// </summary>
        private long _Balance;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Balance", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long Balance
        {
            get { return _Balance; }
            set { _Balance = value; }
        }
        /// <summary>
        /// Nothing in this class ties a change to its total: Balance and BalanceChange are set and
        /// sent independently, with no check that they are consistent. For example, Balance 100
        /// with BalanceChange -20 is encoded as is. Because the format is fixed64, the negative -20
        /// takes 8 bytes rather than the 10 a varint would need.
        /// </summary>
        private long _BalanceChange;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"BalanceChange", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long BalanceChange
        {
            get { return _BalanceChange; }
            set { _BalanceChange = value; }
        }
        private long _TrueCurrency;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"TrueCurrency", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long TrueCurrency
        {
            get { return _TrueCurrency; }
            set { _TrueCurrency = value; }
        }
        /// <summary>
        /// Same fixed64 pairing with TrueCurrency as BalanceChange has with Balance.
        /// </summary>
        private long _TrueCurrencyChange;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"TrueCurrencyChange", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long TrueCurrencyChange
        {
            get { return _TrueCurrencyChange; }
            set { _TrueCurrencyChange = value; }
        }
        /// <summary>
        /// Tags 6 and 7 continue the pattern of a value followed by its change.
        /// </summary>
        private long _GrindCurrency;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"GrindCurrency", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long GrindCurrency
        {
            get { return _GrindCurrency; }
            set { _GrindCurrency = value; }
        }
        private long _GrindCurrencyChange;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"GrindCurrencyChange", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long GrindCurrencyChange
        {
            get { return _GrindCurrencyChange; }
            set { _GrindCurrencyChange = value; }
        }

        /// <summary>
        /// Lets a response built by a newer peer keep its extra fields when it is deserialized and
        /// serialized again.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }
}
