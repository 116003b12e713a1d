/*
 * StaffInfo carries two int32 values, Num and Wages, and serialises them in the protobuf binary
 * format as varints under tags 8 and 16. WriteTo skips zeros, CalculateSize adds one tag byte plus
 * the varint length for each value it writes, and the stream MergeFrom reads the same tags back,
 * so all three have to change together. Unknown tags are preserved in _unknownFields, written
 * after the known fields and counted by Equals and GetHashCode.
 */
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

namespace SaveDataPacket {

  #region Messages
  public sealed class StaffInfo : pb::IMessage<StaffInfo>, pb::IDeepCloneable<StaffInfo> {
    private static readonly pb::MessageParser<StaffInfo> _parser = new pb::MessageParser<StaffInfo>(() => new StaffInfo());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<StaffInfo> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 11 in the file descriptor's message list; it must agree with StaffInfo's position
      // there.
      get { return global::SaveDataPacket.ProtoDataReflection.Descriptor.MessageTypes[11]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public StaffInfo() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public StaffInfo(StaffInfo other) : this() {
      num_ = other.num_;
      wages_ = other.wages_;
      // Cloning the unknown set keeps the copy independent; the two ints are copied by value.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public StaffInfo Clone() {
      return new StaffInfo(this);
    }

    /// <summary>Field number for the "num" field.</summary>
    public const int NumFieldNumber = 1;
    private int num_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Num {
      get { return num_; }
      set {
        num_ = value;
      }
    }

    /// <summary>Field number for the "wages" field.</summary>
    public const int WagesFieldNumber = 2;
    private int wages_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Wages {
      get { return wages_; }
      set {
        wages_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as StaffInfo);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(StaffInfo other) {
      // Null is never equal and the same instance always is, before any field is compared.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Num != other.Num) return false;
      if (Wages != other.Wages) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // A default StaffInfo hashes to 1, since zero fields are left out of the XOR.
      if (Num != 0) hash ^= Num.GetHashCode();
      if (Wages != 0) hash ^= Wages.GetHashCode();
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
      // Tag 8 is field 1 shifted left three bits with wire type 0; a zero value is not written.
      if (Num != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(Num);
      }
      if (Wages != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Wages);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Num != 0) {
        // Example: Num 3 adds 1 + 1 = 2 bytes and Wages 1000 adds 1 + 2 = 3, total 5; a negative
        // Wages would add 1 + 10.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Num);
      }
      if (Wages != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Wages);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(StaffInfo other) {
      if (other == null) {
        return;
      }
      // Non-zero source values replace these; zeros in the source change nothing, so a merge
      // cannot clear a value.
      if (other.Num != 0) {
        Num = other.Num;
      }
      if (other.Wages != 0) {
        Wages = other.Wages;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or of the current length limit, which ends the
      // loop.
      while ((tag = input.ReadTag()) != 0) {
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            // Unrecognised tags go into the unknown set so WriteTo can emit them again.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            // Duplicate occurrences overwrite, so the last Num on the wire wins.
            Num = input.ReadInt32();
            break;
          }
          case 16: {
            Wages = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
