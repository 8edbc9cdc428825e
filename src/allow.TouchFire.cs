/*
 * Fires arrows from touch input each frame and removes arrows that have flown past the right side
 * of the view. Update scans up to four touches and acts on the first one that has just begun. For
 * that touch it records the world position, raises both mission counters, plays a sound, sets both
 * archer sprites to their first frame and schedules archer_cut2. It then spawns one arrow from
 * imageAllow and, when isPassiveOn is set, one effect prefab loaded from Resources, chosen by
 * int_allowLv_index. Each object goes into a 100-slot array at a wrapping index, so a slot number
 * ties an arrow to its effect and fever object, and the second half of Update walks every slot and
 * destroys what has passed x 7.
 */
using UnityEngine;

public partial class allow : MonoBehaviour {

	/// <summary>
	/// Runs once per frame, with firing first and cleanup second. A new arrow is therefore checked
	/// in the same frame it is spawned, but it starts at x -6 and so is never removed at once.
	/// </summary>
	void Update() {

		// touchOn is cleared at the top of every frame and set again only when an arrow is fired.
		// After Update it is true only in a frame that fired.
		touchOn = false;

		// With no touches the whole firing step is skipped, but the cleanup loop below still runs.
		if(Input.touchCount > 0){

			// -1 is only a placeholder; both branches below overwrite it before the loop reads it.
			int touchCount = -1;
			// With 1 to 4 touches, every touch index is scanned. With 5 or more, only indexes 0, 1
			// and 2 are scanned. For example, 4 touches scan 0 to 3, and 6 touches scan 0 to 2.
			if (Input.touchCount > 4){// 5개 이상의 터치시에는 3개만 인식을 합니다 (최대 터치수 제한)
				touchCount = 3;
			} else {
				touchCount = Input.touchCount;
			}
			// Touches are scanned in Input's index order. The break at the end of the fire branch
			// stops the scan, so a finger that begins in the same frame as an earlier one gets no
			// arrow. Its phase is no longer Began in the next frame, so it never fires.
			for (int i = 0 ; i < touchCount ; i++) { // 터치가 여러개 이다.		
				// tempTouchs is a field rather than a local. After the loop it still holds the
				// touch that fired, or the last scanned touch if none began.
				tempTouchs = Input.GetTouch (i);
				// Only a touch in its first frame fires. Held, moved or lifted fingers are
				// skipped, so keeping a finger down does not fire again.
				if (tempTouchs.phase == TouchPhase.Began) {		
					// touchedPos is kept on the object; nothing in this method reads it. The arrow
					// always starts at x -6 wherever the screen was touched.
					touchedPos = Camera.main.ScreenToWorldPoint (tempTouchs.position);
					touchOn = true;		
					// Both counters grow by one per arrow, however many fingers are on the screen.
					GameSystem.gs.mission_cnt_now1++;
					GameSystem.gs.mission_cnt_now2++;
					// The sound is played once per fired arrow through the shared SoundManager
					// instance, selected by name.
					SoundManager.Instance.PlaySound("effect_sound_allow");
					// Both archer renderers, normal and fever, switch to element 0 of their sprite
					// arrays on every shot, regardless of isPassiveOn. Each array therefore needs
					// at least one element.
					obj_man.GetComponent<SpriteRenderer> ().sprite = spr_man [0];
					obj_man_fever.GetComponent<SpriteRenderer> ().sprite = spr_man_fever [0];
					// archer_cut2 is called by name 0.1 seconds later. Invoke takes a string, so
					// renaming that method is not caught at compile time. Taps closer together
					// than 0.1 s queue one call each.
					Invoke ("archer_cut2", 0.1f);
					// spawn_y is drawn from 0.0 to 0.5 and sets the height of this shot. The arrow
					// flies along y = spawn_y - 1.2, which lies between -1.2 and -0.7. For
					// example, spawn_y 0.3 gives an arrow at y -0.9.
					var spawn_y = Random.Range(0.0f,0.5f);
					// beam_y lies in [-1.5, 2.0] and is read only by cases 48 to 50. Their
					// effect aims at y = beam_y + 1.0, which is in [-0.5, 3.0]. It is still
					// drawn on every tap.
					var beam_y = Random.Range(-1.5f,2.0f);

					// Every case builds the same arrow from imageAllow at (-6, spawn_y - 1.2) and
					// tweens it to x 15 at the same height. Cases differ in the arrow's tween
					// time: 4.038 s in cases 6 to 8 and 5 s elsewhere. When isPassiveOn is set,
					// they also differ in the effect's resource name, target y and time.
					switch(int_allowLv_index){
						 
						// Case 0 is the pattern every later case repeats: create the arrow, tween
						// it, then optionally create and tween the effect into the same slot
						// number.
						case 0:
							// The arrow is placed unrotated at the left start point and stored at
							// index, the slot also used by obj_effect_allow and, during cleanup,
							// by obj_fever_allow.
							obj_clone[index] = Instantiate(imageAllow,new Vector3(-6.0f,spawn_y-1.2f,0),Quaternion.identity);
							// MoveTo is given only x and y, which are world positions, so z stays
							// at the 0 set at spawn. The arrow keeps its height and travels 21
							// units, from x -6 to 15.
							iTween.MoveTo(obj_clone[index],iTween.Hash("x",15f,"y",spawn_y-1.2f,"time",5.0));

							// The effect is instantiated with no position, so it appears where the
							// loaded prefab itself is placed, not at the arrow, and then tweens
							// from there. The name must match an asset under a Resources folder
							// exactly.
							if (isPassiveOn){obj_effect_allow[index] = Instantiate(Resources.Load("allow_effect(1~3 불화살) 1")) as GameObject;
							// In cases 0 to 5 the effect heads for y = spawn_y + 1.0, between 1.0
							// and 1.5, over 6.34 s. That is 2.2 above the arrow's line; for
							// example, spawn_y 0.3 sends the arrow along -0.9 and the effect to
							// 1.3.
							iTween.MoveTo(obj_effect_allow[index],iTween.Hash("x",15f,"y",spawn_y+1.0f,"time",6.34));}
							break;
						// Cases 1 and 2 repeat case 0 with the second and third resource of the
						// same named group. The cases below follow this three-per-group layout up
						// to case 59.
						case 1:
							obj_clone[index] = Instantiate(imageAllow,new Vector3(-6.0f,spawn_y-1.2f,0),Quaternion.identity);
							iTween.MoveTo(obj_clone[index],iTween.Hash("x",15f,"y",spawn_y-1.2f,"time",5.0));
							if (isPassiveOn){
							obj_effect_allow[index] = Instantiate(Resources.Load("allow_effect(1~3 불화살) 2")) as GameObject;
							iTween.MoveTo(obj_effect_allow[index],iTween.Hash("x",15f,"y",spawn_y+1.0f,"time",6.34));
							}break;
						case 2:
							obj_clone[index] = Instantiate(imageAllow,new Vector3(-6.0f,spawn_y-1.2f,0),Quaternion.identity);
							iTween.MoveTo(obj_clone[index],iTween.Hash("x",15f,"y",spawn_y-1.2f,"time",5.0));
							if (isPassiveOn){
							obj_effect_allow[index] = Instantiate(Resources.Load("allow_effect(1~3 불화살) 3")) as GameObject;
							iTween.MoveTo(obj_effect_allow[index],iTween.Hash("x",15f,"y",spawn_y+1.0f,"time",6.34));
							}break;
						// Case 3 starts a group whose three resources carry their number inside
						// the name. Their paths and times match cases 0 to 2.
						case 3:
							obj_clone[index] = Instantiate(imageAllow,new Vector3(-6.0f,spawn_y-1.2f,0),Quaternion.identity);
							iTween.MoveTo(obj_clone[index],iTween.Hash("x",15f,"y",spawn_y-1.2f,"time",5.0));

							if (isPassiveOn){obj_effect_allow[index] = Instantiate(Resources.Load("allow_effect(4 모래폭풍화살1)")) as GameObject;
								iTween.MoveTo(obj_effect_allow[index],iTween.Hash("x",15f,"y",spawn_y+1.0f,"time",6.34));}break;
						case 4:
							obj_clone[index] = Instantiate(imageAllow,new Vector3(-6.0f,spawn_y-1.2f,0),Quaternion.identity);
							iTween.MoveTo(obj_clone[index],iTween.Hash("x",15f,"y",spawn_y-1.2f,"time",5.0));
							if (isPassiveOn){
								obj_effect_allow[index] = Instantiate(Resources.Load("allow_effect(5 모래폭풍화살2)")) as GameObject;
								iTween.MoveTo(obj_effect_allow[index],iTween.Hash("x",15f,"y",spawn_y+1.0f,"time",6.34));
							}break;
						case 5:
							obj_clone[index] = Instantiate(imageAllow,new Vector3(-6.0f,spawn_y-1.2f,0),Quaternion.identity);
							iTween.MoveTo(obj_clone[index],iTween.Hash("x",15f,"y",spawn_y-1.2f,"time",5.0));
							if (isPassiveOn){
								obj_effect_allow[index] = Instantiate(Resources.Load("allow_effect(6 모래폭풍화살3)")) as GameObject;
								iTween.MoveTo(obj_effect_allow[index],iTween.Hash("x",15f,"y",spawn_y+1.0f,"time",6.34));
							}break;
						// Cases 6 to 8 use a 4.038 s arrow tween instead of 5 s. The arrow covers
						// the same 21 units faster and reaches the cleanup line at x 7 sooner.
						case 6:
							obj_clone[index] = Instantiate(imageAllow,new Vector3(-6.0f,spawn_y-1.2f,0),Quaternion.identity);
							// Only this group of three changes the arrow's own timing; its start
							// and end heights match every other case.
							iTween.MoveTo(obj_clone[index],iTween.Hash("x",15f,"y",spawn_y-1.2f,"time",4.038));
							if (isPassiveOn){
							obj_effect_allow[index] = Instantiate(Resources.Load("allow_effect(7~9 미사일화살) 1")) as GameObject;
							// Here the effect ends below the arrow: y = spawn_y - 1.4, between
							// -1.4 and -0.9, which is 0.2 under the arrow's line. For example,
							// spawn_y 0.3 gives -1.1 against the arrow's -0.9. Its 4.438 s time is
							// the shortest effect time in the switch.
							iTween.MoveTo(obj_effect_allow[index],iTween.Hash("x",15f,"y",spawn_y-1.4f,"time",4.438));
							}break;
						case 7:
							obj_clone[index] = Instantiate(imageAllow,new Vector3(-6.0f,spawn_y-1.2f,0),Quaternion.identity);
							iTween.MoveTo(obj_clone[index],iTween.Hash("x",15f,"y",spawn_y-1.2f,"time",4.038));
							if (isPassiveOn){
								obj_effect_allow[index] = Instantiate(Resources.Load("allow_effect(7~9 미사일화살) 2")) as GameObject;
								iTween.MoveTo(obj_effect_allow[index],iTween.Hash("x",15f,"y",spawn_y-1.4f,"time",4.438));
							}break;
						case 8:
							obj_clone[index] = Instantiate(imageAllow,new Vector3(-6.0f,spawn_y-1.2f,0),Quaternion.identity);
							iTween.MoveTo(obj_clone[index],iTween.Hash("x",15f,"y",spawn_y-1.2f,"time",4.038));
							if (isPassiveOn){
								obj_effect_allow[index] = Instantiate(Resources.Load("allow_effect(7~9 미사일화살) 3")) as GameObject;
								iTween.MoveTo(obj_effect_allow[index],iTween.Hash("x",15f,"y",spawn_y-1.4f,"time",4.438));
							}break;
						// Cases 9 to 11 go back to the 5 s arrow but keep the 4.438 s effect time
						// from the previous group.
						case 9:
							obj_clone[index] = Instantiate(imageAllow,new Vector3(-6.0f,spawn_y-1.2f		,0),Quaternion.identity);
							iTween.MoveTo(obj_clone[index],iTween.Hash("x",15f,"y",spawn_y-1.2f,"time",5.0));
							if (isPassiveOn){
							obj_effect_allow[index] = Instantiate(Resources.Load("allow_effect(10~12 물화살) 1")) as GameObject;
							// spawn_y + 0.0 sets the effect 1.2 above the arrow's line, in the
							// range 0.0 to 0.5.
							iTween.MoveTo(obj_effect_allow[index],iTween.Hash("x",15f,"y",spawn_y+0.0f,"time",4.438));
							}break;
						case 10:
							obj_clone[index] = Instantiate(imageAllow,new Vector3(-6.0f,spawn_y-1.2f,0),Quaternion.identity);
							iTween.MoveTo(obj_clone[index],iTween.Hash("x",15f,"y",spawn_y-1.2f,"time",5.0));
							if (isPassiveOn){
							obj_effect_allow[index] = Instantiate(Resources.Load("allow_effect(10~12 물화살) 2")) as GameObject;
							iTween.MoveTo(obj_effect_allow[index],iTween.Hash("x",15f,"y",spawn_y+0.0f,"time",4.438));
							}break;
						case 11:
							obj_clone[index] = Instantiate(imageAllow,new Vector3(-6.0f,spawn_y-1.2f,0),Quaternion.identity);
							iTween.MoveTo(obj_clone[index],iTween.Hash("x",15f,"y",spawn_y-1.2f,"time",5.0));
							if (isPassiveOn){
							obj_effect_allow[index] = Instantiate(Resources.Load("allow_effect(10~12 물화살) 3")) as GameObject;
							iTween.MoveTo(obj_effect_allow[index],iTween.Hash("x",15f,"y",spawn_y+0.0f,"time",4.438));
							}break;
						// From case 12 to the default, every effect tween lasts 6.25 s.
						case 12:
							obj_clone[index] = Instantiate(imageAllow,new Vector3(-6.0f,spawn_y-1.2f,0),Quaternion.identity);
							iTween.MoveTo(obj_clone[index],iTween.Hash("x",15f,"y",spawn_y-1.2f,"time",5.0));
							if (isPassiveOn){
							obj_effect_allow[index] = Instantiate(Resources.Load("allow_effect(13~15 나뭇잎화살) 1")) as GameObject;
							// Cases 12 to 23 all send the effect to spawn_y + 1.0, 2.2 above the
							// arrow, as in cases 0 to 5.
							iTween.MoveTo(obj_effect_allow[index],iTween.Hash("x",15f,"y",spawn_y+1.0f,"time",6.25));
							}break;
						case 13:
							obj_clone[index] = Instantiate(imageAllow,new Vector3(-6.0f,spawn_y-1.2f,0),Quaternion.identity);
							iTween.MoveTo(obj_clone[index],iTween.Hash("x",15f,"y",spawn_y-1.2f,"time",5.0));
							if (isPassiveOn){
							obj_effect_allow[index] = Instantiate(Resources.Load("allow_effect(13~15 나뭇잎화살) 2")) as GameObject;
							iTween.MoveTo(obj_effect_allow[index],iTween.Hash("x",15f,"y",spawn_y+1.0f,"time",6.25));
							}break;
						case 14:
							obj_clone[index] = Instantiate(imageAllow,new Vector3(-6.0f,spawn_y-1.2f,0),Quaternion.identity);
							iTween.MoveTo(obj_clone[index],iTween.Hash("x",15f,"y",spawn_y-1.2f,"time",5.0));
							if (isPassiveOn){
							obj_effect_allow[index] = Instantiate(Resources.Load("allow_effect(13~15 나뭇잎화살) 3")) as GameObject;
							iTween.MoveTo(obj_effect_allow[index],iTween.Hash("x",15f,"y",spawn_y+1.0f,"time",6.25));
							}break;
						case 15:
							obj_clone[index] = Instantiate(imageAllow,new Vector3(-6.0f,spawn_y-1.2f,0),Quaternion.identity);
							iTween.MoveTo(obj_clone[index],iTween.Hash("x",15f,"y",spawn_y-1.2f,"time",5.0));
							if (isPassiveOn){
								obj_effect_allow[index] = Instantiate(Resources.Load("allow_effect(16~18 바람개비화살) 1")) as GameObject;
								iTween.MoveTo(obj_effect_allow[index],iTween.Hash("x",15f,"y",spawn_y+1.0f,"time",6.25));
							}break;
						case 16:
							obj_clone[index] = Instantiate(imageAllow,new Vector3(-6.0f,spawn_y-1.2f,0),Quaternion.identity);
							iTween.MoveTo(obj_clone[index],iTween.Hash("x",15f,"y",spawn_y-1.2f,"time",5.0));
							if (isPassiveOn){
								obj_effect_allow[index] = Instantiate(Resources.Load("allow_effect(16~18 바람개비화살) 2")) as GameObject;
								iTween.MoveTo(obj_effect_allow[index],iTween.Hash("x",15f,"y",spawn_y+1.0f,"time",6.25));
							}break;
						case 17:
							obj_clone[index] = Instantiate(imageAllow,new Vector3(-6.0f,spawn_y-1.2f,0),Quaternion.identity);
							iTween.MoveTo(obj_clone[index],iTween.Hash("x",15f,"y",spawn_y-1.2f,"time",5.0));
							if (isPassiveOn){
								obj_effect_allow[index] = Instantiate(Resources.Load("allow_effect(16~18 바람개비화살) 3")) as GameObject;
								iTween.MoveTo(obj_effect_allow[index],iTween.Hash("x",15f,"y",spawn_y+1.0f,"time",6.25));
							}break;
						case 18:
							obj_clone[index] = Instantiate(imageAllow,new Vector3(-6.0f,spawn_y-1.2f,0),Quaternion.identity);
							iTween.MoveTo(obj_clone[index],iTween.Hash("x",15f,"y",spawn_y-1.2f,"time",5.0));
							if (isPassiveOn){
								obj_effect_allow[index] = Instantiate(Resources.Load("allow_effect(19~21 독가스화살) 1")) as GameObject;
								iTween.MoveTo(obj_effect_allow[index],iTween.Hash("x",15f,"y",spawn_y+1.0f,"time",6.25));
							}break;
						case 19:
							obj_clone[index] = Instantiate(imageAllow,new Vector3(-6.0f,spawn_y-1.2f,0),Quaternion.identity);
							iTween.MoveTo(obj_clone[index],iTween.Hash("x",15f,"y",spawn_y-1.2f,"time",5.0));
							if (isPassiveOn){
								obj_effect_allow[index] = Instantiate(Resources.Load("allow_effect(19~21 독가스화살) 2")) as GameObject;
								iTween.MoveTo(obj_effect_allow[index],iTween.Hash("x",15f,"y",spawn_y+1.0f,"time",6.25));
							}break;
						case 20:
							obj_clone[index] = Instantiate(imageAllow,new Vector3(-6.0f,spawn_y-1.2f,0),Quaternion.identity);
							iTween.MoveTo(obj_clone[index],iTween.Hash("x",15f,"y",spawn_y-1.2f,"time",5.0));
							if (isPassiveOn){
								obj_effect_allow[index] = Instantiate(Resources.Load("allow_effect(19~21 독가스화살) 3")) as GameObject;
								iTween.MoveTo(obj_effect_allow[index],iTween.Hash("x",15f,"y",spawn_y+1.0f,"time",6.25));
							}break;
						case 21:
							obj_clone[index] = Instantiate(imageAllow,new Vector3(-6.0f,spawn_y-1.2f,0),Quaternion.identity);
							iTween.MoveTo(obj_clone[index],iTween.Hash("x",15f,"y",spawn_y-1.2f,"time",5.0));
							if (isPassiveOn){
								obj_effect_allow[index] = Instantiate(Resources.Load("allow_effect(22~24 쇠사슬화살) 1")) as GameObject;
								iTween.MoveTo(obj_effect_allow[index],iTween.Hash("x",15f,"y",spawn_y+1.0f,"time",6.25));
							}break;
						case 22:
							obj_clone[index] = Instantiate(imageAllow,new Vector3(-6.0f,spawn_y-1.2f,0),Quaternion.identity);
							iTween.MoveTo(obj_clone[index],iTween.Hash("x",15f,"y",spawn_y-1.2f,"time",5.0));
							if (isPassiveOn){
								obj_effect_allow[index] = Instantiate(Resources.Load("allow_effect(22~24 쇠사슬화살) 2")) as GameObject;
								iTween.MoveTo(obj_effect_allow[index],iTween.Hash("x",15f,"y",spawn_y+1.0f,"time",6.25));
							}break;
						case 23:
							obj_clone[index] = Instantiate(imageAllow,new Vector3(-6.0f,spawn_y-1.2f,0),Quaternion.identity);
							iTween.MoveTo(obj_clone[index],iTween.Hash("x",15f,"y",spawn_y-1.2f,"time",5.0));
							if (isPassiveOn){
								obj_effect_allow[index] = Instantiate(Resources.Load("allow_effect(22~24 쇠사슬화살) 3")) as GameObject;
								iTween.MoveTo(obj_effect_allow[index],iTween.Hash("x",15f,"y",spawn_y+1.0f,"time",6.25));
							}break;
						// Cases 24 to 26 give the effect a fixed target height that does not
						// depend on spawn_y, so it ends at the same y on every shot while the
						// arrow's line still varies from -1.2 to -0.7.
						case 24:
							obj_clone[index] = Instantiate(imageAllow,new Vector3(-6.0f,spawn_y-1.2f,0),Quaternion.identity);
							iTween.MoveTo(obj_clone[index],iTween.Hash("x",15f,"y",spawn_y-1.2f,"time",5.0));
							if (isPassiveOn){
								obj_effect_allow[index] = Instantiate(Resources.Load("allow_effect(25~27 영혼의화살) 1")) as GameObject;
								// The target here is -1.27, which can be above or below the
								// arrow's line of -1.2 to -0.7 only at its lower end. For spawn_y
								// 0 the arrow flies at -1.2, just 0.07 above the effect.
								iTween.MoveTo(obj_effect_allow[index],iTween.Hash("x",15f,"y",-1.27,"time",6.25));
							}break;
						case 25:
							obj_clone[index] = Instantiate(imageAllow,new Vector3(-6.0f,spawn_y-1.2f,0),Quaternion.identity);
							iTween.MoveTo(obj_clone[index],iTween.Hash("x",15f,"y",spawn_y-1.2f,"time",5.0));
							if (isPassiveOn){
								obj_effect_allow[index] = Instantiate(Resources.Load("allow_effect(25~27 영혼의화살) 2")) as GameObject;
								iTween.MoveTo(obj_effect_allow[index],iTween.Hash("x",15f,"y",-1.27,"time",6.25));
							}break;
						case 26:
							obj_clone[index] = Instantiate(imageAllow,new Vector3(-6.0f,spawn_y-1.2f,0),Quaternion.identity);
							iTween.MoveTo(obj_clone[index],iTween.Hash("x",15f,"y",spawn_y-1.2f,"time",5.0));
							if (isPassiveOn){
								obj_effect_allow[index] = Instantiate(Resources.Load("allow_effect(25~27 영혼의화살) 3")) as GameObject;
								// Case 26 alone ends a little lower, at -1.33, 0.06 under cases 24
								// and 25.
								iTween.MoveTo(obj_effect_allow[index],iTween.Hash("x",15f,"y",-1.33,"time",6.25));
							}break;
						case 27:
							obj_clone[index] = Instantiate(imageAllow,new Vector3(-6.0f,spawn_y-1.2f,0),Quaternion.identity);
							iTween.MoveTo(obj_clone[index],iTween.Hash("x",15f,"y",spawn_y-1.2f,"time",5.0));
							if (isPassiveOn){
								obj_effect_allow[index] = Instantiate(Resources.Load("allow_effect(28~30 눈보라화살) 1")) as GameObject;
								iTween.MoveTo(obj_effect_allow[index],iTween.Hash("x",15f,"y",spawn_y+1.0f,"time",6.25));
							}break;
						case 28:
							obj_clone[index] = Instantiate(imageAllow,new Vector3(-6.0f,spawn_y-1.2f,0),Quaternion.identity);
							iTween.MoveTo(obj_clone[index],iTween.Hash("x",15f,"y",spawn_y-1.2f,"time",5.0));
							if (isPassiveOn){
								obj_effect_allow[index] = Instantiate(Resources.Load("allow_effect(28~30 눈보라화살) 2")) as GameObject;
								iTween.MoveTo(obj_effect_allow[index],iTween.Hash("x",15f,"y",spawn_y+1.0f,"time",6.25));
							}break;
						case 29:
							obj_clone[index] = Instantiate(imageAllow,new Vector3(-6.0f,spawn_y-1.2f,0),Quaternion.identity);
							iTween.MoveTo(obj_clone[index],iTween.Hash("x",15f,"y",spawn_y-1.2f,"time",5.0));
							if (isPassiveOn){
								obj_effect_allow[index] = Instantiate(Resources.Load("allow_effect(28~30 눈보라화살) 3")) as GameObject;
								iTween.MoveTo(obj_effect_allow[index],iTween.Hash("x",15f,"y",spawn_y+1.0f,"time",6.25));
							}break;
						// Cases 27 to 29 return to spawn_y + 1.0 for the effect.
						case 30:
							obj_clone[index] = Instantiate(imageAllow,new Vector3(-6.0f,spawn_y-1.2f,0),Quaternion.identity);
							iTween.MoveTo(obj_clone[index],iTween.Hash("x",15f,"y",spawn_y-1.2f,"time",5.0));
							if (isPassiveOn){
								obj_effect_allow[index] = Instantiate(Resources.Load("allow_effect(31~33 전기화살) 1")) as GameObject;
								// Cases 30 to 32 also fix the effect's end height, here at -0.57.
								// That is at least 0.13 above the arrow, whose line tops out at
								// -0.7.
								iTween.MoveTo(obj_effect_allow[index],iTween.Hash("x",15f,"y",-0.57,"time",6.25));
							}break;
						case 31:
							obj_clone[index] = Instantiate(imageAllow,new Vector3(-6.0f,spawn_y-1.2f,0),Quaternion.identity);
							iTween.MoveTo(obj_clone[index],iTween.Hash("x",15f,"y",spawn_y-1.2f,"time",5.0));
							if (isPassiveOn){
								obj_effect_allow[index] = Instantiate(Resources.Load("allow_effect(31~33 전기화살) 2")) as GameObject;
								iTween.MoveTo(obj_effect_allow[index],iTween.Hash("x",15f,"y",-0.57,"time",6.25));
							}break;
						case 32:
							obj_clone[index] = Instantiate(imageAllow,new Vector3(-6.0f,spawn_y-1.2f,0),Quaternion.identity);
							iTween.MoveTo(obj_clone[index],iTween.Hash("x",15f,"y",spawn_y-1.2f,"time",5.0));
							if (isPassiveOn){
								obj_effect_allow[index] = Instantiate(Resources.Load("allow_effect(31~33 전기화살) 3")) as GameObject;
								iTween.MoveTo(obj_effect_allow[index],iTween.Hash("x",15f,"y",-0.57,"time",6.25));
							}break;
						case 33:
							obj_clone[index] = Instantiate(imageAllow,new Vector3(-6.0f,spawn_y-1.2f,0),Quaternion.identity);
							iTween.MoveTo(obj_clone[index],iTween.Hash("x",15f,"y",spawn_y-1.2f,"time",5.0));
							if (isPassiveOn){
								obj_effect_allow[index] = Instantiate(Resources.Load("allow_effect(34~36 정령의화살) 1")) as GameObject;
								iTween.MoveTo(obj_effect_allow[index],iTween.Hash("x",15f,"y",spawn_y+1.0f,"time",6.25));
							}break;
						case 34:
							obj_clone[index] = Instantiate(imageAllow,new Vector3(-6.0f,spawn_y-1.2f,0),Quaternion.identity);
							iTween.MoveTo(obj_clone[index],iTween.Hash("x",15f,"y",spawn_y-1.2f,"time",5.0));
							if (isPassiveOn){
								obj_effect_allow[index] = Instantiate(Resources.Load("allow_effect(34~36 정령의화살) 2")) as GameObject;
								iTween.MoveTo(obj_effect_allow[index],iTween.Hash("x",15f,"y",spawn_y+1.0f,"time",6.25));
							}break;
						case 35:
							obj_clone[index] = Instantiate(imageAllow,new Vector3(-6.0f,spawn_y-1.2f,0),Quaternion.identity);
							iTween.MoveTo(obj_clone[index],iTween.Hash("x",15f,"y",spawn_y-1.2f,"time",5.0));
							if (isPassiveOn){
								obj_effect_allow[index] = Instantiate(Resources.Load("allow_effect(34~36 정령의화살) 3")) as GameObject;
								iTween.MoveTo(obj_effect_allow[index],iTween.Hash("x",15f,"y",spawn_y+1.0f,"time",6.25));
							}break;
						case 36:
							obj_clone[index] = Instantiate(imageAllow,new Vector3(-6.0f,spawn_y-1.2f,0),Quaternion.identity);
							iTween.MoveTo(obj_clone[index],iTween.Hash("x",15f,"y",spawn_y-1.2f,"time",5.0));
							if (isPassiveOn){
								obj_effect_allow[index] = Instantiate(Resources.Load("allow_effect(37~39 고드름화살) 1")) as GameObject;
								iTween.MoveTo(obj_effect_allow[index],iTween.Hash("x",15f,"y",spawn_y+1.0f,"time",6.25));
							}break;
						case 37:
							obj_clone[index] = Instantiate(imageAllow,new Vector3(-6.0f,spawn_y-1.2f,0),Quaternion.identity);
							iTween.MoveTo(obj_clone[index],iTween.Hash("x",15f,"y",spawn_y-1.2f,"time",5.0));
							if (isPassiveOn){
								obj_effect_allow[index] = Instantiate(Resources.Load("allow_effect(37~39 고드름화살) 2")) as GameObject;
								iTween.MoveTo(obj_effect_allow[index],iTween.Hash("x",15f,"y",spawn_y+1.0f,"time",6.25));
							}break;
						case 38:
							obj_clone[index] = Instantiate(imageAllow,new Vector3(-6.0f,spawn_y-1.2f,0),Quaternion.identity);
							iTween.MoveTo(obj_clone[index],iTween.Hash("x",15f,"y",spawn_y-1.2f,"time",5.0));
							if (isPassiveOn){
								obj_effect_allow[index] = Instantiate(Resources.Load("allow_effect(37~39 고드름화살) 3")) as GameObject;
								iTween.MoveTo(obj_effect_allow[index],iTween.Hash("x",15f,"y",spawn_y+1.0f,"time",6.25));
							}break;
						// Cases 33 to 38 send the effect to spawn_y + 1.0 before this group
						// changes the offset again.
						case 39:
							obj_clone[index] = Instantiate(imageAllow,new Vector3(-6.0f,spawn_y-1.2f,0),Quaternion.identity);
							iTween.MoveTo(obj_clone[index],iTween.Hash("x",15f,"y",spawn_y-1.2f,"time",5.0));
							if (isPassiveOn){
								obj_effect_allow[index] = Instantiate(Resources.Load("allow_effect(40~42 피화살) 1")) as GameObject;
								// spawn_y - 0.0 in cases 39 to 44 is the same height as spawn_y +
								// 0.0 in cases 9 to 11: 1.2 above the arrow, in 0.0 to 0.5.
								iTween.MoveTo(obj_effect_allow[index],iTween.Hash("x",15f,"y",spawn_y-0.0f,"time",6.25));
							}break;
						case 40:
							obj_clone[index] = Instantiate(imageAllow,new Vector3(-6.0f,spawn_y-1.2f,0),Quaternion.identity);
							iTween.MoveTo(obj_clone[index],iTween.Hash("x",15f,"y",spawn_y-1.2f,"time",5.0));
							if (isPassiveOn){
								obj_effect_allow[index] = Instantiate(Resources.Load("allow_effect(40~42 피화살) 2")) as GameObject;
								iTween.MoveTo(obj_effect_allow[index],iTween.Hash("x",15f,"y",spawn_y-0.0f,"time",6.25));
							}break;
						case 41:
							obj_clone[index] = Instantiate(imageAllow,new Vector3(-6.0f,spawn_y-1.2f,0),Quaternion.identity);
							iTween.MoveTo(obj_clone[index],iTween.Hash("x",15f,"y",spawn_y-1.2f,"time",5.0));
							if (isPassiveOn){
								obj_effect_allow[index] = Instantiate(Resources.Load("allow_effect(40~42 피화살) 3")) as GameObject;
								iTween.MoveTo(obj_effect_allow[index],iTween.Hash("x",15f,"y",spawn_y-0.0f,"time",6.25));
							}break;
						case 42:
							obj_clone[index] = Instantiate(imageAllow,new Vector3(-6.0f,spawn_y-1.2f,0),Quaternion.identity);
							iTween.MoveTo(obj_clone[index],iTween.Hash("x",15f,"y",spawn_y-1.2f,"time",5.0));
							if (isPassiveOn){
								obj_effect_allow[index] = Instantiate(Resources.Load("allow_effect(43~45 화염방살) 1")) as GameObject;
								iTween.MoveTo(obj_effect_allow[index],iTween.Hash("x",15f,"y",spawn_y-0.0f,"time",6.25));
							}break;
						case 43:
							obj_clone[index] = Instantiate(imageAllow,new Vector3(-6.0f,spawn_y-1.2f,0),Quaternion.identity);
							iTween.MoveTo(obj_clone[index],iTween.Hash("x",15f,"y",spawn_y-1.2f,"time",5.0));
							if (isPassiveOn){
								obj_effect_allow[index] = Instantiate(Resources.Load("allow_effect(43~45 화염방살) 2")) as GameObject;
								iTween.MoveTo(obj_effect_allow[index],iTween.Hash("x",15f,"y",spawn_y-0.0f,"time",6.25));
							}break;
						case 44:
							obj_clone[index] = Instantiate(imageAllow,new Vector3(-6.0f,spawn_y-1.2f,0),Quaternion.identity);
							iTween.MoveTo(obj_clone[index],iTween.Hash("x",15f,"y",spawn_y-1.2f,"time",5.0));
							if (isPassiveOn){
								obj_effect_allow[index] = Instantiate(Resources.Load("allow_effect(43~45 화염방살) 3")) as GameObject;
								iTween.MoveTo(obj_effect_allow[index],iTween.Hash("x",15f,"y",spawn_y-0.0f,"time",6.25));
							}break;
						// Cases 45 to 47 go back to spawn_y + 1.0.
						case 45:
							obj_clone[index] = Instantiate(imageAllow,new Vector3(-6.0f,spawn_y-1.2f,0),Quaternion.identity);
							iTween.MoveTo(obj_clone[index],iTween.Hash("x",15f,"y",spawn_y-1.2f,"time",5.0));
							if (isPassiveOn){
								obj_effect_allow[index] = Instantiate(Resources.Load("allow_effect(46~48 전파화살) 1")) as GameObject;
								iTween.MoveTo(obj_effect_allow[index],iTween.Hash("x",15f,"y",spawn_y+1.0f,"time",6.25));
							}break;
						case 46:
							obj_clone[index] = Instantiate(imageAllow,new Vector3(-6.0f,spawn_y-1.2f,0),Quaternion.identity);
							iTween.MoveTo(obj_clone[index],iTween.Hash("x",15f,"y",spawn_y-1.2f,"time",5.0));
							if (isPassiveOn){
								obj_effect_allow[index] = Instantiate(Resources.Load("allow_effect(46~48 전파화살) 2")) as GameObject;
								iTween.MoveTo(obj_effect_allow[index],iTween.Hash("x",15f,"y",spawn_y+1.0f,"time",6.25));
							}break;
						case 47:
							obj_clone[index] = Instantiate(imageAllow,new Vector3(-6.0f,spawn_y-1.2f,0),Quaternion.identity);
							iTween.MoveTo(obj_clone[index],iTween.Hash("x",15f,"y",spawn_y-1.2f,"time",5.0));
							if (isPassiveOn){
								obj_effect_allow[index] = Instantiate(Resources.Load("allow_effect(46~48 전파화살) 3")) as GameObject;
								iTween.MoveTo(obj_effect_allow[index],iTween.Hash("x",15f,"y",spawn_y+1.0f,"time",6.25));
							}break;
						// Cases 48 to 50 take their effect height from beam_y rather than
						// spawn_y. The effect's line is drawn independently of the arrow's, and
						// can fall above or below it.
						case 48:
							obj_clone[index] = Instantiate(imageAllow,new Vector3(-6.0f,spawn_y-1.2f,0),Quaternion.identity);
							iTween.MoveTo(obj_clone[index],iTween.Hash("x",15f,"y",spawn_y-1.2f,"time",5.0));
							if (isPassiveOn){
								obj_effect_allow[index] = Instantiate(Resources.Load("allow_effect(49~51 광선화살) 1")) as GameObject;
								iTween.MoveTo(obj_effect_allow[index],iTween.Hash("x",15f,"y",beam_y+1.0f,"time",6.25));
							}break;
						case 49:
							obj_clone[index] = Instantiate(imageAllow,new Vector3(-6.0f,spawn_y-1.2f,0),Quaternion.identity);
							iTween.MoveTo(obj_clone[index],iTween.Hash("x",15f,"y",spawn_y-1.2f,"time",5.0));
							if (isPassiveOn){
								obj_effect_allow[index] = Instantiate(Resources.Load("allow_effect(49~51 광선화살) 2")) as GameObject;
								iTween.MoveTo(obj_effect_allow[index],iTween.Hash("x",15f,"y",beam_y+1.0f,"time",6.25));
							}break;
						case 50:
							obj_clone[index] = Instantiate(imageAllow,new Vector3(-6.0f,spawn_y-1.2f,0),Quaternion.identity);
							iTween.MoveTo(obj_clone[index],iTween.Hash("x",15f,"y",spawn_y-1.2f,"time",5.0));
							if (isPassiveOn){
								obj_effect_allow[index] = Instantiate(Resources.Load("allow_effect(49~51 광선화살) 3")) as GameObject;
								iTween.MoveTo(obj_effect_allow[index],iTween.Hash("x",15f,"y",beam_y+1.0f,"time",6.25));
							}break;
						// From case 51 onward, every case and the default send the effect to
						// spawn_y + 1.0 over 6.25 s.
						case 51:
							obj_clone[index] = Instantiate(imageAllow,new Vector3(-6.0f,spawn_y-1.2f,0),Quaternion.identity);
							iTween.MoveTo(obj_clone[index],iTween.Hash("x",15f,"y",spawn_y-1.2f,"time",5.0));
							if (isPassiveOn){
								obj_effect_allow[index] = Instantiate(Resources.Load("allow_effect(52~54 빛의화살) 1")) as GameObject;
								iTween.MoveTo(obj_effect_allow[index],iTween.Hash("x",15f,"y",spawn_y+1.0f,"time",6.25));
							}break;
						case 52:
							obj_clone[index] = Instantiate(imageAllow,new Vector3(-6.0f,spawn_y-1.2f,0),Quaternion.identity);
							iTween.MoveTo(obj_clone[index],iTween.Hash("x",15f,"y",spawn_y-1.2f,"time",5.0));
							if (isPassiveOn){
								obj_effect_allow[index] = Instantiate(Resources.Load("allow_effect(52~54 빛의화살) 2")) as GameObject;
								iTween.MoveTo(obj_effect_allow[index],iTween.Hash("x",15f,"y",spawn_y+1.0f,"time",6.25));
							}break;
						case 53:
							obj_clone[index] = Instantiate(imageAllow,new Vector3(-6.0f,spawn_y-1.2f,0),Quaternion.identity);
							iTween.MoveTo(obj_clone[index],iTween.Hash("x",15f,"y",spawn_y-1.2f,"time",5.0));
							if (isPassiveOn){
								obj_effect_allow[index] = Instantiate(Resources.Load("allow_effect(52~54 빛의화살) 3")) as GameObject;
								iTween.MoveTo(obj_effect_allow[index],iTween.Hash("x",15f,"y",spawn_y+1.0f,"time",6.25));
							}break;
						case 54:
							obj_clone[index] = Instantiate(imageAllow,new Vector3(-6.0f,spawn_y-1.2f,0),Quaternion.identity);
							iTween.MoveTo(obj_clone[index],iTween.Hash("x",15f,"y",spawn_y-1.2f,"time",5.0));
							if (isPassiveOn){
								obj_effect_allow[index] = Instantiate(Resources.Load("allow_effect(55~57 태양빛화살) 1")) as GameObject;
								iTween.MoveTo(obj_effect_allow[index],iTween.Hash("x",15f,"y",spawn_y+1.0f,"time",6.25));
							}break;
						case 55:
							obj_clone[index] = Instantiate(imageAllow,new Vector3(-6.0f,spawn_y-1.2f,0),Quaternion.identity);
							iTween.MoveTo(obj_clone[index],iTween.Hash("x",15f,"y",spawn_y-1.2f,"time",5.0));
							if (isPassiveOn){
								obj_effect_allow[index] = Instantiate(Resources.Load("allow_effect(55~57 태양빛화살) 2")) as GameObject;
								iTween.MoveTo(obj_effect_allow[index],iTween.Hash("x",15f,"y",spawn_y+1.0f,"time",6.25));
							}break;
						case 56:
							obj_clone[index] = Instantiate(imageAllow,new Vector3(-6.0f,spawn_y-1.2f,0),Quaternion.identity);
							iTween.MoveTo(obj_clone[index],iTween.Hash("x",15f,"y",spawn_y-1.2f,"time",5.0));
							if (isPassiveOn){
								obj_effect_allow[index] = Instantiate(Resources.Load("allow_effect(55~57 태양빛화살) 3")) as GameObject;
								iTween.MoveTo(obj_effect_allow[index],iTween.Hash("x",15f,"y",spawn_y+1.0f,"time",6.25));
							}break;
						case 57:
							obj_clone[index] = Instantiate(imageAllow,new Vector3(-6.0f,spawn_y-1.2f,0),Quaternion.identity);
							iTween.MoveTo(obj_clone[index],iTween.Hash("x",15f,"y",spawn_y-1.2f,"time",5.0));
							if (isPassiveOn){
								obj_effect_allow[index] = Instantiate(Resources.Load("allow_effect(58~60 반딫불화살) 1")) as GameObject;
								iTween.MoveTo(obj_effect_allow[index],iTween.Hash("x",15f,"y",spawn_y+1.0f,"time",6.25));
							}break;
						case 58:
							obj_clone[index] = Instantiate(imageAllow,new Vector3(-6.0f,spawn_y-1.2f,0),Quaternion.identity);
							iTween.MoveTo(obj_clone[index],iTween.Hash("x",15f,"y",spawn_y-1.2f,"time",5.0));
							if (isPassiveOn){
								obj_effect_allow[index] = Instantiate(Resources.Load("allow_effect(58~60 반딫불화살) 2")) as GameObject;
								iTween.MoveTo(obj_effect_allow[index],iTween.Hash("x",15f,"y",spawn_y+1.0f,"time",6.25));
							}break;
						case 59:
							obj_clone[index] = Instantiate(imageAllow,new Vector3(-6.0f,spawn_y-1.2f,0),Quaternion.identity);
							iTween.MoveTo(obj_clone[index],iTween.Hash("x",15f,"y",spawn_y-1.2f,"time",5.0));
							if (isPassiveOn){
								obj_effect_allow[index] = Instantiate(Resources.Load("allow_effect(58~60 반딫불화살) 3")) as GameObject;
								iTween.MoveTo(obj_effect_allow[index],iTween.Hash("x",15f,"y",spawn_y+1.0f,"time",6.25));
							}break;
						// From case 60, each index loads its own resource instead of one from a
						// group of three. The arrow and effect paths are unchanged.
						case 60:
							obj_clone[index] = Instantiate(imageAllow,new Vector3(-6.0f,spawn_y-1.2f,0),Quaternion.identity);
							iTween.MoveTo(obj_clone[index],iTween.Hash("x",15f,"y",spawn_y-1.2f,"time",5.0));
							if (isPassiveOn){
								obj_effect_allow[index] = Instantiate(Resources.Load("allow_effect(61 동그라미 화살)")) as GameObject;
								iTween.MoveTo(obj_effect_allow[index],iTween.Hash("x",15f,"y",spawn_y+1.0f,"time",6.25));
							}break;
						case 61:
							obj_clone[index] = Instantiate(imageAllow,new Vector3(-6.0f,spawn_y-1.2f,0),Quaternion.identity);
							iTween.MoveTo(obj_clone[index],iTween.Hash("x",15f,"y",spawn_y-1.2f,"time",5.0));
							if (isPassiveOn){
								obj_effect_allow[index] = Instantiate(Resources.Load("allow_effect(62 푸른암석 화살)")) as GameObject;
								iTween.MoveTo(obj_effect_allow[index],iTween.Hash("x",15f,"y",spawn_y+1.0f,"time",6.25));
							}break;
						case 62:
							obj_clone[index] = Instantiate(imageAllow,new Vector3(-6.0f,spawn_y-1.2f,0),Quaternion.identity);
							iTween.MoveTo(obj_clone[index],iTween.Hash("x",15f,"y",spawn_y-1.2f,"time",5.0));
							if (isPassiveOn){
								obj_effect_allow[index] = Instantiate(Resources.Load("allow_effect(63 비눗방울 화살)")) as GameObject;
								iTween.MoveTo(obj_effect_allow[index],iTween.Hash("x",15f,"y",spawn_y+1.0f,"time",6.25));
							}break;
						case 63:
							obj_clone[index] = Instantiate(imageAllow,new Vector3(-6.0f,spawn_y-1.2f,0),Quaternion.identity);
							iTween.MoveTo(obj_clone[index],iTween.Hash("x",15f,"y",spawn_y-1.2f,"time",5.0));
							if (isPassiveOn){
								obj_effect_allow[index] = Instantiate(Resources.Load("allow_effect(64 원기옥 화살)")) as GameObject;
								iTween.MoveTo(obj_effect_allow[index],iTween.Hash("x",15f,"y",spawn_y+1.0f,"time",6.25));
							}break;
						// As in every case, the effect is only created when isPassiveOn is set.
						// Otherwise obj_effect_allow at this slot is left as it was.
						case 64:
							obj_clone[index] = Instantiate(imageAllow,new Vector3(-6.0f,spawn_y-1.2f,0),Quaternion.identity);
							iTween.MoveTo(obj_clone[index],iTween.Hash("x",15f,"y",spawn_y-1.2f,"time",5.0));
							if (isPassiveOn){
								obj_effect_allow[index] = Instantiate(Resources.Load("allow_effect(65 붉은원기옥 화살)")) as GameObject;
								iTween.MoveTo(obj_effect_allow[index],iTween.Hash("x",15f,"y",spawn_y+1.0f,"time",6.25));
							}break;
						case 65:
							obj_clone[index] = Instantiate(imageAllow,new Vector3(-6.0f,spawn_y-1.2f,0),Quaternion.identity);
							iTween.MoveTo(obj_clone[index],iTween.Hash("x",15f,"y",spawn_y-1.2f,"time",5.0));
							if (isPassiveOn){
								obj_effect_allow[index] = Instantiate(Resources.Load("allow_effect(66 UFO 화살)")) as GameObject;
								iTween.MoveTo(obj_effect_allow[index],iTween.Hash("x",15f,"y",spawn_y+1.0f,"time",6.25));
							}break;
						case 66:
							obj_clone[index] = Instantiate(imageAllow,new Vector3(-6.0f,spawn_y-1.2f,0),Quaternion.identity);
							iTween.MoveTo(obj_clone[index],iTween.Hash("x",15f,"y",spawn_y-1.2f,"time",5.0));
							if (isPassiveOn){
								obj_effect_allow[index] = Instantiate(Resources.Load("allow_effect(67 척추뼈 화살)")) as GameObject;
								iTween.MoveTo(obj_effect_allow[index],iTween.Hash("x",15f,"y",spawn_y+1.0f,"time",6.25));
							}break;
						case 67:
							obj_clone[index] = Instantiate(imageAllow,new Vector3(-6.0f,spawn_y-1.2f,0),Quaternion.identity);
							iTween.MoveTo(obj_clone[index],iTween.Hash("x",15f,"y",spawn_y-1.2f,"time",5.0));
							if (isPassiveOn){
								obj_effect_allow[index] = Instantiate(Resources.Load("allow_effect(68 영혼의심장 화살)")) as GameObject;
								iTween.MoveTo(obj_effect_allow[index],iTween.Hash("x",15f,"y",spawn_y+1.0f,"time",6.25));
							}break;
						case 68:
							obj_clone[index] = Instantiate(imageAllow,new Vector3(-6.0f,spawn_y-1.2f,0),Quaternion.identity);
							iTween.MoveTo(obj_clone[index],iTween.Hash("x",15f,"y",spawn_y-1.2f,"time",5.0));
							if (isPassiveOn){
								obj_effect_allow[index] = Instantiate(Resources.Load("allow_effect(69 닌자의표창 화살)")) as GameObject;
								iTween.MoveTo(obj_effect_allow[index],iTween.Hash("x",15f,"y",spawn_y+1.0f,"time",6.25));
							}break;
						case 69:
							obj_clone[index] = Instantiate(imageAllow,new Vector3(-6.0f,spawn_y-1.2f,0),Quaternion.identity);
							iTween.MoveTo(obj_clone[index],iTween.Hash("x",15f,"y",spawn_y-1.2f,"time",5.0));
							if (isPassiveOn){
								obj_effect_allow[index] = Instantiate(Resources.Load("allow_effect(70 꽃가루 화살)")) as GameObject;
								iTween.MoveTo(obj_effect_allow[index],iTween.Hash("x",15f,"y",spawn_y+1.0f,"time",6.25));
							}break;
						case 70:
							obj_clone[index] = Instantiate(imageAllow,new Vector3(-6.0f,spawn_y-1.2f,0),Quaternion.identity);
							iTween.MoveTo(obj_clone[index],iTween.Hash("x",15f,"y",spawn_y-1.2f,"time",5.0));
							if (isPassiveOn){
								obj_effect_allow[index] = Instantiate(Resources.Load("allow_effect(71 화살)")) as GameObject;
								iTween.MoveTo(obj_effect_allow[index],iTween.Hash("x",15f,"y",spawn_y+1.0f,"time",6.25));
							}break;
						case 71:
							obj_clone[index] = Instantiate(imageAllow,new Vector3(-6.0f,spawn_y-1.2f,0),Quaternion.identity);
							iTween.MoveTo(obj_clone[index],iTween.Hash("x",15f,"y",spawn_y-1.2f,"time",5.0));
							if (isPassiveOn){
								obj_effect_allow[index] = Instantiate(Resources.Load("allow_effect(72 화살)")) as GameObject;
								iTween.MoveTo(obj_effect_allow[index],iTween.Hash("x",15f,"y",spawn_y+1.0f,"time",6.25));
							}break;
						case 72:
							obj_clone[index] = Instantiate(imageAllow,new Vector3(-6.0f,spawn_y-1.2f,0),Quaternion.identity);
							iTween.MoveTo(obj_clone[index],iTween.Hash("x",15f,"y",spawn_y-1.2f,"time",5.0));
							if (isPassiveOn){
								obj_effect_allow[index] = Instantiate(Resources.Load("allow_effect(73 바나나껍질 화살)")) as GameObject;
								iTween.MoveTo(obj_effect_allow[index],iTween.Hash("x",15f,"y",spawn_y+1.0f,"time",6.25));
							}break;
						case 73:
							obj_clone[index] = Instantiate(imageAllow,new Vector3(-6.0f,spawn_y-1.2f,0),Quaternion.identity);
							iTween.MoveTo(obj_clone[index],iTween.Hash("x",15f,"y",spawn_y-1.2f,"time",5.0));
							if (isPassiveOn){
								obj_effect_allow[index] = Instantiate(Resources.Load("allow_effect(74 산호초 화살)")) as GameObject;
								iTween.MoveTo(obj_effect_allow[index],iTween.Hash("x",15f,"y",spawn_y+1.0f,"time",6.25));
							}break;
						case 74:
							obj_clone[index] = Instantiate(imageAllow,new Vector3(-6.0f,spawn_y-1.2f,0),Quaternion.identity);
							iTween.MoveTo(obj_clone[index],iTween.Hash("x",15f,"y",spawn_y-1.2f,"time",5.0));
							if (isPassiveOn){
								obj_effect_allow[index] = Instantiate(Resources.Load("allow_effect(75 피 화살)")) as GameObject;
								iTween.MoveTo(obj_effect_allow[index],iTween.Hash("x",15f,"y",spawn_y+1.0f,"time",6.25));
							}break;
						// Cases in this stretch differ from one another only in the resource name
						// passed to Resources.Load.
						case 75:
							obj_clone[index] = Instantiate(imageAllow,new Vector3(-6.0f,spawn_y-1.2f,0),Quaternion.identity);
							iTween.MoveTo(obj_clone[index],iTween.Hash("x",15f,"y",spawn_y-1.2f,"time",5.0));
							if (isPassiveOn){
								obj_effect_allow[index] = Instantiate(Resources.Load("allow_effect(76 천사의방망이 화살)")) as GameObject;
								iTween.MoveTo(obj_effect_allow[index],iTween.Hash("x",15f,"y",spawn_y+1.0f,"time",6.25));
							}break;
						case 76:
							obj_clone[index] = Instantiate(imageAllow,new Vector3(-6.0f,spawn_y-1.2f,0),Quaternion.identity);
							iTween.MoveTo(obj_clone[index],iTween.Hash("x",15f,"y",spawn_y-1.2f,"time",5.0));
							if (isPassiveOn){
								obj_effect_allow[index] = Instantiate(Resources.Load("allow_effect(77 천사의원기옥 화살)")) as GameObject;
								iTween.MoveTo(obj_effect_allow[index],iTween.Hash("x",15f,"y",spawn_y+1.0f,"time",6.25));
							}break;
						case 77:
							obj_clone[index] = Instantiate(imageAllow,new Vector3(-6.0f,spawn_y-1.2f,0),Quaternion.identity);
							iTween.MoveTo(obj_clone[index],iTween.Hash("x",15f,"y",spawn_y-1.2f,"time",5.0));
							if (isPassiveOn){
								obj_effect_allow[index] = Instantiate(Resources.Load("allow_effect(78 구름 화살)")) as GameObject;
								iTween.MoveTo(obj_effect_allow[index],iTween.Hash("x",15f,"y",spawn_y+1.0f,"time",6.25));
							}break;
						case 78:
							obj_clone[index] = Instantiate(imageAllow,new Vector3(-6.0f,spawn_y-1.2f,0),Quaternion.identity);
							iTween.MoveTo(obj_clone[index],iTween.Hash("x",15f,"y",spawn_y-1.2f,"time",5.0));
							if (isPassiveOn){
								obj_effect_allow[index] = Instantiate(Resources.Load("allow_effect(79 다슬기 화살)")) as GameObject;
								iTween.MoveTo(obj_effect_allow[index],iTween.Hash("x",15f,"y",spawn_y+1.0f,"time",6.25));
							}break;
						case 79:
							obj_clone[index] = Instantiate(imageAllow,new Vector3(-6.0f,spawn_y-1.2f,0),Quaternion.identity);
							iTween.MoveTo(obj_clone[index],iTween.Hash("x",15f,"y",spawn_y-1.2f,"time",5.0));
							if (isPassiveOn){
								obj_effect_allow[index] = Instantiate(Resources.Load("allow_effect(80 음표 화살)")) as GameObject;
								iTween.MoveTo(obj_effect_allow[index],iTween.Hash("x",15f,"y",spawn_y+1.0f,"time",6.25));
							}break;
						case 80:
							obj_clone[index] = Instantiate(imageAllow,new Vector3(-6.0f,spawn_y-1.2f,0),Quaternion.identity);
							iTween.MoveTo(obj_clone[index],iTween.Hash("x",15f,"y",spawn_y-1.2f,"time",5.0));
							if (isPassiveOn){
								obj_effect_allow[index] = Instantiate(Resources.Load("allow_effect(81 악마의표식 화살)")) as GameObject;
								iTween.MoveTo(obj_effect_allow[index],iTween.Hash("x",15f,"y",spawn_y+1.0f,"time",6.25));
							}break;
						case 81:
							obj_clone[index] = Instantiate(imageAllow,new Vector3(-6.0f,spawn_y-1.2f,0),Quaternion.identity);
							iTween.MoveTo(obj_clone[index],iTween.Hash("x",15f,"y",spawn_y-1.2f,"time",5.0));
							if (isPassiveOn){
								obj_effect_allow[index] = Instantiate(Resources.Load("allow_effect(82 사각타일 화살)")) as GameObject;
								iTween.MoveTo(obj_effect_allow[index],iTween.Hash("x",15f,"y",spawn_y+1.0f,"time",6.25));
							}break;
						case 82:
							obj_clone[index] = Instantiate(imageAllow,new Vector3(-6.0f,spawn_y-1.2f,0),Quaternion.identity);
							iTween.MoveTo(obj_clone[index],iTween.Hash("x",15f,"y",spawn_y-1.2f,"time",5.0));
							if (isPassiveOn){
								obj_effect_allow[index] = Instantiate(Resources.Load("allow_effect(83 단풍낙옆 화살)")) as GameObject;
								iTween.MoveTo(obj_effect_allow[index],iTween.Hash("x",15f,"y",spawn_y+1.0f,"time",6.25));
							}break;
						case 83:
							obj_clone[index] = Instantiate(imageAllow,new Vector3(-6.0f,spawn_y-1.2f,0),Quaternion.identity);
							iTween.MoveTo(obj_clone[index],iTween.Hash("x",15f,"y",spawn_y-1.2f,"time",5.0));
							if (isPassiveOn){
								obj_effect_allow[index] = Instantiate(Resources.Load("allow_effect(84 골드 화살)")) as GameObject;
								iTween.MoveTo(obj_effect_allow[index],iTween.Hash("x",15f,"y",spawn_y+1.0f,"time",6.25));
							}break;
						case 84:
							obj_clone[index] = Instantiate(imageAllow,new Vector3(-6.0f,spawn_y-1.2f,0),Quaternion.identity);
							iTween.MoveTo(obj_clone[index],iTween.Hash("x",15f,"y",spawn_y-1.2f,"time",5.0));
							if (isPassiveOn){
								obj_effect_allow[index] = Instantiate(Resources.Load("allow_effect(85 돈다발 화살)")) as GameObject;
								iTween.MoveTo(obj_effect_allow[index],iTween.Hash("x",15f,"y",spawn_y+1.0f,"time",6.25));
							}break;
						case 85:
							obj_clone[index] = Instantiate(imageAllow,new Vector3(-6.0f,spawn_y-1.2f,0),Quaternion.identity);
							iTween.MoveTo(obj_clone[index],iTween.Hash("x",15f,"y",spawn_y-1.2f,"time",5.0));
							if (isPassiveOn){
								obj_effect_allow[index] = Instantiate(Resources.Load("allow_effect(86 돼지 화살)")) as GameObject;
								iTween.MoveTo(obj_effect_allow[index],iTween.Hash("x",15f,"y",spawn_y+1.0f,"time",6.25));
							}break;
						case 86:
							obj_clone[index] = Instantiate(imageAllow,new Vector3(-6.0f,spawn_y-1.2f,0),Quaternion.identity);
							iTween.MoveTo(obj_clone[index],iTween.Hash("x",15f,"y",spawn_y-1.2f,"time",5.0));
							if (isPassiveOn){
								obj_effect_allow[index] = Instantiate(Resources.Load("allow_effect(87 눈부신 화살)")) as GameObject;
								iTween.MoveTo(obj_effect_allow[index],iTween.Hash("x",15f,"y",spawn_y+1.0f,"time",6.25));
							}break;
						case 87:
							obj_clone[index] = Instantiate(imageAllow,new Vector3(-6.0f,spawn_y-1.2f,0),Quaternion.identity);
							iTween.MoveTo(obj_clone[index],iTween.Hash("x",15f,"y",spawn_y-1.2f,"time",5.0));
							if (isPassiveOn){
								obj_effect_allow[index] = Instantiate(Resources.Load("allow_effect(88 소행성 화살)")) as GameObject;
								iTween.MoveTo(obj_effect_allow[index],iTween.Hash("x",15f,"y",spawn_y+1.0f,"time",6.25));
							}break;
						case 88:
							obj_clone[index] = Instantiate(imageAllow,new Vector3(-6.0f,spawn_y-1.2f,0),Quaternion.identity);
							iTween.MoveTo(obj_clone[index],iTween.Hash("x",15f,"y",spawn_y-1.2f,"time",5.0));
							if (isPassiveOn){
								obj_effect_allow[index] = Instantiate(Resources.Load("allow_effect(89 보석 화살)")) as GameObject;
								iTween.MoveTo(obj_effect_allow[index],iTween.Hash("x",15f,"y",spawn_y+1.0f,"time",6.25));
							}break;
						case 89:
							obj_clone[index] = Instantiate(imageAllow,new Vector3(-6.0f,spawn_y-1.2f,0),Quaternion.identity);
							iTween.MoveTo(obj_clone[index],iTween.Hash("x",15f,"y",spawn_y-1.2f,"time",5.0));
							if (isPassiveOn){
								obj_effect_allow[index] = Instantiate(Resources.Load("allow_effect(90 갈매기부매랑 화살)")) as GameObject;
								iTween.MoveTo(obj_effect_allow[index],iTween.Hash("x",15f,"y",spawn_y+1.0f,"time",6.25));
							}break;
						case 90:
							obj_clone[index] = Instantiate(imageAllow,new Vector3(-6.0f,spawn_y-1.2f,0),Quaternion.identity);
							iTween.MoveTo(obj_clone[index],iTween.Hash("x",15f,"y",spawn_y-1.2f,"time",5.0));
							if (isPassiveOn){
								obj_effect_allow[index] = Instantiate(Resources.Load("allow_effect(91 세포 화살)")) as GameObject;
								iTween.MoveTo(obj_effect_allow[index],iTween.Hash("x",15f,"y",spawn_y+1.0f,"time",6.25));
							}break;
						case 91:
							obj_clone[index] = Instantiate(imageAllow,new Vector3(-6.0f,spawn_y-1.2f,0),Quaternion.identity);
							iTween.MoveTo(obj_clone[index],iTween.Hash("x",15f,"y",spawn_y-1.2f,"time",5.0));
							if (isPassiveOn){
								obj_effect_allow[index] = Instantiate(Resources.Load("allow_effect(92 영혼의실타래 화살)")) as GameObject;
								iTween.MoveTo(obj_effect_allow[index],iTween.Hash("x",15f,"y",spawn_y+1.0f,"time",6.25));
							}break;
						case 92:
							obj_clone[index] = Instantiate(imageAllow,new Vector3(-6.0f,spawn_y-1.2f,0),Quaternion.identity);
							iTween.MoveTo(obj_clone[index],iTween.Hash("x",15f,"y",spawn_y-1.2f,"time",5.0));
							if (isPassiveOn){
								obj_effect_allow[index] = Instantiate(Resources.Load("allow_effect(93 세균덩어리 화살)")) as GameObject;
								iTween.MoveTo(obj_effect_allow[index],iTween.Hash("x",15f,"y",spawn_y+1.0f,"time",6.25));
							}break;
						case 93:
							obj_clone[index] = Instantiate(imageAllow,new Vector3(-6.0f,spawn_y-1.2f,0),Quaternion.identity);
							iTween.MoveTo(obj_clone[index],iTween.Hash("x",15f,"y",spawn_y-1.2f,"time",5.0));
							if (isPassiveOn){
								obj_effect_allow[index] = Instantiate(Resources.Load("allow_effect(94 이런개나리같은 화살)")) as GameObject;
								iTween.MoveTo(obj_effect_allow[index],iTween.Hash("x",15f,"y",spawn_y+1.0f,"time",6.25));
							}break;
						case 94:
							obj_clone[index] = Instantiate(imageAllow,new Vector3(-6.0f,spawn_y-1.2f,0),Quaternion.identity);
							iTween.MoveTo(obj_clone[index],iTween.Hash("x",15f,"y",spawn_y-1.2f,"time",5.0));
							if (isPassiveOn){
								obj_effect_allow[index] = Instantiate(Resources.Load("allow_effect(95 이런시베리안 화살)")) as GameObject;
								iTween.MoveTo(obj_effect_allow[index],iTween.Hash("x",15f,"y",spawn_y+1.0f,"time",6.25));
							}break;
						// Case 95 is the highest index with its own resource. Any larger or
						// negative int_allowLv_index falls through to default.
						case 95:
							obj_clone[index] = Instantiate(imageAllow,new Vector3(-6.0f,spawn_y-1.2f,0),Quaternion.identity);
							iTween.MoveTo(obj_clone[index],iTween.Hash("x",15f,"y",spawn_y-1.2f,"time",5.0));
							if (isPassiveOn){
								obj_effect_allow[index] = Instantiate(Resources.Load("allow_effect(96 빙신의 화살)")) as GameObject;
								iTween.MoveTo(obj_effect_allow[index],iTween.Hash("x",15f,"y",spawn_y+1.0f,"time",6.25));
							}break;
						// default covers values outside 0 to 95, including negatives. It reuses
						// case 59's resource and path, so an out-of-range level still fires and,
						// with isPassiveOn, still shows an effect.
						default:
							obj_clone[index] = Instantiate(imageAllow,new Vector3(-6.0f,spawn_y-1.2f,0),Quaternion.identity);
							iTween.MoveTo(obj_clone[index],iTween.Hash("x",15f,"y",spawn_y-1.2f,"time",5.0));
							if (isPassiveOn){
								obj_effect_allow[index] = Instantiate(Resources.Load("allow_effect(58~60 반딫불화살) 3")) as GameObject;
								iTween.MoveTo(obj_effect_allow[index],iTween.Hash("x",15f,"y",spawn_y+1.0f,"time",6.25));
							}break;

					}

					// SetActive(true) applies only to the arrow, not the effect. A clone copies
					// the active state of imageAllow, so this line is what makes the arrow visible
					// if that source object is inactive.
					obj_clone[index].SetActive(true);
					// index advances once per fired arrow, after the arrow and effect were both
					// stored at the old value, so the pair share a slot number.
					index++;
					// Wrapping at 100 keeps index in 0 to 99, the range the cleanup loop walks.
					// For example, index 99 fires, becomes 100 and is reset to 0, so the 101st
					// arrow goes into slot 0.
					if (index == 100){ // 색인용 배열변수 100개 초과하면 0번 배열부터 다시
						index = 0;
					}
					// This break leaves the touch loop, not the switch. Without it, each finger
					// that began in this frame would spawn its own arrow and advance index.
					break;
				}
			}



		}

		// Cleanup runs every frame, touched or not, over slots 0 to 99 of five parallel arrays.
		// Each of them must have at least 100 elements.
		for (int i = 0; i < 100; i++) { // 색인용 배열 변수 100개 범위 내에서 아래 수행

			// Empty slots are skipped. Cleared slots are set back to null below, so later frames
			// pass over them at once.
			if(obj_clone[i]!=null){

				// Only the arrow's position is tested. Once past x 7 the arrow is destroyed even
				// though its tween was heading for 15, and the effect and fever object in the same
				// slot go with it wherever they are.
				if(obj_clone[i].transform.position.x>7.0f){//아처에서 쏜 화살 화면 오른쪽 끝
					Destroy(obj_clone[i]);			//아처에서 쏜 화살 삭제
					obj_clone[i] = null;			//아처에서 쏜 화살 배열 초기화

					// The effect is removed through its arrow's slot, not by its own position. An
					// effect tween of 6.25 or 6.34 s is cut short, because its arrow passes x 7
					// before its own 5 s tween ends.
					Destroy(obj_effect_allow[i]);   //연계 속성 화살 삭제
					obj_effect_allow[i] = null; 	//연계 속성 화살 배열 초기화

					// obj_fever_allow is not written in this method; it is only cleared here, by
					// the arrow's slot number.
					Destroy(obj_fever_allow[i]);   //피버 화살 삭제
					obj_fever_allow[i] = null; 	//피버 화살 배열 초기화



				}

			}
			// obj_fly_clone has its own x test, so these objects are removed when they pass x 7,
			// independently of the slot's arrow. Nothing in this method fills the array.
			if(obj_fly_clone[i]!=null){
				if(obj_fly_clone[i].transform.position.x>7.0f){// 공중 몬스터 공격 화살 화면 오른쪽 끝
					Destroy(obj_fly_clone[i]);		// 공중 몬스터 공격 화살 삭제
					obj_fly_clone[i] = null;		// 공중 몬스터 공격 화살 배열 초기화

				}
			}




			// obj_tank_clone is handled like obj_fly_clone: each slot is checked on its own
			// position and cleared to null once destroyed.
			if(obj_tank_clone[i]!=null){
				if(obj_tank_clone[i].transform.position.x>7.0f){//중장갑 몬스터 공격 화살 오른쪽 끝

					Destroy(obj_tank_clone[i]); // 중장갑 몬스터 공격 화살 삭제
					obj_tank_clone[i] = null;	// 중장갑 몬스터 공격 화살 배열 초기화

				}
			}

		}

	}
}
