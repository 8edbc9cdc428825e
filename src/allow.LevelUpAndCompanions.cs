/*
 * Levels up the arrow and the man, and fires arrow clones from two fixed spawn points that tween
 * to the right, each launcher storing clones through its own index that wraps at 100.
 */
using UnityEngine;

public partial class allow : MonoBehaviour {
    public void AllowLevelUp()
    {
        int_allowLv_index++;
        // The sprite follows the new level, so spr_allow needs an entry for every index reached.
        imageAllow.GetComponent<SpriteRenderer>().sprite = spr_allow[int_allowLv_index];
    }

    public void ManLevelUp()
    {
        int_manLv_index++;
    }

    public void fly_autoAllow()
    {
        SoundManager.Instance.PlaySound("effect_sound_allow");
        obj_fly_clone[fly_allow_index] = Instantiate(imageAllow_fly, new Vector3(1.5f, 0.61f, 0), Quaternion.EulerAngles(0, 0, -0.13f)) as GameObject;
        iTween.MoveTo(obj_fly_clone[fly_allow_index], iTween.Hash("x", 15f, "y", -2.8f, "time", 2f));
        obj_fly_clone[fly_allow_index].SetActive(true);

        fly_allow_index++;
        // The index runs 0 to 99, so the 101st shot reuses slot 0.
        if (fly_allow_index == 100)
        {
            fly_allow_index = 0;
        }
    }

    public void tank_autoAllow()
    {
        SoundManager.Instance.PlaySound("effect_sound_allow");
        obj_tank_clone[tank_allow_index] = Instantiate(imageAllow_tank, new Vector3(-2.5f, -2.45f, 0), Quaternion.EulerAngles(0, 0, 0.08f)) as GameObject;
        iTween.MoveTo(obj_tank_clone[tank_allow_index], iTween.Hash("x", 15f, "y", -0.1f, "time", 2f));
        obj_tank_clone[tank_allow_index].SetActive(true);

        tank_allow_index++;
        // Same wrap, counted separately from the flying launcher.
        if (tank_allow_index == 100)
        {
            tank_allow_index = 0;
        }
    }
}
