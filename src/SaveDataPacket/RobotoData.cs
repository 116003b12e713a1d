/*
 * Stores one robot entry as a protobuf message: two strings, an optional SaveTime, a list of ints
 * and four scalars, one of them a double. WriteTo and CalculateSize visit the fields in the same
 * field-number order and skip defaults, so the computed size equals the written bytes, and
 * MergeFrom(CodedInputStream) reads them back by switching on each tag. The int list is written in
 * packed form, while reading accepts both the packed and the unpacked form. Unrecognised tags are
 * kept in _unknownFields and written out again.
 */
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

namespace SaveDataPacket {

  #region Messages
  public sealed class RobotoData : pb::IMessage<RobotoData>, pb::IDeepCloneable<RobotoData> {
    /// <summary>
    /// Shared parser that builds each result from a new empty instance.
    /// </summary>
    private static readonly pb::MessageParser<RobotoData> _parser = new pb::MessageParser<RobotoData>(() => new RobotoData());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<RobotoData> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 28 picks this type's entry from the shared file descriptor's message list, so it has
      // to match that list's order.
      get { return global::SaveDataPacket.ProtoDataReflection.Descriptor.MessageTypes[28]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RobotoData() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RobotoData(RobotoData other) : this() {
      // Strings and scalars are assigned, while only lastTime_ and the attribute list are cloned,
      // so the copy shares no mutable object with the source.
      id_ = other.id_;
      name_ = other.name_;
      upgrade_ = other.upgrade_;
      lastTime_ = other.lastTime_ != null ? other.lastTime_.Clone() : null;
      attribute_ = other.attribute_.Clone();
      score_ = other.score_;
      grade_ = other.grade_;
      rank_ = other.rank_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public RobotoData Clone() {
      return new RobotoData(this);
    }

    /// <summary>Field number for the "id" field.</summary>
    public const int IdFieldNumber = 1;
    /// <summary>
    /// Starts empty and the setter rejects null, so Id.Length is always safe to read; Name below
    /// follows the same rule.
    /// </summary>
    private string id_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Id {
      get { return id_; }
      set {
        id_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "name" field.</summary>
    public const int NameFieldNumber = 2;
    private string name_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Name {
      get { return name_; }
      set {
        name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "upgrade" field.</summary>
    public const int UpgradeFieldNumber = 3;
    private int upgrade_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Upgrade {
      get { return upgrade_; }
      set {
        upgrade_ = value;
      }
    }

    /// <summary>Field number for the "lastTime" field.</summary>
    public const int LastTimeFieldNumber = 4;
    private global::SaveDataPacket.SaveTime lastTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SaveDataPacket.SaveTime LastTime {
      get { return lastTime_; }
      set {
        lastTime_ = value;
      }
    }

    /// <summary>Field number for the "attribute" field.</summary>
    public const int AttributeFieldNumber = 5;
    /// <summary>
    /// Tag 42 is field 5 &lt;&lt; 3 | 2, so the list is written packed: one tag, a byte length,
    /// then every value as a varint.
    /// </summary>
    private static readonly pb::FieldCodec<int> _repeated_attribute_codec
        = pb::FieldCodec.ForInt32(42);
    private readonly pbc::RepeatedField<int> attribute_ = new pbc::RepeatedField<int>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<int> Attribute {
      get { return attribute_; }
    }

    /// <summary>Field number for the "score" field.</summary>
    public const int ScoreFieldNumber = 6;
    private int score_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Score {
      get { return score_; }
      set {
        score_ = value;
      }
    }

    /// <summary>Field number for the "grade" field.</summary>
    public const int GradeFieldNumber = 7;
    private double grade_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double Grade {
      get { return grade_; }
      set {
        grade_ = value;
      }
    }

    /// <summary>Field number for the "rank" field.</summary>
    public const int RankFieldNumber = 8;
    private int rank_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Rank {
      get { return rank_; }
      set {
        rank_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as RobotoData);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(RobotoData other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Id != other.Id) return false;
      if (Name != other.Name) return false;
      if (Upgrade != other.Upgrade) return false;
      if (!object.Equals(LastTime, other.LastTime)) return false;
      if(!attribute_.Equals(other.attribute_)) return false;
      if (Score != other.Score) return false;
      // Doubles compare by bit pattern, so a NaN equals a NaN with the same bits, while 0.0 and
      // -0.0 are unequal.
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Grade, other.Grade)) return false;
      if (Rank != other.Rank) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (Id.Length != 0) hash ^= Id.GetHashCode();
      if (Name.Length != 0) hash ^= Name.GetHashCode();
      if (Upgrade != 0) hash ^= Upgrade.GetHashCode();
      if (lastTime_ != null) hash ^= LastTime.GetHashCode();
      hash ^= attribute_.GetHashCode();
      if (Score != 0) hash ^= Score.GetHashCode();
      // Hashes through the same bitwise comparer so that doubles equal under Equals hash alike.
      if (Grade != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Grade);
      if (Rank != 0) hash ^= Rank.GetHashCode();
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
      // Tag 10 is field 1 << 3 | 2; empty strings are skipped.
      if (Id.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(Id);
      }
      if (Name.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Name);
      }
      if (Upgrade != 0) {
        // Tag 24 is field 3 << 3 | 0, a varint.
        output.WriteRawTag(24);
        output.WriteInt32(Upgrade);
      }
      if (lastTime_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(LastTime);
      }
      // An empty attribute list writes nothing, including no tag.
      attribute_.WriteTo(output, _repeated_attribute_codec);
      if (Score != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(Score);
      }
      // -0.0 compares equal to 0D here, so it is not written and reads back as +0.0; NaN is not
      // equal to 0D and is written.
      if (Grade != 0D) {
        // Tag 57 is field 7 << 3 | 1; wire type 1 is a fixed 64-bit value.
        output.WriteRawTag(57);
        output.WriteDouble(Grade);
      }
      if (Rank != 0) {
        output.WriteRawTag(64);
        output.WriteInt32(Rank);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // Each tag in this message fits in one byte, hence the leading 1 before each value size.
      if (Id.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Id);
      }
      if (Name.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
      }
      if (Upgrade != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Upgrade);
      }
      if (lastTime_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(LastTime);
      }
      size += attribute_.CalculateSize(_repeated_attribute_codec);
      if (Score != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Score);
      }
      if (Grade != 0D) {
        // A double always takes 8 bytes, plus one tag byte.
        size += 1 + 8;
      }
      if (Rank != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Rank);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(RobotoData other) {
      if (other == null) {
        return;
      }
      // Only non-default source values overwrite, so an empty Id or a zero in other keeps the
      // current value.
      if (other.Id.Length != 0) {
        Id = other.Id;
      }
      if (other.Name.Length != 0) {
        Name = other.Name;
      }
      if (other.Upgrade != 0) {
        Upgrade = other.Upgrade;
      }
      if (other.lastTime_ != null) {
        if (lastTime_ == null) {
          LastTime = new global::SaveDataPacket.SaveTime();
        }
        LastTime.MergeFrom(other.LastTime);
      }
      // The attribute list appends: [1, 2] merged with [3] gives [1, 2, 3].
      attribute_.Add(other.attribute_);
      if (other.Score != 0) {
        Score = other.Score;
      }
      // A source Grade of -0.0 counts as default and is not copied.
      if (other.Grade != 0D) {
        Grade = other.Grade;
      }
      if (other.Rank != 0) {
        Rank = other.Rank;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      // Wire type 4 marks the end of a group, so reading stops here.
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
            Id = input.ReadString();
            break;
          }
          case 18: {
            Name = input.ReadString();
            break;
          }
          case 24: {
            Upgrade = input.ReadInt32();
            break;
          }
          case 34: {
            if (lastTime_ == null) {
              LastTime = new global::SaveDataPacket.SaveTime();
            }
            input.ReadMessage(LastTime);
            break;
          }
          // Tag 42 is the packed form and 40 (field 5 << 3 | 0) a single unpacked value; both feed
          // the same list, so either encoding reads correctly.
          case 42:
          case 40: {
            attribute_.AddEntriesFrom(input, _repeated_attribute_codec);
            break;
          }
          case 48: {
            Score = input.ReadInt32();
            break;
          }
          // Reads the 8-byte fixed value that tag 57 announces.
          case 57: {
            Grade = input.ReadDouble();
            break;
          }
          case 64: {
            Rank = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
