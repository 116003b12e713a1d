/*
 * Stores a string Id and four int32 values and serialises them as a flat protobuf message with no
 * nested types. Fields 1 to 5 are read in MergeFrom(CodedInputStream) by exact tag match, and
 * anything else, including a known field number sent with a different wire type, is preserved in
 * _unknownFields. Each int32 is written only when non-zero and the Id only when non-empty, and
 * CalculateSize mirrors those checks so an enclosing message's length prefix stays right.
 * AuctionData parses its item list through AuctionitemData.Parser.
 */
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

namespace SaveDataPacket {

  #region Messages
  public sealed class AuctionitemData : pb::IMessage<AuctionitemData>, pb::IDeepCloneable<AuctionitemData> {
    private static readonly pb::MessageParser<AuctionitemData> _parser = new pb::MessageParser<AuctionitemData>(() => new AuctionitemData());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<AuctionitemData> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::SaveDataPacket.ProtoDataReflection.Descriptor.MessageTypes[20]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AuctionitemData() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AuctionitemData(AuctionitemData other) : this() {
      // Every field is a string or int32, so field-by-field assignment already gives an
      // independent copy; only the unknown-field set is cloned.
      id_ = other.id_;
      bidNum_ = other.bidNum_;
      lastTime_ = other.lastTime_;
      state_ = other.state_;
      range_ = other.range_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AuctionitemData Clone() {
      return new AuctionitemData(this);
    }

    /// <summary>Field number for the "id" field.</summary>
    public const int IdFieldNumber = 1;
    private string id_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Id {
      get { return id_; }
      set {
        // Null throws; the empty string means no Id, which WriteTo then omits.
        id_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "bidNum" field.</summary>
    public const int BidNumFieldNumber = 2;
    /// <summary>
    /// The four int32 fields default to 0, and 0 is treated as unset: it is never written and never
    /// overwrites during a merge.
    /// </summary>
    private int bidNum_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int BidNum {
      get { return bidNum_; }
      set {
        bidNum_ = value;
      }
    }

    /// <summary>Field number for the "lastTime" field.</summary>
    public const int LastTimeFieldNumber = 3;
    private int lastTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int LastTime {
      get { return lastTime_; }
      set {
        lastTime_ = value;
      }
    }

    /// <summary>Field number for the "state" field.</summary>
    public const int StateFieldNumber = 4;
    private int state_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int State {
      get { return state_; }
      set {
        state_ = value;
      }
    }

    /// <summary>Field number for the "range" field.</summary>
    public const int RangeFieldNumber = 5;
    private int range_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Range {
      get { return range_; }
      set {
        range_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as AuctionitemData);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(AuctionitemData other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Values are compared in field-number order, then the unknown fields; the first difference
      // returns false.
      if (Id != other.Id) return false;
      if (BidNum != other.BidNum) return false;
      if (LastTime != other.LastTime) return false;
      if (State != other.State) return false;
      if (Range != other.Range) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Zero and empty values are left out of the XOR, so a default instance with no unknown
      // fields hashes to 1.
      if (Id.Length != 0) hash ^= Id.GetHashCode();
      if (BidNum != 0) hash ^= BidNum.GetHashCode();
      if (LastTime != 0) hash ^= LastTime.GetHashCode();
      if (State != 0) hash ^= State.GetHashCode();
      if (Range != 0) hash ^= Range.GetHashCode();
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
      if (BidNum != 0) {
        // Tags 16, 24, 32 and 40 are fields 2 to 5 with wire type 0 (varint), each computed as
        // field number times eight.
        output.WriteRawTag(16);
        output.WriteInt32(BidNum);
      }
      if (LastTime != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(LastTime);
      }
      if (State != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(State);
      }
      if (Range != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(Range);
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
      if (BidNum != 0) {
        // An int32 varint takes one byte for 1 to 127, two for 128 to 16383 and so on, while
        // negative values are sign-extended to ten bytes; for BidNum = 300 this adds 1 + 2 = 3.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(BidNum);
      }
      if (LastTime != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(LastTime);
      }
      if (State != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(State);
      }
      if (Range != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Range);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(AuctionitemData other) {
      if (other == null) {
        return;
      }
      // Only non-default values from other are copied, so a merge cannot bring a value back to 0
      // or an empty Id.
      if (other.Id.Length != 0) {
        Id = other.Id;
      }
      if (other.BidNum != 0) {
        BidNum = other.BidNum;
      }
      if (other.LastTime != 0) {
        LastTime = other.LastTime;
      }
      if (other.State != 0) {
        State = other.State;
      }
      if (other.Range != 0) {
        Range = other.Range;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      // A wire type of 4 marks an end-group tag, which this message never expects, so reading
      // stops there.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            // A later occurrence of the same tag overwrites the earlier value, so the last one in
            // the input wins.
            Id = input.ReadString();
            break;
          }
          case 16: {
            BidNum = input.ReadInt32();
            break;
          }
          case 24: {
            LastTime = input.ReadInt32();
            break;
          }
          case 32: {
            State = input.ReadInt32();
            break;
          }
          case 40: {
            Range = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
