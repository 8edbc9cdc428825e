/*
 * Builds the artifact state for one scene component. There are five artifact groups of nine slots
 * each, and their owned counts are loaded from ObscuredPrefs, or created as zero on first run.
 * Each slot also gets a constant effect value, a display name and an effect text. Start does all
 * the work in a fixed order: it publishes the static instance, loads or creates each group's nine
 * counts, runs a one-time rewrite of stored PvP level and count keys for certain gameID values
 * (guarded by the update_err key), makes sure the five isMax keys exist, and then fills the effect
 * and text tables. Index i means the same slot in a group's count, effect, name and effect-text
 * arrays, and all of these arrays stay null until Start has run.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// As a MonoBehaviour this class has no constructor logic; Unity calls Start once before the
/// component's first Update, and Start is where every field below gets its value.
/// </summary>
public class artifactManager : MonoBehaviour
{
	/// <summary>
	/// Static handle set to the instance whose Start ran last. It stays unset until that Start
	/// runs, and Unity does not order Start calls across scripts, so code reading it from Awake or
	/// from another Start may find it empty.
	/// </summary>
	public static artifactManager am;

	/// <summary>
	/// Owned count per slot for group 1, read from keys artifact1_cnt[0] to artifact1_cnt[8];
	/// groups 2 to 5 use the same key pattern with their own prefix. ObscuredInt keeps the value
	/// encoded in memory and converts implicitly to and from int, which is why ints and GetInt
	/// results are assigned straight into these arrays.
	/// </summary>
	public ObscuredInt[] artifact1_cnt;
	public ObscuredInt[] artifact2_cnt;
	public ObscuredInt[] artifact3_cnt;
	public ObscuredInt[] artifact4_cnt;
	public ObscuredInt[] artifact5_cnt;

	/// <summary>
	/// Effect magnitude per slot for each group, index-aligned with the count arrays. These are
	/// constants written in Start and are never read from or saved to prefs.
	/// </summary>
	public ObscuredFloat[] artifact_effect1;
	public ObscuredFloat[] artifact_effect2;
	public ObscuredFloat[] artifact_effect3;
	public ObscuredFloat[] artifact_effect4;
	public ObscuredFloat[] artifact_effect5;

	/// <summary>
	/// Display name per slot for each group, aligned by index with the count and effect arrays.
	/// </summary>
	public string[] garchardItem1_txt;
	public string[] garchardItem2_txt;
	public string[] garchardItem3_txt;
	public string[] garchardItem4_txt;
	public string[] garchardItem5_txt;

	/// <summary>
	/// Effect description per slot. Its number matches the effect array entry at the same index;
	/// for example, group 2 slot 5 reads +500 and artifact_effect2[5] is 500.
	/// </summary>
	public string[] garchardItem1_effect_txt;
	public string[] garchardItem2_effect_txt;
	public string[] garchardItem3_effect_txt;
	public string[] garchardItem4_effect_txt;
	public string[] garchardItem5_effect_txt;

	/// <summary>
	/// Everything the class holds is built here in one pass, so no field is usable before this
	/// method runs.
	/// </summary>
	void Start ()
	{
		am = this;

		// The arrays are allocated fresh each time Start runs, so any counts set on the public
		// fields in the Inspector are replaced before loading.
		artifact1_cnt = new ObscuredInt[9];
		artifact2_cnt = new ObscuredInt[9];
		artifact3_cnt = new ObscuredInt[9];
		artifact4_cnt = new ObscuredInt[9];
		artifact5_cnt = new ObscuredInt[9];

		// Only slot [0] is tested, on the assumption that the else branch wrote all nine keys of
		// the group together. If [0] exists but a later slot key does not, that slot is read with
		// GetInt's default and the first-run path does not run.
		if(ObscuredPrefs.HasKey("artifact1_cnt[0]"))
		{
			artifact1_cnt [0] = ObscuredPrefs.GetInt("artifact1_cnt[0]");
			artifact1_cnt [1] = ObscuredPrefs.GetInt("artifact1_cnt[1]");
			artifact1_cnt [2] = ObscuredPrefs.GetInt("artifact1_cnt[2]");
			artifact1_cnt [3] = ObscuredPrefs.GetInt("artifact1_cnt[3]");
			artifact1_cnt [4] = ObscuredPrefs.GetInt("artifact1_cnt[4]");
			artifact1_cnt [5] = ObscuredPrefs.GetInt("artifact1_cnt[5]");
			artifact1_cnt [6] = ObscuredPrefs.GetInt("artifact1_cnt[6]");
			artifact1_cnt [7] = ObscuredPrefs.GetInt("artifact1_cnt[7]");
			artifact1_cnt [8] = ObscuredPrefs.GetInt("artifact1_cnt[8]");
		}
		else
		{
			// First run for this group: zero the in-memory counts and write all nine keys, so that
			// the HasKey test above succeeds on the next launch and the load path is taken.
			for(int i = 0; i < 9; i++)
			{
				artifact1_cnt[i] = 0;
			}

			ObscuredPrefs.SetInt("artifact1_cnt[0]", 0);
			ObscuredPrefs.SetInt("artifact1_cnt[1]", 0);
			ObscuredPrefs.SetInt("artifact1_cnt[2]", 0);
			ObscuredPrefs.SetInt("artifact1_cnt[3]", 0);
			ObscuredPrefs.SetInt("artifact1_cnt[4]", 0);
			ObscuredPrefs.SetInt("artifact1_cnt[5]", 0);
			ObscuredPrefs.SetInt("artifact1_cnt[6]", 0);
			ObscuredPrefs.SetInt("artifact1_cnt[7]", 0);
			ObscuredPrefs.SetInt("artifact1_cnt[8]", 0);
			// Save flushes the new keys to storage right away instead of leaving them pending
			// until the application quits.
			ObscuredPrefs.Save();
		}

		// Group 2 repeats the group 1 load-or-create pattern under its own prefix. Each group is
		// checked on its own, so one group can be created fresh while another is loaded.
		if(ObscuredPrefs.HasKey("artifact2_cnt[0]"))
		{
			artifact2_cnt [0] = ObscuredPrefs.GetInt("artifact2_cnt[0]");
			artifact2_cnt [1] = ObscuredPrefs.GetInt("artifact2_cnt[1]");
			artifact2_cnt [2] = ObscuredPrefs.GetInt("artifact2_cnt[2]");
			artifact2_cnt [3] = ObscuredPrefs.GetInt("artifact2_cnt[3]");
			artifact2_cnt [4] = ObscuredPrefs.GetInt("artifact2_cnt[4]");
			artifact2_cnt [5] = ObscuredPrefs.GetInt("artifact2_cnt[5]");
			artifact2_cnt [6] = ObscuredPrefs.GetInt("artifact2_cnt[6]");
			artifact2_cnt [7] = ObscuredPrefs.GetInt("artifact2_cnt[7]");
			artifact2_cnt [8] = ObscuredPrefs.GetInt("artifact2_cnt[8]");
		}
		else
		{
			for(int i = 0; i < 9; i++)
			{
				artifact2_cnt[i] = 0;
			}

			ObscuredPrefs.SetInt("artifact2_cnt[0]", 0);
			ObscuredPrefs.SetInt("artifact2_cnt[1]", 0);
			ObscuredPrefs.SetInt("artifact2_cnt[2]", 0);
			ObscuredPrefs.SetInt("artifact2_cnt[3]", 0);
			ObscuredPrefs.SetInt("artifact2_cnt[4]", 0);
			ObscuredPrefs.SetInt("artifact2_cnt[5]", 0);
			ObscuredPrefs.SetInt("artifact2_cnt[6]", 0);
			ObscuredPrefs.SetInt("artifact2_cnt[7]", 0);
			ObscuredPrefs.SetInt("artifact2_cnt[8]", 0);
			ObscuredPrefs.Save();
		}

		// Same pattern for group 3, keyed artifact3_cnt[0] to [8].
		if(ObscuredPrefs.HasKey("artifact3_cnt[0]"))
		{
			artifact3_cnt [0] = ObscuredPrefs.GetInt("artifact3_cnt[0]");
			artifact3_cnt [1] = ObscuredPrefs.GetInt("artifact3_cnt[1]");
			artifact3_cnt [2] = ObscuredPrefs.GetInt("artifact3_cnt[2]");
			artifact3_cnt [3] = ObscuredPrefs.GetInt("artifact3_cnt[3]");
			artifact3_cnt [4] = ObscuredPrefs.GetInt("artifact3_cnt[4]");
			artifact3_cnt [5] = ObscuredPrefs.GetInt("artifact3_cnt[5]");
			artifact3_cnt [6] = ObscuredPrefs.GetInt("artifact3_cnt[6]");
			artifact3_cnt [7] = ObscuredPrefs.GetInt("artifact3_cnt[7]");
			artifact3_cnt [8] = ObscuredPrefs.GetInt("artifact3_cnt[8]");
		}
		else
		{
			for(int i = 0; i < 9; i++)
			{
				artifact3_cnt[i] = 0;
			}

			ObscuredPrefs.SetInt("artifact3_cnt[0]", 0);
			ObscuredPrefs.SetInt("artifact3_cnt[1]", 0);
			ObscuredPrefs.SetInt("artifact3_cnt[2]", 0);
			ObscuredPrefs.SetInt("artifact3_cnt[3]", 0);
			ObscuredPrefs.SetInt("artifact3_cnt[4]", 0);
			ObscuredPrefs.SetInt("artifact3_cnt[5]", 0);
			ObscuredPrefs.SetInt("artifact3_cnt[6]", 0);
			ObscuredPrefs.SetInt("artifact3_cnt[7]", 0);
			ObscuredPrefs.SetInt("artifact3_cnt[8]", 0);
			ObscuredPrefs.Save();
		}

		// Same pattern for group 4, keyed artifact4_cnt[0] to [8].
		if(ObscuredPrefs.HasKey("artifact4_cnt[0]"))
		{
			artifact4_cnt [0] = ObscuredPrefs.GetInt("artifact4_cnt[0]");
			artifact4_cnt [1] = ObscuredPrefs.GetInt("artifact4_cnt[1]");
			artifact4_cnt [2] = ObscuredPrefs.GetInt("artifact4_cnt[2]");
			artifact4_cnt [3] = ObscuredPrefs.GetInt("artifact4_cnt[3]");
			artifact4_cnt [4] = ObscuredPrefs.GetInt("artifact4_cnt[4]");
			artifact4_cnt [5] = ObscuredPrefs.GetInt("artifact4_cnt[5]");
			artifact4_cnt [6] = ObscuredPrefs.GetInt("artifact4_cnt[6]");
			artifact4_cnt [7] = ObscuredPrefs.GetInt("artifact4_cnt[7]");
			artifact4_cnt [8] = ObscuredPrefs.GetInt("artifact4_cnt[8]");
		}
		else
		{
			for(int i = 0; i < 9; i++)
			{
				artifact4_cnt[i] = 0;
			}

			ObscuredPrefs.SetInt("artifact4_cnt[0]", 0);
			ObscuredPrefs.SetInt("artifact4_cnt[1]", 0);
			ObscuredPrefs.SetInt("artifact4_cnt[2]", 0);
			ObscuredPrefs.SetInt("artifact4_cnt[3]", 0);
			ObscuredPrefs.SetInt("artifact4_cnt[4]", 0);
			ObscuredPrefs.SetInt("artifact4_cnt[5]", 0);
			ObscuredPrefs.SetInt("artifact4_cnt[6]", 0);
			ObscuredPrefs.SetInt("artifact4_cnt[7]", 0);
			ObscuredPrefs.SetInt("artifact4_cnt[8]", 0);
			ObscuredPrefs.Save();
		}

		// Same pattern for group 5, keyed artifact5_cnt[0] to [8]; after this block all 45 count
		// slots hold either a loaded or a zero value.
		if(ObscuredPrefs.HasKey("artifact5_cnt[0]"))
		{
			artifact5_cnt [0] = ObscuredPrefs.GetInt("artifact5_cnt[0]");
			artifact5_cnt [1] = ObscuredPrefs.GetInt("artifact5_cnt[1]");
			artifact5_cnt [2] = ObscuredPrefs.GetInt("artifact5_cnt[2]");
			artifact5_cnt [3] = ObscuredPrefs.GetInt("artifact5_cnt[3]");
			artifact5_cnt [4] = ObscuredPrefs.GetInt("artifact5_cnt[4]");
			artifact5_cnt [5] = ObscuredPrefs.GetInt("artifact5_cnt[5]");
			artifact5_cnt [6] = ObscuredPrefs.GetInt("artifact5_cnt[6]");
			artifact5_cnt [7] = ObscuredPrefs.GetInt("artifact5_cnt[7]");
			artifact5_cnt [8] = ObscuredPrefs.GetInt("artifact5_cnt[8]");
		}
		else
		{
			for(int i = 0; i < 9; i++)
			{
				artifact5_cnt[i] = 0;
			}

			ObscuredPrefs.SetInt("artifact5_cnt[0]", 0);
			ObscuredPrefs.SetInt("artifact5_cnt[1]", 0);
			ObscuredPrefs.SetInt("artifact5_cnt[2]", 0);
			ObscuredPrefs.SetInt("artifact5_cnt[3]", 0);
			ObscuredPrefs.SetInt("artifact5_cnt[4]", 0);
			ObscuredPrefs.SetInt("artifact5_cnt[5]", 0);
			ObscuredPrefs.SetInt("artifact5_cnt[6]", 0);
			ObscuredPrefs.SetInt("artifact5_cnt[7]", 0);
			ObscuredPrefs.SetInt("artifact5_cnt[8]", 0);
			ObscuredPrefs.Save();
		}

		// The stored gameID decides which one-time rewrite below runs, if any, and it is printed
		// to the Unity log first.
		string strID = ObscuredPrefs.GetString("gameID");
		Debug.Log ("strID: " + strID);

		// Every branch compares against exact IDs with case-sensitive string.Equals, so an ID that
		// matches none of the listed values skips all rewrites and leaves the stored keys as they
		// are.
		if(strID.Equals("player01"))
		{
			// update_err works as a run-once marker. The rewrite runs only while the key is
			// absent, and the branch sets the key at the end, so later launches skip the rewrite
			// whatever value it holds.
			if(!ObscuredPrefs.HasKey("update_err"))
			{
				// For player01, pvp_intNowLv1 and pvp_intNowLv6 become 1 and the other six become
				// 0; the RevLv keys below follow the same 1/0 pattern.
				ObscuredPrefs.SetInt("pvp_intNowLv1", 1);
				ObscuredPrefs.SetInt("pvp_intNowLv2", 0);
				ObscuredPrefs.SetInt("pvp_intNowLv3", 0);
				ObscuredPrefs.SetInt("pvp_intNowLv4", 0);
				ObscuredPrefs.SetInt("pvp_intNowLv5", 0);
				ObscuredPrefs.SetInt("pvp_intNowLv6", 1);
				ObscuredPrefs.SetInt("pvp_intNowLv7", 0);
				ObscuredPrefs.SetInt("pvp_intNowLv8", 0);

				ObscuredPrefs.SetInt("pvp_intNowRevLv1", 1);
				ObscuredPrefs.SetInt("pvp_intNowRevLv2", 0);
				ObscuredPrefs.SetInt("pvp_intNowRevLv3", 0);
				ObscuredPrefs.SetInt("pvp_intNowRevLv4", 0);
				ObscuredPrefs.SetInt("pvp_intNowRevLv5", 0);
				ObscuredPrefs.SetInt("pvp_intNowRevLv6", 1);
				ObscuredPrefs.SetInt("pvp_intNowRevLv7", 0);
				ObscuredPrefs.SetInt("pvp_intNowRevLv8", 0);

				// Only this branch writes the arhcer_HP_max and arhcer_attack keys. The first is
				// stored with SetFloat and the second with SetInt.
				ObscuredPrefs.SetFloat("arhcer_HP_max", 1500.0f);
				ObscuredPrefs.SetInt("arhcer_attack", 150);

				// All 45 stored counts are zeroed here. The artifact arrays were already filled
				// earlier in this Start, though, so the in-memory counts keep their loaded values
				// for this session, and the zeros only show up when the keys are next read.
				ObscuredPrefs.SetInt("artifact1_cnt[0]", 0);
				ObscuredPrefs.SetInt("artifact1_cnt[1]", 0);
				ObscuredPrefs.SetInt("artifact1_cnt[2]", 0);
				ObscuredPrefs.SetInt("artifact1_cnt[3]", 0);
				ObscuredPrefs.SetInt("artifact1_cnt[4]", 0);
				ObscuredPrefs.SetInt("artifact1_cnt[5]", 0);
				ObscuredPrefs.SetInt("artifact1_cnt[6]", 0);
				ObscuredPrefs.SetInt("artifact1_cnt[7]", 0);
				ObscuredPrefs.SetInt("artifact1_cnt[8]", 0);

				ObscuredPrefs.SetInt("artifact2_cnt[0]", 0);
				ObscuredPrefs.SetInt("artifact2_cnt[1]", 0);
				ObscuredPrefs.SetInt("artifact2_cnt[2]", 0);
				ObscuredPrefs.SetInt("artifact2_cnt[3]", 0);
				ObscuredPrefs.SetInt("artifact2_cnt[4]", 0);
				ObscuredPrefs.SetInt("artifact2_cnt[5]", 0);
				ObscuredPrefs.SetInt("artifact2_cnt[6]", 0);
				ObscuredPrefs.SetInt("artifact2_cnt[7]", 0);
				ObscuredPrefs.SetInt("artifact2_cnt[8]", 0);

				ObscuredPrefs.SetInt("artifact3_cnt[0]", 0);
				ObscuredPrefs.SetInt("artifact3_cnt[1]", 0);
				ObscuredPrefs.SetInt("artifact3_cnt[2]", 0);
				ObscuredPrefs.SetInt("artifact3_cnt[3]", 0);
				ObscuredPrefs.SetInt("artifact3_cnt[4]", 0);
				ObscuredPrefs.SetInt("artifact3_cnt[5]", 0);
				ObscuredPrefs.SetInt("artifact3_cnt[6]", 0);
				ObscuredPrefs.SetInt("artifact3_cnt[7]", 0);
				ObscuredPrefs.SetInt("artifact3_cnt[8]", 0);

				ObscuredPrefs.SetInt("artifact4_cnt[0]", 0);
				ObscuredPrefs.SetInt("artifact4_cnt[1]", 0);
				ObscuredPrefs.SetInt("artifact4_cnt[2]", 0);
				ObscuredPrefs.SetInt("artifact4_cnt[3]", 0);
				ObscuredPrefs.SetInt("artifact4_cnt[4]", 0);
				ObscuredPrefs.SetInt("artifact4_cnt[5]", 0);
				ObscuredPrefs.SetInt("artifact4_cnt[6]", 0);
				ObscuredPrefs.SetInt("artifact4_cnt[7]", 0);
				ObscuredPrefs.SetInt("artifact4_cnt[8]", 0);

				ObscuredPrefs.SetInt("artifact5_cnt[0]", 0);
				ObscuredPrefs.SetInt("artifact5_cnt[1]", 0);
				ObscuredPrefs.SetInt("artifact5_cnt[2]", 0);
				ObscuredPrefs.SetInt("artifact5_cnt[3]", 0);
				ObscuredPrefs.SetInt("artifact5_cnt[4]", 0);
				ObscuredPrefs.SetInt("artifact5_cnt[5]", 0);
				ObscuredPrefs.SetInt("artifact5_cnt[6]", 0);
				ObscuredPrefs.SetInt("artifact5_cnt[7]", 0);
				ObscuredPrefs.SetInt("artifact5_cnt[8]", 0);

				// The marker is set before the single Save call, so the rewritten keys and the
				// marker are flushed together.
				ObscuredPrefs.SetInt("update_err", 0);
				ObscuredPrefs.Save();
			}
		}
		else if(strID.Equals("player02") || strID.Equals("player03") || strID.Equals("player04") || strID.Equals("player05") ||strID.Equals("player06") || strID.Equals("player07") ||strID.Equals("player08")
		     || strID.Equals("player09") || strID.Equals("player10") || strID.Equals("player11") || strID.Equals("player12") || strID.Equals("player13") || strID.Equals("player14") ||strID.Equals("player15")
		     || strID.Equals("player16") || strID.Equals("player17") ||strID.Equals("player18") || strID.Equals("player19") || strID.Equals("player20") || strID.Equals("player21")
		     || strID.Equals("player22") || strID.Equals("player23") || strID.Equals("player24") || strID.Equals("player25") || strID.Equals("player26") ||strID.Equals("player27") ||strID.Equals("player28")
		     || strID.Equals("player29") ||strID.Equals("player30") || strID.Equals("player31") ||strID.Equals("player32") ||strID.Equals("player33") || strID.Equals("player34") ||strID.Equals("player35")
		     || strID.Equals("player36") || strID.Equals("player37") || strID.Equals("player38") || strID.Equals("player39") || strID.Equals("player40") || strID.Equals("player41")
		     || strID.Equals("player42") || strID.Equals("player43") || strID.Equals("player44") || strID.Equals("player45") || strID.Equals("player46") || strID.Equals("player47") 
		     || strID.Equals("player48") || strID.Equals("player49") || strID.Equals("player50")|| strID.Equals("player51") || strID.Equals("player52") || strID.Equals("player53")
		     || strID.Equals("player54") || strID.Equals("player55") || strID.Equals("player56") || strID.Equals("player57") || strID.Equals("player58") || strID.Equals("player59")
		     || strID.Equals("player60") || strID.Equals("player61") || strID.Equals("player62") || strID.Equals("player63") || strID.Equals("player64") || strID.Equals("player65")
		     || strID.Equals("player66") || strID.Equals("player67") || strID.Equals("player68") || strID.Equals("player69") || strID.Equals("player70") || strID.Equals("player71")
		     || strID.Equals("player72") || strID.Equals("player73") || strID.Equals("player74") || strID.Equals("player75") || strID.Equals("player76") || strID.Equals("player77"))
		{
			// IDs player02 through player77 share one rewrite: all sixteen PvP level keys (Lv1 to
			// Lv8 and RevLv1 to RevLv8) and all 45 count keys are set to 0, behind the same
			// update_err marker.
			if(!ObscuredPrefs.HasKey("update_err"))
			{
				// Every level here is 0, including Lv1 and Lv6, which the player01 branch sets to
				// 1; no arhcer_ keys are written in this branch.
				ObscuredPrefs.SetInt("pvp_intNowLv1", 0);
				ObscuredPrefs.SetInt("pvp_intNowLv2", 0);
				ObscuredPrefs.SetInt("pvp_intNowLv3", 0);
				ObscuredPrefs.SetInt("pvp_intNowLv4", 0);
				ObscuredPrefs.SetInt("pvp_intNowLv5", 0);
				ObscuredPrefs.SetInt("pvp_intNowLv6", 0);
				ObscuredPrefs.SetInt("pvp_intNowLv7", 0);
				ObscuredPrefs.SetInt("pvp_intNowLv8", 0);

				ObscuredPrefs.SetInt("pvp_intNowRevLv1", 0);
				ObscuredPrefs.SetInt("pvp_intNowRevLv2", 0);
				ObscuredPrefs.SetInt("pvp_intNowRevLv3", 0);
				ObscuredPrefs.SetInt("pvp_intNowRevLv4", 0);
				ObscuredPrefs.SetInt("pvp_intNowRevLv5", 0);
				ObscuredPrefs.SetInt("pvp_intNowRevLv6", 0);
				ObscuredPrefs.SetInt("pvp_intNowRevLv7", 0);
				ObscuredPrefs.SetInt("pvp_intNowRevLv8", 0);

				ObscuredPrefs.SetInt("artifact1_cnt[0]", 0);
				ObscuredPrefs.SetInt("artifact1_cnt[1]", 0);
				ObscuredPrefs.SetInt("artifact1_cnt[2]", 0);
				ObscuredPrefs.SetInt("artifact1_cnt[3]", 0);
				ObscuredPrefs.SetInt("artifact1_cnt[4]", 0);
				ObscuredPrefs.SetInt("artifact1_cnt[5]", 0);
				ObscuredPrefs.SetInt("artifact1_cnt[6]", 0);
				ObscuredPrefs.SetInt("artifact1_cnt[7]", 0);
				ObscuredPrefs.SetInt("artifact1_cnt[8]", 0);

				ObscuredPrefs.SetInt("artifact2_cnt[0]", 0);
				ObscuredPrefs.SetInt("artifact2_cnt[1]", 0);
				ObscuredPrefs.SetInt("artifact2_cnt[2]", 0);
				ObscuredPrefs.SetInt("artifact2_cnt[3]", 0);
				ObscuredPrefs.SetInt("artifact2_cnt[4]", 0);
				ObscuredPrefs.SetInt("artifact2_cnt[5]", 0);
				ObscuredPrefs.SetInt("artifact2_cnt[6]", 0);
				ObscuredPrefs.SetInt("artifact2_cnt[7]", 0);
				ObscuredPrefs.SetInt("artifact2_cnt[8]", 0);

				ObscuredPrefs.SetInt("artifact3_cnt[0]", 0);
				ObscuredPrefs.SetInt("artifact3_cnt[1]", 0);
				ObscuredPrefs.SetInt("artifact3_cnt[2]", 0);
				ObscuredPrefs.SetInt("artifact3_cnt[3]", 0);
				ObscuredPrefs.SetInt("artifact3_cnt[4]", 0);
				ObscuredPrefs.SetInt("artifact3_cnt[5]", 0);
				ObscuredPrefs.SetInt("artifact3_cnt[6]", 0);
				ObscuredPrefs.SetInt("artifact3_cnt[7]", 0);
				ObscuredPrefs.SetInt("artifact3_cnt[8]", 0);

				ObscuredPrefs.SetInt("artifact4_cnt[0]", 0);
				ObscuredPrefs.SetInt("artifact4_cnt[1]", 0);
				ObscuredPrefs.SetInt("artifact4_cnt[2]", 0);
				ObscuredPrefs.SetInt("artifact4_cnt[3]", 0);
				ObscuredPrefs.SetInt("artifact4_cnt[4]", 0);
				ObscuredPrefs.SetInt("artifact4_cnt[5]", 0);
				ObscuredPrefs.SetInt("artifact4_cnt[6]", 0);
				ObscuredPrefs.SetInt("artifact4_cnt[7]", 0);
				ObscuredPrefs.SetInt("artifact4_cnt[8]", 0);

				ObscuredPrefs.SetInt("artifact5_cnt[0]", 0);
				ObscuredPrefs.SetInt("artifact5_cnt[1]", 0);
				ObscuredPrefs.SetInt("artifact5_cnt[2]", 0);
				ObscuredPrefs.SetInt("artifact5_cnt[3]", 0);
				ObscuredPrefs.SetInt("artifact5_cnt[4]", 0);
				ObscuredPrefs.SetInt("artifact5_cnt[5]", 0);
				ObscuredPrefs.SetInt("artifact5_cnt[6]", 0);
				ObscuredPrefs.SetInt("artifact5_cnt[7]", 0);
				ObscuredPrefs.SetInt("artifact5_cnt[8]", 0);

				// As in the other branches, writing the marker here keeps this block from running
				// again on a later launch.
				ObscuredPrefs.SetInt("update_err", 0);
				ObscuredPrefs.Save();
			}
		}
		else if(strID.Equals("player78"))
		{
			// player78 gets its own fixed PvP levels, followed by the same 45-key count reset and
			// marker write.
			if(!ObscuredPrefs.HasKey("update_err"))
			{
				// Levels 1 to 6 get the values 4, 3, 2, 2, 3, 3, and levels 7 and 8 are set to 0.
				ObscuredPrefs.SetInt("pvp_intNowLv1", 4);
				ObscuredPrefs.SetInt("pvp_intNowLv2", 3);
				ObscuredPrefs.SetInt("pvp_intNowLv3", 2);
				ObscuredPrefs.SetInt("pvp_intNowLv4", 2);
				ObscuredPrefs.SetInt("pvp_intNowLv5", 3);
				ObscuredPrefs.SetInt("pvp_intNowLv6", 3);
				ObscuredPrefs.SetInt("pvp_intNowLv7", 0);
				ObscuredPrefs.SetInt("pvp_intNowLv8", 0);

				// RevLv1 to RevLv6 are all 1 for this ID whatever the Lv value, and RevLv7 and
				// RevLv8 are 0.
				ObscuredPrefs.SetInt("pvp_intNowRevLv1", 1);
				ObscuredPrefs.SetInt("pvp_intNowRevLv2", 1);
				ObscuredPrefs.SetInt("pvp_intNowRevLv3", 1);
				ObscuredPrefs.SetInt("pvp_intNowRevLv4", 1);
				ObscuredPrefs.SetInt("pvp_intNowRevLv5", 1);
				ObscuredPrefs.SetInt("pvp_intNowRevLv6", 1);
				ObscuredPrefs.SetInt("pvp_intNowRevLv7", 0);
				ObscuredPrefs.SetInt("pvp_intNowRevLv8", 0);

				ObscuredPrefs.SetInt("artifact1_cnt[0]", 0);
				ObscuredPrefs.SetInt("artifact1_cnt[1]", 0);
				ObscuredPrefs.SetInt("artifact1_cnt[2]", 0);
				ObscuredPrefs.SetInt("artifact1_cnt[3]", 0);
				ObscuredPrefs.SetInt("artifact1_cnt[4]", 0);
				ObscuredPrefs.SetInt("artifact1_cnt[5]", 0);
				ObscuredPrefs.SetInt("artifact1_cnt[6]", 0);
				ObscuredPrefs.SetInt("artifact1_cnt[7]", 0);
				ObscuredPrefs.SetInt("artifact1_cnt[8]", 0);

				ObscuredPrefs.SetInt("artifact2_cnt[0]", 0);
				ObscuredPrefs.SetInt("artifact2_cnt[1]", 0);
				ObscuredPrefs.SetInt("artifact2_cnt[2]", 0);
				ObscuredPrefs.SetInt("artifact2_cnt[3]", 0);
				ObscuredPrefs.SetInt("artifact2_cnt[4]", 0);
				ObscuredPrefs.SetInt("artifact2_cnt[5]", 0);
				ObscuredPrefs.SetInt("artifact2_cnt[6]", 0);
				ObscuredPrefs.SetInt("artifact2_cnt[7]", 0);
				ObscuredPrefs.SetInt("artifact2_cnt[8]", 0);

				ObscuredPrefs.SetInt("artifact3_cnt[0]", 0);
				ObscuredPrefs.SetInt("artifact3_cnt[1]", 0);
				ObscuredPrefs.SetInt("artifact3_cnt[2]", 0);
				ObscuredPrefs.SetInt("artifact3_cnt[3]", 0);
				ObscuredPrefs.SetInt("artifact3_cnt[4]", 0);
				ObscuredPrefs.SetInt("artifact3_cnt[5]", 0);
				ObscuredPrefs.SetInt("artifact3_cnt[6]", 0);
				ObscuredPrefs.SetInt("artifact3_cnt[7]", 0);
				ObscuredPrefs.SetInt("artifact3_cnt[8]", 0);

				ObscuredPrefs.SetInt("artifact4_cnt[0]", 0);
				ObscuredPrefs.SetInt("artifact4_cnt[1]", 0);
				ObscuredPrefs.SetInt("artifact4_cnt[2]", 0);
				ObscuredPrefs.SetInt("artifact4_cnt[3]", 0);
				ObscuredPrefs.SetInt("artifact4_cnt[4]", 0);
				ObscuredPrefs.SetInt("artifact4_cnt[5]", 0);
				ObscuredPrefs.SetInt("artifact4_cnt[6]", 0);
				ObscuredPrefs.SetInt("artifact4_cnt[7]", 0);
				ObscuredPrefs.SetInt("artifact4_cnt[8]", 0);

				ObscuredPrefs.SetInt("artifact5_cnt[0]", 0);
				ObscuredPrefs.SetInt("artifact5_cnt[1]", 0);
				ObscuredPrefs.SetInt("artifact5_cnt[2]", 0);
				ObscuredPrefs.SetInt("artifact5_cnt[3]", 0);
				ObscuredPrefs.SetInt("artifact5_cnt[4]", 0);
				ObscuredPrefs.SetInt("artifact5_cnt[5]", 0);
				ObscuredPrefs.SetInt("artifact5_cnt[6]", 0);
				ObscuredPrefs.SetInt("artifact5_cnt[7]", 0);
				ObscuredPrefs.SetInt("artifact5_cnt[8]", 0);

				ObscuredPrefs.SetInt("update_err", 0);
				ObscuredPrefs.Save();
			}
		}
		else if(strID.Equals("player79"))
		{
			// player79 follows the same shape as player78, with its own level values.
			if(!ObscuredPrefs.HasKey("update_err"))
			{
				// The Lv values 10, 5, 5, 15, 5, 10 pair with the RevLv values 2, 1, 1, 3, 1, 2
				// below; in each of the six slots the RevLv value is the Lv value divided by 5
				// (for example 15 / 5 = 3 for slot 4).
				ObscuredPrefs.SetInt("pvp_intNowLv1", 10);
				ObscuredPrefs.SetInt("pvp_intNowLv2", 5);
				ObscuredPrefs.SetInt("pvp_intNowLv3", 5);
				ObscuredPrefs.SetInt("pvp_intNowLv4", 15);
				ObscuredPrefs.SetInt("pvp_intNowLv5", 5);
				ObscuredPrefs.SetInt("pvp_intNowLv6", 10);
				ObscuredPrefs.SetInt("pvp_intNowLv7", 0);
				ObscuredPrefs.SetInt("pvp_intNowLv8", 0);

				// Slots 7 and 8 stay 0 for both Lv and RevLv, as in every branch except player01,
				// which also sets them to 0.
				ObscuredPrefs.SetInt("pvp_intNowRevLv1", 2);
				ObscuredPrefs.SetInt("pvp_intNowRevLv2", 1);
				ObscuredPrefs.SetInt("pvp_intNowRevLv3", 1);
				ObscuredPrefs.SetInt("pvp_intNowRevLv4", 3);
				ObscuredPrefs.SetInt("pvp_intNowRevLv5", 1);
				ObscuredPrefs.SetInt("pvp_intNowRevLv6", 2);
				ObscuredPrefs.SetInt("pvp_intNowRevLv7", 0);
				ObscuredPrefs.SetInt("pvp_intNowRevLv8", 0);

				ObscuredPrefs.SetInt("artifact1_cnt[0]", 0);
				ObscuredPrefs.SetInt("artifact1_cnt[1]", 0);
				ObscuredPrefs.SetInt("artifact1_cnt[2]", 0);
				ObscuredPrefs.SetInt("artifact1_cnt[3]", 0);
				ObscuredPrefs.SetInt("artifact1_cnt[4]", 0);
				ObscuredPrefs.SetInt("artifact1_cnt[5]", 0);
				ObscuredPrefs.SetInt("artifact1_cnt[6]", 0);
				ObscuredPrefs.SetInt("artifact1_cnt[7]", 0);
				ObscuredPrefs.SetInt("artifact1_cnt[8]", 0);

				ObscuredPrefs.SetInt("artifact2_cnt[0]", 0);
				ObscuredPrefs.SetInt("artifact2_cnt[1]", 0);
				ObscuredPrefs.SetInt("artifact2_cnt[2]", 0);
				ObscuredPrefs.SetInt("artifact2_cnt[3]", 0);
				ObscuredPrefs.SetInt("artifact2_cnt[4]", 0);
				ObscuredPrefs.SetInt("artifact2_cnt[5]", 0);
				ObscuredPrefs.SetInt("artifact2_cnt[6]", 0);
				ObscuredPrefs.SetInt("artifact2_cnt[7]", 0);
				ObscuredPrefs.SetInt("artifact2_cnt[8]", 0);

				ObscuredPrefs.SetInt("artifact3_cnt[0]", 0);
				ObscuredPrefs.SetInt("artifact3_cnt[1]", 0);
				ObscuredPrefs.SetInt("artifact3_cnt[2]", 0);
				ObscuredPrefs.SetInt("artifact3_cnt[3]", 0);
				ObscuredPrefs.SetInt("artifact3_cnt[4]", 0);
				ObscuredPrefs.SetInt("artifact3_cnt[5]", 0);
				ObscuredPrefs.SetInt("artifact3_cnt[6]", 0);
				ObscuredPrefs.SetInt("artifact3_cnt[7]", 0);
				ObscuredPrefs.SetInt("artifact3_cnt[8]", 0);

				ObscuredPrefs.SetInt("artifact4_cnt[0]", 0);
				ObscuredPrefs.SetInt("artifact4_cnt[1]", 0);
				ObscuredPrefs.SetInt("artifact4_cnt[2]", 0);
				ObscuredPrefs.SetInt("artifact4_cnt[3]", 0);
				ObscuredPrefs.SetInt("artifact4_cnt[4]", 0);
				ObscuredPrefs.SetInt("artifact4_cnt[5]", 0);
				ObscuredPrefs.SetInt("artifact4_cnt[6]", 0);
				ObscuredPrefs.SetInt("artifact4_cnt[7]", 0);
				ObscuredPrefs.SetInt("artifact4_cnt[8]", 0);

				ObscuredPrefs.SetInt("artifact5_cnt[0]", 0);
				ObscuredPrefs.SetInt("artifact5_cnt[1]", 0);
				ObscuredPrefs.SetInt("artifact5_cnt[2]", 0);
				ObscuredPrefs.SetInt("artifact5_cnt[3]", 0);
				ObscuredPrefs.SetInt("artifact5_cnt[4]", 0);
				ObscuredPrefs.SetInt("artifact5_cnt[5]", 0);
				ObscuredPrefs.SetInt("artifact5_cnt[6]", 0);
				ObscuredPrefs.SetInt("artifact5_cnt[7]", 0);
				ObscuredPrefs.SetInt("artifact5_cnt[8]", 0);

				ObscuredPrefs.SetInt("update_err", 0);
				ObscuredPrefs.Save();
			}
		}

		// Each isMax key is created as 0 only when it is missing, so a stored value survives. Each
		// block calls Save on its own, so a key is flushed as soon as it is created.
		if(!ObscuredPrefs.HasKey("artifact1_isMax"))
		{
			ObscuredPrefs.SetInt("artifact1_isMax", 0);
			ObscuredPrefs.Save();
		}
		if(!ObscuredPrefs.HasKey("artifact2_isMax"))
		{
			ObscuredPrefs.SetInt("artifact2_isMax", 0);
			ObscuredPrefs.Save();
		}
		if(!ObscuredPrefs.HasKey("artifact3_isMax"))
		{
			ObscuredPrefs.SetInt("artifact3_isMax", 0);
			ObscuredPrefs.Save();
		}
		if(!ObscuredPrefs.HasKey("artifact4_isMax"))
		{
			ObscuredPrefs.SetInt("artifact4_isMax", 0);
			ObscuredPrefs.Save();
		}
		if(!ObscuredPrefs.HasKey("artifact5_isMax"))
		{
			ObscuredPrefs.SetInt("artifact5_isMax", 0);
			ObscuredPrefs.Save();
		}
	

		// The effect tables are rebuilt from constants on every Start. Within each group, slots 0
		// to 4 hold small values and slots 5 to 8 hold larger ones, matching the percent and plain
		// numbers in the effect text.
		artifact_effect1 = new ObscuredFloat[9];
		artifact_effect2 = new ObscuredFloat[9];
		artifact_effect3 = new ObscuredFloat[9];
		artifact_effect4 = new ObscuredFloat[9];
		artifact_effect5 = new ObscuredFloat[9];

		// Going from group 1 to group 5, no slot's value ever drops. Slot 0 runs 2, 8, 10, 15, 20
		// and slot 5 runs 100, 500, 700, 1200, 1700.
		artifact_effect1[0] = 2.0f;
		artifact_effect1[1] = 2.0f;
		artifact_effect1[2] = 2.0f;
		artifact_effect1[3] = 2.0f;
		artifact_effect1[4] = 2.0f;
		// Slots 5 to 8 share one value in every group, and so do slots 0 to 3. Slot 4 equals slots
		// 0 to 3 in group 1 (2) but is lower in groups 2 to 5 (for example 2 against 8).
		artifact_effect1[5] = 100.0f;
		artifact_effect1[6] = 100.0f;
		artifact_effect1[7] = 100.0f;
		artifact_effect1[8] = 100.0f;

		artifact_effect2[0] = 8.0f;
		artifact_effect2[1] = 8.0f;
		artifact_effect2[2] = 8.0f;
		artifact_effect2[3] = 8.0f;
		// This slot 4 value of 2 matches group 1's slot 4, which is why slot 4 is the one index
		// where two groups hold equal values.
		artifact_effect2[4] = 2.0f;
		artifact_effect2[5] = 500.0f;
		artifact_effect2[6] = 500.0f;
		artifact_effect2[7] = 500.0f;
		artifact_effect2[8] = 500.0f;

		artifact_effect3[0] = 10.0f;
		artifact_effect3[1] = 10.0f;
		artifact_effect3[2] = 10.0f;
		artifact_effect3[3] = 10.0f;
		artifact_effect3[4] = 4.0f;
		artifact_effect3[5] = 700.0f;
		artifact_effect3[6] = 700.0f;
		artifact_effect3[7] = 700.0f;
		artifact_effect3[8] = 700.0f;

		artifact_effect4[0] = 15.0f;
		artifact_effect4[1] = 15.0f;
		artifact_effect4[2] = 15.0f;
		artifact_effect4[3] = 15.0f;
		artifact_effect4[4] = 8.0f;
		artifact_effect4[5] = 1200.0f;
		artifact_effect4[6] = 1200.0f;
		artifact_effect4[7] = 1200.0f;
		artifact_effect4[8] = 1200.0f;

		artifact_effect5[0] = 20.0f;
		artifact_effect5[1] = 20.0f;
		artifact_effect5[2] = 20.0f;
		artifact_effect5[3] = 20.0f;
		artifact_effect5[4] = 10.0f;
		artifact_effect5[5] = 1700.0f;
		artifact_effect5[6] = 1700.0f;
		artifact_effect5[7] = 1700.0f;
		artifact_effect5[8] = 1700.0f;


		// The name tables hold nine entries each, one per slot, and are filled from literals in
		// code rather than loaded from prefs.
		garchardItem1_txt = new string[9];
		garchardItem1_txt [0] = "용의 눈알";
		garchardItem1_txt [1] = "별빛 구슬";
		garchardItem1_txt [2] = "사라진 고대문서";
		garchardItem1_txt [3] = "봉인된 불사생물";
		garchardItem1_txt [4] = "황금오리 깃털";
		garchardItem1_txt [5] = "신비의 샘물";
		garchardItem1_txt [6] = "용의 뼈가루";
		garchardItem1_txt [7] = "썩지않는 독버섯";
		garchardItem1_txt [8] = "고대 사라진보석";

		garchardItem2_txt = new string[9];
		garchardItem2_txt [0] = "여의 눈물주";
		garchardItem2_txt [1] = "영생수";
		garchardItem2_txt [2] = "고대 복자주";
		garchardItem2_txt [3] = "멸종된 미생물";
		garchardItem2_txt [4] = "용의 피";
		garchardItem2_txt [5] = "용의 심장수";
		garchardItem2_txt [6] = "신비의 가루";
		garchardItem2_txt [7] = "사스 발톱가루";
		garchardItem2_txt [8] = "용의 식수";

		garchardItem3_txt = new string[9];
		garchardItem3_txt [0] = "해모수의 동상";
		garchardItem3_txt [1] = "파라오의 영혼";
		garchardItem3_txt [2] = "해모수의 옥좌";
		garchardItem3_txt [3] = "해모수의 애완견";
		garchardItem3_txt [4] = "사탄의 피아노";
		garchardItem3_txt [5] = "미이라의 신발";
		garchardItem3_txt [6] = "파라오의 육체";
		garchardItem3_txt [7] = "영혼이 깃든 미이라";
		garchardItem3_txt [8] = "깨지지 않는 바위";

		garchardItem4_txt = new string[9];
		garchardItem4_txt [0] = "해모수의 검";
		garchardItem4_txt [1] = "고대 제련도구";
		garchardItem4_txt [2] = "해모수의 해머";
		garchardItem4_txt [3] = "여행자의 가방";
		garchardItem4_txt [4] = "신비의 상자";
		garchardItem4_txt [5] = "오래된 등잔";
		garchardItem4_txt [6] = "낡은 주머니";
		garchardItem4_txt [7] = "연습용 과녁";
		garchardItem4_txt [8] = "숨겨진 보물상자";

		garchardItem5_txt = new string[9];
		garchardItem5_txt [0] = "전설의 단검";
		garchardItem5_txt [1] = "전설의 반지";
		garchardItem5_txt [2] = "전설의 물약";
		garchardItem5_txt [3] = "전설의 돌";
		garchardItem5_txt [4] = "전설의 꾸러미";
		garchardItem5_txt [5] = "전설의 등잔";
		garchardItem5_txt [6] = "전설의 항아리";
		garchardItem5_txt [7] = "신의 단검";
		garchardItem5_txt [8] = "신의 물약";

		// Effect text restates the matching effect value. Entries 0 to 4 carry a percent sign and
		// entries 5 to 8 a plain number; for example, index 7 here ends in +100 and
		// artifact_effect1[7] is 100.
		garchardItem1_effect_txt = new string[9];
		garchardItem1_effect_txt [0] = "공격력 +2%";
		garchardItem1_effect_txt [1] = "방어력 +2%";
		garchardItem1_effect_txt [2] = "관통 +2%";
		garchardItem1_effect_txt [3] = "체력 +2%";
		garchardItem1_effect_txt [4] = "회피 +2%";
		garchardItem1_effect_txt [5] = "체력 +100";
		garchardItem1_effect_txt [6] = "방어력 +100";
		garchardItem1_effect_txt [7] = "공격력 +100";
		garchardItem1_effect_txt [8] = "관통 +100";

		garchardItem2_effect_txt = new string[9];
		garchardItem2_effect_txt [0] = "공격력 +8%";
		garchardItem2_effect_txt [1] = "방어력 +8%";
		garchardItem2_effect_txt [2] = "관통 +8%";
		garchardItem2_effect_txt [3] = "체력 +8%";
		// From group 2 onward, slot 4 uses a different label than group 1's slot 4, while its
		// number still follows the effect array (here +2% against artifact_effect2[4] = 2).
		garchardItem2_effect_txt [4] = "회피무시 +2%";
		garchardItem2_effect_txt [5] = "체력 +500";
		garchardItem2_effect_txt [6] = "방어력 +500";
		garchardItem2_effect_txt [7] = "공격력 +500";
		garchardItem2_effect_txt [8] = "관통 +500";

		garchardItem3_effect_txt = new string[9];
		// Group 3 uses different labels at slots 0, 1, 6 and 7 than groups 1, 2, 4 and 5 do, so
		// equal slot indexes across groups do not always carry the same label. The numbers still
		// match artifact_effect3, for example +700 at slot 5 against 700.
		garchardItem3_effect_txt [0] = "방무 +10%";
		garchardItem3_effect_txt [1] = "막기 +10%";
		garchardItem3_effect_txt [2] = "관통 +10%";
		garchardItem3_effect_txt [3] = "체력 +10%";
		garchardItem3_effect_txt [4] = "회피무시 +4%";
		garchardItem3_effect_txt [5] = "체력 +700";
		garchardItem3_effect_txt [6] = "막기 +700";
		garchardItem3_effect_txt [7] = "방무 +700";
		garchardItem3_effect_txt [8] = "관통 +700";

		garchardItem4_effect_txt = new string[9];
		garchardItem4_effect_txt [0] = "공격력 +15%";
		garchardItem4_effect_txt [1] = "방어력 +15%";
		garchardItem4_effect_txt [2] = "관통 +15%";
		garchardItem4_effect_txt [3] = "체력 +15%";
		garchardItem4_effect_txt [4] = "회피무시 +8%";
		garchardItem4_effect_txt [5] = "체력 +1200";
		garchardItem4_effect_txt [6] = "방어력 +1200";
		garchardItem4_effect_txt [7] = "공격력 +1200";
		garchardItem4_effect_txt [8] = "관통 +1200";

		garchardItem5_effect_txt = new string[9];
		garchardItem5_effect_txt [0] = "공격력 +20%";
		garchardItem5_effect_txt [1] = "방어력 +20%";
		garchardItem5_effect_txt [2] = "관통 +20%";
		garchardItem5_effect_txt [3] = "체력 +20%";
		garchardItem5_effect_txt [4] = "회피무시 +10%";
		garchardItem5_effect_txt [5] = "체력 +1700";
		garchardItem5_effect_txt [6] = "방어력 +1700";
		garchardItem5_effect_txt [7] = "공격력 +1700";
		garchardItem5_effect_txt [8] = "관통 +1700";

	}

	/// <summary>
	/// Update has an empty body, so this class does no per-frame work and all of its state is set
	/// once in Start.
	/// </summary>
	void Update ()
	{

	}
}
