/*
 * Stores itself in the static reset field when Start runs, giving other scripts a handle to this
 * object and its buyBt_button1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class reset_mainMenu_InApp : MonoBehaviour {

    public GameObject buyBt_button1;

    public static reset_mainMenu_InApp reset;

    // Use this for initialization
    void Start()
    {
        reset = this;
    }
}
