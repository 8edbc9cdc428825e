/*
 * Closes a window: its button hides the window, plays the close sound and clears buttonClick's
 * window-open flag.
 */
using UnityEngine;
using UnityEngine.UI;

public class TabControler5 : MonoBehaviour
{
    public GameObject closeBt;
    public GameObject window;
    // Use this for initialization
    void Start()
    {
        closeBt.GetComponent<Button>().onClick.AddListener(closeWin);
    }

    public void closeWin()
    {
        GameSystem.gs.closeWinSound();
        window.SetActive(false);
        buttonClick.bc.isWindow1Open = false;
    }
}
