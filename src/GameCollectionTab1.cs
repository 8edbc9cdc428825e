/*
 * Builds and runs the collection window's two equip lists: 12 passive slots and 96 arrow slots.
 * Start stores this instance in the static gc1 and then calls initColloctData. That method wires
 * each button to its equip handler, restores or creates the saved selection in ObscuredPrefs, and
 * reveals only the slots below the stored unlock levels, masking the rest. The equip handlers save
 * the clicked index, copy it into fields on allow.aw, and repaint the highlight so that only the
 * chosen slot shows bt_window1_equiped[1]. Update repaints both lists from the saved prefs once
 * each time GameSystem.gs.CollectionWindowisFirst is set, and then clears that flag.
 */
using UnityEngine;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class GameCollectionTab1 : MonoBehaviour
{
    /// <summary>
    /// Passive slot buttons, indexed 0–11. Every loop here indexes them directly, so the array
    /// needs at least 12 entries, and each entry needs Button and Image components.
    /// </summary>
    public GameObject[] bt_window1_equip_tab1_item;
    public GameObject[] bt_window1_equip_tab1_icon;
	public Sprite[] bt_window1_equip_tab1_icon_img;
    public GameObject[] txt_title_tab1_text;
    public GameObject[] txt_attr_tab1_text;

    /// <summary>
    /// Filled in code by initColloctData, so any values set in the inspector are replaced.
    /// </summary>
    public string[] txt_title_tab1_text_saved;
    public string[] txt_attr_tab1_text_saved;

    /// <summary>
    /// Arrow slot buttons, indexed 0–95. The parallel tab2 arrays need at least 96 entries each.
    /// </summary>
    public GameObject[] bt_window1_equip_tab2_item;
    public GameObject[] bt_window1_equip_tab2_icon;
	public Sprite[] bt_window1_equip_tab2_icon_img;
    public GameObject[] txt_title_tab2_text;
    public GameObject[] txt_attr_tab2_text;

    public string[] txt_title_tab2_text_saved;
    public string[] txt_attr_tab2_text_saved;

	/// <summary>
	/// Shown in place of the icon for any slot at or above the unlock level.
	/// </summary>
	public Sprite iconQeustionMark;
	/// <summary>
	/// Index 0 is the normal button sprite and index 1 the equipped one, so at least two entries
	/// are required.
	/// </summary>
	public Sprite[] bt_window1_equiped;

	/// <summary>
	/// Set in Start, so it stays null for any caller that runs before this component starts.
	/// </summary>
	public static GameCollectionTab1 gc1;

    void Start()
    {
        gc1 = this;

        initColloctData();
    }

    void Awake()
    {
	}

	public void initColloctData()
	{
		for (int i = 0; i < 12; i++)
		{
			// Copy the loop variable so each lambda captures its own index. Capturing i directly
			// would hand every button the value the loop ended on, 12 here and 96 below.
			int j = i;
			bt_window1_equip_tab1_item[j].GetComponent<Button>().onClick.AddListener(() =>
				{itemEquip_archer(j);}
			);
		}
		for (int i = 0; i < 96; i++)
		{
			int j = i;
			bt_window1_equip_tab2_item[j].GetComponent<Button>().onClick.AddListener(() =>
				{itemEquip_arrow(j);}
			);
		}

		// Restore the equipped highlight. A saved index outside 0–11 matches no slot and leaves
		// nothing highlighted.
		if (ObscuredPrefs.HasKey ("archerPassive_equip"))
		{
			for (int i = 0; i < 12; i++)
			{
				if (i == ObscuredPrefs.GetInt("archerPassive_equip"))
				{
					bt_window1_equip_tab1_item [i].GetComponent<Image> ().sprite = bt_window1_equiped [1];
				}
			}
		}
		else
		{
			// On first run, store slot 0 as equipped so later reads find the key, and highlight
			// that slot to match.
			ObscuredPrefs.SetInt ("archerPassive_equip", 0);
			ObscuredPrefs.Save ();
			bt_window1_equip_tab1_item [0].GetComponent<Image> ().sprite = bt_window1_equiped [1];
		}

		if (ObscuredPrefs.HasKey ("allow_equip"))
		{
			for (int i = 0; i < 96; i++)
			{
				if (i == ObscuredPrefs.GetInt("allow_equip"))
				{
					bt_window1_equip_tab2_item [i].GetComponent<Image> ().sprite = bt_window1_equiped [1];
				}
			}
		}
		else
		{
			ObscuredPrefs.SetInt ("allow_equip", 0);
			ObscuredPrefs.Save ();
			bt_window1_equip_tab2_item [0].GetComponent<Image> ().sprite = bt_window1_equiped [1];
		}

		for (int i = 0; i < 12; i++)
		{
			// Slot i is unlocked when i < archerPassive_Lv. For example, a level of 3 unlocks
			// slots 0–2, and a level of 0 unlocks none because no i satisfies i <= -1.
			if (i <= ObscuredPrefs.GetInt ("archerPassive_Lv") - 1)
			{
				bt_window1_equip_tab1_icon [i].GetComponent<Image> ().sprite = bt_window1_equip_tab1_icon_img [i];
			}
			else
			{
				bt_window1_equip_tab1_icon [i].GetComponent<Image> ().sprite = iconQeustionMark;
			}
		}

		txt_title_tab1_text_saved = new string [12];
		txt_title_tab1_text_saved [0] = "1. 신비의힘";
		txt_title_tab1_text_saved [1] = "2. 잠재된의식";
		txt_title_tab1_text_saved [2] = "3. 피의저주";
		txt_title_tab1_text_saved [3] = "4. 그림자분신술";
		txt_title_tab1_text_saved [4] = "5. 영혼의정령";
		txt_title_tab1_text_saved [5] = "6. 구름소환술";
		txt_title_tab1_text_saved [6] = "7. 어둠의심판";
		txt_title_tab1_text_saved [7] = "8. 멘탈붕괴";
		txt_title_tab1_text_saved [8] = "9. 사차원의문";
		txt_title_tab1_text_saved [9] = "10. 사탄의장난";
		txt_title_tab1_text_saved [10] = "11. 정신집중";
		txt_title_tab1_text_saved [11] = "12. 불도깨비";

		txt_attr_tab1_text_saved = new string [12];
		for (int i = 0; i < 12; i++)
		{
			// Bonus rises 10% per slot: slot 0 gives "+10%", slot 11 gives "+120%".
			txt_attr_tab1_text_saved [i] = "공격력 +" + ((i 	* 10) + 10).ToString() + "%";
		}

		// Same unlock rule as the icons. Locked slots get placeholder text, and their button is
		// deactivated so it cannot be clicked.
		for (int i = 0; i <  12; i++)
		{
			if (i <= ObscuredPrefs.GetInt ("archerPassive_Lv") - 1)
			{
				txt_title_tab1_text [i].GetComponent<Text> ().text = txt_title_tab1_text_saved [i];
				txt_attr_tab1_text [i].GetComponent<Text> ().text = txt_attr_tab1_text_saved [i];
				bt_window1_equip_tab1_item [i].SetActive (true);
			}
			else
			{
				txt_title_tab1_text [i].GetComponent<Text> ().text = (i + 1).ToString() + ". ???";
				txt_attr_tab1_text [i].GetComponent<Text> ().text = "???????";
				bt_window1_equip_tab1_item [i].SetActive (false);
			}
		}

		for (int i = 0; i < 96; i++)
		{
			// Unlock rule for arrows uses allow_Lv the same way: a level of 5 reveals slots 0–4.
			if (i <= ObscuredPrefs.GetInt ("allow_Lv") - 1)
			{
				bt_window1_equip_tab2_icon [i].GetComponent<Image> ().sprite = bt_window1_equip_tab2_icon_img [i];
				// Unlocked arrow icons are tilted and drawn 120x60. The locked branch resets the
				// rotation to 0 and the size to 100x100, so a slot always takes the shape that
				// matches its current state.
				bt_window1_equip_tab2_icon [i].GetComponent<Image> ().transform.eulerAngles = new Vector3 (0, 0, 43.338f);
				bt_window1_equip_tab2_icon [i].GetComponent<Image> ().rectTransform.sizeDelta = new Vector2 (120, 60);
			}
			else
			{
				bt_window1_equip_tab2_icon [i].GetComponent<Image> ().sprite = iconQeustionMark;
				bt_window1_equip_tab2_icon [i].GetComponent<Image> ().transform.eulerAngles = new Vector3 (0, 0, 0f);
				bt_window1_equip_tab2_icon [i].GetComponent<Image> ().rectTransform.sizeDelta = new Vector2 (100, 100);
			}
		}

		txt_title_tab2_text_saved = new string [96];
		txt_title_tab2_text_saved [0] = "1. 불의 화살";
		txt_title_tab2_text_saved [1] = "2. 불구슬의 화살";
		txt_title_tab2_text_saved [2] = "3. 불구름의 화살";
		txt_title_tab2_text_saved [3] = "4. 모래 화살";
		txt_title_tab2_text_saved [4] = "5. 모래폭풍 화살";
		txt_title_tab2_text_saved [5] = "6. 황사 화살";
		txt_title_tab2_text_saved [6] = "7. 미사일 화살";
		txt_title_tab2_text_saved [7] = "8. 대형미사일 화살";
		txt_title_tab2_text_saved [8] = "9. 불정령의 화살";
		txt_title_tab2_text_saved [9] = "10. 물방울 화살";
		txt_title_tab2_text_saved [10] = "11. 물정령의 화살";
		txt_title_tab2_text_saved [11] = "12. 폭포수 화살";
		txt_title_tab2_text_saved [12] = "13. 나뭇잎 화살";
		txt_title_tab2_text_saved [13] = "14. 나뭇잎폭풍 화살";
		txt_title_tab2_text_saved [14] = "15. 조각난 나뭇잎 화살";
		txt_title_tab2_text_saved [15] = "16. 표창 화살";
		txt_title_tab2_text_saved [16] = "17. 불꽃표창 화살";
		txt_title_tab2_text_saved [17] = "18. 폭풍표창 화살";
		txt_title_tab2_text_saved [18] = "19. 독가스 화살";
		txt_title_tab2_text_saved [19] = "20. 대량살상가스 화살";
		txt_title_tab2_text_saved [20] = "21. 화생방가스 화살";
		txt_title_tab2_text_saved [21] = "22. 나비영혼의 화살";
		txt_title_tab2_text_saved [22] = "23. 날파리부대 화살";
		txt_title_tab2_text_saved [23] = "24. 공기파 화살";
		txt_title_tab2_text_saved [24] = "25. 영혼이깃든 화살";
		txt_title_tab2_text_saved [25] = "26. 축북의 화살";
		txt_title_tab2_text_saved [26] = "27. 웜홀 화살";
		txt_title_tab2_text_saved [27] = "28. 눈보라 화살";
		txt_title_tab2_text_saved [28] = "29. 눈보라폭풍 화살";
		txt_title_tab2_text_saved [29] = "30. 방사능 눈폭풍 화살";
		txt_title_tab2_text_saved [30] = "31. 전기 화살";
		txt_title_tab2_text_saved [31] = "32. 백만볼트전기 화살";
		txt_title_tab2_text_saved [32] = "33. 화염전기 화살";
		txt_title_tab2_text_saved [33] = "34. 장풍 화살";
		txt_title_tab2_text_saved [34] = "35. 빛의장풍 화살";
		txt_title_tab2_text_saved [35] = "36. 무지개장풍 화살";
		txt_title_tab2_text_saved [36] = "37. 얼음조각 화살";
		txt_title_tab2_text_saved [37] = "38. 고드름 화살";
		txt_title_tab2_text_saved [38] = "39. 갈라진빙산 화살";
		txt_title_tab2_text_saved [39] = "40. 안개꽃 화살";
		txt_title_tab2_text_saved [40] = "41. 영혼의무지개 화살";
		txt_title_tab2_text_saved [41] = "42. 정령의무지개 화살";
		txt_title_tab2_text_saved [42] = "43. 화염방살";
		txt_title_tab2_text_saved [43] = "44. 강력한 화염방살";
		txt_title_tab2_text_saved [44] = "45. 대형화염폭발 화살";
		txt_title_tab2_text_saved [45] = "46. 전파 화살";
		txt_title_tab2_text_saved [46] = "47. 적외선파 화살";
		txt_title_tab2_text_saved [47] = "48. 방사파 화살";
		txt_title_tab2_text_saved [48] = "49. 1단 광선화살";
		txt_title_tab2_text_saved [49] = "50. 2단 광선화살";
		txt_title_tab2_text_saved [50] = "51. 3단 광선화살";
		txt_title_tab2_text_saved [51] = "52. 빛의화살";
		txt_title_tab2_text_saved [52] = "53. 붉은빛의 화살";
		txt_title_tab2_text_saved [53] = "54. 뜨거운빛의 화살";
		txt_title_tab2_text_saved [54] = "55. 태양빛 화살";
		txt_title_tab2_text_saved [55] = "56. 태양복제 화살";
		txt_title_tab2_text_saved [56] = "57. 강렬한 태양빛 화살";
		txt_title_tab2_text_saved [57] = "58. 반딧불 화살";
		txt_title_tab2_text_saved [58] = "59. 붉은반딧불 화살";
		txt_title_tab2_text_saved [59] = "60. 감염된반딧불 화살";
		txt_title_tab2_text_saved [60] = "61. 동그라미 화살";
		txt_title_tab2_text_saved [61] = "62. 푸른암석 화살";
		txt_title_tab2_text_saved [62] = "63. 비눗방울 화살";
		txt_title_tab2_text_saved [63] = "64. 원기옥 화살";
		txt_title_tab2_text_saved [64] = "65. 붉은원기옥 화살";
		txt_title_tab2_text_saved [65] = "66. UFO 화살";
		txt_title_tab2_text_saved [66] = "67. 척추뼈 화살";
		txt_title_tab2_text_saved [67] = "68. 영혼의심장 화살";
		txt_title_tab2_text_saved [68] = "69. 닌자의표창 화살";
		txt_title_tab2_text_saved [69] = "70. 꽃가루 화살";
		txt_title_tab2_text_saved [70] = "71. 붉은단검조각 화살";
		txt_title_tab2_text_saved [71] = "72. 붉은박테리아 화살";
		txt_title_tab2_text_saved [72] = "73. 바나나껍질 화살";
		txt_title_tab2_text_saved [73] = "74. 산호초 화살";
		txt_title_tab2_text_saved [74] = "75. 피 화살";
		txt_title_tab2_text_saved [75] = "76. 천사의방망이 화살";
		txt_title_tab2_text_saved [76] = "77. 천사의원기옥 화살";
		txt_title_tab2_text_saved [77] = "78. 구름 화살";
		txt_title_tab2_text_saved [78] = "79. 다슬기 화살";
		txt_title_tab2_text_saved [79] = "80. 음표 화살";
		txt_title_tab2_text_saved [80] = "81. 악마의표식 화살";
		txt_title_tab2_text_saved [81] = "82. 사각타일 화살";
		txt_title_tab2_text_saved [82] = "83. 단풍낙옆 화살";
		txt_title_tab2_text_saved [83] = "84. 골드 화살";
		txt_title_tab2_text_saved [84] = "85. 돈다발 화살";
		txt_title_tab2_text_saved [85] = "86. 돼지 화살";
		txt_title_tab2_text_saved [86] = "87. 눈부신 화살";
		txt_title_tab2_text_saved [87] = "88. 소행성 화살";
		txt_title_tab2_text_saved [88] = "89. 보석 화살";
		txt_title_tab2_text_saved [89] = "90. 갈매기부매랑 화살";
		txt_title_tab2_text_saved [90] = "91. 세포 화살";
		txt_title_tab2_text_saved [91] = "92. 영혼의실타래 화살";
		txt_title_tab2_text_saved [92] = "93. 세균덩어리 화살";
		txt_title_tab2_text_saved [93] = "94. 이런개나리같은 화살";
		txt_title_tab2_text_saved [94] = "95. 이런시베리안 화살";
		txt_title_tab2_text_saved [95] = "96. 빙신의 화살";

		txt_attr_tab2_text_saved = new string [96];
		for (int i = 0; i < 96; i++)
		{
			// Bonus rises by 6 per slot with no percent sign: slot 0 gives "+6", slot 95 gives
			// "+576".
			txt_attr_tab2_text_saved [i] = "공격력 +" + ((i * 6) + 6);
		}

		// Reveals or masks each arrow slot's text and button, using the same allow_Lv rule as the
		// icons above.
		for (int i = 0; i < 96; i++)
		{
			if (i <= ObscuredPrefs.GetInt ("allow_Lv") - 1)
			{
				txt_title_tab2_text [i].GetComponent<Text> ().text = txt_title_tab2_text_saved [i];
				txt_attr_tab2_text [i].GetComponent<Text> ().text = txt_attr_tab2_text_saved [i];
				bt_window1_equip_tab2_item [i].SetActive (true);
			}
			else
			{
				txt_title_tab2_text [i].GetComponent<Text> ().text = (i + 1).ToString() + ". ???";
				txt_attr_tab2_text [i].GetComponent<Text> ().text = "???????";
				bt_window1_equip_tab2_item [i].SetActive (false);
			}
		}
	}

	void Update()
	{
		// Runs only while the flag is set. It repaints both lists from the saved indices so the
		// window matches the prefs, for example after another script has changed them.
		if (GameSystem.gs.CollectionWindowisFirst == true)
		{
			print ("GameSystem.gs.CollectionWindowisFirst --> true (in loop)");
			for (int i = 0; i < 12; i++)
			{
				if (i != ObscuredPrefs.GetInt ("archerPassive_equip"))
				{
					bt_window1_equip_tab1_item [i].GetComponent<Image> ().sprite = bt_window1_equiped [0];
				}
				else
				{
					bt_window1_equip_tab1_item [i].GetComponent<Image> ().sprite = bt_window1_equiped [1];
					// Writes back the index that already matched, so the stored value stays the
					// same.
					ObscuredPrefs.SetInt ("archerPassive_equip", i);
					ObscuredPrefs.Save ();
				}
			}

			for (int i = 0; i < 96; i++)
			{
				if (i != ObscuredPrefs.GetInt ("allow_equip"))
				{
					bt_window1_equip_tab2_item [i].GetComponent<Image> ().sprite = bt_window1_equiped [0];
				}
				else
				{
					bt_window1_equip_tab2_item [i].GetComponent<Image> ().sprite = bt_window1_equiped [1];
					ObscuredPrefs.SetInt ("allow_equip", i);
					ObscuredPrefs.Save ();
				}
			}

			// Clearing the flag limits the repaint to one frame for each time another script sets
			// it.
			GameSystem.gs.CollectionWindowisFirst = false;
			print ("GameSystem.gs.CollectionWindowisFirst --> false (in loop)");
		}
	}

	// 아이템 장착
	public void itemEquip_archer(int i)
	{
		// Clicked passive slot i is saved first, then mirrored to allow.aw.int_manLv_index, then
		// the highlight is redrawn so only slot i uses the equipped sprite.
		SoundManager.Instance.PlaySound("effect_sound_button");
		ObscuredPrefs.SetInt ("archerPassive_equip", i);
		ObscuredPrefs.Save ();

		// Read back from prefs rather than taken from i, so this field holds whatever was just
		// stored.
		allow.aw.int_manLv_index = ObscuredPrefs.GetInt ("archerPassive_equip");

		for (int j = 0; j < 12; j++)
		{
			if (j != i)
			{
				bt_window1_equip_tab1_item [j].GetComponent<Image> ().sprite = bt_window1_equiped [0];
			}
			else
			{
				bt_window1_equip_tab1_item [j].GetComponent<Image> ().sprite = bt_window1_equiped [1];
				ObscuredPrefs.SetInt ("archerPassive_equip", j);
				ObscuredPrefs.Save ();
			}
		}
	}

	/// <summary>
	/// Arrow counterpart of itemEquip_archer. It also swaps the sprite on allow.aw.imageAllow to
	/// the entry for the chosen index.
	/// </summary>
	public void itemEquip_arrow(int i)
	{
		SoundManager.Instance.PlaySound("effect_sound_button");
		ObscuredPrefs.SetInt ("allow_equip", i);
		ObscuredPrefs.Save ();

		allow.aw.int_allowLv_index = ObscuredPrefs.GetInt ("allow_equip");
		// spr_allow is indexed by the arrow slot, so it needs an entry for every slot that can be
		// clicked (0–95).
		allow.aw.imageAllow.GetComponent<SpriteRenderer> ().sprite = allow.aw.spr_allow[allow.aw.int_allowLv_index];

		// Every other slot gets the normal sprite, so exactly one arrow button shows as equipped.
		for (int j = 0; j < 96; j++)
		{
			if (j != i)
			{
				bt_window1_equip_tab2_item [j].GetComponent<Image> ().sprite = bt_window1_equiped [0];
			}
			else
			{
				bt_window1_equip_tab2_item [j].GetComponent<Image> ().sprite = bt_window1_equiped [1];
				ObscuredPrefs.SetInt ("allow_equip", j);
				ObscuredPrefs.Save ();
			}
		}
	}
}
