// A plain stand-in for the Unity engine's UI: a Text shows its text while enabled, an Image while enabled.
namespace UnityEngine.UI {

	public class Text : Behaviour {
		public string text;
	}

	public class Image : Behaviour {
	}
}

// TouchButton imports this namespace; nothing of it is used.
namespace UnityEngine.EventSystems {

	public class EventSystem : MonoBehaviour {
	}
}
