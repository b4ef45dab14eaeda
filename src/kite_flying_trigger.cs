/*
 * Swings thread_2 to a fixed angle over two seconds when collide_1 (-17 degrees) or collide_2 (78
 * degrees) enters the trigger; any other entry is only logged.
 */
using UnityEngine;
using solberel_namespace;

public class kite_flying_trigger : MonoBehaviour
{
	void Start ()
	{
	}
	
	void Update ()
	{
		
	}
	
	void OnTriggerEnter (Collider other)
	{
		print ("inner");
		if (other.gameObject.transform.name == "collide_1") {
			SolbeRel.rotation ("thread_2", -17f, 2f);
		}
		if (other.gameObject.transform.name == "collide_2") {
			SolbeRel.rotation ("thread_2", 78f, 2f);
		}
	}
}
