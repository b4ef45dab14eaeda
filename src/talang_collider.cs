using UnityEngine;

public class talang_collider : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter(Collider other)
	{
		zaman_mughal_namespace.Zaman_Mughal.play_sound("drag");
		// Destroys whatever collider entered, so any object reaching this trigger is removed, not
		// only the dragged item.
		zaman_mughal_namespace.Zaman_Mughal.DestroyDrag(other.gameObject);
		zaman_mughal_namespace.Zaman_Mughal.ItweenXY("talang", 1.45f, 0.19f, 0.5f);
		zaman_mughal_namespace.Zaman_Mughal.nextItween(3.75f);
	}
}
