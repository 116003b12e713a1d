/*
 * A protobuf message pairing a string Id with four floats: BuyPrice, SellPrice, LastbuyPrice and
 * LastsellPrice. WriteTo writes only the fields that differ from their defaults, and CalculateSize
 * must give exactly that byte count. The stream MergeFrom decodes the same tags and keeps anything
 * unrecognised in _unknownFields, which WriteTo emits again. Clone, Equals and GetHashCode cover
 * the same five fields, comparing and hashing floats by their bit patterns.
 */
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

namespace SaveDataPacket {

  #region Messages
  public sealed class ItemPrice : pb::IMessage<ItemPrice>, pb::IDeepCloneable<ItemPrice> {
    /// <summary>
    /// One shared parser; each parse starts from a new empty ItemPrice that the stream MergeFrom
    /// fills.
    /// </summary>
    private static readonly pb::MessageParser<ItemPrice> _parser = new pb::MessageParser<ItemPrice>(() => new ItemPrice());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ItemPrice> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 8 selects this message from the schema's message list in ProtoDataReflection and
      // must match its position there.
      get { return global::SaveDataPacket.ProtoDataReflection.Descriptor.MessageTypes[8]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ItemPrice() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ItemPrice(ItemPrice other) : this() {
      id_ = other.id_;
      buyPrice_ = other.buyPrice_;
      sellPrice_ = other.sellPrice_;
      lastbuyPrice_ = other.lastbuyPrice_;
      lastsellPrice_ = other.lastsellPrice_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ItemPrice Clone() {
      return new ItemPrice(this);
    }

    /// <summary>Field number for the "id" field.</summary>
    public const int IdFieldNumber = 1;
    /// <summary>
    /// The default is "", and the setter rejects null, so Id.Length is always safe to read.
    /// </summary>
    private string id_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Id {
      get { return id_; }
      set {
        id_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "buyPrice" field.</summary>
    public const int BuyPriceFieldNumber = 2;
    /// <summary>
    /// A price of 0 is indistinguishable from "not set": it is neither written nor able to
    /// overwrite another value in MergeFrom.
    /// </summary>
    private float buyPrice_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float BuyPrice {
      get { return buyPrice_; }
      set {
        buyPrice_ = value;
      }
    }

    /// <summary>Field number for the "sellPrice" field.</summary>
    public const int SellPriceFieldNumber = 3;
    private float sellPrice_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float SellPrice {
      get { return sellPrice_; }
      set {
        sellPrice_ = value;
      }
    }

    /// <summary>Field number for the "lastbuyPrice" field.</summary>
    public const int LastbuyPriceFieldNumber = 4;
    private float lastbuyPrice_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float LastbuyPrice {
      get { return lastbuyPrice_; }
      set {
        lastbuyPrice_ = value;
      }
    }

    /// <summary>Field number for the "lastsellPrice" field.</summary>
    public const int LastsellPriceFieldNumber = 5;
    private float lastsellPrice_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float LastsellPrice {
      get { return lastsellPrice_; }
      set {
        lastsellPrice_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as ItemPrice);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ItemPrice other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Id != other.Id) return false;
      // Bitwise comparison treats NaNs with identical bits as equal and keeps 0.0 and -0.0 apart.
      if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(BuyPrice, other.BuyPrice)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(SellPrice, other.SellPrice)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(LastbuyPrice, other.LastbuyPrice)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(LastsellPrice, other.LastsellPrice)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // The hash starts at 1 and XORs in only the non-default fields, so an ItemPrice with no
      // fields set hashes to 1.
      int hash = 1;
      if (Id.Length != 0) hash ^= Id.GetHashCode();
      if (BuyPrice != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(BuyPrice);
      if (SellPrice != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(SellPrice);
      if (LastbuyPrice != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(LastbuyPrice);
      if (LastsellPrice != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(LastsellPrice);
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
        // Tag 10 is field 1 as a length-delimited string; tags 21, 29, 37 and 45 are fields 2–5
        // with wire type 5, a fixed 4-byte float.
        output.WriteRawTag(10);
        output.WriteString(Id);
      }
      if (BuyPrice != 0F) {
        output.WriteRawTag(21);
        output.WriteFloat(BuyPrice);
      }
      if (SellPrice != 0F) {
        output.WriteRawTag(29);
        output.WriteFloat(SellPrice);
      }
      if (LastbuyPrice != 0F) {
        output.WriteRawTag(37);
        output.WriteFloat(LastbuyPrice);
      }
      if (LastsellPrice != 0F) {
        output.WriteRawTag(45);
        output.WriteFloat(LastsellPrice);
      }
      // Unknown fields are written last, after all known fields.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Id.Length != 0) {
        // With Id "x" and all four prices non-zero, the size is (1 + 1 + 1) + 4 × (1 + 4) = 23
        // bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Id);
      }
      if (BuyPrice != 0F) {
        // Each float costs 1 tag byte plus a fixed 4 bytes, whatever its value.
        size += 1 + 4;
      }
      if (SellPrice != 0F) {
        size += 1 + 4;
      }
      if (LastbuyPrice != 0F) {
        size += 1 + 4;
      }
      if (LastsellPrice != 0F) {
        size += 1 + 4;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Copies only non-default values from other, so merging in a message whose price is 0 keeps
    /// this message's price. A null other is ignored.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ItemPrice other) {
      if (other == null) {
        return;
      }
      if (other.Id.Length != 0) {
        Id = other.Id;
      }
      if (other.BuyPrice != 0F) {
        BuyPrice = other.BuyPrice;
      }
      if (other.SellPrice != 0F) {
        SellPrice = other.SellPrice;
      }
      if (other.LastbuyPrice != 0F) {
        LastbuyPrice = other.LastbuyPrice;
      }
      if (other.LastsellPrice != 0F) {
        LastsellPrice = other.LastsellPrice;
      }
      // Unknown fields from both messages are combined.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // The loop ends when ReadTag returns 0, at the end of the input or of the enclosing length
      // limit.
      while ((tag = input.ReadTag()) != 0) {
      // Wire type 4 closes a group; returning leaves that tag to the caller that opened it.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
          default:
            // Tags this class does not know are stored so they survive being written back out.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            Id = input.ReadString();
            break;
          }
          case 21: {
            // If the same tag appears twice, the later value replaces the earlier one.
            BuyPrice = input.ReadFloat();
            break;
          }
          case 29: {
            SellPrice = input.ReadFloat();
            break;
          }
          case 37: {
            LastbuyPrice = input.ReadFloat();
            break;
          }
          case 45: {
            LastsellPrice = input.ReadFloat();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
