/*
 * UnLockData bundles two repeated string lists, Data and FirstData, with int32 and bool values,
 * and converts them to and from the protobuf binary format. The lists are written first, one
 * tagged entry per string, followed by each scalar that is not zero or false. Both MergeFrom
 * overloads append to the lists and copy only scalars that are set, so a merge can add entries and
 * turn flags on but never remove entries or turn a flag off. WriteTo, CalculateSize and the stream
 * MergeFrom must use the same tags; unknown tags are kept, written last and counted by Equals and
 * GetHashCode.
 */
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

namespace SaveDataPacket {

  #region Messages
  public sealed class UnLockData : pb::IMessage<UnLockData>, pb::IDeepCloneable<UnLockData> {
    private static readonly pb::MessageParser<UnLockData> _parser = new pb::MessageParser<UnLockData>(() => new UnLockData());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<UnLockData> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 24 in the file descriptor's message list; it has to match this message's position
      // there.
      get { return global::SaveDataPacket.ProtoDataReflection.Descriptor.MessageTypes[24]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public UnLockData() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public UnLockData(UnLockData other) : this() {
      // Both lists are cloned so the copy can be edited without touching the source; the strings
      // themselves are immutable.
      data_ = other.data_.Clone();
      firstData_ = other.firstData_.Clone();
      guideStep_ = other.guideStep_;
      isFirst_ = other.isFirst_;
      chrage1_ = other.chrage1_;
      chrage2_ = other.chrage2_;
      chrage3_ = other.chrage3_;
      vip_ = other.vip_;
      superVip_ = other.superVip_;
      fund2_ = other.fund2_;
      fund4_ = other.fund4_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public UnLockData Clone() {
      return new UnLockData(this);
    }

    /// <summary>Field number for the "data" field.</summary>
    public const int DataFieldNumber = 1;
    /// <summary>
    /// Tag 10 is field 1, length-delimited; repeated strings are never packed, so each entry is
    /// written with its own tag.
    /// </summary>
    private static readonly pb::FieldCodec<string> _repeated_data_codec
        = pb::FieldCodec.ForString(10);
    /// <summary>
    /// Readonly and reachable only through the getter, so callers edit the list in place rather
    /// than swapping it.
    /// </summary>
    private readonly pbc::RepeatedField<string> data_ = new pbc::RepeatedField<string>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<string> Data {
      get { return data_; }
    }

    /// <summary>Field number for the "firstData" field.</summary>
    public const int FirstDataFieldNumber = 2;
    /// <summary>
    /// Tag 18 is field 2, length-delimited, with one tag per FirstData entry.
    /// </summary>
    private static readonly pb::FieldCodec<string> _repeated_firstData_codec
        = pb::FieldCodec.ForString(18);
    private readonly pbc::RepeatedField<string> firstData_ = new pbc::RepeatedField<string>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<string> FirstData {
      get { return firstData_; }
    }

    /// <summary>Field number for the "GuideStep" field.</summary>
    public const int GuideStepFieldNumber = 3;
    private int guideStep_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int GuideStep {
      get { return guideStep_; }
      set {
        guideStep_ = value;
      }
    }

    /// <summary>Field number for the "isFirst" field.</summary>
    public const int IsFirstFieldNumber = 4;
    private bool isFirst_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsFirst {
      get { return isFirst_; }
      set {
        isFirst_ = value;
      }
    }

    /// <summary>Field number for the "chrage1" field.</summary>
    public const int Chrage1FieldNumber = 5;
    private bool chrage1_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Chrage1 {
      get { return chrage1_; }
      set {
        chrage1_ = value;
      }
    }

    /// <summary>Field number for the "chrage2" field.</summary>
    public const int Chrage2FieldNumber = 6;
    private bool chrage2_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Chrage2 {
      get { return chrage2_; }
      set {
        chrage2_ = value;
      }
    }

    /// <summary>Field number for the "chrage3" field.</summary>
    public const int Chrage3FieldNumber = 7;
    private bool chrage3_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Chrage3 {
      get { return chrage3_; }
      set {
        chrage3_ = value;
      }
    }

    /// <summary>Field number for the "vip" field.</summary>
    public const int VipFieldNumber = 8;
    private int vip_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Vip {
      get { return vip_; }
      set {
        vip_ = value;
      }
    }

    /// <summary>Field number for the "superVip" field.</summary>
    public const int SuperVipFieldNumber = 9;
    private int superVip_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SuperVip {
      get { return superVip_; }
      set {
        superVip_ = value;
      }
    }

    /// <summary>Field number for the "fund2" field.</summary>
    public const int Fund2FieldNumber = 10;
    private bool fund2_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Fund2 {
      get { return fund2_; }
      set {
        fund2_ = value;
      }
    }

    /// <summary>Field number for the "fund4" field.</summary>
    public const int Fund4FieldNumber = 11;
    private bool fund4_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Fund4 {
      get { return fund4_; }
      set {
        fund4_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as UnLockData);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(UnLockData other) {
      // Null is never equal and the same instance always is, before any field is compared.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Lists compare element by element in order, so the same strings in a different order are
      // unequal.
      if(!data_.Equals(other.data_)) return false;
      if(!firstData_.Equals(other.firstData_)) return false;
      if (GuideStep != other.GuideStep) return false;
      if (IsFirst != other.IsFirst) return false;
      if (Chrage1 != other.Chrage1) return false;
      if (Chrage2 != other.Chrage2) return false;
      if (Chrage3 != other.Chrage3) return false;
      if (Vip != other.Vip) return false;
      if (SuperVip != other.SuperVip) return false;
      if (Fund2 != other.Fund2) return false;
      if (Fund4 != other.Fund4) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Both list hashes are always mixed in, even for empty lists.
      hash ^= data_.GetHashCode();
      hash ^= firstData_.GetHashCode();
      if (GuideStep != 0) hash ^= GuideStep.GetHashCode();
      // False flags and zero ints are left out, matching what WriteTo omits.
      if (IsFirst != false) hash ^= IsFirst.GetHashCode();
      if (Chrage1 != false) hash ^= Chrage1.GetHashCode();
      if (Chrage2 != false) hash ^= Chrage2.GetHashCode();
      if (Chrage3 != false) hash ^= Chrage3.GetHashCode();
      if (Vip != 0) hash ^= Vip.GetHashCode();
      if (SuperVip != 0) hash ^= SuperVip.GetHashCode();
      if (Fund2 != false) hash ^= Fund2.GetHashCode();
      if (Fund4 != false) hash ^= Fund4.GetHashCode();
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
      // An empty list writes nothing; otherwise each string goes out as tag, length prefix and
      // UTF-8 bytes.
      data_.WriteTo(output, _repeated_data_codec);
      firstData_.WriteTo(output, _repeated_firstData_codec);
      if (GuideStep != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(GuideStep);
      }
      if (IsFirst != false) {
        // Tag 32 is field 4 as a varint; a true bool is written as the single byte 1 and false is
        // left out. Chrage1 to Chrage3 use 40, 48 and 56 the same way.
        output.WriteRawTag(32);
        output.WriteBool(IsFirst);
      }
      if (Chrage1 != false) {
        output.WriteRawTag(40);
        output.WriteBool(Chrage1);
      }
      if (Chrage2 != false) {
        output.WriteRawTag(48);
        output.WriteBool(Chrage2);
      }
      if (Chrage3 != false) {
        output.WriteRawTag(56);
        output.WriteBool(Chrage3);
      }
      if (Vip != 0) {
        // Tag 64 is field 8 and 72 field 9, both int32 varints.
        output.WriteRawTag(64);
        output.WriteInt32(Vip);
      }
      if (SuperVip != 0) {
        output.WriteRawTag(72);
        output.WriteInt32(SuperVip);
      }
      if (Fund2 != false) {
        output.WriteRawTag(80);
        output.WriteBool(Fund2);
      }
      if (Fund4 != false) {
        // Tag 88 is field 11; Fund2 above uses 80 for field 10.
        output.WriteRawTag(88);
        output.WriteBool(Fund4);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // Each string costs its own tag plus length prefix plus UTF-8 bytes: Data "a" and "bc" give
      // (1 + 1 + 1) + (1 + 1 + 2) = 7 bytes.
      size += data_.CalculateSize(_repeated_data_codec);
      size += firstData_.CalculateSize(_repeated_firstData_codec);
      if (GuideStep != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(GuideStep);
      }
      if (IsFirst != false) {
        // A true bool is one tag byte plus one value byte.
        size += 1 + 1;
      }
      if (Chrage1 != false) {
        size += 1 + 1;
      }
      if (Chrage2 != false) {
        size += 1 + 1;
      }
      if (Chrage3 != false) {
        size += 1 + 1;
      }
      if (Vip != 0) {
        // A negative Vip or SuperVip still costs 1 + 10 bytes, since int32 is sign-extended.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Vip);
      }
      if (SuperVip != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SuperVip);
      }
      if (Fund2 != false) {
        size += 1 + 1;
      }
      if (Fund4 != false) {
        size += 1 + 1;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(UnLockData other) {
      if (other == null) {
        return;
      }
      // Appends without checking for duplicates: merging ["a"] into ["a","b"] gives ["a","b","a"].
      data_.Add(other.data_);
      firstData_.Add(other.firstData_);
      if (other.GuideStep != 0) {
        GuideStep = other.GuideStep;
      }
      // Only true is copied, so a source with false cannot clear a flag already set here.
      if (other.IsFirst != false) {
        IsFirst = other.IsFirst;
      }
      if (other.Chrage1 != false) {
        Chrage1 = other.Chrage1;
      }
      if (other.Chrage2 != false) {
        Chrage2 = other.Chrage2;
      }
      if (other.Chrage3 != false) {
        Chrage3 = other.Chrage3;
      }
      // The same holds for ints: a zero Vip in the source leaves the current Vip.
      if (other.Vip != 0) {
        Vip = other.Vip;
      }
      if (other.SuperVip != 0) {
        SuperVip = other.SuperVip;
      }
      if (other.Fund2 != false) {
        Fund2 = other.Fund2;
      }
      if (other.Fund4 != false) {
        Fund4 = other.Fund4;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      // The end-group wire type ends reading for this message.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            // Unrecognised tags, including a known field number seen with another wire type, are
            // kept in the unknown set.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            // Each tag 10 adds one string, so Data entries come back in wire order and a repeated
            // tag never replaces earlier entries.
            data_.AddEntriesFrom(input, _repeated_data_codec);
            break;
          }
          case 18: {
            firstData_.AddEntriesFrom(input, _repeated_firstData_codec);
            break;
          }
          case 24: {
            GuideStep = input.ReadInt32();
            break;
          }
          case 32: {
            // ReadBool treats any non-zero varint as true.
            IsFirst = input.ReadBool();
            break;
          }
          case 40: {
            Chrage1 = input.ReadBool();
            break;
          }
          case 48: {
            Chrage2 = input.ReadBool();
            break;
          }
          case 56: {
            Chrage3 = input.ReadBool();
            break;
          }
          case 64: {
            // Repeated scalar tags overwrite, so the last Vip or SuperVip read wins.
            Vip = input.ReadInt32();
            break;
          }
          case 72: {
            SuperVip = input.ReadInt32();
            break;
          }
          case 80: {
            Fund2 = input.ReadBool();
            break;
          }
          case 88: {
            Fund4 = input.ReadBool();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
