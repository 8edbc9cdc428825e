/*
 * Handles the upgrade button for six items. Each press reads the selected item from nowItem and
 * that item's level from its intNowLv field. At levels 5, 10, 15 and 20 it runs an evolve attempt
 * that costs gold and 1200 diamonds; at other levels below 25 it runs a gold-only enhance attempt.
 * Costs are checked against ObscuredPrefs, taken from GameSystem.gs and saved before a 1-to-100
 * roll is compared with a rate built from item1persentList, the stone selected in nowChked and a
 * +10 package bonus. On success the level, the tier counter and the item's stat value are saved,
 * the labels are rebuilt for the next attempt and initEquipItem runs. After any item case, the
 * stone selection is cleared.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using System;
using System.Runtime.CompilerServices;
using Tacticsoft;
using UnityEngine;
using UnityEngine.UI;

public partial class GameUpgradeTab3 : MonoBehaviour
{
	/// <summary>
	/// Entry point for the upgrade button. It returns nothing and leaves all outcomes in
	/// ObscuredPrefs, in GameSystem.gs and in the UI. Cases 1 to 6 differ only in which level
	/// fields, name list, effect list, stat key and label index they touch. All six cases read cost
	/// and rate from the same item1priceList, item1persentList and strItem1priceList, so those
	/// tables are indexed by level alone.
	/// </summary>
	public void engenceBt_Click()
	{
		// nowItem picks the item; Txt_* arrays are indexed with nowItem minus one (case 1 uses
		// index 0, case 6 uses index 5). Any value outside 1 to 6 falls to the default notice.
		switch (this.nowItem)
		{
		// Item 1 stores its stat under arhcer_HP_max and labels it with 체력.
		case 1:
			// Logs the starting level; it has no effect on the result.
			Debug.Log("engenceBt_Click()! 시작 intNowLv1 : " + this.intNowLv1);
			// Level 25 is the top. A press at 25 or above only plays the alert sound, but the
			// stone reset after this block still runs.
			if (this.intNowLv1 < 25)
			{
				// Levels 5, 10, 15 and 20 are evolve gates. The != 0 test keeps level 0 out, since
				// 0 % 5 is also 0. Level 25 cannot reach this test because of the cap above.
				if (this.intNowLv1 % 5 == 0 && this.intNowLv1 != 0)
				{
					// Gold is read back from the saved string, so long.Parse throws if the stored
					// text is not a whole number. The price comes from item1priceList at the
					// current level; for example, at level 10 the price is item1priceList[10].
					if (long.Parse(ObscuredPrefs.GetString("LongMoney")) >= this.item1priceList[this.intNowLv1])
					{
						// The gem check reads the saved diamond count, but the charge below is
						// taken from GameSystem.gs.diamond and then written back. Both are
						// expected to hold the same value at this point.
						if (ObscuredPrefs.GetInt("diamond") < 1200)
						{
							// Gold is sufficient but gems are not: only the gem shortage is
							// reported and nothing is charged.
							SoundManager.Instance.PlaySound("effect_sound_alert");
							buttonClick.bc.alertWindow_isOpened = true;
							this.alertMessage_message.text = "보석이 부족합니다.\n\n 보석은 상점에서 구매가능합니다.";
							this.alertMessage_window.SetActive(true);
						}
						else
						{
							// Gold is charged and saved before the roll, so a failed evolve still
							// costs the full price. The new total is saved as text to match the
							// string read by long.Parse above.
							GameSystem.gs.money -= this.item1priceList[this.intNowLv1];
							ObscuredPrefs.SetString("LongMoney", GameSystem.gs.money + string.Empty);
							ObscuredPrefs.Save();
							// The fixed evolve gem cost is saved the same way, directly after the
							// gold.
							GameSystem.gs.diamond -= 1200;
							ObscuredPrefs.SetInt("diamond", GameSystem.gs.diamond);
							ObscuredPrefs.Save();
							// With integer arguments, Random.Range excludes its upper bound, so
							// the roll is 1 to 100 inclusive.
							int roll = UnityEngine.Random.Range(1, 101);
							// The base rate is a whole-number percentage taken from the shared
							// table at the current level.
							int baseRate = this.item1persentList[this.intNowLv1];
							int rate = baseRate;
							// Only selections 4, 5 and 6 count in the evolve path, adding 5, 8 and
							// 12 points. A selection of 1 to 3 left over from the enhance panel
							// adds nothing here and consumes nothing.
							if (this.nowChked == 4)
							{
								rate = baseRate + 5;
								// One stone is removed from the stored count and its label is
								// redrawn from the new stored value. This happens before the roll,
								// so the stone is used up even if the attempt fails.
								ObscuredPrefs.SetInt("rev_dia1_cnt", ObscuredPrefs.GetInt("rev_dia1_cnt") - 1);
								this.sub_text2_1.text = "x" + ObscuredPrefs.GetInt("rev_dia1_cnt");
							}
							else if (this.nowChked == 5)
							{
								rate = baseRate + 8;
								ObscuredPrefs.SetInt("rev_dia2_cnt", ObscuredPrefs.GetInt("rev_dia2_cnt") - 1);
								this.sub_text2_2.text = "x" + ObscuredPrefs.GetInt("rev_dia2_cnt");
							}
							else if (this.nowChked == 6)
							{
								rate = baseRate + 12;
								ObscuredPrefs.SetInt("rev_dia3_cnt", ObscuredPrefs.GetInt("rev_dia3_cnt") - 1);
								this.sub_text2_3.text = "x" + ObscuredPrefs.GetInt("rev_dia3_cnt");
							}
							// The two logged rates do not yet include the package bonus added just
							// below.
							Debug.Log("1[시도]진화 강화률: " + baseRate);
							Debug.Log("1[시도]진화 강화률(진화석 사용): " + rate);
							Debug.Log("1[시도]진화 rannum: " + roll);
							// The +10 depends only on whether the key exists, not on its value.
							// This matches the +10% or +0% label that is set at the end of the
							// case.
							if (ObscuredPrefs.HasKey("isBuyed_spdEnhence"))
							{
								rate += 10;
								Debug.Log("고속성장패키지 구매시 확률 사용: " + rate);
							}
							else
							{
								Debug.Log("고속성장패키지 구매안함: " + rate);
							}
							// Success when roll is at most rate. For example, base 40 with
							// selection 5 gives 48, and the package makes 58: a roll of 58
							// succeeds and 59 fails. A rate of 100 or more always succeeds.
							if (roll <= rate)
							{
								// The alert flag on the shared buttonClick.bc instance is set
								// before the window is shown, the same order every alert in this
								// method uses.
								buttonClick.bc.alertWindow_isOpened = true;
								this.alertMessage_message.text = "진화에 성공하였습니다.";
								this.alertMessage_window.SetActive(true);
								this.sub_result.text = "성공!";
								SoundManager.Instance.PlaySound("effect_sound_button");
								// The new level is saved at once, before any label work, so the
								// stored level is already raised even if a later line throws.
								this.intNowLv1++;
								ObscuredPrefs.SetInt("pvp_intNowLv1", this.intNowLv1);
								ObscuredPrefs.Save();
								// Successful evolves raise mission_cnt_now12, while successful
								// enhances raise mission_cnt_now11.
								GameSystem.gs.mission_cnt_now12++;
								if (this.intNowLv1 == 25)
								{
									// Max layout: every label for the next attempt reads MAX, and
									// the stat is written from effectLv1[24].
									this.Txt_nowName[0].text = this.item1nameList[this.intNowRevLv1 - 1] + " +5강";
									this.Txt_nextName[0].text = "(다음 : MAX)";
									this.Txt_nowEffect[0].text = "현재: 체력 +" + this.effectLv1[this.intNowLv1 - 1];
									this.Txt_nextEffect[0].text = "다음: MAX";
									this.Txt_nowPersent[0].text = "진화 확률: MAX";
									this.txt_window1_buy_tab3_item1.text = "진  화";
									this.sub_persent.text = "MAX";
									this.sub_money_txt.text = "MAX";
									ObscuredPrefs.SetFloat("arhcer_HP_max", 500 + this.effectLv1[this.intNowLv1 - 1]);
									ObscuredPrefs.Save();
								}
								else
								{
									// An evolve always starts at 5, 10, 15 or 20 and lands on 6,
									// 11, 16 or 21. Each of these is 1 mod 5, so every successful
									// evolve advances intNowRevLv1 and saves it.
									if (this.intNowLv1 % 5 == 1)
									{
										this.intNowRevLv1++;
										ObscuredPrefs.SetInt("pvp_intNowRevLv1", this.intNowRevLv1);
										ObscuredPrefs.Save();
									}
									// step is the position within the current five-level tier. For
									// example, level 7 gives 2 and shows +2강, while level 10 gives
									// 0, which is turned into 5 so the tier's last level reads +5
									// and not +0.
									int step = this.intNowLv1 % 5;
									if (step == 0)
									{
										step = 5;
									}
									// The name comes from item1nameList at intNowRevLv1 - 1, so
									// the tier counter must be at least 1 once a level above 0 is
									// reached.
									this.Txt_nowName[0].text = this.item1nameList[this.intNowRevLv1 - 1] + " +" + step + "강";
									// Within a tier, the next label keeps the same name with step
									// + 1. At step 5, the next label switches to the next tier's
									// name at +1, read from index intNowRevLv1.
									if (step != 5)
									{
										this.Txt_nextName[0].text = "(다음 : " + this.item1nameList[this.intNowRevLv1 - 1] + " +" + (step + 1) + "강)";
									}
									else
									{
										this.Txt_nextName[0].text = "(다음 : " + this.item1nameList[this.intNowRevLv1] + " +1강)";
									}
									// The current effect is at index level - 1 and the next at
									// index level. Levels 1 to 24 reach indexes 0 to 24 here, so
									// effectLv1 needs at least 25 entries.
									this.Txt_nowEffect[0].text = "현재: 체력 +" + this.effectLv1[this.intNowLv1 - 1];
									this.Txt_nextEffect[0].text = "다음: 체력 +" + this.effectLv1[this.intNowLv1];
									// Max HP is stored as 500 plus the effect value, written as a
									// float; at level 3 it becomes 500 + effectLv1[2].
									ObscuredPrefs.SetFloat("arhcer_HP_max", 500 + this.effectLv1[this.intNowLv1 - 1]);
									ObscuredPrefs.Save();
									// The sub panel shows the rate and price of the next attempt
									// at the new level. The price is shown from the display
									// strings in strItem1priceList, not from the numeric table
									// used for charging.
									this.sub_persent.text = this.item1persentList[this.intNowLv1] + "%";
									this.sub_money_txt.text = this.strItem1priceList[this.intNowLv1];
									// Because an evolve lands on 1 mod 5, this test is false after
									// an evolve, so the item's labels fall back to the enhance
									// wording.
									if (this.intNowLv1 % 5 == 0 && this.intNowLv1 != 0)
									{
										this.Txt_nowPersent[0].text = "진화 확률: " + this.item1persentList[this.intNowLv1] + "%";
										this.txt_window1_buy_tab3_item1.text = "진  화";
									}
									else
									{
										this.Txt_nowPersent[0].text = "강화 확률: " + this.item1persentList[this.intNowLv1] + "%";
										this.txt_window1_buy_tab3_item1.text = "강  화";
									}
								}
								// A successful evolve always leaves a normal enhance level, so the
								// enhance button and gold bar are restored and the gem bar is
								// hidden.
								this.sub_bt_enhence.SetActive(true);
								this.sub_bt_rev.SetActive(false);
								this.sub_diaBar.SetActive(false);
								this.sub_moneyBar.SetActive(true);
								// initEquipItem runs last, after the level and stat keys are
								// saved.
								this.initEquipItem();
							}
							else
							{
								// On failure the level stays the same, so the same evolve is
								// offered again. Gold, gems and any selected stone have already
								// been taken.
								this.sub_result.text = "실패!!";
								buttonClick.bc.alertWindow_isOpened = true;
								this.alertMessage_message.text = "진화에 실패하였습니다. 진화석을 이용하시면\n\n 진화확률을 높일 수 있습니다.";
								this.alertMessage_window.SetActive(true);
								SoundManager.Instance.PlaySound("effect_sound_alert");
							}
						}
					}
					else
					{
						// Gold is short. The message also names gems when the saved diamond count
						// is below 1200. Nothing is charged in either branch.
						if (ObscuredPrefs.GetInt("diamond") < 1200)
						{
							buttonClick.bc.alertWindow_isOpened = true;
							this.alertMessage_message.text = "골드와 보석이 부족합니다.\n\n 골드와 보석은 상점에서 구매가능합니다.";
							this.alertMessage_window.SetActive(true);
						}
						else
						{
							buttonClick.bc.alertWindow_isOpened = true;
							this.alertMessage_message.text = "골드가 부족합니다.\n\n 골드는 상점에서 구매가능합니다.";
							this.alertMessage_window.SetActive(true);
						}
						// One alert sound covers both shortage messages.
						SoundManager.Instance.PlaySound("effect_sound_alert");
					}
				}
				else if (long.Parse(ObscuredPrefs.GetString("LongMoney")) >= this.item1priceList[this.intNowLv1])
				{
					// Normal enhance path, for levels 0 to 24 that are not multiples of 5. It
					// costs only gold, which is charged and saved before the roll, just as in the
					// evolve path.
					GameSystem.gs.money -= this.item1priceList[this.intNowLv1];
					ObscuredPrefs.SetString("LongMoney", GameSystem.gs.money + string.Empty);
					ObscuredPrefs.Save();
					// Same 1-to-100 roll and same shared rate table as the evolve path.
					int roll = UnityEngine.Random.Range(1, 101);
					int baseRate = this.item1persentList[this.intNowLv1];
					int rate = baseRate;
					// Only selections 1, 2 and 3 apply here, with bonuses of 5, 8 and 12 taken
					// from the enhence_dia counters. Evolve selections 4 to 6 are ignored in this
					// path.
					if (this.nowChked == 1)
					{
						rate = baseRate + 5;
						// Like the evolve stones, the count is decremented and its label redrawn
						// before the outcome is known.
						ObscuredPrefs.SetInt("enhence_dia1_cnt", ObscuredPrefs.GetInt("enhence_dia1_cnt") - 1);
						this.sub_text1_1.text = "x" + ObscuredPrefs.GetInt("enhence_dia1_cnt");
					}
					else if (this.nowChked == 2)
					{
						rate = baseRate + 8;
						ObscuredPrefs.SetInt("enhence_dia2_cnt", ObscuredPrefs.GetInt("enhence_dia2_cnt") - 1);
						this.sub_text1_2.text = "x" + ObscuredPrefs.GetInt("enhence_dia2_cnt");
					}
					else if (this.nowChked == 3)
					{
						rate = baseRate + 12;
						ObscuredPrefs.SetInt("enhence_dia3_cnt", ObscuredPrefs.GetInt("enhence_dia3_cnt") - 1);
						this.sub_text1_3.text = "x" + ObscuredPrefs.GetInt("enhence_dia3_cnt");
					}
					// These logs show the rate before the package bonus.
					Debug.Log("1[시도]강화 강화률: " + baseRate);
					Debug.Log("1[시도]강화 강화률(강화석 사용): " + rate);
					Debug.Log("1[시도]강화 rannum: " + roll);
					// The same key-presence bonus of 10 points is added after stones. For example,
					// base 70 with selection 3 gives 82, or 92 with the package.
					if (ObscuredPrefs.HasKey("isBuyed_spdEnhence"))
					{
						rate += 10;
						Debug.Log("고속성장패키지 구매시 확률 사용: " + rate);
					}
					else
					{
						Debug.Log("고속성장패키지 구매안함: " + rate);
					}
					// Success when roll is at most rate. A rate of 30 succeeds on rolls 1 to 30,
					// which is 30 of the 100 possible values.
					if (roll <= rate)
					{
						buttonClick.bc.alertWindow_isOpened = true;
						this.alertMessage_message.text = "강화에 성공하였습니다.";
						this.alertMessage_window.SetActive(true);
						this.sub_result.text = "성공!";
						SoundManager.Instance.PlaySound("effect_sound_button");
						// The level is saved before the labels are rebuilt.
						this.intNowLv1++;
						ObscuredPrefs.SetInt("pvp_intNowLv1", this.intNowLv1);
						ObscuredPrefs.Save();
						// Enhance successes count toward mission_cnt_now11.
						GameSystem.gs.mission_cnt_now11++;
						// Level 25 is reached only by an enhance from 24. The max layout shows MAX
						// everywhere and saves the final HP from effectLv1[24].
						if (this.intNowLv1 == 25)
						{
							this.Txt_nowName[0].text = this.item1nameList[this.intNowRevLv1 - 1] + " +5강";
							this.Txt_nextName[0].text = "(다음 : MAX)";
							this.Txt_nowEffect[0].text = "현재: 체력 +" + this.effectLv1[this.intNowLv1 - 1];
							this.Txt_nextEffect[0].text = "다음: MAX";
							this.Txt_nowPersent[0].text = "진화 확률: MAX";
							this.txt_window1_buy_tab3_item1.text = "진  화";
							this.sub_persent.text = "MAX";
							this.sub_money_txt.text = "MAX";
							ObscuredPrefs.SetFloat("arhcer_HP_max", 500 + this.effectLv1[this.intNowLv1 - 1]);
							ObscuredPrefs.Save();
						}
						else
						{
							// In the enhance path this is true only for the step from 0 to 1.
							// Levels 6, 11, 16 and 21 are reached only through an evolve, so this
							// first step is what moves the tier counter off its starting value.
							if (this.intNowLv1 % 5 == 1)
							{
								this.intNowRevLv1++;
								ObscuredPrefs.SetInt("pvp_intNowRevLv1", this.intNowRevLv1);
								ObscuredPrefs.Save();
							}
							// Same tier position rule as the evolve path: level 4 gives +4, and
							// level 5 gives 0, which is turned into +5.
							int step = this.intNowLv1 % 5;
							if (step == 0)
							{
								step = 5;
							}
							// When step is 5, the name still shows the current tier at +5, and the
							// next label below names the following tier at +1.
							this.Txt_nowName[0].text = this.item1nameList[this.intNowRevLv1 - 1] + " +" + step + "강";
							if (step != 5)
							{
								this.Txt_nextName[0].text = "(다음 : " + this.item1nameList[this.intNowRevLv1 - 1] + " +" + (step + 1) + "강)";
							}
							else
							{
								// Reads item1nameList at intNowRevLv1, one tier ahead, so the name
								// list needs an entry beyond the current tier whenever a tier's +5
								// level is shown.
								this.Txt_nextName[0].text = "(다음 : " + this.item1nameList[this.intNowRevLv1] + " +1강)";
							}
							// Current effect is at level - 1 and next at level. For example, level
							// 12 shows effectLv1[11] now and effectLv1[12] next.
							this.Txt_nowEffect[0].text = "현재: 체력 +" + this.effectLv1[this.intNowLv1 - 1];
							this.Txt_nextEffect[0].text = "다음: 체력 +" + this.effectLv1[this.intNowLv1];
							// Max HP is saved as 500 plus the current effect on every success
							// below 25.
							ObscuredPrefs.SetFloat("arhcer_HP_max", 500 + this.effectLv1[this.intNowLv1 - 1]);
							ObscuredPrefs.Save();
							// The sub panel shows the next attempt's rate and price at the new
							// level.
							this.sub_persent.text = this.item1persentList[this.intNowLv1] + "%";
							this.sub_money_txt.text = this.strItem1priceList[this.intNowLv1];
							// Landing on 5, 10, 15 or 20 switches the item's labels to evolve
							// wording and the evolve rate, because the next press there takes the
							// evolve path.
							if (this.intNowLv1 % 5 == 0 && this.intNowLv1 != 0)
							{
								this.Txt_nowPersent[0].text = "진화 확률: " + this.item1persentList[this.intNowLv1] + "%";
								this.txt_window1_buy_tab3_item1.text = "진  화";
							}
							else
							{
								this.Txt_nowPersent[0].text = "강화 확률: " + this.item1persentList[this.intNowLv1] + "%";
								this.txt_window1_buy_tab3_item1.text = "강  화";
							}
						}
						// Unlike the evolve path, an enhance can land on 5, 10, 15 or 20. The
						// panel then switches to evolve mode, with the gem bar and evolve button
						// shown. An enhance from 24 lands on 25, the top level, which keeps the
						// enhance layout, as init_pvp's own check does.
						if (this.intNowLv1 % 5 == 0 && this.intNowLv1 != 0 && this.intNowLv1 != 25)
						{
							this.sub_bt_enhence.SetActive(false);
							this.sub_bt_rev.SetActive(true);
							this.sub_diaBar.SetActive(true);
							this.sub_moneyBar.SetActive(true);
						}
						else
						{
							this.sub_bt_enhence.SetActive(true);
							this.sub_bt_rev.SetActive(false);
							this.sub_diaBar.SetActive(false);
							this.sub_moneyBar.SetActive(true);
						}
						// initEquipItem is called after the layout choice, so it runs with the
						// panel already switched.
						this.initEquipItem();
					}
					else
					{
						// Failed enhance: the level stays the same, and the gold and any chosen
						// stone are already spent.
						buttonClick.bc.alertWindow_isOpened = true;
						this.alertMessage_message.text = "강화에 실패하였습니다. 강화석을 이용하시면\n\n 강화확률을 높일 수 있습니다.";
						this.alertMessage_window.SetActive(true);
						this.sub_result.text = "실패!!";
						SoundManager.Instance.PlaySound("effect_sound_alert");
					}
				}
				else
				{
					// Not enough gold for a plain enhance. No gem check is made, since this path
					// costs none.
					SoundManager.Instance.PlaySound("effect_sound_alert");
					buttonClick.bc.alertWindow_isOpened = true;
					this.alertMessage_message.text = "골드가 부족합니다.\n\n 골드는 상점에서 구매가능합니다.";
					this.alertMessage_window.SetActive(true);
				}
			}
			else
			{
				// At the cap nothing is charged and no alert window opens; only the sound plays
				// and a log line is written.
				SoundManager.Instance.PlaySound("effect_sound_alert");
				Debug.Log("item1 max lv");
			}
			// 7 matches none of the stone values 1 to 6, so the next attempt gets no stone bonus
			// unless a stone is chosen again. This runs after every outcome of the case, including
			// failures and the max-level press.
			this.nowChked = 7;
			// The six stone check images get alpha 0 so that none appears selected.
			this.sub_check1_1.GetComponent<Image>().color = new Color(255f, 255f, 255f, 0f);
			this.sub_check1_2.GetComponent<Image>().color = new Color(255f, 255f, 255f, 0f);
			this.sub_check1_3.GetComponent<Image>().color = new Color(255f, 255f, 255f, 0f);
			this.sub_check2_1.GetComponent<Image>().color = new Color(255f, 255f, 255f, 0f);
			this.sub_check2_2.GetComponent<Image>().color = new Color(255f, 255f, 255f, 0f);
			this.sub_check2_3.GetComponent<Image>().color = new Color(255f, 255f, 255f, 0f);
			// sub_check3_1 is the one check image left with nonzero alpha after the reset.
			this.sub_check3_1.GetComponent<Image>().color = new Color(255f, 255f, 255f, 255f);
			// The label mirrors the package test used in the rate calculation, so it shows +10%
			// only when the key exists.
			if (ObscuredPrefs.HasKey("isBuyed_spdEnhence"))
			{
				this.sub_plus_persent.text = "+10%";
			}
			else
			{
				this.sub_plus_persent.text = "+0%";
			}
			break;
		// Item 2 follows the same flow with intNowLv2, intNowRevLv2, item2nameList, effectLv2 and
		// Txt index 1. Its stat is saved as an int under arhcer_def_max and labelled 방어력.
		case 2:
			// Log line only.
			Debug.Log("engenceBt_Click()! 시작 intNowLv2 : " + this.intNowLv2);
			// Same cap of 25: at or above it, only the alert sound plays before the shared reset.
			if (this.intNowLv2 < 25)
			{
				// Evolve gates at 5, 10, 15 and 20, with level 0 excluded, as for item 1.
				if (this.intNowLv2 % 5 == 0 && this.intNowLv2 != 0)
				{
					// Item 2 is priced from item1priceList with its own level, so two items at the
					// same level cost the same.
					if (long.Parse(ObscuredPrefs.GetString("LongMoney")) >= this.item1priceList[this.intNowLv2])
					{
						// The saved diamond count must reach 1200 before anything is charged.
						if (ObscuredPrefs.GetInt("diamond") < 1200)
						{
							SoundManager.Instance.PlaySound("effect_sound_alert");
							buttonClick.bc.alertWindow_isOpened = true;
							this.alertMessage_message.text = "보석이 부족합니다.\n\n 보석은 상점에서 구매가능합니다.";
							this.alertMessage_window.SetActive(true);
						}
						else
						{
							// Gold and then gems are taken from GameSystem.gs and each is saved
							// right away, before the roll.
							GameSystem.gs.money -= this.item1priceList[this.intNowLv2];
							ObscuredPrefs.SetString("LongMoney", GameSystem.gs.money + string.Empty);
							ObscuredPrefs.Save();
							GameSystem.gs.diamond -= 1200;
							ObscuredPrefs.SetInt("diamond", GameSystem.gs.diamond);
							ObscuredPrefs.Save();
							// Roll 1 to 100; evolve stones 4 to 6 and the package bonus are then
							// added to the level's base rate.
							int roll = UnityEngine.Random.Range(1, 101);
							int baseRate = this.item1persentList[this.intNowLv2];
							int rate = baseRate;
							// Each evolve stone selection removes one from its own counter, shared
							// with every other item's evolve path.
							if (this.nowChked == 4)
							{
								rate = baseRate + 5;
								ObscuredPrefs.SetInt("rev_dia1_cnt", ObscuredPrefs.GetInt("rev_dia1_cnt") - 1);
								this.sub_text2_1.text = "x" + ObscuredPrefs.GetInt("rev_dia1_cnt");
							}
							else if (this.nowChked == 5)
							{
								rate = baseRate + 8;
								ObscuredPrefs.SetInt("rev_dia2_cnt", ObscuredPrefs.GetInt("rev_dia2_cnt") - 1);
								this.sub_text2_2.text = "x" + ObscuredPrefs.GetInt("rev_dia2_cnt");
							}
							else if (this.nowChked == 6)
							{
								rate = baseRate + 12;
								ObscuredPrefs.SetInt("rev_dia3_cnt", ObscuredPrefs.GetInt("rev_dia3_cnt") - 1);
								this.sub_text2_3.text = "x" + ObscuredPrefs.GetInt("rev_dia3_cnt");
							}
							// The logs print the base rate and stone rate only; the package bonus
							// is logged separately below.
							Debug.Log("[시도]진화 강화률: " + baseRate);
							Debug.Log("[시도]진화 강화률(진화석 사용): " + rate);
							Debug.Log("[시도]진화 rannum: " + roll);
							// +10 when the package key exists, regardless of its value.
							if (ObscuredPrefs.HasKey("isBuyed_spdEnhence"))
							{
								rate += 10;
								Debug.Log("고속성장패키지 구매시 확률 사용: " + rate);
							}
							else
							{
								Debug.Log("고속성장패키지 구매안함: " + rate);
							}
							// For example, base 55 with selection 6 gives 67. Without the package,
							// rolls 1 to 67 succeed.
							if (roll <= rate)
							{
								buttonClick.bc.alertWindow_isOpened = true;
								this.alertMessage_message.text = "진화에 성공하였습니다.";
								this.alertMessage_window.SetActive(true);
								this.sub_result.text = "성공!";
								SoundManager.Instance.PlaySound("effect_sound_button");
								// The saved level goes up first; the tier counter and defense
								// value follow.
								this.intNowLv2++;
								ObscuredPrefs.SetInt("pvp_intNowLv2", this.intNowLv2);
								ObscuredPrefs.Save();
								// Evolve success counter, shared by all six items.
								GameSystem.gs.mission_cnt_now12++;
								if (this.intNowLv2 == 25)
								{
									this.Txt_nowName[1].text = this.item2nameList[this.intNowRevLv2 - 1] + " +5강";
									this.Txt_nextName[1].text = "(다음 : MAX)";
									this.Txt_nowEffect[1].text = "현재: 방어력 +" + this.effectLv2[this.intNowLv2 - 1];
									this.Txt_nextEffect[1].text = "다음: MAX";
									this.Txt_nowPersent[1].text = "진화 확률: MAX";
									this.txt_window1_buy_tab3_item2.text = "진  화";
									this.sub_persent.text = "MAX";
									this.sub_money_txt.text = "MAX";
									// Defense is saved as the raw effect value with no base
									// offset, unlike item 1's 500 + effect.
									ObscuredPrefs.SetInt("arhcer_def_max", this.effectLv2[this.intNowLv2 - 1]);
									ObscuredPrefs.Save();
								}
								else
								{
									// Evolve landings 6, 11, 16 and 21 all satisfy this test, so
									// intNowRevLv2 advances and is saved each time.
									if (this.intNowLv2 % 5 == 1)
									{
										this.intNowRevLv2++;
										ObscuredPrefs.SetInt("pvp_intNowRevLv2", this.intNowRevLv2);
										ObscuredPrefs.Save();
									}
									// step maps levels to 1 to 5 within a tier; 6 becomes +1 and
									// 10 becomes +5.
									int step = this.intNowLv2 % 5;
									if (step == 0)
									{
										step = 5;
									}
									this.Txt_nowName[1].text = this.item2nameList[this.intNowRevLv2 - 1] + " +" + step + "강";
									if (step != 5)
									{
										this.Txt_nextName[1].text = "(다음 : " + this.item2nameList[this.intNowRevLv2 - 1] + " +" + (step + 1) + "강)";
									}
									else
									{
										this.Txt_nextName[1].text = "(다음 : " + this.item2nameList[this.intNowRevLv2] + " +1강)";
									}
									this.Txt_nowEffect[1].text = "현재: 방어력 +" + this.effectLv2[this.intNowLv2 - 1];
									this.Txt_nextEffect[1].text = "다음: 방어력 +" + this.effectLv2[this.intNowLv2];
									// The defense key is rewritten on every success, so it always
									// holds the value for the newest level.
									ObscuredPrefs.SetInt("arhcer_def_max", this.effectLv2[this.intNowLv2 - 1]);
									ObscuredPrefs.Save();
									// Next-attempt rate and price for item 2 also come from the
									// item 1 tables.
									this.sub_persent.text = this.item1persentList[this.intNowLv2] + "%";
									this.sub_money_txt.text = this.strItem1priceList[this.intNowLv2];
									if (this.intNowLv2 % 5 == 0 && this.intNowLv2 != 0)
									{
										this.Txt_nowPersent[1].text = "진화 확률: " + this.item1persentList[this.intNowLv2] + "%";
										this.txt_window1_buy_tab3_item2.text = "진  화";
									}
									else
									{
										this.Txt_nowPersent[1].text = "강화 확률: " + this.item1persentList[this.intNowLv2] + "%";
										this.txt_window1_buy_tab3_item2.text = "강  화";
									}
								}
								// After an evolve the panel returns to the enhance layout, since
								// the new level is never a multiple of 5.
								this.sub_bt_enhence.SetActive(true);
								this.sub_bt_rev.SetActive(false);
								this.sub_diaBar.SetActive(false);
								this.sub_moneyBar.SetActive(true);
								this.initEquipItem();
							}
							else
							{
								// Failed evolve: the level stays at its gate. Gold, 1200 gems and
								// any evolve stone are already gone.
								buttonClick.bc.alertWindow_isOpened = true;
								this.alertMessage_message.text = "진화에 실패하였습니다. 진화석을 이용하시면\n\n 진화확률을 높일 수 있습니다.";
								this.alertMessage_window.SetActive(true);
								this.sub_result.text = "실패!!";
								SoundManager.Instance.PlaySound("effect_sound_alert");
							}
						}
					}
					else
					{
						// Gold short. The text depends on whether gems are also short; no charge
						// is made.
						if (ObscuredPrefs.GetInt("diamond") < 1200)
						{
							buttonClick.bc.alertWindow_isOpened = true;
							this.alertMessage_message.text = "골드와 보석이 부족합니다.\n\n 골드와 보석은 상점에서 구매가능합니다.";
							this.alertMessage_window.SetActive(true);
						}
						else
						{
							buttonClick.bc.alertWindow_isOpened = true;
							this.alertMessage_message.text = "골드가 부족합니다.\n\n 골드는 상점에서 구매가능합니다.";
							this.alertMessage_window.SetActive(true);
						}
						SoundManager.Instance.PlaySound("effect_sound_alert");
					}
				}
				else if (long.Parse(ObscuredPrefs.GetString("LongMoney")) >= this.item1priceList[this.intNowLv2])
				{
					// Plain enhance for item 2; gold is taken and saved before the roll.
					GameSystem.gs.money -= this.item1priceList[this.intNowLv2];
					ObscuredPrefs.SetString("LongMoney", GameSystem.gs.money + string.Empty);
					ObscuredPrefs.Save();
					int roll = UnityEngine.Random.Range(1, 101);
					int baseRate = this.item1persentList[this.intNowLv2];
					int rate = baseRate;
					// Enhance stones 1 to 3 add 5, 8 or 12 and remove one from the shared
					// enhence_dia counters.
					if (this.nowChked == 1)
					{
						rate = baseRate + 5;
						ObscuredPrefs.SetInt("enhence_dia1_cnt", ObscuredPrefs.GetInt("enhence_dia1_cnt") - 1);
						this.sub_text1_1.text = "x" + ObscuredPrefs.GetInt("enhence_dia1_cnt");
					}
					else if (this.nowChked == 2)
					{
						rate = baseRate + 8;
						ObscuredPrefs.SetInt("enhence_dia2_cnt", ObscuredPrefs.GetInt("enhence_dia2_cnt") - 1);
						this.sub_text1_2.text = "x" + ObscuredPrefs.GetInt("enhence_dia2_cnt");
					}
					else if (this.nowChked == 3)
					{
						rate = baseRate + 12;
						ObscuredPrefs.SetInt("enhence_dia3_cnt", ObscuredPrefs.GetInt("enhence_dia3_cnt") - 1);
						this.sub_text1_3.text = "x" + ObscuredPrefs.GetInt("enhence_dia3_cnt");
					}
					Debug.Log("[시도]강화 강화률: " + baseRate);
					Debug.Log("[시도]강화 강화률(강화석 사용): " + rate);
					Debug.Log("[시도]강화 rannum: " + roll);
					if (ObscuredPrefs.HasKey("isBuyed_spdEnhence"))
					{
						rate += 10;
						Debug.Log("고속성장패키지 구매시 확률 사용: " + rate);
					}
					else
					{
						Debug.Log("고속성장패키지 구매안함: " + rate);
					}
					// roll <= rate decides the outcome, the same as for item 1.
					if (roll <= rate)
					{
						buttonClick.bc.alertWindow_isOpened = true;
						this.alertMessage_message.text = "강화에 성공하였습니다.";
						this.alertMessage_window.SetActive(true);
						this.sub_result.text = "성공!";
						SoundManager.Instance.PlaySound("effect_sound_button");
						this.intNowLv2++;
						ObscuredPrefs.SetInt("pvp_intNowLv2", this.intNowLv2);
						ObscuredPrefs.Save();
						// Enhance successes for every item raise mission_cnt_now11.
						GameSystem.gs.mission_cnt_now11++;
						// 25 is reachable here only from 24. All next-attempt labels read MAX and
						// defense is saved from effectLv2[24].
						if (this.intNowLv2 == 25)
						{
							this.Txt_nowName[1].text = this.item2nameList[this.intNowRevLv2 - 1] + " +5강";
							this.Txt_nextName[1].text = "(다음 : MAX)";
							this.Txt_nowEffect[1].text = "현재: 방어력 +" + this.effectLv2[this.intNowLv2 - 1];
							this.Txt_nextEffect[1].text = "다음: MAX";
							this.Txt_nowPersent[1].text = "진화 확률: MAX";
							this.txt_window1_buy_tab3_item2.text = "진  화";
							this.sub_persent.text = "MAX";
							this.sub_money_txt.text = "MAX";
							// Final defense value at the top level.
							ObscuredPrefs.SetInt("arhcer_def_max", this.effectLv2[this.intNowLv2 - 1]);
							ObscuredPrefs.Save();
						}
						else
						{
							// In the enhance path only the step from 0 to 1 passes this test,
							// which moves intNowRevLv2 onto the first tier.
							if (this.intNowLv2 % 5 == 1)
							{
								this.intNowRevLv2++;
								ObscuredPrefs.SetInt("pvp_intNowRevLv2", this.intNowRevLv2);
								ObscuredPrefs.Save();
							}
							int step = this.intNowLv2 % 5;
							if (step == 0)
							{
								step = 5;
							}
							this.Txt_nowName[1].text = this.item2nameList[this.intNowRevLv2 - 1] + " +" + step + "강";
							if (step != 5)
							{
								this.Txt_nextName[1].text = "(다음 : " + this.item2nameList[this.intNowRevLv2 - 1] + " +" + (step + 1) + "강)";
							}
							else
							{
								this.Txt_nextName[1].text = "(다음 : " + this.item2nameList[this.intNowRevLv2] + " +1강)";
							}
							this.Txt_nowEffect[1].text = "현재: 방어력 +" + this.effectLv2[this.intNowLv2 - 1];
							this.Txt_nextEffect[1].text = "다음: 방어력 +" + this.effectLv2[this.intNowLv2];
							// Saved as an int, matching the int effect list.
							ObscuredPrefs.SetInt("arhcer_def_max", this.effectLv2[this.intNowLv2 - 1]);
							ObscuredPrefs.Save();
							this.sub_persent.text = this.item1persentList[this.intNowLv2] + "%";
							this.sub_money_txt.text = this.strItem1priceList[this.intNowLv2];
							if (this.intNowLv2 % 5 == 0 && this.intNowLv2 != 0)
							{
								this.Txt_nowPersent[1].text = "진화 확률: " + this.item1persentList[this.intNowLv2] + "%";
								this.txt_window1_buy_tab3_item2.text = "진  화";
							}
							else
							{
								this.Txt_nowPersent[1].text = "강화 확률: " + this.item1persentList[this.intNowLv2] + "%";
								this.txt_window1_buy_tab3_item2.text = "강  화";
							}
						}
						// An enhance that lands on 5, 10, 15 or 20 opens the evolve layout with
						// the gem bar. Level 25 is excluded and keeps the enhance layout.
						if (this.intNowLv2 % 5 == 0 && this.intNowLv2 != 0 && this.intNowLv2 != 25)
						{
							this.sub_bt_enhence.SetActive(false);
							this.sub_bt_rev.SetActive(true);
							this.sub_diaBar.SetActive(true);
							this.sub_moneyBar.SetActive(true);
						}
						else
						{
							this.sub_bt_enhence.SetActive(true);
							this.sub_bt_rev.SetActive(false);
							this.sub_diaBar.SetActive(false);
							this.sub_moneyBar.SetActive(true);
						}
						// Refresh after the layout switch and the saved values.
						this.initEquipItem();
					}
					else
					{
						// Failed enhance keeps the level; gold and any enhance stone are spent.
						buttonClick.bc.alertWindow_isOpened = true;
						this.alertMessage_message.text = "강화에 실패하였습니다. 강화석을 이용하시면\n\n 강화확률을 높일 수 있습니다.";
						this.alertMessage_window.SetActive(true);
						this.sub_result.text = "실패!!";
						SoundManager.Instance.PlaySound("effect_sound_alert");
					}
				}
				else
				{
					// No gold for an enhance: only the alert is shown, and the reset below still
					// clears any stone selection.
					buttonClick.bc.alertWindow_isOpened = true;
					this.alertMessage_message.text = "골드가 부족합니다.\n\n 골드는 상점에서 구매가능합니다.";
					this.alertMessage_window.SetActive(true);
					SoundManager.Instance.PlaySound("effect_sound_alert");
				}
			}
			else
			{
				// Item 2 at the cap: sound and log only.
				SoundManager.Instance.PlaySound("effect_sound_alert");
				Debug.Log("item2 max lv");
			}
			// The stone choice is cleared for the next attempt, as in case 1.
			this.nowChked = 7;
			this.sub_check1_1.GetComponent<Image>().color = new Color(255f, 255f, 255f, 0f);
			this.sub_check1_2.GetComponent<Image>().color = new Color(255f, 255f, 255f, 0f);
			this.sub_check1_3.GetComponent<Image>().color = new Color(255f, 255f, 255f, 0f);
			this.sub_check2_1.GetComponent<Image>().color = new Color(255f, 255f, 255f, 0f);
			this.sub_check2_2.GetComponent<Image>().color = new Color(255f, 255f, 255f, 0f);
			this.sub_check2_3.GetComponent<Image>().color = new Color(255f, 255f, 255f, 0f);
			// Same single visible check image after reset.
			this.sub_check3_1.GetComponent<Image>().color = new Color(255f, 255f, 255f, 255f);
			if (ObscuredPrefs.HasKey("isBuyed_spdEnhence"))
			{
				this.sub_plus_persent.text = "+10%";
			}
			else
			{
				this.sub_plus_persent.text = "+0%";
			}
			break;
		// Item 3 uses intNowLv3, intNowRevLv3, item3nameList and Txt index 2. Its attack speed is
		// shown from strEffectLv3 text but saved as a float from effectLv3 under arhcer_atk_apeed.
		case 3:
			Debug.Log("engenceBt_Click()! 시작 intNowLv3 : " + this.intNowLv3);
			// Same 25-level cap.
			if (this.intNowLv3 < 25)
			{
				// Evolve gate test, as for the other items.
				if (this.intNowLv3 % 5 == 0 && this.intNowLv3 != 0)
				{
					// Gold check against the shared price table at intNowLv3. long.Parse again
					// requires a numeric saved string.
					if (long.Parse(ObscuredPrefs.GetString("LongMoney")) >= this.item1priceList[this.intNowLv3])
					{
						if (ObscuredPrefs.GetInt("diamond") < 1200)
						{
							SoundManager.Instance.PlaySound("effect_sound_alert");
							buttonClick.bc.alertWindow_isOpened = true;
							this.alertMessage_message.text = "보석이 부족합니다.\n\n 보석은 상점에서 구매가능합니다.";
							this.alertMessage_window.SetActive(true);
						}
						else
						{
							// Costs come off before the roll, gold first and then the fixed 1200
							// gems, each saved immediately.
							GameSystem.gs.money -= this.item1priceList[this.intNowLv3];
							ObscuredPrefs.SetString("LongMoney", GameSystem.gs.money + string.Empty);
							ObscuredPrefs.Save();
							GameSystem.gs.diamond -= 1200;
							ObscuredPrefs.SetInt("diamond", GameSystem.gs.diamond);
							ObscuredPrefs.Save();
							// Roll 1 to 100 against the base rate plus any evolve stone and the
							// package bonus.
							int roll = UnityEngine.Random.Range(1, 101);
							int baseRate = this.item1persentList[this.intNowLv3];
							int rate = baseRate;
							// Evolve stones are counted only for selections 4 to 6. Each use is
							// saved and its label refreshed before the roll is judged.
							if (this.nowChked == 4)
							{
								rate = baseRate + 5;
								ObscuredPrefs.SetInt("rev_dia1_cnt", ObscuredPrefs.GetInt("rev_dia1_cnt") - 1);
								this.sub_text2_1.text = "x" + ObscuredPrefs.GetInt("rev_dia1_cnt");
							}
							else if (this.nowChked == 5)
							{
								rate = baseRate + 8;
								ObscuredPrefs.SetInt("rev_dia2_cnt", ObscuredPrefs.GetInt("rev_dia2_cnt") - 1);
								this.sub_text2_2.text = "x" + ObscuredPrefs.GetInt("rev_dia2_cnt");
							}
							else if (this.nowChked == 6)
							{
								rate = baseRate + 12;
								ObscuredPrefs.SetInt("rev_dia3_cnt", ObscuredPrefs.GetInt("rev_dia3_cnt") - 1);
								this.sub_text2_3.text = "x" + ObscuredPrefs.GetInt("rev_dia3_cnt");
							}
							Debug.Log("[시도]진화 강화률: " + baseRate);
							Debug.Log("[시도]진화 강화률(진화석 사용): " + rate);
							Debug.Log("[시도]진화 rannum: " + roll);
							if (ObscuredPrefs.HasKey("isBuyed_spdEnhence"))
							{
								rate += 10;
								Debug.Log("고속성장패키지 구매시 확률 사용: " + rate);
							}
							else
							{
								Debug.Log("고속성장패키지 구매안함: " + rate);
							}
							// For example, base 25 with no stone and the package gives 35, so
							// rolls 1 to 35 succeed.
							if (roll <= rate)
							{
								buttonClick.bc.alertWindow_isOpened = true;
								this.alertMessage_message.text = "진화에 성공하였습니다.";
								this.alertMessage_window.SetActive(true);
								this.sub_result.text = "성공!";
								SoundManager.Instance.PlaySound("effect_sound_button");
								// The level is saved before the tier and speed updates.
								this.intNowLv3++;
								ObscuredPrefs.SetInt("pvp_intNowLv3", this.intNowLv3);
								ObscuredPrefs.Save();
								GameSystem.gs.mission_cnt_now12++;
								if (this.intNowLv3 == 25)
								{
									this.Txt_nowName[2].text = this.item3nameList[this.intNowRevLv3 - 1] + " +5강";
									this.Txt_nextName[2].text = "(다음 : MAX)";
									// The speed label uses the text table strEffectLv3 with no +
									// sign, while the saved value comes from the numeric effectLv3
									// at the same index.
									this.Txt_nowEffect[2].text = "현재: 공속 " + this.strEffectLv3[this.intNowLv3 - 1];
									this.Txt_nextEffect[2].text = "다음: MAX";
									this.Txt_nowPersent[2].text = "진화 확률: MAX";
									this.txt_window1_buy_tab3_item3.text = "진  화";
									this.sub_persent.text = "MAX";
									this.sub_money_txt.text = "MAX";
									// Speed is saved as a float from effectLv3[24] at the top
									// level.
									ObscuredPrefs.SetFloat("arhcer_atk_apeed", this.effectLv3[this.intNowLv3 - 1]);
									ObscuredPrefs.Save();
								}
								else
								{
									// Every evolve success lands on 1 mod 5 and so moves
									// intNowRevLv3 to the next tier.
									if (this.intNowLv3 % 5 == 1)
									{
										this.intNowRevLv3++;
										ObscuredPrefs.SetInt("pvp_intNowRevLv3", this.intNowRevLv3);
										ObscuredPrefs.Save();
									}
									int step = this.intNowLv3 % 5;
									if (step == 0)
									{
										step = 5;
									}
									this.Txt_nowName[2].text = this.item3nameList[this.intNowRevLv3 - 1] + " +" + step + "강";
									if (step != 5)
									{
										this.Txt_nextName[2].text = "(다음 : " + this.item3nameList[this.intNowRevLv3 - 1] + " +" + (step + 1) + "강)";
									}
									else
									{
										this.Txt_nextName[2].text = "(다음 : " + this.item3nameList[this.intNowRevLv3] + " +1강)";
									}
									// Current and next speed text come from indexes level - 1 and
									// level of strEffectLv3, so that table also needs at least 25
									// entries.
									this.Txt_nowEffect[2].text = "현재: 공속 " + this.strEffectLv3[this.intNowLv3 - 1];
									this.Txt_nextEffect[2].text = "다음: 공속 " + this.strEffectLv3[this.intNowLv3];
									// The numeric speed at level - 1 is saved on each success
									// below 25.
									ObscuredPrefs.SetFloat("arhcer_atk_apeed", this.effectLv3[this.intNowLv3 - 1]);
									ObscuredPrefs.Save();
									this.sub_persent.text = this.item1persentList[this.intNowLv3] + "%";
									this.sub_money_txt.text = this.strItem1priceList[this.intNowLv3];
									if (this.intNowLv3 % 5 == 0 && this.intNowLv3 != 0)
									{
										this.Txt_nowPersent[2].text = "진화 확률: " + this.item1persentList[this.intNowLv3] + "%";
										this.txt_window1_buy_tab3_item3.text = "진  화";
									}
									else
									{
										this.Txt_nowPersent[2].text = "강화 확률: " + this.item1persentList[this.intNowLv3] + "%";
										this.txt_window1_buy_tab3_item3.text = "강  화";
									}
								}
								// Enhance layout after any evolve success.
								this.sub_bt_enhence.SetActive(true);
								this.sub_bt_rev.SetActive(false);
								this.sub_diaBar.SetActive(false);
								this.sub_moneyBar.SetActive(true);
								this.initEquipItem();
							}
							else
							{
								// Failed evolve: level unchanged, and gold, gems and any evolve
								// stone are consumed.
								buttonClick.bc.alertWindow_isOpened = true;
								this.alertMessage_message.text = "진화에 실패하였습니다. 진화석을 이용하시면\n\n 진화확률을 높일 수 있습니다.";
								this.alertMessage_window.SetActive(true);
								this.sub_result.text = "실패!!";
								SoundManager.Instance.PlaySound("effect_sound_alert");
							}
						}
					}
					else
					{
						// Gold shortage. The message names gems too when fewer than 1200 are
						// saved.
						if (ObscuredPrefs.GetInt("diamond") < 1200)
						{
							buttonClick.bc.alertWindow_isOpened = true;
							this.alertMessage_message.text = "골드와 보석이 부족합니다.\n\n 골드와 보석은 상점에서 구매가능합니다.";
							this.alertMessage_window.SetActive(true);
						}
						else
						{
							buttonClick.bc.alertWindow_isOpened = true;
							this.alertMessage_message.text = "골드가 부족합니다.\n\n 골드는 상점에서 구매가능합니다.";
							this.alertMessage_window.SetActive(true);
						}
						SoundManager.Instance.PlaySound("effect_sound_alert");
					}
				}
				else if (long.Parse(ObscuredPrefs.GetString("LongMoney")) >= this.item1priceList[this.intNowLv3])
				{
					// Plain enhance for item 3; gold is charged and saved before rolling.
					GameSystem.gs.money -= this.item1priceList[this.intNowLv3];
					ObscuredPrefs.SetString("LongMoney", GameSystem.gs.money + string.Empty);
					ObscuredPrefs.Save();
					int roll = UnityEngine.Random.Range(1, 101);
					int baseRate = this.item1persentList[this.intNowLv3];
					int rate = baseRate;
					// Enhance stones 1 to 3 raise the rate by 5, 8 or 12 and are consumed at once.
					if (this.nowChked == 1)
					{
						rate = baseRate + 5;
						ObscuredPrefs.SetInt("enhence_dia1_cnt", ObscuredPrefs.GetInt("enhence_dia1_cnt") - 1);
						this.sub_text1_1.text = "x" + ObscuredPrefs.GetInt("enhence_dia1_cnt");
					}
					else if (this.nowChked == 2)
					{
						rate = baseRate + 8;
						ObscuredPrefs.SetInt("enhence_dia2_cnt", ObscuredPrefs.GetInt("enhence_dia2_cnt") - 1);
						this.sub_text1_2.text = "x" + ObscuredPrefs.GetInt("enhence_dia2_cnt");
					}
					else if (this.nowChked == 3)
					{
						rate = baseRate + 12;
						ObscuredPrefs.SetInt("enhence_dia3_cnt", ObscuredPrefs.GetInt("enhence_dia3_cnt") - 1);
						this.sub_text1_3.text = "x" + ObscuredPrefs.GetInt("enhence_dia3_cnt");
					}
					Debug.Log("[시도]강화 강화률: " + baseRate);
					Debug.Log("[시도]강화 강화률(강화석 사용): " + rate);
					Debug.Log("[시도]강화 rannum: " + roll);
					if (ObscuredPrefs.HasKey("isBuyed_spdEnhence"))
					{
						rate += 10;
						Debug.Log("고속성장패키지 구매시 확률 사용: " + rate);
					}
					else
					{
						Debug.Log("고속성장패키지 구매안함: " + rate);
					}
					// Success if roll <= rate. For example, base 60 with selection 1 and no
					// package gives 65.
					if (roll <= rate)
					{
						buttonClick.bc.alertWindow_isOpened = true;
						this.alertMessage_message.text = "강화에 성공하였습니다.";
						this.alertMessage_window.SetActive(true);
						this.sub_result.text = "성공!";
						SoundManager.Instance.PlaySound("effect_sound_button");
						this.intNowLv3++;
						ObscuredPrefs.SetInt("pvp_intNowLv3", this.intNowLv3);
						ObscuredPrefs.Save();
						GameSystem.gs.mission_cnt_now11++;
						// Level 25 reached from 24: MAX labels, and the final speed is saved from
						// effectLv3[24].
						if (this.intNowLv3 == 25)
						{
							this.Txt_nowName[2].text = this.item3nameList[this.intNowRevLv3 - 1] + " +5강";
							this.Txt_nextName[2].text = "(다음 : MAX)";
							// Speed text at the top level comes from strEffectLv3[24].
							this.Txt_nowEffect[2].text = "현재: 공속 " + this.strEffectLv3[this.intNowLv3 - 1];
							this.Txt_nextEffect[2].text = "다음: MAX";
							this.Txt_nowPersent[2].text = "진화 확률: MAX";
							this.txt_window1_buy_tab3_item3.text = "진  화";
							this.sub_persent.text = "MAX";
							this.sub_money_txt.text = "MAX";
							// Float write for the final speed.
							ObscuredPrefs.SetFloat("arhcer_atk_apeed", this.effectLv3[this.intNowLv3 - 1]);
							ObscuredPrefs.Save();
						}
						else
						{
							// Only the step 0 to 1 reaches this in the enhance path, starting
							// intNowRevLv3 on its first tier.
							if (this.intNowLv3 % 5 == 1)
							{
								this.intNowRevLv3++;
								ObscuredPrefs.SetInt("pvp_intNowRevLv3", this.intNowRevLv3);
								ObscuredPrefs.Save();
							}
							int step = this.intNowLv3 % 5;
							if (step == 0)
							{
								step = 5;
							}
							this.Txt_nowName[2].text = this.item3nameList[this.intNowRevLv3 - 1] + " +" + step + "강";
							if (step != 5)
							{
								this.Txt_nextName[2].text = "(다음 : " + this.item3nameList[this.intNowRevLv3 - 1] + " +" + (step + 1) + "강)";
							}
							else
							{
								this.Txt_nextName[2].text = "(다음 : " + this.item3nameList[this.intNowRevLv3] + " +1강)";
							}
							this.Txt_nowEffect[2].text = "현재: 공속 " + this.strEffectLv3[this.intNowLv3 - 1];
							this.Txt_nextEffect[2].text = "다음: 공속 " + this.strEffectLv3[this.intNowLv3];
							// The saved speed follows the new level on every successful enhance.
							ObscuredPrefs.SetFloat("arhcer_atk_apeed", this.effectLv3[this.intNowLv3 - 1]);
							ObscuredPrefs.Save();
							this.sub_persent.text = this.item1persentList[this.intNowLv3] + "%";
							this.sub_money_txt.text = this.strItem1priceList[this.intNowLv3];
							if (this.intNowLv3 % 5 == 0 && this.intNowLv3 != 0)
							{
								this.Txt_nowPersent[2].text = "진화 확률: " + this.item1persentList[this.intNowLv3] + "%";
								this.txt_window1_buy_tab3_item3.text = "진  화";
							}
							else
							{
								this.Txt_nowPersent[2].text = "강화 확률: " + this.item1persentList[this.intNowLv3] + "%";
								this.txt_window1_buy_tab3_item3.text = "강  화";
							}
						}
						// Levels 5, 10, 15 and 20 switch to the evolve layout; level 25 stays in
						// the enhance layout.
						if (this.intNowLv3 % 5 == 0 && this.intNowLv3 != 0 && this.intNowLv3 != 25)
						{
							this.sub_bt_enhence.SetActive(false);
							this.sub_bt_rev.SetActive(true);
							this.sub_diaBar.SetActive(true);
							this.sub_moneyBar.SetActive(true);
						}
						else
						{
							this.sub_bt_enhence.SetActive(true);
							this.sub_bt_rev.SetActive(false);
							this.sub_diaBar.SetActive(false);
							this.sub_moneyBar.SetActive(true);
						}
						this.initEquipItem();
					}
					else
					{
						// Failed enhance: gold and stone are spent and the level is unchanged.
						buttonClick.bc.alertWindow_isOpened = true;
						this.alertMessage_message.text = "강화에 실패하였습니다. 강화석을 이용하시면\n\n 강화확률을 높일 수 있습니다.";
						this.alertMessage_window.SetActive(true);
						this.sub_result.text = "실패!!";
						SoundManager.Instance.PlaySound("effect_sound_alert");
					}
				}
				else
				{
					// Gold short for an enhance; no charge is made.
					buttonClick.bc.alertWindow_isOpened = true;
					this.alertMessage_message.text = "골드가 부족합니다.\n\n 골드는 상점에서 구매가능합니다.";
					this.alertMessage_window.SetActive(true);
					SoundManager.Instance.PlaySound("effect_sound_alert");
				}
			}
			else
			{
				// Item 3 at the cap: sound and log only.
				SoundManager.Instance.PlaySound("effect_sound_alert");
				Debug.Log("item3 max lv");
			}
			// Selection cleared and check images reset, as in the other cases.
			this.nowChked = 7;
			this.sub_check1_1.GetComponent<Image>().color = new Color(255f, 255f, 255f, 0f);
			this.sub_check1_2.GetComponent<Image>().color = new Color(255f, 255f, 255f, 0f);
			this.sub_check1_3.GetComponent<Image>().color = new Color(255f, 255f, 255f, 0f);
			this.sub_check2_1.GetComponent<Image>().color = new Color(255f, 255f, 255f, 0f);
			this.sub_check2_2.GetComponent<Image>().color = new Color(255f, 255f, 255f, 0f);
			this.sub_check2_3.GetComponent<Image>().color = new Color(255f, 255f, 255f, 0f);
			this.sub_check3_1.GetComponent<Image>().color = new Color(255f, 255f, 255f, 255f);
			if (ObscuredPrefs.HasKey("isBuyed_spdEnhence"))
			{
				this.sub_plus_persent.text = "+10%";
			}
			else
			{
				this.sub_plus_persent.text = "+0%";
			}
			break;
		// Item 4 uses intNowLv4, intNowRevLv4, item4nameList and Txt index 3. Its evasion is shown
		// as a percent with 회피 and saved as an int under arhcer_atk_avoid.
		case 4:
			Debug.Log("engenceBt_Click()! 시작 intNowLv4 : " + this.intNowLv4);
			// Cap at 25, as before.
			if (this.intNowLv4 < 25)
			{
				// Evolve gate at 5, 10, 15 and 20.
				if (this.intNowLv4 % 5 == 0 && this.intNowLv4 != 0)
				{
					// Gold is compared with the shared price table at intNowLv4.
					if (long.Parse(ObscuredPrefs.GetString("LongMoney")) >= this.item1priceList[this.intNowLv4])
					{
						if (ObscuredPrefs.GetInt("diamond") < 1200)
						{
							SoundManager.Instance.PlaySound("effect_sound_alert");
							buttonClick.bc.alertWindow_isOpened = true;
							this.alertMessage_message.text = "보석이 부족합니다.\n\n 보석은 상점에서 구매가능합니다.";
							this.alertMessage_window.SetActive(true);
						}
						else
						{
							// Gold then gems are charged and saved before the roll; a failure does
							// not refund either.
							GameSystem.gs.money -= this.item1priceList[this.intNowLv4];
							ObscuredPrefs.SetString("LongMoney", GameSystem.gs.money + string.Empty);
							ObscuredPrefs.Save();
							GameSystem.gs.diamond -= 1200;
							ObscuredPrefs.SetInt("diamond", GameSystem.gs.diamond);
							ObscuredPrefs.Save();
							int roll = UnityEngine.Random.Range(1, 101);
							int baseRate = this.item1persentList[this.intNowLv4];
							int rate = baseRate;
							// Evolve stone selections 4, 5 and 6 give +5, +8 and +12 and each
							// removes one stored stone.
							if (this.nowChked == 4)
							{
								rate = baseRate + 5;
								ObscuredPrefs.SetInt("rev_dia1_cnt", ObscuredPrefs.GetInt("rev_dia1_cnt") - 1);
								this.sub_text2_1.text = "x" + ObscuredPrefs.GetInt("rev_dia1_cnt");
							}
							else if (this.nowChked == 5)
							{
								rate = baseRate + 8;
								ObscuredPrefs.SetInt("rev_dia2_cnt", ObscuredPrefs.GetInt("rev_dia2_cnt") - 1);
								this.sub_text2_2.text = "x" + ObscuredPrefs.GetInt("rev_dia2_cnt");
							}
							else if (this.nowChked == 6)
							{
								rate = baseRate + 12;
								ObscuredPrefs.SetInt("rev_dia3_cnt", ObscuredPrefs.GetInt("rev_dia3_cnt") - 1);
								this.sub_text2_3.text = "x" + ObscuredPrefs.GetInt("rev_dia3_cnt");
							}
							Debug.Log("[시도]진화 강화률: " + baseRate);
							Debug.Log("[시도]진화 강화률(진화석 사용): " + rate);
							Debug.Log("[시도]진화 rannum: " + roll);
							if (ObscuredPrefs.HasKey("isBuyed_spdEnhence"))
							{
								rate += 10;
								Debug.Log("고속성장패키지 구매시 확률 사용: " + rate);
							}
							else
							{
								Debug.Log("고속성장패키지 구매안함: " + rate);
							}
							// For example, base 45 with selection 4 and the package gives 60; a
							// roll of 61 fails.
							if (roll <= rate)
							{
								buttonClick.bc.alertWindow_isOpened = true;
								this.alertMessage_message.text = "진화에 성공하였습니다.";
								this.alertMessage_window.SetActive(true);
								this.sub_result.text = "성공!";
								SoundManager.Instance.PlaySound("effect_sound_button");
								// The level is saved at once after success.
								this.intNowLv4++;
								ObscuredPrefs.SetInt("pvp_intNowLv4", this.intNowLv4);
								ObscuredPrefs.Save();
								GameSystem.gs.mission_cnt_now12++;
								if (this.intNowLv4 == 25)
								{
									this.Txt_nowName[3].text = this.item4nameList[this.intNowRevLv4 - 1] + " +5강";
									this.Txt_nextName[3].text = "(다음 : MAX)";
									// The evasion value is followed by % in the label; the saved
									// value is the bare integer.
									this.Txt_nowEffect[3].text = "현재: 회피 +" + this.effectLv4[this.intNowLv4 - 1] + "%";
									this.Txt_nextEffect[3].text = "다음: MAX";
									this.Txt_nowPersent[3].text = "진화 확률: MAX";
									this.txt_window1_buy_tab3_item4.text = "진  화";
									this.sub_persent.text = "MAX";
									this.sub_money_txt.text = "MAX";
									// Final evasion from effectLv4[24] at the top level.
									ObscuredPrefs.SetInt("arhcer_atk_avoid", this.effectLv4[this.intNowLv4 - 1]);
									ObscuredPrefs.Save();
								}
								else
								{
									// An evolve landing at 6, 11, 16 or 21 advances intNowRevLv4.
									if (this.intNowLv4 % 5 == 1)
									{
										this.intNowRevLv4++;
										ObscuredPrefs.SetInt("pvp_intNowRevLv4", this.intNowRevLv4);
										ObscuredPrefs.Save();
									}
									int step = this.intNowLv4 % 5;
									if (step == 0)
									{
										step = 5;
									}
									this.Txt_nowName[3].text = this.item4nameList[this.intNowRevLv4 - 1] + " +" + step + "강";
									if (step != 5)
									{
										this.Txt_nextName[3].text = "(다음 : " + this.item4nameList[this.intNowRevLv4 - 1] + " +" + (step + 1) + "강)";
									}
									else
									{
										this.Txt_nextName[3].text = "(다음 : " + this.item4nameList[this.intNowRevLv4] + " +1강)";
									}
									// Current and next evasion come from level - 1 and level, each
									// shown with a % sign.
									this.Txt_nowEffect[3].text = "현재: 회피 +" + this.effectLv4[this.intNowLv4 - 1] + "%";
									this.Txt_nextEffect[3].text = "다음: 회피 +" + this.effectLv4[this.intNowLv4] + "%";
									// The evasion key is rewritten with the new level's value.
									ObscuredPrefs.SetInt("arhcer_atk_avoid", this.effectLv4[this.intNowLv4 - 1]);
									ObscuredPrefs.Save();
									this.sub_persent.text = this.item1persentList[this.intNowLv4] + "%";
									this.sub_money_txt.text = this.strItem1priceList[this.intNowLv4];
									if (this.intNowLv4 % 5 == 0 && this.intNowLv4 != 0)
									{
										this.Txt_nowPersent[3].text = "진화 확률: " + this.item1persentList[this.intNowLv4] + "%";
										this.txt_window1_buy_tab3_item4.text = "진  화";
									}
									else
									{
										this.Txt_nowPersent[3].text = "강화 확률: " + this.item1persentList[this.intNowLv4] + "%";
										this.txt_window1_buy_tab3_item4.text = "강  화";
									}
								}
								// Enhance layout restored after an evolve success.
								this.sub_bt_enhence.SetActive(true);
								this.sub_bt_rev.SetActive(false);
								this.sub_diaBar.SetActive(false);
								this.sub_moneyBar.SetActive(true);
								this.initEquipItem();
							}
							else
							{
								// Failed evolve: level stays at the gate, and costs and any evolve
								// stone are not returned.
								buttonClick.bc.alertWindow_isOpened = true;
								this.alertMessage_message.text = "진화에 실패하였습니다. 진화석을 이용하시면\n\n 진화확률을 높일 수 있습니다.";
								this.alertMessage_window.SetActive(true);
								this.sub_result.text = "실패!!";
								SoundManager.Instance.PlaySound("effect_sound_alert");
							}
						}
					}
					else
					{
						// Gold shortage, with the gem shortage added to the message when diamonds
						// are under 1200.
						if (ObscuredPrefs.GetInt("diamond") < 1200)
						{
							buttonClick.bc.alertWindow_isOpened = true;
							this.alertMessage_message.text = "골드와 보석이 부족합니다.\n\n 골드와 보석은 상점에서 구매가능합니다.";
							this.alertMessage_window.SetActive(true);
						}
						else
						{
							buttonClick.bc.alertWindow_isOpened = true;
							this.alertMessage_message.text = "골드가 부족합니다.\n\n 골드는 상점에서 구매가능합니다.";
							this.alertMessage_window.SetActive(true);
						}
						SoundManager.Instance.PlaySound("effect_sound_alert");
					}
				}
				else if (long.Parse(ObscuredPrefs.GetString("LongMoney")) >= this.item1priceList[this.intNowLv4])
				{
					// Plain enhance for item 4, with gold only, charged and saved first.
					GameSystem.gs.money -= this.item1priceList[this.intNowLv4];
					ObscuredPrefs.SetString("LongMoney", GameSystem.gs.money + string.Empty);
					ObscuredPrefs.Save();
					int roll = UnityEngine.Random.Range(1, 101);
					int baseRate = this.item1persentList[this.intNowLv4];
					int rate = baseRate;
					// Enhance stones 1 to 3 apply here; evolve selections 4 to 6 give nothing in
					// this path.
					if (this.nowChked == 1)
					{
						rate = baseRate + 5;
						ObscuredPrefs.SetInt("enhence_dia1_cnt", ObscuredPrefs.GetInt("enhence_dia1_cnt") - 1);
						this.sub_text1_1.text = "x" + ObscuredPrefs.GetInt("enhence_dia1_cnt");
					}
					else if (this.nowChked == 2)
					{
						rate = baseRate + 8;
						ObscuredPrefs.SetInt("enhence_dia2_cnt", ObscuredPrefs.GetInt("enhence_dia2_cnt") - 1);
						this.sub_text1_2.text = "x" + ObscuredPrefs.GetInt("enhence_dia2_cnt");
					}
					else if (this.nowChked == 3)
					{
						rate = baseRate + 12;
						ObscuredPrefs.SetInt("enhence_dia3_cnt", ObscuredPrefs.GetInt("enhence_dia3_cnt") - 1);
						this.sub_text1_3.text = "x" + ObscuredPrefs.GetInt("enhence_dia3_cnt");
					}
					Debug.Log("[시도]강화 강화률: " + baseRate);
					Debug.Log("[시도]강화 강화률(강화석 사용): " + rate);
					Debug.Log("[시도]강화 rannum: " + roll);
					if (ObscuredPrefs.HasKey("isBuyed_spdEnhence"))
					{
						rate += 10;
						Debug.Log("고속성장패키지 구매시 확률 사용: " + rate);
					}
					else
					{
						Debug.Log("고속성장패키지 구매안함: " + rate);
					}
					// Success when roll <= rate.
					if (roll <= rate)
					{
						buttonClick.bc.alertWindow_isOpened = true;
						this.alertMessage_message.text = "강화에 성공하였습니다.";
						this.alertMessage_window.SetActive(true);
						this.sub_result.text = "성공!";
						SoundManager.Instance.PlaySound("effect_sound_button");
						this.intNowLv4++;
						ObscuredPrefs.SetInt("pvp_intNowLv4", this.intNowLv4);
						ObscuredPrefs.Save();
						GameSystem.gs.mission_cnt_now11++;
						// Top level reached from 24 by enhance; MAX labels and final evasion
						// saved.
						if (this.intNowLv4 == 25)
						{
							this.Txt_nowName[3].text = this.item4nameList[this.intNowRevLv4 - 1] + " +5강";
							this.Txt_nextName[3].text = "(다음 : MAX)";
							this.Txt_nowEffect[3].text = "현재: 회피 +" + this.effectLv4[this.intNowLv4 - 1] + "%";
							this.Txt_nextEffect[3].text = "다음: MAX";
							this.Txt_nowPersent[3].text = "진화 확률: MAX";
							this.txt_window1_buy_tab3_item4.text = "진  화";
							this.sub_persent.text = "MAX";
							this.sub_money_txt.text = "MAX";
							// Int write of effectLv4[24].
							ObscuredPrefs.SetInt("arhcer_atk_avoid", this.effectLv4[this.intNowLv4 - 1]);
							ObscuredPrefs.Save();
						}
						else
						{
							// Only the step from 0 to 1 advances the tier counter in this path.
							if (this.intNowLv4 % 5 == 1)
							{
								this.intNowRevLv4++;
								ObscuredPrefs.SetInt("pvp_intNowRevLv4", this.intNowRevLv4);
								ObscuredPrefs.Save();
							}
							int step = this.intNowLv4 % 5;
							if (step == 0)
							{
								step = 5;
							}
							this.Txt_nowName[3].text = this.item4nameList[this.intNowRevLv4 - 1] + " +" + step + "강";
							if (step != 5)
							{
								this.Txt_nextName[3].text = "(다음 : " + this.item4nameList[this.intNowRevLv4 - 1] + " +" + (step + 1) + "강)";
							}
							else
							{
								this.Txt_nextName[3].text = "(다음 : " + this.item4nameList[this.intNowRevLv4] + " +1강)";
							}
							this.Txt_nowEffect[3].text = "현재: 회피 +" + this.effectLv4[this.intNowLv4 - 1] + "%";
							this.Txt_nextEffect[3].text = "다음: 회피 +" + this.effectLv4[this.intNowLv4] + "%";
							// The evasion key is updated on every enhance success below 25.
							ObscuredPrefs.SetInt("arhcer_atk_avoid", this.effectLv4[this.intNowLv4 - 1]);
							ObscuredPrefs.Save();
							this.sub_persent.text = this.item1persentList[this.intNowLv4] + "%";
							this.sub_money_txt.text = this.strItem1priceList[this.intNowLv4];
							if (this.intNowLv4 % 5 == 0 && this.intNowLv4 != 0)
							{
								this.Txt_nowPersent[3].text = "진화 확률: " + this.item1persentList[this.intNowLv4] + "%";
								this.txt_window1_buy_tab3_item4.text = "진  화";
							}
							else
							{
								this.Txt_nowPersent[3].text = "강화 확률: " + this.item1persentList[this.intNowLv4] + "%";
								this.txt_window1_buy_tab3_item4.text = "강  화";
							}
						}
						// The evolve layout opens on landing at 5, 10, 15 or 20; level 25 keeps
						// the enhance layout.
						if (this.intNowLv4 % 5 == 0 && this.intNowLv4 != 0 && this.intNowLv4 != 25)
						{
							this.sub_bt_enhence.SetActive(false);
							this.sub_bt_rev.SetActive(true);
							this.sub_diaBar.SetActive(true);
							this.sub_moneyBar.SetActive(true);
						}
						else
						{
							this.sub_bt_enhence.SetActive(true);
							this.sub_bt_rev.SetActive(false);
							this.sub_diaBar.SetActive(false);
							this.sub_moneyBar.SetActive(true);
						}
						this.initEquipItem();
					}
					else
					{
						// Failed enhance: gold and any enhance stone spent, level kept.
						buttonClick.bc.alertWindow_isOpened = true;
						this.alertMessage_message.text = "강화에 실패하였습니다. 강화석을 이용하시면\n\n 강화확률을 높일 수 있습니다.";
						this.alertMessage_window.SetActive(true);
						this.sub_result.text = "실패!!";
						SoundManager.Instance.PlaySound("effect_sound_alert");
					}
				}
				else
				{
					// Not enough gold: alert only.
					buttonClick.bc.alertWindow_isOpened = true;
					this.alertMessage_message.text = "골드가 부족합니다.\n\n 골드는 상점에서 구매가능합니다.";
					this.alertMessage_window.SetActive(true);
					SoundManager.Instance.PlaySound("effect_sound_alert");
				}
			}
			else
			{
				SoundManager.Instance.PlaySound("effect_sound_alert");
				Debug.Log("item4 max lv");
			}
			// The stone selection and check images are cleared after every item-4 press.
			this.nowChked = 7;
			this.sub_check1_1.GetComponent<Image>().color = new Color(255f, 255f, 255f, 0f);
			this.sub_check1_2.GetComponent<Image>().color = new Color(255f, 255f, 255f, 0f);
			this.sub_check1_3.GetComponent<Image>().color = new Color(255f, 255f, 255f, 0f);
			this.sub_check2_1.GetComponent<Image>().color = new Color(255f, 255f, 255f, 0f);
			this.sub_check2_2.GetComponent<Image>().color = new Color(255f, 255f, 255f, 0f);
			this.sub_check2_3.GetComponent<Image>().color = new Color(255f, 255f, 255f, 0f);
			this.sub_check3_1.GetComponent<Image>().color = new Color(255f, 255f, 255f, 255f);
			if (ObscuredPrefs.HasKey("isBuyed_spdEnhence"))
			{
				this.sub_plus_persent.text = "+10%";
			}
			else
			{
				this.sub_plus_persent.text = "+0%";
			}
			break;
		// Item 5 uses intNowLv5, intNowRevLv5, item5nameList and Txt index 4. Its pierce value is
		// labelled 관통 and saved as an int under arhcer_pass.
		case 5:
			Debug.Log("engenceBt_Click()! 시작 intNowLv5 : " + this.intNowLv5);
			// Same cap; at 25 the case only plays the alert and writes a log line.
			if (this.intNowLv5 < 25)
			{
				// Evolve gate test.
				if (this.intNowLv5 % 5 == 0 && this.intNowLv5 != 0)
				{
					// Gold check against the shared price table at intNowLv5.
					if (long.Parse(ObscuredPrefs.GetString("LongMoney")) >= this.item1priceList[this.intNowLv5])
					{
						if (ObscuredPrefs.GetInt("diamond") < 1200)
						{
							SoundManager.Instance.PlaySound("effect_sound_alert");
							buttonClick.bc.alertWindow_isOpened = true;
							this.alertMessage_message.text = "보석이 부족합니다.\n\n 보석은 상점에서 구매가능합니다.";
							this.alertMessage_window.SetActive(true);
						}
						else
						{
							// Gold and gems are charged and saved before the roll.
							GameSystem.gs.money -= this.item1priceList[this.intNowLv5];
							ObscuredPrefs.SetString("LongMoney", GameSystem.gs.money + string.Empty);
							ObscuredPrefs.Save();
							GameSystem.gs.diamond -= 1200;
							ObscuredPrefs.SetInt("diamond", GameSystem.gs.diamond);
							ObscuredPrefs.Save();
							int roll = UnityEngine.Random.Range(1, 101);
							int baseRate = this.item1persentList[this.intNowLv5];
							int rate = baseRate;
							// Evolve stones 4 to 6 add 5, 8 or 12 and are each consumed by one.
							if (this.nowChked == 4)
							{
								rate = baseRate + 5;
								ObscuredPrefs.SetInt("rev_dia1_cnt", ObscuredPrefs.GetInt("rev_dia1_cnt") - 1);
								this.sub_text2_1.text = "x" + ObscuredPrefs.GetInt("rev_dia1_cnt");
							}
							else if (this.nowChked == 5)
							{
								rate = baseRate + 8;
								ObscuredPrefs.SetInt("rev_dia2_cnt", ObscuredPrefs.GetInt("rev_dia2_cnt") - 1);
								this.sub_text2_2.text = "x" + ObscuredPrefs.GetInt("rev_dia2_cnt");
							}
							else if (this.nowChked == 6)
							{
								rate = baseRate + 12;
								ObscuredPrefs.SetInt("rev_dia3_cnt", ObscuredPrefs.GetInt("rev_dia3_cnt") - 1);
								this.sub_text2_3.text = "x" + ObscuredPrefs.GetInt("rev_dia3_cnt");
							}
							Debug.Log("[시도]진화 강화률: " + baseRate);
							Debug.Log("[시도]진화 강화률(진화석 사용): " + rate);
							Debug.Log("[시도]진화 rannum: " + roll);
							if (ObscuredPrefs.HasKey("isBuyed_spdEnhence"))
							{
								rate += 10;
								Debug.Log("고속성장패키지 구매시 확률 사용: " + rate);
							}
							else
							{
								Debug.Log("고속성장패키지 구매안함: " + rate);
							}
							// For example, base 20 with selection 6 gives 32, or 42 with the
							// package.
							if (roll <= rate)
							{
								buttonClick.bc.alertWindow_isOpened = true;
								this.alertMessage_message.text = "진화에 성공하였습니다.";
								this.alertMessage_window.SetActive(true);
								this.sub_result.text = "성공!";
								SoundManager.Instance.PlaySound("effect_sound_button");
								this.intNowLv5++;
								ObscuredPrefs.SetInt("pvp_intNowLv5", this.intNowLv5);
								ObscuredPrefs.Save();
								GameSystem.gs.mission_cnt_now12++;
								if (this.intNowLv5 == 25)
								{
									this.Txt_nowName[4].text = this.item5nameList[this.intNowRevLv5 - 1] + " +5강";
									this.Txt_nextName[4].text = "(다음 : MAX)";
									// The pierce label shows the raw effect with a + sign.
									this.Txt_nowEffect[4].text = "현재: 관통 +" + this.effectLv5[this.intNowLv5 - 1];
									this.Txt_nextEffect[4].text = "다음: MAX";
									this.Txt_nowPersent[4].text = "진화 확률: MAX";
									this.txt_window1_buy_tab3_item5.text = "진  화";
									this.sub_persent.text = "MAX";
									this.sub_money_txt.text = "MAX";
									// Final pierce value from effectLv5[24].
									ObscuredPrefs.SetInt("arhcer_pass", this.effectLv5[this.intNowLv5 - 1]);
									ObscuredPrefs.Save();
								}
								else
								{
									// An evolve success always advances intNowRevLv5, because it
									// lands on 1 mod 5.
									if (this.intNowLv5 % 5 == 1)
									{
										this.intNowRevLv5++;
										ObscuredPrefs.SetInt("pvp_intNowRevLv5", this.intNowRevLv5);
										ObscuredPrefs.Save();
									}
									int step = this.intNowLv5 % 5;
									if (step == 0)
									{
										step = 5;
									}
									this.Txt_nowName[4].text = this.item5nameList[this.intNowRevLv5 - 1] + " +" + step + "강";
									if (step != 5)
									{
										this.Txt_nextName[4].text = "(다음 : " + this.item5nameList[this.intNowRevLv5 - 1] + " +" + (step + 1) + "강)";
									}
									else
									{
										this.Txt_nextName[4].text = "(다음 : " + this.item5nameList[this.intNowRevLv5] + " +1강)";
									}
									this.Txt_nowEffect[4].text = "현재: 관통 +" + this.effectLv5[this.intNowLv5 - 1];
									this.Txt_nextEffect[4].text = "다음: 관통 +" + this.effectLv5[this.intNowLv5];
									// The pierce key is updated to the new level's effect.
									ObscuredPrefs.SetInt("arhcer_pass", this.effectLv5[this.intNowLv5 - 1]);
									ObscuredPrefs.Save();
									this.sub_persent.text = this.item1persentList[this.intNowLv5] + "%";
									this.sub_money_txt.text = this.strItem1priceList[this.intNowLv5];
									if (this.intNowLv5 % 5 == 0 && this.intNowLv5 != 0)
									{
										this.Txt_nowPersent[4].text = "진화 확률: " + this.item1persentList[this.intNowLv5] + "%";
										this.txt_window1_buy_tab3_item5.text = "진  화";
									}
									else
									{
										this.Txt_nowPersent[4].text = "강화 확률: " + this.item1persentList[this.intNowLv5] + "%";
										this.txt_window1_buy_tab3_item5.text = "강  화";
									}
								}
								// Enhance layout after the evolve succeeds.
								this.sub_bt_enhence.SetActive(true);
								this.sub_bt_rev.SetActive(false);
								this.sub_diaBar.SetActive(false);
								this.sub_moneyBar.SetActive(true);
								this.initEquipItem();
							}
							else
							{
								// Failed evolve keeps the level; costs and stone are already
								// taken.
								buttonClick.bc.alertWindow_isOpened = true;
								this.alertMessage_message.text = "진화에 실패하였습니다. 진화석을 이용하시면\n\n 진화확률을 높일 수 있습니다.";
								this.alertMessage_window.SetActive(true);
								this.sub_result.text = "실패!!";
								SoundManager.Instance.PlaySound("effect_sound_alert");
							}
						}
					}
					else
					{
						// Gold shortage message, naming gems too when they are below 1200.
						if (ObscuredPrefs.GetInt("diamond") < 1200)
						{
							buttonClick.bc.alertWindow_isOpened = true;
							this.alertMessage_message.text = "골드와 보석이 부족합니다.\n\n 골드와 보석은 상점에서 구매가능합니다.";
							this.alertMessage_window.SetActive(true);
						}
						else
						{
							buttonClick.bc.alertWindow_isOpened = true;
							this.alertMessage_message.text = "골드가 부족합니다.\n\n 골드는 상점에서 구매가능합니다.";
							this.alertMessage_window.SetActive(true);
						}
						SoundManager.Instance.PlaySound("effect_sound_alert");
					}
				}
				else if (long.Parse(ObscuredPrefs.GetString("LongMoney")) >= this.item1priceList[this.intNowLv5])
				{
					// Plain enhance for item 5; gold is deducted and saved first.
					GameSystem.gs.money -= this.item1priceList[this.intNowLv5];
					ObscuredPrefs.SetString("LongMoney", GameSystem.gs.money + string.Empty);
					ObscuredPrefs.Save();
					int roll = UnityEngine.Random.Range(1, 101);
					int baseRate = this.item1persentList[this.intNowLv5];
					int rate = baseRate;
					// Enhance stones 1 to 3 raise the rate and are consumed before the roll.
					if (this.nowChked == 1)
					{
						rate = baseRate + 5;
						ObscuredPrefs.SetInt("enhence_dia1_cnt", ObscuredPrefs.GetInt("enhence_dia1_cnt") - 1);
						this.sub_text1_1.text = "x" + ObscuredPrefs.GetInt("enhence_dia1_cnt");
					}
					else if (this.nowChked == 2)
					{
						rate = baseRate + 8;
						ObscuredPrefs.SetInt("enhence_dia2_cnt", ObscuredPrefs.GetInt("enhence_dia2_cnt") - 1);
						this.sub_text1_2.text = "x" + ObscuredPrefs.GetInt("enhence_dia2_cnt");
					}
					else if (this.nowChked == 3)
					{
						rate = baseRate + 12;
						ObscuredPrefs.SetInt("enhence_dia3_cnt", ObscuredPrefs.GetInt("enhence_dia3_cnt") - 1);
						this.sub_text1_3.text = "x" + ObscuredPrefs.GetInt("enhence_dia3_cnt");
					}
					Debug.Log("[시도]강화 강화률: " + baseRate);
					Debug.Log("[시도]강화 강화률(강화석 사용): " + rate);
					Debug.Log("[시도]강화 rannum: " + roll);
					if (ObscuredPrefs.HasKey("isBuyed_spdEnhence"))
					{
						rate += 10;
						Debug.Log("고속성장패키지 구매시 확률 사용: " + rate);
					}
					else
					{
						Debug.Log("고속성장패키지 구매안함: " + rate);
					}
					// Success when roll <= rate.
					if (roll <= rate)
					{
						buttonClick.bc.alertWindow_isOpened = true;
						this.alertMessage_message.text = "강화에 성공하였습니다.";
						this.alertMessage_window.SetActive(true);
						this.sub_result.text = "성공!";
						SoundManager.Instance.PlaySound("effect_sound_button");
						this.intNowLv5++;
						ObscuredPrefs.SetInt("pvp_intNowLv5", this.intNowLv5);
						ObscuredPrefs.Save();
						GameSystem.gs.mission_cnt_now11++;
						// Level 25 via enhance from 24: MAX labels and final pierce saved.
						if (this.intNowLv5 == 25)
						{
							this.Txt_nowName[4].text = this.item5nameList[this.intNowRevLv5 - 1] + " +5강";
							this.Txt_nextName[4].text = "(다음 : MAX)";
							this.Txt_nowEffect[4].text = "현재: 관통 +" + this.effectLv5[this.intNowLv5 - 1];
							this.Txt_nextEffect[4].text = "다음: MAX";
							this.Txt_nowPersent[4].text = "진화 확률: MAX";
							this.txt_window1_buy_tab3_item5.text = "진  화";
							this.sub_persent.text = "MAX";
							this.sub_money_txt.text = "MAX";
							// Int write of effectLv5[24].
							ObscuredPrefs.SetInt("arhcer_pass", this.effectLv5[this.intNowLv5 - 1]);
							ObscuredPrefs.Save();
						}
						else
						{
							// Reached in this path only for 0 to 1, which sets the first tier.
							if (this.intNowLv5 % 5 == 1)
							{
								this.intNowRevLv5++;
								ObscuredPrefs.SetInt("pvp_intNowRevLv5", this.intNowRevLv5);
								ObscuredPrefs.Save();
							}
							int step = this.intNowLv5 % 5;
							if (step == 0)
							{
								step = 5;
							}
							this.Txt_nowName[4].text = this.item5nameList[this.intNowRevLv5 - 1] + " +" + step + "강";
							if (step != 5)
							{
								this.Txt_nextName[4].text = "(다음 : " + this.item5nameList[this.intNowRevLv5 - 1] + " +" + (step + 1) + "강)";
							}
							else
							{
								this.Txt_nextName[4].text = "(다음 : " + this.item5nameList[this.intNowRevLv5] + " +1강)";
							}
							this.Txt_nowEffect[4].text = "현재: 관통 +" + this.effectLv5[this.intNowLv5 - 1];
							this.Txt_nextEffect[4].text = "다음: 관통 +" + this.effectLv5[this.intNowLv5];
							// Pierce is saved on each successful enhance below 25.
							ObscuredPrefs.SetInt("arhcer_pass", this.effectLv5[this.intNowLv5 - 1]);
							ObscuredPrefs.Save();
							this.sub_persent.text = this.item1persentList[this.intNowLv5] + "%";
							this.sub_money_txt.text = this.strItem1priceList[this.intNowLv5];
							if (this.intNowLv5 % 5 == 0 && this.intNowLv5 != 0)
							{
								this.Txt_nowPersent[4].text = "진화 확률: " + this.item1persentList[this.intNowLv5] + "%";
								this.txt_window1_buy_tab3_item5.text = "진  화";
							}
							else
							{
								this.Txt_nowPersent[4].text = "강화 확률: " + this.item1persentList[this.intNowLv5] + "%";
								this.txt_window1_buy_tab3_item5.text = "강  화";
							}
						}
						// Landing on a gate below 25 switches to the evolve layout with the gem
						// bar.
						if (this.intNowLv5 % 5 == 0 && this.intNowLv5 != 0 && this.intNowLv5 != 25)
						{
							this.sub_bt_enhence.SetActive(false);
							this.sub_bt_rev.SetActive(true);
							this.sub_diaBar.SetActive(true);
							this.sub_moneyBar.SetActive(true);
						}
						else
						{
							this.sub_bt_enhence.SetActive(true);
							this.sub_bt_rev.SetActive(false);
							this.sub_diaBar.SetActive(false);
							this.sub_moneyBar.SetActive(true);
						}
						this.initEquipItem();
					}
					else
					{
						// Failed enhance: gold and stone spent.
						buttonClick.bc.alertWindow_isOpened = true;
						this.alertMessage_message.text = "강화에 실패하였습니다. 강화석을 이용하시면\n\n 강화확률을 높일 수 있습니다.";
						this.alertMessage_window.SetActive(true);
						this.sub_result.text = "실패!!";
						SoundManager.Instance.PlaySound("effect_sound_alert");
					}
				}
				else
				{
					// Not enough gold: alert only, nothing charged.
					buttonClick.bc.alertWindow_isOpened = true;
					this.alertMessage_message.text = "골드가 부족합니다.\n\n 골드는 상점에서 구매가능합니다.";
					this.alertMessage_window.SetActive(true);
					SoundManager.Instance.PlaySound("effect_sound_alert");
				}
			}
			else
			{
				// At the cap: sound plus a log line.
				SoundManager.Instance.PlaySound("effect_sound_alert");
				Debug.Log("item4 max lv");
			}
			// Selection reset, as in every item case.
			this.nowChked = 7;
			this.sub_check1_1.GetComponent<Image>().color = new Color(255f, 255f, 255f, 0f);
			this.sub_check1_2.GetComponent<Image>().color = new Color(255f, 255f, 255f, 0f);
			this.sub_check1_3.GetComponent<Image>().color = new Color(255f, 255f, 255f, 0f);
			this.sub_check2_1.GetComponent<Image>().color = new Color(255f, 255f, 255f, 0f);
			this.sub_check2_2.GetComponent<Image>().color = new Color(255f, 255f, 255f, 0f);
			this.sub_check2_3.GetComponent<Image>().color = new Color(255f, 255f, 255f, 0f);
			this.sub_check3_1.GetComponent<Image>().color = new Color(255f, 255f, 255f, 255f);
			if (ObscuredPrefs.HasKey("isBuyed_spdEnhence"))
			{
				this.sub_plus_persent.text = "+10%";
			}
			else
			{
				this.sub_plus_persent.text = "+0%";
			}
			break;
		// Item 6 uses intNowLv6, intNowRevLv6, item6nameList and Txt index 5. Its attack is
		// labelled 공격력 and saved as an int under arhcer_attack. Its evolve path writes extra log
		// lines.
		case 6:
			Debug.Log("engenceBt_Click()! 시작 intNowLv6 : " + this.intNowLv6);
			// Same cap of 25.
			if (this.intNowLv6 < 25)
			{
				// Evolve gate test.
				if (this.intNowLv6 % 5 == 0 && this.intNowLv6 != 0)
				{
					// Gold check at intNowLv6 in the shared price table.
					if (long.Parse(ObscuredPrefs.GetString("LongMoney")) >= this.item1priceList[this.intNowLv6])
					{
						if (ObscuredPrefs.GetInt("diamond") < 1200)
						{
							SoundManager.Instance.PlaySound("effect_sound_alert");
							buttonClick.bc.alertWindow_isOpened = true;
							this.alertMessage_message.text = "보석이 부족합니다.\n\n 보석은 상점에서 구매가능합니다.";
							this.alertMessage_window.SetActive(true);
						}
						else
						{
							// Gold, then 1200 gems, are taken and saved before the roll.
							GameSystem.gs.money -= this.item1priceList[this.intNowLv6];
							ObscuredPrefs.SetString("LongMoney", GameSystem.gs.money + string.Empty);
							ObscuredPrefs.Save();
							GameSystem.gs.diamond -= 1200;
							ObscuredPrefs.SetInt("diamond", GameSystem.gs.diamond);
							ObscuredPrefs.Save();
							int roll = UnityEngine.Random.Range(1, 101);
							int baseRate = this.item1persentList[this.intNowLv6];
							int rate = baseRate;
							// Evolve stones 4 to 6 give +5, +8 or +12 and each consumes one.
							if (this.nowChked == 4)
							{
								rate = baseRate + 5;
								ObscuredPrefs.SetInt("rev_dia1_cnt", ObscuredPrefs.GetInt("rev_dia1_cnt") - 1);
								this.sub_text2_1.text = "x" + ObscuredPrefs.GetInt("rev_dia1_cnt");
							}
							else if (this.nowChked == 5)
							{
								rate = baseRate + 8;
								ObscuredPrefs.SetInt("rev_dia2_cnt", ObscuredPrefs.GetInt("rev_dia2_cnt") - 1);
								this.sub_text2_2.text = "x" + ObscuredPrefs.GetInt("rev_dia2_cnt");
							}
							else if (this.nowChked == 6)
							{
								rate = baseRate + 12;
								ObscuredPrefs.SetInt("rev_dia3_cnt", ObscuredPrefs.GetInt("rev_dia3_cnt") - 1);
								this.sub_text2_3.text = "x" + ObscuredPrefs.GetInt("rev_dia3_cnt");
							}
							// These logs carry a 6 prefix; like the others, they show rates before
							// the package bonus.
							Debug.Log("6[시도]진화 강화률: " + baseRate);
							Debug.Log("6[시도]진화 강화률(진화석 사용): " + rate);
							Debug.Log("6[시도]진화 rannum: " + roll);
							if (ObscuredPrefs.HasKey("isBuyed_spdEnhence"))
							{
								rate += 10;
								Debug.Log("고속성장패키지 구매시 확률 사용: " + rate);
							}
							else
							{
								Debug.Log("고속성장패키지 구매안함: " + rate);
							}
							// For example, base 35 with selection 5 and no package gives 43; rolls
							// 1 to 43 succeed.
							if (roll <= rate)
							{
								// Log only, marking the success branch.
								Debug.Log("6진화시도");
								buttonClick.bc.alertWindow_isOpened = true;
								this.alertMessage_message.text = "진화에 성공하였습니다.";
								this.alertMessage_window.SetActive(true);
								this.sub_result.text = "성공!";
								SoundManager.Instance.PlaySound("effect_sound_button");
								// The saved level is raised before the extra logs and label
								// updates.
								this.intNowLv6++;
								ObscuredPrefs.SetInt("pvp_intNowLv6", this.intNowLv6);
								ObscuredPrefs.Save();
								// These logs print the level and the tier counter before the tier
								// counter is updated below.
								Debug.Log("intNowLv6 >>> " + this.intNowLv6);
								Debug.Log("intNowRevLv6 >>> " + this.intNowRevLv6);
								GameSystem.gs.mission_cnt_now12++;
								if (this.intNowLv6 == 25)
								{
									this.Txt_nowName[5].text = this.item6nameList[this.intNowRevLv6 - 1] + " +5강";
									this.Txt_nextName[5].text = "(다음 : MAX)";
									// The attack label uses the effect at level - 1.
									this.Txt_nowEffect[5].text = "현재: 공격력 +" + this.effectLv6[this.intNowLv6 - 1];
									this.Txt_nextEffect[5].text = "다음: MAX";
									this.Txt_nowPersent[5].text = "진화 확률: MAX";
									this.txt_window1_buy_tab3_item6.text = "진  화";
									this.sub_persent.text = "MAX";
									this.sub_money_txt.text = "MAX";
									// Final attack value from effectLv6[24].
									ObscuredPrefs.SetInt("arhcer_attack", this.effectLv6[this.intNowLv6 - 1]);
									ObscuredPrefs.Save();
								}
								else
								{
									// Evolve landings at 6, 11, 16 and 21 each advance
									// intNowRevLv6.
									if (this.intNowLv6 % 5 == 1)
									{
										this.intNowRevLv6++;
										ObscuredPrefs.SetInt("pvp_intNowRevLv6", this.intNowRevLv6);
										ObscuredPrefs.Save();
									}
									int step = this.intNowLv6 % 5;
									if (step == 0)
									{
										step = 5;
									}
									this.Txt_nowName[5].text = this.item6nameList[this.intNowRevLv6 - 1] + " +" + step + "강";
									if (step != 5)
									{
										this.Txt_nextName[5].text = "(다음 : " + this.item6nameList[this.intNowRevLv6 - 1] + " +" + (step + 1) + "강)";
									}
									else
									{
										this.Txt_nextName[5].text = "(다음 : " + this.item6nameList[this.intNowRevLv6] + " +1강)";
									}
									this.Txt_nowEffect[5].text = "현재: 공격력 +" + this.effectLv6[this.intNowLv6 - 1];
									this.Txt_nextEffect[5].text = "다음: 공격력 +" + this.effectLv6[this.intNowLv6];
									// The attack key is rewritten with the new level's value.
									ObscuredPrefs.SetInt("arhcer_attack", this.effectLv6[this.intNowLv6 - 1]);
									ObscuredPrefs.Save();
									this.sub_persent.text = this.item1persentList[this.intNowLv6] + "%";
									this.sub_money_txt.text = this.strItem1priceList[this.intNowLv6];
									if (this.intNowLv6 % 5 == 0 && this.intNowLv6 != 0)
									{
										this.Txt_nowPersent[5].text = "진화 확률: " + this.item1persentList[this.intNowLv6] + "%";
										this.txt_window1_buy_tab3_item6.text = "진  화";
									}
									else
									{
										this.Txt_nowPersent[5].text = "강화 확률: " + this.item1persentList[this.intNowLv6] + "%";
										this.txt_window1_buy_tab3_item6.text = "강  화";
									}
								}
								// Enhance layout after any evolve success.
								this.sub_bt_enhence.SetActive(true);
								this.sub_bt_rev.SetActive(false);
								this.sub_diaBar.SetActive(false);
								this.sub_moneyBar.SetActive(true);
								this.initEquipItem();
							}
							else
							{
								// Failure log; costs and stone are already consumed and the level
								// is unchanged.
								Debug.Log("6진화시도 실패?");
								buttonClick.bc.alertWindow_isOpened = true;
								this.alertMessage_message.text = "진화에 실패하였습니다. 진화석을 이용하시면\n\n 진화확률을 높일 수 있습니다.";
								this.alertMessage_window.SetActive(true);
								this.sub_result.text = "실패!!";
								SoundManager.Instance.PlaySound("effect_sound_alert");
							}
						}
					}
					else
					{
						// Gold shortage; gems are also named when fewer than 1200 are saved.
						if (ObscuredPrefs.GetInt("diamond") < 1200)
						{
							buttonClick.bc.alertWindow_isOpened = true;
							this.alertMessage_message.text = "골드와 보석이 부족합니다.\n\n 골드와 보석은 상점에서 구매가능합니다.";
							this.alertMessage_window.SetActive(true);
						}
						else
						{
							buttonClick.bc.alertWindow_isOpened = true;
							this.alertMessage_message.text = "골드가 부족합니다.\n\n 골드는 상점에서 구매가능합니다.";
							this.alertMessage_window.SetActive(true);
						}
						SoundManager.Instance.PlaySound("effect_sound_alert");
					}
				}
				else if (long.Parse(ObscuredPrefs.GetString("LongMoney")) >= this.item1priceList[this.intNowLv6])
				{
					// Plain enhance for item 6, with gold charged and saved first.
					GameSystem.gs.money -= this.item1priceList[this.intNowLv6];
					ObscuredPrefs.SetString("LongMoney", GameSystem.gs.money + string.Empty);
					ObscuredPrefs.Save();
					int roll = UnityEngine.Random.Range(1, 101);
					int baseRate = this.item1persentList[this.intNowLv6];
					int rate = baseRate;
					// Enhance stones 1 to 3 add 5, 8 or 12 and are consumed.
					if (this.nowChked == 1)
					{
						rate = baseRate + 5;
						ObscuredPrefs.SetInt("enhence_dia1_cnt", ObscuredPrefs.GetInt("enhence_dia1_cnt") - 1);
						this.sub_text1_1.text = "x" + ObscuredPrefs.GetInt("enhence_dia1_cnt");
					}
					else if (this.nowChked == 2)
					{
						rate = baseRate + 8;
						ObscuredPrefs.SetInt("enhence_dia2_cnt", ObscuredPrefs.GetInt("enhence_dia2_cnt") - 1);
						this.sub_text1_2.text = "x" + ObscuredPrefs.GetInt("enhence_dia2_cnt");
					}
					else if (this.nowChked == 3)
					{
						rate = baseRate + 12;
						ObscuredPrefs.SetInt("enhence_dia3_cnt", ObscuredPrefs.GetInt("enhence_dia3_cnt") - 1);
						this.sub_text1_3.text = "x" + ObscuredPrefs.GetInt("enhence_dia3_cnt");
					}
					// Logs print the rate before the package bonus.
					Debug.Log("6[시도]강화 강화률: " + baseRate);
					Debug.Log("6[시도]강화 강화률(강화석 사용): " + rate);
					Debug.Log("6[시도]강화 rannum: " + roll);
					if (ObscuredPrefs.HasKey("isBuyed_spdEnhence"))
					{
						rate += 10;
						Debug.Log("고속성장패키지 구매시 확률 사용: " + rate);
					}
					else
					{
						Debug.Log("고속성장패키지 구매안함: " + rate);
					}
					// Success when roll <= rate.
					if (roll <= rate)
					{
						buttonClick.bc.alertWindow_isOpened = true;
						this.alertMessage_message.text = "강화에 성공하였습니다.";
						this.alertMessage_window.SetActive(true);
						this.sub_result.text = "성공!";
						SoundManager.Instance.PlaySound("effect_sound_button");
						this.intNowLv6++;
						ObscuredPrefs.SetInt("pvp_intNowLv6", this.intNowLv6);
						ObscuredPrefs.Save();
						GameSystem.gs.mission_cnt_now11++;
						// Level 25 from 24: MAX labels and final attack saved.
						if (this.intNowLv6 == 25)
						{
							this.Txt_nowName[5].text = this.item6nameList[this.intNowRevLv6 - 1] + " +5강";
							this.Txt_nextName[5].text = "(다음 : MAX)";
							this.Txt_nowEffect[5].text = "현재: 공격력 +" + this.effectLv6[this.intNowLv6 - 1];
							this.Txt_nextEffect[5].text = "다음: MAX";
							this.Txt_nowPersent[5].text = "진화 확률: MAX";
							this.txt_window1_buy_tab3_item6.text = "진  화";
							this.sub_persent.text = "MAX";
							this.sub_money_txt.text = "MAX";
							// Int write of effectLv6[24].
							ObscuredPrefs.SetInt("arhcer_attack", this.effectLv6[this.intNowLv6 - 1]);
							ObscuredPrefs.Save();
						}
						else
						{
							// In the enhance path only the step 0 to 1 moves the tier counter.
							if (this.intNowLv6 % 5 == 1)
							{
								this.intNowRevLv6++;
								ObscuredPrefs.SetInt("pvp_intNowRevLv6", this.intNowRevLv6);
								ObscuredPrefs.Save();
							}
							int step = this.intNowLv6 % 5;
							if (step == 0)
							{
								step = 5;
							}
							this.Txt_nowName[5].text = this.item6nameList[this.intNowRevLv6 - 1] + " +" + step + "강";
							if (step != 5)
							{
								this.Txt_nextName[5].text = "(다음 : " + this.item6nameList[this.intNowRevLv6 - 1] + " +" + (step + 1) + "강)";
							}
							else
							{
								this.Txt_nextName[5].text = "(다음 : " + this.item6nameList[this.intNowRevLv6] + " +1강)";
							}
							this.Txt_nowEffect[5].text = "현재: 공격력 +" + this.effectLv6[this.intNowLv6 - 1];
							this.Txt_nextEffect[5].text = "다음: 공격력 +" + this.effectLv6[this.intNowLv6];
							// Attack is saved on every successful enhance below 25.
							ObscuredPrefs.SetInt("arhcer_attack", this.effectLv6[this.intNowLv6 - 1]);
							ObscuredPrefs.Save();
							this.sub_persent.text = this.item1persentList[this.intNowLv6] + "%";
							this.sub_money_txt.text = this.strItem1priceList[this.intNowLv6];
							if (this.intNowLv6 % 5 == 0 && this.intNowLv6 != 0)
							{
								this.Txt_nowPersent[5].text = "진화 확률: " + this.item1persentList[this.intNowLv6] + "%";
								this.txt_window1_buy_tab3_item6.text = "진  화";
							}
							else
							{
								this.Txt_nowPersent[5].text = "강화 확률: " + this.item1persentList[this.intNowLv6] + "%";
								this.txt_window1_buy_tab3_item6.text = "강  화";
							}
						}
						// The evolve layout opens at 5, 10, 15 and 20, but not at 25.
						if (this.intNowLv6 % 5 == 0 && this.intNowLv6 != 0 && this.intNowLv6 != 25)
						{
							this.sub_bt_enhence.SetActive(false);
							this.sub_bt_rev.SetActive(true);
							this.sub_diaBar.SetActive(true);
							this.sub_moneyBar.SetActive(true);
						}
						else
						{
							this.sub_bt_enhence.SetActive(true);
							this.sub_bt_rev.SetActive(false);
							this.sub_diaBar.SetActive(false);
							this.sub_moneyBar.SetActive(true);
						}
						this.initEquipItem();
					}
					else
					{
						// Failed enhance: gold and stone spent, level kept.
						buttonClick.bc.alertWindow_isOpened = true;
						this.alertMessage_message.text = "강화에 실패하였습니다. 강화석을 이용하시면\n\n 강화확률을 높일 수 있습니다.";
						this.alertMessage_window.SetActive(true);
						this.sub_result.text = "실패!!";
						SoundManager.Instance.PlaySound("effect_sound_alert");
					}
				}
				else
				{
					// Not enough gold: alert only.
					buttonClick.bc.alertWindow_isOpened = true;
					this.alertMessage_message.text = "골드가 부족합니다.\n\n 골드는 상점에서 구매가능합니다.";
					this.alertMessage_window.SetActive(true);
					SoundManager.Instance.PlaySound("effect_sound_alert");
				}
			}
			else
			{
				// At the cap: sound plus a log line.
				SoundManager.Instance.PlaySound("effect_sound_alert");
				Debug.Log("item4 max lv");
			}
			// The stone selection is cleared and the check images reset after every item-6 press.
			this.nowChked = 7;
			this.sub_check1_1.GetComponent<Image>().color = new Color(255f, 255f, 255f, 0f);
			this.sub_check1_2.GetComponent<Image>().color = new Color(255f, 255f, 255f, 0f);
			this.sub_check1_3.GetComponent<Image>().color = new Color(255f, 255f, 255f, 0f);
			this.sub_check2_1.GetComponent<Image>().color = new Color(255f, 255f, 255f, 0f);
			this.sub_check2_2.GetComponent<Image>().color = new Color(255f, 255f, 255f, 0f);
			this.sub_check2_3.GetComponent<Image>().color = new Color(255f, 255f, 255f, 0f);
			this.sub_check3_1.GetComponent<Image>().color = new Color(255f, 255f, 255f, 255f);
			if (ObscuredPrefs.HasKey("isBuyed_spdEnhence"))
			{
				this.sub_plus_persent.text = "+10%";
			}
			else
			{
				this.sub_plus_persent.text = "+0%";
			}
			break;
		// Any nowItem outside 1 to 6 lands here. It charges nothing, changes no level and leaves
		// nowChked and the check images as they were.
		default:
			// Only the alert sound and a fixed notice are shown.
			SoundManager.Instance.PlaySound("effect_sound_alert");
			buttonClick.bc.alertWindow_isOpened = true;
			// Fixed notice text; the alert flag above is set before the window opens, as in the
			// other branches.
			this.alertMessage_message.text = "2가지 PVP 강화시스템은 \n\n곧 업데이트될 예정입니다.";
			this.alertMessage_window.SetActive(true);
			break;
		}
	}
}
