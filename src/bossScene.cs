/*
 * Computes the player's maximum HP for the boss fight from saved values and shows it in
 * txt_myHP_max. Update does nothing.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using CodeStage.AntiCheat.ObscuredTypes;

public class bossScene : MonoBehaviour {
	public static bossScene bsScene;
	public Text txt_nowStage;
	public Text txt_subStage;
	public ObscuredInt int_nowStage;
	public ObscuredInt int_selectStage;
	public static int int_nowStep = 1;
	public Text txt_myHP_max;
	public Text txt_enemyHP_max;
	public ObscuredFloat bossHP_max;

	void Start()
	{ 
		// The flat HP is the saved base plus a fixed amount per artifact count. For example, a
		// base of 1000 with artifact1_cnt[5] at 2 gives 1200.
		float flatHp = ObscuredPrefs.GetFloat ("arhcer_HP_max") + (ObscuredPrefs.GetInt ("artifact1_cnt[5]") * 100) + (ObscuredPrefs.GetInt ("artifact2_cnt[5]") * 500) + (ObscuredPrefs.GetInt ("artifact3_cnt[5]") * 700) + (ObscuredPrefs.GetInt ("artifact4_cnt[5]") * 1200) + (ObscuredPrefs.GetInt ("artifact5_cnt[5]") * 1700);
		// The artifact counts add a percentage of the flat HP. With 1200 flat HP and
		// artifact1_cnt[3] at 5, that is 10 percent, giving 1320.
		float totalHp = flatHp + ((flatHp / 100) * ((ObscuredPrefs.GetInt ("artifact1_cnt[3]") * 2) + (ObscuredPrefs.GetInt ("artifact2_cnt[3]") * 8) + (ObscuredPrefs.GetInt ("artifact3_cnt[3]") * 10) + (ObscuredPrefs.GetInt ("artifact4_cnt[3]") * 15) + (ObscuredPrefs.GetInt ("artifact5_cnt[3]") * 20)));

		Debug.Log ("hp2 : " + totalHp);

		txt_myHP_max.text = "(HP) " + totalHp;

	}

	void Update()
	{ 

	}

}
