/*
 * Holds a protobuf message of four numbers: a float Odds, an int Num, a long BuyNum and an int
 * Right. HorseRaceData keeps a list of these, plus one more in its WinHorse field. Zero counts as
 * unset throughout: zero fields are not written, not sized, not hashed and not copied by
 * MergeFrom. Odds is compared and hashed by its bit pattern rather than by float ==. On the wire,
 * Odds takes a fixed four bytes while the integer fields use variable-length varints.
 */
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

namespace SaveDataPacket {

  #region Messages
  public sealed class HorseData : pb::IMessage<HorseData>, pb::IDeepCloneable<HorseData> {
    private static readonly pb::MessageParser<HorseData> _parser = new pb::MessageParser<HorseData>(() => new HorseData());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<HorseData> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 15 must be this message's position in ProtoDataReflection's descriptor list.
      get { return global::SaveDataPacket.ProtoDataReflection.Descriptor.MessageTypes[15]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public HorseData() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public HorseData(HorseData other) : this() {
      // All fields are value types, so plain assignment gives a full copy.
      odds_ = other.odds_;
      num_ = other.num_;
      buyNum_ = other.buyNum_;
      right_ = other.right_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public HorseData Clone() {
      return new HorseData(this);
    }

    /// <summary>Field number for the "odds" field.</summary>
    public const int OddsFieldNumber = 1;
    private float odds_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float Odds {
      get { return odds_; }
      set {
        odds_ = value;
      }
    }

    /// <summary>Field number for the "num" field.</summary>
    public const int NumFieldNumber = 2;
    private int num_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Num {
      get { return num_; }
      set {
        num_ = value;
      }
    }

    /// <summary>Field number for the "buyNum" field.</summary>
    public const int BuyNumFieldNumber = 3;
    private long buyNum_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long BuyNum {
      get { return buyNum_; }
      set {
        buyNum_ = value;
      }
    }

    /// <summary>Field number for the "right" field.</summary>
    public const int RightFieldNumber = 4;
    private int right_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Right {
      get { return right_; }
      set {
        right_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as HorseData);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(HorseData other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Bitwise comparison makes two NaN Odds equal and treats 0.0 and -0.0 as different, unlike
      // ==.
      if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(Odds, other.Odds)) return false;
      if (Num != other.Num) return false;
      if (BuyNum != other.BuyNum) return false;
      if (Right != other.Right) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Uses the same bitwise comparer as Equals, so messages that compare equal also hash alike.
      if (Odds != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(Odds);
      if (Num != 0) hash ^= Num.GetHashCode();
      if (BuyNum != 0L) hash ^= BuyNum.GetHashCode();
      if (Right != 0) hash ^= Right.GetHashCode();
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
      if (Odds != 0F) {
        // 13 = (1 << 3) | 5; wire type 5 is a fixed 32-bit value.
        output.WriteRawTag(13);
        output.WriteFloat(Odds);
      }
      if (Num != 0) {
        // 16 = (2 << 3) | 0, a varint.
        output.WriteRawTag(16);
        output.WriteInt32(Num);
      }
      if (BuyNum != 0L) {
        // 24 = (3 << 3) | 0; WriteInt64 writes a varint, so a BuyNum of 300 takes two bytes and a
        // negative one takes ten.
        output.WriteRawTag(24);
        output.WriteInt64(BuyNum);
      }
      if (Right != 0) {
        // 32 = (4 << 3) | 0.
        output.WriteRawTag(32);
        output.WriteInt32(Right);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Odds != 0F) {
        // One tag byte plus four fixed float bytes, so 5 bytes whatever the value.
        size += 1 + 4;
      }
      if (Num != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Num);
      }
      if (BuyNum != 0L) {
        // For example, BuyNum 300 gives 1 + 2 = 3 bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(BuyNum);
      }
      if (Right != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Right);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(HorseData other) {
      if (other == null) {
        return;
      }
      // Non-zero values in other overwrite; zeros leave this message's values as they are.
      if (other.Odds != 0F) {
        Odds = other.Odds;
      }
      if (other.Num != 0) {
        Num = other.Num;
      }
      if (other.BuyNum != 0L) {
        BuyNum = other.BuyNum;
      }
      if (other.Right != 0) {
        Right = other.Right;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      // End-group wire type 4 aborts the loop.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            // Unrecognised tags are kept raw for WriteTo to emit again, including a known field
            // number sent with an unexpected wire type.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 13: {
            // For these single-value fields, the last occurrence of each tag wins.
            Odds = input.ReadFloat();
            break;
          }
          case 16: {
            Num = input.ReadInt32();
            break;
          }
          case 24: {
            BuyNum = input.ReadInt64();
            break;
          }
          case 32: {
            Right = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
