// Stand-in for Unity UI's Toggle and ToggleGroup (UnityEngine.UI) and TextMeshPro's text
// (TMPro): only the members the game's scripts call and the host needs.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.UI
{
    public class Toggle : Behaviour
    {
        public class ToggleEvent
        {
            readonly List<Action<bool>> listeners = new List<Action<bool>>();

            public void AddListener(Action<bool> call)
            {
                listeners.Add(call);
            }

            public void Invoke(bool value)
            {
                foreach (var call in listeners.ToList())
                {
                    call(value);
                }
            }
        }

        public ToggleEvent onValueChanged = new ToggleEvent();
        ToggleGroup toggleGroup;
        bool on;

        public ToggleGroup group
        {
            get { return toggleGroup; }
            set
            {
                toggleGroup?.toggles.Remove(this);
                toggleGroup = value;
                toggleGroup?.toggles.Add(this);
            }
        }

        /// <summary>
        /// A change fires onValueChanged. In a group, turning one on turns the others off, and the
        /// one that is on turns off only where the group allows switching off.
        /// </summary>
        public bool isOn
        {
            get { return on; }
            set
            {
                if (value == on)
                {
                    return;
                }
                on = value;
                if (toggleGroup != null && (on || (!toggleGroup.AnyTogglesOn() && !toggleGroup.allowSwitchOff)))
                {
                    on = true;
                    foreach (var other in toggleGroup.toggles.Where(t => t != this).ToList())
                    {
                        other.isOn = false;
                    }
                }
                if (on == value)
                {
                    onValueChanged.Invoke(on);
                }
            }
        }
    }

    public class ToggleGroup : Behaviour
    {
        internal readonly List<Toggle> toggles = new List<Toggle>();
        public bool allowSwitchOff;

        public bool AnyTogglesOn()
        {
            return toggles.Any(t => t.isOn);
        }
    }
}

namespace TMPro
{
    public class TextMeshProUGUI : UnityEngine.Component
    {
        public string text = "";
    }
}
