/*
 * Protobuf message holding an id string, a nested SaveTime stratTime and a float time, with the
 * code that reads, writes, compares and copies it. WriteTo and CalculateSize both skip each field
 * at its default (empty string, null or 0), so the two must stay in step for a length prefix
 * written by an enclosing message to match the bytes that follow. MergeFrom(CodedInputStream)
 * fills fields by tag and keeps any unrecognized field in _unknownFields, which WriteTo writes
 * back after the known fields, so such data survives a read and write.
 */
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

namespace SaveDataPacket {

  #region Messages
  public sealed class UpdateSATDate : pb::IMessage<UpdateSATDate>, pb::IDeepCloneable<UpdateSATDate> {
    /// <summary>
    /// One parser shared by all callers; its factory gives each parse a fresh empty instance for
    /// MergeFrom to fill.
    /// </summary>
    private static readonly pb::MessageParser<UpdateSATDate> _parser = new pb::MessageParser<UpdateSATDate>(() => new UpdateSATDate());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<UpdateSATDate> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::SaveDataPacket.ProtoDataReflection.Descriptor.MessageTypes[6]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public UpdateSATDate() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public UpdateSATDate(UpdateSATDate other) : this() {
      id_ = other.id_;
      // SaveTime is a mutable message, so the copy gets its own clone; the string and float are
      // copied as they are.
      stratTime_ = other.stratTime_ != null ? other.stratTime_.Clone() : null;
      time_ = other.time_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public UpdateSATDate Clone() {
      return new UpdateSATDate(this);
    }

    /// <summary>Field number for the "id" field.</summary>
    public const int IdFieldNumber = 1;
    private string id_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Id {
      get { return id_; }
      set {
        // Rejecting null keeps Id non-null, which the Id.Length checks in GetHashCode, WriteTo,
        // CalculateSize and MergeFrom rely on.
        id_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "stratTime" field.</summary>
    public const int StratTimeFieldNumber = 2;
    private global::SaveDataPacket.SaveTime stratTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SaveDataPacket.SaveTime StratTime {
      get { return stratTime_; }
      set {
        stratTime_ = value;
      }
    }

    /// <summary>Field number for the "time" field.</summary>
    public const int TimeFieldNumber = 3;
    private float time_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float Time {
      get { return time_; }
      set {
        time_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as UpdateSATDate);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(UpdateSATDate other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Id != other.Id) return false;
      if (!object.Equals(StratTime, other.StratTime)) return false;
      // Compares the float bits: two NaNs with the same bits count as equal here, while 0 and -0
      // do not.
      if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(Time, other.Time)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Only non-default fields are mixed in. For example, an instance with only Time = 1.5 hashes
      // as 1 XOR the bitwise hash of 1.5.
      if (Id.Length != 0) hash ^= Id.GetHashCode();
      if (stratTime_ != null) hash ^= StratTime.GetHashCode();
      if (Time != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(Time);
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
        // A tag is the field number shifted left by 3, ORed with the wire type: 10 = 1<<3|2
        // (length-delimited), 18 = 2<<3|2, 29 = 3<<3|5 (fixed 32-bit).
        output.WriteRawTag(10);
        output.WriteString(Id);
      }
      if (stratTime_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(StratTime);
      }
      if (Time != 0F) {
        output.WriteRawTag(29);
        output.WriteFloat(Time);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Id.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Id);
      }
      if (stratTime_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(StratTime);
      }
      // One tag byte plus the 4 bytes of a fixed 32-bit float; the string and message sizes above
      // already include their length prefixes.
      if (Time != 0F) {
        size += 1 + 4;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(UpdateSATDate other) {
      if (other == null) {
        return;
      }
      // Only fields set in other overwrite, so a merge never clears a value back to empty or 0.
      if (other.Id.Length != 0) {
        Id = other.Id;
      }
      if (other.stratTime_ != null) {
        if (stratTime_ == null) {
          StratTime = new global::SaveDataPacket.SaveTime();
        }
        // The incoming SaveTime is merged field by field into the one already present rather than
        // replacing it.
        StratTime.MergeFrom(other.StratTime);
      }
      if (other.Time != 0F) {
        Time = other.Time;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
      // Wire type 4 closes a group, so returning here hands control back to whoever opened that
      // group.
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
          case 18: {
            // A second field-2 entry in the same input merges into the SaveTime read earlier.
            if (stratTime_ == null) {
              StratTime = new global::SaveDataPacket.SaveTime();
            }
            input.ReadMessage(StratTime);
            break;
          }
          case 29: {
            Time = input.ReadFloat();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
