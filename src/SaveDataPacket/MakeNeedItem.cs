/*
 * A protobuf message with a string Id, an int Num and a float Use. WriteTo skips default values,
 * CalculateSize counts exactly what WriteTo emits, and the stream MergeFrom reads the same tags
 * back, keeping unrecognised ones in _unknownFields for later output. Clone, Equals and
 * GetHashCode cover the same three fields.
 */
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

namespace SaveDataPacket {

  #region Messages
  public sealed class MakeNeedItem : pb::IMessage<MakeNeedItem>, pb::IDeepCloneable<MakeNeedItem> {
    /// <summary>
    /// One shared parser; each parse fills a new empty MakeNeedItem through the stream MergeFrom.
    /// </summary>
    private static readonly pb::MessageParser<MakeNeedItem> _parser = new pb::MessageParser<MakeNeedItem>(() => new MakeNeedItem());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MakeNeedItem> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 7 selects this message from the schema's message list in ProtoDataReflection and
      // must match its position there.
      get { return global::SaveDataPacket.ProtoDataReflection.Descriptor.MessageTypes[7]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MakeNeedItem() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MakeNeedItem(MakeNeedItem other) : this() {
      id_ = other.id_;
      num_ = other.num_;
      use_ = other.use_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MakeNeedItem Clone() {
      return new MakeNeedItem(this);
    }

    /// <summary>Field number for the "id" field.</summary>
    public const int IdFieldNumber = 1;
    private string id_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Id {
      get { return id_; }
      set {
        // Rejects null with ArgumentNullException; the field's empty state is "".
        id_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "num" field.</summary>
    public const int NumFieldNumber = 2;
    /// <summary>
    /// Num 0 means "not set": it is not written, and MergeFrom will not copy it over a non-zero
    /// value.
    /// </summary>
    private int num_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Num {
      get { return num_; }
      set {
        num_ = value;
      }
    }

    /// <summary>Field number for the "use" field.</summary>
    public const int UseFieldNumber = 3;
    private float use_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float Use {
      get { return use_; }
      set {
        use_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as MakeNeedItem);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(MakeNeedItem other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Id != other.Id) return false;
      if (Num != other.Num) return false;
      // Use is compared bit for bit, so identical-bit NaNs match and 0.0 differs from -0.0.
      if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(Use, other.Use)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // The hash starts at 1 and XORs in only the non-default fields; an empty message therefore
      // hashes to 1.
      int hash = 1;
      if (Id.Length != 0) hash ^= Id.GetHashCode();
      if (Num != 0) hash ^= Num.GetHashCode();
      if (Use != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(Use);
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Id.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(Id);
      }
      if (Num != 0) {
        // Tag 16 is field 2 with wire type 0 (varint); tag 29 below is field 3 as a fixed 4-byte
        // float.
        output.WriteRawTag(16);
        output.WriteInt32(Num);
      }
      if (Use != 0F) {
        output.WriteRawTag(29);
        output.WriteFloat(Use);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Id.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Id);
      }
      if (Num != 0) {
        // An int32 is sized as a varint: Num 5 costs 1 + 1 = 2 bytes, 300 costs 1 + 2 = 3, and any
        // negative Num costs 1 + 10 because it is sign-extended to 64 bits.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Num);
      }
      if (Use != 0F) {
        size += 1 + 4;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Overwrites only with non-default values from other, so Num 0 or Use 0 in other leaves this
    /// message's values alone. A null other is ignored.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(MakeNeedItem other) {
      if (other == null) {
        return;
      }
      if (other.Id.Length != 0) {
        Id = other.Id;
      }
      if (other.Num != 0) {
        Num = other.Num;
      }
      if (other.Use != 0F) {
        Use = other.Use;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // The loop stops when ReadTag returns 0 (end of input or of the current length limit); wire
      // type 4 below returns so the group's opener can consume it.
      while ((tag = input.ReadTag()) != 0) {
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            // Unrecognised tags are kept so that WriteTo can write them out again.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            Id = input.ReadString();
            break;
          }
          case 16: {
            // ReadInt32 accepts the 10-byte form of a negative value, matching WriteInt32.
            Num = input.ReadInt32();
            break;
          }
          case 29: {
            Use = input.ReadFloat();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
