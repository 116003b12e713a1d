/*
 * Wraps two lists of protobuf messages, ScienceATechnoloyData entries and UpdateSATDate entries,
 * and has no scalar fields. Copying, comparing, hashing, writing, sizing and merging each handle
 * the two lists in field order and then _unknownFields. Merging from another instance or from an
 * input stream appends to the lists rather than replacing them.
 */
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

namespace SaveDataPacket {

  #region Messages
  public sealed class SATData : pb::IMessage<SATData>, pb::IDeepCloneable<SATData> {
    private static readonly pb::MessageParser<SATData> _parser = new pb::MessageParser<SATData>(() => new SATData());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<SATData> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 2 picks this type's entry from the shared file descriptor's message list, so it has
      // to match that list's order.
      get { return global::SaveDataPacket.ProtoDataReflection.Descriptor.MessageTypes[2]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SATData() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SATData(SATData other) : this() {
      // Both lists are cloned so the copy and the source can be changed independently.
      data_ = other.data_.Clone();
      update_ = other.update_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SATData Clone() {
      return new SATData(this);
    }

    /// <summary>Field number for the "data" field.</summary>
    public const int DataFieldNumber = 1;
    /// <summary>
    /// Tag 10 is field 1 &lt;&lt; 3 | 2; each entry is a separate length-delimited record.
    /// </summary>
    private static readonly pb::FieldCodec<global::SaveDataPacket.ScienceATechnoloyData> _repeated_data_codec
        = pb::FieldCodec.ForMessage(10, global::SaveDataPacket.ScienceATechnoloyData.Parser);
    private readonly pbc::RepeatedField<global::SaveDataPacket.ScienceATechnoloyData> data_ = new pbc::RepeatedField<global::SaveDataPacket.ScienceATechnoloyData>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::SaveDataPacket.ScienceATechnoloyData> Data {
      get { return data_; }
    }

    /// <summary>Field number for the "update" field.</summary>
    public const int UpdateFieldNumber = 2;
    /// <summary>
    /// Tag 18 is field 2 &lt;&lt; 3 | 2, again one record per entry.
    /// </summary>
    private static readonly pb::FieldCodec<global::SaveDataPacket.UpdateSATDate> _repeated_update_codec
        = pb::FieldCodec.ForMessage(18, global::SaveDataPacket.UpdateSATDate.Parser);
    private readonly pbc::RepeatedField<global::SaveDataPacket.UpdateSATDate> update_ = new pbc::RepeatedField<global::SaveDataPacket.UpdateSATDate>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::SaveDataPacket.UpdateSATDate> Update {
      get { return update_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as SATData);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(SATData other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Lists compare element by element, so the same entries in a different order are unequal.
      if(!data_.Equals(other.data_)) return false;
      if(!update_.Equals(other.update_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      hash ^= data_.GetHashCode();
      hash ^= update_.GetHashCode();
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
      // Empty lists write nothing, so an instance with both lists empty and no unknown fields
      // serializes to zero bytes.
      data_.WriteTo(output, _repeated_data_codec);
      update_.WriteTo(output, _repeated_update_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      // Mirrors WriteTo so the reported size matches the bytes it emits.
      size += data_.CalculateSize(_repeated_data_codec);
      size += update_.CalculateSize(_repeated_update_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(SATData other) {
      if (other == null) {
        return;
      }
      // Appends: merging an instance with 2 data entries into one with 1 leaves 3, and merging the
      // same source twice repeats its entries.
      data_.Add(other.data_);
      update_.Add(other.update_);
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
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            // Each occurrence of tag 10 adds entries, so a list split across the stream is read
            // back whole.
            data_.AddEntriesFrom(input, _repeated_data_codec);
            break;
          }
          case 18: {
            update_.AddEntriesFrom(input, _repeated_update_codec);
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
