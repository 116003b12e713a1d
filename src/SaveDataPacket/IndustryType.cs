/*
 * Kinds for IndustryData.IndutyType; Productline (0) is the default and is never serialised, while
 * Market (1) is.
 */
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

namespace SaveDataPacket {

  #region Enums
  public enum IndustryType {
    [pbr::OriginalName("Productline")] Productline = 0,
    [pbr::OriginalName("Market")] Market = 1,
  }

  #endregion

}

#endregion Designer generated code
