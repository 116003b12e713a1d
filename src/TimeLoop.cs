using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Timers;
using System;
using System.Threading;
using UnityEngine.Events;
using Google.Protobuf;

/// <summary>
/// TickManage
/// </summary>
public class TickManage : MonoBehaviour
{
    private static Tick deaultTick;
    /// <summary>
    /// Created on first access with speed 1 and a 10 ms interval, and started at once.
    /// </summary>
    public static Tick DeaultTick
    {
        get
        {
            if (deaultTick == null)
            {
                deaultTick = new Tick(1, 10);
                deaultTick.Play();
            }
            return deaultTick;
        }
        private set
        {

        }
    }


    /// <summary>
    /// time
    /// </summary>
    public static Queue<TimeAction> queueTime = new Queue<TimeAction>();
    /// <summary>
    /// 计时线程操作队列
    /// </summary>
    public static Queue<UnityAction> queueAction = new Queue<UnityAction>();
    /// <summary>
    /// Runs, on the Unity main thread, what the timer thread queued; null entries are dropped. Due
    /// TimeActions run before queued UnityActions.
    /// </summary>
    private void Update()
    {
        while (queueTime.Count > 0)
        {
            // The timer thread enqueues under this lock while it holds its Tick's list, so the
            // action runs outside it: it may add to that Tick.
            TimeAction timeAction;
            lock (queueTime)
            {
                timeAction = queueTime.Dequeue();
            }
            if (timeAction != null)
            {
                timeAction.Apply();
            }
        }
        while (queueAction.Count > 0)
        {
            if (queueAction.Peek() != null)
            {
                queueAction.Dequeue().Invoke();
            }
            else
            {
                queueAction.Dequeue();
            }
        }
    }
}

/// <summary>
/// tick主体类
/// </summary>
public class Tick
{
    /// <summary>
    /// 要操作的列表
    /// </summary>
    List<TimeAction> listTick;
    /// <summary>
    /// 计时线程
    /// </summary>
    private System.Timers.Timer timeThread;
    /// <summary>
    /// 停止的时间戳
    /// </summary>
    private DateTime stopTime;
    /// <summary>
    /// 刷新频率
    /// </summary>
    int refreshTime;
    float speed = 1;
    /// <summary>
    /// The timer raises ThreadRun every refreshtime ms on a thread-pool thread. Setting Enabled
    /// already starts it, so Play matters only after Stop.
    /// </summary>
    public Tick(float speed = 1f, int refreshtime = 10)
    {
        listTick = new List<TimeAction>();
        timeThread = new System.Timers.Timer(refreshtime);
        timeThread.Elapsed += new ElapsedEventHandler(ThreadRun);
        timeThread.AutoReset = true;
        timeThread.Enabled = true;
        timeThread.Start();
        this.speed = speed;
        this.refreshTime = refreshtime;
        stopTime = new DateTime();
    }

    public void Play()
    {
        timeThread.Start();
    }


    /// <summary>
    /// Each elapsed event adds refreshTime times speed to every action, whatever time really passed,
    /// so the intervals subtracted after each firing count at the same scale. Example:
    /// refreshTime 10, sleepTime 100, speed 1 fires after 10 events; speed 2 fires after 5.
    /// </summary>
    public void ThreadRun(object obj, ElapsedEventArgs e)
    {
        try
        {
            lock (listTick)
            {
                for (int i = 0; i < listTick.Count; i++)
                {
                    listTick[i].AddNowTick((int)(refreshTime * speed));
                }

                if (listTick.Count > 0)
                {
                    while (listTick.Count > 0)
                    {
                        // The list is kept sorted by remaining time, so the first action not yet
                        // due ends the scan.
                        if (listTick[0].GetStopTime() > 0)
                        {
                            break;
                        }
                        listTick[0].AddQueue();
                        // Loops stay in the list. Setting isOver subtracts the interval that just
                        // ended and keeps the overshoot, and the re-sort puts the action back in
                        // time order.
                        if (listTick[0].isLoop)
                        {
                            listTick[0].isOver = true;
                            listTick[0].time++;
                            HeapSortrealize.HeapSort(listTick);
                        }
                        else
                        {
                            // A one-shot leaves the list once it has been queued.
                            listTick.RemoveAt(0);
                        }
                    }
                }
            }

        }
        catch
        {
            // Any exception in a pass is logged and swallowed, and the timer keeps firing.
            Debug.LogError("ListTickisNull");
        }
    }

    /// <summary>
    /// 设置回调的数值
    /// </summary>
    /// <param name="value"></param>
    public TimeAction Invoke(UnityAction<object> oaction, int sleepTime, object value = null)
    {
        // One-shot that fires once the scaled nowTick reaches sleepTime.
        TimeAction timeAction = new TimeAction();
        timeAction.action = oaction;
        timeAction.sleepTime = sleepTime;
        timeAction.value = value;
        lock (listTick)
        {
            listTick.Add(timeAction);
            HeapSortrealize.HeapSort(listTick);
        }
        return timeAction;
    }
    /// <summary>
    /// 清除一个事件
    /// </summary>
    /// <param name="timeAction"></param>
    public void ClearInvoke(TimeAction timeAction)
    {
        if (timeAction == null)
        {
            return;
        }
        // Removal runs on a new thread that waits for the lock. It may finish after this returns,
        // so one more firing can still happen.
        new Thread(() =>
         {
             lock (listTick)
             {
                 try
                 {
                     listTick.Remove(timeAction);
                 }
                 catch
                 {
                     Debug.LogError("WithoutInTick");
                 }

             }
         }).Start();
    }

    /// <summary>
    /// First fires after sleepTime, then every invokeTime. An invokeTime of 0 or less, which would
    /// stay due after each firing and never end the pass, takes refreshTime instead.
    /// </summary>
    public TimeAction InvokeLoop(UnityAction<object> oaction, int sleepTime = 0, int invokeTime = 0, object value = null)
    {
        TimeAction timeAction = new TimeAction();
        timeAction.action = oaction;
        timeAction.sleepTime = sleepTime;
        timeAction.value = value;
        timeAction.isLoop = true;
        timeAction.invokeTime = invokeTime > 0 ? invokeTime : refreshTime;
        lock (listTick)
        {
            listTick.Add(timeAction);
            HeapSortrealize.HeapSort(listTick);
        }
        return timeAction;
    }


    /// <summary>
    /// Pauses the timer. nowTick values are kept, so Play resumes from them.
    /// </summary>
    public void Stop()
    {
        timeThread.Stop();
    }

    public void Destroy()
    {
        listTick.Clear();
        timeThread.Dispose();
    }
    ~Tick()
    {
        listTick.Clear();
        timeThread.Dispose();
    }
}


/// <summary>
/// 时间对象类
/// </summary>
public class TimeAction
{
    /// <summary>
    /// 已经走过的时间
    /// </summary>
    public int nowTick;
    /// <summary>
    /// 睡眠的时间
    /// </summary>
    public int sleepTime;
    /// <summary>
    /// 调用的时间
    /// </summary>
    public int invokeTime;
    /// <summary>
    /// 次数
    /// </summary>
    public int time;
    /// <summary>
    /// 是否循环
    /// </summary>
    public bool isLoop;
    /// <summary>
    /// Raw backing field. Writing it directly skips the nowTick adjustment in isOver.
    /// </summary>
    public bool isover;

    public bool isApply;

    /// <summary>
    /// The setter subtracts sleepTime on the first firing and invokeTime after that. Example:
    /// sleepTime 100 fires at nowTick 110 and leaves 10.
    /// </summary>
    public bool isOver
    {
        get
        {
            return isover;
        }
        set
        {
            if (isover)
            {
                nowTick -= invokeTime;
            }
            else
            {
                nowTick -= sleepTime;
            }
            isover = value;
        }
    }
    public TimeAction()
    {
        time = 0;
        isover = false;
        invokeTime = 0;
        nowTick = 0;
    }

    /// <summary>
    /// 时间走动
    /// </summary>
    /// <param name="time"></param>
    public void AddNowTick(int time)
    {
        nowTick += time;
    }
    /// <summary>
    /// 获得离停止的时间
    /// </summary>
    /// <returns></returns>
    public int GetStopTime(float speed = 1f)
    {
        // Counts down sleepTime before the first firing and invokeTime after it, with speed
        // scaling the elapsed ticks. Example: sleepTime 100, nowTick 40, speed 1.5 gives 40.
        if (!isOver)
        {
            return this.sleepTime - (int)(nowTick * speed);
        }
        else
        {
            return this.invokeTime - (int)(nowTick * speed);
        }
    }

    /// <summary>
    /// 执行委托
    /// </summary>
    public void Apply()
    {
        action(value);
    }

    /// <summary>
    /// Called on the timer thread. With isApply set, the action runs here and again when Update
    /// applies the queued entry.
    /// </summary>
    public void AddQueue()
    {
        if (OnAdd != null)
        {
            OnAdd();
        }
        if (isApply)
        {
            Apply();
        }
        lock (TickManage.queueTime)
        {
            TickManage.queueTime.Enqueue(this);
        }
    }


    public Action OnAdd;

    public UnityAction<object> action;

    /// <summary>
    /// 设置回调的数值
    /// </summary>
    public object value;

    /// <summary>
    /// Compares remaining time at speed 1; HeapSort relies on this ordering.
    /// </summary>
    public static bool operator >(TimeAction a, TimeAction b)
    {
        return a.GetStopTime() > b.GetStopTime();
    }
    public static bool operator >=(TimeAction a, TimeAction b)
    {
        return a.GetStopTime() >= b.GetStopTime();
    }
    public static bool operator <(TimeAction a, TimeAction b)
    {
        return a.GetStopTime() < b.GetStopTime();
    }
    public static bool operator <=(TimeAction a, TimeAction b)
    {
        return a.GetStopTime() <= b.GetStopTime();
    }
}
