/*
 * Holds a list of AchieveData entries together with an int32 value and three bool flags, and
 * serialises them as one protobuf message. Reads go through Parser or MergeFrom(CodedInputStream),
 * which appends each length-delimited field-1 record to the Achieves_ list via a shared codec and
 * assigns the scalars directly; unrecognised tags land in _unknownFields. WriteTo and
 * CalculateSize walk the same fields in the same order and skip the same defaults, so the size
 * computed first matches the bytes written. The list has only a getter over a readonly field, so
 * callers add, remove and edit entries in place.
 */
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

namespace SaveDataPacket {

  #region Messages
  public sealed class Achieves : pb::IMessage<Achieves>, pb::IDeepCloneable<Achieves> {
    private static readonly pb::MessageParser<Achieves> _parser = new pb::MessageParser<Achieves>(() => new Achieves());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Achieves> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::SaveDataPacket.ProtoDataReflection.Descriptor.MessageTypes[29]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Achieves() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Achieves(Achieves other) : this() {
      // RepeatedField.Clone also clones each AchieveData element, so the copy shares no mutable
      // entries with the original.
      achieves_ = other.achieves_.Clone();
      timeTimes_ = other.timeTimes_;
      isBuySpeed_ = other.isBuySpeed_;
      isBuyGreenHandPacket_ = other.isBuyGreenHandPacket_;
      isBuyAdSkip_ = other.isBuyAdSkip_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Achieves Clone() {
      return new Achieves(this);
    }

    /// <summary>Field number for the "achieves" field.</summary>
    public const int Achieves_FieldNumber = 1;
    /// <summary>
    /// Tag 10 is field 1 with wire type 2; the codec writes each AchieveData as its own tagged,
    /// length-prefixed record and parses elements through AchieveData.Parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::SaveDataPacket.AchieveData> _repeated_achieves_codec
        = pb::FieldCodec.ForMessage(10, global::SaveDataPacket.AchieveData.Parser);
    /// <summary>
    /// Readonly and created with the instance, so the list is never null; Equals, GetHashCode,
    /// WriteTo and CalculateSize use it without a null check.
    /// </summary>
    private readonly pbc::RepeatedField<global::SaveDataPacket.AchieveData> achieves_ = new pbc::RepeatedField<global::SaveDataPacket.AchieveData>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::SaveDataPacket.AchieveData> Achieves_ {
      get { return achieves_; }
    }

    /// <summary>Field number for the "timeTimes" field.</summary>
    public const int TimeTimesFieldNumber = 2;
    private int timeTimes_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int TimeTimes {
      get { return timeTimes_; }
      set {
        timeTimes_ = value;
      }
    }

    /// <summary>Field number for the "isBuySpeed" field.</summary>
    public const int IsBuySpeedFieldNumber = 3;
    private bool isBuySpeed_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsBuySpeed {
      get { return isBuySpeed_; }
      set {
        isBuySpeed_ = value;
      }
    }

    /// <summary>Field number for the "isBuyGreenHandPacket" field.</summary>
    public const int IsBuyGreenHandPacketFieldNumber = 4;
    private bool isBuyGreenHandPacket_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsBuyGreenHandPacket {
      get { return isBuyGreenHandPacket_; }
      set {
        isBuyGreenHandPacket_ = value;
      }
    }

    /// <summary>Field number for the "isBuyAdSkip" field.</summary>
    public const int IsBuyAdSkipFieldNumber = 5;
    private bool isBuyAdSkip_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsBuyAdSkip {
      get { return isBuyAdSkip_; }
      set {
        isBuyAdSkip_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Achieves);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Achieves other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // RepeatedField equality goes element by element in order, so the same entries in a
      // different order make the messages unequal.
      if(!achieves_.Equals(other.achieves_)) return false;
      if (TimeTimes != other.TimeTimes) return false;
      if (IsBuySpeed != other.IsBuySpeed) return false;
      if (IsBuyGreenHandPacket != other.IsBuyGreenHandPacket) return false;
      if (IsBuyAdSkip != other.IsBuyAdSkip) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // The list is hashed even when empty, while the scalars join the hash only when they differ
      // from their defaults.
      hash ^= achieves_.GetHashCode();
      if (TimeTimes != 0) hash ^= TimeTimes.GetHashCode();
      if (IsBuySpeed != false) hash ^= IsBuySpeed.GetHashCode();
      if (IsBuyGreenHandPacket != false) hash ^= IsBuyGreenHandPacket.GetHashCode();
      if (IsBuyAdSkip != false) hash ^= IsBuyAdSkip.GetHashCode();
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
      // An empty list writes nothing; otherwise one tagged record per element comes first, then
      // the scalars in field-number order (tags 16, 24, 32 and 40 are fields 2 to 5 as varints).
      achieves_.WriteTo(output, _repeated_achieves_codec);
      if (TimeTimes != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(TimeTimes);
      }
      if (IsBuySpeed != false) {
        output.WriteRawTag(24);
        output.WriteBool(IsBuySpeed);
      }
      if (IsBuyGreenHandPacket != false) {
        output.WriteRawTag(32);
        output.WriteBool(IsBuyGreenHandPacket);
      }
      if (IsBuyAdSkip != false) {
        output.WriteRawTag(40);
        output.WriteBool(IsBuyAdSkip);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      size += achieves_.CalculateSize(_repeated_achieves_codec);
      if (TimeTimes != 0) {
        // ComputeInt32Size gives one byte for 0 to 127 and grows with the value; a negative
        // TimeTimes is sign-extended to ten bytes, so with its tag byte it costs 11.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TimeTimes);
      }
      if (IsBuySpeed != false) {
        size += 1 + 1;
      }
      if (IsBuyGreenHandPacket != false) {
        size += 1 + 1;
      }
      if (IsBuyAdSkip != false) {
        size += 1 + 1;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Achieves other) {
      if (other == null) {
        return;
      }
      // Entries from other are appended, not matched by Id, so merging two messages that hold the
      // same entry leaves both copies in the list.
      achieves_.Add(other.achieves_);
      // A zero value or false flag in other never overwrites this message, so a merge can set a
      // flag but cannot clear it.
      if (other.TimeTimes != 0) {
        TimeTimes = other.TimeTimes;
      }
      if (other.IsBuySpeed != false) {
        IsBuySpeed = other.IsBuySpeed;
      }
      if (other.IsBuyGreenHandPacket != false) {
        IsBuyGreenHandPacket = other.IsBuyGreenHandPacket;
      }
      if (other.IsBuyAdSkip != false) {
        IsBuyAdSkip = other.IsBuyAdSkip;
      }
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
            // Each occurrence of tag 10 adds one element, so entries accumulate across the input
            // and across repeated MergeFrom calls on the same instance.
            achieves_.AddEntriesFrom(input, _repeated_achieves_codec);
            break;
          }
          case 16: {
            TimeTimes = input.ReadInt32();
            break;
          }
          case 24: {
            IsBuySpeed = input.ReadBool();
            break;
          }
          case 32: {
            IsBuyGreenHandPacket = input.ReadBool();
            break;
          }
          case 40: {
            IsBuyAdSkip = input.ReadBool();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
