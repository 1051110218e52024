// Stand-in for Unity: UnityEngine.Behaviour, a component that can be enabled. Not Unity's code.
namespace UnityEngine
{
    public class Behaviour : Component
    {
        [SerializeField] private bool isEnabled = true;

        public bool enabled
        {
            get => isEnabled;
            set
            {
                isEnabled = value;
                SendMessages();
            }
        }
    }
}
