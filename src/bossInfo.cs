/*
 * Keeps enemy hit points and the boss animation frames for the current stage in a static instance.
 * Start publishes the instance through bsInfo and loads stage 1, sub-stage 1 by calling setEnemy.
 * setEnemy stores the stage numbers and rebuilds a 12-entry HP table scaled by stage. When
 * bossScene.int_nowStep is 1, it also swaps SpriteAni.sprAni.frames for the sprite set that
 * matches the sub-stage. SpriteAni.sprAni therefore has to be assigned before that swap runs.
 */
using UnityEngine;

public class bossInfo : MonoBehaviour {
	/// <summary>
	/// Set in Start, so other scripts see it only after this component's Start has run.
	/// </summary>
	public static bossInfo bsInfo;
	/// <summary>
	/// One HP value per sub-stage index from 0 to 11, replaced by a new array on every setEnemy
	/// call.
	/// </summary>
	public int[] stage1_enemyLv_hp;
	public int[] stage2_enemyLv_hp;

	public int int_nowStage;
	public int int_subStage;

	public Sprite[] spr_stage1_enemy1;
	public Sprite[] spr_stage1_enemy2;
	public Sprite[] spr_stage1_enemy3;
	public Sprite[] spr_stage1_enemy4;
	public Sprite[] spr_stage1_enemy5;
	public Sprite[] spr_stage1_enemy6;
	public Sprite[] spr_stage1_enemy7;
	public Sprite[] spr_stage1_enemy8;
	public Sprite[] spr_stage1_enemy9;
	public Sprite[] spr_stage1_enemy10;
	public Sprite[] spr_stage1_enemy11;
	public Sprite[] spr_stage1_enemy12;

	// Use this for initialization
	void Start () {
		bsInfo = this;

		setEnemy (false, 1, 1);
	}

	public void setEnemy (bool chk, int now_stage, int sub_stage) {
		int_nowStage = now_stage;
		int_subStage = sub_stage;

		stage1_enemyLv_hp = new int[12];

		// At stage 1, index i gets 200 + 150 * i, so index 0 is 200 and index 11 is 1850.
		for (int i=0; i<12; i++) {
			if (int_nowStage == 1) {
				stage1_enemyLv_hp [i] = 200 + (150 * i);
			} else {
				// Later stages multiply the stage 1 value by 1.5 * (stage - 1) and round up. For
				// index 1 (350), stage 2 gives 525 and stage 3 gives 1050.
				stage1_enemyLv_hp[i] = (int)Mathf.Ceil ((200 + (150 * i)) * (1.5f * (int_nowStage - 1)));
			}
			Debug.Log ("idx: " + i + ", hp: " + stage1_enemyLv_hp [i]);

			Debug.Log ("int_nowStage" + int_nowStage);
		}
			


		// Only step 1 changes the frames. Any other step, or a sub-stage outside 1 to 12, leaves
		// the current frames untouched.
		switch (bossScene.int_nowStep) {
		case 1:
			if (int_subStage == 1) {
				// Each branch allocates an array sized to that enemy's frame count (2, 3 or 4) and
				// copies that many leading sprites. The matching spr_stage1_enemyN array must hold
				// at least that many sprites, or the indexing throws.
				SpriteAni.sprAni.frames = new Sprite[3];
				SpriteAni.sprAni.frames [0] = spr_stage1_enemy1 [0];
				SpriteAni.sprAni.frames [1] = spr_stage1_enemy1 [1];
				SpriteAni.sprAni.frames [2] = spr_stage1_enemy1 [2];
			} else if (int_subStage == 2) {
				SpriteAni.sprAni.frames = new Sprite[3];
				SpriteAni.sprAni.frames [0] = spr_stage1_enemy2 [0];
				SpriteAni.sprAni.frames [1] = spr_stage1_enemy2 [1];
				SpriteAni.sprAni.frames [2] = spr_stage1_enemy2 [2];
			} else if (int_subStage == 3) {
				SpriteAni.sprAni.frames = new Sprite[2];
				SpriteAni.sprAni.frames [0] = spr_stage1_enemy3 [0];
				SpriteAni.sprAni.frames [1] = spr_stage1_enemy3 [1];
			} else if (int_subStage == 4) {
				SpriteAni.sprAni.frames = new Sprite[3];
				SpriteAni.sprAni.frames [0] = spr_stage1_enemy4 [0];
				SpriteAni.sprAni.frames [1] = spr_stage1_enemy4 [1];
				SpriteAni.sprAni.frames [2] = spr_stage1_enemy4 [2];
			} else if (int_subStage == 5) {
				SpriteAni.sprAni.frames = new Sprite[4];
				SpriteAni.sprAni.frames [0] = spr_stage1_enemy5 [0];
				SpriteAni.sprAni.frames [1] = spr_stage1_enemy5 [1];
				SpriteAni.sprAni.frames [2] = spr_stage1_enemy5 [2];
				SpriteAni.sprAni.frames [3] = spr_stage1_enemy5 [3];
			} else if (int_subStage == 6) {
				SpriteAni.sprAni.frames = new Sprite[3];
				SpriteAni.sprAni.frames [0] = spr_stage1_enemy6 [0];
				SpriteAni.sprAni.frames [1] = spr_stage1_enemy6 [1];
				SpriteAni.sprAni.frames [2] = spr_stage1_enemy6 [2];
			} else if (int_subStage == 7) {
				SpriteAni.sprAni.frames = new Sprite[3];
				SpriteAni.sprAni.frames [0] = spr_stage1_enemy7 [0];
				SpriteAni.sprAni.frames [1] = spr_stage1_enemy7 [1];
				SpriteAni.sprAni.frames [2] = spr_stage1_enemy7 [2];
			} else if (int_subStage == 8) {
				SpriteAni.sprAni.frames = new Sprite[3];
				SpriteAni.sprAni.frames [0] = spr_stage1_enemy8 [0];
				SpriteAni.sprAni.frames [1] = spr_stage1_enemy8 [1];
				SpriteAni.sprAni.frames [2] = spr_stage1_enemy8 [2];
			} else if (int_subStage == 9) {
				SpriteAni.sprAni.frames = new Sprite[3];
				SpriteAni.sprAni.frames [0] = spr_stage1_enemy9 [0];
				SpriteAni.sprAni.frames [1] = spr_stage1_enemy9 [1];
				SpriteAni.sprAni.frames [2] = spr_stage1_enemy9 [2];
			} else if (int_subStage == 10) {
				SpriteAni.sprAni.frames = new Sprite[2];
				SpriteAni.sprAni.frames [0] = spr_stage1_enemy10 [0];
				SpriteAni.sprAni.frames [1] = spr_stage1_enemy10 [1];
			} else if (int_subStage == 11) {
				SpriteAni.sprAni.frames = new Sprite[3];
				SpriteAni.sprAni.frames [0] = spr_stage1_enemy11 [0];
				SpriteAni.sprAni.frames [1] = spr_stage1_enemy11 [1];
				SpriteAni.sprAni.frames [2] = spr_stage1_enemy11 [2];
			} else if (int_subStage == 12) {
				SpriteAni.sprAni.frames = new Sprite[3];
				SpriteAni.sprAni.frames [0] = spr_stage1_enemy12 [0];
				SpriteAni.sprAni.frames [1] = spr_stage1_enemy12 [1];
				SpriteAni.sprAni.frames [2] = spr_stage1_enemy12 [2];
			}
			break;
		default:
			break;
		}
	}


	// Update is called once per frame
	void Update () {
	
	}
}
