/*
 * Pairs an optional SaveTime with a list of AuctionitemData records and carries both through the
 * protobuf wire format. The time is field 1 and the items field 2, both length-delimited;
 * MergeFrom(CodedInputStream) builds or reuses the SaveTime and appends items through the shared
 * codec, while unmatched tags are kept in _unknownFields. WriteTo emits the time only when it is
 * set, then the items, then the unknown fields, and CalculateSize counts the same pieces so the
 * outer length prefix agrees with the written bytes.
 */
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

namespace SaveDataPacket {

  #region Messages
  public sealed class AuctionData : pb::IMessage<AuctionData>, pb::IDeepCloneable<AuctionData> {
    private static readonly pb::MessageParser<AuctionData> _parser = new pb::MessageParser<AuctionData>(() => new AuctionData());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<AuctionData> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::SaveDataPacket.ProtoDataReflection.Descriptor.MessageTypes[19]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AuctionData() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AuctionData(AuctionData other) : this() {
      // Deep copy: the SaveTime is cloned when present and the item list clones each element, so
      // editing the copy leaves the source untouched.
      time_ = other.time_ != null ? other.time_.Clone() : null;
      items_ = other.items_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AuctionData Clone() {
      return new AuctionData(this);
    }

    /// <summary>Field number for the "time" field.</summary>
    public const int TimeFieldNumber = 1;
    private global::SaveDataPacket.SaveTime time_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SaveDataPacket.SaveTime Time {
      get { return time_; }
      set {
        time_ = value;
      }
    }

    /// <summary>Field number for the "items" field.</summary>
    public const int ItemsFieldNumber = 2;
    /// <summary>
    /// Tag 18 is field 2 with wire type 2, giving each item its own tagged, length-prefixed record.
    /// </summary>
    private static readonly pb::FieldCodec<global::SaveDataPacket.AuctionitemData> _repeated_items_codec
        = pb::FieldCodec.ForMessage(18, global::SaveDataPacket.AuctionitemData.Parser);
    private readonly pbc::RepeatedField<global::SaveDataPacket.AuctionitemData> items_ = new pbc::RepeatedField<global::SaveDataPacket.AuctionitemData>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::SaveDataPacket.AuctionitemData> Items {
      get { return items_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as AuctionData);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(AuctionData other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Time is compared by value through object.Equals, which treats two missing times as equal;
      // the item lists must match in length and order.
      if (!object.Equals(Time, other.Time)) return false;
      if(!items_.Equals(other.items_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Time joins the hash only when present; the item list is always mixed in, even when empty.
      if (time_ != null) hash ^= Time.GetHashCode();
      hash ^= items_.GetHashCode();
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
      if (time_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Time);
      }
      items_.WriteTo(output, _repeated_items_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (time_ != null) {
        // One tag byte plus the nested message's length prefix and body, as computed by
        // ComputeMessageSize.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Time);
      }
      size += items_.CalculateSize(_repeated_items_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(AuctionData other) {
      if (other == null) {
        return;
      }
      // A present time is merged field by field into the existing SaveTime, creating one first if
      // needed, rather than replacing the reference.
      if (other.time_ != null) {
        if (time_ == null) {
          Time = new global::SaveDataPacket.SaveTime();
        }
        Time.MergeFrom(other.Time);
      }
      // Items are appended, so merging the same data twice doubles the item list.
      items_.Add(other.items_);
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            // Several field-1 records in one input merge into a single SaveTime, consistent with
            // MergeFrom(AuctionData).
            if (time_ == null) {
              Time = new global::SaveDataPacket.SaveTime();
            }
            input.ReadMessage(Time);
            break;
          }
          case 18: {
            // Each tag-18 record adds one AuctionitemData parsed by the codec.
            items_.AddEntriesFrom(input, _repeated_items_codec);
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
