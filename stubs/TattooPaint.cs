// Stand-in for the tattoo-painting component, which is not to be had here: it holds what the game sets and paints nothing.
using UnityEngine;

namespace unitycoder_TattooPaint {
	public class TattooPaint : MonoBehaviour {
		public GameObject tattooObject;
		public Texture2D[] customPatterns = new Texture2D[1];
		public bool isInitialized;
		public Color paintColor;
		public bool machinePressed;
		public Transform paintMachine;
		public void InitializeEverything() { }
	}
}
