/*
 * Wires eight passive item buttons to itemEquip, each passing its fixed number from 1 to 8, and on
 * Start resets the static archerPassive_equip flags to eight false entries. itemEquip only prints
 * the number it receives.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameItemEquipment : MonoBehaviour
{
    public Button bt_window1_equip_tab1_item1;
    public Button bt_window1_equip_tab1_item2;
    public Button bt_window1_equip_tab1_item3;
    public Button bt_window1_equip_tab1_item4;
    public Button bt_window1_equip_tab1_item5;
    public Button bt_window1_equip_tab1_item6;
    public Button bt_window1_equip_tab1_item7;
    public Button bt_window1_equip_tab1_item8;

    public Text[] txt_window1_equip_tab1_item;
    /// <summary>
    /// Static, so all instances share it. Each instance's Start replaces it with a new array of
    /// eight.
    /// </summary>
    public static bool[] archerPassive_equip;

    void Start()
    {
        // Numbers passed here are 1-based, unlike the 0-based slot indices in GameCollectionTab1.
        bt_window1_equip_tab1_item1.GetComponent<Button>().onClick.AddListener(() => { itemEquip(1); });
        bt_window1_equip_tab1_item2.GetComponent<Button>().onClick.AddListener(() => { itemEquip(2); });
        bt_window1_equip_tab1_item3.GetComponent<Button>().onClick.AddListener(() => { itemEquip(3); });
        bt_window1_equip_tab1_item4.GetComponent<Button>().onClick.AddListener(() => { itemEquip(4); });
        bt_window1_equip_tab1_item5.GetComponent<Button>().onClick.AddListener(() => { itemEquip(5); });
        bt_window1_equip_tab1_item6.GetComponent<Button>().onClick.AddListener(() => { itemEquip(6); });
        bt_window1_equip_tab1_item7.GetComponent<Button>().onClick.AddListener(() => { itemEquip(7); });
        bt_window1_equip_tab1_item8.GetComponent<Button>().onClick.AddListener(() => { itemEquip(8); });

        // Eight flags, one per button. Their indices are 0–7, while the button numbers run 1–8.
        archerPassive_equip = new bool[8];

        for (int i = 0; i < archerPassive_equip.Length; i++)
        {
            archerPassive_equip[i] = false;
        }
    }

    // 아이템 장착
    public void itemEquip(int i)
    {
        print("장착: " + i);
    }

    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
        }
    }
}
