/*
 * Groups two lists of BuildData records, a 32-bit count and an optional SaveTime into one protocol
 * buffer message. Each list element is encoded through BuildData's own WriteTo and parsed with
 * BuildData.Parser, so list entries follow BuildData's rules for defaults and unknown fields. Time
 * stays null until it is set, read or merged. A null Time is left out of the output, while a
 * present one is written as a nested, length-prefixed message.
 */
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

namespace SaveDataPacket {

  #region Messages
  public sealed class BuildManageData : pb::IMessage<BuildManageData>, pb::IDeepCloneable<BuildManageData> {
    private static readonly pb::MessageParser<BuildManageData> _parser = new pb::MessageParser<BuildManageData>(() => new BuildManageData());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<BuildManageData> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::SaveDataPacket.ProtoDataReflection.Descriptor.MessageTypes[16]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public BuildManageData() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public BuildManageData(BuildManageData other) : this() {
      // Both lists and Time are cloned through their own Clone methods instead of being assigned,
      // and a null Time stays null rather than being cloned.
      buyID_ = other.buyID_.Clone();
      showID_ = other.showID_.Clone();
      todayFee_ = other.todayFee_;
      time_ = other.time_ != null ? other.time_.Clone() : null;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public BuildManageData Clone() {
      return new BuildManageData(this);
    }

    /// <summary>Field number for the "buyID" field.</summary>
    public const int BuyIDFieldNumber = 1;
    /// <summary>
    /// Tag 10 is (1 &lt;&lt; 3) | 2, so each BuildData in BuyID is written as a separate
    /// length-delimited record with this tag. ShowID uses tag 18, (2 &lt;&lt; 3) | 2, in the same
    /// way.
    /// </summary>
    private static readonly pb::FieldCodec<global::SaveDataPacket.BuildData> _repeated_buyID_codec
        = pb::FieldCodec.ForMessage(10, global::SaveDataPacket.BuildData.Parser);
    private readonly pbc::RepeatedField<global::SaveDataPacket.BuildData> buyID_ = new pbc::RepeatedField<global::SaveDataPacket.BuildData>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::SaveDataPacket.BuildData> BuyID {
      get { return buyID_; }
    }

    /// <summary>Field number for the "showID" field.</summary>
    public const int ShowIDFieldNumber = 2;
    private static readonly pb::FieldCodec<global::SaveDataPacket.BuildData> _repeated_showID_codec
        = pb::FieldCodec.ForMessage(18, global::SaveDataPacket.BuildData.Parser);
    private readonly pbc::RepeatedField<global::SaveDataPacket.BuildData> showID_ = new pbc::RepeatedField<global::SaveDataPacket.BuildData>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::SaveDataPacket.BuildData> ShowID {
      get { return showID_; }
    }

    /// <summary>Field number for the "todayFee" field.</summary>
    public const int TodayFeeFieldNumber = 3;
    private int todayFee_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int TodayFee {
      get { return todayFee_; }
      set {
        todayFee_ = value;
      }
    }

    /// <summary>Field number for the "time" field.</summary>
    public const int TimeFieldNumber = 4;
    private global::SaveDataPacket.SaveTime time_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SaveDataPacket.SaveTime Time {
      get { return time_; }
      // Accepts null, which marks Time as absent; WriteTo, CalculateSize and GetHashCode then skip
      // it.
      set {
        time_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as BuildManageData);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(BuildManageData other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if(!buyID_.Equals(other.buyID_)) return false;
      if(!showID_.Equals(other.showID_)) return false;
      if (TodayFee != other.TodayFee) return false;
      // object.Equals treats two null Times as equal and a null and a non-null Time as different,
      // and only otherwise calls SaveTime's Equals.
      if (!object.Equals(Time, other.Time)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      hash ^= buyID_.GetHashCode();
      hash ^= showID_.GetHashCode();
      if (TodayFee != 0) hash ^= TodayFee.GetHashCode();
      // time_ is tested but Time is hashed; both read the same field, so a missing Time simply
      // leaves the hash unchanged.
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
      buyID_.WriteTo(output, _repeated_buyID_codec);
      showID_.WriteTo(output, _repeated_showID_codec);
      if (TodayFee != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(TodayFee);
      }
      if (time_ != null) {
        // Tag 34 is (4 << 3) | 2. WriteMessage puts the nested message's size before its bytes,
        // which is why CalculateSize counts Time through ComputeMessageSize.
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
      // The list sizes include one tag per element, since each element is written with its own
      // tag.
      size += buyID_.CalculateSize(_repeated_buyID_codec);
      size += showID_.CalculateSize(_repeated_showID_codec);
      if (TodayFee != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TodayFee);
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
    public void MergeFrom(BuildManageData other) {
      if (other == null) {
        return;
      }
      // Lists concatenate: if this has BuyID [x] and other has [y, z], the result is [x, y, z],
      // and duplicates are kept.
      buyID_.Add(other.buyID_);
      showID_.Add(other.showID_);
      // A TodayFee of 0 in other is treated as unset and cannot overwrite a non-zero value here.
      if (other.TodayFee != 0) {
        TodayFee = other.TodayFee;
      }
      // A present Time is merged field by field into the existing one, so fields set only on this
      // side survive. If this has no Time, an empty SaveTime is created first.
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
            // Each tag-10 record holds one BuildData, so AddEntriesFrom appends one element per
            // occurrence. BuyID and ShowID are filled in the order their records appear.
            buyID_.AddEntriesFrom(input, _repeated_buyID_codec);
            break;
          }
          case 18: {
            showID_.AddEntriesFrom(input, _repeated_showID_codec);
            break;
          }
          case 24: {
            TodayFee = input.ReadInt32();
            break;
          }
          case 34: {
            // When tag 34 appears more than once, the later occurrence is read into the same
            // SaveTime, merging with the first rather than replacing it.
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
