/*
 * Per-layer sorting order, sorting layer name and opacity, which defaults to full.
 */
using UnityEngine;

public class UTiledLayerSettings : MonoBehaviour {

	public int sortingOrder;
	public string sortingLayerName = "Default";
	public float opacity = 1;
}
