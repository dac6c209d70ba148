// Stand-in for Unity's UnityEngine.UI (not Unity itself): images and buttons, clicked by the host.
using System.Collections.Generic;

namespace UnityEngine.UI{
	public class Image:Behaviour{
		public Sprite sprite;
		public Color color=new Color(1f,1f,1f,1f);
	}

	public struct SpriteState{
		public Sprite highlightedSprite,pressedSprite,disabledSprite;
	}

	public class Selectable:Behaviour{
		/// <summary>
		/// Unity's Selectable has four transitions; this stub only has ColorTint and SpriteSwap,
		/// with no None or Animation.
		/// </summary>
		public enum Transition{ColorTint,SpriteSwap}
		public bool interactable=true;
		public Transition transition=Transition.ColorTint;
		public SpriteState spriteState;
	}

	public class Button:Selectable{
		public class ButtonClickedEvent{
			private List<System.Action> itsListeners=new List<System.Action>();
			public void AddListener(System.Action theListener){itsListeners.Add(theListener);}
			public void Invoke(){
				foreach(var theListener in itsListeners){theListener();}
			}
		}
		public ButtonClickedEvent onClick{get;}=new ButtonClickedEvent();
	}
}
