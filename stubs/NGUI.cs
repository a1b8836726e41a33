// Stand-in for NGUI, the UI kit the panels are built with: only the members that the game calls. Nothing is drawn.
using UnityEngine;

public class UITexture : MonoBehaviour {
	public Texture mainTexture;
	public Color color = new Color(1, 1, 1);
}

public class UIButton : MonoBehaviour {
	public bool isEnabled = true;
}

public class UIPanel : MonoBehaviour {
	public Texture2D clipTexture;
}

public class UIDragObject : MonoBehaviour { }

public class TweenScale : MonoBehaviour { }

/// Sets the position to its start or its end at once; nothing is animated.
public class TweenPosition : MonoBehaviour {
	public Vector3 from;
	public Vector3 to;
	public void ResetToBeginning() => transform.localPosition = from;
	public void PlayForward() => transform.localPosition = to;
}

public static class NGUITools {
	public static GameObject AddChild(GameObject parent, GameObject prefab) {
		GameObject child = Object.Instantiate(prefab);
		child.transform.parent = parent.transform;
		return child;
	}
}
