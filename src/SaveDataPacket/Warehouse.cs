/*
 * Protobuf message for a stored item entry, with two strings packetid and itemid, a float num and
 * an Itemtype type, plus the code to read, write, compare and copy it. A field at its default is
 * left out of GetHashCode, WriteTo and CalculateSize, and MergeFrom(Warehouse) does not copy it.
 * The defaults are an empty string, 0, or Itemtype.Material. As a result, a Type of Material
 * cannot be told apart from an unset one once the message is written and read back. Parsing sends
 * each tag to its field and keeps unrecognized tags in _unknownFields, which WriteTo appends after
 * the known fields.
 */
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

namespace SaveDataPacket {

  #region Messages
  public sealed class Warehouse : pb::IMessage<Warehouse>, pb::IDeepCloneable<Warehouse> {
    /// <summary>
    /// One parser shared by all callers; each parse starts from a fresh instance with all fields at
    /// their defaults.
    /// </summary>
    private static readonly pb::MessageParser<Warehouse> _parser = new pb::MessageParser<Warehouse>(() => new Warehouse());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Warehouse> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 4 into the message types of the generated reflection class; it must match this
      // message's position there.
      get { return global::SaveDataPacket.ProtoDataReflection.Descriptor.MessageTypes[4]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Warehouse() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Warehouse(Warehouse other) : this() {
      packetid_ = other.packetid_;
      itemid_ = other.itemid_;
      num_ = other.num_;
      type_ = other.type_;
      // Every known field is a string, float or enum, so plain assignment gives a full copy; only
      // the unknown-field set needs its own clone.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Warehouse Clone() {
      return new Warehouse(this);
    }

    /// <summary>Field number for the "packetid" field.</summary>
    public const int PacketidFieldNumber = 1;
    private string packetid_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Packetid {
      get { return packetid_; }
      set {
        // Rejecting null keeps Packetid non-null for the Length checks below; Itemid's setter does
        // the same.
        packetid_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "itemid" field.</summary>
    public const int ItemidFieldNumber = 2;
    private string itemid_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Itemid {
      get { return itemid_; }
      set {
        itemid_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "num" field.</summary>
    public const int NumFieldNumber = 3;
    private float num_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float Num {
      get { return num_; }
      set {
        num_ = value;
      }
    }

    /// <summary>Field number for the "type" field.</summary>
    public const int TypeFieldNumber = 4;
    /// <summary>
    /// Material is the starting value and counts as the default in every check below, the way empty
    /// strings and 0 do.
    /// </summary>
    private global::SaveDataPacket.Itemtype type_ = global::SaveDataPacket.Itemtype.Material;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SaveDataPacket.Itemtype Type {
      get { return type_; }
      set {
        type_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Warehouse);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Warehouse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Packetid != other.Packetid) return false;
      if (Itemid != other.Itemid) return false;
      // Compares the float bits, so NaN equals a NaN with the same bits, while 0 and -0 are
      // unequal.
      if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(Num, other.Num)) return false;
      if (Type != other.Type) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (Packetid.Length != 0) hash ^= Packetid.GetHashCode();
      if (Itemid.Length != 0) hash ^= Itemid.GetHashCode();
      if (Num != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(Num);
      // Default-valued fields add nothing. For example, with only Itemid set, hash = 1 XOR
      // Itemid.GetHashCode().
      if (Type != global::SaveDataPacket.Itemtype.Material) hash ^= Type.GetHashCode();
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
      if (Packetid.Length != 0) {
        // Tags are the field number shifted left by 3, ORed with the wire type: 10 = 1<<3|2 and 18
        // = 2<<3|2 for the strings, 29 = 3<<3|5 for the fixed 32-bit float.
        output.WriteRawTag(10);
        output.WriteString(Packetid);
      }
      if (Itemid.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Itemid);
      }
      if (Num != 0F) {
        output.WriteRawTag(29);
        output.WriteFloat(Num);
      }
      if (Type != global::SaveDataPacket.Itemtype.Material) {
        // 32 = 4<<3|0: the enum is written as a varint of its int value.
        output.WriteRawTag(32);
        output.WriteEnum((int) Type);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Packetid.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Packetid);
      }
      if (Itemid.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Itemid);
      }
      if (Num != 0F) {
        size += 1 + 4;
      }
      if (Type != global::SaveDataPacket.Itemtype.Material) {
        // ComputeEnumSize gives the varint length of the enum's int value; the 1 is the tag byte.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Type);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Warehouse other) {
      if (other == null) {
        return;
      }
      // Only fields set in other overwrite, so merging can never reset a field to empty, 0 or
      // Material.
      if (other.Packetid.Length != 0) {
        Packetid = other.Packetid;
      }
      if (other.Itemid.Length != 0) {
        Itemid = other.Itemid;
      }
      if (other.Num != 0F) {
        Num = other.Num;
      }
      if (other.Type != global::SaveDataPacket.Itemtype.Material) {
        Type = other.Type;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      // Wire type 4 closes a group; returning leaves the rest of the input to whoever opened it.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            // Any other tag is kept as an unknown field and written back out later. This includes
            // a known field number that arrives with a different wire type.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            Packetid = input.ReadString();
            break;
          }
          case 18: {
            Itemid = input.ReadString();
            break;
          }
          case 29: {
            Num = input.ReadFloat();
            break;
          }
          case 32: {
            // The cast accepts any number, so a value Itemtype does not define is stored as it is
            // rather than rejected.
            Type = (global::SaveDataPacket.Itemtype) input.ReadEnum();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
