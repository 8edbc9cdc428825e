/*
 * Drives the enhancement sub-window for six equipment slots. A slot button calls itemEnhence with
 * the slot number, which stores it in nowItem, fills in the success percentage and cost for that
 * slot's current level, and chooses between the normal enhance button and the rev button with its
 * diamond bar. itemEnhence then calls initEquipItem, which reads nowItem to draw the current and
 * next item images and names from the slot's rev level and level. Diamond counts, check marks and
 * the bonus-percent label are refreshed on every call. A shared alert window sets the
 * buttonClick.bc.alertWindow_isOpened flag when shown, and alertOkBtClicked clears it.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class GameUpgradeTab3 : MonoBehaviour {

	/// <summary>
	/// Slots 1 to 6 follow the same steps, each with its own level field. Any other value plays the
	/// alert sound and shows a message in the alert window instead of opening the sub-window. The
	/// work after the switch runs in every case, including the max-level and default branches.
	/// </summary>
	public void itemEnhence(int i){
		Debug.Log("itemEnhence Called!!");
		
		switch(i) {
		// 갑옷
		case 1:{
			// Levels 0 to 24 can still be enhanced, so they index the percent and price lists at
			// positions 0 to 24. At 25 or more the window is not opened and only the alert sound
			// plays, leaving nowItem unchanged.
			if(intNowLv1<25)
			{
				sub_window.SetActive (true);
				// nowItem must be set before initEquipItem runs below, since that method picks
				// which slot to draw from it.
				nowItem = 1;
				SoundManager.Instance.PlaySound ("effect_sound_button");
				sub_persent.text = item1persentList[intNowLv1] + "%"; //확률
				sub_money_txt.text = strItem1priceList[intNowLv1];//비용
				Debug.Log ("itemEnhence called : (intNowLv1) > " + intNowLv1);
				// Nonzero multiples of five (5, 10, 15, 20) switch the window to the rev step: the
				// enhance button is hidden and the rev button and diamond bar are shown. For
				// example, level 10 gives 10 % 5 == 0 and takes this branch, while level 7 takes
				// the else branch. Level 0 is excluded so a fresh item starts with the normal
				// enhance button.
				if(intNowLv1%5==0 && intNowLv1 != 0){
					sub_bt_enhence.SetActive(false);
					sub_bt_rev.SetActive(true);
					sub_diaBar.SetActive(true);
					sub_moneyBar.SetActive(true);
					Debug.Log ("itemEnhence if called : (intNowLv1) > " + intNowLv1);
				}else{
					// Every other level shows the normal enhance button and hides the rev button
					// and diamond bar; the money bar stays visible in both branches.
					sub_bt_enhence.SetActive (true);
					sub_bt_rev.SetActive(false);
					sub_diaBar.SetActive(false);
					sub_moneyBar.SetActive(true);
					Debug.Log ("itemEnhence else called : (intNowLv1) > " + intNowLv1);
				}
			}else{
				//최대 강화
				SoundManager.Instance.PlaySound ("effect_sound_alert");
			}
		}break;
			// 투구
		case 2:{
			// Same steps as slot 1, driven by intNowLv2; the percent and price lists are read at
			// this slot's level.
			if(intNowLv2<25)
			{
				sub_window.SetActive (true);
				nowItem = 2;
				SoundManager.Instance.PlaySound ("effect_sound_button");
				sub_persent.text = item1persentList[intNowLv2] + "%"; //확률
				sub_money_txt.text = strItem1priceList[intNowLv2];//비용
				Debug.Log ("itemEnhence called : (intNowLv2) > " + intNowLv2);
				if(intNowLv2%5==0 && intNowLv2 != 0){
					sub_bt_enhence.SetActive(false);
					sub_bt_rev.SetActive(true);
					sub_diaBar.SetActive(true);
					sub_moneyBar.SetActive(true);
					Debug.Log ("itemEnhence if called : (intNowLv2) > " + intNowLv2);
				}else{
					sub_bt_enhence.SetActive (true);
					sub_bt_rev.SetActive(false);
					sub_diaBar.SetActive(false);
					sub_moneyBar.SetActive(true);
					Debug.Log ("itemEnhence else called : (intNowLv2) > " + intNowLv2);
				}
			}else{
				//최대 강화
				SoundManager.Instance.PlaySound ("effect_sound_alert");
			}
		}break;
			// 장갑
		case 3:{
			// Same flow as slot 1, keyed on intNowLv3, with the same 25 limit and multiple-of-five
			// rev check.
			if(intNowLv3<25)
			{
				sub_window.SetActive (true);
				nowItem = 3;
				SoundManager.Instance.PlaySound ("effect_sound_button");
				sub_persent.text = item1persentList[intNowLv3] + "%"; //확률
				sub_money_txt.text = strItem1priceList[intNowLv3];//비용
				Debug.Log ("itemEnhence called : (intNowLv3) > " + intNowLv3);
				if(intNowLv3%5==0 && intNowLv3 != 0){
					sub_bt_enhence.SetActive(false);
					sub_bt_rev.SetActive(true);
					sub_diaBar.SetActive(true);
					sub_moneyBar.SetActive(true);
					Debug.Log ("itemEnhence if called : (intNowLv3) > " + intNowLv3);
				}else{
					sub_bt_enhence.SetActive (true);
					sub_bt_rev.SetActive(false);
					sub_diaBar.SetActive(false);
					sub_moneyBar.SetActive(true);
					Debug.Log ("itemEnhence else called : (intNowLv3) > " + intNowLv3);
				}
			}else{
				//최대 강화
				SoundManager.Instance.PlaySound ("effect_sound_alert");
			}
		}break;
			// 신발
		case 4:{
			// Same flow as slot 1, keyed on intNowLv4.
			if(intNowLv4<25)
			{
				sub_window.SetActive (true);
				nowItem = 4;
				SoundManager.Instance.PlaySound ("effect_sound_button");
				sub_persent.text = item1persentList[intNowLv4] + "%"; //확률
				sub_money_txt.text = strItem1priceList[intNowLv4];//비용
				Debug.Log ("itemEnhence called : (intNowLv4) > " + intNowLv4);
				if(intNowLv4%5==0 && intNowLv4 != 0){
					sub_bt_enhence.SetActive(false);
					sub_bt_rev.SetActive(true);
					sub_diaBar.SetActive(true);
					sub_moneyBar.SetActive(true);
					Debug.Log ("itemEnhence if called : (intNowLv4) > " + intNowLv4);
				}else{
					sub_bt_enhence.SetActive (true);
					sub_bt_rev.SetActive(false);
					sub_diaBar.SetActive(false);
					sub_moneyBar.SetActive(true);
					Debug.Log ("itemEnhence else called : (intNowLv4) > " + intNowLv4);
				}
			}else{
				//최대 강화
				SoundManager.Instance.PlaySound ("effect_sound_alert");
			}
		}break;
			// 화살
		case 5:{
			// Same flow as slot 1, keyed on intNowLv5.
			if(intNowLv5<25)
			{
				sub_window.SetActive (true);
				nowItem = 5;
				SoundManager.Instance.PlaySound ("effect_sound_button");
				sub_persent.text = item1persentList[intNowLv5] + "%"; //확률
				sub_money_txt.text = strItem1priceList[intNowLv5];//비용
				Debug.Log ("itemEnhence called : (intNowLv5) > " + intNowLv5);
				if(intNowLv5%5==0 && intNowLv5 != 0){
					sub_bt_enhence.SetActive(false);
					sub_bt_rev.SetActive(true);
					sub_diaBar.SetActive(true);
					sub_moneyBar.SetActive(true);
					Debug.Log ("itemEnhence if called : (intNowLv5) > " + intNowLv5);
				}else{
					sub_bt_enhence.SetActive (true);
					sub_bt_rev.SetActive(false);
					sub_diaBar.SetActive(false);
					sub_moneyBar.SetActive(true);
					Debug.Log ("itemEnhence else called : (intNowLv5) > " + intNowLv5);
				}
			}else{
				//최대 강화
				SoundManager.Instance.PlaySound ("effect_sound_alert");
			}
		}break;
			// 활
		case 6:{
			// Same flow as slot 1, keyed on intNowLv6.
			if(intNowLv6<25)
			{
				sub_window.SetActive (true);
				nowItem = 6;
				SoundManager.Instance.PlaySound ("effect_sound_button");
				sub_persent.text = item1persentList[intNowLv6] + "%"; //확률
				sub_money_txt.text = strItem1priceList[intNowLv6];//비용
				Debug.Log ("itemEnhence called : (intNowLv6) > " + intNowLv6);
				if(intNowLv6%5==0 && intNowLv6 != 0){
					sub_bt_enhence.SetActive(false);
					sub_bt_rev.SetActive(true);
					sub_diaBar.SetActive(true);
					sub_moneyBar.SetActive(true);
					Debug.Log ("itemEnhence if called : (intNowLv6) > " + intNowLv6);
				}else{
					sub_bt_enhence.SetActive (true);
					sub_bt_rev.SetActive(false);
					sub_diaBar.SetActive(false);
					sub_moneyBar.SetActive(true);
					Debug.Log ("itemEnhence else called : (intNowLv6) > " + intNowLv6);
				}
			}else{
				//최대 강화
				SoundManager.Instance.PlaySound ("effect_sound_alert");
			}
		}break;

		// Numbers outside 1 to 6 land here. nowItem is not touched, so initEquipItem below redraws
		// whichever slot was chosen last.
		default:
			SoundManager.Instance.PlaySound ("effect_sound_alert");
			// The flag is raised before the alert is shown and is cleared again by
			// alertOkBtClicked.
			buttonClick.bc.alertWindow_isOpened = true;
			alertMessage_message.text = "2가지 PVP 강화시스템은 \n\n곧 업데이트될 예정입니다.";
			alertMessage_window.SetActive(true);
			break;
		}

		//기타 초기화
		initEquipItem();//아이템착용상태

		//다이아
		sub_text1_1.text = "x"+CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("enhence_dia1_cnt");
		// The six counters, three for enhancement and three for rev, are re-read from
		// ObscuredPrefs on every call rather than kept in fields, so changes made elsewhere appear
		// the next time the window opens.
		sub_text1_2.text = "x"+CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("enhence_dia2_cnt");
		sub_text1_3.text = "x"+CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("enhence_dia3_cnt");
		sub_text2_1.text = "x"+CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("rev_dia1_cnt");
		sub_text2_2.text = "x"+CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("rev_dia2_cnt");
		sub_text2_3.text = "x"+CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("rev_dia3_cnt");
		// nowChked and the check images are reset together on each opening, so no selection
		// carries over from the previous slot.
		nowChked = 7;//초기화
		// An alpha of 0 makes each check image transparent. Only sub_check3_1 is given a nonzero
		// alpha, so it is the one check left showing after the reset.
		sub_check1_1.GetComponent<Image>().color = new Color(255f,255f,255f,0f);
		sub_check1_2.GetComponent<Image>().color = new Color(255f,255f,255f,0f);
		sub_check1_3.GetComponent<Image>().color = new Color(255f,255f,255f,0f);
		sub_check2_1.GetComponent<Image>().color = new Color(255f,255f,255f,0f);
		sub_check2_2.GetComponent<Image>().color = new Color(255f,255f,255f,0f);
		sub_check2_3.GetComponent<Image>().color = new Color(255f,255f,255f,0f);
		sub_check3_1.GetComponent<Image>().color = new Color(255f,255f,255f,255f);

		//추가확률
		if(CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.HasKey("isBuyed_spdEnhence")){
			// Only the presence of the key is tested, not its stored value, so any saved entry
			// under it shows the +10% label.
			sub_plus_persent.text = "+10%";
		}else{
			sub_plus_persent.text = "+0%";
		}
	}

	/// <summary>
	/// Draws the current and next item images and name labels for the slot in nowItem. Each slot
	/// has a level (intNowLvN) and a rev level (intNowRevLvN). The rev level selects the sprite and
	/// name from the slot's arrays, and the level's position within a block of five gives the +
	/// number. For nowItem 7, 8 or any unmatched value, the images and labels stay as they were.
	/// </summary>
	public void initEquipItem(){
		// Starts at -1 but is overwritten in each slot branch before it is used.
		int tierStep = -1;
		switch (nowItem) {
		//갑옷
		case 1:
			Debug.Log ("nowitme1 !!!!!!!");
			// Rev level 0 is the base item: no current image is shown, and the next image is the
			// first sprite in the array. For rev level r above 0, the current image is sprite r-1.
			if(intNowRevLv1==0){
				sub_item_now_img.SetActive(false);
				sub_item_next_img.GetComponent<Image>().sprite = spr_item1[intNowRevLv1];
			}else{
				sub_item_now_img.SetActive(true);
				sub_item_now_img.GetComponent<Image>().sprite = spr_item1[intNowRevLv1-1];

				// At a nonzero multiple of five the next step is a rev, so the next image moves up
				// to sprite r; otherwise the next enhance keeps the same sprite r-1.
				if(intNowLv1%5==0 && intNowLv1 != 0){
					sub_item_next_img.GetComponent<Image>().sprite = spr_item1[intNowRevLv1];
				}else{
					sub_item_next_img.GetComponent<Image>().sprite = spr_item1[intNowRevLv1-1];
				}
			}

			// Maps the level to a step from 1 to 5 inside the current tier, with 0 mapped to 5.
			// For example, level 7 gives 2, so the labels read name[r-1] +2 and name[r-1] +3.
			// Level 10 gives 0, which becomes 5, so the next label moves to name[r] +1.
			tierStep = intNowLv1%5;
			if(tierStep == 0){tierStep = 5;}
			// At rev level 0 the labels are fixed strings for the base item and the first upgraded
			// item, whatever the level.
			if(intNowRevLv1==0){
				sub_item_now_txt.text = "기본 갑옷";
				sub_item_next_txt.text = "가죽털 갑옷 +1강";
			}else{
				sub_item_now_txt.text = item1nameList[intNowRevLv1-1] + " +"+tierStep+"강";
				if(tierStep!=5 ){
					sub_item_next_txt.text = item1nameList[intNowRevLv1-1] + " +"+(tierStep+1)+"강";
				}else if(tierStep==5){
					sub_item_next_txt.text = item1nameList[intNowRevLv1] + " +1강";
				}
			}
			break;
			
			//투구
		case 2:
			// Slots 2 to 6 repeat the slot 1 logic with their own level, rev level, sprite array
			// and name list; only the fixed rev-0 labels differ.
			Debug.Log ("nowitme2 !!!!!!!");
			if(intNowRevLv2==0){
				sub_item_now_img.SetActive(false);
				sub_item_next_img.GetComponent<Image>().sprite = spr_item2[intNowRevLv2];
			}else{
				sub_item_now_img.SetActive(true);
				sub_item_now_img.GetComponent<Image>().sprite = spr_item2[intNowRevLv2-1];

				if(intNowLv2%5==0 && intNowLv2 != 0){
					sub_item_next_img.GetComponent<Image>().sprite = spr_item2[intNowRevLv2];
				}else{
					sub_item_next_img.GetComponent<Image>().sprite = spr_item2[intNowRevLv2-1];
				}
			}

			// Same tier-step mapping as slot 1: level 12 gives 2, and level 15 gives 0, which
			// becomes 5.
			tierStep = intNowLv2%5;
			if(tierStep == 0){tierStep = 5;}
			if(intNowRevLv2==0){
				sub_item_now_txt.text = "기본 투구";
				sub_item_next_txt.text = "가죽털 투구 +1강";
			}else{
				sub_item_now_txt.text = item2nameList[intNowRevLv2-1] + " +"+tierStep+"강";
				if(tierStep!=5 ){
					sub_item_next_txt.text = item2nameList[intNowRevLv2-1] + " +"+(tierStep+1)+"강";
				}else if(tierStep==5){
					sub_item_next_txt.text = item2nameList[intNowRevLv2] + " +1강";
				}
			}
			break;
			
			//장갑
		case 3:
			Debug.Log ("nowitme3 !!!!!!!");
			if(intNowRevLv3==0){
				sub_item_now_img.SetActive(false);
				sub_item_next_img.GetComponent<Image>().sprite = spr_item3[intNowRevLv3];
			}else{
				sub_item_now_img.SetActive(true);
				sub_item_now_img.GetComponent<Image>().sprite = spr_item3[intNowRevLv3-1];

				if(intNowLv3%5==0 && intNowLv3 != 0){
					sub_item_next_img.GetComponent<Image>().sprite = spr_item3[intNowRevLv3];
				}else{
					sub_item_next_img.GetComponent<Image>().sprite = spr_item3[intNowRevLv3-1];
				}
			}

			// Tier step for slot 3, computed from intNowLv3 exactly as for slot 1.
			tierStep = intNowLv3%5;
			if(tierStep == 0){tierStep = 5;}
			if(intNowRevLv3==0){
				sub_item_now_txt.text = "기본 장갑";
				sub_item_next_txt.text = "가죽털 장갑 +1강";
			}else{
				sub_item_now_txt.text = item3nameList[intNowRevLv3-1] + " +"+tierStep+"강";
				if(tierStep!=5 ){
					sub_item_next_txt.text = item3nameList[intNowRevLv3-1] + " +"+(tierStep+1)+"강";
				}else if(tierStep==5){
					sub_item_next_txt.text = item3nameList[intNowRevLv3] + " +1강";
				}
			}
			break;
			
			//신발
		case 4:
			Debug.Log ("nowitme4 !!!!!!!");
			if(intNowRevLv4==0){
				sub_item_now_img.SetActive(false);
				sub_item_next_img.GetComponent<Image>().sprite = spr_item4[intNowRevLv4];
			}else{
				sub_item_now_img.SetActive(true);
				sub_item_now_img.GetComponent<Image>().sprite = spr_item4[intNowRevLv4-1];

				if(intNowLv4%5==0 && intNowLv4 != 0){
					sub_item_next_img.GetComponent<Image>().sprite = spr_item4[intNowRevLv4];
				}else{
					sub_item_next_img.GetComponent<Image>().sprite = spr_item4[intNowRevLv4-1];
				}
			}

			// Tier step for slot 4, computed from intNowLv4 exactly as for slot 1.
			tierStep = intNowLv4%5;
			if(tierStep == 0){tierStep = 5;}
			if(intNowRevLv4==0){
				sub_item_now_txt.text = "기본 신발";
				sub_item_next_txt.text = "가죽털 신발 +1강";
			}else{
				sub_item_now_txt.text = item4nameList[intNowRevLv4-1] + " +"+tierStep+"강";
				if(tierStep!=5 ){
					sub_item_next_txt.text = item4nameList[intNowRevLv4-1] + " +"+(tierStep+1)+"강";
				}else if(tierStep==5){
					sub_item_next_txt.text = item4nameList[intNowRevLv4] + " +1강";
				}
			}
			break;
			
			//화살
		case 5:
			Debug.Log ("nowitme5 !!!!!!!");
			if(intNowRevLv5==0){
				sub_item_now_img.SetActive(false);
				sub_item_next_img.GetComponent<Image>().sprite = spr_item5[intNowRevLv5];
			}else{
				sub_item_now_img.SetActive(true);
				sub_item_now_img.GetComponent<Image>().sprite = spr_item5[intNowRevLv5-1];

				if(intNowLv5%5==0 && intNowLv5 != 0){
					sub_item_next_img.GetComponent<Image>().sprite = spr_item5[intNowRevLv5];
				}else{
					sub_item_next_img.GetComponent<Image>().sprite = spr_item5[intNowRevLv5-1];
				}
			}

			// Tier step for slot 5, computed from intNowLv5 exactly as for slot 1.
			tierStep = intNowLv5%5;
			if(tierStep == 0){tierStep = 5;}
			if(intNowRevLv5==0){
				sub_item_now_txt.text = "기본 화살";
				sub_item_next_txt.text = "쇠 화살 +1강";
			}else{
				sub_item_now_txt.text = item5nameList[intNowRevLv5-1] + " +"+tierStep+"강";
				if(tierStep!=5 ){
					sub_item_next_txt.text = item5nameList[intNowRevLv5-1] + " +"+(tierStep+1)+"강";
				}else if(tierStep==5){
					sub_item_next_txt.text = item5nameList[intNowRevLv5] + " +1강";
				}
			}
			break;
			
			//활
		case 6:
			Debug.Log ("nowitme6 !!!!!!!");
			if(intNowRevLv6==0){
				sub_item_now_img.SetActive(false);
				sub_item_next_img.GetComponent<Image>().sprite = spr_item6[intNowRevLv6];
			}else{
				sub_item_now_img.SetActive(true);
				sub_item_now_img.GetComponent<Image>().sprite = spr_item6[intNowRevLv6-1];

				if(intNowLv6%5==0 && intNowLv6 != 0){
					sub_item_next_img.GetComponent<Image>().sprite = spr_item6[intNowRevLv6];
				}else{
					sub_item_next_img.GetComponent<Image>().sprite = spr_item6[intNowRevLv6-1];
				}
			}

			// Tier step for slot 6, computed from intNowLv6 exactly as for slot 1.
			tierStep = intNowLv6%5;
			if(tierStep == 0){tierStep = 5;}
			if(intNowRevLv6==0){
				sub_item_now_txt.text = "기본 활";
				sub_item_next_txt.text = "나무 활 +1강";
			}else{
				sub_item_now_txt.text = item6nameList[intNowRevLv6-1] + " +"+tierStep+"강";
				if(tierStep!=5 ){
					sub_item_next_txt.text = item6nameList[intNowRevLv6-1] + " +"+(tierStep+1)+"강";
				}else if(tierStep==5){
					sub_item_next_txt.text = item6nameList[intNowRevLv6] + " +1강";
				}
			}
			break;

		// A nowItem of 7 or 8 leaves the images and labels untouched.
		case 7:
			
			break;
			
		case 8:
			
			break;
			
		}
	}

	/// <summary>
	/// Shows a description in the shared alert window for info icons 1 to 8; any other number only
	/// plays the button sound. Each case raises the open flag before showing the window, which
	/// alertOkBtClicked later lowers.
	/// </summary>
	public void tab3_sub1_icons_Click(int num) {
		SoundManager.Instance.PlaySound ("effect_sound_button");
		switch (num) {
		case 1:
			buttonClick.bc.alertWindow_isOpened = true;
			alertMessage_message.text = "▶ 효과: 체력 증가.\n\n▶ 적용모드: PVP, 궁수의탑";
			alertMessage_window.SetActive(true);
			break;
		case 2:
			buttonClick.bc.alertWindow_isOpened = true;
			alertMessage_message.text = "▶ 효과: 방어력 증가.\n\n▶ 적용모드: PVP, 궁수의탑";
			alertMessage_window.SetActive(true);
			break;
		case 3:
			buttonClick.bc.alertWindow_isOpened = true;
			alertMessage_message.text = "▶ 효과: 공속 증가.\n\n▶ 적용모드: PVP, 궁수의탑";
			alertMessage_window.SetActive(true);
			break;
		case 4:
			buttonClick.bc.alertWindow_isOpened = true;
			alertMessage_message.text = "▶ 효과: 회피 증가.\n\n▶ 적용모드: PVP, 궁수의탑";
			alertMessage_window.SetActive(true);
			break;
		case 5:
			buttonClick.bc.alertWindow_isOpened = true;
			alertMessage_message.text = "▶ 효과: 관통(방어력 무시) 증가.\n\n▶ 적용모드: PVP, 궁수의탑";
			alertMessage_window.SetActive(true);
			break;
		case 6:
			buttonClick.bc.alertWindow_isOpened = true;
			alertMessage_message.text = "▶ 효과: 공격력 증가.\n\n▶ 적용모드: PVP, 궁수의탑";
			alertMessage_window.SetActive(true);
			break;
		case 7:
			buttonClick.bc.alertWindow_isOpened = true;
			alertMessage_message.text = "▶ 효과: 크리티컬 확률 증가.\n\n▶ 적용모드: PVP, 궁수의탑";
			alertMessage_window.SetActive(true);
			break;
		case 8:
			buttonClick.bc.alertWindow_isOpened = true;
			alertMessage_message.text = "▶ 효과: 크리티컬 데미지 증가.\n\n▶ 적용모드: PVP, 궁수의탑";
			alertMessage_window.SetActive(true);
			break;
		}
	}

	/// <summary>
	/// Closes the shared alert window and clears the flag set by itemEnhence's default branch and
	/// by tab3_sub1_icons_Click, keeping the flag and the window in step.
	/// </summary>
	public void alertOkBtClicked() {
		SoundManager.Instance.PlaySound ("effect_sound_button");
		alertMessage_window.SetActive(false);
		buttonClick.bc.alertWindow_isOpened = false;
	}
	/// <summary>
	/// Hides the sub-window only; nowItem and the labels keep their values until itemEnhence runs
	/// again.
	/// </summary>
	public void close_sub_widnowBt() {
		sub_window.SetActive(false);
		SoundManager.Instance.PlaySound ("effect_sound_button");
	}

	// Update is called once per frame
	void Update () {
	
	}
}
