// Stand-in for the Unity engine's UI (UnityEngine.UI), events (UnityEngine.Events) and
// UnityEngine.Assertions. Nothing is drawn: EngineHost.ScreenText writes what these hold as text.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public delegate void UnityAction<T0>(T0 arg0);

    public abstract class UnityEventBase
    {
        /// <summary>A copy whose listeners on objects of a copied tree call the copies instead.</summary>
        internal abstract UnityEventBase Copy(Func<object, object> map);

        internal static D Rebind<D>(D call, Func<object, object> map) where D : Delegate
        {
            object target = map(call.Target);
            return ReferenceEquals(target, call.Target) ? call : (D)Delegate.CreateDelegate(typeof(D), target, call.Method);
        }
    }

    public class UnityEvent : UnityEventBase
    {
        private readonly List<UnityAction> calls = new List<UnityAction>();

        public void AddListener(UnityAction call) => calls.Add(call);

        public void Invoke()
        {
            foreach (UnityAction call in calls.ToArray())
                call();
        }

        /// <summary>
        /// Listeners added with AddListener carry over to the copy, rebound to copied targets; in
        /// Unity such runtime listeners are not serialized, so an instantiated copy lacks them.
        /// </summary>
        internal override UnityEventBase Copy(Func<object, object> map)
        {
            UnityEvent copy = (UnityEvent)Activator.CreateInstance(GetType());
            calls.ForEach(call => copy.AddListener(Rebind(call, map)));
            return copy;
        }
    }

    public class UnityEvent<T0> : UnityEventBase
    {
        private readonly List<UnityAction<T0>> calls = new List<UnityAction<T0>>();

        public void AddListener(UnityAction<T0> call) => calls.Add(call);

        public void Invoke(T0 arg0)
        {
            foreach (UnityAction<T0> call in calls.ToArray())
                call(arg0);
        }

        internal override UnityEventBase Copy(Func<object, object> map)
        {
            UnityEvent<T0> copy = (UnityEvent<T0>)Activator.CreateInstance(GetType());
            calls.ForEach(call => copy.AddListener(Rebind(call, map)));
            return copy;
        }
    }
}

namespace UnityEngine.UI
{
    using UnityEngine.Events;

    public class Text : MonoBehaviour
    {
        public string text = "";
    }

    public class Image : MonoBehaviour
    {
        public Sprite sprite;
    }

    public class Button : MonoBehaviour
    {
        public class ButtonClickedEvent : UnityEvent { }

        public bool interactable = true;
        public ButtonClickedEvent onClick = new ButtonClickedEvent();
    }

    public class Scrollbar : MonoBehaviour
    {
        public class ScrollEvent : UnityEvent<float> { }

        private float current;
        public ScrollEvent onValueChanged = new ScrollEvent();

        /// <summary>From 0 to 1; a change calls the listeners with the new value.</summary>
        public float value
        {
            get => current;
            set
            {
                float clamped = Math.Clamp(value, 0f, 1f);
                if (clamped == current)
                    return;
                current = clamped;
                onValueChanged.Invoke(current);
            }
        }
    }
}

namespace UnityEngine.Assertions
{
    /// <summary>Holds no checks: the game names this namespace and calls none of them.</summary>
    public static class Assert { }
}
