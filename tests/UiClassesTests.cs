/*
 * Exercises the game's UI helpers, each test building its own objects on the shared engine. The
 * pool test checks that hidden rows come back in creation order before new ones are cloned. The
 * popup tests check show and hide callbacks, the mask click, and PopupUIManage closing what it
 * holds. The button tests check hold-to-repeat through TickManage and the click sound through
 * MusicManage. The last test fills and trims MusicManage's effect pool, then resets its static
 * flag and destroys it.
 */
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The game's own UI classes: row pool, popup base and popup stack, ButtonExtend, ScrollBarExtend,
/// the sound-effect pool.
/// </summary>
[Collection("Engine")]
public class UiClassesTests
{
    /// <summary>
    /// A list row that counts how often its Init runs.
    /// </summary>
    public class CountRow : BaseGmManage
    {
        /// <summary>
        /// Counted on the template as well as the clones, so the test can show the template itself
        /// is never inited.
        /// </summary>
        public int inits;

        public override void Init()
        {
            inits++;
        }
    }

    [Fact]
    public void PoolReusesHiddenRowsAndInitsNewRowsOnce()
    {
        GameObject content = new GameObject("Content");
        CountRow template = new GameObject("item").AddComponent<CountRow>();
        template.transform.SetParent(content.transform, false);
        ItemManage<CountRow> pool = new ItemManage<CountRow>(template);
        // The pool leaves its template inactive, so it never shows as a row.
        Assert.False(template.IsActive());

        CountRow a = pool.Instantiate();
        CountRow b = pool.Instantiate();
        pool.HideAll();
        Assert.False(a.IsActive());
        // Reuse follows creation order, a then b; only the third request clones.
        Assert.Same(a, pool.Instantiate());
        Assert.Same(b, pool.Instantiate());
        CountRow c = pool.Instantiate();

        Assert.Equal(new[] { a, b, c }, pool.itemList);
        Assert.All(pool.itemList, row => Assert.True(row.IsActive()));
        // Reused rows are not inited again, so a and b count one Init despite being handed out
        // twice.
        Assert.All(pool.itemList, row => Assert.Equal(1, row.inits));
        Assert.Equal(0, template.inits);
        Assert.Same(content.transform, c.transform.parent);
        // Index 3 puts c after the template at 0 and a and b at 1 and 2.
        Assert.Equal(3, c.transform.GetSiblingIndex());
    }

    [Fact]
    public void PopupCallbacksAndMaskClick()
    {
        StaffsAndBuildPanel panel = Object.Instantiate(Resources.Load<GameObject>("Prefab/UI/StaffsAndBuildPanel")).GetComponent<StaffsAndBuildPanel>();
        panel.Init();
        int stale = 0, shown = 0, hidden = 0;
        // The second show callback replaces this one, so stale never runs while shown counts each
        // ShowView.
        panel.OnShowViewCallback(() => stale++);
        panel.OnShowViewCallback(() => shown++);
        panel.OnHideViewCallback(() => hidden++);

        panel.ShowView();
        panel.ShowView();
        Assert.Equal(2, shown);
        Assert.Equal(0, stale);

        // StaffsAndBuildPanel.Init adds HideView to OnClickMask.
        Driver.Click(panel.transform.Find("Mask").gameObject);
        Assert.False(panel.IsActive());
        Assert.Equal(1, hidden);
        // Hiding an already hidden panel does not run the hide callback again.
        panel.HideView();
        Assert.Equal(1, hidden);
    }

    [Fact]
    public void HideAllPopupUIHidesEveryOpenPopup()
    {
        PopupUIManage manage = new GameObject("PopupUIManage").AddComponent<PopupUIManage>();
        StaffsAndBuildPanel[] panels = new StaffsAndBuildPanel[2];
        for (int i = 0; i < panels.Length; i++)
        {
            panels[i] = Object.Instantiate(Resources.Load<GameObject>("Prefab/UI/StaffsAndBuildPanel")).GetComponent<StaffsAndBuildPanel>();
            panels[i].Init();
            manage.AddChild(panels[i]);
            panels[i].ShowView();
        }
        manage.HideAllPopupUI();
        Assert.All(panels, panel => Assert.False(panel.IsActive()));
        // HideAllPopupUI also empties currentPopup, so no panel stays recorded as open.
        Assert.Empty(manage.currentPopup);
    }

    [Fact]
    public void HoldRepeatsThroughPointDownUntilPointUp()
    {
        new GameObject("TickManage").AddComponent<TickManage>();
        ButtonExtend btn = new GameObject("Add1").AddComponent<ButtonExtend>();
        int num = 0;
        TimeAction change = null;
        // Wired as ChangeValuePanel and ManageStaffPanel wire their step buttons.
        btn.OnPointDown.AddListener(() =>
        {
            num++;
            // Starting the loop only while change is null keeps a repeated press from adding a
            // second loop. OnPointUp clears it and resets change.
            if (change == null)
                change = TickManage.DeaultTick.InvokeLoop((o) => { num++; }, 500, invokeTime: 50);
        });
        btn.OnPointUp.AddListener(() =>
        {
            TickManage.DeaultTick.ClearInvoke(change);
            change = null;
        });

        Driver.PointerDown(btn.gameObject);
        Assert.Equal(1, num);
        // The repeat starts after 500 ms as TickManage's timer thread counts it (10 ms a tick,
        // however late the ticks come), so the hold lasts until it has repeated.
        Stopwatch clock = Stopwatch.StartNew();
        // The 20-second cap bounds the wait if the timer never fires. num reaching 4 means three
        // repeats after the press.
        while (num < 4 && clock.Elapsed.TotalSeconds < 20)
        {
            Driver.RunFor(0.1f);
        }
        Assert.True(num >= 4, "repeats while held: " + num);
        Driver.PointerUp(btn.gameObject);
        // Half a second lets a repeat already queued land before released is read; the next second
        // must then add none.
        Driver.RunFor(0.5f);
        int released = num;
        Driver.RunFor(1f);
        Assert.Equal(released, num);
    }

    [Fact]
    public void ClickPlaysSoundAndDragSetsIsDrag()
    {
        ButtonExtend.gnaeralAc = Resources.Load<AudioClip>("audio/Click");
        ButtonExtend btn = new GameObject("btn").AddComponent<ButtonExtend>();
        int clicks = 0;
        btn.onClick_AddListener(() => clicks++);
        Driver.Click(btn.gameObject);
        Assert.Equal(1, clicks);
        // The click put a Default-track source with the shared click clip into MusicManage's pool.
        Assert.Contains(MusicManage.Single.SongEffect[MusicType.Default], s => s.clip == ButtonExtend.gnaeralAc);
        btn.onClick_RemoveAllListener();
        Driver.Click(btn.gameObject);
        Assert.Equal(1, clicks);

        ScrollBarExtend bar = new GameObject("Scrollbar").AddComponent<ScrollBarExtend>();
        int dragged = 0, set = 0;
        bar.onValueChanged.AddListener((float v) => { if (bar.isDrag) dragged++; else set++; });
        // Setting value in code fires onValueChanged with isDrag false; the drag fires it with
        // isDrag true and clears isDrag at its end.
        bar.value = 0.3f;
        Driver.Drag(bar, 0.6f);
        Assert.Equal(1, set);
        Assert.Equal(1, dragged);
        Assert.False(bar.isDrag);
    }

    [Fact]
    public void EffectsPlayAtTheirVolumeAndTrimmedSourcesAreNotReused()
    {
        MusicManage music = MusicManage.Single;
        AudioClip clip = Resources.Load<AudioClip>("audio/Click");
        // Static, so the finally block must reset it for later tests.
        MusicManage.isFindAllSource = true;
        try
        {
            // A looping source stays busy, so the plays after the idle ones add sources.
            for (int i = 0; i < 7; i++)
            {
                music.AddMuicPlay(clip, 0.5f).loop = true;
            }
            List<AudioSource> pool = music.SongEffect[MusicType.Default];
            Assert.All(pool, s => Assert.Equal(0.5f, s.volume));

            // The ten-second trim destroys idle sources down to five; a search across tracks must
            // not hand out one of those.
            pool.ForEach(s => s.Stop());
            IEnumerator trim = music.ClearReundance();
            // Steps the trim coroutine by hand instead of starting it. The frame lets the
            // destroyed sources go before the count.
            trim.MoveNext();
            trim.MoveNext();
            Driver.Frame();
            Assert.Equal(5, pool.Count);
            for (int i = 0; i < 5; i++)
            {
                music.AddMuicPlay(clip).loop = true;
            }
            // All five remaining sources are looping, so this play needs a source that is neither
            // busy nor destroyed.
            Assert.True(music.AddMuicPlay(clip) != null);
        }
        finally
        {
            MusicManage.isFindAllSource = false;
            Object.Destroy(music.gameObject);
            Driver.Frame();
        }
    }
}
