/*
 * A protobuf message with two string ids (Typeid, Proudctid), a float (Lastplan), three nested
 * messages (StaffInfo in Staffs, SaveTime in StartTime, and another IndustryData in Sun) and an
 * IndustryType value. WriteTo emits each field only when it differs from its default, and
 * CalculateSize must predict exactly those bytes. The stream MergeFrom reads the same tags back,
 * so all three must change together whenever a field is added or renumbered. Tags it does not
 * recognise are kept in _unknownFields and written back out, so a round trip keeps them. Clone,
 * Equals and GetHashCode cover the same fields, recursing into the nested messages, including the
 * Sun chain.
 */
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

namespace SaveDataPacket {

  #region Messages
  public sealed class IndustryData : pb::IMessage<IndustryData>, pb::IDeepCloneable<IndustryData> {
    /// <summary>
    /// One shared parser for all callers; its factory hands each parse a fresh empty instance,
    /// which the stream MergeFrom then fills.
    /// </summary>
    private static readonly pb::MessageParser<IndustryData> _parser = new pb::MessageParser<IndustryData>(() => new IndustryData());
    /// <summary>
    /// Holds fields read under unrecognised tags; it stays null until one arrives, and Equals,
    /// GetHashCode, WriteTo and CalculateSize all include it when present.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<IndustryData> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 12 selects this message from the schema's message list in ProtoDataReflection; it
      // must match the position there, or reflection and JSON output describe the wrong type.
      get { return global::SaveDataPacket.ProtoDataReflection.Descriptor.MessageTypes[12]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public IndustryData() {
    }

    /// <summary>
    /// Deep copy: strings and the enum are copied by value, since strings are immutable. Each
    /// non-null submessage is cloned, so editing the copy's Staffs, StartTime or Sun never changes
    /// the original. Cloning Sun repeats this down the whole nested chain.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public IndustryData(IndustryData other) : this() {
      typeid_ = other.typeid_;
      proudctid_ = other.proudctid_;
      lastplan_ = other.lastplan_;
      staffs_ = other.staffs_ != null ? other.staffs_.Clone() : null;
      startTime_ = other.startTime_ != null ? other.startTime_.Clone() : null;
      sun_ = other.sun_ != null ? other.sun_.Clone() : null;
      indutyType_ = other.indutyType_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public IndustryData Clone() {
      return new IndustryData(this);
    }

    /// <summary>Field number for the "typeid" field.</summary>
    public const int TypeidFieldNumber = 1;
    /// <summary>
    /// The default is the empty string, never null, so the Length checks in WriteTo, CalculateSize
    /// and MergeFrom cannot throw.
    /// </summary>
    private string typeid_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Typeid {
      get { return typeid_; }
      set {
        // CheckNotNull throws ArgumentNullException on null; to clear the field, assign ""
        // instead.
        typeid_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "proudctid" field.</summary>
    public const int ProudctidFieldNumber = 2;
    private string proudctid_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Proudctid {
      get { return proudctid_; }
      set {
        proudctid_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "lastplan" field.</summary>
    public const int LastplanFieldNumber = 3;
    private float lastplan_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float Lastplan {
      get { return lastplan_; }
      set {
        lastplan_ = value;
      }
    }

    /// <summary>Field number for the "staffs" field.</summary>
    public const int StaffsFieldNumber = 4;
    /// <summary>
    /// Null means the field is absent: the setter accepts null, and WriteTo, CalculateSize and
    /// GetHashCode then skip it.
    /// </summary>
    private global::SaveDataPacket.StaffInfo staffs_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SaveDataPacket.StaffInfo Staffs {
      get { return staffs_; }
      set {
        staffs_ = value;
      }
    }

    /// <summary>Field number for the "startTime" field.</summary>
    public const int StartTimeFieldNumber = 5;
    private global::SaveDataPacket.SaveTime startTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SaveDataPacket.SaveTime StartTime {
      get { return startTime_; }
      set {
        startTime_ = value;
      }
    }

    /// <summary>Field number for the "sun" field.</summary>
    public const int SunFieldNumber = 6;
    /// <summary>
    /// Holds another IndustryData inside this one; Clone, Equals, GetHashCode, WriteTo,
    /// CalculateSize and both MergeFrom overloads all descend into it.
    /// </summary>
    private global::SaveDataPacket.IndustryData sun_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SaveDataPacket.IndustryData Sun {
      get { return sun_; }
      set {
        sun_ = value;
      }
    }

    /// <summary>Field number for the "indutyType" field.</summary>
    public const int IndutyTypeFieldNumber = 7;
    /// <summary>
    /// Productline (0) is the default, so it is never written; a reader that meets no tag 56 leaves
    /// Productline in place.
    /// </summary>
    private global::SaveDataPacket.IndustryType indutyType_ = global::SaveDataPacket.IndustryType.Productline;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SaveDataPacket.IndustryType IndutyType {
      get { return indutyType_; }
      set {
        indutyType_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as IndustryData);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(IndustryData other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Typeid != other.Typeid) return false;
      if (Proudctid != other.Proudctid) return false;
      // Floats are compared by their bit patterns, so two NaNs with identical bits count as equal,
      // while 0.0 and -0.0 do not.
      if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(Lastplan, other.Lastplan)) return false;
      if (!object.Equals(Staffs, other.Staffs)) return false;
      if (!object.Equals(StartTime, other.StartTime)) return false;
      if (!object.Equals(Sun, other.Sun)) return false;
      if (IndutyType != other.IndutyType) return false;
      // Unknown fields also take part, so two messages that differ only in unrecognised data are
      // unequal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // The hash starts at 1 and XORs in only the non-default fields, so an empty message hashes
      // to 1 and field order has no effect.
      int hash = 1;
      if (Typeid.Length != 0) hash ^= Typeid.GetHashCode();
      if (Proudctid.Length != 0) hash ^= Proudctid.GetHashCode();
      if (Lastplan != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(Lastplan);
      if (staffs_ != null) hash ^= Staffs.GetHashCode();
      if (startTime_ != null) hash ^= StartTime.GetHashCode();
      if (sun_ != null) hash ^= Sun.GetHashCode();
      if (IndutyType != global::SaveDataPacket.IndustryType.Productline) hash ^= IndutyType.GetHashCode();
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
      if (Typeid.Length != 0) {
        // Each tag is (field number << 3) | wire type: 10 is field 1 with type 2
        // (length-delimited), 29 is field 3 with type 5 (fixed 32-bit), 34/42/50 are fields 4–6 as
        // length-delimited messages, and 56 is field 7 with type 0 (varint).
        output.WriteRawTag(10);
        output.WriteString(Typeid);
      }
      if (Proudctid.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Proudctid);
      }
      if (Lastplan != 0F) {
        output.WriteRawTag(29);
        output.WriteFloat(Lastplan);
      }
      if (staffs_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(Staffs);
      }
      if (startTime_ != null) {
        output.WriteRawTag(42);
        output.WriteMessage(StartTime);
      }
      if (sun_ != null) {
        output.WriteRawTag(50);
        output.WriteMessage(Sun);
      }
      if (IndutyType != global::SaveDataPacket.IndustryType.Productline) {
        output.WriteRawTag(56);
        output.WriteEnum((int) IndutyType);
      }
      // Unrecognised fields from the input are appended after the known ones, which preserves them
      // across a read–write cycle.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Typeid.Length != 0) {
        // Every tag here fits in one byte because all field numbers are below 16.
        // ComputeStringSize counts the length prefix plus the UTF-8 bytes, so Typeid "abc" costs 1
        // + 1 + 3 = 5.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Typeid);
      }
      if (Proudctid.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Proudctid);
      }
      if (Lastplan != 0F) {
        // A float is always a fixed 4 bytes on the wire, plus its 1 tag byte.
        size += 1 + 4;
      }
      if (staffs_ != null) {
        // ComputeMessageSize counts the nested message's length prefix as well as its
        // CalculateSize, which for Sun recurses.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Staffs);
      }
      if (startTime_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(StartTime);
      }
      if (sun_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Sun);
      }
      if (IndutyType != global::SaveDataPacket.IndustryType.Productline) {
        // The enum is sized as a varint: Market (1) costs 1 tag byte + 1 value byte = 2.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) IndutyType);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Only values in other that differ from their defaults overwrite this message, so a merge can
    /// never reset a field to empty, zero or Productline. A null other is ignored.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(IndustryData other) {
      if (other == null) {
        return;
      }
      if (other.Typeid.Length != 0) {
        Typeid = other.Typeid;
      }
      if (other.Proudctid.Length != 0) {
        Proudctid = other.Proudctid;
      }
      if (other.Lastplan != 0F) {
        Lastplan = other.Lastplan;
      }
      if (other.staffs_ != null) {
        // Submessages are merged field by field rather than replaced; this creates an empty target
        // first when this side has none.
        if (staffs_ == null) {
          Staffs = new global::SaveDataPacket.StaffInfo();
        }
        Staffs.MergeFrom(other.Staffs);
      }
      if (other.startTime_ != null) {
        if (startTime_ == null) {
          StartTime = new global::SaveDataPacket.SaveTime();
        }
        StartTime.MergeFrom(other.StartTime);
      }
      if (other.sun_ != null) {
        if (sun_ == null) {
          Sun = new global::SaveDataPacket.IndustryData();
        }
        Sun.MergeFrom(other.Sun);
      }
      if (other.IndutyType != global::SaveDataPacket.IndustryType.Productline) {
        IndutyType = other.IndutyType;
      }
      // Unknown fields from both sides are combined rather than replaced.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, or at the end of the current nested message's
      // length limit, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
      // Wire type 4 closes a group; returning here leaves that tag for the caller that opened the
      // group.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            // Unrecognised tags are stored rather than skipped, so WriteTo can emit them again.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            // If a scalar tag appears more than once, the last value read wins.
            Typeid = input.ReadString();
            break;
          }
          case 18: {
            Proudctid = input.ReadString();
            break;
          }
          case 29: {
            Lastplan = input.ReadFloat();
            break;
          }
          case 34: {
            // A repeated tag 34 merges into the existing Staffs instead of replacing it, matching
            // the object MergeFrom.
            if (staffs_ == null) {
              Staffs = new global::SaveDataPacket.StaffInfo();
            }
            input.ReadMessage(Staffs);
            break;
          }
          case 42: {
            if (startTime_ == null) {
              StartTime = new global::SaveDataPacket.SaveTime();
            }
            input.ReadMessage(StartTime);
            break;
          }
          case 50: {
            // Each nested Sun is parsed recursively, so the depth of the chain is bounded by the
            // CodedInputStream recursion limit.
            if (sun_ == null) {
              Sun = new global::SaveDataPacket.IndustryData();
            }
            input.ReadMessage(Sun);
            break;
          }
          case 56: {
            // ReadEnum returns the raw integer; a number outside the declared members is kept as
            // that cast value rather than rejected.
            IndutyType = (global::SaveDataPacket.IndustryType) input.ReadEnum();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
