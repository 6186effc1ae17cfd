// Stand-in for Unity's UI package (UnityEngine.UI), which is not served here: the Button that the
// game's scripts use, and the click that a host delivers to it.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public class Button : Component
    {
        public bool interactable = true;

        public ButtonClickedEvent onClick { get; } = new ButtonClickedEvent();

        // A player's click: as in Unity, it runs the listeners only on an interactable button whose
        // object is active and not destroyed.
        public void Click()
        {
            if (interactable && this && gameObject.activeSelf)
            {
                onClick.Invoke();
            }
        }

        public class ButtonClickedEvent
        {
            readonly List<Action> listeners = new List<Action>();

            public void AddListener(Action call) => listeners.Add(call);

            public void Invoke() => listeners.ForEach(call => call());
        }
    }
}
