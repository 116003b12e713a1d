/*
 * Plays sound clips through pools of AudioSource components grouped by MusicType track, plus one
 * background source. All state is reached through the Single instance made by the static Init,
 * which puts the manager and every source on one GameObject kept across scene loads. AddMuicPlay
 * reuses an idle source of the track or grows the pool through AddAudioSource, applying the
 * track's flag in mutelist or the global AllMute. Every ten seconds the ClearReundance coroutine
 * destroys idle sources of any track holding more than five. SetMute and AllSetMute push mute
 * changes onto sources that already exist.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
public class MusicManage : MonoBehaviour
{

    public Dictionary<MusicType, List<AudioSource>> SongEffect;

    private static MusicManage single;
    /// <summary>
    /// Holds every source that AddAudioSource created, across all tracks; ClearReundance removes
    /// the ones it destroys.
    /// </summary>
    public static List<AudioSource> allAudio;
    public static AudioSource bgm;
    /// <summary>
    /// When true, AddAudioSource first takes any idle source from allAudio, moving it off its old
    /// track, before creating a new one.
    /// </summary>
    public static bool isFindAllSource = false;
    public bool AllMute;
    /// <summary>
    /// Per-track mute flags, set to false when a track is registered and ORed with AllMute at play
    /// time.
    /// </summary>
    public static Dictionary<MusicType, bool> mutelist;

    /// <summary>
    /// First access creates the manager through Init; the setter does nothing, so only Init sets
    /// the field.
    /// </summary>
    public static MusicManage Single
    {
        get
        {
            if (single == default(MusicManage))
            {
                return Init();
            }
            return single;
        }
        private set
        {

        }
    }

    /// <summary>
    /// 设置每个源保存Source的上线
    /// </summary>
    public int MaxNum = 5;

    public void Awake()
    {
        // Awake runs inside AddComponent, before Init assigns SongEffect; the coroutine waits ten
        // seconds before it first reads the dictionary.
        StartCoroutine(ClearReundance());
    }

    /// <summary>
    /// 设置背景音乐
    /// </summary>
    /// <param name="ac"></param>
    public bool SetBGM(AudioClip ac)
    {
        // Sets the clip, looping and mute, but does not call Play.
        if (bgm == default(AudioSource))
        {
            return false;
        }
        bgm.clip = ac;
        bgm.loop = true;
        bgm.mute = AllMute;
        return true;
    }




    /// <summary>
    /// Once single is set, later calls return it unchanged; the new GameObject is named after the
    /// class.
    /// </summary>
    public static MusicManage Init()
    {
        if (single != default(MusicManage))
        {
            return single;
        }
        GameObject go = new GameObject();
        single = go.AddComponent<MusicManage>();
        go.name = typeof(MusicManage).Name;
        bgm = go.AddComponent<AudioSource>();
        single.AllMute = false;
        single.SongEffect = new Dictionary<MusicType, List<AudioSource>>();
        mutelist = new Dictionary<MusicType, bool>();
        allAudio = new List<AudioSource>();
        DontDestroyOnLoad(go);
        return single;
    }

    /// <summary>
    /// Attaches to the given GameObject without renaming it or keeping it across scene loads, and
    /// returns any existing instance instead.
    /// </summary>
    public MusicManage Init(GameObject go)
    {
        if (single != default(MusicManage))
        {
            return single;
        }
        single = go.AddComponent<MusicManage>();
        bgm = go.AddComponent<AudioSource>();
        single.AllMute = false;
        single.SongEffect = new Dictionary<MusicType, List<AudioSource>>();
        mutelist = new Dictionary<MusicType, bool>();
        allAudio = new List<AudioSource>();
        return single;
    }

    /// <summary>
    /// 清除重复的AudioSource
    /// </summary>
    /// <returns></returns>
    public IEnumerator ClearReundance()
    {
        while (true)
        {
            yield return new WaitForSeconds(10);
            foreach (KeyValuePair<MusicType, List<AudioSource>> keyValuePair in SongEffect)
            {
                // Trimming starts above the literal 5 and stops at MaxNum. Example: a track with 8
                // sources, 4 of them idle, loses 3 and stops at 5.
                if (keyValuePair.Value.Count > 5)
                {
                    for (int i = 0; i < keyValuePair.Value.Count; i++)
                    {
                        if (!keyValuePair.Value[i].isPlaying)
                        {
                            allAudio.Remove(keyValuePair.Value[i]);
                            Destroy(keyValuePair.Value[i]);
                            keyValuePair.Value.RemoveAt(i);
                            // Stepping back makes the element that shifted into slot i get checked
                            // too.
                            i--;
                            if (keyValuePair.Value.Count <= MaxNum)
                            {
                                break;
                            }
                        }
                    }
                }
            }
        }

    }

    public void SetMute(bool bo, MusicType track = MusicType.Default)
    {
        mutelist[track] = bo;
        // The track must already be in SongEffect, registered by AddMuicPlay; otherwise this
        // indexer throws KeyNotFoundException.
        for (int i = 0; i < SongEffect[track].Count; i++)
        {
            SongEffect[track][i].mute = bo;
        }
    }

    /// <summary>
    /// This overwrites the mute of every source, including tracks flagged in mutelist; those flags
    /// stay stored and are applied again on each later play.
    /// </summary>
    public void AllSetMute(bool bo)
    {
        AllMute = bo;
        bgm.mute = bo;
        foreach (KeyValuePair<MusicType, List<AudioSource>> keyValuePair in SongEffect)
        {
            for (int i = 0; i < keyValuePair.Value.Count; i++)
            {
                keyValuePair.Value[i].mute = bo;
            }
        }
    }

    public AudioSource AddMuicPlay(AudioClip ac, float volume = 1, MusicType track = MusicType.Default)
    {
        if (ac == default(AudioClip))
        {
            return default(AudioSource);
        }
        if (!SongEffect.ContainsKey(track))
        {
            SongEffect.Add(track, new List<AudioSource>());
            mutelist.Add(track, false);
        }
        List<AudioSource> asList = SongEffect[track];
        for (int i = 0; i < asList.Count; i++)
        {

            if (SongEffect[track][i].isPlaying == false)
            {
                asList[i].clip = ac;
                asList[i].Play();
                asList[i].volume = volume;
                // A source plays muted if its own track is muted or if everything is.
                asList[i].mute = mutelist[track] || AllMute;
                return asList[i];
            }
        }
        // AddAudioSource appends to this same list object, so the new or reused source is the last
        // element.
        AddAudioSource(track);
        asList[asList.Count - 1].clip = ac;
        asList[asList.Count - 1].Play();
        asList[asList.Count - 1].volume = volume;
        asList[asList.Count - 1].mute = mutelist[track] || AllMute;
        return (asList[asList.Count - 1]);
    }

    private void AddAudioSource(MusicType track)
    {
        if (isFindAllSource)
        {

            for (int j = 0; j < allAudio.Count; j++)
            {
                if (!allAudio[j].isPlaying)
                {
                    // A source's name is its GameObject's, shared by all, so its track is looked up.
                    foreach (List<AudioSource> list in SongEffect.Values)
                    {
                        list.Remove(allAudio[j]);
                    }
                    SongEffect[track].Add(allAudio[j]);
                    // Only the track flag is set here; AddMuicPlay then ORs in AllMute.
                    allAudio[j].mute = mutelist[track];
                    return;
                }
            }
        }
        // New sources are extra components on the manager's own GameObject.
        AudioSource source = gameObject.AddComponent<AudioSource>();
        allAudio.Add(source);
        source.name = ((int)track).ToString();
        SongEffect[track].Add(source);
        SongEffect[track][SongEffect[track].Count - 1].mute = mutelist[track];
    }
}
