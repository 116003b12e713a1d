/*
 * Holds a race record as a protobuf message. It has a list of HorseData entries, an optional
 * SaveTime, an optional HorseData in WinHorse, and four numbers: PhaseNum, MaxNum, AllBuyNum and
 * NowSkip. Serialisation walks the fields in number order 1 to 7, with unknown tags last.
 * CalculateSize has to match WriteTo byte for byte, because an enclosing message writes that size
 * as a length prefix. Parsing runs through Parser into MergeFrom(CodedInputStream), where Horses
 * grows by one per entry read and the two nested messages are merged into rather than replaced.
 * Cloning and parsing each give WinHorse its own HorseData object, separate from the Horses list.
 */
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

namespace SaveDataPacket {

  #region Messages
  public sealed class HorseRaceData : pb::IMessage<HorseRaceData>, pb::IDeepCloneable<HorseRaceData> {
    private static readonly pb::MessageParser<HorseRaceData> _parser = new pb::MessageParser<HorseRaceData>(() => new HorseRaceData());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<HorseRaceData> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 14 must be this message's position in ProtoDataReflection's descriptor list.
      get { return global::SaveDataPacket.ProtoDataReflection.Descriptor.MessageTypes[14]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public HorseRaceData() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public HorseRaceData(HorseRaceData other) : this() {
      // Each HorseData in the list is cloned, so the copy shares no horse objects with the source.
      horses_ = other.horses_.Clone();
      phaseNum_ = other.phaseNum_;
      time_ = other.time_ != null ? other.time_.Clone() : null;
      maxNum_ = other.maxNum_;
      allBuyNum_ = other.allBuyNum_;
      // WinHorse is cloned separately; if the source's WinHorse was also an entry of its Horses
      // list, the copy ends up with two independent objects.
      winHorse_ = other.winHorse_ != null ? other.winHorse_.Clone() : null;
      nowSkip_ = other.nowSkip_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public HorseRaceData Clone() {
      return new HorseRaceData(this);
    }

    /// <summary>Field number for the "Horses" field.</summary>
    public const int HorsesFieldNumber = 1;
    /// <summary>
    /// 10 = (1 &lt;&lt; 3) | 2; each horse is written as its own tag followed by a length-prefixed
    /// HorseData.
    /// </summary>
    private static readonly pb::FieldCodec<global::SaveDataPacket.HorseData> _repeated_horses_codec
        = pb::FieldCodec.ForMessage(10, global::SaveDataPacket.HorseData.Parser);
    private readonly pbc::RepeatedField<global::SaveDataPacket.HorseData> horses_ = new pbc::RepeatedField<global::SaveDataPacket.HorseData>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::SaveDataPacket.HorseData> Horses {
      get { return horses_; }
    }

    /// <summary>Field number for the "phaseNum" field.</summary>
    public const int PhaseNumFieldNumber = 2;
    private int phaseNum_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int PhaseNum {
      get { return phaseNum_; }
      set {
        phaseNum_ = value;
      }
    }

    /// <summary>Field number for the "time" field.</summary>
    public const int TimeFieldNumber = 3;
    /// <summary>
    /// Null means absent; WriteTo, CalculateSize and GetHashCode skip it then.
    /// </summary>
    private global::SaveDataPacket.SaveTime time_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SaveDataPacket.SaveTime Time {
      get { return time_; }
      set {
        time_ = value;
      }
    }

    /// <summary>Field number for the "maxNum" field.</summary>
    public const int MaxNumFieldNumber = 4;
    private int maxNum_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int MaxNum {
      get { return maxNum_; }
      set {
        maxNum_ = value;
      }
    }

    /// <summary>Field number for the "allBuyNum" field.</summary>
    public const int AllBuyNumFieldNumber = 5;
    private long allBuyNum_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long AllBuyNum {
      get { return allBuyNum_; }
      set {
        allBuyNum_ = value;
      }
    }

    /// <summary>Field number for the "winHorse" field.</summary>
    public const int WinHorseFieldNumber = 6;
    /// <summary>
    /// Null means absent, with the same handling as Time in every method.
    /// </summary>
    private global::SaveDataPacket.HorseData winHorse_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SaveDataPacket.HorseData WinHorse {
      get { return winHorse_; }
      set {
        winHorse_ = value;
      }
    }

    /// <summary>Field number for the "nowSkip" field.</summary>
    public const int NowSkipFieldNumber = 7;
    private int nowSkip_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int NowSkip {
      get { return nowSkip_; }
      set {
        nowSkip_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as HorseRaceData);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(HorseRaceData other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // List equality is order-sensitive and compares HorseData entries with their own Equals.
      if(!horses_.Equals(other.horses_)) return false;
      if (PhaseNum != other.PhaseNum) return false;
      if (!object.Equals(Time, other.Time)) return false;
      if (MaxNum != other.MaxNum) return false;
      if (AllBuyNum != other.AllBuyNum) return false;
      // Two null WinHorse values compare equal; a null against a set one does not.
      if (!object.Equals(WinHorse, other.WinHorse)) return false;
      if (NowSkip != other.NowSkip) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      hash ^= horses_.GetHashCode();
      if (PhaseNum != 0) hash ^= PhaseNum.GetHashCode();
      if (time_ != null) hash ^= Time.GetHashCode();
      if (MaxNum != 0) hash ^= MaxNum.GetHashCode();
      if (AllBuyNum != 0L) hash ^= AllBuyNum.GetHashCode();
      if (winHorse_ != null) hash ^= WinHorse.GetHashCode();
      if (NowSkip != 0) hash ^= NowSkip.GetHashCode();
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
      // An empty Horses list writes nothing.
      horses_.WriteTo(output, _repeated_horses_codec);
      if (PhaseNum != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(PhaseNum);
      }
      if (time_ != null) {
        // 26 = (3 << 3) | 2; the SaveTime goes out with its length first.
        output.WriteRawTag(26);
        output.WriteMessage(Time);
      }
      if (MaxNum != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(MaxNum);
      }
      if (AllBuyNum != 0L) {
        // 40 = (5 << 3) | 0, a varint long.
        output.WriteRawTag(40);
        output.WriteInt64(AllBuyNum);
      }
      if (winHorse_ != null) {
        // 50 = (6 << 3) | 2, a length-prefixed HorseData.
        output.WriteRawTag(50);
        output.WriteMessage(WinHorse);
      }
      if (NowSkip != 0) {
        // 56 = (7 << 3) | 0.
        output.WriteRawTag(56);
        output.WriteInt32(NowSkip);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // Per horse: one tag byte, the varint length and the HorseData's own size. A horse with only
      // Odds set is 1 + 1 + 5 = 7 bytes.
      size += horses_.CalculateSize(_repeated_horses_codec);
      if (PhaseNum != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PhaseNum);
      }
      if (time_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Time);
      }
      if (MaxNum != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MaxNum);
      }
      if (AllBuyNum != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(AllBuyNum);
      }
      if (winHorse_ != null) {
        // Counts the length prefix as well as the body: a WinHorse with only Num = 3 set adds 1 +
        // 1 + 2 = 4 bytes.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(WinHorse);
      }
      if (NowSkip != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(NowSkip);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(HorseRaceData other) {
      if (other == null) {
        return;
      }
      // Horses from other are appended after this message's own, with no removal of duplicates.
      horses_.Add(other.horses_);
      if (other.PhaseNum != 0) {
        PhaseNum = other.PhaseNum;
      }
      if (other.time_ != null) {
        if (time_ == null) {
          Time = new global::SaveDataPacket.SaveTime();
        }
        Time.MergeFrom(other.Time);
      }
      if (other.MaxNum != 0) {
        MaxNum = other.MaxNum;
      }
      if (other.AllBuyNum != 0L) {
        AllBuyNum = other.AllBuyNum;
      }
      // WinHorse is merged field by field, so a zero Odds in other's WinHorse leaves this one's
      // Odds unchanged.
      if (other.winHorse_ != null) {
        if (winHorse_ == null) {
          WinHorse = new global::SaveDataPacket.HorseData();
        }
        WinHorse.MergeFrom(other.WinHorse);
      }
      // A zero NowSkip in other cannot clear a value set here.
      if (other.NowSkip != 0) {
        NowSkip = other.NowSkip;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      // End-group wire type 4 stops the loop.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            // Each tag 10 adds one horse; tag 10 records may appear anywhere in the stream, and
            // horses are kept in the order read.
            horses_.AddEntriesFrom(input, _repeated_horses_codec);
            break;
          }
          case 16: {
            PhaseNum = input.ReadInt32();
            break;
          }
          case 26: {
            // Several tag 26 records merge into one SaveTime rather than the last one replacing
            // the others.
            if (time_ == null) {
              Time = new global::SaveDataPacket.SaveTime();
            }
            input.ReadMessage(Time);
            break;
          }
          case 32: {
            MaxNum = input.ReadInt32();
            break;
          }
          case 40: {
            AllBuyNum = input.ReadInt64();
            break;
          }
          case 50: {
            // Same rule as Time: a second tag 50 merges into the WinHorse already read.
            if (winHorse_ == null) {
              WinHorse = new global::SaveDataPacket.HorseData();
            }
            input.ReadMessage(WinHorse);
            break;
          }
          case 56: {
            NowSkip = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
