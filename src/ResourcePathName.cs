/// <summary>
/// 资源路径
/// </summary>
public class ResourcePath
{
    public const string UIPath = "Prefab/UI";
    /// <summary>
    /// Popup prefabs sit under UIPath; PopupUIManage holds the same string privately.
    /// </summary>
    public const string UIPopupPath = "Prefab/UI/Popup";
}

public class ABFileName
{
    public const string data = "data";
    public const string UI = "ui";
}
