/// <summary>
/// Sound-effect tracks of MusicManage. Each track keeps its own pool of AudioSources and its own
/// mute flag; a source's name holds its track number.
/// </summary>
public enum MusicType
{
    Default
}
