/*
 * Holds one message record, made of a MessageType, an optional SaveTime and a text Content, and
 * converts it to and from the protobuf binary wire format. Parsing enters through Parser or
 * MergeFrom(CodedInputStream), and output goes through CalculateSize, which must predict exactly
 * the byte count that WriteTo produces. A Type of House and an empty Content count as unset. They
 * are skipped when writing, hashing and merging from another instance, so they cannot be told
 * apart from absent fields. Unrecognised tags are kept in _unknownFields and written back
 * unchanged.
 */
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

namespace SaveDataPacket {

  #region Messages
  public sealed class MessageData : pb::IMessage<MessageData>, pb::IDeepCloneable<MessageData> {
    private static readonly pb::MessageParser<MessageData> _parser = new pb::MessageParser<MessageData>(() => new MessageData());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<MessageData> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 3 is this message's position in ProtoDataReflection's descriptor list.
      get { return global::SaveDataPacket.ProtoDataReflection.Descriptor.MessageTypes[3]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MessageData() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MessageData(MessageData other) : this() {
      type_ = other.type_;
      // Time is cloned while Content is shared by reference; strings cannot change, so the two
      // instances stay independent.
      time_ = other.time_ != null ? other.time_.Clone() : null;
      content_ = other.content_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public MessageData Clone() {
      return new MessageData(this);
    }

    /// <summary>Field number for the "type" field.</summary>
    public const int TypeFieldNumber = 1;
    /// <summary>
    /// House is the default: a parsed message lacking tag 8 keeps it, and WriteTo never emits it.
    /// </summary>
    private global::SaveDataPacket.MessageType type_ = global::SaveDataPacket.MessageType.House;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SaveDataPacket.MessageType Type {
      get { return type_; }
      set {
        type_ = value;
      }
    }

    /// <summary>Field number for the "time" field.</summary>
    public const int TimeFieldNumber = 2;
    private global::SaveDataPacket.SaveTime time_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::SaveDataPacket.SaveTime Time {
      get { return time_; }
      set {
        time_ = value;
      }
    }

    /// <summary>Field number for the "content" field.</summary>
    public const int ContentFieldNumber = 3;
    private string content_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Content {
      get { return content_; }
      set {
        // Null is refused with an ArgumentNullException, so Content is never null and the
        // Content.Length checks elsewhere need no null test.
        content_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as MessageData);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(MessageData other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Type != other.Type) return false;
      // A null Time on both sides counts as equal, while null against a set SaveTime does not.
      if (!object.Equals(Time, other.Time)) return false;
      // The string == operator compares ordinally, so a difference in case alone makes two records
      // unequal.
      if (Content != other.Content) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (Type != global::SaveDataPacket.MessageType.House) hash ^= Type.GetHashCode();
      // Each non-default field is XORed into the starting value 1, and a default field leaves the
      // hash unchanged.
      if (time_ != null) hash ^= Time.GetHashCode();
      if (Content.Length != 0) hash ^= Content.GetHashCode();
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
      if (Type != global::SaveDataPacket.MessageType.House) {
        // Tag 8 is (1 << 3) | 0, meaning field 1 as a varint, and the enum is sent as its int
        // value.
        output.WriteRawTag(8);
        output.WriteEnum((int) Type);
      }
      if (time_ != null) {
        // Tag 18 is (2 << 3) | 2, meaning field 2, length-delimited.
        output.WriteRawTag(18);
        output.WriteMessage(Time);
      }
      if (Content.Length != 0) {
        // Tag 26 is (3 << 3) | 2, and WriteString writes the UTF-8 byte length and then the bytes.
        output.WriteRawTag(26);
        output.WriteString(Content);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Type != global::SaveDataPacket.MessageType.House) {
        // An enum value below 128 costs 1 + 1 bytes, while a negative value is sent as a ten-byte
        // varint and costs 1 + 10.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Type);
      }
      if (time_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Time);
      }
      if (Content.Length != 0) {
        // Example: for Content "héllo" the UTF-8 length is 6, so the total is 1 tag byte + 1
        // length byte + 6 = 8 bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Content);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(MessageData other) {
      if (other == null) {
        return;
      }
      // A House or empty value in other never overwrites this instance, so merging cannot reset
      // Type or clear Content.
      if (other.Type != global::SaveDataPacket.MessageType.House) {
        Type = other.Type;
      }
      if (other.time_ != null) {
        if (time_ == null) {
          Time = new global::SaveDataPacket.SaveTime();
        }
        // An existing Time is merged into rather than replaced.
        Time.MergeFrom(other.Time);
      }
      if (other.Content.Length != 0) {
        Content = other.Content;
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
          case 8: {
            // The cast keeps any int that is read, including numbers with no named MessageType
            // member, and WriteTo sends them back as they are.
            Type = (global::SaveDataPacket.MessageType) input.ReadEnum();
            break;
          }
          case 18: {
            // Repeated tag-18 records merge into one SaveTime.
            if (time_ == null) {
              Time = new global::SaveDataPacket.SaveTime();
            }
            input.ReadMessage(Time);
            break;
          }
          case 26: {
            // A later tag 26 replaces the earlier Content, and the strings are not concatenated.
            Content = input.ReadString();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
