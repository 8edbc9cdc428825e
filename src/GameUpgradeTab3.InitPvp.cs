/*
 * Loads or seeds the saved PvP equipment levels, then fills the upgrade tab's labels and lookup
 * tables from them. init_pvp reads eight upgrade levels and eight evolution levels from
 * ObscuredPrefs under "pvp_" keys; if the keys are absent, it saves the current field values as
 * the starting state. Slots 0 to 5 get a name and an effect label. Each name combines the
 * evolution tier with the upgrade level modulo 5, and each effect comes from a 25-entry table
 * indexed by level. All eight slots then get a chance label and a button caption from one shared
 * 26-entry table. Last, it fills a price table and its matching display strings.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Security.Cryptography;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class GameUpgradeTab3 : MonoBehaviour
{
  /*------------------------------------------------------------------------------------------
  * Function - PvP 플레이어 장비 강화 셋팅
  * ------------------------------------------------------------------------------------------ */
  public void init_pvp()
  {
    // Only the slot-1 key decides the branch. If "pvp_intNowLv1" exists, all eight levels are read
    // back and the other seven keys are assumed to exist too. Otherwise all eight are written.
    if (ObscuredPrefs.HasKey("pvp_intNowLv1"))
    {
      intNowLv1 = ObscuredPrefs.GetInt("pvp_intNowLv1");
      intNowLv2 = ObscuredPrefs.GetInt("pvp_intNowLv2");
      intNowLv3 = ObscuredPrefs.GetInt("pvp_intNowLv3");
      intNowLv4 = ObscuredPrefs.GetInt("pvp_intNowLv4");
      intNowLv5 = ObscuredPrefs.GetInt("pvp_intNowLv5");
      intNowLv6 = ObscuredPrefs.GetInt("pvp_intNowLv6");
      intNowLv7 = ObscuredPrefs.GetInt("pvp_intNowLv7");
      intNowLv8 = ObscuredPrefs.GetInt("pvp_intNowLv8");

    }
    else
    {
      // When no saved data exists, whatever the eight fields hold at this moment becomes the
      // stored starting state. So any defaults must be assigned before this method runs.
      ObscuredPrefs.SetInt("pvp_intNowLv1", intNowLv1);
      ObscuredPrefs.SetInt("pvp_intNowLv2", intNowLv2);
      ObscuredPrefs.SetInt("pvp_intNowLv3", intNowLv3);
      ObscuredPrefs.SetInt("pvp_intNowLv4", intNowLv4);
      ObscuredPrefs.SetInt("pvp_intNowLv5", intNowLv5);
      ObscuredPrefs.SetInt("pvp_intNowLv6", intNowLv6);
      ObscuredPrefs.SetInt("pvp_intNowLv7", intNowLv7);
      ObscuredPrefs.SetInt("pvp_intNowLv8", intNowLv8);

      // Save persists the new keys, so later calls find "pvp_intNowLv1" and take the read branch
      // instead of overwriting.
      ObscuredPrefs.Save();
    }

    // 진화 Lv //
    if (ObscuredPrefs.HasKey("pvp_intNowRevLv1"))
    {
      // Evolution levels use the same load-or-seed pattern. Their presence check uses its own key,
      // so the two sets can be seeded on different calls.
      intNowRevLv1 = ObscuredPrefs.GetInt("pvp_intNowRevLv1");
      intNowRevLv2 = ObscuredPrefs.GetInt("pvp_intNowRevLv2");
      intNowRevLv3 = ObscuredPrefs.GetInt("pvp_intNowRevLv3");
      intNowRevLv4 = ObscuredPrefs.GetInt("pvp_intNowRevLv4");
      intNowRevLv5 = ObscuredPrefs.GetInt("pvp_intNowRevLv5");
      intNowRevLv6 = ObscuredPrefs.GetInt("pvp_intNowRevLv6");
      intNowRevLv7 = ObscuredPrefs.GetInt("pvp_intNowRevLv7");
      intNowRevLv8 = ObscuredPrefs.GetInt("pvp_intNowRevLv8");
    }
    else
    {
      ObscuredPrefs.SetInt("pvp_intNowRevLv1", intNowRevLv1);
      ObscuredPrefs.SetInt("pvp_intNowRevLv2", intNowRevLv2);
      ObscuredPrefs.SetInt("pvp_intNowRevLv3", intNowRevLv3);
      ObscuredPrefs.SetInt("pvp_intNowRevLv4", intNowRevLv4);
      ObscuredPrefs.SetInt("pvp_intNowRevLv5", intNowRevLv5);
      ObscuredPrefs.SetInt("pvp_intNowRevLv6", intNowRevLv6);
      ObscuredPrefs.SetInt("pvp_intNowRevLv7", intNowRevLv7);
      ObscuredPrefs.SetInt("pvp_intNowRevLv8", intNowRevLv8);

      ObscuredPrefs.Save();
    }

    // Logs the slot-1 upgrade and evolution levels right after loading, so the values the labels
    // below are built from can be checked.
    Debug.Log("강화/진화 lv chk test: " + intNowLv1 + ", " + intNowRevLv1);

    /*=============================================================================*/
    // 개별 강화 초기세팅 // 
    /*=============================================================================*/
    item1nameList = new string[6] { "가죽털 갑옷", "청동 갑옷", "철 갑옷", "은 갑옷", "금 갑옷", "갑옷 MAX" };
    // The plus-level shown within a tier is the upgrade level modulo 5, with 0 mapped to 5. Level
    // 7 gives +2, and level 10 gives +5 rather than +0.
    int tempOpenLv1 = intNowLv1 % 5;
    if (tempOpenLv1 == 0) tempOpenLv1 = 5;

    // The evolution level picks the tier name. At 0 the base item is shown. Otherwise
    // item1nameList[intNowRevLv1 - 1] is the current tier and item1nameList[intNowRevLv1] the
    // next, so both indexes must stay within the six entries whenever they are reached.
    if (intNowRevLv1 == 0)
    {
      Txt_nowName[0].text = "기본 갑옷";
      Txt_nextName[0].text = "(다음 : 가죽털 갑옷 +1강)";
    }
    else if (intNowLv1 == 25)
    {
      // At the top level, 25, the name is fixed at +5 of the current tier and the next label reads
      // MAX. This check comes before the general branch, which would otherwise offer a following
      // tier.
      Txt_nowName[0].text = item1nameList[intNowRevLv1 - 1] + " +5강";
      Txt_nextName[0].text = "(다음 : MAX)";
    }
    else
    {
      Txt_nowName[0].text = item1nameList[intNowRevLv1 - 1] + " +" + tempOpenLv1 + "강";
      // Below +5 the next step stays in the same tier. At +5 it moves to +1 of the next tier.
      // Example: evolution 2 at level 10 shows name index 1 at +5, and the next label shows name
      // index 2 at +1.
      if (tempOpenLv1 != 5) Txt_nextName[0].text = "(다음 : " + item1nameList[intNowRevLv1 - 1] + " +" + (tempOpenLv1 + 1) + "강)";
      else Txt_nextName[0].text = "(다음 : " + item1nameList[intNowRevLv1] + " +1강)";
    }


    // Health bonus per upgrade level. Entry lv-1 is the bonus held at level lv and entry lv is the
    // next one, so the 25 entries cover levels 1 to 25 and level 0 has no entry.
    effectLv1 = new ObscuredInt[25];
    effectLv1[0] = 1000;
    effectLv1[1] = 2500;
    effectLv1[2] = 4000;
    effectLv1[3] = 5500;
    effectLv1[4] = 7000;

    effectLv1[5] = 10000;
    effectLv1[6] = 13000;
    effectLv1[7] = 15000;
    effectLv1[8] = 18000;
    effectLv1[9] = 21000;

    effectLv1[10] = 25000;
    effectLv1[11] = 27000;
    effectLv1[12] = 29000;
    effectLv1[13] = 31000;
    effectLv1[14] = 33000;

    effectLv1[15] = 41000;
    effectLv1[16] = 43000;
    effectLv1[17] = 47000;
    effectLv1[18] = 52000;
    effectLv1[19] = 54000;

    effectLv1[20] = 60000;
    effectLv1[21] = 63000;
    effectLv1[22] = 66000;
    effectLv1[23] = 69000;
    effectLv1[24] = 80000;

    // Level 0 uses literal texts because it has no table entry. Level 25 shows MAX because index
    // 25 is past the end. Example: level 3 shows current effectLv1[2] = 4000 and next effectLv1[3]
    // = 5500.
    if (intNowLv1 == 0)
    {
      Txt_nowEffect[0].text = "현재: 체력 +0";
      Txt_nextEffect[0].text = "다음: 체력 +1000";
    }
    else if (intNowLv1 == 25)
    {
      Txt_nowEffect[0].text = "현재: 체력 +" + effectLv1[intNowLv1 - 1];
      Txt_nextEffect[0].text = "다음: MAX";
    }
    else
    {
      Txt_nowEffect[0].text = "현재: 체력 +" + effectLv1[intNowLv1 - 1];
      Txt_nextEffect[0].text = "다음: 체력 +" + effectLv1[intNowLv1];
    }


    // Slot 1 repeats slot 0's name logic with its own level fields and name list.
    item2nameList = new string[6] { "가죽털 투구", "청동 투구", "철 투구", "은 투구", "금 투구", "투구 MAX" };
    int tempOpenLv2 = intNowLv2 % 5;
    if (tempOpenLv2 == 0) tempOpenLv2 = 5;

    if (intNowRevLv2 == 0)
    {
      Txt_nowName[1].text = "기본 투구";
      Txt_nextName[1].text = "(다음 : 가죽털 투구 +1강)";
    }
    else if (intNowLv2 == 25)
    {
      Txt_nowName[1].text = item2nameList[intNowRevLv2 - 1] + " +5강";
      Txt_nextName[1].text = "(다음 : MAX)";
    }
    else
    {
      Txt_nowName[1].text = item2nameList[intNowRevLv2 - 1] + " +" + tempOpenLv2 + "강";
      if (tempOpenLv2 != 5) Txt_nextName[1].text = "(다음 : " + item2nameList[intNowRevLv2 - 1] + " +" + (tempOpenLv2 + 1) + "강)";
      else Txt_nextName[1].text = "(다음 : " + item2nameList[intNowRevLv2] + " +1강)";
    }


    // Defense table, equal to the health table divided by 10 at every index (1000 to 100, 80000 to
    // 8000).
    effectLv2 = new ObscuredInt[25];
    effectLv2[0] = 100;
    effectLv2[1] = 250;
    effectLv2[2] = 400;
    effectLv2[3] = 550;
    effectLv2[4] = 700;

    effectLv2[5] = 1000;
    effectLv2[6] = 1300;
    effectLv2[7] = 1500;
    effectLv2[8] = 1800;
    effectLv2[9] = 2100;

    effectLv2[10] = 2500;
    effectLv2[11] = 2700;
    effectLv2[12] = 2900;
    effectLv2[13] = 3100;
    effectLv2[14] = 3300;

    effectLv2[15] = 4100;
    effectLv2[16] = 4300;
    effectLv2[17] = 4700;
    effectLv2[18] = 5200;
    effectLv2[19] = 5400;

    effectLv2[20] = 6000;
    effectLv2[21] = 6300;
    effectLv2[22] = 6600;
    effectLv2[23] = 6900;
    effectLv2[24] = 8000;

    // Same three cases as slot 0: level 0 literal, level 25 MAX, otherwise entries lv-1 and lv.
    if (intNowLv2 == 0)
    {
      Txt_nowEffect[1].text = "현재: 방어력 +0";
      Txt_nextEffect[1].text = "다음: 방어력 +100";
    }
    else if (intNowLv2 == 25)
    {
      Txt_nowEffect[1].text = "현재: 방어력 +" + effectLv2[intNowLv2 - 1];
      Txt_nextEffect[1].text = "다음: MAX";
    }
    else
    {
      Txt_nowEffect[1].text = "현재: 방어력 +" + effectLv2[intNowLv2 - 1];
      Txt_nextEffect[1].text = "다음: 방어력 +" + effectLv2[intNowLv2];
    }

    item3nameList = new string[6] { "가죽털 장갑", "청동 장갑", "철 장갑", "은 장갑", "금 장갑", "장갑 MAX" };
    int tempOpenLv3 = intNowLv3 % 5;
    if (tempOpenLv3 == 0) tempOpenLv3 = 5;

    if (intNowRevLv3 == 0)
    {
      Txt_nowName[2].text = "기본 장갑";
      Txt_nextName[2].text = "(다음 : 가죽털 장갑 +1강)";
    }
    else
    {
      // From this slot on, the current name is written first and then overwritten inside the
      // level-25 check. The visible result matches the check-first order used for slots 0 and 1.
      Txt_nowName[2].text = item3nameList[intNowRevLv3 - 1] + " +" + tempOpenLv3 + "강";
      if (intNowLv3 == 25)
      {
        Txt_nowName[2].text = item3nameList[intNowRevLv3 - 1] + " +5강";
        Txt_nextName[2].text = "(다음 : MAX)";
      }
      else if (tempOpenLv3 != 5) Txt_nextName[2].text = "(다음 : " + item3nameList[intNowRevLv3 - 1] + " +" + (tempOpenLv3 + 1) + "강)";
      else Txt_nextName[2].text = "(다음 : " + item3nameList[intNowRevLv3] + " +1강)";
    }

    // Attack-speed values drop by 0.02 per level through index 14, then by 0.01 down to 0.60.
    effectLv3 = new ObscuredFloat[25];

    effectLv3[0] = 0.98f;
    effectLv3[1] = 0.96f;
    effectLv3[2] = 0.94f;
    effectLv3[3] = 0.92f;
    effectLv3[4] = 0.90f;

    effectLv3[5] = 0.88f;
    effectLv3[6] = 0.86f;
    effectLv3[7] = 0.84f;
    effectLv3[8] = 0.82f;
    effectLv3[9] = 0.80f;

    effectLv3[10] = 0.78f;
    effectLv3[11] = 0.76f;
    effectLv3[12] = 0.74f;
    effectLv3[13] = 0.72f;
    effectLv3[14] = 0.70f;

    effectLv3[15] = 0.69f;
    effectLv3[16] = 0.68f;
    effectLv3[17] = 0.67f;
    effectLv3[18] = 0.66f;
    effectLv3[19] = 0.65f;

    effectLv3[20] = 0.64f;
    effectLv3[21] = 0.63f;
    effectLv3[22] = 0.62f;
    effectLv3[23] = 0.61f;
    effectLv3[24] = 0.60f;

    // Display strings kept index-aligned with effectLv3; the labels read only these strings, never
    // the floats. A change to one table needs the same change in the other.
    strEffectLv3 = new ObscuredString[25];

    strEffectLv3[0] = "0.98/s";
    strEffectLv3[1] = "0.96/s";
    strEffectLv3[2] = "0.94/s";
    strEffectLv3[3] = "0.92/s";
    strEffectLv3[4] = "0.90/s";

    strEffectLv3[5] = "0.88/s";
    strEffectLv3[6] = "0.86/s";
    strEffectLv3[7] = "0.84/s";
    strEffectLv3[8] = "0.82/s";
    strEffectLv3[9] = "0.80/s";

    strEffectLv3[10] = "0.78/s";
    strEffectLv3[11] = "0.76/s";
    strEffectLv3[12] = "0.74/s";
    strEffectLv3[13] = "0.72/s";
    strEffectLv3[14] = "0.70/s";

    strEffectLv3[15] = "0.69/s";
    strEffectLv3[16] = "0.68/s";
    strEffectLv3[17] = "0.67/s";
    strEffectLv3[18] = "0.66/s";
    strEffectLv3[19] = "0.65/s";

    strEffectLv3[20] = "0.64/s";
    strEffectLv3[21] = "0.63/s";
    strEffectLv3[22] = "0.62/s";
    strEffectLv3[23] = "0.61/s";
    strEffectLv3[24] = "0.60/s";


    // The level-0 baseline of 1.00/s has no table entry, so it is written literally, as is the
    // first step, 0.98/s.
    if (intNowLv3 == 0)
    {
      Txt_nowEffect[2].text = "현재: 공속 1.00/s";
      Txt_nextEffect[2].text = "다음: 공속 0.98/s";
    }
    else if (intNowLv3 == 25)
    {
      Txt_nowEffect[2].text = "현재: 공속 " + strEffectLv3[intNowLv3 - 1];
      Txt_nextEffect[2].text = "다음: MAX";
    }
    else
    {
      Txt_nowEffect[2].text = "현재: 공속 " + strEffectLv3[intNowLv3 - 1];
      Txt_nextEffect[2].text = "다음: 공속 " + strEffectLv3[intNowLv3];
    }

    // Slot 3 follows the slot-2 name layout with its own fields and list.
    item4nameList = new string[6] { "가죽털 신발", "청동 신발", "철 신발", "은 신발", "금 신발", "신발 MAX" };
    int tempOpenLv4 = intNowLv4 % 5;
    if (tempOpenLv4 == 0) tempOpenLv4 = 5;

    if (intNowRevLv4 == 0)
    {
      Txt_nowName[3].text = "기본 신발";
      Txt_nextName[3].text = "(다음 : 가죽털 신발 +1강)";
    }
    else
    {
      Txt_nowName[3].text = item4nameList[intNowRevLv4 - 1] + " +" + tempOpenLv4 + "강";
      if (intNowLv4 == 25)
      {
        Txt_nowName[3].text = item4nameList[intNowRevLv4 - 1] + " +5강";
        Txt_nextName[3].text = "(다음 : MAX)";
      }
      else if (tempOpenLv4 != 5) Txt_nextName[3].text = "(다음 : " + item4nameList[intNowRevLv4 - 1] + " +" + (tempOpenLv4 + 1) + "강)";
      else Txt_nextName[3].text = "(다음 : " + item4nameList[intNowRevLv4] + " +1강)";
    }

    // Evasion percent rises by 2 per level from 10 at level 1 to 56 at level 24, then jumps to 60
    // at level 25. The labels append "%".
    effectLv4 = new ObscuredInt[25];
    effectLv4[0] = 10;
    effectLv4[1] = 12;
    effectLv4[2] = 14;
    effectLv4[3] = 16;
    effectLv4[4] = 18;

    effectLv4[5] = 20;
    effectLv4[6] = 22;
    effectLv4[7] = 24;
    effectLv4[8] = 26;
    effectLv4[9] = 28;

    effectLv4[10] = 30;
    effectLv4[11] = 32;
    effectLv4[12] = 34;
    effectLv4[13] = 36;
    effectLv4[14] = 38;

    effectLv4[15] = 40;
    effectLv4[16] = 42;
    effectLv4[17] = 44;
    effectLv4[18] = 46;
    effectLv4[19] = 48;

    effectLv4[20] = 50;
    effectLv4[21] = 52;
    effectLv4[22] = 54;
    effectLv4[23] = 56;
    effectLv4[24] = 60;

    // Example: level 4 shows current effectLv4[3] = 16% and next effectLv4[4] = 18%.
    if (intNowLv4 == 0)
    {
      Txt_nowEffect[3].text = "현재: 회피 +0%";
      Txt_nextEffect[3].text = "다음: 회피 +10%";
    }
    else if (intNowLv4 == 25)
    {
      Txt_nowEffect[3].text = "현재: 회피 +" + effectLv4[intNowLv4 - 1] + "%";
      Txt_nextEffect[3].text = "다음: MAX";
    }
    else
    {
      Txt_nowEffect[3].text = "현재: 회피 +" + effectLv4[intNowLv4 - 1] + "%";
      Txt_nextEffect[3].text = "다음: 회피 +" + effectLv4[intNowLv4] + "%";
    }

    // Slot 4 uses the same name logic, with its own tier names and a different base name.
    item5nameList = new string[6] { "쇠 화살", "철 화살", "강철 화살", "은 화살", "최상급 화살", "화살 MAX" };
    int tempOpenLv5 = intNowLv5 % 5;
    if (tempOpenLv5 == 0) tempOpenLv5 = 5;

    if (intNowRevLv5 == 0)
    {
      Txt_nowName[4].text = "기본 화살";
      Txt_nextName[4].text = "(다음 : 쇠 화살 +1강)";
    }
    else
    {
      Txt_nowName[4].text = item5nameList[intNowRevLv5 - 1] + " +" + tempOpenLv5 + "강";
      if (intNowLv5 == 25)
      {
        Txt_nowName[4].text = item5nameList[intNowRevLv5 - 1] + " +5강";
        Txt_nextName[4].text = "(다음 : MAX)";
      }
      else if (tempOpenLv5 != 5) Txt_nextName[4].text = "(다음 : " + item5nameList[intNowRevLv5 - 1] + " +" + (tempOpenLv5 + 1) + "강)";
      else Txt_nextName[4].text = "(다음 : " + item5nameList[intNowRevLv5] + " +1강)";
    }

    // Penetration table, identical at every index to the defense table effectLv2.
    effectLv5 = new ObscuredInt[25];
    effectLv5[0] = 100;
    effectLv5[1] = 250;
    effectLv5[2] = 400;
    effectLv5[3] = 550;
    effectLv5[4] = 700;

    effectLv5[5] = 1000;
    effectLv5[6] = 1300;
    effectLv5[7] = 1500;
    effectLv5[8] = 1800;
    effectLv5[9] = 2100;

    effectLv5[10] = 2500;
    effectLv5[11] = 2700;
    effectLv5[12] = 2900;
    effectLv5[13] = 3100;
    effectLv5[14] = 3300;

    effectLv5[15] = 4100;
    effectLv5[16] = 4300;
    effectLv5[17] = 4700;
    effectLv5[18] = 5200;
    effectLv5[19] = 5400;

    effectLv5[20] = 6000;
    effectLv5[21] = 6300;
    effectLv5[22] = 6600;
    effectLv5[23] = 6900;
    effectLv5[24] = 8000;

    if (intNowLv5 == 0)
    {
      Txt_nowEffect[4].text = "현재: 관통 +0";
      Txt_nextEffect[4].text = "다음: 관통 +100";
    }
    else if (intNowLv5 == 25)
    {
      Txt_nowEffect[4].text = "현재: 관통 +" + effectLv5[intNowLv5 - 1];
      Txt_nextEffect[4].text = "다음: MAX";
    }
    else
    {
      Txt_nowEffect[4].text = "현재: 관통 +" + effectLv5[intNowLv5 - 1];
      Txt_nextEffect[4].text = "다음: 관통 +" + effectLv5[intNowLv5];
    }

    // Slot 5 uses the same name logic with its own tier names.
    item6nameList = new string[6] { "나무 활", "구리 활", "사파이어 활", "황금 활", "다이아 활", "활 MAX" };
    int tempOpenLv6 = intNowLv6 % 5;
    if (tempOpenLv6 == 0) tempOpenLv6 = 5;

    if (intNowRevLv6 == 0)
    {
      Txt_nowName[5].text = "기본 활";
      Txt_nextName[5].text = "(다음 : 나무 활 +1강)";
    }
    else
    {
      Txt_nowName[5].text = item6nameList[intNowRevLv6 - 1] + " +" + tempOpenLv6 + "강";
      if (intNowLv6 == 25)
      {
        Txt_nowName[5].text = item6nameList[intNowRevLv6 - 1] + " +5강";
        Txt_nextName[5].text = "(다음 : MAX)";
      }
      else if (tempOpenLv6 != 5) Txt_nextName[5].text = "(다음 : " + item6nameList[intNowRevLv6 - 1] + " +" + (tempOpenLv6 + 1) + "강)";
      else Txt_nextName[5].text = "(다음 : " + item6nameList[intNowRevLv6] + " +1강)";
    }


    // Attack table, equal to effectLv2 times 1.5 at every index (100 to 150, 8000 to 12000).
    effectLv6 = new ObscuredInt[25];
    effectLv6[0] = 150;
    effectLv6[1] = 375;
    effectLv6[2] = 600;
    effectLv6[3] = 825;
    effectLv6[4] = 1050;

    effectLv6[5] = 1500;
    effectLv6[6] = 1950;
    effectLv6[7] = 2250;
    effectLv6[8] = 2700;
    effectLv6[9] = 3150;

    effectLv6[10] = 3750;
    effectLv6[11] = 4050;
    effectLv6[12] = 4350;
    effectLv6[13] = 4650;
    effectLv6[14] = 4950;

    effectLv6[15] = 6150;
    effectLv6[16] = 6450;
    effectLv6[17] = 7050;
    effectLv6[18] = 7800;
    effectLv6[19] = 8100;

    effectLv6[20] = 9000;
    effectLv6[21] = 9450;
    effectLv6[22] = 9900;
    effectLv6[23] = 10350;
    effectLv6[24] = 12000;

    if (intNowLv6 == 0)
    {
      Txt_nowEffect[5].text = "현재: 공격력 +0";
      Txt_nextEffect[5].text = "다음: 공격력 +150";
    }
    else if (intNowLv6 == 25)
    {
      Txt_nowEffect[5].text = "현재: 공격력 +" + effectLv6[intNowLv6 - 1];
      Txt_nextEffect[5].text = "다음: MAX";
    }
    else
    {
      Txt_nowEffect[5].text = "현재: 공격력 +" + effectLv6[intNowLv6 - 1];
      Txt_nextEffect[5].text = "다음: 공격력 +" + effectLv6[intNowLv6];
    }

    // Success chance in percent, indexed by the current level 0 to 25 and shared by all eight
    // slots. Indexes 5, 10, 15 and 20 (values 13, 10, 7 and 3) are read as evolution chances.
    // Index 25 (value 0) is never displayed, because level 25 shows MAX.
    item1persentList = new int[26] { 100, 70, 60, 50, 40, 13, 60, 50, 40, 30,
                                              10, 50, 40, 30, 20, 7, 40, 30, 20, 10,
                                              3, 30, 20, 10, 3, 0 };

    // Levels 5, 10, 15 and 20 end a tier, so the label and button switch to evolve. Level 0 is
    // excluded explicitly, since 0 % 5 is also 0. Example: level 10 shows the evolution chance
    // item1persentList[10] = 10%.
    if (intNowLv1 % 5 == 0 && intNowLv1 != 0 && intNowLv1 != 25)
    {
      Txt_nowPersent[0].text = "진화 확률: " + item1persentList[intNowLv1] + "%";
      txt_window1_buy_tab3_item1.text = "진  화";
    }
    else if (intNowLv1 == 25)
    {
      Txt_nowPersent[0].text = "진화 확률: MAX";
      // Level 25 keeps the evolve caption on the button but shows MAX in place of a chance.
      txt_window1_buy_tab3_item1.text = "진  화";
    }
    else
    {
      Txt_nowPersent[0].text = "강화 확률: " + item1persentList[intNowLv1] + "%";
      txt_window1_buy_tab3_item1.text = "강  화";
    }

    if (intNowLv2 % 5 == 0 && intNowLv2 != 0 && intNowLv2 != 25)
    {
      Txt_nowPersent[1].text = "진화 확률: " + item1persentList[intNowLv2] + "%";
      txt_window1_buy_tab3_item2.text = "진  화";
    }
    else if (intNowLv2 == 25)
    {
      Txt_nowPersent[1].text = "진화 확률: MAX";
      txt_window1_buy_tab3_item2.text = "진  화";
    }
    else
    {
      // Example: level 7 is mid-tier, so the label shows the upgrade chance item1persentList[7] =
      // 50% and the button reads upgrade.
      Txt_nowPersent[1].text = "강화 확률: " + item1persentList[intNowLv2] + "%";
      txt_window1_buy_tab3_item2.text = "강  화";
    }

    if (intNowLv3 % 5 == 0 && intNowLv3 != 0 && intNowLv3 != 25)
    {
      Txt_nowPersent[2].text = "진화 확률: " + item1persentList[intNowLv3] + "%";
      txt_window1_buy_tab3_item3.text = "진  화";
    }
    else if (intNowLv3 == 25)
    {
      Txt_nowPersent[2].text = "진화 확률: MAX";
      txt_window1_buy_tab3_item3.text = "진  화";
    }
    else
    {
      Txt_nowPersent[2].text = "강화 확률: " + item1persentList[intNowLv3] + "%";
      txt_window1_buy_tab3_item3.text = "강  화";
    }

    if (intNowLv4 % 5 == 0 && intNowLv4 != 0 && intNowLv4 != 25)
    {
      Txt_nowPersent[3].text = "진화 확률: " + item1persentList[intNowLv4] + "%";
      txt_window1_buy_tab3_item4.text = "진  화";
    }
    else if (intNowLv4 == 25)
    {
      Txt_nowPersent[3].text = "진화 확률: MAX";
      txt_window1_buy_tab3_item4.text = "진  화";
    }
    else
    {
      Txt_nowPersent[3].text = "강화 확률: " + item1persentList[intNowLv4] + "%";
      txt_window1_buy_tab3_item4.text = "강  화";
    }

    if (intNowLv5 % 5 == 0 && intNowLv5 != 0 && intNowLv5 != 25)
    {
      Txt_nowPersent[4].text = "진화 확률: " + item1persentList[intNowLv5] + "%";
      txt_window1_buy_tab3_item5.text = "진  화";
    }
    else if (intNowLv5 == 25)
    {
      Txt_nowPersent[4].text = "진화 확률: MAX";
      txt_window1_buy_tab3_item5.text = "진  화";
    }
    else
    {
      Txt_nowPersent[4].text = "강화 확률: " + item1persentList[intNowLv5] + "%";
      txt_window1_buy_tab3_item5.text = "강  화";
    }

    if (intNowLv6 % 5 == 0 && intNowLv6 != 0 && intNowLv6 != 25)
    {
      Txt_nowPersent[5].text = "진화 확률: " + item1persentList[intNowLv6] + "%";
      txt_window1_buy_tab3_item6.text = "진  화";
    }
    else if (intNowLv6 == 25)
    {
      Txt_nowPersent[5].text = "진화 확률: MAX";
      txt_window1_buy_tab3_item6.text = "진  화";
    }
    else
    {
      Txt_nowPersent[5].text = "강화 확률: " + item1persentList[intNowLv6] + "%";
      txt_window1_buy_tab3_item6.text = "강  화";
    }

    // Slots 6 and 7 get only chance and button text here. This method sets no name or effect label
    // for them.
    if (intNowLv7 % 5 == 0 && intNowLv7 != 0 && intNowLv7 != 25)
    {
      Txt_nowPersent[6].text = "진화 확률: " + item1persentList[intNowLv7] + "%";
      txt_window1_buy_tab3_item7.text = "진  화";
    }
    else if (intNowLv7 == 25)
    {
      Txt_nowPersent[6].text = "진화 확률: MAX";
      txt_window1_buy_tab3_item7.text = "진  화";
    }
    else
    {
      Txt_nowPersent[6].text = "강화 확률: " + item1persentList[intNowLv7] + "%";
      txt_window1_buy_tab3_item7.text = "강  화";
    }

    // Slot 7 uses the same three-way choice, reading intNowLv8 and writing Txt_nowPersent[7].
    if (intNowLv8 % 5 == 0 && intNowLv8 != 0 && intNowLv8 != 25)
    {
      Txt_nowPersent[7].text = "진화 확률: " + item1persentList[intNowLv8] + "%";
      txt_window1_buy_tab3_item8.text = "진  화";
    }
    else if (intNowLv8 == 25)
    {
      Txt_nowPersent[7].text = "진화 확률: MAX";
      txt_window1_buy_tab3_item8.text = "진  화";
    }
    else
    {
      Txt_nowPersent[7].text = "강화 확률: " + item1persentList[intNowLv8] + "%";
      txt_window1_buy_tab3_item8.text = "강  화";
    }

    // The price table uses a long-based type because later entries exceed the int range. For
    // example, 2,500,000,000 is above 2,147,483,647, and C# types such integer literals as long.
    item1priceList = new ObscuredLong[25];
    strItem1priceList = new string[25];

    item1priceList[0] = 100000000;
    item1priceList[1] = 200000000;
    item1priceList[2] = 300000000;
    item1priceList[3] = 400000000;
    item1priceList[4] = 500000000;

    // Prices do not rise steadily. Entry 5 equals entry 4, and entries 10, 15 and 20, the tier-end
    // indexes in item1persentList, are each lower than the entry before them.
    item1priceList[5] = 500000000;
    item1priceList[6] = 2500000000;
    item1priceList[7] = 2600000000;
    item1priceList[8] = 2700000000;
    item1priceList[9] = 2900000000;

    item1priceList[10] = 1600000000;
    item1priceList[11] = 9500000000;
    item1priceList[12] = 12000000000;
    item1priceList[13] = 13000000000;
    item1priceList[14] = 14000000000;

    item1priceList[15] = 10000000000;
    item1priceList[16] = 70000000000;
    item1priceList[17] = 70000000000;
    item1priceList[18] = 68000000000;
    item1priceList[19] = 45000000000;

    item1priceList[20] = 22000000000;
    item1priceList[21] = 270000000000;
    item1priceList[22] = 190000000000;
    item1priceList[23] = 120000000000;
    item1priceList[24] = 45400000000;

    // Display prices in units of 억 (10^8), kept index-aligned with item1priceList: 100000000 is
    // "1억" and 45400000000 is "454억". Editing one table means editing the other to match.
    strItem1priceList[0] = "1억";
    strItem1priceList[1] = "2억";
    strItem1priceList[2] = "3억";
    strItem1priceList[3] = "4억";
    strItem1priceList[4] = "5억";

    strItem1priceList[5] = "5억";
    strItem1priceList[6] = "25억";
    strItem1priceList[7] = "26억";
    strItem1priceList[8] = "27억";
    strItem1priceList[9] = "29억";

    strItem1priceList[10] = "16억";
    strItem1priceList[11] = "95억";
    strItem1priceList[12] = "120억";
    strItem1priceList[13] = "130억";
    strItem1priceList[14] = "140억";

    strItem1priceList[15] = "100억";
    strItem1priceList[16] = "700억";
    strItem1priceList[17] = "700억";
    strItem1priceList[18] = "680억";
    strItem1priceList[19] = "450억";

    strItem1priceList[20] = "220억";
    strItem1priceList[21] = "2700억";
    strItem1priceList[22] = "1900억";
    strItem1priceList[23] = "1200억";
    strItem1priceList[24] = "454억";

  }
}
