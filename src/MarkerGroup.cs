using UnityEngine;

/// <summary>
/// 
/// MarkerGroup is an addon component for MiniMaps. 
/// It allows you to group markers together with one 
/// master anchor point.
/// 
/// Markers must be set to child objects of the group.
/// A group must be a child object of the MiniMap.
/// 
/// </summary>

[AddComponentMenu("MiniMap/Marker Group")]
[RequireComponent(typeof(RectTransform))]
public class MarkerGroup : MonoBehaviour
{
    private RectTransform _rectTransform;


    // This property will create us a mapping to the 
    // expected UI Rect Transform component. We will 
    // use this to position the Group against the 
    // MiniMap that contains it.
    public RectTransform MarkerGroupRect 
    {
        get
        {
            // The overloaded Unity bool test treats a destroyed component as missing too, so the
            // RectTransform is fetched again on first use.
            if (!_rectTransform)
                _rectTransform = GetComponent<RectTransform>();
            return _rectTransform;
        }
    }
}
