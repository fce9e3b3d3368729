// Stand-in for Unity's UI (UnityEngine.UI): the Button, Image and Text members that the scripts and the example call.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI {
	public class Button : Behaviour {
		public class ButtonClickedEvent {
			readonly List<Action> listeners = new List<Action> ();

			public void AddListener (Action call) => this.listeners.Add (call);

			public void Invoke () => this.listeners.ForEach (call => call ());
		}

		public readonly ButtonClickedEvent onClick = new ButtonClickedEvent ();
	}

	public class Image : Behaviour {
		public Sprite sprite;
	}

	public class Text : Behaviour {
		public string text = "";
	}
}
