/*
 * Reacts when an object named thread_1 enters this 2D trigger: stops and freezes thread_2, sets
 * the shared hit flag, and bounces two objects horizontally.
 */
using UnityEngine;

public class thread_trigger : MonoBehaviour {
	/// <summary>
	/// Static, so other scripts can read it; this class only ever sets it to true.
	/// </summary>
	public static bool hit=false;
	// Use this for initialization
	void Start () {
 
	}

	// Update is called once per frame
	void Update () {
	}
    void OnTriggerEnter2D(Collider2D collision)
    {
		if(collision.transform.name== "thread_1")
		{
			GameObject.Find ("thread_2").GetComponent<Rigidbody2D>().freezeRotation=true;
			iTween.Stop (GameObject.Find ("thread_2"));
			hit = true;
			zaman_mughal_namespace.Zaman_Mughal.HorizontalItween_bounce ("cut_button",3.91f);
			zaman_mughal_namespace.Zaman_Mughal.HorizontalItween_bounce ("Image",-8);
    }
}
}
