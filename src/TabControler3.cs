/*
 * Runs a three-tab UI window with a row of seven sub-page buttons under the second tab and a modal
 * alert popup. Start wires every button to a handler, shows tab 1, hides the sub-button group and
 * the alert, and then publishes the instance in the static tc3. Each tab handler swaps which panel
 * and explain panel is active and retints the three tab buttons. tab2_subBtClick gates sub-pages 2
 * to 7 behind the stored "allow_Lv" value; a locked click opens the alert instead of switching
 * pages. The alert and close handlers clear flags on buttonClick.bc that the rest of the game
 * reads.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds no state of its own beyond the scene references below; which tab or sub-page is current is
/// recorded only in the objects' active flags and the button tints.
/// </summary>
public class TabControler3 : MonoBehaviour
{

    /// <summary>
    /// Top-level tab buttons. Each one needs both a Button (wired in Start) and an Image (retinted
    /// by the tab handlers), or GetComponent returns null and the call that follows throws.
    /// </summary>
    public GameObject window1Bt1;
    public GameObject window1Bt2;
    public GameObject window1Bt3;
    /// <summary>
    /// Parent of the seven sub-page buttons. Only bt2Click shows it; Start, bt1Click and bt3Click
    /// hide it, so the sub buttons can only be clicked while tab 2 is open.
    /// </summary>
    public GameObject window1Bt2_sub_group;
    /// <summary>
    /// Sub-page buttons. The suffix matches the num passed to tab2_subBtClick, and each one needs a
    /// Button and an Image.
    /// </summary>
    public GameObject window1Bt2_sub1;
    public GameObject window1Bt2_sub2;
    public GameObject window1Bt2_sub3;
    public GameObject window1Bt2_sub4;
    public GameObject window1Bt2_sub5;
    public GameObject window1Bt2_sub6;
    public GameObject window1Bt2_sub7;
    /// <summary>
    /// Tab content panels; exactly one is active after any tab handler runs. window_tab2 must carry
    /// a ScrollRect, whose content is repointed at the visible sub-page.
    /// </summary>
    public GameObject window_tab1;
    public GameObject window_tab2;
    public GameObject window_tab3;
    /// <summary>
    /// Sub-pages of tab 2, all children of the same scroll view. Each is used as
    /// ScrollRect.content, so it needs a RectTransform.
    /// </summary>
    public GameObject window_tab2_sub1;
    public GameObject window_tab2_sub2;
    public GameObject window_tab2_sub3;
    public GameObject window_tab2_sub4;
    public GameObject window_tab2_sub5;
    public GameObject window_tab2_sub6;
    public GameObject window_tab2_sub7;
    /// <summary>
    /// Description panels paired one-to-one with the three tabs. Start does not set them, so they
    /// keep their scene state until the first tab click.
    /// </summary>
    public GameObject window1_explain1;
    public GameObject window1_explain2;
    public GameObject window1_explain3;

    public GameObject closeBt;

    /// <summary>
    /// Root window hidden by closeWin; the close button is expected to sit inside it.
    /// </summary>
    public GameObject window;

    /// <summary>
    /// Popup shown by a locked sub-page click. alertMessage_message receives the text for that
    /// click before the popup is shown.
    /// </summary>
    public GameObject alertMessage_window;

    public GameObject alertMessage_okBt;

    public Text alertMessage_message;

    /// <summary>
    /// Set at the end of Start, so it stays null until this component's Start has run; code that
    /// reads it earlier gets null.
    /// </summary>
    public static TabControler3 tc3;


    // Use this for initialization
    void Start()
    {
        // Only the panels are initialised here; the tab button tints keep whatever the scene gives
        // them until a tab is clicked.
        window_tab1.SetActive(true);
        window_tab2.SetActive(false);
        window_tab3.SetActive(false);

        window1Bt1.GetComponent<Button>().onClick.AddListener(bt1Click);
        window1Bt2.GetComponent<Button>().onClick.AddListener(bt2Click);
        window1Bt3.GetComponent<Button>().onClick.AddListener(bt3Click);

        closeBt.GetComponent<Button>().onClick.AddListener(closeWin);

        // Each lambda passes a constant, so sub button N always calls tab2_subBtClick(N). Adding
        // an eighth page means adding a field here, a listener and a case in the switch.
        window1Bt2_sub1.GetComponent<Button>().onClick.AddListener(() => tab2_subBtClick(1));
        window1Bt2_sub2.GetComponent<Button>().onClick.AddListener(() => tab2_subBtClick(2));
        window1Bt2_sub3.GetComponent<Button>().onClick.AddListener(() => tab2_subBtClick(3));
        window1Bt2_sub4.GetComponent<Button>().onClick.AddListener(() => tab2_subBtClick(4));
        window1Bt2_sub5.GetComponent<Button>().onClick.AddListener(() => tab2_subBtClick(5));
        window1Bt2_sub6.GetComponent<Button>().onClick.AddListener(() => tab2_subBtClick(6));
        window1Bt2_sub7.GetComponent<Button>().onClick.AddListener(() => tab2_subBtClick(7));


        alertMessage_okBt.GetComponent<Button>().onClick.AddListener(alertOkBtClicked);

        // Hidden because tab 1 is the starting tab, which matches what bt1Click does.
        window1Bt2_sub_group.SetActive(false);

        alertMessage_window.SetActive(false);

        // Assigned last, after all listeners exist, so anything that reaches the instance through
        // tc3 finds it fully wired.
        tc3 = this;
    }


    /// <summary>
    /// Closes the alert opened by a locked sub-page click and clears the same buttonClick.bc flag
    /// that those branches set to true, so the two must stay paired.
    /// </summary>
    public void alertOkBtClicked()
    {
        alertMessage_window.SetActive(false);
        buttonClick.bc.alertWindow_isOpened = false;
    }

    /// <summary>
    /// Switches tab 2 to sub-page num (1 to 7). Page 1 is always open. Page N above 1 needs
    /// "allow_Lv" above 24 × (N − 1): for num = 3 a stored 48 gives 48 &lt;= 48 and shows the
    /// alert, while 49 opens the page. A locked click leaves the current page, ScrollRect content
    /// and tints unchanged. Any num outside 1 to 7 falls to default and does nothing, not even play
    /// a sound.
    /// </summary>
    public void tab2_subBtClick(int num)
    {

        switch (num)
        {
            case 1:

                SoundManager.Instance.PlaySound("effect_sound_button");
                // The ScrollRect is retargeted before the page is shown, so dragging scrolls the
                // page now on screen and not a hidden one.
                window_tab2.GetComponent<ScrollRect>().content = window_tab2_sub1.GetComponent<RectTransform>();

                window_tab2_sub1.SetActive(true);
                window_tab2_sub2.SetActive(false);
                window_tab2_sub3.SetActive(false);
                window_tab2_sub4.SetActive(false);
                window_tab2_sub5.SetActive(false);
                window_tab2_sub6.SetActive(false);
                window_tab2_sub7.SetActive(false);

                // The chosen sub button gets the green highlight and the other six get the
                // unselected colour, keeping a single highlighted button.
                window1Bt2_sub1.GetComponent<Image>().color = new Color(0f, 1f, 65f / 255f, 1f);
                window1Bt2_sub2.GetComponent<Image>().color = new Color(255f, 255f, 255f, 255f);
                window1Bt2_sub3.GetComponent<Image>().color = new Color(255f, 255f, 255f, 255f);
                window1Bt2_sub4.GetComponent<Image>().color = new Color(255f, 255f, 255f, 255f);
                window1Bt2_sub5.GetComponent<Image>().color = new Color(255f, 255f, 255f, 255f);
                window1Bt2_sub6.GetComponent<Image>().color = new Color(255f, 255f, 255f, 255f);
                window1Bt2_sub7.GetComponent<Image>().color = new Color(255f, 255f, 255f, 255f);
                break;
            case 2:


                // The value is read from ObscuredPrefs on every click rather than cached, so a
                // level raised elsewhere unlocks the page at once.
                if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("allow_Lv") <= 24)
                {
                    SoundManager.Instance.PlaySound("effect_sound_alert");
                    // Sets the flag before the popup appears; alertOkBtClicked is the handler that
                    // clears it again.
                    buttonClick.bc.alertWindow_isOpened = true;
                    Debug.Log("subBt2 clicked: 화살 패시브를 25이상까지 업그레이드 하세요.");
                    alertMessage_message.text = "화살 패시브를 25이상까지 업그레이드 하세요.";
                    alertMessage_window.SetActive(true);
                }
                else
                {
                    SoundManager.Instance.PlaySound("effect_sound_button");
                    window_tab2.GetComponent<ScrollRect>().content = window_tab2_sub2.GetComponent<RectTransform>();

                    window_tab2_sub1.SetActive(false);
                    window_tab2_sub2.SetActive(true);
                    window_tab2_sub3.SetActive(false);
                    window_tab2_sub4.SetActive(false);
                    window_tab2_sub5.SetActive(false);
                    window_tab2_sub6.SetActive(false);
                    window_tab2_sub7.SetActive(false);

                    window1Bt2_sub1.GetComponent<Image>().color = new Color(255f, 255f, 255f, 255f);
                    window1Bt2_sub2.GetComponent<Image>().color = new Color(0f, 1f, 65f / 255f, 1f);
                    window1Bt2_sub3.GetComponent<Image>().color = new Color(255f, 255f, 255f, 255f);
                    window1Bt2_sub4.GetComponent<Image>().color = new Color(255f, 255f, 255f, 255f);
                    window1Bt2_sub5.GetComponent<Image>().color = new Color(255f, 255f, 255f, 255f);
                    window1Bt2_sub6.GetComponent<Image>().color = new Color(255f, 255f, 255f, 255f);
                    window1Bt2_sub7.GetComponent<Image>().color = new Color(255f, 255f, 255f, 255f);
                }
                break;
            case 3:

                // Each gate sits 24 above the previous one (24, 48, 72, 96, 120, 144). The number
                // in the message is always the gate plus one, because the test is <= and not <.
                if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("allow_Lv") <= 48)
                {
                    SoundManager.Instance.PlaySound("effect_sound_alert");
                    buttonClick.bc.alertWindow_isOpened = true;
                    Debug.Log("subBt3 clicked: 화살 패시브를 49이상까지 업그레이드 하세요.");
                    alertMessage_message.text = "화살 패시브를 49이상까지 업그레이드 하세요.";
                    alertMessage_window.SetActive(true);
                }
                else
                {
                    SoundManager.Instance.PlaySound("effect_sound_button");
                    window_tab2.GetComponent<ScrollRect>().content = window_tab2_sub3.GetComponent<RectTransform>();

                    window_tab2_sub1.SetActive(false);
                    window_tab2_sub2.SetActive(false);
                    window_tab2_sub3.SetActive(true);
                    window_tab2_sub4.SetActive(false);
                    window_tab2_sub5.SetActive(false);
                    window_tab2_sub6.SetActive(false);
                    window_tab2_sub7.SetActive(false);

                    window1Bt2_sub1.GetComponent<Image>().color = new Color(255f, 255f, 255f, 255f);
                    window1Bt2_sub2.GetComponent<Image>().color = new Color(255f, 255f, 255f, 255f);
                    window1Bt2_sub3.GetComponent<Image>().color = new Color(0f, 1f, 65f / 255f, 1f);
                    window1Bt2_sub4.GetComponent<Image>().color = new Color(255f, 255f, 255f, 255f);
                    window1Bt2_sub5.GetComponent<Image>().color = new Color(255f, 255f, 255f, 255f);
                    window1Bt2_sub6.GetComponent<Image>().color = new Color(255f, 255f, 255f, 255f);
                    window1Bt2_sub7.GetComponent<Image>().color = new Color(255f, 255f, 255f, 255f);
                }
                break;
            case 4:

                if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("allow_Lv") <= 72)
                {
                    SoundManager.Instance.PlaySound("effect_sound_alert");
                    buttonClick.bc.alertWindow_isOpened = true;
                    Debug.Log("subBt4 clicked: 화살 패시브를 73이상까지 업그레이드 하세요.");
                    alertMessage_message.text = "화살 패시브를 73이상까지 업그레이드 하세요.";
                    alertMessage_window.SetActive(true);
                }
                else
                {
                    SoundManager.Instance.PlaySound("effect_sound_button");
                    window_tab2.GetComponent<ScrollRect>().content = window_tab2_sub4.GetComponent<RectTransform>();

                    window_tab2_sub1.SetActive(false);
                    window_tab2_sub2.SetActive(false);
                    window_tab2_sub3.SetActive(false);
                    window_tab2_sub4.SetActive(true);
                    window_tab2_sub5.SetActive(false);
                    window_tab2_sub6.SetActive(false);
                    window_tab2_sub7.SetActive(false);

                    window1Bt2_sub1.GetComponent<Image>().color = new Color(255f, 255f, 255f, 255f);
                    window1Bt2_sub2.GetComponent<Image>().color = new Color(255f, 255f, 255f, 255f);
                    window1Bt2_sub3.GetComponent<Image>().color = new Color(255f, 255f, 255f, 255f);
                    window1Bt2_sub4.GetComponent<Image>().color = new Color(0f, 1f, 65f / 255f, 1f);
                    window1Bt2_sub5.GetComponent<Image>().color = new Color(255f, 255f, 255f, 255f);
                    window1Bt2_sub6.GetComponent<Image>().color = new Color(255f, 255f, 255f, 255f);
                    window1Bt2_sub7.GetComponent<Image>().color = new Color(255f, 255f, 255f, 255f);
                }
                break;
            case 5:

                if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("allow_Lv") <= 96)
                {
                    SoundManager.Instance.PlaySound("effect_sound_alert");
                    buttonClick.bc.alertWindow_isOpened = true;
                    Debug.Log("subBt5 clicked: 화살 패시브를 97이상까지 업그레이드 하세요.");
                    alertMessage_message.text = "화살 패시브를 97이상까지 업그레이드 하세요.";
                    alertMessage_window.SetActive(true);
                }
                else
                {
                    SoundManager.Instance.PlaySound("effect_sound_button");
                    window_tab2.GetComponent<ScrollRect>().content = window_tab2_sub5.GetComponent<RectTransform>();

                    window_tab2_sub1.SetActive(false);
                    window_tab2_sub2.SetActive(false);
                    window_tab2_sub3.SetActive(false);
                    window_tab2_sub4.SetActive(false);
                    window_tab2_sub5.SetActive(true);
                    window_tab2_sub6.SetActive(false);
                    window_tab2_sub7.SetActive(false);

                    window1Bt2_sub1.GetComponent<Image>().color = new Color(255f, 255f, 255f, 255f);
                    window1Bt2_sub2.GetComponent<Image>().color = new Color(255f, 255f, 255f, 255f);
                    window1Bt2_sub3.GetComponent<Image>().color = new Color(255f, 255f, 255f, 255f);
                    window1Bt2_sub4.GetComponent<Image>().color = new Color(255f, 255f, 255f, 255f);
                    window1Bt2_sub5.GetComponent<Image>().color = new Color(0f, 1f, 65f / 255f, 1f);
                    window1Bt2_sub6.GetComponent<Image>().color = new Color(255f, 255f, 255f, 255f);
                    window1Bt2_sub7.GetComponent<Image>().color = new Color(255f, 255f, 255f, 255f);
                }
                break;
            case 6:

                if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("allow_Lv") <= 120)
                {
                    SoundManager.Instance.PlaySound("effect_sound_alert");
                    buttonClick.bc.alertWindow_isOpened = true;
                    Debug.Log("subBt6 clicked: 화살 패시브를 121이상까지 업그레이드 하세요.");
                    alertMessage_message.text = "화살 패시브를 121이상까지 업그레이드 하세요.";
                    alertMessage_window.SetActive(true);
                }
                else
                {
                    SoundManager.Instance.PlaySound("effect_sound_button");
                    window_tab2.GetComponent<ScrollRect>().content = window_tab2_sub6.GetComponent<RectTransform>();

                    window_tab2_sub1.SetActive(false);
                    window_tab2_sub2.SetActive(false);
                    window_tab2_sub3.SetActive(false);
                    window_tab2_sub4.SetActive(false);
                    window_tab2_sub5.SetActive(false);
                    window_tab2_sub6.SetActive(true);
                    window_tab2_sub7.SetActive(false);

                    window1Bt2_sub1.GetComponent<Image>().color = new Color(255f, 255f, 255f, 255f);
                    window1Bt2_sub2.GetComponent<Image>().color = new Color(255f, 255f, 255f, 255f);
                    window1Bt2_sub3.GetComponent<Image>().color = new Color(255f, 255f, 255f, 255f);
                    window1Bt2_sub4.GetComponent<Image>().color = new Color(255f, 255f, 255f, 255f);
                    window1Bt2_sub5.GetComponent<Image>().color = new Color(255f, 255f, 255f, 255f);
                    window1Bt2_sub6.GetComponent<Image>().color = new Color(0f, 1f, 65f / 255f, 1f);
                    window1Bt2_sub7.GetComponent<Image>().color = new Color(255f, 255f, 255f, 255f);
                }
                break;
            case 7:


                // The final gate, so a stored value of 145 or more unlocks every sub-page.
                if (CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("allow_Lv") <= 144)
                {
                    SoundManager.Instance.PlaySound("effect_sound_alert");
                    buttonClick.bc.alertWindow_isOpened = true;
                    Debug.Log("subBt7 clicked: 화살 패시브를 145이상까지 업그레이드 하세요.");
                    alertMessage_message.text = "화살 패시브를 145이상까지 업그레이드 하세요.";
                    alertMessage_window.SetActive(true);
                }
                else 
                {
                    SoundManager.Instance.PlaySound("effect_sound_button");
                    window_tab2.GetComponent<ScrollRect>().content = window_tab2_sub7.GetComponent<RectTransform>();

                    window_tab2_sub1.SetActive(false);
                    window_tab2_sub2.SetActive(false);
                    window_tab2_sub3.SetActive(false);
                    window_tab2_sub4.SetActive(false);
                    window_tab2_sub5.SetActive(false);
                    window_tab2_sub6.SetActive(false);
                    window_tab2_sub7.SetActive(true);

                    window1Bt2_sub1.GetComponent<Image>().color = new Color(255f, 255f, 255f, 255f);
                    window1Bt2_sub2.GetComponent<Image>().color = new Color(255f, 255f, 255f, 255f);
                    window1Bt2_sub3.GetComponent<Image>().color = new Color(255f, 255f, 255f, 255f);
                    window1Bt2_sub4.GetComponent<Image>().color = new Color(255f, 255f, 255f, 255f);
                    window1Bt2_sub5.GetComponent<Image>().color = new Color(255f, 255f, 255f, 255f);
                    window1Bt2_sub6.GetComponent<Image>().color = new Color(255f, 255f, 255f, 255f);
                    window1Bt2_sub7.GetComponent<Image>().color = new Color(0f, 1f, 65f / 255f, 1f);
                }
                break;

            // Unreachable from the buttons wired in Start, which only pass 1 to 7.
            default:
                break;
        }
    }

    /// <summary>
    /// Selects tab 1. The tab 2 sub-pages are left as they are; they stay hidden only because their
    /// parent window_tab2 is deactivated.
    /// </summary>
    public void bt1Click()
    {
        SoundManager.Instance.PlaySound("effect_sound_tab");
        // The selected tab gets the red tint and the other two the unselected colour. bt2Click and
        // bt3Click use the same colours, so all three must change together.
        window1Bt1.GetComponent<Image>().color = new Color(216f, 0f, 0f, 255f);
        window1Bt2.GetComponent<Image>().color = new Color(255f, 255f, 255f, 255f);
        window1Bt3.GetComponent<Image>().color = new Color(255f, 255f, 255f, 255f);

        window_tab1.SetActive(true);
        window_tab2.SetActive(false);
        window_tab3.SetActive(false);

        window1_explain1.SetActive(true);
        window1_explain2.SetActive(false);
        window1_explain3.SetActive(false);

        // Hides the sub buttons so they cannot switch tab 2's pages while another tab is showing.
        window1Bt2_sub_group.SetActive(false);
    }

    /// <summary>
    /// Selects the second tab. It always starts on sub-page 1, with the ScrollRect pointed at it, but
    /// it does not reset the sub button colours, which keep what the last tab2_subBtClick set.
    /// </summary>
    public void bt2Click()
    {
        SoundManager.Instance.PlaySound("effect_sound_tab");
        // Always resets to sub-page 1 on entry, even when a gated page was open before, so
        // returning to tab 2 never skips the page that has no gate.
        window_tab2.GetComponent<ScrollRect>().content = window_tab2_sub1.GetComponent<RectTransform>();
        window_tab2_sub1.SetActive(true);
        window_tab2_sub2.SetActive(false);
        window_tab2_sub3.SetActive(false);
        window_tab2_sub4.SetActive(false);
        window_tab2_sub5.SetActive(false);
        window_tab2_sub6.SetActive(false);
        window_tab2_sub7.SetActive(false);

        window1Bt1.GetComponent<Image>().color = new Color(255f, 255f, 255f, 255f);
        window1Bt2.GetComponent<Image>().color = new Color(216f, 0f, 0f, 255f);
        window1Bt3.GetComponent<Image>().color = new Color(255f, 255f, 255f, 255f);

        window_tab1.SetActive(false);
        window_tab2.SetActive(true);
        window_tab3.SetActive(false);

        window1_explain1.SetActive(false);
        window1_explain2.SetActive(true);
        window1_explain3.SetActive(false);

        // Shown last, after the page state is reset, so the visible sub buttons match sub-page 1
        // being active.
        window1Bt2_sub_group.SetActive(true);
    }

    /// <summary>
    /// Selects the third tab. Like bt1Click, it hides the sub-page button group.
    /// </summary>
    public void bt3Click()
    {
        SoundManager.Instance.PlaySound("effect_sound_tab");
        window1Bt1.GetComponent<Image>().color = new Color(255f, 255f, 255f, 255f);
        window1Bt2.GetComponent<Image>().color = new Color(255f, 255f, 255f, 255f);
        window1Bt3.GetComponent<Image>().color = new Color(216f, 0f, 0f, 255f);

        window_tab1.SetActive(false);
        window_tab2.SetActive(false);
        window_tab3.SetActive(true);

        window1_explain1.SetActive(false);
        window1_explain2.SetActive(false);
        window1_explain3.SetActive(true);

        window1Bt2_sub_group.SetActive(false);
    }

    /// <summary>
    /// Hides the window and clears buttonClick.bc.isWindow1Open. The current tab and sub-page are
    /// kept, and Start runs only once per component, so showing the window again does not go back
    /// through Start's tab 1 setup.
    /// </summary>
    public void closeWin()
    {
        // Plays the close sound through GameSystem rather than SoundManager, unlike every other
        // handler in this class.
        GameSystem.gs.closeWinSound();
        window.SetActive(false);
        buttonClick.bc.isWindow1Open = false;
    }


}
