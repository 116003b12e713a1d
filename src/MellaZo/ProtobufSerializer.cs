/*
 * Converts a protobuf message into a single Base64 line and back, so it can be stored as plain
 * text.
 */
using System;
using Google.Protobuf;

namespace MellaZo
{
    /// <summary>
    /// protobuf 消息与一行文本的互相转换
    /// </summary>
    public static class ProtobufSerializer
    {
        public static string Serialize(IMessage data)
        {
            return Convert.ToBase64String(data.ToByteArray());
        }

        public static T DeSerialize<T>(MessageParser<T> parser, string str) where T : IMessage<T>
        {
            // Text that is not valid Base64 throws FormatException, and bytes that are not a valid
            // message throw from the parser.
            return parser.ParseFrom(Convert.FromBase64String(str));
        }
    }
}
