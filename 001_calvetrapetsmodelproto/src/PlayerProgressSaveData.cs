/*
 * Protocol Buffers message for a player's saved progress: a repeated chapter list as field 1, an
 * optional orange-throne record as field 2, and storage for undeclared fields.
 */
namespace calvetra.pets.model.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayerProgressSaveData")]
    public class PlayerProgressSaveData : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Created eagerly and readonly, so Chapters is never null and deserialization adds to this
        /// list rather than replacing it.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::calvetra.pets.model.proto.ChapterSaveData> _Chapters = new global::System.Collections.Generic.List<global::calvetra.pets.model.proto.ChapterSaveData>();
        [global::ProtoBuf.ProtoMember(1, Name=@"Chapters", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::calvetra.pets.model.proto.ChapterSaveData> Chapters
        {
            get { return _Chapters; }
        }
  
        private global::calvetra.pets.model.proto.OrangeThroneSaveData _OrangeThrone = null;
        /// <summary>
        /// Optional field 2 stays null when absent from the input.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"OrangeThrone", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::calvetra.pets.model.proto.OrangeThroneSaveData OrangeThrone
        {
            get { return _OrangeThrone; }
            set { _OrangeThrone = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Gives protobuf-net the store for unknown fields; the helper allocates it only when
        /// createIfMissing is true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
