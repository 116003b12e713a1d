/*
 * Holds three string fields, Com, Itemid and Id, as one protobuf message; it is the element type
 * of both lists in CoomperatorData. Each setter rejects null, so every string is at least empty.
 * That lets WriteTo, CalculateSize, GetHashCode and MergeFrom test Length with no null checks. An
 * empty string counts as unset: it is left off the wire, adds nothing to the hash and is not
 * copied by MergeFrom. Bytes are read through Parser and MergeFrom(CodedInputStream), and unknown
 * tags are kept and written back after the known fields.
 */
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

namespace SaveDataPacket {

  #region Messages
  public sealed class CoomperatorItem : pb::IMessage<CoomperatorItem>, pb::IDeepCloneable<CoomperatorItem> {
    private static readonly pb::MessageParser<CoomperatorItem> _parser = new pb::MessageParser<CoomperatorItem>(() => new CoomperatorItem());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<CoomperatorItem> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 26 in ProtoDataReflection's descriptor list must be this message's position there.
      get { return global::SaveDataPacket.ProtoDataReflection.Descriptor.MessageTypes[26]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CoomperatorItem() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CoomperatorItem(CoomperatorItem other) : this() {
      // Strings are immutable, so copying the reference is enough for an independent copy.
      com_ = other.com_;
      itemid_ = other.itemid_;
      id_ = other.id_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CoomperatorItem Clone() {
      return new CoomperatorItem(this);
    }

    /// <summary>Field number for the "com" field.</summary>
    public const int ComFieldNumber = 1;
    /// <summary>
    /// Starts empty rather than null, which is the protobuf default for a string field.
    /// </summary>
    private string com_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Com {
      get { return com_; }
      set {
        // CheckNotNull throws ArgumentNullException on null, keeping the non-null rule that the
        // Length checks depend on.
        com_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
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

    /// <summary>Field number for the "id" field.</summary>
    public const int IdFieldNumber = 3;
    private string id_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Id {
      get { return id_; }
      set {
        id_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as CoomperatorItem);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(CoomperatorItem other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // String != compares contents ordinally, not references.
      if (Com != other.Com) return false;
      if (Itemid != other.Itemid) return false;
      if (Id != other.Id) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Empty strings are skipped to mirror WriteTo, which also leaves them out.
      if (Com.Length != 0) hash ^= Com.GetHashCode();
      if (Itemid.Length != 0) hash ^= Itemid.GetHashCode();
      if (Id.Length != 0) hash ^= Id.GetHashCode();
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
      if (Com.Length != 0) {
        // 10 = (1 << 3) | 2, a length-delimited field; WriteString writes the UTF-8 byte length
        // and then the bytes.
        output.WriteRawTag(10);
        output.WriteString(Com);
      }
      if (Itemid.Length != 0) {
        // 18 = (2 << 3) | 2.
        output.WriteRawTag(18);
        output.WriteString(Itemid);
      }
      if (Id.Length != 0) {
        // 26 = (3 << 3) | 2.
        output.WriteRawTag(26);
        output.WriteString(Id);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Com.Length != 0) {
        // One tag byte plus the length prefix plus the UTF-8 bytes: a Com of "abc" gives 1 + 1 + 3
        // = 5.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Com);
      }
      if (Itemid.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Itemid);
      }
      if (Id.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Id);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(CoomperatorItem other) {
      if (other == null) {
        return;
      }
      // Only non-empty strings overwrite, so merging in an item with an empty Com keeps this
      // item's Com.
      if (other.Com.Length != 0) {
        Com = other.Com;
      }
      if (other.Itemid.Length != 0) {
        Itemid = other.Itemid;
      }
      if (other.Id.Length != 0) {
        Id = other.Id;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      // An end-group wire type, 4, stops the read loop at once.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            // Other tags are stored raw and re-emitted by WriteTo, so unknown fields survive a
            // round trip.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            // ReadString decodes UTF-8; if tag 10 appears more than once, the last one wins.
            Com = input.ReadString();
            break;
          }
          case 18: {
            Itemid = input.ReadString();
            break;
          }
          case 26: {
            Id = input.ReadString();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
