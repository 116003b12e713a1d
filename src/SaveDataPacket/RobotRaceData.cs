/*
 * Holds one saved record as a protobuf message: a list of HospitalSkill entries, a list of
 * RobotoData entries, optional UpdateSATDate and SaveTime sub-messages, one string and three
 * scalars. WriteTo and CalculateSize walk the fields in the same field-number order and skip null
 * sub-messages and default scalars, so the reported size matches the bytes written.
 * MergeFrom(CodedInputStream) reverses WriteTo by switching on each tag, and
 * MergeFrom(RobotRaceData) combines two in-memory instances by the same rules. Tags the switch
 * does not recognise are kept in _unknownFields and written back out, so they survive a read and
 * write round trip.
 */
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

namespace SaveDataPacket {

  #region Messages
  public sealed class RobotRaceData : pb::IMessage<RobotRaceData>, pb::IDeepCloneable<RobotRaceData> {
    /// <summary>
    /// Shared parser; each parse creates a fresh instance through the parameterless constructor and
    /// then fills it from the input.
    /// </summary>
    private static readonly pb::MessageParser<RobotRaceData> _parser = new pb::MessageParser<RobotRaceData>(() => new RobotRaceData());
    /// <summary>
    /// Collects tags the reading switch does not match; it stays null until one is seen, which is
    /// why every use checks for null first.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<RobotRaceData> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 27 picks this type's entry from the message list of the shared file descriptor, so
      // it has to match that list's order.
      get { return global::SaveDataPacket.ProtoDataReflection.Descriptor.MessageTypes[27]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RobotRaceData() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RobotRaceData(RobotRaceData other) : this() {
      // Deep copy: repeated fields and sub-messages are cloned so later edits to the copy do not
      // touch the source, while strings and scalars are immutable and are simply assigned.
      skill_ = other.skill_.Clone();
      // A null sub-message stays null rather than becoming an empty one, so WriteTo still skips it
      // on the copy.
      updata_ = other.updata_ != null ? other.updata_.Clone() : null;
      npcRobot_ = other.npcRobot_.Clone();
      comid_ = other.comid_;
      lastTime_ = other.lastTime_ != null ? other.lastTime_.Clone() : null;
      phaseNum_ = other.phaseNum_;
      isJoin_ = other.isJoin_;
      nowSkip_ = other.nowSkip_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RobotRaceData Clone() {
      return new RobotRaceData(this);
    }

    /// <summary>Field number for the "skill" field.</summary>
    public const int SkillFieldNumber = 1;
    /// <summary>
    /// Tag 10 is field 1 with wire type 2 (1 &lt;&lt; 3 | 2); each skill is written as its own
    /// length-delimited record under this tag.
    /// </summary>
    private static readonly pb::FieldCodec<global::SaveDataPacket.HospitalSkill> _repeated_skill_codec
        = pb::FieldCodec.ForMessage(10, global::SaveDataPacket.HospitalSkill.Parser);
    private readonly pbc::RepeatedField<global::SaveDataPacket.HospitalSkill> skill_ = new pbc::RepeatedField<global::SaveDataPacket.HospitalSkill>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::SaveDataPacket.HospitalSkill> Skill {
      get { return skill_; }
    }

    /// <summary>Field number for the "updata" field.</summary>
    public const int UpdataFieldNumber = 2;
    private global::SaveDataPacket.UpdateSATDate updata_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SaveDataPacket.UpdateSATDate Updata {
      get { return updata_; }
      set {
        updata_ = value;
      }
    }

    /// <summary>Field number for the "npcRobot" field.</summary>
    public const int NpcRobotFieldNumber = 3;
    /// <summary>
    /// Tag 26 is field 3 &lt;&lt; 3 | 2, one length-delimited record per robot entry.
    /// </summary>
    private static readonly pb::FieldCodec<global::SaveDataPacket.RobotoData> _repeated_npcRobot_codec
        = pb::FieldCodec.ForMessage(26, global::SaveDataPacket.RobotoData.Parser);
    private readonly pbc::RepeatedField<global::SaveDataPacket.RobotoData> npcRobot_ = new pbc::RepeatedField<global::SaveDataPacket.RobotoData>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::SaveDataPacket.RobotoData> NpcRobot {
      get { return npcRobot_; }
    }

    /// <summary>Field number for the "comid" field.</summary>
    public const int ComidFieldNumber = 5;
    /// <summary>
    /// Field number 4 is not used here, so comid is field 5; it starts as an empty string and the
    /// setter rejects null, so the Comid.Length checks below always have a string.
    /// </summary>
    private string comid_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Comid {
      get { return comid_; }
      set {
        comid_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "lastTime" field.</summary>
    public const int LastTimeFieldNumber = 6;
    private global::SaveDataPacket.SaveTime lastTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SaveDataPacket.SaveTime LastTime {
      get { return lastTime_; }
      set {
        lastTime_ = value;
      }
    }

    /// <summary>Field number for the "phaseNum" field.</summary>
    public const int PhaseNumFieldNumber = 7;
    private int phaseNum_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int PhaseNum {
      get { return phaseNum_; }
      set {
        phaseNum_ = value;
      }
    }

    /// <summary>Field number for the "isJoin" field.</summary>
    public const int IsJoinFieldNumber = 8;
    private bool isJoin_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsJoin {
      get { return isJoin_; }
      set {
        isJoin_ = value;
      }
    }

    /// <summary>Field number for the "nowSkip" field.</summary>
    public const int NowSkipFieldNumber = 9;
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
      return Equals(other as RobotRaceData);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(RobotRaceData other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Repeated fields compare element by element in order; sub-messages go through
      // object.Equals, which treats two nulls as equal but a null and an empty message as unequal.
      if(!skill_.Equals(other.skill_)) return false;
      if (!object.Equals(Updata, other.Updata)) return false;
      if(!npcRobot_.Equals(other.npcRobot_)) return false;
      if (Comid != other.Comid) return false;
      if (!object.Equals(LastTime, other.LastTime)) return false;
      if (PhaseNum != other.PhaseNum) return false;
      if (IsJoin != other.IsJoin) return false;
      if (NowSkip != other.NowSkip) return false;
      // Unrecognised data takes part too, so two instances that differ only in unknown fields are
      // unequal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // XORs the hashes of fields that differ from their default, matching the fields WriteTo
      // emits, so instances equal under Equals hash alike.
      int hash = 1;
      hash ^= skill_.GetHashCode();
      if (updata_ != null) hash ^= Updata.GetHashCode();
      hash ^= npcRobot_.GetHashCode();
      if (Comid.Length != 0) hash ^= Comid.GetHashCode();
      if (lastTime_ != null) hash ^= LastTime.GetHashCode();
      if (PhaseNum != 0) hash ^= PhaseNum.GetHashCode();
      if (IsJoin != false) hash ^= IsJoin.GetHashCode();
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
      // An empty repeated field writes nothing, not even a tag.
      skill_.WriteTo(output, _repeated_skill_codec);
      if (updata_ != null) {
        // Tag 18 is field 2 << 3 | 2; WriteMessage writes the sub-message's length before its
        // bytes.
        output.WriteRawTag(18);
        output.WriteMessage(Updata);
      }
      npcRobot_.WriteTo(output, _repeated_npcRobot_codec);
      if (Comid.Length != 0) {
        // Tag 42 is field 5 << 3 | 2, a length-prefixed UTF-8 string.
        output.WriteRawTag(42);
        output.WriteString(Comid);
      }
      if (lastTime_ != null) {
        // Tag 50 is field 6 << 3 | 2.
        output.WriteRawTag(50);
        output.WriteMessage(LastTime);
      }
      if (PhaseNum != 0) {
        // Tags 56, 64 and 72 are fields 7, 8 and 9 with wire type 0, a varint.
        output.WriteRawTag(56);
        output.WriteInt32(PhaseNum);
      }
      if (IsJoin != false) {
        output.WriteRawTag(64);
        output.WriteBool(IsJoin);
      }
      if (NowSkip != 0) {
        output.WriteRawTag(72);
        output.WriteInt32(NowSkip);
      }
      // Unknown fields are appended after all known fields.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must count exactly the bytes WriteTo emits, branch for branch, because an enclosing
      // message uses this value as the length prefix it writes.
      int size = 0;
      size += skill_.CalculateSize(_repeated_skill_codec);
      if (updata_ != null) {
        // Every tag in this message fits in one byte, hence the leading 1; ComputeMessageSize adds
        // the sub-message's length prefix to its body size.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Updata);
      }
      size += npcRobot_.CalculateSize(_repeated_npcRobot_codec);
      if (Comid.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Comid);
      }
      if (lastTime_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(LastTime);
      }
      if (PhaseNum != 0) {
        // For example PhaseNum 300 needs a 2-byte varint, giving 3 with the tag; a negative value
        // always takes 10 bytes because it is sign-extended.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(PhaseNum);
      }
      if (IsJoin != false) {
        // A bool is always one varint byte, so the size is one tag byte plus one.
        size += 1 + 1;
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
    public void MergeFrom(RobotRaceData other) {
      // A null source leaves this instance unchanged.
      if (other == null) {
        return;
      }
      // Repeated fields append: merging 2 skills into an instance holding 3 leaves 5, the existing
      // ones first.
      skill_.Add(other.skill_);
      // An existing sub-message is merged into field by field rather than replaced; an empty one
      // is created first when this side has none.
      if (other.updata_ != null) {
        if (updata_ == null) {
          Updata = new global::SaveDataPacket.UpdateSATDate();
        }
        Updata.MergeFrom(other.Updata);
      }
      npcRobot_.Add(other.npcRobot_);
      // Scalars and the string are overwritten only when the source holds a non-default value, so
      // a zero, false or empty value in other never clears data here.
      if (other.Comid.Length != 0) {
        Comid = other.Comid;
      }
      if (other.lastTime_ != null) {
        if (lastTime_ == null) {
          LastTime = new global::SaveDataPacket.SaveTime();
        }
        LastTime.MergeFrom(other.LastTime);
      }
      if (other.PhaseNum != 0) {
        PhaseNum = other.PhaseNum;
      }
      if (other.IsJoin != false) {
        IsJoin = other.IsJoin;
      }
      if (other.NowSkip != 0) {
        NowSkip = other.NowSkip;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or of the current length-limited sub-message,
      // which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
      // Wire type 4 marks the end of a group, so reading stops and control goes back to the
      // caller.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            // Any tag not listed below is stored with its value instead of being dropped.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            // AddEntriesFrom appends, so entries from repeated occurrences of tag 10 accumulate.
            skill_.AddEntriesFrom(input, _repeated_skill_codec);
            break;
          }
          case 18: {
            // A second occurrence of tag 18 merges into the message already read instead of
            // replacing it.
            if (updata_ == null) {
              Updata = new global::SaveDataPacket.UpdateSATDate();
            }
            input.ReadMessage(Updata);
            break;
          }
          case 26: {
            npcRobot_.AddEntriesFrom(input, _repeated_npcRobot_codec);
            break;
          }
          case 42: {
            // For the string and the scalars a later occurrence overwrites an earlier one, so the
            // last value on the wire wins.
            Comid = input.ReadString();
            break;
          }
          case 50: {
            if (lastTime_ == null) {
              LastTime = new global::SaveDataPacket.SaveTime();
            }
            input.ReadMessage(LastTime);
            break;
          }
          case 56: {
            PhaseNum = input.ReadInt32();
            break;
          }
          case 64: {
            IsJoin = input.ReadBool();
            break;
          }
          case 72: {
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
