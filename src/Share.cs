using UnityEngine;

/// <summary>
/// The share component that the menu holds in its shareClass field; the menu calls nothing on it.
/// </summary>
public class Share : MonoBehaviour
{
}
