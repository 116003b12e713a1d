/*
 * A protobuf message with a string Id, two SaveTime submessages (LastTime and WorkTime), a float
 * Value, three strings (Com, Type, Company) and an int Likeid. WriteTo emits only non-default
 * fields, and CalculateSize has to match it byte for byte. The stream MergeFrom decodes the same
 * tags and stores unrecognised ones in _unknownFields, which WriteTo writes back. Clone
 * deep-copies both SaveTime values, and Equals and GetHashCode cover every field. Both MergeFrom
 * overloads merge the SaveTime submessages rather than replace them.
 */
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

namespace SaveDataPacket {

  #region Messages
  public sealed class ManagerData : pb::IMessage<ManagerData>, pb::IDeepCloneable<ManagerData> {
    /// <summary>
    /// One shared parser; every parse starts from a new empty ManagerData filled by the stream
    /// MergeFrom.
    /// </summary>
    private static readonly pb::MessageParser<ManagerData> _parser = new pb::MessageParser<ManagerData>(() => new ManagerData());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ManagerData> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 18 selects this message from the schema's message list in ProtoDataReflection and
      // must match its position there.
      get { return global::SaveDataPacket.ProtoDataReflection.Descriptor.MessageTypes[18]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ManagerData() {
    }

    /// <summary>
    /// Strings, Value and Likeid are copied directly, since strings are immutable. LastTime and
    /// WorkTime are cloned when present, so editing the copy's times never changes the original.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ManagerData(ManagerData other) : this() {
      id_ = other.id_;
      lastTime_ = other.lastTime_ != null ? other.lastTime_.Clone() : null;
      workTime_ = other.workTime_ != null ? other.workTime_.Clone() : null;
      value_ = other.value_;
      com_ = other.com_;
      type_ = other.type_;
      company_ = other.company_;
      likeid_ = other.likeid_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ManagerData Clone() {
      return new ManagerData(this);
    }

    /// <summary>Field number for the "id" field.</summary>
    public const int IdFieldNumber = 1;
    /// <summary>
    /// Every string field here defaults to "" and rejects null in its setter, so the Length checks
    /// elsewhere cannot throw.
    /// </summary>
    private string id_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Id {
      get { return id_; }
      set {
        id_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "lastTime" field.</summary>
    public const int LastTimeFieldNumber = 2;
    /// <summary>
    /// Null marks LastTime as absent: the setter accepts null, and WriteTo, CalculateSize and
    /// GetHashCode then skip it. WorkTime follows the same rule.
    /// </summary>
    private global::SaveDataPacket.SaveTime lastTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SaveDataPacket.SaveTime LastTime {
      get { return lastTime_; }
      set {
        lastTime_ = value;
      }
    }

    /// <summary>Field number for the "workTime" field.</summary>
    public const int WorkTimeFieldNumber = 3;
    private global::SaveDataPacket.SaveTime workTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SaveDataPacket.SaveTime WorkTime {
      get { return workTime_; }
      set {
        workTime_ = value;
      }
    }

    /// <summary>Field number for the "value" field.</summary>
    public const int ValueFieldNumber = 4;
    /// <summary>
    /// Value 0 counts as unset: it is not written, and MergeFrom will not copy it over a non-zero
    /// Value.
    /// </summary>
    private float value_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float Value {
      get { return value_; }
      set {
        value_ = value;
      }
    }

    /// <summary>Field number for the "com" field.</summary>
    public const int ComFieldNumber = 5;
    private string com_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Com {
      get { return com_; }
      set {
        com_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "type" field.</summary>
    public const int TypeFieldNumber = 6;
    private string type_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Type {
      get { return type_; }
      set {
        type_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "company" field.</summary>
    public const int CompanyFieldNumber = 7;
    private string company_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Company {
      get { return company_; }
      set {
        company_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "likeid" field.</summary>
    public const int LikeidFieldNumber = 8;
    /// <summary>
    /// Likeid 0 counts as unset, and negative values are legal but costly on the wire (see
    /// CalculateSize).
    /// </summary>
    private int likeid_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Likeid {
      get { return likeid_; }
      set {
        likeid_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ManagerData);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ManagerData other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Id != other.Id) return false;
      // object.Equals treats two nulls as equal and otherwise defers to SaveTime's own Equals.
      if (!object.Equals(LastTime, other.LastTime)) return false;
      if (!object.Equals(WorkTime, other.WorkTime)) return false;
      // Value is compared by its bit pattern, so identical-bit NaNs match and 0.0 differs from
      // -0.0.
      if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(Value, other.Value)) return false;
      if (Com != other.Com) return false;
      if (Type != other.Type) return false;
      if (Company != other.Company) return false;
      if (Likeid != other.Likeid) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // The hash starts at 1 and XORs in only the non-default fields; an empty ManagerData hashes
      // to 1.
      int hash = 1;
      if (Id.Length != 0) hash ^= Id.GetHashCode();
      if (lastTime_ != null) hash ^= LastTime.GetHashCode();
      if (workTime_ != null) hash ^= WorkTime.GetHashCode();
      if (Value != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(Value);
      if (Com.Length != 0) hash ^= Com.GetHashCode();
      if (Type.Length != 0) hash ^= Type.GetHashCode();
      if (Company.Length != 0) hash ^= Company.GetHashCode();
      if (Likeid != 0) hash ^= Likeid.GetHashCode();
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
        // Tags are (field << 3) | wire type: 10, 18, 26, 42, 50 and 58 are fields 1, 2, 3, 5, 6
        // and 7 as length-delimited data, 37 is field 4 as a fixed 4-byte float, and 64 is field 8
        // as a varint.
        output.WriteRawTag(10);
        output.WriteString(Id);
      }
      if (lastTime_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(LastTime);
      }
      if (workTime_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(WorkTime);
      }
      if (Value != 0F) {
        output.WriteRawTag(37);
        output.WriteFloat(Value);
      }
      if (Com.Length != 0) {
        output.WriteRawTag(42);
        output.WriteString(Com);
      }
      if (Type.Length != 0) {
        output.WriteRawTag(50);
        output.WriteString(Type);
      }
      if (Company.Length != 0) {
        output.WriteRawTag(58);
        output.WriteString(Company);
      }
      if (Likeid != 0) {
        output.WriteRawTag(64);
        output.WriteInt32(Likeid);
      }
      // Unrecognised fields from earlier input are written last.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Id.Length != 0) {
        // All eight field numbers are below 16, so each tag takes one byte; an Id of "ab" costs 1
        // + 1 + 2 = 4.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Id);
      }
      if (lastTime_ != null) {
        // ComputeMessageSize includes the SaveTime's length prefix plus its own CalculateSize.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(LastTime);
      }
      if (workTime_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(WorkTime);
      }
      if (Value != 0F) {
        // The float always takes 4 bytes after its tag byte.
        size += 1 + 4;
      }
      if (Com.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Com);
      }
      if (Type.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Type);
      }
      if (Company.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Company);
      }
      if (Likeid != 0) {
        // Likeid is a varint: 300 costs 1 + 2 = 3 bytes, while any negative value costs 1 + 10
        // because it is sign-extended to 64 bits.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Likeid);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Only non-default values from other are copied, so a merge cannot clear a string to "" or
    /// reset Value or Likeid to 0. A null other is ignored.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ManagerData other) {
      if (other == null) {
        return;
      }
      if (other.Id.Length != 0) {
        Id = other.Id;
      }
      if (other.lastTime_ != null) {
        // LastTime is merged into, not replaced; an empty SaveTime is created first when this side
        // has none. WorkTime below follows the same rule.
        if (lastTime_ == null) {
          LastTime = new global::SaveDataPacket.SaveTime();
        }
        LastTime.MergeFrom(other.LastTime);
      }
      if (other.workTime_ != null) {
        if (workTime_ == null) {
          WorkTime = new global::SaveDataPacket.SaveTime();
        }
        WorkTime.MergeFrom(other.WorkTime);
      }
      if (other.Value != 0F) {
        Value = other.Value;
      }
      if (other.Com.Length != 0) {
        Com = other.Com;
      }
      if (other.Type.Length != 0) {
        Type = other.Type;
      }
      if (other.Company.Length != 0) {
        Company = other.Company;
      }
      if (other.Likeid != 0) {
        Likeid = other.Likeid;
      }
      // Unknown fields from both messages are combined.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // The loop ends when ReadTag returns 0, at the end of the input or of the current nested
      // length limit.
      while ((tag = input.ReadTag()) != 0) {
      // Wire type 4 closes a group; returning leaves that tag to the caller that opened it.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            // Unrecognised tags are stored rather than dropped, so WriteTo reproduces them.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            Id = input.ReadString();
            break;
          }
          case 18: {
            // A repeated tag 18 merges into the existing LastTime instead of replacing it,
            // matching the object MergeFrom; tag 26 does the same for WorkTime.
            if (lastTime_ == null) {
              LastTime = new global::SaveDataPacket.SaveTime();
            }
            input.ReadMessage(LastTime);
            break;
          }
          case 26: {
            if (workTime_ == null) {
              WorkTime = new global::SaveDataPacket.SaveTime();
            }
            input.ReadMessage(WorkTime);
            break;
          }
          case 37: {
            Value = input.ReadFloat();
            break;
          }
          case 42: {
            // For repeated string tags, the last occurrence wins.
            Com = input.ReadString();
            break;
          }
          case 50: {
            Type = input.ReadString();
            break;
          }
          case 58: {
            Company = input.ReadString();
            break;
          }
          case 64: {
            // ReadInt32 reads the 10-byte form that WriteInt32 produces for negative Likeid
            // values.
            Likeid = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
