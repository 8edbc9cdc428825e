/*
 * Handles a tap on one of seven stone options in the upgrade tab. It first works out whether the
 * selected item's current level is an evolution step or an ordinary enhancement step, then either
 * records the choice in nowChked or shows an alert. Options 1 to 3 read the enhence_dia counts
 * from ObscuredPrefs and are allowed only on enhancement steps. Options 4 to 6 read the rev_dia
 * counts and are allowed only on evolution steps, while option 7 is always accepted. A successful
 * pick leaves exactly one of the seven check images opaque and updates the bonus label, which adds
 * 10 points when the isBuyed_spdEnhence key exists.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;

public partial class GameUpgradeTab3 : MonoBehaviour
{
	/// <summary>
	/// i chooses the option, 1 to 7; any other value passes the stage test and then does nothing.
	/// nowItem chooses which of the eight level fields is tested.
	/// </summary>
	public void check_boxClicked(int i)
	{	
		// stageKind stays 0 when nowItem is not 1 to 8. Neither stage test then passes, so options
		// 1 to 6 all end in the wrong-stage alert and only option 7 is accepted.
		int stageKind=0;
		switch(nowItem){
			case 1:{
				// A nonzero multiple of 5 marks an evolution step (1), and anything else an
				// enhancement step (2). For example, level 10 gives 1, while level 0 or level 7
				// gives 2, so an item at level 0 counts as an enhancement step.
				if(intNowLv1 % 5 ==0 && intNowLv1 != 0)stageKind=1;
				else stageKind = 2;
				break;
			}
			case 2:{
				if(intNowLv2 % 5 ==0 && intNowLv2 != 0)stageKind=1;
				else stageKind = 2;
				break;
			}
			case 3:{
				if(intNowLv3 % 5 ==0 && intNowLv3 != 0)stageKind=1;
				else stageKind = 2;
				break;
			}
			case 4:{
				if(intNowLv4 % 5 ==0 && intNowLv4 != 0)stageKind=1;
				else stageKind = 2;
				break;
			}
			case 5:{
				if(intNowLv5 % 5 ==0 && intNowLv5 != 0)stageKind=1;
				else stageKind = 2;
				break;
			}
			case 6:{
				if(intNowLv6 % 5 ==0 && intNowLv6 != 0)stageKind=1;
				else stageKind = 2;
				break;
			}
			case 7:{
				if(intNowLv7 % 5 ==0 && intNowLv7 != 0)stageKind=1;
				else stageKind = 2;
				break;
			}
			case 8:{
				if(intNowLv8 % 5 ==0 && intNowLv8 != 0)stageKind=1;
				else stageKind = 2;
				break;
			}
		}
		// Each of options 1 to 6 has three outcomes: select, shortage alert, or wrong-stage alert.
		switch(i){
			case 1:{
				if(stageKind == 2){
					// Only a positive stored count allows the pick. The count is read here but not
					// lowered.
					if(ObscuredPrefs.GetInt("enhence_dia1_cnt") >0)
					{
						// nowChked changes only on a successful pick. The shortage and wrong-stage
						// branches leave the earlier choice and its check image as they were.
						nowChked = 1;
						SoundManager.Instance.PlaySound("effect_sound_button");
						// Alpha 255 shows this option's check image and alpha 0 hides the other
						// six, so after any successful pick exactly one check is visible.
						sub_check1_1.GetComponent<Image>().color= new Color(255,255,255,255);
						sub_check1_2.GetComponent<Image>().color= new Color(255,255,255,0);
						sub_check1_3.GetComponent<Image>().color= new Color(255,255,255,0);
						sub_check2_1.GetComponent<Image>().color= new Color(255,255,255,0);
						sub_check2_2.GetComponent<Image>().color= new Color(255,255,255,0);
						sub_check2_3.GetComponent<Image>().color= new Color(255,255,255,0);
						sub_check3_1.GetComponent<Image>().color= new Color(255,255,255,0);
						// The flag is raised before an alert window is shown, in every branch that
						// shows one.
						buttonClick.bc.alertWindow_isOpened = true;
						alertMessage_message.text = ("1급 강화석을 선택하셨습니다.\n\n 강화 확률+5%");
						alertMessage_window.SetActive(true);
						// The label shows the stone bonus plus 10 when the isBuyed_spdEnhence key
						// exists, so here 5 becomes 15.
						if(ObscuredPrefs.HasKey("isBuyed_spdEnhence")){
							sub_plus_persent.text= ("+15%");
						}else sub_plus_persent.text= ("+5%");
					}
					else{
						SoundManager.Instance.PlaySound("effect_sound_alert");
						// Enhancement-stone shortages set chkShopnum to 1 and nowLeck on
						// GameUpgradeTab1.gut1 to 3; the evolution branches set 2 and 4 instead.
						chkShopnum=1;
						GameUpgradeTab1.gut1.nowLeck=3;
						buttonClick.bc.alertWindow_isOpened = true;
						// Shortages use the second alert window, which asks about moving to the
						// shop, not the plain first window.
						alertMessage_message2.text = ("1급 강화석이 부족합니다.\n\n강화석은 상점 PVP탭에서 구매하실 수 있습니다.\n\n상점으로 이동하시겠습니까?");
						alertMessage_window2.SetActive(true);
					}
				}else{
					// Reached when the level is an evolution step or when stageKind is 0; the
					// selection and check images stay unchanged.
					SoundManager.Instance.PlaySound("effect_sound_alert");
					buttonClick.bc.alertWindow_isOpened = true;
					alertMessage_message.text = ("진화단계에서 강화석을 사용하실 수 없습니다.\n\n 진화석을 사용해주세요.");
					alertMessage_window.SetActive(true);
				}
				break;
			}
			case 2:{
				if(stageKind == 2){
					if(ObscuredPrefs.GetInt("enhence_dia2_cnt") >0)
					{
						// Same flow as option 1, with the grade 2 count and the second check
						// image.
						nowChked = 2;
						SoundManager.Instance.PlaySound("effect_sound_button");
						sub_check1_1.GetComponent<Image>().color= new Color(255,255,255,0);
						sub_check1_2.GetComponent<Image>().color= new Color(255,255,255,255);
						sub_check1_3.GetComponent<Image>().color= new Color(255,255,255,0);
						sub_check2_1.GetComponent<Image>().color= new Color(255,255,255,0);
						sub_check2_2.GetComponent<Image>().color= new Color(255,255,255,0);
						sub_check2_3.GetComponent<Image>().color= new Color(255,255,255,0);
						sub_check3_1.GetComponent<Image>().color= new Color(255,255,255,0);
						buttonClick.bc.alertWindow_isOpened = true;
						// Grade 2 adds 8, or 18 with the purchase key.
						alertMessage_message.text = ("2급 강화석을 선택하셨습니다.\n\n 강화 확률+8%");
						alertMessage_window.SetActive(true);
						if(ObscuredPrefs.HasKey("isBuyed_spdEnhence")){
							sub_plus_persent.text= ("+18%");
						}else sub_plus_persent.text= ("+8%");
					}
					else{
						SoundManager.Instance.PlaySound("effect_sound_alert");
						chkShopnum=1;
						GameUpgradeTab1.gut1.nowLeck=3;
						buttonClick.bc.alertWindow_isOpened = true;
						alertMessage_message2.text = ("2급 강화석이 부족합니다.\n\n강화석은 상점 PVP탭에서 구매하실 수 있습니다.\n\n상점으로 이동하시겠습니까?");
						alertMessage_window2.SetActive(true);
					}
				}else{
					SoundManager.Instance.PlaySound("effect_sound_alert");
					buttonClick.bc.alertWindow_isOpened = true;
					alertMessage_message.text = ("진화단계에서 강화석을 사용하실 수 없습니다.\n\n 진화석을 사용해주세요.");
					alertMessage_window.SetActive(true);
				}
				break;
			}
			case 3:{
				if(stageKind == 2){
					if(ObscuredPrefs.GetInt("enhence_dia3_cnt") >0)
					{
						// Same flow as option 1, with the grade 3 count and the third check image.
						nowChked = 3;
						SoundManager.Instance.PlaySound("effect_sound_button");
						sub_check1_1.GetComponent<Image>().color= new Color(255,255,255,0);
						sub_check1_2.GetComponent<Image>().color= new Color(255,255,255,0);
						sub_check1_3.GetComponent<Image>().color= new Color(255,255,255,255);
						sub_check2_1.GetComponent<Image>().color= new Color(255,255,255,0);
						sub_check2_2.GetComponent<Image>().color= new Color(255,255,255,0);
						sub_check2_3.GetComponent<Image>().color= new Color(255,255,255,0);
						sub_check3_1.GetComponent<Image>().color= new Color(255,255,255,0);
						buttonClick.bc.alertWindow_isOpened = true;
						// Grade 3 adds 12, or 22 with the purchase key.
						alertMessage_message.text = ("3급 강화석을 선택하셨습니다.\n\n 강화 확률+12%");
						alertMessage_window.SetActive(true);
						if(ObscuredPrefs.HasKey("isBuyed_spdEnhence")){
							sub_plus_persent.text= ("+22%");
						}else sub_plus_persent.text= ("+12%");
					}
					else{
						SoundManager.Instance.PlaySound("effect_sound_alert");
						chkShopnum=1;
						GameUpgradeTab1.gut1.nowLeck=3;
						buttonClick.bc.alertWindow_isOpened = true;
						alertMessage_message2.text = ("3급 강화석이 부족합니다.\n\n강화석은 상점 PVP탭에서 구매하실 수 있습니다.\n\n상점으로 이동하시겠습니까?");
						alertMessage_window2.SetActive(true);
					}
				}else{
					SoundManager.Instance.PlaySound("effect_sound_alert");
					buttonClick.bc.alertWindow_isOpened = true;
					alertMessage_message.text = ("진화단계에서 강화석을 사용하실 수 없습니다.\n\n 진화석을 사용해주세요.");
					alertMessage_window.SetActive(true);
				}
				break;
			}
			case 4:{
				// Evolution stones need stageKind == 1, which is the reverse of the test for options
				// 1-3.
				if(stageKind == 1){
					// Reads the evolution-stone count, which is a separate key from the
					// enhancement counts above.
					if(ObscuredPrefs.GetInt("rev_dia1_cnt") >0)
					{
						// Options 4 to 6 light the second row of check images, sub_check2_1 to
						// sub_check2_3.
						nowChked = 4;
						SoundManager.Instance.PlaySound("effect_sound_button");
						sub_check1_1.GetComponent<Image>().color= new Color(255,255,255,0);
						sub_check1_2.GetComponent<Image>().color= new Color(255,255,255,0);
						sub_check1_3.GetComponent<Image>().color= new Color(255,255,255,0);
						sub_check2_1.GetComponent<Image>().color= new Color(255,255,255,255);
						sub_check2_2.GetComponent<Image>().color= new Color(255,255,255,0);
						sub_check2_3.GetComponent<Image>().color= new Color(255,255,255,0);
						sub_check3_1.GetComponent<Image>().color= new Color(255,255,255,0);
						buttonClick.bc.alertWindow_isOpened = true;
						// The bonus steps match the enhancement stones: 5, 8 and 12 for grades 1
						// to 3.
						alertMessage_message.text = ("1급 진화석을 선택하셨습니다.\n\n 진화 확률+5%");
						alertMessage_window.SetActive(true);
						if(ObscuredPrefs.HasKey("isBuyed_spdEnhence")){
							sub_plus_persent.text= ("+15%");
						}else sub_plus_persent.text= ("+5%");
					}
					else{
						SoundManager.Instance.PlaySound("effect_sound_alert");
						// Evolution-stone shortages use chkShopnum 2 and nowLeck 4, unlike the
						// values 1 and 3 in the enhancement cases.
						chkShopnum=2;
						GameUpgradeTab1.gut1.nowLeck=4;
						buttonClick.bc.alertWindow_isOpened = true;
						alertMessage_message2.text = ("1급 진화석이 부족합니다.\n\n진화석은 상점 PVP탭에서 구매하실 수 있습니다.\n\n상점으로 이동하시겠습니까?");
						alertMessage_window2.SetActive(true);
					}
				}else{
					// Reached on an ordinary enhancement step or when stageKind is 0.
					SoundManager.Instance.PlaySound("effect_sound_alert");
					buttonClick.bc.alertWindow_isOpened = true;
					alertMessage_message.text = ("강화단계에서 진화석을 사용하실 수 없습니다.\n\n 강화석을 사용해주세요.");
					alertMessage_window.SetActive(true);
				}
				break;
			}
			case 5:{
				if(stageKind == 1){
					if(ObscuredPrefs.GetInt("rev_dia2_cnt") >0)
					{
						nowChked = 5;
						SoundManager.Instance.PlaySound("effect_sound_button");
						sub_check1_1.GetComponent<Image>().color= new Color(255,255,255,0);
						sub_check1_2.GetComponent<Image>().color= new Color(255,255,255,0);
						sub_check1_3.GetComponent<Image>().color= new Color(255,255,255,0);
						sub_check2_1.GetComponent<Image>().color= new Color(255,255,255,0);
						sub_check2_2.GetComponent<Image>().color= new Color(255,255,255,255);
						sub_check2_3.GetComponent<Image>().color= new Color(255,255,255,0);
						sub_check3_1.GetComponent<Image>().color= new Color(255,255,255,0);
						buttonClick.bc.alertWindow_isOpened = true;
						alertMessage_message.text = ("2급 진화석을 선택하셨습니다.\n\n 진화 확률+8%");
						alertMessage_window.SetActive(true);
						if(ObscuredPrefs.HasKey("isBuyed_spdEnhence")){
							// 8 plus the 10 points from the purchase key.
							sub_plus_persent.text= ("+18%");
						}else sub_plus_persent.text= ("+8%");
					}
					else{
						SoundManager.Instance.PlaySound("effect_sound_alert");
						chkShopnum=2;
						GameUpgradeTab1.gut1.nowLeck=4;
						buttonClick.bc.alertWindow_isOpened = true;
						alertMessage_message2.text = ("2급 진화석이 부족합니다.\n\n진화석은 상점 PVP탭에서 구매하실 수 있습니다.\n\n상점으로 이동하시겠습니까?");
						alertMessage_window2.SetActive(true);
					}
				}else{
					SoundManager.Instance.PlaySound("effect_sound_alert");
					buttonClick.bc.alertWindow_isOpened = true;
					alertMessage_message.text = ("강화단계에서 진화석을 사용하실 수 없습니다.\n\n 강화석을 사용해주세요.");
					alertMessage_window.SetActive(true);
				}
				break;
			}
			case 6:{
				if(stageKind == 1){
					if(ObscuredPrefs.GetInt("rev_dia3_cnt") >0)
					{
						nowChked = 6;
						SoundManager.Instance.PlaySound("effect_sound_button");
						sub_check1_1.GetComponent<Image>().color= new Color(255,255,255,0);
						sub_check1_2.GetComponent<Image>().color= new Color(255,255,255,0);
						sub_check1_3.GetComponent<Image>().color= new Color(255,255,255,0);
						sub_check2_1.GetComponent<Image>().color= new Color(255,255,255,0);
						sub_check2_2.GetComponent<Image>().color= new Color(255,255,255,0);
						sub_check2_3.GetComponent<Image>().color= new Color(255,255,255,255);
						sub_check3_1.GetComponent<Image>().color= new Color(255,255,255,0);
						buttonClick.bc.alertWindow_isOpened = true;
						alertMessage_message.text = ("3급 진화석을 선택하셨습니다.\n\n 진화 확률+12%");
						alertMessage_window.SetActive(true);

						if(ObscuredPrefs.HasKey("isBuyed_spdEnhence")){
							// 12 plus the 10 points from the purchase key.
							sub_plus_persent.text= ("+22%");
						}else sub_plus_persent.text= ("+12%");
					}
					else{
						SoundManager.Instance.PlaySound("effect_sound_alert");
						chkShopnum=2;
						GameUpgradeTab1.gut1.nowLeck=4;
						buttonClick.bc.alertWindow_isOpened = true;
						alertMessage_message2.text = ("3급 진화석이 부족합니다.\n\n진화석은 상점 PVP탭에서 구매하실 수 있습니다.\n\n상점으로 이동하시겠습니까?");
						alertMessage_window2.SetActive(true);
					}
				}else{
					SoundManager.Instance.PlaySound("effect_sound_alert");
					buttonClick.bc.alertWindow_isOpened = true;
					alertMessage_message.text = ("강화단계에서 진화석을 사용하실 수 없습니다.\n\n 강화석을 사용해주세요.");
					alertMessage_window.SetActive(true);
				}
				break;
			}
			case 7:{
				// Option 7 skips the stage test, the stock check and the alert window, so it can
				// be chosen at any level and even when nowItem matched no case.
				nowChked = 7;
				SoundManager.Instance.PlaySound("effect_sound_tab");
				// With no stone chosen, only the purchase bonus remains: 0, or 10 when the key
				// exists.
				if(ObscuredPrefs.HasKey("isBuyed_spdEnhence")){
					sub_plus_persent.text= ("+10%");
				}else sub_plus_persent.text= ("+0%");
				sub_check1_1.GetComponent<Image>().color= new Color(255,255,255,0);
				sub_check1_2.GetComponent<Image>().color= new Color(255,255,255,0);
				sub_check1_3.GetComponent<Image>().color= new Color(255,255,255,0);
				sub_check2_1.GetComponent<Image>().color= new Color(255,255,255,0);
				sub_check2_2.GetComponent<Image>().color= new Color(255,255,255,0);
				sub_check2_3.GetComponent<Image>().color= new Color(255,255,255,0);
				// Only the option-7 check is made visible, clearing any stone check chosen
				// earlier.
				sub_check3_1.GetComponent<Image>().color= new Color(255,255,255,255);
				break;
			}
		}
		
	}
}
