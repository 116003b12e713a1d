/*
 * Holds a string Id, two bool flags and an optional nested SaveTime, and converts them to and from
 * the protobuf wire format. Parsing enters through the static Parser or
 * MergeFrom(CodedInputStream), which dispatches on each tag and keeps unrecognised fields in
 * _unknownFields so WriteTo can emit them again. CalculateSize must count exactly what WriteTo
 * writes, since both skip the same default values (empty string, false, null). Clone, the copy
 * constructor, Equals and GetHashCode treat the four fields plus the unknown-field set as the
 * message's whole state.
 */
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

namespace SaveDataPacket {

  #region Messages
  public sealed class AchieveData : pb::IMessage<AchieveData>, pb::IDeepCloneable<AchieveData> {
    /// <summary>
    /// Shared parser; its factory makes a fresh empty instance that MergeFrom then fills, so
    /// parsing never reuses a caller's object.
    /// </summary>
    private static readonly pb::MessageParser<AchieveData> _parser = new pb::MessageParser<AchieveData>(() => new AchieveData());
    /// <summary>
    /// Stays null until a field with an unrecognised tag is read or merged, so the hashing, writing
    /// and sizing code guard it with a null check.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<AchieveData> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Looks up this message's descriptor by its position in the MessageTypes list of the shared
      // ProtoDataReflection file descriptor.
      get { return global::SaveDataPacket.ProtoDataReflection.Descriptor.MessageTypes[30]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AchieveData() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AchieveData(AchieveData other) : this() {
      // Strings are immutable and bools are values, so plain assignment is enough for a deep copy;
      // only the nested SaveTime needs Clone, and a null time stays null.
      id_ = other.id_;
      iscomplete_ = other.iscomplete_;
      thisGameISComplete_ = other.thisGameISComplete_;
      time_ = other.time_ != null ? other.time_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public AchieveData Clone() {
      return new AchieveData(this);
    }

    /// <summary>Field number for the "id" field.</summary>
    public const int IdFieldNumber = 1;
    private string id_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Id {
      get { return id_; }
      set {
        // Null is rejected with an exception; the empty string is the unset value and is what a
        // new instance holds.
        id_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "iscomplete" field.</summary>
    public const int IscompleteFieldNumber = 2;
    private bool iscomplete_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Iscomplete {
      get { return iscomplete_; }
      set {
        iscomplete_ = value;
      }
    }

    /// <summary>Field number for the "thisGameISComplete" field.</summary>
    public const int ThisGameISCompleteFieldNumber = 3;
    private bool thisGameISComplete_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool ThisGameISComplete {
      get { return thisGameISComplete_; }
      set {
        thisGameISComplete_ = value;
      }
    }

    /// <summary>Field number for the "time" field.</summary>
    public const int TimeFieldNumber = 4;
    private global::SaveDataPacket.SaveTime time_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SaveDataPacket.SaveTime Time {
      get { return time_; }
      set {
        // Unlike Id, null is accepted and means the field is absent, so WriteTo and CalculateSize
        // leave it out.
        time_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as AchieveData);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(AchieveData other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Fields are compared in field-number order and the first mismatch returns false; Time is
      // compared by value through object.Equals, which also treats two nulls as equal.
      if (Id != other.Id) return false;
      if (Iscomplete != other.Iscomplete) return false;
      if (ThisGameISComplete != other.ThisGameISComplete) return false;
      if (!object.Equals(Time, other.Time)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Default values are left out of the XOR, so an instance with every field at its default and
      // no unknown fields hashes to 1.
      if (Id.Length != 0) hash ^= Id.GetHashCode();
      if (Iscomplete != false) hash ^= Iscomplete.GetHashCode();
      if (ThisGameISComplete != false) hash ^= ThisGameISComplete.GetHashCode();
      if (time_ != null) hash ^= Time.GetHashCode();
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
        // Tag 10 is field 1 shifted left three bits with wire type 2 (length-delimited); likewise
        // 16 and 24 are fields 2 and 3 as varints, and 34 is field 4 length-delimited.
        output.WriteRawTag(10);
        output.WriteString(Id);
      }
      if (Iscomplete != false) {
        output.WriteRawTag(16);
        output.WriteBool(Iscomplete);
      }
      if (ThisGameISComplete != false) {
        output.WriteRawTag(24);
        output.WriteBool(ThisGameISComplete);
      }
      if (time_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(Time);
      }
      // Unknown fields are written after the known ones, so fields this class does not recognise
      // survive a read-then-write round trip.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Id.Length != 0) {
        // Each known field costs one tag byte, since every field number here is below 16, plus its
        // payload; a bool payload is one byte, hence 1 + 1.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Id);
      }
      if (Iscomplete != false) {
        size += 1 + 1;
      }
      if (ThisGameISComplete != false) {
        size += 1 + 1;
      }
      if (time_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Time);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(AchieveData other) {
      if (other == null) {
        return;
      }
      // Only non-default values overwrite, so a merge cannot reset a field to empty or false; Time
      // is merged recursively into the existing SaveTime rather than replaced.
      if (other.Id.Length != 0) {
        Id = other.Id;
      }
      if (other.Iscomplete != false) {
        Iscomplete = other.Iscomplete;
      }
      if (other.ThisGameISComplete != false) {
        ThisGameISComplete = other.ThisGameISComplete;
      }
      if (other.time_ != null) {
        if (time_ == null) {
          Time = new global::SaveDataPacket.SaveTime();
        }
        Time.MergeFrom(other.Time);
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or of the current length-limited message, which
      // ends the loop.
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
            Id = input.ReadString();
            break;
          }
          case 16: {
            Iscomplete = input.ReadBool();
            break;
          }
          case 24: {
            ThisGameISComplete = input.ReadBool();
            break;
          }
          // A repeated field-4 record merges into the same SaveTime instead of replacing it,
          // matching MergeFrom(AchieveData).
          case 34: {
            if (time_ == null) {
              Time = new global::SaveDataPacket.SaveTime();
            }
            input.ReadMessage(Time);
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
