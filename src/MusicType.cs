/// <summary>
/// Sound-effect tracks of MusicManage. Each track keeps its own pool of AudioSources and its own
/// mute flag.
/// </summary>
public enum MusicType
{
    Default
}
