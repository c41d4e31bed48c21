using UnityEngine;

/// <summary>
/// Screen fade that Game holds a reference to; nothing calls it yet.
/// </summary>
public class ScreenFader : MonoBehaviour {
}
