/*
 * Applies the inspector's sorting layer and order to this object's Renderer at start and again
 * every frame, so runtime changes to either field take effect at once.
 */
using UnityEngine;

public class SortingLayerAndOrder : MonoBehaviour
{   
    public string sortingLayerName;
    public int sortingOrderInLayer;

    void Start()
    {
        Renderer renderer = gameObject.GetComponent<Renderer>();
        renderer.sortingLayerName = sortingLayerName;
        renderer.sortingOrder = sortingOrderInLayer;
    }
    void Update()
    {
        Renderer renderer = gameObject.GetComponent<Renderer>();
        renderer.sortingLayerName = sortingLayerName;
        renderer.sortingOrder = sortingOrderInLayer;
    }
}
