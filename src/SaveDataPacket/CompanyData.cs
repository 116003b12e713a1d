/*
 * Collects a list of IndustryData, three optional nested messages (SaveTime, StaffInfo,
 * ManagerData), a string, a double and a 32-bit integer into one protocol buffer message. Nested
 * messages stay null until assigned, parsed or merged, and null means absent. WriteTo,
 * CalculateSize and GetHashCode skip a null nested message, and MergeFrom creates an empty
 * instance before merging into it. Scalars at their default (empty string, 0 or 0.0) are likewise
 * omitted from output and hash. Money is the one field compared and hashed bitwise, and the one
 * stored as a fixed eight-byte value.
 */
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

namespace SaveDataPacket {

  #region Messages
  public sealed class CompanyData : pb::IMessage<CompanyData>, pb::IDeepCloneable<CompanyData> {
    private static readonly pb::MessageParser<CompanyData> _parser = new pb::MessageParser<CompanyData>(() => new CompanyData());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<CompanyData> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::SaveDataPacket.ProtoDataReflection.Descriptor.MessageTypes[13]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CompanyData() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CompanyData(CompanyData other) : this() {
      // Every reference-type field is cloned through its own Clone method, with nulls kept as
      // null, while typeid_, money_ and maxBuild_ are assigned directly.
      industry_ = other.industry_.Clone();
      time_ = other.time_ != null ? other.time_.Clone() : null;
      typeid_ = other.typeid_;
      staffs_ = other.staffs_ != null ? other.staffs_.Clone() : null;
      money_ = other.money_;
      manager_ = other.manager_ != null ? other.manager_.Clone() : null;
      maxBuild_ = other.maxBuild_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CompanyData Clone() {
      return new CompanyData(this);
    }

    /// <summary>Field number for the "industry" field.</summary>
    public const int IndustryFieldNumber = 1;
    /// <summary>
    /// Tag 10 = (1 &lt;&lt; 3) | 2, so each IndustryData is written as its own length-delimited
    /// record and parsed with IndustryData.Parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::SaveDataPacket.IndustryData> _repeated_industry_codec
        = pb::FieldCodec.ForMessage(10, global::SaveDataPacket.IndustryData.Parser);
    private readonly pbc::RepeatedField<global::SaveDataPacket.IndustryData> industry_ = new pbc::RepeatedField<global::SaveDataPacket.IndustryData>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::SaveDataPacket.IndustryData> Industry {
      get { return industry_; }
    }

    /// <summary>Field number for the "time" field.</summary>
    public const int TimeFieldNumber = 2;
    private global::SaveDataPacket.SaveTime time_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SaveDataPacket.SaveTime Time {
      get { return time_; }
      set {
        // Null is accepted and means no Time. The next tag-18 record read by MergeFrom will create
        // a fresh SaveTime.
        time_ = value;
      }
    }

    /// <summary>Field number for the "typeid" field.</summary>
    public const int TypeidFieldNumber = 3;
    private string typeid_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Typeid {
      get { return typeid_; }
      set {
        // CheckNotNull rejects null, so Typeid is always a string and the code below can read
        // Typeid.Length without a null test; use "" for no value.
        typeid_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "staffs" field.</summary>
    public const int StaffsFieldNumber = 4;
    private global::SaveDataPacket.StaffInfo staffs_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SaveDataPacket.StaffInfo Staffs {
      get { return staffs_; }
      set {
        staffs_ = value;
      }
    }

    /// <summary>Field number for the "money" field.</summary>
    public const int MoneyFieldNumber = 5;
    private double money_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double Money {
      get { return money_; }
      set {
        money_ = value;
      }
    }

    /// <summary>Field number for the "manager" field.</summary>
    public const int ManagerFieldNumber = 6;
    private global::SaveDataPacket.ManagerData manager_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SaveDataPacket.ManagerData Manager {
      get { return manager_; }
      set {
        manager_ = value;
      }
    }

    /// <summary>Field number for the "MaxBuild" field.</summary>
    public const int MaxBuildFieldNumber = 7;
    private int maxBuild_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int MaxBuild {
      get { return maxBuild_; }
      set {
        maxBuild_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as CompanyData);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(CompanyData other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if(!industry_.Equals(other.industry_)) return false;
      if (!object.Equals(Time, other.Time)) return false;
      if (Typeid != other.Typeid) return false;
      if (!object.Equals(Staffs, other.Staffs)) return false;
      // Money is compared by its bit pattern rather than with ==. Two NaN values with identical
      // bits are therefore equal, which keeps Equals reflexive for a NaN Money.
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Money, other.Money)) return false;
      if (!object.Equals(Manager, other.Manager)) return false;
      if (MaxBuild != other.MaxBuild) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      hash ^= industry_.GetHashCode();
      if (time_ != null) hash ^= Time.GetHashCode();
      if (Typeid.Length != 0) hash ^= Typeid.GetHashCode();
      if (staffs_ != null) hash ^= Staffs.GetHashCode();
      // The hash uses the same bitwise comparer as Equals, so objects that compare equal also hash
      // equal.
      if (Money != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Money);
      if (manager_ != null) hash ^= Manager.GetHashCode();
      if (MaxBuild != 0) hash ^= MaxBuild.GetHashCode();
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
      // Fields go out in ascending field-number order, with the list first and unknown records
      // last.
      industry_.WriteTo(output, _repeated_industry_codec);
      if (time_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(Time);
      }
      if (Typeid.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(Typeid);
      }
      if (staffs_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(Staffs);
      }
      if (Money != 0D) {
        // Tag 41 = (5 << 3) | 1, and wire type 1 is a fixed 64-bit value, so Money always takes
        // eight bytes after the tag.
        output.WriteRawTag(41);
        output.WriteDouble(Money);
      }
      if (manager_ != null) {
        output.WriteRawTag(50);
        output.WriteMessage(Manager);
      }
      if (MaxBuild != 0) {
        // Tag 56 = (7 << 3) | 0, a varint.
        output.WriteRawTag(56);
        output.WriteInt32(MaxBuild);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      size += industry_.CalculateSize(_repeated_industry_codec);
      if (time_ != null) {
        // Each nested message counts one tag byte plus ComputeMessageSize, which adds the length
        // prefix to the nested message's own size. For example, a 5-byte SaveTime adds 1 + 1 + 5 =
        // 7.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Time);
      }
      if (Typeid.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Typeid);
      }
      if (staffs_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Staffs);
      }
      if (Money != 0D) {
        // A double costs one tag byte plus eight fixed bytes whatever its value, so no size
        // computation is needed: 9 bytes in total.
        size += 1 + 8;
      }
      if (manager_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Manager);
      }
      if (MaxBuild != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(MaxBuild);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(CompanyData other) {
      if (other == null) {
        return;
      }
      // Industry entries from other are appended after the current ones.
      industry_.Add(other.industry_);
      // Nested messages merge into the existing instance rather than replacing it. If this Time
      // already has fields set, those that other leaves at default are kept.
      if (other.time_ != null) {
        if (time_ == null) {
          Time = new global::SaveDataPacket.SaveTime();
        }
        Time.MergeFrom(other.Time);
      }
      if (other.Typeid.Length != 0) {
        Typeid = other.Typeid;
      }
      if (other.staffs_ != null) {
        if (staffs_ == null) {
          Staffs = new global::SaveDataPacket.StaffInfo();
        }
        Staffs.MergeFrom(other.Staffs);
      }
      // Money = 0.0 in other counts as unset and is skipped, so merging cannot reset Money to
      // zero.
      if (other.Money != 0D) {
        Money = other.Money;
      }
      if (other.manager_ != null) {
        if (manager_ == null) {
          Manager = new global::SaveDataPacket.ManagerData();
        }
        Manager.MergeFrom(other.Manager);
      }
      if (other.MaxBuild != 0) {
        MaxBuild = other.MaxBuild;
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
            // Unrecognised or mismatched tags land in _unknownFields. For example, field 5
            // arriving as a varint (tag 40) instead of tag 41 is stored here, and Money keeps its
            // earlier value.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            industry_.AddEntriesFrom(input, _repeated_industry_codec);
            break;
          }
          case 18: {
            // Creating the instance only when it is null lets a repeated tag-18 record merge into
            // the SaveTime read earlier; Staffs and Manager follow the same pattern.
            if (time_ == null) {
              Time = new global::SaveDataPacket.SaveTime();
            }
            input.ReadMessage(Time);
            break;
          }
          case 26: {
            Typeid = input.ReadString();
            break;
          }
          case 34: {
            if (staffs_ == null) {
              Staffs = new global::SaveDataPacket.StaffInfo();
            }
            input.ReadMessage(Staffs);
            break;
          }
          case 41: {
            // ReadDouble reads eight little-endian bytes, the fixed64 encoding that tag 41
            // announces.
            Money = input.ReadDouble();
            break;
          }
          case 50: {
            if (manager_ == null) {
              Manager = new global::SaveDataPacket.ManagerData();
            }
            input.ReadMessage(Manager);
            break;
          }
          case 56: {
            // When its tag repeats, MaxBuild takes the last value read, even a zero, unlike
            // MergeFrom(CompanyData), which ignores a zero.
            MaxBuild = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
