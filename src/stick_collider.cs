/*
 * Snaps fitting parts into place one after another as each enters this trigger, building names
 * from the static scene_fitting_1.stick_number. Each matched part loses its drag and moves over
 * 0.5 seconds to a marker object, and the next part bounces in: stick 1, 2 and 3, then patch_1_1_
 * and patch_1_2_. The last placement raises dry_machine, shows indicator_2 and enables dry_button.
 */
using UnityEngine;
using welmedex_garririo_namespace;
public class stick_collider : MonoBehaviour 
{




	// Use this for initialization
	void Start () 
    {
        

        
	}
	
	// Update is called once per frame
	void Update () 
    {
        

	}

    /// <summary>
    /// Each branch hides and then shows indicator_3 within the same call, so it ends up shown.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        // With stick_number 2 this matches stick_2_1 and sends it to the position of the object
        // named stick_2_1 (1).
        if (other.gameObject.transform.name == "stick_" + scene_fitting_1.stick_number + "_1")
        {
            Welmedex_Garririo.disable_Rnderer("indicator_3");
            Welmedex_Garririo.play_sound("drag");
            Welmedex_Garririo.DestroyDrag(other.gameObject);
            Welmedex_Garririo.ItweenXY("stick_" + scene_fitting_1.stick_number + "_1", GameObject.Find("stick_" + scene_fitting_1.stick_number + "_1 (1)").transform.position.x, GameObject.Find("stick_" + scene_fitting_1.stick_number + "_1 (1)").transform.position.y, .5f);

            // Sticks 2 and 3 come in at x = -2.72 and -2.7, the patches at x = -3.
            Welmedex_Garririo.HorizontalItween_bounce("stick_" + scene_fitting_1.stick_number + "_" + 2, -2.72f);
            Welmedex_Garririo.enable_Rnderer("indicator_3");
            
        }

        if (other.gameObject.transform.name == "stick_" + scene_fitting_1.stick_number + "_2")
        {
            Welmedex_Garririo.disable_Rnderer("indicator_3");
            Welmedex_Garririo.play_sound("drag");
            Welmedex_Garririo.DestroyDrag(other.gameObject);
            Welmedex_Garririo.ItweenXY("stick_" + scene_fitting_1.stick_number + "_2", GameObject.Find("stick_" + scene_fitting_1.stick_number + "_2 (1)").transform.position.x, GameObject.Find("stick_" + scene_fitting_1.stick_number + "_2 (1)").transform.position.y, .5f);

            Welmedex_Garririo.HorizontalItween_bounce("stick_" + scene_fitting_1.stick_number + "_" + 3, -2.7f);
            Welmedex_Garririo.enable_Rnderer("indicator_3");
        }


        if (other.gameObject.transform.name == "stick_" + scene_fitting_1.stick_number + "_3")
        {
            Welmedex_Garririo.disable_Rnderer("indicator_3");
            Welmedex_Garririo.play_sound("drag");
            Welmedex_Garririo.DestroyDrag(other.gameObject);
            Welmedex_Garririo.ItweenXY("stick_" + scene_fitting_1.stick_number + "_3", GameObject.Find("stick_" + scene_fitting_1.stick_number + "_3 (1)").transform.position.x, GameObject.Find("stick_" + scene_fitting_1.stick_number + "_3 (1)").transform.position.y, .5f);

            // The patch part names are fixed at patch_1_1_ and patch_1_2_, while their targets,
            // patch_{n}_1 and patch_{n}_2, follow stick_number.
            Welmedex_Garririo.HorizontalItween_bounce("patch_1_1_" , -3f);
            Welmedex_Garririo.enable_Rnderer("indicator_3");
        }


        if (other.gameObject.transform.name == "patch_1_1_")
        {
            Welmedex_Garririo.disable_Rnderer("indicator_3");
            Welmedex_Garririo.play_sound("drag");
            Welmedex_Garririo.DestroyDrag(other.gameObject);
            Welmedex_Garririo.ItweenXY("patch_1_1_", GameObject.Find("patch_" + scene_fitting_1.stick_number + "_1").transform.position.x, GameObject.Find("patch_" + scene_fitting_1.stick_number + "_1").transform.position.y, .5f);

            Welmedex_Garririo.HorizontalItween_bounce("patch_1_2_" , -3f);
            Welmedex_Garririo.enable_Rnderer("indicator_3");
        }

        if (other.gameObject.transform.name == "patch_1_2_")
        {
            Welmedex_Garririo.disable_Rnderer("indicator_3");
            Welmedex_Garririo.play_sound("drag");
            Welmedex_Garririo.DestroyDrag(other.gameObject);
            Welmedex_Garririo.ItweenXY("patch_1_2_", GameObject.Find("patch_" + scene_fitting_1.stick_number + "_2").transform.position.x, GameObject.Find("patch_" + scene_fitting_1.stick_number + "_2").transform.position.y, .5f);

            // Only this last step enables dry_button and shows indicator_2 instead of indicator_3.
            Welmedex_Garririo.VerticalItween("dry_machine", 2.18f , 1);
            Welmedex_Garririo.enable_Rnderer("indicator_2");
            Welmedex_Garririo.enable_button("dry_button");
        }


    }


}
