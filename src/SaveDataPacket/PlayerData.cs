/*
 * Holds one player's saved game state as a Protocol Buffers message and converts it to and from
 * the binary wire format. The state is kept in private fields of several kinds: plain numbers, a
 * name, nested messages and repeated lists. WriteTo and CalculateSize cover only values that
 * differ from their defaults, in field-number order. MergeFrom(CodedInputStream) reads tags back
 * into the same fields and keeps unrecognized ones in _unknownFields, so they survive a
 * read-then-write round trip. The copy constructor, Equals, GetHashCode, WriteTo, CalculateSize
 * and both MergeFrom overloads each walk the full field set. A field added to one of them must
 * therefore be added to all of them.
 */
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

namespace SaveDataPacket {

  #region Messages
  /// <summary>
  /// Uses field numbers 1 to 24. NowTick and NowFarme carry 19 and 20 even though they are declared
  /// first, so their place in the wire output follows their number, not the declaration order.
  /// </summary>
  public sealed class PlayerData : pb::IMessage<PlayerData>, pb::IDeepCloneable<PlayerData> {
    /// <summary>
    /// Shared parser. Its factory creates an empty PlayerData for each parse, and that instance is
    /// then filled by MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<PlayerData> _parser = new pb::MessageParser<PlayerData>(() => new PlayerData());
    /// <summary>
    /// Stays null until a parse or merge meets a field with no matching case. Once set, its raw
    /// fields are written back by WriteTo, counted by CalculateSize, and included in Equals and
    /// GetHashCode.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<PlayerData> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // The index is this message's position among the message types listed in the generated file
      // descriptor.
      get { return global::SaveDataPacket.ProtoDataReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      // Lets code that holds only an IMessage reach the same static descriptor.
      get { return Descriptor; }
    }

    /// <summary>
    /// Leaves every nested message null and every list empty, with Name empty and Nowdiff at Easy.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PlayerData() {
    }

    /// <summary>
    /// Deep copy. Numbers, strings and the enum are assigned directly, which is enough because
    /// strings are immutable. Each list and each non-null nested message is cloned, so later edits
    /// to either instance do not show in the other. Nested messages that are null stay null.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PlayerData(PlayerData other) : this() {
      nowTick_ = other.nowTick_;
      nowFarme_ = other.nowFarme_;
      name_ = other.name_;
      flowMone_ = other.flowMone_;
      fixedMoney_ = other.fixedMoney_;
      nowTime_ = other.nowTime_ != null ? other.nowTime_.Clone() : null;
      warehouses_ = other.warehouses_.Clone();
      itemPrice_ = other.itemPrice_.Clone();
      stock_ = other.stock_.Clone();
      industry_ = other.industry_.Clone();
      satdata_ = other.satdata_ != null ? other.satdata_.Clone() : null;
      horseRace_ = other.horseRace_ != null ? other.horseRace_.Clone() : null;
      buildManage_ = other.buildManage_ != null ? other.buildManage_.Clone() : null;
      message_ = other.message_.Clone();
      auctionData_ = other.auctionData_ != null ? other.auctionData_.Clone() : null;
      collectData_ = other.collectData_.Clone();
      managers_ = other.managers_ != null ? other.managers_.Clone() : null;
      hospital_ = other.hospital_ != null ? other.hospital_.Clone() : null;
      setting_ = other.setting_ != null ? other.setting_.Clone() : null;
      unlockData_ = other.unlockData_ != null ? other.unlockData_.Clone() : null;
      coomperatorData_ = other.coomperatorData_ != null ? other.coomperatorData_.Clone() : null;
      robotRaceData_ = other.robotRaceData_ != null ? other.robotRaceData_.Clone() : null;
      awardData_ = other.awardData_ != null ? other.awardData_.Clone() : null;
      nowdiff_ = other.nowdiff_;
      // Unknown fields are carried over too, so the copy writes the same bytes as the source.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PlayerData Clone() {
      // Delegates to the copy constructor, so the result is exactly as deep as that constructor's
      // copy.
      return new PlayerData(this);
    }

    /// <summary>Field number for the "nowTick" field.</summary>
    public const int NowTickFieldNumber = 19;
    private int nowTick_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int NowTick {
      get { return nowTick_; }
      set {
        nowTick_ = value;
      }
    }

    /// <summary>Field number for the "nowFarme" field.</summary>
    public const int NowFarmeFieldNumber = 20;
    private int nowFarme_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int NowFarme {
      get { return nowFarme_; }
      set {
        nowFarme_ = value;
      }
    }

    /// <summary>Field number for the "name" field.</summary>
    public const int NameFieldNumber = 1;
    /// <summary>
    /// Starts as the empty string, and the setter refuses null, so Name.Length can be read anywhere
    /// without a null check. An empty name counts as unset and is never serialized.
    /// </summary>
    private string name_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Name {
      get { return name_; }
      set {
        // CheckNotNull throws for a null value, which keeps the non-null invariant that the size,
        // hash and write code depend on.
        name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "flowMone" field.</summary>
    public const int FlowMoneFieldNumber = 2;
    /// <summary>
    /// Written as a fixed 8-byte double. A value of 0 is the default and is left out of the output.
    /// </summary>
    private double flowMone_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double FlowMone {
      get { return flowMone_; }
      set {
        flowMone_ = value;
      }
    }

    /// <summary>Field number for the "fixedMoney" field.</summary>
    public const int FixedMoneyFieldNumber = 3;
    private double fixedMoney_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double FixedMoney {
      get { return fixedMoney_; }
      set {
        fixedMoney_ = value;
      }
    }

    /// <summary>Field number for the "nowTime" field.</summary>
    public const int NowTimeFieldNumber = 4;
    /// <summary>
    /// Null means the nested message is absent. Parsing or merging a value for field 4 creates it
    /// on demand.
    /// </summary>
    private global::SaveDataPacket.SaveTime nowTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SaveDataPacket.SaveTime NowTime {
      get { return nowTime_; }
      set {
        nowTime_ = value;
      }
    }

    /// <summary>Field number for the "warehouses" field.</summary>
    public const int WarehousesFieldNumber = 5;
    /// <summary>
    /// Tag 42 is field 5 with wire type 2 (length-delimited), that is 5 &lt;&lt; 3 | 2 = 40 + 2.
    /// Each list element is written with its own tag and a length-prefixed body.
    /// </summary>
    private static readonly pb::FieldCodec<global::SaveDataPacket.Warehouse> _repeated_warehouses_codec
        = pb::FieldCodec.ForMessage(42, global::SaveDataPacket.Warehouse.Parser);
    /// <summary>
    /// Readonly and never null. Callers change the contents through the getter instead of replacing
    /// the list, and an empty list writes nothing.
    /// </summary>
    private readonly pbc::RepeatedField<global::SaveDataPacket.Warehouse> warehouses_ = new pbc::RepeatedField<global::SaveDataPacket.Warehouse>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::SaveDataPacket.Warehouse> Warehouses {
      get { return warehouses_; }
    }

    /// <summary>Field number for the "itemPrice" field.</summary>
    public const int ItemPriceFieldNumber = 6;
    /// <summary>
    /// Tag 50 = 6 &lt;&lt; 3 | 2.
    /// </summary>
    private static readonly pb::FieldCodec<global::SaveDataPacket.ItemPrice> _repeated_itemPrice_codec
        = pb::FieldCodec.ForMessage(50, global::SaveDataPacket.ItemPrice.Parser);
    private readonly pbc::RepeatedField<global::SaveDataPacket.ItemPrice> itemPrice_ = new pbc::RepeatedField<global::SaveDataPacket.ItemPrice>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::SaveDataPacket.ItemPrice> ItemPrice {
      get { return itemPrice_; }
    }

    /// <summary>Field number for the "stock" field.</summary>
    public const int StockFieldNumber = 7;
    /// <summary>
    /// Tag 58 = 7 &lt;&lt; 3 | 2.
    /// </summary>
    private static readonly pb::FieldCodec<global::SaveDataPacket.StockData> _repeated_stock_codec
        = pb::FieldCodec.ForMessage(58, global::SaveDataPacket.StockData.Parser);
    private readonly pbc::RepeatedField<global::SaveDataPacket.StockData> stock_ = new pbc::RepeatedField<global::SaveDataPacket.StockData>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::SaveDataPacket.StockData> Stock {
      get { return stock_; }
    }

    /// <summary>Field number for the "industry" field.</summary>
    public const int IndustryFieldNumber = 8;
    /// <summary>
    /// Tag 66 = 8 &lt;&lt; 3 | 2.
    /// </summary>
    private static readonly pb::FieldCodec<global::SaveDataPacket.CompanyData> _repeated_industry_codec
        = pb::FieldCodec.ForMessage(66, global::SaveDataPacket.CompanyData.Parser);
    private readonly pbc::RepeatedField<global::SaveDataPacket.CompanyData> industry_ = new pbc::RepeatedField<global::SaveDataPacket.CompanyData>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::SaveDataPacket.CompanyData> Industry {
      get { return industry_; }
    }

    /// <summary>Field number for the "satdata" field.</summary>
    public const int SatdataFieldNumber = 9;
    /// <summary>
    /// Nested message for field 9, null when absent. It is written and read under tag 74 = 9
    /// &lt;&lt; 3 | 2.
    /// </summary>
    private global::SaveDataPacket.SATData satdata_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SaveDataPacket.SATData Satdata {
      get { return satdata_; }
      set {
        satdata_ = value;
      }
    }

    /// <summary>Field number for the "horseRace" field.</summary>
    public const int HorseRaceFieldNumber = 10;
    private global::SaveDataPacket.HorseRaceData horseRace_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SaveDataPacket.HorseRaceData HorseRace {
      get { return horseRace_; }
      set {
        horseRace_ = value;
      }
    }

    /// <summary>Field number for the "buildManage" field.</summary>
    public const int BuildManageFieldNumber = 11;
    private global::SaveDataPacket.BuildManageData buildManage_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SaveDataPacket.BuildManageData BuildManage {
      get { return buildManage_; }
      set {
        buildManage_ = value;
      }
    }

    /// <summary>Field number for the "message" field.</summary>
    public const int MessageFieldNumber = 12;
    /// <summary>
    /// Tag 98 = 12 &lt;&lt; 3 | 2.
    /// </summary>
    private static readonly pb::FieldCodec<global::SaveDataPacket.MessageData> _repeated_message_codec
        = pb::FieldCodec.ForMessage(98, global::SaveDataPacket.MessageData.Parser);
    private readonly pbc::RepeatedField<global::SaveDataPacket.MessageData> message_ = new pbc::RepeatedField<global::SaveDataPacket.MessageData>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::SaveDataPacket.MessageData> Message {
      get { return message_; }
    }

    /// <summary>Field number for the "auctionData" field.</summary>
    public const int AuctionDataFieldNumber = 13;
    private global::SaveDataPacket.AuctionData auctionData_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SaveDataPacket.AuctionData AuctionData {
      get { return auctionData_; }
      set {
        auctionData_ = value;
      }
    }

    /// <summary>Field number for the "collectData" field.</summary>
    public const int CollectDataFieldNumber = 14;
    /// <summary>
    /// Uses the same element type as field 5 but tag 114 = 14 &lt;&lt; 3 | 2, so the two lists stay
    /// separate on the wire.
    /// </summary>
    private static readonly pb::FieldCodec<global::SaveDataPacket.Warehouse> _repeated_collectData_codec
        = pb::FieldCodec.ForMessage(114, global::SaveDataPacket.Warehouse.Parser);
    private readonly pbc::RepeatedField<global::SaveDataPacket.Warehouse> collectData_ = new pbc::RepeatedField<global::SaveDataPacket.Warehouse>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::SaveDataPacket.Warehouse> CollectData {
      get { return collectData_; }
    }

    /// <summary>Field number for the "managers" field.</summary>
    public const int ManagersFieldNumber = 15;
    private global::SaveDataPacket.ManagerManageData managers_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SaveDataPacket.ManagerManageData Managers {
      get { return managers_; }
      set {
        managers_ = value;
      }
    }

    /// <summary>Field number for the "hospital" field.</summary>
    public const int HospitalFieldNumber = 16;
    /// <summary>
    /// The first field numbered 16 or higher. From here on, each tag needs two bytes on the wire.
    /// </summary>
    private global::SaveDataPacket.HospitalData hospital_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SaveDataPacket.HospitalData Hospital {
      get { return hospital_; }
      set {
        hospital_ = value;
      }
    }

    /// <summary>Field number for the "setting" field.</summary>
    public const int SettingFieldNumber = 17;
    private global::SaveDataPacket.PlaySetting setting_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SaveDataPacket.PlaySetting Setting {
      get { return setting_; }
      set {
        setting_ = value;
      }
    }

    /// <summary>Field number for the "unlockData" field.</summary>
    public const int UnlockDataFieldNumber = 18;
    private global::SaveDataPacket.UnLockData unlockData_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SaveDataPacket.UnLockData UnlockData {
      get { return unlockData_; }
      set {
        unlockData_ = value;
      }
    }

    /// <summary>Field number for the "coomperatorData" field.</summary>
    public const int CoomperatorDataFieldNumber = 21;
    private global::SaveDataPacket.CoomperatorData coomperatorData_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SaveDataPacket.CoomperatorData CoomperatorData {
      get { return coomperatorData_; }
      set {
        coomperatorData_ = value;
      }
    }

    /// <summary>Field number for the "robotRaceData" field.</summary>
    public const int RobotRaceDataFieldNumber = 22;
    private global::SaveDataPacket.RobotRaceData robotRaceData_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SaveDataPacket.RobotRaceData RobotRaceData {
      get { return robotRaceData_; }
      set {
        robotRaceData_ = value;
      }
    }

    /// <summary>Field number for the "awardData" field.</summary>
    public const int AwardDataFieldNumber = 23;
    private global::SaveDataPacket.AwardData awardData_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SaveDataPacket.AwardData AwardData {
      get { return awardData_; }
      set {
        awardData_ = value;
      }
    }

    /// <summary>Field number for the "nowdiff" field.</summary>
    public const int NowdiffFieldNumber = 24;
    /// <summary>
    /// Starts at Easy, which is treated as the unset value. WriteTo, CalculateSize and GetHashCode
    /// all skip it, and MergeFrom never copies Easy over another value.
    /// </summary>
    private global::SaveDataPacket.DifficultyMode nowdiff_ = global::SaveDataPacket.DifficultyMode.Easy;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SaveDataPacket.DifficultyMode Nowdiff {
      get { return nowdiff_; }
      set {
        nowdiff_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // Any argument that is not a PlayerData becomes null through the as cast, so it compares
      // unequal.
      return Equals(other as PlayerData);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(PlayerData other) {
      // After the null and same-instance shortcuts, each field is compared in turn and the first
      // difference returns false.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (NowTick != other.NowTick) return false;
      if (NowFarme != other.NowFarme) return false;
      if (Name != other.Name) return false;
      // Doubles are compared by bit pattern. An identical NaN therefore counts as equal, while 0.0
      // and -0.0 count as different.
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(FlowMone, other.FlowMone)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(FixedMoney, other.FixedMoney)) return false;
      // Static object.Equals treats two absent nested messages as equal, and an absent one against
      // a present one as different.
      if (!object.Equals(NowTime, other.NowTime)) return false;
      // Lists are compared element by element in order, so the same items in a different order are
      // unequal.
      if(!warehouses_.Equals(other.warehouses_)) return false;
      if(!itemPrice_.Equals(other.itemPrice_)) return false;
      if(!stock_.Equals(other.stock_)) return false;
      if(!industry_.Equals(other.industry_)) return false;
      if (!object.Equals(Satdata, other.Satdata)) return false;
      if (!object.Equals(HorseRace, other.HorseRace)) return false;
      if (!object.Equals(BuildManage, other.BuildManage)) return false;
      if(!message_.Equals(other.message_)) return false;
      if (!object.Equals(AuctionData, other.AuctionData)) return false;
      if(!collectData_.Equals(other.collectData_)) return false;
      if (!object.Equals(Managers, other.Managers)) return false;
      if (!object.Equals(Hospital, other.Hospital)) return false;
      if (!object.Equals(Setting, other.Setting)) return false;
      if (!object.Equals(UnlockData, other.UnlockData)) return false;
      if (!object.Equals(CoomperatorData, other.CoomperatorData)) return false;
      if (!object.Equals(RobotRaceData, other.RobotRaceData)) return false;
      if (!object.Equals(AwardData, other.AwardData)) return false;
      if (Nowdiff != other.Nowdiff) return false;
      // Two null unknown-field sets are equal, so instances that never met an unknown tag still
      // match.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each field that is not at its default. Skipping
      // defaults keeps the hash consistent with Equals for instances whose only difference is an
      // unset value. Lists are always mixed in.
      int hash = 1;
      if (NowTick != 0) hash ^= NowTick.GetHashCode();
      if (NowFarme != 0) hash ^= NowFarme.GetHashCode();
      if (Name.Length != 0) hash ^= Name.GetHashCode();
      // Hashes the double with the same bitwise comparer Equals uses, so equal instances hash
      // alike even when the value is NaN.
      if (FlowMone != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(FlowMone);
      if (FixedMoney != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(FixedMoney);
      if (nowTime_ != null) hash ^= NowTime.GetHashCode();
      hash ^= warehouses_.GetHashCode();
      hash ^= itemPrice_.GetHashCode();
      hash ^= stock_.GetHashCode();
      hash ^= industry_.GetHashCode();
      if (satdata_ != null) hash ^= Satdata.GetHashCode();
      if (horseRace_ != null) hash ^= HorseRace.GetHashCode();
      if (buildManage_ != null) hash ^= BuildManage.GetHashCode();
      hash ^= message_.GetHashCode();
      if (auctionData_ != null) hash ^= AuctionData.GetHashCode();
      hash ^= collectData_.GetHashCode();
      if (managers_ != null) hash ^= Managers.GetHashCode();
      if (hospital_ != null) hash ^= Hospital.GetHashCode();
      if (setting_ != null) hash ^= Setting.GetHashCode();
      if (unlockData_ != null) hash ^= UnlockData.GetHashCode();
      if (coomperatorData_ != null) hash ^= CoomperatorData.GetHashCode();
      if (robotRaceData_ != null) hash ^= RobotRaceData.GetHashCode();
      if (awardData_ != null) hash ^= AwardData.GetHashCode();
      if (Nowdiff != global::SaveDataPacket.DifficultyMode.Easy) hash ^= Nowdiff.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Produces a JSON text for debugging, not the binary form that WriteTo produces.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes fields in ascending field-number order, skipping any value at its default. Each value
    /// is preceded by its tag, which is field number &lt;&lt; 3 | wire type. For example, Name is 1
    /// &lt;&lt; 3 | 2 = 10 and FlowMone is 2 &lt;&lt; 3 | 1 = 17, where wire type 1 means fixed
    /// 64-bit.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Name.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(Name);
      }
      if (FlowMone != 0D) {
        output.WriteRawTag(17);
        output.WriteDouble(FlowMone);
      }
      if (FixedMoney != 0D) {
        output.WriteRawTag(25);
        output.WriteDouble(FixedMoney);
      }
      if (nowTime_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(NowTime);
      }
      // Each list writes every element with its own codec, so an empty list adds no bytes.
      warehouses_.WriteTo(output, _repeated_warehouses_codec);
      itemPrice_.WriteTo(output, _repeated_itemPrice_codec);
      stock_.WriteTo(output, _repeated_stock_codec);
      industry_.WriteTo(output, _repeated_industry_codec);
      if (satdata_ != null) {
        output.WriteRawTag(74);
        output.WriteMessage(Satdata);
      }
      if (horseRace_ != null) {
        output.WriteRawTag(82);
        output.WriteMessage(HorseRace);
      }
      if (buildManage_ != null) {
        output.WriteRawTag(90);
        output.WriteMessage(BuildManage);
      }
      message_.WriteTo(output, _repeated_message_codec);
      if (auctionData_ != null) {
        output.WriteRawTag(106);
        output.WriteMessage(AuctionData);
      }
      collectData_.WriteTo(output, _repeated_collectData_codec);
      if (managers_ != null) {
        output.WriteRawTag(122);
        output.WriteMessage(Managers);
      }
      if (hospital_ != null) {
        // The tag 16 << 3 | 2 = 130 does not fit in seven bits, so it is written as the varint
        // bytes 130 and 1. Fields 16 to 24 all have two-byte tags of this shape.
        output.WriteRawTag(130, 1);
        output.WriteMessage(Hospital);
      }
      if (setting_ != null) {
        output.WriteRawTag(138, 1);
        output.WriteMessage(Setting);
      }
      if (unlockData_ != null) {
        output.WriteRawTag(146, 1);
        output.WriteMessage(UnlockData);
      }
      if (NowTick != 0) {
        // NowTick is field 19 with varint wire type 0, so its tag is 19 << 3 = 152. It is written
        // after UnlockData (18) even though it is declared first.
        output.WriteRawTag(152, 1);
        output.WriteInt32(NowTick);
      }
      if (NowFarme != 0) {
        output.WriteRawTag(160, 1);
        output.WriteInt32(NowFarme);
      }
      if (coomperatorData_ != null) {
        output.WriteRawTag(170, 1);
        output.WriteMessage(CoomperatorData);
      }
      if (robotRaceData_ != null) {
        output.WriteRawTag(178, 1);
        output.WriteMessage(RobotRaceData);
      }
      if (awardData_ != null) {
        output.WriteRawTag(186, 1);
        output.WriteMessage(AwardData);
      }
      if (Nowdiff != global::SaveDataPacket.DifficultyMode.Easy) {
        output.WriteRawTag(192, 1);
        // The enum goes out as its int value in varint form.
        output.WriteEnum((int) Nowdiff);
      }
      // Unknown fields are appended after every known field.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    /// <summary>
    /// Must agree with what WriteTo emits. Adding the terms in a different order from WriteTo does
    /// not change the total. Each term is the tag length plus the value length: one tag byte for
    /// fields 1 to 15, two for fields 16 to 24.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (NowTick != 0) {
        // Two tag bytes because field 19 is above 15. ComputeInt32Size gives the varint length,
        // for example 1 byte for 100 and 10 bytes for any negative value.
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(NowTick);
      }
      if (NowFarme != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(NowFarme);
      }
      if (Name.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
      }
      if (FlowMone != 0D) {
        // A double always takes 8 bytes plus one tag byte, 9 bytes in all.
        size += 1 + 8;
      }
      if (FixedMoney != 0D) {
        size += 1 + 8;
      }
      if (nowTime_ != null) {
        // ComputeMessageSize counts the nested message's bytes plus its length prefix.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(NowTime);
      }
      // Each list's size includes a tag and a length prefix for every element.
      size += warehouses_.CalculateSize(_repeated_warehouses_codec);
      size += itemPrice_.CalculateSize(_repeated_itemPrice_codec);
      size += stock_.CalculateSize(_repeated_stock_codec);
      size += industry_.CalculateSize(_repeated_industry_codec);
      if (satdata_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Satdata);
      }
      if (horseRace_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(HorseRace);
      }
      if (buildManage_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(BuildManage);
      }
      size += message_.CalculateSize(_repeated_message_codec);
      if (auctionData_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(AuctionData);
      }
      size += collectData_.CalculateSize(_repeated_collectData_codec);
      if (managers_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Managers);
      }
      if (hospital_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Hospital);
      }
      if (setting_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Setting);
      }
      if (unlockData_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(UnlockData);
      }
      if (coomperatorData_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(CoomperatorData);
      }
      if (robotRaceData_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(RobotRaceData);
      }
      if (awardData_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(AwardData);
      }
      if (Nowdiff != global::SaveDataPacket.DifficultyMode.Easy) {
        size += 2 + pb::CodedOutputStream.ComputeEnumSize((int) Nowdiff);
      }
      // Counted last, matching where WriteTo places these fields.
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(PlayerData other) {
      // A null source leaves this instance unchanged.
      if (other == null) {
        return;
      }
      if (other.NowTick != 0) {
        NowTick = other.NowTick;
      }
      if (other.NowFarme != 0) {
        NowFarme = other.NowFarme;
      }
      if (other.Name.Length != 0) {
        Name = other.Name;
      }
      if (other.FlowMone != 0D) {
        FlowMone = other.FlowMone;
      }
      if (other.FixedMoney != 0D) {
        FixedMoney = other.FixedMoney;
      }
      if (other.nowTime_ != null) {
        // Creates an empty target first so there is something to merge into. An existing target
        // keeps its own fields wherever other leaves them unset.
        if (nowTime_ == null) {
          NowTime = new global::SaveDataPacket.SaveTime();
        }
        NowTime.MergeFrom(other.NowTime);
      }
      // Other's elements are added after this list's existing ones, and duplicates are kept.
      warehouses_.Add(other.warehouses_);
      itemPrice_.Add(other.itemPrice_);
      stock_.Add(other.stock_);
      industry_.Add(other.industry_);
      if (other.satdata_ != null) {
        if (satdata_ == null) {
          Satdata = new global::SaveDataPacket.SATData();
        }
        Satdata.MergeFrom(other.Satdata);
      }
      if (other.horseRace_ != null) {
        if (horseRace_ == null) {
          HorseRace = new global::SaveDataPacket.HorseRaceData();
        }
        HorseRace.MergeFrom(other.HorseRace);
      }
      if (other.buildManage_ != null) {
        if (buildManage_ == null) {
          BuildManage = new global::SaveDataPacket.BuildManageData();
        }
        BuildManage.MergeFrom(other.BuildManage);
      }
      message_.Add(other.message_);
      if (other.auctionData_ != null) {
        if (auctionData_ == null) {
          AuctionData = new global::SaveDataPacket.AuctionData();
        }
        AuctionData.MergeFrom(other.AuctionData);
      }
      collectData_.Add(other.collectData_);
      if (other.managers_ != null) {
        if (managers_ == null) {
          Managers = new global::SaveDataPacket.ManagerManageData();
        }
        Managers.MergeFrom(other.Managers);
      }
      if (other.hospital_ != null) {
        if (hospital_ == null) {
          Hospital = new global::SaveDataPacket.HospitalData();
        }
        Hospital.MergeFrom(other.Hospital);
      }
      if (other.setting_ != null) {
        if (setting_ == null) {
          Setting = new global::SaveDataPacket.PlaySetting();
        }
        Setting.MergeFrom(other.Setting);
      }
      if (other.unlockData_ != null) {
        if (unlockData_ == null) {
          UnlockData = new global::SaveDataPacket.UnLockData();
        }
        UnlockData.MergeFrom(other.UnlockData);
      }
      if (other.coomperatorData_ != null) {
        if (coomperatorData_ == null) {
          CoomperatorData = new global::SaveDataPacket.CoomperatorData();
        }
        CoomperatorData.MergeFrom(other.CoomperatorData);
      }
      if (other.robotRaceData_ != null) {
        if (robotRaceData_ == null) {
          RobotRaceData = new global::SaveDataPacket.RobotRaceData();
        }
        RobotRaceData.MergeFrom(other.RobotRaceData);
      }
      if (other.awardData_ != null) {
        if (awardData_ == null) {
          AwardData = new global::SaveDataPacket.AwardData();
        }
        AwardData.MergeFrom(other.AwardData);
      }
      // Easy in other is indistinguishable from unset, so it never overwrites a different value
      // here.
      if (other.Nowdiff != global::SaveDataPacket.DifficultyMode.Easy) {
        Nowdiff = other.Nowdiff;
      }
      // Combines both unknown-field sets, keeping raw fields from each.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      // The low three bits of a tag are the wire type, and wire type 4 marks the end of a group.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            // Unrecognized tags are stored together with their data so that WriteTo can emit them
            // again.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            // If the same tag appears more than once, each read overwrites the last, so the final
            // value wins.
            Name = input.ReadString();
            break;
          }
          case 17: {
            FlowMone = input.ReadDouble();
            break;
          }
          case 25: {
            FixedMoney = input.ReadDouble();
            break;
          }
          case 34: {
            // Repeated occurrences of a nested-message tag merge into the same instance rather
            // than replacing it.
            if (nowTime_ == null) {
              NowTime = new global::SaveDataPacket.SaveTime();
            }
            input.ReadMessage(NowTime);
            break;
          }
          case 42: {
            // Each occurrence of tag 42 appends to the list, so list entries spread across the
            // input are all collected.
            warehouses_.AddEntriesFrom(input, _repeated_warehouses_codec);
            break;
          }
          case 50: {
            itemPrice_.AddEntriesFrom(input, _repeated_itemPrice_codec);
            break;
          }
          case 58: {
            stock_.AddEntriesFrom(input, _repeated_stock_codec);
            break;
          }
          case 66: {
            industry_.AddEntriesFrom(input, _repeated_industry_codec);
            break;
          }
          case 74: {
            if (satdata_ == null) {
              Satdata = new global::SaveDataPacket.SATData();
            }
            input.ReadMessage(Satdata);
            break;
          }
          case 82: {
            if (horseRace_ == null) {
              HorseRace = new global::SaveDataPacket.HorseRaceData();
            }
            input.ReadMessage(HorseRace);
            break;
          }
          case 90: {
            if (buildManage_ == null) {
              BuildManage = new global::SaveDataPacket.BuildManageData();
            }
            input.ReadMessage(BuildManage);
            break;
          }
          case 98: {
            message_.AddEntriesFrom(input, _repeated_message_codec);
            break;
          }
          case 106: {
            if (auctionData_ == null) {
              AuctionData = new global::SaveDataPacket.AuctionData();
            }
            input.ReadMessage(AuctionData);
            break;
          }
          case 114: {
            collectData_.AddEntriesFrom(input, _repeated_collectData_codec);
            break;
          }
          case 122: {
            if (managers_ == null) {
              Managers = new global::SaveDataPacket.ManagerManageData();
            }
            input.ReadMessage(Managers);
            break;
          }
          // ReadTag decodes the bytes 130 and 1 back to 130, that is (130 & 127) + (1 << 7), which
          // is 16 << 3 | 2.
          case 130: {
            if (hospital_ == null) {
              Hospital = new global::SaveDataPacket.HospitalData();
            }
            input.ReadMessage(Hospital);
            break;
          }
          case 138: {
            if (setting_ == null) {
              Setting = new global::SaveDataPacket.PlaySetting();
            }
            input.ReadMessage(Setting);
            break;
          }
          case 146: {
            if (unlockData_ == null) {
              UnlockData = new global::SaveDataPacket.UnLockData();
            }
            input.ReadMessage(UnlockData);
            break;
          }
          case 152: {
            // Tag 152 holds a varint. ReadInt32 also accepts the 10-byte form that negative values
            // take.
            NowTick = input.ReadInt32();
            break;
          }
          case 160: {
            NowFarme = input.ReadInt32();
            break;
          }
          case 170: {
            if (coomperatorData_ == null) {
              CoomperatorData = new global::SaveDataPacket.CoomperatorData();
            }
            input.ReadMessage(CoomperatorData);
            break;
          }
          case 178: {
            if (robotRaceData_ == null) {
              RobotRaceData = new global::SaveDataPacket.RobotRaceData();
            }
            input.ReadMessage(RobotRaceData);
            break;
          }
          case 186: {
            if (awardData_ == null) {
              AwardData = new global::SaveDataPacket.AwardData();
            }
            input.ReadMessage(AwardData);
            break;
          }
          case 192: {
            // The cast keeps the raw number even when it names no DifficultyMode member, so such a
            // value is stored and written back unchanged.
            Nowdiff = (global::SaveDataPacket.DifficultyMode) input.ReadEnum();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
