/*
 * Fires one automatic arrow shot and then schedules itself to fire again, so a single call starts
 * a repeating chain of shots. Each shot plays a sound, resets both archer sprites and spawns an
 * arrow clone that iTween slides from left to right. When the passive is on, it also loads a trail
 * effect by resource name and slides that too. The current level index picks both the effect name
 * and its height and timing. Spawned objects are stored in ring slots that cycle through indexes 0
 * to 99.
 */
using UnityEngine;

public partial class allow : MonoBehaviour
{
    /// <summary>
    /// Resource names for the passive trail effect, read by int_allowLv_index; the 96 entries cover
    /// indexes 0 to 95, and any index outside that range falls back to the default chosen in
    /// autoAllowInapp.
    /// </summary>
    private static readonly string[] autoAllowEffectNames = new string[]
    {
        "allow_effect(1~3 불화살) 1",
        "allow_effect(1~3 불화살) 2",
        "allow_effect(1~3 불화살) 3",
        "allow_effect(4 모래폭풍화살1)",
        "allow_effect(5 모래폭풍화살2)",
        "allow_effect(6 모래폭풍화살3)",
        "allow_effect(7~9 미사일화살) 1",
        "allow_effect(7~9 미사일화살) 2",
        "allow_effect(7~9 미사일화살) 3",
        "allow_effect(10~12 물화살) 1",
        "allow_effect(10~12 물화살) 2",
        "allow_effect(10~12 물화살) 3",
        "allow_effect(13~15 나뭇잎화살) 1",
        "allow_effect(13~15 나뭇잎화살) 2",
        "allow_effect(13~15 나뭇잎화살) 3",
        "allow_effect(16~18 바람개비화살) 1",
        "allow_effect(16~18 바람개비화살) 2",
        "allow_effect(16~18 바람개비화살) 3",
        "allow_effect(19~21 독가스화살) 1",
        "allow_effect(19~21 독가스화살) 2",
        "allow_effect(19~21 독가스화살) 3",
        "allow_effect(22~24 쇠사슬화살) 1",
        "allow_effect(22~24 쇠사슬화살) 2",
        "allow_effect(22~24 쇠사슬화살) 3",
        "allow_effect(25~27 영혼의화살) 1",
        "allow_effect(25~27 영혼의화살) 2",
        "allow_effect(25~27 영혼의화살) 3",
        "allow_effect(28~30 눈보라화살) 1",
        "allow_effect(28~30 눈보라화살) 2",
        "allow_effect(28~30 눈보라화살) 3",
        "allow_effect(31~33 전기화살) 1",
        "allow_effect(31~33 전기화살) 2",
        "allow_effect(31~33 전기화살) 3",
        "allow_effect(34~36 정령의화살) 1",
        "allow_effect(34~36 정령의화살) 2",
        "allow_effect(34~36 정령의화살) 3",
        "allow_effect(37~39 고드름화살) 1",
        "allow_effect(37~39 고드름화살) 2",
        "allow_effect(37~39 고드름화살) 3",
        "allow_effect(40~42 피화살) 1",
        "allow_effect(40~42 피화살) 2",
        "allow_effect(40~42 피화살) 3",
        "allow_effect(43~45 화염방살) 1",
        "allow_effect(43~45 화염방살) 2",
        "allow_effect(43~45 화염방살) 3",
        "allow_effect(46~48 전파화살) 1",
        "allow_effect(46~48 전파화살) 2",
        "allow_effect(46~48 전파화살) 3",
        "allow_effect(49~51 광선화살) 1",
        "allow_effect(49~51 광선화살) 2",
        "allow_effect(49~51 광선화살) 3",
        "allow_effect(52~54 빛의화살) 1",
        "allow_effect(52~54 빛의화살) 2",
        "allow_effect(52~54 빛의화살) 3",
        "allow_effect(55~57 태양빛화살) 1",
        "allow_effect(55~57 태양빛화살) 2",
        "allow_effect(55~57 태양빛화살) 3",
        "allow_effect(58~60 반딫불화살) 1",
        "allow_effect(58~60 반딫불화살) 2",
        "allow_effect(58~60 반딫불화살) 3",
        "allow_effect(61 동그라미 화살)",
        "allow_effect(62 푸른암석 화살)",
        "allow_effect(63 비눗방울 화살)",
        "allow_effect(64 원기옥 화살)",
        "allow_effect(65 붉은원기옥 화살)",
        "allow_effect(66 UFO 화살)",
        "allow_effect(67 척추뼈 화살)",
        "allow_effect(68 영혼의심장 화살)",
        "allow_effect(69 닌자의표창 화살)",
        "allow_effect(70 꽃가루 화살)",
        "allow_effect(71 화살)",
        "allow_effect(72 화살)",
        "allow_effect(73 바나나껍질 화살)",
        "allow_effect(74 산호초 화살)",
        "allow_effect(75 피 화살)",
        "allow_effect(76 천사의방망이 화살)",
        "allow_effect(77 천사의원기옥 화살)",
        "allow_effect(78 구름 화살)",
        "allow_effect(79 다슬기 화살)",
        "allow_effect(80 음표 화살)",
        "allow_effect(81 악마의표식 화살)",
        "allow_effect(82 사각타일 화살)",
        "allow_effect(83 단풍낙옆 화살)",
        "allow_effect(84 골드 화살)",
        "allow_effect(85 돈다발 화살)",
        "allow_effect(86 돼지 화살)",
        "allow_effect(87 눈부신 화살)",
        "allow_effect(88 소행성 화살)",
        "allow_effect(89 보석 화살)",
        "allow_effect(90 갈매기부매랑 화살)",
        "allow_effect(91 세포 화살)",
        "allow_effect(92 영혼의실타래 화살)",
        "allow_effect(93 세균덩어리 화살)",
        "allow_effect(94 이런개나리같은 화살)",
        "allow_effect(95 이런시베리안 화살)",
        "allow_effect(96 빙신의 화살)"
    };

    public void autoAllowInapp()
    {
        SoundManager.Instance.PlaySound("effect_sound_allow");
        // Both the normal and fever archer get their first sprite, and archer_cut2 is invoked 0.1
        // s later.
        this.obj_man.GetComponent<SpriteRenderer>().sprite = this.spr_man[0];
        this.obj_man_fever.GetComponent<SpriteRenderer>().sprite = this.spr_man_fever[0];
        Invoke("archer_cut2", 0.1f);
        // randomY sets the shot's height: the clone flies at randomY - 1.2, and most effects use
        // an offset from the same value so they stay level with it.
        float randomY = Random.Range(0f, 0.5f);
        // Only indexes 48 to 50 use randomBeamY, which places the effect at a height unrelated to
        // the clone.
        float randomBeamY = Random.Range(-1.5f, 2f);
        float cloneTime = 5f;
        float effectY = randomY + 1f;
        float effectTime = 6.25f;
        // This default is the entry at index 59; it remains in use when the index is negative or
        // 96 or above.
        string effectName = "allow_effect(58~60 반딫불화살) 3";
        if (this.int_allowLv_index >= 0 && this.int_allowLv_index < autoAllowEffectNames.Length)
        {
            effectName = autoAllowEffectNames[this.int_allowLv_index];
        }
        // Unlisted indexes keep the defaults: the clone takes 5 s, and the effect takes 6.25 s at
        // randomY + 1. For example, randomY 0.3 puts the clone at -0.9 and the effect at 1.3.
        switch (this.int_allowLv_index)
        {
            case 0:
            case 1:
            case 2:
            case 3:
            case 4:
            case 5:
                effectTime = 6.34f;
                break;
            // Example: at index 7 with randomY 0.3, the clone runs at -0.9 over 4.038 s and the
            // effect at -1.1 over 4.438 s.
            case 6:
            case 7:
            case 8:
                cloneTime = 4.038f;
                effectY = randomY - 1.4f;
                effectTime = 4.438f;
                break;
            case 9:
            case 10:
            case 11:
                effectY = randomY;
                effectTime = 4.438f;
                break;
            case 24:
            case 25:
                effectY = -1.27f;
                break;
            case 26:
                effectY = -1.33f;
                break;
            case 30:
            case 31:
            case 32:
                effectY = -0.57f;
                break;
            case 39:
            case 40:
            case 41:
            case 42:
            case 43:
            case 44:
                effectY = randomY;
                break;
            case 48:
            case 49:
            case 50:
                effectY = randomBeamY + 1f;
                break;
        }
        // The clone starts at x -6, and the MoveTo below keeps the same y while carrying it to x
        // 15.
        this.obj_clone[this.index] = Instantiate(this.imageAllow, new Vector3(-6f, randomY - 1.2f, 0f), Quaternion.identity);
        iTween.MoveTo(this.obj_clone[this.index], iTween.Hash("x", 15f, "y", randomY - 1.2f, "time", cloneTime));
        // With the passive off, the effect slot at this index is not written and keeps whatever it
        // held before.
        if (this.isPassiveOn)
        {
            this.obj_effect_allow[this.index] = Instantiate(Resources.Load(effectName)) as GameObject;
            iTween.MoveTo(this.obj_effect_allow[this.index], iTween.Hash("x", 15f, "y", effectY, "time", effectTime));
        }
        this.obj_clone[this.index].SetActive(true);
        // The index wraps from 99 back to 0, so slot 0 is reused on the 101st shot and its stored
        // clone reference is replaced.
        this.index++;
        if (this.index == 100)
        {
            this.index = 0;
        }
        // Each run queues the next one 0.125 s later, which gives eight shots per second; every
        // extra outside call starts another chain that runs alongside this one.
        Invoke("autoAllowInapp", 0.125f);
    }
}
