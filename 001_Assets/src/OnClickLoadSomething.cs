using UnityEngine;

/// <summary>This is a rather simple script that either loads a scene or opens a web page, when this GameObject is clicked.</summary>
public class OnClickLoadSomething : MonoBehaviour
{
    public ResourceTypeOption ResourceTypeToLoad;
    public string ResourceToLoad;

    public enum ResourceTypeOption : byte
    {
        Scene,
        Web,
    }

    /// <summary>Can be used in UI elements or as reaction to a mouse-click.</summary>
    public void OnClick()
    {
        // Any other enum value does nothing.
        switch (ResourceTypeToLoad)
        {
            case ResourceTypeOption.Scene:
                // ResourceToLoad is a scene name here and a URL in the Web case.
                Application.LoadLevel(ResourceToLoad);
                break;
            case ResourceTypeOption.Web:
                Application.OpenURL(ResourceToLoad);
                break;
        }
    }
}
