/*
 * Protobuf-style enums read by Google.Protobuf reflection: each OriginalName attribute holds the
 * schema name of a member, and each explicit number is the value protobuf encodes.
 */
namespace SaveDataPacket
{

    /// <summary>
    /// In proto3, zero is the default value, so an unset field of this type reads as House.
    /// </summary>
    public enum MessageType
    {
        [Google.Protobuf.Reflection.OriginalName("House")] House = 0,
        [Google.Protobuf.Reflection.OriginalName("Horse")] Horse = 1,
        [Google.Protobuf.Reflection.OriginalName("Stock")] Stock = 2,
        [Google.Protobuf.Reflection.OriginalName("Manager")] Manager = 3,
        [Google.Protobuf.Reflection.OriginalName("Auction")] Auction = 4,
        [Google.Protobuf.Reflection.OriginalName("Hospital")] Hospital = 5,
        [Google.Protobuf.Reflection.OriginalName("Commpany")] Commpany = 6,
        [Google.Protobuf.Reflection.OriginalName("System")] System = 7,
        [Google.Protobuf.Reflection.OriginalName("Cooperation")] Cooperation = 8,
        [Google.Protobuf.Reflection.OriginalName("RobotTech")] RobotTech = 9,
    }


    public enum DifficultyMode
    {
        /// <summary>
        /// The schema names are lowercase, so protobuf JSON text uses easy, normal and hard.
        /// </summary>
        [Google.Protobuf.Reflection.OriginalName("easy")] Easy = 0,
        [Google.Protobuf.Reflection.OriginalName("normal")] Normal = 1,
        [Google.Protobuf.Reflection.OriginalName("hard")] Hard = 2,
    }
}
