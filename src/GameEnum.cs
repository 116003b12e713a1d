/// <summary>
/// Plain data types with no behaviour: dialog content holding button label and UnityAction arrays,
/// ad reward kinds, a titled timestamp, and payment kinds.
/// </summary>
public struct ShowContect
{
    public string title;
    public string index;
    public string contect;
    public string[] button;
    public UnityEngine.Events.UnityAction[] callBack;
}

public enum AdAwardType
{
    money,
    hp,
    timeback,
    Indinvitation,
    speed,
    lifemed,
    robot,
    fubao,
    yaochang

}

public struct NewPaperData
{
    public string title;
    public System.DateTime time;
}

public enum PayType { speed, hpMed, greenHand, skipad }
