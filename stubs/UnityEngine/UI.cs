// Stand-in for Unity 4.6's UI and events: Image, Text and Button with its click event.
using UnityEngine.Events;

namespace UnityEngine.Events {

	public delegate void UnityAction();

	public class UnityEvent {
		UnityAction calls;

		public void AddListener(UnityAction call) {
			calls += call;
		}

		public void Invoke() {
			if (calls != null)
				calls();
		}
	}
}

namespace UnityEngine.UI {

	public class Image : MonoBehaviour {
		public Sprite sprite;
	}

	public class Text : MonoBehaviour {
		public string text;
	}

	public class Button : MonoBehaviour {
		public UnityEvent onClick = new UnityEvent();
	}
}
