// Replacement for the NGUI toolkit (global namespace, as the game uses it): event delegates called by
// method name, buttons, labels, sprites, inputs, toggles, scroll bars and the sound volume.
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class EventDelegate
{
    [SerializeField] MonoBehaviour mTarget;
    [SerializeField] string mMethodName;

    public EventDelegate(MonoBehaviour target, string methodName)
    {
        mTarget = target;
        mMethodName = methodName;
    }

    // Calls the target's method of that name (private too, parameters at their defaults); nothing when the target is gone.
    public void Execute()
    {
        if (!mTarget) return;
        Engine.CallMethod(mTarget, Engine.FindMethod(mTarget.GetType(), mMethodName));
    }

    public static void Execute(List<EventDelegate> list)
    {
        if (list == null) return;
        foreach (EventDelegate del in list.ToArray()) del.Execute();
    }
}

public class UIButton : MonoBehaviour
{
    public List<EventDelegate> onClick = new List<EventDelegate>();
}

public class UILabel : MonoBehaviour
{
    public string text = "";
}

public class UISprite : MonoBehaviour
{
    public string spriteName;
}

public class UIInput : MonoBehaviour
{
    public string value = "";
}

public class UIToggle : MonoBehaviour
{
    // The toggle whose onChange is running.
    public static UIToggle current;

    public List<EventDelegate> onChange = new List<EventDelegate>();
    [SerializeField] bool mIsActive;

    public bool value
    {
        get { return mIsActive; }
        set
        {
            if (mIsActive == value) return;
            mIsActive = value;
            UIToggle previous = current;
            current = this;
            try
            {
                EventDelegate.Execute(onChange);
            }
            finally
            {
                current = previous;
            }
        }
    }
}

public class UIScrollBar : MonoBehaviour
{
    public List<EventDelegate> onChange = new List<EventDelegate>();
    [SerializeField] float mValue;
    bool mStarted;

    // 0..1; once started, a change runs onChange, which also runs once at the start.
    public float value
    {
        get { return mValue; }
        set
        {
            float clamped = Math.Clamp(value, 0f, 1f);
            if (mValue == clamped) return;
            mValue = clamped;
            if (mStarted) EventDelegate.Execute(onChange);
        }
    }

    void Start()
    {
        mStarted = true;
        EventDelegate.Execute(onChange);
    }
}

public static class NGUITools
{
    public static float soundVolume = 1f;
}
