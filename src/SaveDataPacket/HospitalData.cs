/*
 * Holds one hospital-related save record as a protocol buffer message and converts it to and from
 * the protobuf wire format. Each of the 28 fields is a private backing field with a public
 * property. WriteTo, CalculateSize and both MergeFrom overloads handle the fields in the same
 * field-number order, so the byte count from CalculateSize matches what WriteTo emits. The wire
 * tags are also shared across these methods. Zero, false, empty and null values are treated as
 * absent: they are not written, hashed or merged. Any tag the reader does not recognise is kept in
 * _unknownFields so it can be written out again.
 */
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

namespace SaveDataPacket {

  #region Messages
  /// <summary>
  /// A mutable message with 28 fields: ints, floats, bools, one string, two optional SaveTime
  /// sub-messages and two lists. No field number 22 is defined, so a field 22 read from the wire
  /// falls into the unknown-field set.
  /// </summary>
  public sealed class HospitalData : pb::IMessage<HospitalData>, pb::IDeepCloneable<HospitalData> {
    /// <summary>
    /// One parser instance is shared by all callers; its factory builds an empty HospitalData for
    /// each message it parses.
    /// </summary>
    private static readonly pb::MessageParser<HospitalData> _parser = new pb::MessageParser<HospitalData>(() => new HospitalData());
    /// <summary>
    /// Stays null until MergeFrom meets a tag that no case handles, so the null checks below skip
    /// it on messages without unknown data.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    /// <summary>Field number for the "HpValue" field.</summary>
    public const int HpValueFieldNumber = 1;
    private int hpValue_;

    /// <summary>Field number for the "NowState" field.</summary>
    public const int NowStateFieldNumber = 2;
    /// <summary>
    /// Starts as the empty string, and the setter rejects null, so later code can call
    /// NowState.Length without a null check.
    /// </summary>
    private string nowState_ = "";

    /// <summary>Field number for the "StateTime" field.</summary>
    public const int StateTimeFieldNumber = 3;
    /// <summary>
    /// Null means the field is absent; it is not written, hashed or counted until a SaveTime is set
    /// or read.
    /// </summary>
    private global::SaveDataPacket.SaveTime stateTime_;

    /// <summary>Field number for the "SkillItem" field.</summary>
    public const int SkillItemFieldNumber = 4;
    /// <summary>
    /// Tag 34 is (4 &lt;&lt; 3) | 2, field 4 with the length-delimited wire type, so each
    /// HospitalSkill element is written with its own tag and length.
    /// </summary>
    private static readonly pb::FieldCodec<global::SaveDataPacket.HospitalSkill> _repeated_skillItem_codec
        = pb::FieldCodec.ForMessage(34, global::SaveDataPacket.HospitalSkill.Parser);
    private readonly pbc::RepeatedField<global::SaveDataPacket.HospitalSkill> skillItem_ = new pbc::RepeatedField<global::SaveDataPacket.HospitalSkill>();

    /// <summary>Field number for the "Update" field.</summary>
    public const int UpdateFieldNumber = 5;
    /// <summary>
    /// Tag 42 is (5 &lt;&lt; 3) | 2, field 5 as length-delimited, one entry per UpdateSATDate
    /// element.
    /// </summary>
    private static readonly pb::FieldCodec<global::SaveDataPacket.UpdateSATDate> _repeated_update_codec
        = pb::FieldCodec.ForMessage(42, global::SaveDataPacket.UpdateSATDate.Parser);
    private readonly pbc::RepeatedField<global::SaveDataPacket.UpdateSATDate> update_ = new pbc::RepeatedField<global::SaveDataPacket.UpdateSATDate>();

    /// <summary>Field number for the "WorsenDay" field.</summary>
    public const int WorsenDayFieldNumber = 6;
    private int worsenDay_;

    /// <summary>Field number for the "WorsenTime" field.</summary>
    public const int WorsenTimeFieldNumber = 7;
    private global::SaveDataPacket.SaveTime worsenTime_;

    /// <summary>Field number for the "Worsendown" field.</summary>
    public const int WorsendownFieldNumber = 8;
    private int worsendown_;

    /// <summary>Field number for the "Worsensurgery" field.</summary>
    public const int WorsensurgeryFieldNumber = 9;
    private int worsensurgery_;

    /// <summary>Field number for the "IsOpSuccess" field.</summary>
    public const int IsOpSuccessFieldNumber = 10;
    private bool isOpSuccess_;

    /// <summary>Field number for the "Hosdown" field.</summary>
    public const int HosdownFieldNumber = 11;
    private int hosdown_;

    /// <summary>Field number for the "Hossurgery" field.</summary>
    public const int HossurgeryFieldNumber = 12;
    private int hossurgery_;

    /// <summary>Field number for the "LateDays" field.</summary>
    public const int LateDaysFieldNumber = 13;
    private int lateDays_;

    /// <summary>Field number for the "HosMedcine" field.</summary>
    public const int HosMedcineFieldNumber = 14;
    private int hosMedcine_;

    /// <summary>Field number for the "DeMoney" field.</summary>
    public const int DeMoneyFieldNumber = 15;
    private float deMoney_;

    /// <summary>Field number for the "OpMoney" field.</summary>
    public const int OpMoneyFieldNumber = 16;
    private float opMoney_;

    /// <summary>Field number for the "MedMoney" field.</summary>
    public const int MedMoneyFieldNumber = 17;
    private float medMoney_;

    /// <summary>Field number for the "TotalDeMoney" field.</summary>
    public const int TotalDeMoneyFieldNumber = 18;
    private float totalDeMoney_;

    /// <summary>Field number for the "LastMoney" field.</summary>
    public const int LastMoneyFieldNumber = 19;
    private float lastMoney_;

    /// <summary>Field number for the "IsPay" field.</summary>
    public const int IsPayFieldNumber = 20;
    private bool isPay_;

    /// <summary>Field number for the "Worsenmed" field.</summary>
    public const int WorsenmedFieldNumber = 21;
    private int worsenmed_;

    /// <summary>Field number for the "TotalOpMoney" field.</summary>
    public const int TotalOpMoneyFieldNumber = 23;
    /// <summary>
    /// The numbering jumps from 21 to 23 here, so field numbers and property order no longer line
    /// up from this point.
    /// </summary>
    private float totalOpMoney_;

    /// <summary>Field number for the "TotalMedMoney" field.</summary>
    public const int TotalMedMoneyFieldNumber = 24;
    private float totalMedMoney_;

    /// <summary>Field number for the "Detime" field.</summary>
    public const int DetimeFieldNumber = 25;
    private int detime_;

    /// <summary>Field number for the "Optime" field.</summary>
    public const int OptimeFieldNumber = 26;
    private int optime_;

    /// <summary>Field number for the "Medtime" field.</summary>
    public const int MedtimeFieldNumber = 27;
    private int medtime_;

    /// <summary>Field number for the "TotalOpTime" field.</summary>
    public const int TotalOpTimeFieldNumber = 28;
    private int totalOpTime_;

    /// <summary>Field number for the "TotalMedTime" field.</summary>
    public const int TotalMedTimeFieldNumber = 29;
    private int totalMedTime_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<HospitalData> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Looks up the descriptor by position in the file-level list of message types, so the index
      // must stay in step with where this message sits in that list.
      get { return global::SaveDataPacket.ProtoDataReflection.Descriptor.MessageTypes[21]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public HospitalData() {
    }

    /// <summary>
    /// A deep copy. Nested messages and lists get their own instances, so editing the copy leaves
    /// the source untouched; strings can be shared because they are immutable.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public HospitalData(HospitalData other) : this() {
      hpValue_ = other.hpValue_;
      nowState_ = other.nowState_;
      // Keeps null as null, so an absent StateTime stays absent instead of turning into an empty
      // SaveTime.
      stateTime_ = other.stateTime_ != null ? other.stateTime_.Clone() : null;
      // The clone is a new list; its message elements are cloned too, so appending to or editing
      // either list does not affect the other.
      skillItem_ = other.skillItem_.Clone();
      update_ = other.update_.Clone();
      worsenDay_ = other.worsenDay_;
      worsenTime_ = other.worsenTime_ != null ? other.worsenTime_.Clone() : null;
      worsendown_ = other.worsendown_;
      worsensurgery_ = other.worsensurgery_;
      isOpSuccess_ = other.isOpSuccess_;
      hosdown_ = other.hosdown_;
      hossurgery_ = other.hossurgery_;
      lateDays_ = other.lateDays_;
      hosMedcine_ = other.hosMedcine_;
      deMoney_ = other.deMoney_;
      opMoney_ = other.opMoney_;
      medMoney_ = other.medMoney_;
      totalDeMoney_ = other.totalDeMoney_;
      lastMoney_ = other.lastMoney_;
      isPay_ = other.isPay_;
      worsenmed_ = other.worsenmed_;
      totalOpMoney_ = other.totalOpMoney_;
      totalMedMoney_ = other.totalMedMoney_;
      detime_ = other.detime_;
      optime_ = other.optime_;
      medtime_ = other.medtime_;
      totalOpTime_ = other.totalOpTime_;
      totalMedTime_ = other.totalMedTime_;
      // Copies unknown fields too, so data this class cannot read still survives a Clone followed
      // by WriteTo.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public HospitalData Clone() {
      return new HospitalData(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int HpValue {
      get { return hpValue_; }
      set {
        hpValue_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string NowState {
      get { return nowState_; }
      set {
        // Assigning null throws ArgumentNullException, which keeps the empty-string default as the
        // only "unset" value.
        nowState_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SaveDataPacket.SaveTime StateTime {
      get { return stateTime_; }
      set {
        // Setting null clears the sub-message, so it disappears from WriteTo, CalculateSize and
        // GetHashCode.
        stateTime_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::SaveDataPacket.HospitalSkill> SkillItem {
      // There is no setter; callers change the list in place, and MergeFrom appends to this same
      // instance.
      get { return skillItem_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::SaveDataPacket.UpdateSATDate> Update {
      get { return update_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int WorsenDay {
      get { return worsenDay_; }
      set {
        worsenDay_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SaveDataPacket.SaveTime WorsenTime {
      get { return worsenTime_; }
      set {
        worsenTime_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Worsendown {
      get { return worsendown_; }
      set {
        worsendown_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Worsensurgery {
      get { return worsensurgery_; }
      set {
        worsensurgery_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsOpSuccess {
      get { return isOpSuccess_; }
      set {
        isOpSuccess_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Hosdown {
      get { return hosdown_; }
      set {
        hosdown_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Hossurgery {
      get { return hossurgery_; }
      set {
        hossurgery_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int LateDays {
      get { return lateDays_; }
      set {
        lateDays_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int HosMedcine {
      get { return hosMedcine_; }
      set {
        hosMedcine_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float DeMoney {
      get { return deMoney_; }
      set {
        deMoney_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float OpMoney {
      get { return opMoney_; }
      set {
        opMoney_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float MedMoney {
      get { return medMoney_; }
      set {
        medMoney_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float TotalDeMoney {
      get { return totalDeMoney_; }
      set {
        totalDeMoney_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float LastMoney {
      get { return lastMoney_; }
      set {
        lastMoney_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsPay {
      get { return isPay_; }
      set {
        isPay_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Worsenmed {
      get { return worsenmed_; }
      set {
        worsenmed_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float TotalOpMoney {
      get { return totalOpMoney_; }
      set {
        totalOpMoney_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float TotalMedMoney {
      get { return totalMedMoney_; }
      set {
        totalMedMoney_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Detime {
      get { return detime_; }
      set {
        detime_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Optime {
      get { return optime_; }
      set {
        optime_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Medtime {
      get { return medtime_; }
      set {
        medtime_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int TotalOpTime {
      get { return totalOpTime_; }
      set {
        totalOpTime_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int TotalMedTime {
      get { return totalMedTime_; }
      set {
        totalMedTime_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // Any non-HospitalData object, null included, becomes null through the cast and so compares
      // as unequal.
      return Equals(other as HospitalData);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(HospitalData other) {
      // Null gives false right away; the same reference gives true without comparing any field.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (HpValue != other.HpValue) return false;
      // String == is an ordinal comparison of the contents, not a reference check.
      if (NowState != other.NowState) return false;
      // object.Equals returns true when both sides are null and false when only one is, so absent
      // and empty sub-messages count as different.
      if (!object.Equals(StateTime, other.StateTime)) return false;
      // List equality is element by element and order matters, so the same skills in a different
      // order make the messages unequal.
      if(!skillItem_.Equals(other.skillItem_)) return false;
      if(!update_.Equals(other.update_)) return false;
      if (WorsenDay != other.WorsenDay) return false;
      if (!object.Equals(WorsenTime, other.WorsenTime)) return false;
      if (Worsendown != other.Worsendown) return false;
      if (Worsensurgery != other.Worsensurgery) return false;
      if (IsOpSuccess != other.IsOpSuccess) return false;
      if (Hosdown != other.Hosdown) return false;
      if (Hossurgery != other.Hossurgery) return false;
      if (LateDays != other.LateDays) return false;
      if (HosMedcine != other.HosMedcine) return false;
      // Compares the bit patterns of the floats. NaN therefore equals NaN, and 0.0f differs from
      // -0.0f, unlike the == used for the int fields.
      if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(DeMoney, other.DeMoney)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(OpMoney, other.OpMoney)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(MedMoney, other.MedMoney)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(TotalDeMoney, other.TotalDeMoney)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(LastMoney, other.LastMoney)) return false;
      if (IsPay != other.IsPay) return false;
      if (Worsenmed != other.Worsenmed) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(TotalOpMoney, other.TotalOpMoney)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(TotalMedMoney, other.TotalMedMoney)) return false;
      if (Detime != other.Detime) return false;
      if (Optime != other.Optime) return false;
      if (Medtime != other.Medtime) return false;
      if (TotalOpTime != other.TotalOpTime) return false;
      if (TotalMedTime != other.TotalMedTime) return false;
      // Unknown fields take part in equality, so two messages with the same known values can still
      // differ here.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in each field only when it is non-default. An unset field and a field
      // set to its default therefore hash the same, which matches how Equals treats them.
      int hash = 1;
      if (HpValue != 0) hash ^= HpValue.GetHashCode();
      if (NowState.Length != 0) hash ^= NowState.GetHashCode();
      if (stateTime_ != null) hash ^= StateTime.GetHashCode();
      // Lists are always mixed in; an empty list still contributes its own hash value.
      hash ^= skillItem_.GetHashCode();
      hash ^= update_.GetHashCode();
      if (WorsenDay != 0) hash ^= WorsenDay.GetHashCode();
      if (worsenTime_ != null) hash ^= WorsenTime.GetHashCode();
      if (Worsendown != 0) hash ^= Worsendown.GetHashCode();
      if (Worsensurgery != 0) hash ^= Worsensurgery.GetHashCode();
      if (IsOpSuccess != false) hash ^= IsOpSuccess.GetHashCode();
      if (Hosdown != 0) hash ^= Hosdown.GetHashCode();
      if (Hossurgery != 0) hash ^= Hossurgery.GetHashCode();
      if (LateDays != 0) hash ^= LateDays.GetHashCode();
      if (HosMedcine != 0) hash ^= HosMedcine.GetHashCode();
      // Uses the same bitwise float hash as Equals, so NaN values that compare equal also hash the
      // same.
      if (DeMoney != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(DeMoney);
      if (OpMoney != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(OpMoney);
      if (MedMoney != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(MedMoney);
      if (TotalDeMoney != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(TotalDeMoney);
      if (LastMoney != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(LastMoney);
      if (IsPay != false) hash ^= IsPay.GetHashCode();
      if (Worsenmed != 0) hash ^= Worsenmed.GetHashCode();
      if (TotalOpMoney != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(TotalOpMoney);
      if (TotalMedMoney != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(TotalMedMoney);
      if (Detime != 0) hash ^= Detime.GetHashCode();
      if (Optime != 0) hash ^= Optime.GetHashCode();
      if (Medtime != 0) hash ^= Medtime.GetHashCode();
      if (TotalOpTime != 0) hash ^= TotalOpTime.GetHashCode();
      if (TotalMedTime != 0) hash ^= TotalMedTime.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Produces the JSON diagnostic form; it is meant for logs and debugging, not as a save
      // format.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes the fields in ascending field-number order, skipping defaults. The caller owns the
    /// output stream and is responsible for flushing it.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (HpValue != 0) {
        // Tag 8 is (1 << 3) | 0, field 1 with the varint wire type; it fits in one byte because
        // the field number is below 16.
        output.WriteRawTag(8);
        output.WriteInt32(HpValue);
      }
      if (NowState.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(NowState);
      }
      if (stateTime_ != null) {
        // Tag 26 is (3 << 3) | 2. WriteMessage writes the sub-message's length before its bytes,
        // so a reader can tell where StateTime ends.
        output.WriteRawTag(26);
        output.WriteMessage(StateTime);
      }
      // Both lists are written in full through their codecs, with one tag per element; an empty
      // list writes nothing.
      skillItem_.WriteTo(output, _repeated_skillItem_codec);
      update_.WriteTo(output, _repeated_update_codec);
      if (WorsenDay != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(WorsenDay);
      }
      if (worsenTime_ != null) {
        output.WriteRawTag(58);
        output.WriteMessage(WorsenTime);
      }
      if (Worsendown != 0) {
        output.WriteRawTag(64);
        output.WriteInt32(Worsendown);
      }
      if (Worsensurgery != 0) {
        output.WriteRawTag(72);
        output.WriteInt32(Worsensurgery);
      }
      if (IsOpSuccess != false) {
        output.WriteRawTag(80);
        output.WriteBool(IsOpSuccess);
      }
      if (Hosdown != 0) {
        output.WriteRawTag(88);
        output.WriteInt32(Hosdown);
      }
      if (Hossurgery != 0) {
        output.WriteRawTag(96);
        output.WriteInt32(Hossurgery);
      }
      if (LateDays != 0) {
        output.WriteRawTag(104);
        output.WriteInt32(LateDays);
      }
      if (HosMedcine != 0) {
        output.WriteRawTag(112);
        output.WriteInt32(HosMedcine);
      }
      if (DeMoney != 0F) {
        // Tag 125 is (15 << 3) | 5, field 15 as a fixed 32-bit value, the last field number that
        // still fits in a one-byte tag.
        output.WriteRawTag(125);
        output.WriteFloat(DeMoney);
      }
      if (OpMoney != 0F) {
        // Field 16 gives (16 << 3) | 5 = 133, which needs two varint bytes: 133 & 0x7F = 5 with
        // the continuation bit set gives 133, then 133 >> 7 gives 1.
        output.WriteRawTag(133, 1);
        output.WriteFloat(OpMoney);
      }
      if (MedMoney != 0F) {
        output.WriteRawTag(141, 1);
        output.WriteFloat(MedMoney);
      }
      if (TotalDeMoney != 0F) {
        output.WriteRawTag(149, 1);
        output.WriteFloat(TotalDeMoney);
      }
      if (LastMoney != 0F) {
        output.WriteRawTag(157, 1);
        output.WriteFloat(LastMoney);
      }
      if (IsPay != false) {
        // Field 20 as a varint gives (20 << 3) | 0 = 160, encoded in two bytes as 160 and 1 by the
        // same split.
        output.WriteRawTag(160, 1);
        output.WriteBool(IsPay);
      }
      if (Worsenmed != 0) {
        output.WriteRawTag(168, 1);
        output.WriteInt32(Worsenmed);
      }
      if (TotalOpMoney != 0F) {
        // Field 23 as fixed 32-bit gives (23 << 3) | 5 = 189, written as the bytes 189 and 1.
        output.WriteRawTag(189, 1);
        output.WriteFloat(TotalOpMoney);
      }
      if (TotalMedMoney != 0F) {
        output.WriteRawTag(197, 1);
        output.WriteFloat(TotalMedMoney);
      }
      if (Detime != 0) {
        output.WriteRawTag(200, 1);
        output.WriteInt32(Detime);
      }
      if (Optime != 0) {
        output.WriteRawTag(208, 1);
        output.WriteInt32(Optime);
      }
      if (Medtime != 0) {
        output.WriteRawTag(216, 1);
        output.WriteInt32(Medtime);
      }
      if (TotalOpTime != 0) {
        output.WriteRawTag(224, 1);
        output.WriteInt32(TotalOpTime);
      }
      if (TotalMedTime != 0) {
        output.WriteRawTag(232, 1);
        output.WriteInt32(TotalMedTime);
      }
      // Unknown fields are written last, after every known field.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Sums the bytes WriteTo will emit, one tag plus payload per non-default field. Each
      // branch's condition and tag width must match the one in WriteTo, or a caller that sizes a
      // buffer from this value will get the wrong size.
      int size = 0;
      if (HpValue != 0) {
        // Example: HpValue 300 needs a two-byte varint, so it adds 1 + 2 = 3. A negative int32 is
        // sign-extended to a ten-byte varint, so HpValue -1 adds 1 + 10 = 11.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(HpValue);
      }
      if (NowState.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(NowState);
      }
      if (stateTime_ != null) {
        // ComputeMessageSize already includes the sub-message's length prefix, so only the one tag
        // byte is added here.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(StateTime);
      }
      size += skillItem_.CalculateSize(_repeated_skillItem_codec);
      size += update_.CalculateSize(_repeated_update_codec);
      if (WorsenDay != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(WorsenDay);
      }
      if (worsenTime_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(WorsenTime);
      }
      if (Worsendown != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Worsendown);
      }
      if (Worsensurgery != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Worsensurgery);
      }
      if (IsOpSuccess != false) {
        // A bool is always a one-byte varint, so the size is a fixed tag byte plus one byte.
        size += 1 + 1;
      }
      if (Hosdown != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Hosdown);
      }
      if (Hossurgery != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Hossurgery);
      }
      if (LateDays != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(LateDays);
      }
      if (HosMedcine != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(HosMedcine);
      }
      if (DeMoney != 0F) {
        // Floats use the fixed 32-bit wire type, always 4 bytes whatever their value; field 15
        // still has a one-byte tag.
        size += 1 + 4;
      }
      if (OpMoney != 0F) {
        // From field 16 on, every tag takes two bytes, so fixed floats cost 2 + 4 = 6 bytes each.
        size += 2 + 4;
      }
      if (MedMoney != 0F) {
        size += 2 + 4;
      }
      if (TotalDeMoney != 0F) {
        size += 2 + 4;
      }
      if (LastMoney != 0F) {
        size += 2 + 4;
      }
      if (IsPay != false) {
        size += 2 + 1;
      }
      if (Worsenmed != 0) {
        // Int fields from 16 on pay the same two-byte tag plus their varint length, for example
        // Worsenmed 5 adds 2 + 1 = 3.
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(Worsenmed);
      }
      if (TotalOpMoney != 0F) {
        size += 2 + 4;
      }
      if (TotalMedMoney != 0F) {
        size += 2 + 4;
      }
      if (Detime != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(Detime);
      }
      if (Optime != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(Optime);
      }
      if (Medtime != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(Medtime);
      }
      if (TotalOpTime != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(TotalOpTime);
      }
      if (TotalMedTime != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(TotalMedTime);
      }
      if (_unknownFields != null) {
        // The unknown-field set reports its own encoded size, which matches what its WriteTo
        // emits.
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Folds another message into this one. Non-default scalars and the string overwrite the
    /// current values, sub-messages merge field by field, and lists append. A zero, false or empty
    /// value in other never clears a value already set here.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(HospitalData other) {
      // Merging from null does nothing, with no exception and no change.
      if (other == null) {
        return;
      }
      // Example: if this HpValue is 7 and other.HpValue is 0, the result stays 7; if other.HpValue
      // is 3, the result becomes 3.
      if (other.HpValue != 0) {
        HpValue = other.HpValue;
      }
      if (other.NowState.Length != 0) {
        NowState = other.NowState;
      }
      // Creates an empty SaveTime first when this side has none, then merges into it. Existing
      // sub-fields that other leaves at default are therefore kept.
      if (other.stateTime_ != null) {
        if (stateTime_ == null) {
          stateTime_ = new global::SaveDataPacket.SaveTime();
        }
        StateTime.MergeFrom(other.StateTime);
      }
      // Appends other's elements after this list's own, so merging the same message twice doubles
      // the entries.
      skillItem_.Add(other.skillItem_);
      update_.Add(other.update_);
      if (other.WorsenDay != 0) {
        WorsenDay = other.WorsenDay;
      }
      if (other.worsenTime_ != null) {
        if (worsenTime_ == null) {
          worsenTime_ = new global::SaveDataPacket.SaveTime();
        }
        WorsenTime.MergeFrom(other.WorsenTime);
      }
      if (other.Worsendown != 0) {
        Worsendown = other.Worsendown;
      }
      if (other.Worsensurgery != 0) {
        Worsensurgery = other.Worsensurgery;
      }
      if (other.IsOpSuccess != false) {
        IsOpSuccess = other.IsOpSuccess;
      }
      if (other.Hosdown != 0) {
        Hosdown = other.Hosdown;
      }
      if (other.Hossurgery != 0) {
        Hossurgery = other.Hossurgery;
      }
      if (other.LateDays != 0) {
        LateDays = other.LateDays;
      }
      if (other.HosMedcine != 0) {
        HosMedcine = other.HosMedcine;
      }
      if (other.DeMoney != 0F) {
        DeMoney = other.DeMoney;
      }
      if (other.OpMoney != 0F) {
        OpMoney = other.OpMoney;
      }
      if (other.MedMoney != 0F) {
        MedMoney = other.MedMoney;
      }
      if (other.TotalDeMoney != 0F) {
        TotalDeMoney = other.TotalDeMoney;
      }
      if (other.LastMoney != 0F) {
        LastMoney = other.LastMoney;
      }
      if (other.IsPay != false) {
        IsPay = other.IsPay;
      }
      if (other.Worsenmed != 0) {
        Worsenmed = other.Worsenmed;
      }
      if (other.TotalOpMoney != 0F) {
        TotalOpMoney = other.TotalOpMoney;
      }
      if (other.TotalMedMoney != 0F) {
        TotalMedMoney = other.TotalMedMoney;
      }
      if (other.Detime != 0) {
        Detime = other.Detime;
      }
      if (other.Optime != 0) {
        Optime = other.Optime;
      }
      if (other.Medtime != 0) {
        Medtime = other.Medtime;
      }
      if (other.TotalOpTime != 0) {
        TotalOpTime = other.TotalOpTime;
      }
      if (other.TotalMedTime != 0) {
        TotalMedTime = other.TotalMedTime;
      }
      // Combines both unknown-field sets; the result stays null only when both sides are null.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Reads tags until the end of the input and merges each field into the current values, so
    /// calling it on a non-empty message layers the parsed data on top. A later scalar with the
    /// same tag replaces an earlier one.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop; the tag value is the whole
      // varint, so two-byte tags are matched as single numbers such as 133.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any tag with no case here, including field 22 and wire-type mismatches, is kept in
            // _unknownFields instead of being dropped.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            HpValue = input.ReadInt32();
            break;
          }
          case 18: {
            NowState = input.ReadString();
            break;
          }
          case 26: {
            // A repeated tag 26 merges into the existing SaveTime rather than replacing it,
            // following the protobuf rule for repeated embedded messages.
            if (stateTime_ == null) {
              stateTime_ = new global::SaveDataPacket.SaveTime();
            }
            input.ReadMessage(stateTime_);
            break;
          }
          case 34: {
            // Each occurrence of tag 34 appends one more HospitalSkill; elements already in the
            // list stay.
            skillItem_.AddEntriesFrom(input, _repeated_skillItem_codec);
            break;
          }
          case 42: {
            update_.AddEntriesFrom(input, _repeated_update_codec);
            break;
          }
          case 48: {
            WorsenDay = input.ReadInt32();
            break;
          }
          case 58: {
            if (worsenTime_ == null) {
              worsenTime_ = new global::SaveDataPacket.SaveTime();
            }
            input.ReadMessage(worsenTime_);
            break;
          }
          case 64: {
            Worsendown = input.ReadInt32();
            break;
          }
          case 72: {
            Worsensurgery = input.ReadInt32();
            break;
          }
          case 80: {
            IsOpSuccess = input.ReadBool();
            break;
          }
          case 88: {
            Hosdown = input.ReadInt32();
            break;
          }
          case 96: {
            Hossurgery = input.ReadInt32();
            break;
          }
          case 104: {
            LateDays = input.ReadInt32();
            break;
          }
          case 112: {
            HosMedcine = input.ReadInt32();
            break;
          }
          // Tag 125 reads a fixed four-byte float; a field 15 sent with any other wire type has a
          // different tag and goes to the default branch.
          case 125: {
            DeMoney = input.ReadFloat();
            break;
          }
          // Matches the full varint 133 for field 16, the two-byte tag that WriteTo emits as 133,
          // 1.
          case 133: {
            OpMoney = input.ReadFloat();
            break;
          }
          case 141: {
            MedMoney = input.ReadFloat();
            break;
          }
          case 149: {
            TotalDeMoney = input.ReadFloat();
            break;
          }
          case 157: {
            LastMoney = input.ReadFloat();
            break;
          }
          // Tag 160 is field 20 as a varint; ReadBool treats any non-zero varint as true.
          case 160: {
            IsPay = input.ReadBool();
            break;
          }
          case 168: {
            Worsenmed = input.ReadInt32();
            break;
          }
          case 189: {
            TotalOpMoney = input.ReadFloat();
            break;
          }
          case 197: {
            TotalMedMoney = input.ReadFloat();
            break;
          }
          case 200: {
            Detime = input.ReadInt32();
            break;
          }
          case 208: {
            Optime = input.ReadInt32();
            break;
          }
          case 216: {
            Medtime = input.ReadInt32();
            break;
          }
          case 224: {
            TotalOpTime = input.ReadInt32();
            break;
          }
          // Tag 232 is (29 << 3) | 0, the highest field number this reader knows.
          case 232: {
            TotalMedTime = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

  #endregion

}

#endregion Designer generated code
