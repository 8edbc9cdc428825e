/*
 * Wires two buttons in Start to show and hide a package window, filling its label from the saved
 * "pet1_cnt" value each time it opens.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class draonshopClick : MonoBehaviour
{
    public Button bt_package1, bt_package_close;
    public GameObject package_win1;
    public Text txt_Dra_Step;
    
    public ObscuredInt now_step;
    
    public static draonshopClick dc;
    public List<int> ranRange1;
    
    void Start ()
    {
        // The static reference points to whichever instance ran Start most recently.
        dc = this;
        Debug.Log("draonshopClick Start");
        bt_package1.GetComponent<Button>().onClick.AddListener(callPackageWin1);
        bt_package_close.GetComponent<Button>().onClick.AddListener(packageWin_close);
    }
    
    public void buy_dragon()
    {

    }
    
    public void callPackageWin1()
    {
        SoundManager.Instance.PlaySound("effect_sound_button");
        package_win1.SetActive (true);
        // The label is rebuilt from saved prefs on every open, so it reflects changes made while
        // the window was hidden.
        txt_Dra_Step.text = ObscuredPrefs.GetInt("pet1_cnt")+" 단계";
    }
    
    public void packageWin_close()
    {
        SoundManager.Instance.PlaySound("effect_sound_button");
        package_win1.SetActive (false);
    }
}
