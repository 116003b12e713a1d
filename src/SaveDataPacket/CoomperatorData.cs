/*
 * Holds a save-data record as a protobuf message: two lists of CoomperatorItem entries, an int
 * NowRange and an optional SaveTime. WriteTo and CalculateSize walk the fields in field-number
 * order and must agree byte for byte, because a message that embeds this one writes that size as a
 * length prefix before the bytes. Parsing goes through Parser, which builds an empty instance and
 * passes the stream to MergeFrom. There, both lists append each entry read and the nested SaveTime
 * is merged into rather than replaced. Tags the switch does not recognise are kept in
 * _unknownFields and written back out last, so a read-then-write round trip keeps them.
 */
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

namespace SaveDataPacket {

  #region Messages
  public sealed class CoomperatorData : pb::IMessage<CoomperatorData>, pb::IDeepCloneable<CoomperatorData> {
    /// <summary>
    /// Shared by every parse; its factory gives MergeFrom a fresh empty instance, so parsed data
    /// never mixes with an earlier message's state.
    /// </summary>
    private static readonly pb::MessageParser<CoomperatorData> _parser = new pb::MessageParser<CoomperatorData>(() => new CoomperatorData());
    /// <summary>
    /// Null until an unrecognised tag is read or merged in; the hash, size and write steps each
    /// test for null before using it.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<CoomperatorData> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Position 25 must match this message's place in ProtoDataReflection's descriptor list;
      // reflection users such as the JsonFormatter in ToString read field names through it.
      get { return global::SaveDataPacket.ProtoDataReflection.Descriptor.MessageTypes[25]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CoomperatorData() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CoomperatorData(CoomperatorData other) : this() {
      // Clone on a RepeatedField of messages deep-copies each item, so edits to the copy's lists
      // leave the source untouched.
      coomperators_ = other.coomperators_.Clone();
      unCoomperators_ = other.unCoomperators_.Clone();
      nowRange_ = other.nowRange_;
      // A null Time stays null, meaning the field is absent, rather than becoming an empty
      // SaveTime.
      time_ = other.time_ != null ? other.time_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CoomperatorData Clone() {
      return new CoomperatorData(this);
    }

    /// <summary>Field number for the "coomperators" field.</summary>
    public const int CoomperatorsFieldNumber = 1;
    /// <summary>
    /// Tag 10 is field number 1 shifted left three bits with wire type 2, length-delimited: (1
    /// &lt;&lt; 3) | 2 = 10. Each item is written as its own tagged, length-prefixed record.
    /// </summary>
    private static readonly pb::FieldCodec<global::SaveDataPacket.CoomperatorItem> _repeated_coomperators_codec
        = pb::FieldCodec.ForMessage(10, global::SaveDataPacket.CoomperatorItem.Parser);
    private readonly pbc::RepeatedField<global::SaveDataPacket.CoomperatorItem> coomperators_ = new pbc::RepeatedField<global::SaveDataPacket.CoomperatorItem>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::SaveDataPacket.CoomperatorItem> Coomperators {
      get { return coomperators_; }
    }

    /// <summary>Field number for the "unCoomperators" field.</summary>
    public const int UnCoomperatorsFieldNumber = 2;
    /// <summary>
    /// Tag 18 = (2 &lt;&lt; 3) | 2, the same layout as field 1 under field number 2.
    /// </summary>
    private static readonly pb::FieldCodec<global::SaveDataPacket.CoomperatorItem> _repeated_unCoomperators_codec
        = pb::FieldCodec.ForMessage(18, global::SaveDataPacket.CoomperatorItem.Parser);
    private readonly pbc::RepeatedField<global::SaveDataPacket.CoomperatorItem> unCoomperators_ = new pbc::RepeatedField<global::SaveDataPacket.CoomperatorItem>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::SaveDataPacket.CoomperatorItem> UnCoomperators {
      get { return unCoomperators_; }
    }

    /// <summary>Field number for the "NowRange" field.</summary>
    public const int NowRangeFieldNumber = 3;
    private int nowRange_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int NowRange {
      get { return nowRange_; }
      set {
        nowRange_ = value;
      }
    }

    /// <summary>Field number for the "time" field.</summary>
    public const int TimeFieldNumber = 4;
    /// <summary>
    /// Null means no time; the setter accepts null, and WriteTo and CalculateSize then skip the
    /// field.
    /// </summary>
    private global::SaveDataPacket.SaveTime time_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SaveDataPacket.SaveTime Time {
      get { return time_; }
      set {
        time_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as CoomperatorData);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(CoomperatorData other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // RepeatedField equality compares items pairwise in order, so the same items in a different
      // order are unequal.
      if(!coomperators_.Equals(other.coomperators_)) return false;
      if(!unCoomperators_.Equals(other.unCoomperators_)) return false;
      if (NowRange != other.NowRange) return false;
      // object.Equals treats two nulls as equal and null against a set value as unequal before it
      // reaches SaveTime's own Equals.
      if (!object.Equals(Time, other.Time)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      hash ^= coomperators_.GetHashCode();
      hash ^= unCoomperators_.GetHashCode();
      // A zero NowRange adds nothing to the hash, matching its absence from the wire.
      if (NowRange != 0) hash ^= NowRange.GetHashCode();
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
      // Fields go out in number order 1, 2, 3, 4, with unknown fields last.
      coomperators_.WriteTo(output, _repeated_coomperators_codec);
      unCoomperators_.WriteTo(output, _repeated_unCoomperators_codec);
      if (NowRange != 0) {
        // 24 = (3 << 3) | 0, a varint; a NowRange of 150 takes two varint bytes, and a negative
        // one takes ten.
        output.WriteRawTag(24);
        output.WriteInt32(NowRange);
      }
      if (time_ != null) {
        // 34 = (4 << 3) | 2; WriteMessage puts the SaveTime's size before its bytes.
        output.WriteRawTag(34);
        output.WriteMessage(Time);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      size += coomperators_.CalculateSize(_repeated_coomperators_codec);
      size += unCoomperators_.CalculateSize(_repeated_unCoomperators_codec);
      if (NowRange != 0) {
        // The 1 is the one-byte tag 24; for example, NowRange 150 gives 1 + 2 = 3 bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(NowRange);
      }
      if (time_ != null) {
        // ComputeMessageSize counts the SaveTime's length prefix as well as its body.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Time);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(CoomperatorData other) {
      if (other == null) {
        return;
      }
      // Lists are appended, not replaced: merging a message with 2 items into one with 3 leaves 5.
      coomperators_.Add(other.coomperators_);
      unCoomperators_.Add(other.unCoomperators_);
      // A zero in other cannot be told apart from an unset field, so it never clears a value
      // already set here.
      if (other.NowRange != 0) {
        NowRange = other.NowRange;
      }
      if (other.time_ != null) {
        // The incoming SaveTime is merged field by field into the existing one, which is first
        // created empty if absent.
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
      while ((tag = input.ReadTag()) != 0) {
      // Wire type 4 marks the end of a group; on reading one, the loop returns without reading
      // further.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            // Unrecognised tags are stored rather than dropped; this includes a known field number
            // sent with a different wire type.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            coomperators_.AddEntriesFrom(input, _repeated_coomperators_codec);
            break;
          }
          case 18: {
            unCoomperators_.AddEntriesFrom(input, _repeated_unCoomperators_codec);
            break;
          }
          case 24: {
            // A later occurrence of tag 24 overwrites an earlier one.
            NowRange = input.ReadInt32();
            break;
          }
          case 34: {
            // A repeated tag 34 merges into the SaveTime already read instead of replacing it.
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
