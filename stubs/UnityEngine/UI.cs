// Stand-in for Unity's UI and event types: not Unity, only the members the scripts call and what the host needs.
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();

        public void AddListener(UnityAction call)
        {
            listeners.Add(call);
        }

        public void Invoke()
        {
            listeners.ForEach(call => call());
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem : MonoBehaviour
    {
    }
}

namespace UnityEngine.UI
{
    public class Graphic : Component
    {
        float fadeFrom = 1, fadeTo = 1, fadeStart, fadeDuration;
        bool fadeUnscaled;

        public Color color { get; set; } = Color.white;

        /// <summary>Starts a fade of the shown alpha from where it is now.</summary>
        public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale)
        {
            fadeFrom = GetAlpha();
            fadeTo = alpha;
            fadeDuration = duration;
            fadeUnscaled = ignoreTimeScale;
            fadeStart = Now();
        }

        /// <summary>The alpha that the fade gives now, which the screen multiplies into color.</summary>
        public float GetAlpha()
        {
            return fadeDuration <= 0 ? fadeTo : fadeFrom + (fadeTo - fadeFrom) * System.Math.Min(1, (Now() - fadeStart) / fadeDuration);
        }

        float Now()
        {
            return fadeUnscaled ? Time.unscaledTime : Time.time;
        }
    }

    public class Image : Graphic
    {
    }

    public class RawImage : Graphic
    {
    }

    public class Text : Graphic
    {
        public string text { get; set; }
    }

    public class Button : Component
    {
        public Events.UnityEvent onClick { get; } = new Events.UnityEvent();
    }
}
