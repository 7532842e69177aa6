// Stand-in for the game engine's UnityEngine.Behaviour: a component that can be switched on and off.
namespace UnityEngine
{
    public class Behaviour : Component
    {
        bool enabled_ = true;
        internal bool awoken;
        internal bool started;

        public bool enabled
        {
            get { return enabled_; }
            set
            {
                if (enabled_ == value)
                    return;
                enabled_ = value;
                if (awoken && gameObject.activeInHierarchy && !Engine.building)
                    Engine.Send(this, value ? "OnEnable" : "OnDisable");
            }
        }

        internal bool Running
        {
            get { return !destroyed && enabled_ && awoken && gameObject.activeInHierarchy; }
        }
    }
}
