using UnityEngine;

/// <summary>
/// Test if the GameObject gets destroyed after leaving the room (and loading a new scene)
/// </summary>
public class TestDontDestroyOnLoad : MonoBehaviour
{

    private void Awake()
    {
        // Keeps this object through scene loads, to see whether leaving the room still removes it.
        DontDestroyOnLoad(gameObject);
    }
}
