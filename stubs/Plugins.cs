// Stand-ins for the plug-ins the scripts use beside iTween: iTween's path component, 2D Toolkit's
// button and sprite collection, and 2DxFX's sprite effects. The effects are shaders in the real
// plug-in and are not rebuilt: here they are plain behaviours that can be added and switched.
using UnityEngine;

/// <summary>
/// A named path of nodes placed in the scene.
/// </summary>
public class iTweenPath : MonoBehaviour
{
	public string pathName;
	public Vector3[] nodes;

	public static Vector3[] GetPath(string requestedName)
	{
		foreach (GameObject o in Host.objects)
		{
			iTweenPath found = o.GetComponent<iTweenPath>();
			if (found != null && found.pathName == requestedName)
				return found.nodes;
		}
		return null;
	}
}

/// <summary>
/// A press and release on an enabled button sends messageName to targetObject.
/// </summary>
public class tk2dButton : MonoBehaviour
{
	public GameObject targetObject;
	public string messageName;

	void OnMouseUp()
	{
		if (enabled)
			targetObject.SendMessage(messageName);
	}
}

public class tk2dSpriteCollectionData
{
}

public class _2dxFX_Shiny_Reflect : MonoBehaviour
{
}

public class _2dxFX_Heat : MonoBehaviour
{
}

public class _2dxFX_Jelly : MonoBehaviour
{
}
