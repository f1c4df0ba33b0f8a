// Stands in for NGUI (UIDragScrollView): marks an object whose dragging scrolls the scroll view around it.
using UnityEngine;

/// <summary>
/// Empty here; NGUI's component passes press, drag and scroll on to the scroll view.
/// </summary>
public class UIDragScrollView : MonoBehaviour
{
}
