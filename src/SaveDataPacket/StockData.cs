/*
 * StockData holds a string Id, int64 and float values, a nested SaveTime and a repeated float
 * History, and converts them to and from the protobuf binary format. Scalars follow proto3 rules:
 * zero or empty values are not written and read back as defaults. Time is a sub-message whose
 * absence is null; cloning deep-copies it and merging folds into it rather than replacing it.
 * History is written packed under tag 66, the reader also accepts unpacked entries under tag 69,
 * and both merge paths append to it. WriteTo, CalculateSize and the stream MergeFrom share these
 * tags and have to be changed together.
 */
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

namespace SaveDataPacket {

  #region Messages
  public sealed class StockData : pb::IMessage<StockData>, pb::IDeepCloneable<StockData> {
    private static readonly pb::MessageParser<StockData> _parser = new pb::MessageParser<StockData>(() => new StockData());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<StockData> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 9 in the file descriptor's message list, matching this message's position there.
      get { return global::SaveDataPacket.ProtoDataReflection.Descriptor.MessageTypes[9]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public StockData() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public StockData(StockData other) : this() {
      id_ = other.id_;
      maxNum_ = other.maxNum_;
      getPrice_ = other.getPrice_;
      sellNum_ = other.sellNum_;
      // Time is cloned rather than shared, so changing the copy's Time leaves the source
      // untouched; null stays null.
      time_ = other.time_ != null ? other.time_.Clone() : null;
      dailyNum_ = other.dailyNum_;
      haveNum_ = other.haveNum_;
      // History is cloned into a new list for the same reason.
      history_ = other.history_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public StockData Clone() {
      return new StockData(this);
    }

    /// <summary>Field number for the "id" field.</summary>
    public const int IdFieldNumber = 1;
    /// <summary>
    /// Empty by default and guarded against null by the setter, so Id.Length is always safe to
    /// read.
    /// </summary>
    private string id_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Id {
      get { return id_; }
      set {
        id_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "maxNum" field.</summary>
    public const int MaxNumFieldNumber = 2;
    private long maxNum_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long MaxNum {
      get { return maxNum_; }
      set {
        maxNum_ = value;
      }
    }

    /// <summary>Field number for the "getPrice" field.</summary>
    public const int GetPriceFieldNumber = 3;
    private float getPrice_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float GetPrice {
      get { return getPrice_; }
      set {
        getPrice_ = value;
      }
    }

    /// <summary>Field number for the "sellNum" field.</summary>
    public const int SellNumFieldNumber = 4;
    private float sellNum_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float SellNum {
      get { return sellNum_; }
      set {
        sellNum_ = value;
      }
    }

    /// <summary>Field number for the "time" field.</summary>
    public const int TimeFieldNumber = 5;
    /// <summary>
    /// Null means the field is absent; WriteTo, CalculateSize, GetHashCode and MergeFrom all test
    /// for null before touching it.
    /// </summary>
    private global::SaveDataPacket.SaveTime time_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SaveDataPacket.SaveTime Time {
      get { return time_; }
      set {
        time_ = value;
      }
    }

    /// <summary>Field number for the "dailyNum" field.</summary>
    public const int DailyNumFieldNumber = 6;
    private long dailyNum_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long DailyNum {
      get { return dailyNum_; }
      set {
        dailyNum_ = value;
      }
    }

    /// <summary>Field number for the "haveNum" field.</summary>
    public const int HaveNumFieldNumber = 7;
    private long haveNum_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long HaveNum {
      get { return haveNum_; }
      set {
        haveNum_ = value;
      }
    }

    /// <summary>Field number for the "history" field.</summary>
    public const int HistoryFieldNumber = 8;
    /// <summary>
    /// Codec tag 66 is field 8 with wire type 2, so the list is written packed: one tag, one
    /// length, then 4 bytes per float.
    /// </summary>
    private static readonly pb::FieldCodec<float> _repeated_history_codec
        = pb::FieldCodec.ForFloat(66);
    /// <summary>
    /// Readonly and exposed only through a getter, so callers change History by adding or removing
    /// items, never by replacing the list.
    /// </summary>
    private readonly pbc::RepeatedField<float> history_ = new pbc::RepeatedField<float>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<float> History {
      get { return history_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as StockData);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(StockData other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Id != other.Id) return false;
      if (MaxNum != other.MaxNum) return false;
      // Floats compare by bit pattern: NaN equals a NaN with the same bits, while 0.0 and -0.0 are
      // unequal.
      if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(GetPrice, other.GetPrice)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(SellNum, other.SellNum)) return false;
      // object.Equals treats two null Times as equal and otherwise calls SaveTime.Equals.
      if (!object.Equals(Time, other.Time)) return false;
      if (DailyNum != other.DailyNum) return false;
      if (HaveNum != other.HaveNum) return false;
      if(!history_.Equals(other.history_)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (Id.Length != 0) hash ^= Id.GetHashCode();
      if (MaxNum != 0L) hash ^= MaxNum.GetHashCode();
      if (GetPrice != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(GetPrice);
      if (SellNum != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(SellNum);
      if (time_ != null) hash ^= Time.GetHashCode();
      if (DailyNum != 0L) hash ^= DailyNum.GetHashCode();
      if (HaveNum != 0L) hash ^= HaveNum.GetHashCode();
      // The list hash is always mixed in, even when History is empty.
      hash ^= history_.GetHashCode();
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
        output.WriteRawTag(10);
        output.WriteString(Id);
      }
      // Int64 values are varints of up to 10 bytes; zero is skipped like the other scalars.
      if (MaxNum != 0L) {
        output.WriteRawTag(16);
        output.WriteInt64(MaxNum);
      }
      if (GetPrice != 0F) {
        // Tag 29 is field 3 with wire type 5 (fixed 32-bit); SellNum below uses 37, field 4, the
        // same way.
        output.WriteRawTag(29);
        output.WriteFloat(GetPrice);
      }
      if (SellNum != 0F) {
        output.WriteRawTag(37);
        output.WriteFloat(SellNum);
      }
      if (time_ != null) {
        // Tag 42 is field 5, length-delimited; WriteMessage writes Time's size and then its bytes,
        // so a Time whose fields are all zero is still sent as an empty sub-message.
        output.WriteRawTag(42);
        output.WriteMessage(Time);
      }
      if (DailyNum != 0L) {
        output.WriteRawTag(48);
        output.WriteInt64(DailyNum);
      }
      if (HaveNum != 0L) {
        output.WriteRawTag(56);
        output.WriteInt64(HaveNum);
      }
      // Writes nothing when the list is empty.
      history_.WriteTo(output, _repeated_history_codec);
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
      if (MaxNum != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(MaxNum);
      }
      if (GetPrice != 0F) {
        // A float is always 4 bytes on the wire, plus one tag byte.
        size += 1 + 4;
      }
      if (SellNum != 0F) {
        size += 1 + 4;
      }
      if (time_ != null) {
        // ComputeMessageSize includes Time's length prefix: a SaveTime with only Day 15 has 2
        // bytes of content, so 1 + 2 = 3, and 4 with the tag.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Time);
      }
      if (DailyNum != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(DailyNum);
      }
      if (HaveNum != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(HaveNum);
      }
      // Packed size example: three floats cost 1 tag byte + 1 length byte + 12 = 14 bytes.
      size += history_.CalculateSize(_repeated_history_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(StockData other) {
      if (other == null) {
        return;
      }
      if (other.Id.Length != 0) {
        Id = other.Id;
      }
      if (other.MaxNum != 0L) {
        MaxNum = other.MaxNum;
      }
      if (other.GetPrice != 0F) {
        GetPrice = other.GetPrice;
      }
      if (other.SellNum != 0F) {
        SellNum = other.SellNum;
      }
      // An existing Time is merged field by field, so only the source's non-zero Year, Month and
      // Day overwrite it; an empty SaveTime is created first when this Time is null.
      if (other.time_ != null) {
        if (time_ == null) {
          Time = new global::SaveDataPacket.SaveTime();
        }
        Time.MergeFrom(other.Time);
      }
      if (other.DailyNum != 0L) {
        DailyNum = other.DailyNum;
      }
      if (other.HaveNum != 0L) {
        HaveNum = other.HaveNum;
      }
      // History is appended, not replaced: merging a list of 2 into a list of 3 leaves 5 entries.
      history_.Add(other.history_);
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Reading stops at tag 0 (end of input or of the length limit) or at an end-group tag below.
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
            MaxNum = input.ReadInt64();
            break;
          }
          case 29: {
            GetPrice = input.ReadFloat();
            break;
          }
          case 37: {
            SellNum = input.ReadFloat();
            break;
          }
          case 42: {
            // A repeated Time on the wire merges into the one already read instead of replacing
            // it.
            if (time_ == null) {
              Time = new global::SaveDataPacket.SaveTime();
            }
            input.ReadMessage(Time);
            break;
          }
          case 48: {
            DailyNum = input.ReadInt64();
            break;
          }
          case 56: {
            HaveNum = input.ReadInt64();
            break;
          }
          // 66 is the packed form and 69 a single unpacked float; AddEntriesFrom handles both and
          // appends either way.
          case 66:
          case 69: {
            history_.AddEntriesFrom(input, _repeated_history_codec);
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
