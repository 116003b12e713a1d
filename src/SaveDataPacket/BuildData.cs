/*
 * Stores one record of six fields as a protocol buffer message: two strings, three 32-bit integers
 * and a flag. The property setters, the parser and both MergeFrom overloads all write to the same
 * backing fields. WriteTo and CalculateSize skip any field still at its default (empty string, 0
 * or false), so a default field and an absent one read back the same. Records with unrecognised
 * tags are kept in _unknownFields and written back after the known fields.
 */
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

namespace SaveDataPacket {

  #region Messages
  public sealed class BuildData : pb::IMessage<BuildData>, pb::IDeepCloneable<BuildData> {
    private static readonly pb::MessageParser<BuildData> _parser = new pb::MessageParser<BuildData>(() => new BuildData());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<BuildData> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::SaveDataPacket.ProtoDataReflection.Descriptor.MessageTypes[17]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public BuildData() {
    }

    /// <summary>
    /// Copy constructor behind Clone. Every field is a value type or an immutable string, so plain
    /// assignment is used, and only the unknown-field set goes through its own Clone call.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public BuildData(BuildData other) : this() {
      id_ = other.id_;
      city_ = other.city_;
      road_ = other.road_;
      houseNum_ = other.houseNum_;
      com_ = other.com_;
      isSell_ = other.isSell_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public BuildData Clone() {
      return new BuildData(this);
    }

    /// <summary>Field number for the "id" field.</summary>
    public const int IdFieldNumber = 1;
    private string id_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Id {
      get { return id_; }
      set {
        // CheckNotNull throws on null, so Id is never null. WriteTo, CalculateSize and GetHashCode
        // rely on that when they read Id.Length without a null test.
        id_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "city" field.</summary>
    public const int CityFieldNumber = 2;
    private int city_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int City {
      get { return city_; }
      set {
        city_ = value;
      }
    }

    /// <summary>Field number for the "road" field.</summary>
    public const int RoadFieldNumber = 3;
    private int road_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Road {
      get { return road_; }
      set {
        road_ = value;
      }
    }

    /// <summary>Field number for the "houseNum" field.</summary>
    public const int HouseNumFieldNumber = 4;
    private int houseNum_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int HouseNum {
      get { return houseNum_; }
      set {
        houseNum_ = value;
      }
    }

    /// <summary>Field number for the "com" field.</summary>
    public const int ComFieldNumber = 5;
    private string com_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Com {
      get { return com_; }
      set {
        // Same null rule as Id: an empty string, not null, stands for no value.
        com_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "isSell" field.</summary>
    public const int IsSellFieldNumber = 6;
    private bool isSell_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsSell {
      get { return isSell_; }
      set {
        isSell_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as BuildData);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(BuildData other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // C# compares strings by value with !=, so two separately parsed records with the same text
      // are equal.
      if (Id != other.Id) return false;
      if (City != other.City) return false;
      if (Road != other.Road) return false;
      if (HouseNum != other.HouseNum) return false;
      if (Com != other.Com) return false;
      if (IsSell != other.IsSell) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Fields at their default are left out of the hash, matching WriteTo, which omits them. A
      // record with only City = 3 hashes as 1 ^ 3.GetHashCode() = 1 ^ 3 = 2.
      if (Id.Length != 0) hash ^= Id.GetHashCode();
      if (City != 0) hash ^= City.GetHashCode();
      if (Road != 0) hash ^= Road.GetHashCode();
      if (HouseNum != 0) hash ^= HouseNum.GetHashCode();
      if (Com.Length != 0) hash ^= Com.GetHashCode();
      if (IsSell != false) hash ^= IsSell.GetHashCode();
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
        // Each raw tag is (field number << 3) | wire type. Id is (1 << 3) | 2 = 10
        // (length-delimited), City is (2 << 3) | 0 = 16 (varint), and Com is (5 << 3) | 2 = 42.
        output.WriteRawTag(10);
        output.WriteString(Id);
      }
      if (City != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(City);
      }
      if (Road != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Road);
      }
      if (HouseNum != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(HouseNum);
      }
      if (Com.Length != 0) {
        output.WriteRawTag(42);
        output.WriteString(Com);
      }
      if (IsSell != false) {
        output.WriteRawTag(48);
        output.WriteBool(IsSell);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Id.Length != 0) {
        // Each field costs a one-byte tag, since every field number here is below 16, plus its
        // encoded value. This sum must equal the bytes WriteTo emits, because a containing message
        // writes it as this record's length prefix.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Id);
      }
      if (City != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(City);
      }
      if (Road != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Road);
      }
      if (HouseNum != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(HouseNum);
      }
      if (Com.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Com);
      }
      if (IsSell != false) {
        // A true bool is one tag byte plus one varint byte holding 1.
        size += 1 + 1;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(BuildData other) {
      if (other == null) {
        return;
      }
      // Only non-default values are copied, so a merge can set a field but never clear it. Merging
      // an other with City = 0 into a record with City = 5 leaves 5.
      if (other.Id.Length != 0) {
        Id = other.Id;
      }
      if (other.City != 0) {
        City = other.City;
      }
      if (other.Road != 0) {
        Road = other.Road;
      }
      if (other.HouseNum != 0) {
        HouseNum = other.HouseNum;
      }
      if (other.Com.Length != 0) {
        Com = other.Com;
      }
      if (other.IsSell != false) {
        IsSell = other.IsSell;
      }
      // Unknown records from both sides are combined rather than replaced.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Fields may arrive in any order and may repeat; a later occurrence of the same scalar tag
      // overwrites the earlier value.
      while ((tag = input.ReadTag()) != 0) {
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            // Tags with no matching case are stored here instead of being decoded. This includes a
            // known field number arriving with a different wire type, such as field 2 as tag 18.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            Id = input.ReadString();
            break;
          }
          case 16: {
            City = input.ReadInt32();
            break;
          }
          case 24: {
            Road = input.ReadInt32();
            break;
          }
          case 32: {
            HouseNum = input.ReadInt32();
            break;
          }
          case 42: {
            Com = input.ReadString();
            break;
          }
          case 48: {
            // Tag 48 is (6 << 3) | 0, the varint form of field 6.
            IsSell = input.ReadBool();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
