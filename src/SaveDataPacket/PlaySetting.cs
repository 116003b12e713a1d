/*
 * Holds a flat set of play options, namely an auto flag, three int32 counters and a row of boolean
 * switches, and converts them to and from the protobuf binary wire format. Each field appears in
 * the copy constructor, Equals, GetHashCode, MergeFrom(PlaySetting), WriteTo, CalculateSize and
 * MergeFrom(CodedInputStream), so a new field must be added to all of them with a consistent tag.
 * Fields are declared and compared out of number order, but WriteTo emits them by ascending field
 * number, ending with AwardAttention (13) and IsGetGreenPacket (23). False and 0 count as unset
 * and are never written. Unknown tags are kept and written back.
 */
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

namespace SaveDataPacket {

  #region Messages
  public sealed class PlaySetting : pb::IMessage<PlaySetting>, pb::IDeepCloneable<PlaySetting> {
    private static readonly pb::MessageParser<PlaySetting> _parser = new pb::MessageParser<PlaySetting>(() => new PlaySetting());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<PlaySetting> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 23 is this message's position in ProtoDataReflection's descriptor list.
      get { return global::SaveDataPacket.ProtoDataReflection.Descriptor.MessageTypes[23]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PlaySetting() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PlaySetting(PlaySetting other) : this() {
      // Every field is a bool or an int, so plain assignment copies each value, and only
      // _unknownFields goes through a Clone call.
      isAuto_ = other.isAuto_;
      speed2_ = other.speed2_;
      speed4_ = other.speed4_;
      houseAttention_ = other.houseAttention_;
      buildAttention_ = other.buildAttention_;
      auctionAttion_ = other.auctionAttion_;
      cooperationAttention_ = other.cooperationAttention_;
      awardAttention_ = other.awardAttention_;
      managerAttention_ = other.managerAttention_;
      robotTechAttention_ = other.robotTechAttention_;
      greenHandPacket_ = other.greenHandPacket_;
      isGetGreenPacket_ = other.isGetGreenPacket_;
      speedTime_ = other.speedTime_;
      isGetLifeMed_ = other.isGetLifeMed_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public PlaySetting Clone() {
      return new PlaySetting(this);
    }

    /// <summary>Field number for the "isAuto" field.</summary>
    public const int IsAutoFieldNumber = 1;
    /// <summary>
    /// Field 1, sent as a varint bool, and false leaves it off the wire entirely.
    /// </summary>
    private bool isAuto_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsAuto {
      get { return isAuto_; }
      set {
        isAuto_ = value;
      }
    }

    /// <summary>Field number for the "speed2" field.</summary>
    public const int Speed2FieldNumber = 2;
    /// <summary>
    /// Stored and written as int32, so negative values cost ten bytes on the wire (see
    /// CalculateSize).
    /// </summary>
    private int speed2_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Speed2 {
      get { return speed2_; }
      set {
        speed2_ = value;
      }
    }

    /// <summary>Field number for the "speed4" field.</summary>
    public const int Speed4FieldNumber = 3;
    private int speed4_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Speed4 {
      get { return speed4_; }
      set {
        speed4_ = value;
      }
    }

    /// <summary>Field number for the "houseAttention" field.</summary>
    public const int HouseAttentionFieldNumber = 4;
    private bool houseAttention_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool HouseAttention {
      get { return houseAttention_; }
      set {
        houseAttention_ = value;
      }
    }

    /// <summary>Field number for the "buildAttention" field.</summary>
    public const int BuildAttentionFieldNumber = 5;
    private bool buildAttention_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool BuildAttention {
      get { return buildAttention_; }
      set {
        buildAttention_ = value;
      }
    }

    /// <summary>Field number for the "AuctionAttion" field.</summary>
    public const int AuctionAttionFieldNumber = 6;
    private bool auctionAttion_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool AuctionAttion {
      get { return auctionAttion_; }
      set {
        auctionAttion_ = value;
      }
    }

    /// <summary>Field number for the "CooperationAttention" field.</summary>
    public const int CooperationAttentionFieldNumber = 7;
    private bool cooperationAttention_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool CooperationAttention {
      get { return cooperationAttention_; }
      set {
        cooperationAttention_ = value;
      }
    }

    /// <summary>Field number for the "AwardAttention" field.</summary>
    public const int AwardAttentionFieldNumber = 13;
    /// <summary>
    /// Declared between fields 7 and 8 although its number is 13, so its tag is (13 &lt;&lt; 3) | 0
    /// = 104.
    /// </summary>
    private bool awardAttention_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool AwardAttention {
      get { return awardAttention_; }
      set {
        awardAttention_ = value;
      }
    }

    /// <summary>Field number for the "ManagerAttention" field.</summary>
    public const int ManagerAttentionFieldNumber = 8;
    private bool managerAttention_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool ManagerAttention {
      get { return managerAttention_; }
      set {
        managerAttention_ = value;
      }
    }

    /// <summary>Field number for the "RobotTechAttention" field.</summary>
    public const int RobotTechAttentionFieldNumber = 9;
    private bool robotTechAttention_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool RobotTechAttention {
      get { return robotTechAttention_; }
      set {
        robotTechAttention_ = value;
      }
    }

    /// <summary>Field number for the "GreenHandPacket" field.</summary>
    public const int GreenHandPacketFieldNumber = 10;
    private bool greenHandPacket_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool GreenHandPacket {
      get { return greenHandPacket_; }
      set {
        greenHandPacket_ = value;
      }
    }

    /// <summary>Field number for the "isGetGreenPacket" field.</summary>
    public const int IsGetGreenPacketFieldNumber = 23;
    /// <summary>
    /// Field 23 is the only one here needing a two-byte tag, which WriteTo and CalculateSize both
    /// account for.
    /// </summary>
    private bool isGetGreenPacket_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsGetGreenPacket {
      get { return isGetGreenPacket_; }
      set {
        isGetGreenPacket_ = value;
      }
    }

    /// <summary>Field number for the "speedTime" field.</summary>
    public const int SpeedTimeFieldNumber = 11;
    /// <summary>
    /// Field 11, with tag 11 &lt;&lt; 3 = 88.
    /// </summary>
    private int speedTime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int SpeedTime {
      get { return speedTime_; }
      set {
        speedTime_ = value;
      }
    }

    /// <summary>Field number for the "isGetLifeMed" field.</summary>
    public const int IsGetLifeMedFieldNumber = 12;
    private bool isGetLifeMed_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool IsGetLifeMed {
      get { return isGetLifeMed_; }
      set {
        isGetLifeMed_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // as yields null for any other type, and the typed overload then returns false.
      return Equals(other as PlaySetting);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(PlaySetting other) {
      // Null never equals an instance.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Compared in declaration order rather than field-number order, which only affects which
      // mismatch stops the check first.
      if (IsAuto != other.IsAuto) return false;
      if (Speed2 != other.Speed2) return false;
      if (Speed4 != other.Speed4) return false;
      if (HouseAttention != other.HouseAttention) return false;
      if (BuildAttention != other.BuildAttention) return false;
      if (AuctionAttion != other.AuctionAttion) return false;
      if (CooperationAttention != other.CooperationAttention) return false;
      if (AwardAttention != other.AwardAttention) return false;
      if (ManagerAttention != other.ManagerAttention) return false;
      if (RobotTechAttention != other.RobotTechAttention) return false;
      if (GreenHandPacket != other.GreenHandPacket) return false;
      if (IsGetGreenPacket != other.IsGetGreenPacket) return false;
      if (SpeedTime != other.SpeedTime) return false;
      if (IsGetLifeMed != other.IsGetLifeMed) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      // Example: with only IsAuto set, the hash is 1 ^ true.GetHashCode() = 1 ^ 1 = 0.
      if (IsAuto != false) hash ^= IsAuto.GetHashCode();
      if (Speed2 != 0) hash ^= Speed2.GetHashCode();
      if (Speed4 != 0) hash ^= Speed4.GetHashCode();
      if (HouseAttention != false) hash ^= HouseAttention.GetHashCode();
      if (BuildAttention != false) hash ^= BuildAttention.GetHashCode();
      if (AuctionAttion != false) hash ^= AuctionAttion.GetHashCode();
      if (CooperationAttention != false) hash ^= CooperationAttention.GetHashCode();
      if (AwardAttention != false) hash ^= AwardAttention.GetHashCode();
      if (ManagerAttention != false) hash ^= ManagerAttention.GetHashCode();
      if (RobotTechAttention != false) hash ^= RobotTechAttention.GetHashCode();
      if (GreenHandPacket != false) hash ^= GreenHandPacket.GetHashCode();
      if (IsGetGreenPacket != false) hash ^= IsGetGreenPacket.GetHashCode();
      if (SpeedTime != 0) hash ^= SpeedTime.GetHashCode();
      if (IsGetLifeMed != false) hash ^= IsGetLifeMed.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Formats the message as JSON for diagnostics, so default-valued fields may not appear.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (IsAuto != false) {
        // Tag 8 is (1 << 3) | 0, meaning field 1 as a varint.
        output.WriteRawTag(8);
        output.WriteBool(IsAuto);
      }
      if (Speed2 != 0) {
        // Tag 16 is (2 << 3) | 0. WriteInt32 writes a varint, which takes ten bytes for a negative
        // value.
        output.WriteRawTag(16);
        output.WriteInt32(Speed2);
      }
      if (Speed4 != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Speed4);
      }
      if (HouseAttention != false) {
        output.WriteRawTag(32);
        output.WriteBool(HouseAttention);
      }
      if (BuildAttention != false) {
        output.WriteRawTag(40);
        output.WriteBool(BuildAttention);
      }
      if (AuctionAttion != false) {
        output.WriteRawTag(48);
        output.WriteBool(AuctionAttion);
      }
      if (CooperationAttention != false) {
        output.WriteRawTag(56);
        output.WriteBool(CooperationAttention);
      }
      if (ManagerAttention != false) {
        // ManagerAttention (field 8, tag 64) is written before AwardAttention even though it is
        // declared after it, which keeps the output in field-number order.
        output.WriteRawTag(64);
        output.WriteBool(ManagerAttention);
      }
      if (RobotTechAttention != false) {
        output.WriteRawTag(72);
        output.WriteBool(RobotTechAttention);
      }
      if (GreenHandPacket != false) {
        output.WriteRawTag(80);
        output.WriteBool(GreenHandPacket);
      }
      if (SpeedTime != 0) {
        // Tag 88 is 11 << 3, for field 11.
        output.WriteRawTag(88);
        output.WriteInt32(SpeedTime);
      }
      if (IsGetLifeMed != false) {
        // Tag 96 is 12 << 3, for field 12.
        output.WriteRawTag(96);
        output.WriteBool(IsGetLifeMed);
      }
      if (AwardAttention != false) {
        // Tag 104 is 13 << 3, so AwardAttention goes out here after field 12, not in its declared
        // position.
        output.WriteRawTag(104);
        output.WriteBool(AwardAttention);
      }
      if (IsGetGreenPacket != false) {
        // Field 23 gives tag 23 << 3 = 184. Because that exceeds 127, the varint takes two bytes:
        // the low seven bits 56 with the continuation bit set make 184, and 184 >> 7 gives 1.
        output.WriteRawTag(184, 1);
        output.WriteBool(IsGetGreenPacket);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (IsAuto != false) {
        // A bool costs one tag byte plus one value byte.
        size += 1 + 1;
      }
      if (Speed2 != 0) {
        // Example: Speed2 = 300 is the varint AC 02, so it costs 1 + 2 = 3 bytes, while Speed2 =
        // -1 costs 1 + 10 = 11.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Speed2);
      }
      if (Speed4 != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Speed4);
      }
      if (HouseAttention != false) {
        size += 1 + 1;
      }
      if (BuildAttention != false) {
        size += 1 + 1;
      }
      if (AuctionAttion != false) {
        size += 1 + 1;
      }
      if (CooperationAttention != false) {
        size += 1 + 1;
      }
      if (AwardAttention != false) {
        size += 1 + 1;
      }
      if (ManagerAttention != false) {
        size += 1 + 1;
      }
      if (RobotTechAttention != false) {
        size += 1 + 1;
      }
      if (GreenHandPacket != false) {
        size += 1 + 1;
      }
      if (IsGetGreenPacket != false) {
        // Two tag bytes (184, 1) plus one value byte, matching what WriteTo emits.
        size += 2 + 1;
      }
      if (SpeedTime != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(SpeedTime);
      }
      if (IsGetLifeMed != false) {
        size += 1 + 1;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(PlaySetting other) {
      if (other == null) {
        return;
      }
      // A false or 0 in other never overwrites this instance, so a merge can turn a switch on but
      // never off.
      if (other.IsAuto != false) {
        IsAuto = other.IsAuto;
      }
      // Example: if this Speed2 is 5, an other Speed2 of 0 keeps 5, while an other Speed2 of 7
      // gives 7.
      if (other.Speed2 != 0) {
        Speed2 = other.Speed2;
      }
      if (other.Speed4 != 0) {
        Speed4 = other.Speed4;
      }
      if (other.HouseAttention != false) {
        HouseAttention = other.HouseAttention;
      }
      if (other.BuildAttention != false) {
        BuildAttention = other.BuildAttention;
      }
      if (other.AuctionAttion != false) {
        AuctionAttion = other.AuctionAttion;
      }
      if (other.CooperationAttention != false) {
        CooperationAttention = other.CooperationAttention;
      }
      if (other.AwardAttention != false) {
        AwardAttention = other.AwardAttention;
      }
      if (other.ManagerAttention != false) {
        ManagerAttention = other.ManagerAttention;
      }
      if (other.RobotTechAttention != false) {
        RobotTechAttention = other.RobotTechAttention;
      }
      if (other.GreenHandPacket != false) {
        GreenHandPacket = other.GreenHandPacket;
      }
      if (other.IsGetGreenPacket != false) {
        IsGetGreenPacket = other.IsGetGreenPacket;
      }
      if (other.SpeedTime != 0) {
        SpeedTime = other.SpeedTime;
      }
      if (other.IsGetLifeMed != false) {
        IsGetLifeMed = other.IsGetLifeMed;
      }
      // Unknown fields from both sides are combined rather than replaced.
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
            // Unrecognised tags land here and are written back by WriteTo, including a known field
            // number arriving with another wire type.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            // A repeated tag simply overwrites, so the last value read wins.
            IsAuto = input.ReadBool();
            break;
          }
          case 16: {
            // ReadInt32 keeps the low 32 bits of the varint, so a ten-byte negative decodes back
            // to the same int.
            Speed2 = input.ReadInt32();
            break;
          }
          case 24: {
            Speed4 = input.ReadInt32();
            break;
          }
          case 32: {
            HouseAttention = input.ReadBool();
            break;
          }
          case 40: {
            BuildAttention = input.ReadBool();
            break;
          }
          case 48: {
            AuctionAttion = input.ReadBool();
            break;
          }
          case 56: {
            CooperationAttention = input.ReadBool();
            break;
          }
          case 64: {
            ManagerAttention = input.ReadBool();
            break;
          }
          case 72: {
            RobotTechAttention = input.ReadBool();
            break;
          }
          case 80: {
            GreenHandPacket = input.ReadBool();
            break;
          }
          case 88: {
            SpeedTime = input.ReadInt32();
            break;
          }
          case 96: {
            IsGetLifeMed = input.ReadBool();
            break;
          }
          case 104: {
            // Cases follow tag value rather than declaration order, which has no effect on how the
            // switch matches.
            AwardAttention = input.ReadBool();
            break;
          }
          case 184: {
            // ReadTag decodes the two bytes 184, 1 back to the single value 184, so this case
            // matches field 23.
            IsGetGreenPacket = input.ReadBool();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
