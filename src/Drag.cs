using UnityEngine;

/// <summary>
/// While its object is dragged, the object follows the pointer and keeps its depth.
/// </summary>
public class Drag : MonoBehaviour
{
	void OnMouseDrag ()
	{
		Vector3 point = Camera.main.ScreenToWorldPoint (Input.mousePosition);
		transform.position = new Vector3 (point.x, point.y, transform.position.z);
	}
}
