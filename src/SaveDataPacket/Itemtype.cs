/*
 * Two-value enum whose zero member, Material, is the default and is never written; OriginalName
 * keeps the schema spelling "material" for reflection and JSON.
 */
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;

namespace SaveDataPacket {

  #region Enums
  public enum Itemtype {
    [pbr::OriginalName("material")] Material = 0,
    [pbr::OriginalName("ActionItem")] ActionItem = 1,
  }

  #endregion

}

#endregion Designer generated code
