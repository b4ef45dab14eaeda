// Stand-in for the scene files, which are not written: the build order, and per scene the scripts
// on named objects, what starts draggable and the cutting scenes' paths. Every other object is a
// blank placeholder that GameObject.Find makes on its first look-up.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Scenes
{
    public static readonly string[] Names =
    {
        "LoadingScene", "menu", "kite choice", "glass and chemical", "thread", "dye", "cutting 1", "cutting 2", "cutting 3",
        "cutting 4", "fitting", "tail", "competition", "tournament",
    };

    static readonly Type[] Scripts =
    {
        typeof(LoadingScene), typeof(menu_kit), typeof(selection_scene_kit), typeof(scene_1_kite), typeof(scene_2_kit), typeof(scene_3_kit),
        typeof(_scene_kite_cutting_1), typeof(scene_kit_cutting_2), typeof(scene_kite_cutting_3), typeof(scene_kite_cutting_4),
        typeof(scene_fitting_1), typeof(scene_kit_tail), typeof(scene_kit_competition), typeof(scene_kit_tounament),
    };

    static readonly Type[] Positions = { typeof(position_collider), typeof(position_collider_2), typeof(position_collider_3), typeof(position_collider_4) };

    /// <summary>Entry n (1 to 25) of a colour array, one distinct colour per kite.</summary>
    public static Color32 Colour(int n) => new Color32((byte)(n * 10), (byte)(255 - n * 10), (byte)(n * 5), 255);

    public static void Lay(int buildIndex)
    {
        Place("Game_Manager_OBJ", Scripts[buildIndex]);
        if (buildIndex == 3)
        {
            Place("seasor", typeof(seasor_collider_kit)).AddComponent<Drag>();
            Place("chemical_trigger", typeof(chemical_trigger));
        }
        if (buildIndex >= 6 && buildIndex <= 9)
        {
            Place("cutter", typeof(cutter_trigger));
            Place("side_collider", typeof(side_collider));
            Place("position_collider", Positions[buildIndex - 6]);
            for (int n = 1; n <= 6; n++)
            {
                var start = GameObject.Find("path_start_" + n).transform.position;
                var path = GameObject.Find("path_" + n).AddComponent<iTweenPath>();
                path.pathName = "path_" + n;
                path.nodes.AddRange(new[] { start, start + new Vector3(1, 0, 0), start + new Vector3(1, 1, 0), start + new Vector3(0, 1, 0) });
            }
        }
        if (buildIndex == 10)
        {
            Place("stick_collider", typeof(stick_collider));
            foreach (var name in new[] { "patch_1_1_", "patch_1_2_" }.Concat(
                from set in Enumerable.Range(1, 5) from i in Enumerable.Range(1, 3) select $"stick_{set}_{i}"))
                GameObject.Find(name).AddComponent<Drag>();
        }
        if (buildIndex == 11)
        {
            Place("talang_collider", typeof(talang_collider));
            GameObject.Find("talang").AddComponent<Drag>();
        }
        if (buildIndex >= 12)
        {
            Place("thread_2", typeof(thread_trigger));
            Place("thread_2", typeof(kite_flying_trigger));
        }
    }

    /// <summary>
    /// Puts the script on the named object and fills its serialized fields as a scene file would:
    /// a GameObject gets one of the field's name, an array 25 entries, one per kite.
    /// </summary>
    static GameObject Place(string name, Type script)
    {
        var target = GameObject.Find(name);
        var component = target.AddComponent(script);
        foreach (var field in script.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                     .Where(f => f.IsPublic || f.IsDefined(typeof(SerializeField))))
        {
            Func<int, object> entry =
                field.FieldType == typeof(GameObject[]) ? n => GameObject.Find($"{field.Name}_{n}") :
                field.FieldType == typeof(Sprite[]) ? n => new Sprite { name = $"{field.Name}_{n}" } :
                field.FieldType == typeof(Color32[]) ? n => Colour(n) : null;
            if (field.FieldType == typeof(GameObject))
                field.SetValue(component, GameObject.Find(field.Name));
            else if (entry != null)
            {
                var array = Array.CreateInstance(field.FieldType.GetElementType(), 25);
                for (int n = 1; n <= 25; n++)
                    array.SetValue(entry(n), n - 1);
                field.SetValue(component, array);
            }
        }
        return target;
    }
}
