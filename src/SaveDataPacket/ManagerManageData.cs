/*
 * Holds two lists of ManagerData entries, Managers and TalentMarket, plus an optional SaveTime,
 * and converts them to and from the protobuf binary wire format. Reading goes through Parser or
 * MergeFrom(CodedInputStream), which dispatches on each field tag. Writing goes through
 * CalculateSize and WriteTo, which must agree field by field so that an enclosing message's length
 * prefix matches the bytes emitted. Tags the class does not recognise are kept in _unknownFields
 * and written back out, so a round trip preserves them. Equals, GetHashCode, Clone and
 * MergeFrom(ManagerManageData) all walk the same three fields plus the unknown set.
 */
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

namespace SaveDataPacket {

  #region Messages
  public sealed class ManagerManageData : pb::IMessage<ManagerManageData>, pb::IDeepCloneable<ManagerManageData> {
    /// <summary>
    /// Shared parser whose factory gives each parse a fresh empty instance, which
    /// MergeFrom(CodedInputStream) then fills.
    /// </summary>
    private static readonly pb::MessageParser<ManagerManageData> _parser = new pb::MessageParser<ManagerManageData>(() => new ManagerManageData());
    /// <summary>
    /// Stays null until an unrecognised tag is read or merged in, and every method here checks for
    /// null before using it.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ManagerManageData> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 1 is this message's position in ProtoDataReflection's descriptor list, so it has to
      // match the declaration order there.
      get { return global::SaveDataPacket.ProtoDataReflection.Descriptor.MessageTypes[1]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ManagerManageData() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ManagerManageData(ManagerManageData other) : this() {
      // Clone builds new lists, so adding or removing entries on the copy leaves the source's
      // lists unchanged.
      managers_ = other.managers_.Clone();
      talentMarket_ = other.talentMarket_.Clone();
      // A null TalentTime stays null rather than becoming an empty SaveTime, so absence survives
      // the copy.
      talentTime_ = other.talentTime_ != null ? other.talentTime_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ManagerManageData Clone() {
      return new ManagerManageData(this);
    }

    /// <summary>Field number for the "managers" field.</summary>
    public const int ManagersFieldNumber = 1;
    private static readonly pb::FieldCodec<global::SaveDataPacket.ManagerData> _repeated_managers_codec
        = pb::FieldCodec.ForMessage(10, global::SaveDataPacket.ManagerData.Parser);
    /// <summary>
    /// Readonly, so callers change the contents through Managers but cannot replace the list, and
    /// it is never null.
    /// </summary>
    private readonly pbc::RepeatedField<global::SaveDataPacket.ManagerData> managers_ = new pbc::RepeatedField<global::SaveDataPacket.ManagerData>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::SaveDataPacket.ManagerData> Managers {
      get { return managers_; }
    }

    /// <summary>Field number for the "talentMarket" field.</summary>
    public const int TalentMarketFieldNumber = 2;
    private static readonly pb::FieldCodec<global::SaveDataPacket.ManagerData> _repeated_talentMarket_codec
        = pb::FieldCodec.ForMessage(18, global::SaveDataPacket.ManagerData.Parser);
    private readonly pbc::RepeatedField<global::SaveDataPacket.ManagerData> talentMarket_ = new pbc::RepeatedField<global::SaveDataPacket.ManagerData>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::SaveDataPacket.ManagerData> TalentMarket {
      get { return talentMarket_; }
    }

    /// <summary>Field number for the "talentTime" field.</summary>
    public const int TalentTimeFieldNumber = 3;
    /// <summary>
    /// Null means absent, and WriteTo, CalculateSize and GetHashCode then skip it. An empty
    /// SaveTime that has been set is still written, as a tag plus a zero length.
    /// </summary>
    private global::SaveDataPacket.SaveTime talentTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SaveDataPacket.SaveTime TalentTime {
      get { return talentTime_; }
      set {
        talentTime_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ManagerManageData);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ManagerManageData other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // RepeatedField equality compares element by element in order, so the same entries in a
      // different order are unequal.
      if(!managers_.Equals(other.managers_)) return false;
      if(!talentMarket_.Equals(other.talentMarket_)) return false;
      // object.Equals treats two nulls as equal and null against a set value as unequal.
      if (!object.Equals(TalentTime, other.TalentTime)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      hash ^= managers_.GetHashCode();
      hash ^= talentMarket_.GetHashCode();
      if (talentTime_ != null) hash ^= TalentTime.GetHashCode();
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
      // Fields are emitted in field-number order, and each list entry gets its own tag 10 or tag
      // 18 prefix. An empty list writes nothing.
      managers_.WriteTo(output, _repeated_managers_codec);
      talentMarket_.WriteTo(output, _repeated_talentMarket_codec);
      if (talentTime_ != null) {
        // Tag 26 is (3 << 3) | 2. WriteMessage then writes the SaveTime's size followed by its
        // bytes.
        output.WriteRawTag(26);
        output.WriteMessage(TalentTime);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      size += managers_.CalculateSize(_repeated_managers_codec);
      size += talentMarket_.CalculateSize(_repeated_talentMarket_codec);
      if (talentTime_ != null) {
        // One byte for tag 26 plus the length prefix and the body, so an empty SaveTime costs 1 +
        // 1 = 2 bytes.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(TalentTime);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ManagerManageData other) {
      if (other == null) {
        return;
      }
      // Lists are appended rather than replaced: merging a message holding 2 managers into one
      // holding 3 leaves 5.
      managers_.Add(other.managers_);
      talentMarket_.Add(other.talentMarket_);
      if (other.talentTime_ != null) {
        // An existing TalentTime is merged into field by field rather than replaced.
        if (talentTime_ == null) {
          TalentTime = new global::SaveDataPacket.SaveTime();
        }
        TalentTime.MergeFrom(other.TalentTime);
      }
      // Unknown fields from both instances are combined instead of the incoming set replacing the
      // current one.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, or at the end of the current length-limited
      // message, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            // Unrecognised tags land here and are stored so that WriteTo can emit them again,
            // including a known field number arriving with another wire type.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            // Appends to whatever the list already holds, so parsing into a non-empty instance
            // adds entries.
            managers_.AddEntriesFrom(input, _repeated_managers_codec);
            break;
          }
          case 18: {
            talentMarket_.AddEntriesFrom(input, _repeated_talentMarket_codec);
            break;
          }
          case 26: {
            if (talentTime_ == null) {
              // Several tag-26 records are merged into one SaveTime instead of the last one
              // replacing the earlier ones.
              TalentTime = new global::SaveDataPacket.SaveTime();
            }
            input.ReadMessage(TalentTime);
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
