/*
 * Fires one automatic arrow and then schedules itself again, so a single call starts a repeating
 * volley that runs every autoAllow_time seconds until the pending Invoke is cancelled. Each shot
 * plays a sound, resets the two archer sprites, schedules archer_cut2 0.1 seconds later, and
 * spawns a copy of imageAllow at x = -6 that iTween slides to x = 15. When isPassiveOn is true it
 * also spawns an extra effect prefab loaded by name from Resources, chosen by int_allowLv_index,
 * with its own path and timing. The new objects go into the ring buffers obj_clone and
 * obj_effect_allow at slot index, which then advances and wraps at 100.
 */
using UnityEngine;

public partial class allow : MonoBehaviour {

	/// <summary>
	/// Spawns one arrow, plus an optional effect, and re-arms itself through Invoke, so it behaves
	/// as a timer loop rather than a one-shot call. It reads int_allowLv_index, isPassiveOn, index
	/// and autoAllow_time, and writes into obj_clone and obj_effect_allow at the current index. If
	/// Resources.Load returns null for the chosen name, Instantiate throws. The method then stops
	/// before index is advanced and before the next Invoke is scheduled, which ends the loop.
	/// Calling it again while a call is already pending schedules a second loop that runs alongside
	/// the first.
	/// </summary>
	public void autoAllow(){

		// Plays the shot sound by its string key on the shared SoundManager instance. The key must
		// match a clip name that SoundManager knows, because nothing here checks whether the sound
		// was found.
		SoundManager.Instance.PlaySound("effect_sound_allow");
		
		// Sets the normal archer back to its first sprite (element 0) at the start of every shot.
		// This gives archer_cut2, scheduled below, a known starting frame to change from 0.1
		// seconds later.
		obj_man.GetComponent<SpriteRenderer> ().sprite = spr_man[0];
		// Resets the fever variant of the archer to its first frame as well, so whichever of the
		// two archer objects is showing starts the shot on the same frame.
		obj_man_fever.GetComponent<SpriteRenderer> ().sprite = spr_man_fever[0];
		
		// Invoke finds the method by name, so renaming archer_cut2 without updating this string
		// would silently drop the second animation step. The 0.1 second delay means the frame
		// change shows up shortly after the spawn instead of in the same frame.
		Invoke ("archer_cut2",0.1f);
		
		// Unity's float Random.Range includes both ends, so y_ran lies in [0, 0.5]. The arrow's
		// height is y_ran - 1.2, which falls in [-1.2, -0.7]. For example, y_ran = 0.3 puts the
		// arrow at y = -0.9, and most effects then fly at y_ran + 1 = 1.3.
		float y_ran = Random.Range (0f,0.5f);
		// y_ran_front lies in [-1.5, 2] and is drawn on every shot. It is read only by cases 48 to
		// 50, where the effect's height is y_ran_front + 1, a value in [-0.5, 3]. All other cases
		// ignore it.
		float y_ran_front = Random.Range (-1.5f,2f);
		
		// int_allowLv_index selects only the effect prefab and the paths and timings that go with
		// it. The arrow itself is built the same way in every branch: start at (-6, y_ran - 1.2),
		// end at x = 15 at the same height, with only the travel time varying. Any value outside 0
		// to 95, negative ones included, falls to default.
		switch(int_allowLv_index){
		// In cases 0 to 2 the effect name is a shared base with a suffix of 1, 2 or 3. The range
		// written inside the name is one-based, so case 0 loads the name whose range reads 1~3
		// with suffix 1. That is the same numbering every later group follows: the number in the
		// name is the case value plus one.
		case 0:
			
			// The clone starts at x = -6, with its height taken from y_ran. It is created at the
			// template's rotation-free identity orientation. The reference is stored at slot
			// index, replacing whatever that slot held from 100 shots earlier.
			obj_clone[index] = GameObject.Instantiate(imageAllow,new Vector3(-6f,y_ran - 1.2f,0f),Quaternion.identity) as GameObject;
			// iTween adds a tween that moves the clone to (15, y_ran - 1.2) over 5 seconds. It
			// keeps the start height, so the flight is horizontal, and covers 21 units at about
			// 4.2 units per second.
			iTween.MoveTo(obj_clone[index], iTween.Hash("x", 15f, "y", y_ran - 1.2f,"time", 5.0f));
			// Without the passive, only the arrow is spawned. In that case obj_effect_allow[index]
			// is left untouched and keeps whatever object reference it already held.
			if(isPassiveOn == true){
				// Instantiate is given only the loaded asset, with no position, so the effect
				// appears where the prefab itself is positioned and then moves from there. The
				// name must match an asset under a Resources folder exactly, including spaces and
				// the characters in parentheses.
				obj_effect_allow[index] = Instantiate (Resources.Load ("allow_effect(1~3 불화살) 1")) as GameObject;
				// In cases 0 to 5 the effect travels for 6.34 seconds, longer than the arrow's 5,
				// and ends 2.2 units above the arrow's height (y_ran + 1 against y_ran - 1.2). It
				// moves only along x and y, so its z stays as the prefab set it.
				iTween.MoveTo(obj_effect_allow[index], iTween.Hash("x", 15f, "y", y_ran + 1f,"time", 6.34f));
			}
			break;
		// Same as case 0 except for the suffix 2 on the resource name, and the same holds for case
		// 2 with suffix 3. The arrow and effect paths are the same for all three cases.
		case 1:
			
			obj_clone[index] = GameObject.Instantiate(imageAllow,new Vector3(-6f,y_ran - 1.2f,0f),Quaternion.identity) as GameObject;
			iTween.MoveTo(obj_clone[index], iTween.Hash("x", 15f, "y", y_ran - 1.2f,"time", 5.0f));
			if(isPassiveOn == true){
				obj_effect_allow[index] = Instantiate (Resources.Load ("allow_effect(1~3 불화살) 2")) as GameObject;
				iTween.MoveTo(obj_effect_allow[index], iTween.Hash("x", 15f, "y", y_ran + 1f,"time", 6.34f));
			}
			break;
		case 2:
			
			obj_clone[index] = GameObject.Instantiate(imageAllow,new Vector3(-6f,y_ran - 1.2f,0f),Quaternion.identity) as GameObject;
			iTween.MoveTo(obj_clone[index], iTween.Hash("x", 15f, "y", y_ran - 1.2f,"time", 5.0f));
			if(isPassiveOn == true){
				obj_effect_allow[index] = Instantiate (Resources.Load ("allow_effect(1~3 불화살) 3")) as GameObject;
				iTween.MoveTo(obj_effect_allow[index], iTween.Hash("x", 15f, "y", y_ran + 1f,"time", 6.34f));
			}
			break;
		// Cases 3, 4 and 5 each load a name of their own with no shared suffix, so each needs its
		// own asset. The paths stay the same as in cases 0 to 2: the effect moves to y_ran + 1
		// over 6.34 seconds.
		case 3:
			
			obj_clone[index] = GameObject.Instantiate(imageAllow,new Vector3(-6f,y_ran - 1.2f,0f),Quaternion.identity) as GameObject;
			iTween.MoveTo(obj_clone[index], iTween.Hash("x", 15f, "y", y_ran - 1.2f,"time", 5.0f));
			if(isPassiveOn == true){
				obj_effect_allow[index] = Instantiate (Resources.Load ("allow_effect(4 모래폭풍화살1)")) as GameObject;
				iTween.MoveTo(obj_effect_allow[index], iTween.Hash("x", 15f, "y", y_ran + 1f,"time", 6.34f));
			}
			break;
		case 4:
			
			obj_clone[index] = GameObject.Instantiate(imageAllow,new Vector3(-6f,y_ran - 1.2f,0f),Quaternion.identity) as GameObject;
			iTween.MoveTo(obj_clone[index], iTween.Hash("x", 15f, "y", y_ran - 1.2f,"time", 5.0f));
			if(isPassiveOn == true){
				obj_effect_allow[index] = Instantiate (Resources.Load ("allow_effect(5 모래폭풍화살2)")) as GameObject;
				iTween.MoveTo(obj_effect_allow[index], iTween.Hash("x", 15f, "y", y_ran + 1f,"time", 6.34f));
			}
			break;
		// Last of the cases that use a 6.34 second effect flight. From case 6 onward the effect
		// time changes: first to 4.438 seconds for cases 6 to 11, then to 6.25 seconds from case
		// 12.
		case 5:
			
			obj_clone[index] = GameObject.Instantiate(imageAllow,new Vector3(-6f,y_ran - 1.2f,0f),Quaternion.identity) as GameObject;
			iTween.MoveTo(obj_clone[index], iTween.Hash("x", 15f, "y", y_ran - 1.2f,"time", 5.0f));
			if(isPassiveOn == true){
				obj_effect_allow[index] = Instantiate (Resources.Load ("allow_effect(6 모래폭풍화살3)")) as GameObject;
				iTween.MoveTo(obj_effect_allow[index], iTween.Hash("x", 15f, "y", y_ran + 1f,"time", 6.34f));
			}
			break;
		// Cases 6 to 8 are the only ones where the arrow moves faster. Its time is 4.038 seconds
		// instead of 5, which is about 21 / 4.038 ≈ 5.2 units per second.
		case 6:
			
			obj_clone[index] = GameObject.Instantiate(imageAllow,new Vector3(-6f,y_ran - 1.2f,0f),Quaternion.identity) as GameObject;
			// This 4.038 second arrow time appears only in cases 6, 7 and 8. A change to the
			// general arrow speed has to be made in every other branch separately, these three
			// included.
			iTween.MoveTo(obj_clone[index], iTween.Hash("x", 15f, "y", y_ran - 1.2f,"time", 4.038f));
			if(isPassiveOn == true){
				obj_effect_allow[index] = Instantiate (Resources.Load ("allow_effect(7~9 미사일화살) 1")) as GameObject;
				// For cases 6 to 8 the effect ends below the arrow's line: y_ran - 1.4 against the
				// arrow's y_ran - 1.2. With y_ran = 0.3, that is -1.1 against -0.9. It arrives
				// after 4.438 seconds, 0.4 seconds later than the arrow.
				iTween.MoveTo(obj_effect_allow[index], iTween.Hash("x", 15f, "y", y_ran - 1.4f,"time", 4.438f));
			}
			break;
		case 7:
			
			obj_clone[index] = GameObject.Instantiate(imageAllow,new Vector3(-6f,y_ran - 1.2f,0f),Quaternion.identity) as GameObject;
			iTween.MoveTo(obj_clone[index], iTween.Hash("x", 15f, "y", y_ran - 1.2f,"time", 4.038f));
			if(isPassiveOn == true){
				obj_effect_allow[index] = Instantiate (Resources.Load ("allow_effect(7~9 미사일화살) 2")) as GameObject;
				iTween.MoveTo(obj_effect_allow[index], iTween.Hash("x", 15f, "y", y_ran - 1.4f,"time", 4.438f));
			}
			break;
		case 8:
			
			obj_clone[index] = GameObject.Instantiate(imageAllow,new Vector3(-6f,y_ran - 1.2f,0f),Quaternion.identity) as GameObject;
			iTween.MoveTo(obj_clone[index], iTween.Hash("x", 15f, "y", y_ran - 1.2f,"time", 4.038f));
			if(isPassiveOn == true){
				obj_effect_allow[index] = Instantiate (Resources.Load ("allow_effect(7~9 미사일화살) 3")) as GameObject;
				iTween.MoveTo(obj_effect_allow[index], iTween.Hash("x", 15f, "y", y_ran - 1.4f,"time", 4.438f));
			}
			break;
		// Cases 9 to 11 return the arrow to 5 seconds but keep the 4.438 second effect time, so
		// here the effect arrives about 0.56 seconds before the arrow.
		case 9:
			
			obj_clone[index] = GameObject.Instantiate(imageAllow,new Vector3(-6f,y_ran - 1.2f,0f),Quaternion.identity) as GameObject;
			iTween.MoveTo(obj_clone[index], iTween.Hash("x", 15f, "y", y_ran - 1.2f,"time", 5.0f));
			if(isPassiveOn == true){
				obj_effect_allow[index] = Instantiate (Resources.Load ("allow_effect(10~12 물화살) 1")) as GameObject;
				// The effect in cases 9 to 11 targets y_ran itself, a value in [0, 0.5]. That
				// places it 1.2 units above the arrow, lower than the +1 offset most other cases
				// use.
				iTween.MoveTo(obj_effect_allow[index], iTween.Hash("x", 15f, "y", y_ran,"time", 4.438f));
			}
			break;
		case 10:
			
			obj_clone[index] = GameObject.Instantiate(imageAllow,new Vector3(-6f,y_ran - 1.2f,0f),Quaternion.identity) as GameObject;
			iTween.MoveTo(obj_clone[index], iTween.Hash("x", 15f, "y", y_ran - 1.2f,"time", 5.0f));
			if(isPassiveOn == true){
				obj_effect_allow[index] = Instantiate (Resources.Load ("allow_effect(10~12 물화살) 2")) as GameObject;
				iTween.MoveTo(obj_effect_allow[index], iTween.Hash("x", 15f, "y", y_ran,"time", 4.438f));
			}
			break;
		case 11:
			
			obj_clone[index] = GameObject.Instantiate(imageAllow,new Vector3(-6f,y_ran - 1.2f,0f),Quaternion.identity) as GameObject;
			iTween.MoveTo(obj_clone[index], iTween.Hash("x", 15f, "y", y_ran - 1.2f,"time", 5.0f));
			if(isPassiveOn == true){
				obj_effect_allow[index] = Instantiate (Resources.Load ("allow_effect(10~12 물화살) 3")) as GameObject;
				iTween.MoveTo(obj_effect_allow[index], iTween.Hash("x", 15f, "y", y_ran,"time", 4.438f));
			}
			break;
		// From case 12 onward the usual effect flight is 6.25 seconds to y_ran + 1. The cases
		// below differ only in the resource name unless a comment there says otherwise.
		case 12:
			
			obj_clone[index] = GameObject.Instantiate(imageAllow,new Vector3(-6f,y_ran - 1.2f,0f),Quaternion.identity) as GameObject;
			iTween.MoveTo(obj_clone[index], iTween.Hash("x", 15f, "y", y_ran - 1.2f,"time", 5.0f));
			if(isPassiveOn == true){
				obj_effect_allow[index] = Instantiate (Resources.Load ("allow_effect(13~15 나뭇잎화살) 1")) as GameObject;
				// This 6.25 second time stays the same from case 12 through case 95 and also
				// applies in default. Only the target height changes in a handful of ranges.
				iTween.MoveTo(obj_effect_allow[index], iTween.Hash("x", 15f, "y", y_ran + 1f,"time", 6.25f));
			}
			break;
		case 13:
			
			obj_clone[index] = GameObject.Instantiate(imageAllow,new Vector3(-6f,y_ran - 1.2f,0f),Quaternion.identity) as GameObject;
			iTween.MoveTo(obj_clone[index], iTween.Hash("x", 15f, "y", y_ran - 1.2f,"time", 5.0f));
			if(isPassiveOn == true){
				obj_effect_allow[index] = Instantiate (Resources.Load ("allow_effect(13~15 나뭇잎화살) 2")) as GameObject;
				iTween.MoveTo(obj_effect_allow[index], iTween.Hash("x", 15f, "y", y_ran + 1f,"time", 6.25f));
			}
			break;
		case 14:
			
			obj_clone[index] = GameObject.Instantiate(imageAllow,new Vector3(-6f,y_ran - 1.2f,0f),Quaternion.identity) as GameObject;
			iTween.MoveTo(obj_clone[index], iTween.Hash("x", 15f, "y", y_ran - 1.2f,"time", 5.0f));
			if(isPassiveOn == true){
				obj_effect_allow[index] = Instantiate (Resources.Load ("allow_effect(13~15 나뭇잎화살) 3")) as GameObject;
				iTween.MoveTo(obj_effect_allow[index], iTween.Hash("x", 15f, "y", y_ran + 1f,"time", 6.25f));
			}
			break;
		case 15:
			
			obj_clone[index] = GameObject.Instantiate(imageAllow,new Vector3(-6f,y_ran - 1.2f,0f),Quaternion.identity) as GameObject;
			iTween.MoveTo(obj_clone[index], iTween.Hash("x", 15f, "y", y_ran - 1.2f,"time", 5.0f));
			if(isPassiveOn == true){
				obj_effect_allow[index] = Instantiate (Resources.Load ("allow_effect(16~18 바람개비화살) 1")) as GameObject;
				iTween.MoveTo(obj_effect_allow[index], iTween.Hash("x", 15f, "y", y_ran + 1f,"time", 6.25f));
			}
			break;
		case 16:
			
			obj_clone[index] = GameObject.Instantiate(imageAllow,new Vector3(-6f,y_ran - 1.2f,0f),Quaternion.identity) as GameObject;
			iTween.MoveTo(obj_clone[index], iTween.Hash("x", 15f, "y", y_ran - 1.2f,"time", 5.0f));
			if(isPassiveOn == true){
				obj_effect_allow[index] = Instantiate (Resources.Load ("allow_effect(16~18 바람개비화살) 2")) as GameObject;
				iTween.MoveTo(obj_effect_allow[index], iTween.Hash("x", 15f, "y", y_ran + 1f,"time", 6.25f));
			}
			break;
		case 17:
			
			obj_clone[index] = GameObject.Instantiate(imageAllow,new Vector3(-6f,y_ran - 1.2f,0f),Quaternion.identity) as GameObject;
			iTween.MoveTo(obj_clone[index], iTween.Hash("x", 15f, "y", y_ran - 1.2f,"time", 5.0f));
			if(isPassiveOn == true){
				obj_effect_allow[index] = Instantiate (Resources.Load ("allow_effect(16~18 바람개비화살) 3")) as GameObject;
				iTween.MoveTo(obj_effect_allow[index], iTween.Hash("x", 15f, "y", y_ran + 1f,"time", 6.25f));
			}
			break;
		// Cases 18 to 23 are two more three-level groups with suffixes 1 to 3 and the standard
		// y_ran + 1 target.
		case 18:
			
			obj_clone[index] = GameObject.Instantiate(imageAllow,new Vector3(-6f,y_ran - 1.2f,0f),Quaternion.identity) as GameObject;
			iTween.MoveTo(obj_clone[index], iTween.Hash("x", 15f, "y", y_ran - 1.2f,"time", 5.0f));
			if(isPassiveOn == true){
				obj_effect_allow[index] = Instantiate (Resources.Load ("allow_effect(19~21 독가스화살) 1")) as GameObject;
				iTween.MoveTo(obj_effect_allow[index], iTween.Hash("x", 15f, "y", y_ran + 1f,"time", 6.25f));
			}
			break;
		case 19:
			
			obj_clone[index] = GameObject.Instantiate(imageAllow,new Vector3(-6f,y_ran - 1.2f,0f),Quaternion.identity) as GameObject;
			iTween.MoveTo(obj_clone[index], iTween.Hash("x", 15f, "y", y_ran - 1.2f,"time", 5.0f));
			if(isPassiveOn == true){
				obj_effect_allow[index] = Instantiate (Resources.Load ("allow_effect(19~21 독가스화살) 2")) as GameObject;
				iTween.MoveTo(obj_effect_allow[index], iTween.Hash("x", 15f, "y", y_ran + 1f,"time", 6.25f));
			}
			break;
		case 20:
			
			obj_clone[index] = GameObject.Instantiate(imageAllow,new Vector3(-6f,y_ran - 1.2f,0f),Quaternion.identity) as GameObject;
			iTween.MoveTo(obj_clone[index], iTween.Hash("x", 15f, "y", y_ran - 1.2f,"time", 5.0f));
			if(isPassiveOn == true){
				obj_effect_allow[index] = Instantiate (Resources.Load ("allow_effect(19~21 독가스화살) 3")) as GameObject;
				iTween.MoveTo(obj_effect_allow[index], iTween.Hash("x", 15f, "y", y_ran + 1f,"time", 6.25f));
			}
			break;
		case 21:
			
			obj_clone[index] = GameObject.Instantiate(imageAllow,new Vector3(-6f,y_ran - 1.2f,0f),Quaternion.identity) as GameObject;
			iTween.MoveTo(obj_clone[index], iTween.Hash("x", 15f, "y", y_ran - 1.2f,"time", 5.0f));
			if(isPassiveOn == true){
				obj_effect_allow[index] = Instantiate (Resources.Load ("allow_effect(22~24 쇠사슬화살) 1")) as GameObject;
				iTween.MoveTo(obj_effect_allow[index], iTween.Hash("x", 15f, "y", y_ran + 1f,"time", 6.25f));
			}
			break;
		case 22:
			
			obj_clone[index] = GameObject.Instantiate(imageAllow,new Vector3(-6f,y_ran - 1.2f,0f),Quaternion.identity) as GameObject;
			iTween.MoveTo(obj_clone[index], iTween.Hash("x", 15f, "y", y_ran - 1.2f,"time", 5.0f));
			if(isPassiveOn == true){
				obj_effect_allow[index] = Instantiate (Resources.Load ("allow_effect(22~24 쇠사슬화살) 2")) as GameObject;
				iTween.MoveTo(obj_effect_allow[index], iTween.Hash("x", 15f, "y", y_ran + 1f,"time", 6.25f));
			}
			break;
		case 23:
			
			obj_clone[index] = GameObject.Instantiate(imageAllow,new Vector3(-6f,y_ran - 1.2f,0f),Quaternion.identity) as GameObject;
			iTween.MoveTo(obj_clone[index], iTween.Hash("x", 15f, "y", y_ran - 1.2f,"time", 5.0f));
			if(isPassiveOn == true){
				obj_effect_allow[index] = Instantiate (Resources.Load ("allow_effect(22~24 쇠사슬화살) 3")) as GameObject;
				iTween.MoveTo(obj_effect_allow[index], iTween.Hash("x", 15f, "y", y_ran + 1f,"time", 6.25f));
			}
			break;
		// Cases 24 and 25 send the effect to a fixed height of -1.27 instead of one derived from
		// y_ran. That height lies below the arrow's lowest possible height of -1.2, so the effect
		// does not follow the random arrow height.
		case 24:
			
			obj_clone[index] = GameObject.Instantiate(imageAllow,new Vector3(-6f,y_ran - 1.2f,0f),Quaternion.identity) as GameObject;
			iTween.MoveTo(obj_clone[index], iTween.Hash("x", 15f, "y", y_ran - 1.2f,"time", 5.0f));
			if(isPassiveOn == true){
				obj_effect_allow[index] = Instantiate (Resources.Load ("allow_effect(25~27 영혼의화살) 1")) as GameObject;
				iTween.MoveTo(obj_effect_allow[index], iTween.Hash("x", 15f, "y", -1.27f,"time", 6.25f));
			}
			break;
		case 25:
			
			obj_clone[index] = GameObject.Instantiate(imageAllow,new Vector3(-6f,y_ran - 1.2f,0f),Quaternion.identity) as GameObject;
			iTween.MoveTo(obj_clone[index], iTween.Hash("x", 15f, "y", y_ran - 1.2f,"time", 5.0f));
			if(isPassiveOn == true){
				obj_effect_allow[index] = Instantiate (Resources.Load ("allow_effect(25~27 영혼의화살) 2")) as GameObject;
				iTween.MoveTo(obj_effect_allow[index], iTween.Hash("x", 15f, "y", -1.27f,"time", 6.25f));
			}
			break;
		case 26:
			
			obj_clone[index] = GameObject.Instantiate(imageAllow,new Vector3(-6f,y_ran - 1.2f,0f),Quaternion.identity) as GameObject;
			iTween.MoveTo(obj_clone[index], iTween.Hash("x", 15f, "y", y_ran - 1.2f,"time", 5.0f));
			if(isPassiveOn == true){
				obj_effect_allow[index] = Instantiate (Resources.Load ("allow_effect(25~27 영혼의화살) 3")) as GameObject;
				// Case 26 is in the same resource group as 24 and 25 but uses a fixed height of
				// -1.33, so the three levels of this group do not share one target.
				iTween.MoveTo(obj_effect_allow[index], iTween.Hash("x", 15f, "y", -1.33f,"time", 6.25f));
			}
			break;
		case 27:
			
			obj_clone[index] = GameObject.Instantiate(imageAllow,new Vector3(-6f,y_ran - 1.2f,0f),Quaternion.identity) as GameObject;
			iTween.MoveTo(obj_clone[index], iTween.Hash("x", 15f, "y", y_ran - 1.2f,"time", 5.0f));
			if(isPassiveOn == true){
				obj_effect_allow[index] = Instantiate (Resources.Load ("allow_effect(28~30 눈보라화살) 1")) as GameObject;
				// Cases 27 to 29 go back to the random y_ran + 1 target.
				iTween.MoveTo(obj_effect_allow[index], iTween.Hash("x", 15f, "y", y_ran + 1f,"time", 6.25f));
			}
			break;
		case 28:
			
			obj_clone[index] = GameObject.Instantiate(imageAllow,new Vector3(-6f,y_ran - 1.2f,0f),Quaternion.identity) as GameObject;
			iTween.MoveTo(obj_clone[index], iTween.Hash("x", 15f, "y", y_ran - 1.2f,"time", 5.0f));
			if(isPassiveOn == true){
				obj_effect_allow[index] = Instantiate (Resources.Load ("allow_effect(28~30 눈보라화살) 2")) as GameObject;
				iTween.MoveTo(obj_effect_allow[index], iTween.Hash("x", 15f, "y", y_ran + 1f,"time", 6.25f));
			}
			break;
		case 29:
			
			obj_clone[index] = GameObject.Instantiate(imageAllow,new Vector3(-6f,y_ran - 1.2f,0f),Quaternion.identity) as GameObject;
			iTween.MoveTo(obj_clone[index], iTween.Hash("x", 15f, "y", y_ran - 1.2f,"time", 5.0f));
			if(isPassiveOn == true){
				obj_effect_allow[index] = Instantiate (Resources.Load ("allow_effect(28~30 눈보라화살) 3")) as GameObject;
				iTween.MoveTo(obj_effect_allow[index], iTween.Hash("x", 15f, "y", y_ran + 1f,"time", 6.25f));
			}
			break;
		// Cases 30 to 32 fix the effect's height at -0.57. That sits just above the arrow's
		// highest possible height of -0.7 (when y_ran = 0.5), so the effect flies over the arrow's
		// band no matter what y_ran is.
		case 30:
			
			obj_clone[index] = GameObject.Instantiate(imageAllow,new Vector3(-6f,y_ran - 1.2f,0f),Quaternion.identity) as GameObject;
			iTween.MoveTo(obj_clone[index], iTween.Hash("x", 15f, "y", y_ran - 1.2f,"time", 5.0f));
			if(isPassiveOn == true){
				obj_effect_allow[index] = Instantiate (Resources.Load ("allow_effect(31~33 전기화살) 1")) as GameObject;
				iTween.MoveTo(obj_effect_allow[index], iTween.Hash("x", 15f, "y", -0.57f,"time", 6.25f));
			}
			break;
		case 31:
			
			obj_clone[index] = GameObject.Instantiate(imageAllow,new Vector3(-6f,y_ran - 1.2f,0f),Quaternion.identity) as GameObject;
			iTween.MoveTo(obj_clone[index], iTween.Hash("x", 15f, "y", y_ran - 1.2f,"time", 5.0f));
			if(isPassiveOn == true){
				obj_effect_allow[index] = Instantiate (Resources.Load ("allow_effect(31~33 전기화살) 2")) as GameObject;
				iTween.MoveTo(obj_effect_allow[index], iTween.Hash("x", 15f, "y", -0.57f,"time", 6.25f));
			}
			break;
		case 32:
			
			obj_clone[index] = GameObject.Instantiate(imageAllow,new Vector3(-6f,y_ran - 1.2f,0f),Quaternion.identity) as GameObject;
			iTween.MoveTo(obj_clone[index], iTween.Hash("x", 15f, "y", y_ran - 1.2f,"time", 5.0f));
			if(isPassiveOn == true){
				obj_effect_allow[index] = Instantiate (Resources.Load ("allow_effect(31~33 전기화살) 3")) as GameObject;
				iTween.MoveTo(obj_effect_allow[index], iTween.Hash("x", 15f, "y", -0.57f,"time", 6.25f));
			}
			break;
		case 33:
			
			obj_clone[index] = GameObject.Instantiate(imageAllow,new Vector3(-6f,y_ran - 1.2f,0f),Quaternion.identity) as GameObject;
			iTween.MoveTo(obj_clone[index], iTween.Hash("x", 15f, "y", y_ran - 1.2f,"time", 5.0f));
			if(isPassiveOn == true){
				obj_effect_allow[index] = Instantiate (Resources.Load ("allow_effect(34~36 정령의화살) 1")) as GameObject;
				// Cases 33 to 38 use the standard y_ran + 1 target with two groups of three
				// resources.
				iTween.MoveTo(obj_effect_allow[index], iTween.Hash("x", 15f, "y", y_ran + 1f,"time", 6.25f));
			}
			break;
		case 34:
			
			obj_clone[index] = GameObject.Instantiate(imageAllow,new Vector3(-6f,y_ran - 1.2f,0f),Quaternion.identity) as GameObject;
			iTween.MoveTo(obj_clone[index], iTween.Hash("x", 15f, "y", y_ran - 1.2f,"time", 5.0f));
			if(isPassiveOn == true){
				obj_effect_allow[index] = Instantiate (Resources.Load ("allow_effect(34~36 정령의화살) 2")) as GameObject;
				iTween.MoveTo(obj_effect_allow[index], iTween.Hash("x", 15f, "y", y_ran + 1f,"time", 6.25f));
			}
			break;
		case 35:
			
			obj_clone[index] = GameObject.Instantiate(imageAllow,new Vector3(-6f,y_ran - 1.2f,0f),Quaternion.identity) as GameObject;
			iTween.MoveTo(obj_clone[index], iTween.Hash("x", 15f, "y", y_ran - 1.2f,"time", 5.0f));
			if(isPassiveOn == true){
				obj_effect_allow[index] = Instantiate (Resources.Load ("allow_effect(34~36 정령의화살) 3")) as GameObject;
				iTween.MoveTo(obj_effect_allow[index], iTween.Hash("x", 15f, "y", y_ran + 1f,"time", 6.25f));
			}
			break;
		case 36:
			
			obj_clone[index] = GameObject.Instantiate(imageAllow,new Vector3(-6f,y_ran - 1.2f,0f),Quaternion.identity) as GameObject;
			iTween.MoveTo(obj_clone[index], iTween.Hash("x", 15f, "y", y_ran - 1.2f,"time", 5.0f));
			if(isPassiveOn == true){
				obj_effect_allow[index] = Instantiate (Resources.Load ("allow_effect(37~39 고드름화살) 1")) as GameObject;
				iTween.MoveTo(obj_effect_allow[index], iTween.Hash("x", 15f, "y", y_ran + 1f,"time", 6.25f));
			}
			break;
		case 37:
			
			obj_clone[index] = GameObject.Instantiate(imageAllow,new Vector3(-6f,y_ran - 1.2f,0f),Quaternion.identity) as GameObject;
			iTween.MoveTo(obj_clone[index], iTween.Hash("x", 15f, "y", y_ran - 1.2f,"time", 5.0f));
			if(isPassiveOn == true){
				obj_effect_allow[index] = Instantiate (Resources.Load ("allow_effect(37~39 고드름화살) 2")) as GameObject;
				iTween.MoveTo(obj_effect_allow[index], iTween.Hash("x", 15f, "y", y_ran + 1f,"time", 6.25f));
			}
			break;
		case 38:
			
			obj_clone[index] = GameObject.Instantiate(imageAllow,new Vector3(-6f,y_ran - 1.2f,0f),Quaternion.identity) as GameObject;
			iTween.MoveTo(obj_clone[index], iTween.Hash("x", 15f, "y", y_ran - 1.2f,"time", 5.0f));
			if(isPassiveOn == true){
				obj_effect_allow[index] = Instantiate (Resources.Load ("allow_effect(37~39 고드름화살) 3")) as GameObject;
				iTween.MoveTo(obj_effect_allow[index], iTween.Hash("x", 15f, "y", y_ran + 1f,"time", 6.25f));
			}
			break;
		// Cases 39 to 44 target y_ran with no offset, as cases 9 to 11 do, but over 6.25 seconds.
		// With y_ran = 0.3, the effect ends at 0.3 and the arrow at -0.9.
		case 39:
			
			obj_clone[index] = GameObject.Instantiate(imageAllow,new Vector3(-6f,y_ran - 1.2f,0f),Quaternion.identity) as GameObject;
			iTween.MoveTo(obj_clone[index], iTween.Hash("x", 15f, "y", y_ran - 1.2f,"time", 5.0f));
			if(isPassiveOn == true){
				obj_effect_allow[index] = Instantiate (Resources.Load ("allow_effect(40~42 피화살) 1")) as GameObject;
				iTween.MoveTo(obj_effect_allow[index], iTween.Hash("x", 15f, "y", y_ran,"time", 6.25f));
			}
			break;
		case 40:
			
			obj_clone[index] = GameObject.Instantiate(imageAllow,new Vector3(-6f,y_ran - 1.2f,0f),Quaternion.identity) as GameObject;
			iTween.MoveTo(obj_clone[index], iTween.Hash("x", 15f, "y", y_ran - 1.2f,"time", 5.0f));
			if(isPassiveOn == true){
				obj_effect_allow[index] = Instantiate (Resources.Load ("allow_effect(40~42 피화살) 2")) as GameObject;
				iTween.MoveTo(obj_effect_allow[index], iTween.Hash("x", 15f, "y", y_ran,"time", 6.25f));
			}
			break;
		case 41:
			
			obj_clone[index] = GameObject.Instantiate(imageAllow,new Vector3(-6f,y_ran - 1.2f,0f),Quaternion.identity) as GameObject;
			iTween.MoveTo(obj_clone[index], iTween.Hash("x", 15f, "y", y_ran - 1.2f,"time", 5.0f));
			if(isPassiveOn == true){
				obj_effect_allow[index] = Instantiate (Resources.Load ("allow_effect(40~42 피화살) 3")) as GameObject;
				iTween.MoveTo(obj_effect_allow[index], iTween.Hash("x", 15f, "y", y_ran,"time", 6.25f));
			}
			break;
		case 42:
			
			obj_clone[index] = GameObject.Instantiate(imageAllow,new Vector3(-6f,y_ran - 1.2f,0f),Quaternion.identity) as GameObject;
			iTween.MoveTo(obj_clone[index], iTween.Hash("x", 15f, "y", y_ran - 1.2f,"time", 5.0f));
			if(isPassiveOn == true){
				obj_effect_allow[index] = Instantiate (Resources.Load ("allow_effect(43~45 화염방살) 1")) as GameObject;
				iTween.MoveTo(obj_effect_allow[index], iTween.Hash("x", 15f, "y", y_ran,"time", 6.25f));
			}
			break;
		case 43:
			
			obj_clone[index] = GameObject.Instantiate(imageAllow,new Vector3(-6f,y_ran - 1.2f,0f),Quaternion.identity) as GameObject;
			iTween.MoveTo(obj_clone[index], iTween.Hash("x", 15f, "y", y_ran - 1.2f,"time", 5.0f));
			if(isPassiveOn == true){
				obj_effect_allow[index] = Instantiate (Resources.Load ("allow_effect(43~45 화염방살) 2")) as GameObject;
				iTween.MoveTo(obj_effect_allow[index], iTween.Hash("x", 15f, "y", y_ran,"time", 6.25f));
			}
			break;
		case 44:
			
			obj_clone[index] = GameObject.Instantiate(imageAllow,new Vector3(-6f,y_ran - 1.2f,0f),Quaternion.identity) as GameObject;
			iTween.MoveTo(obj_clone[index], iTween.Hash("x", 15f, "y", y_ran - 1.2f,"time", 5.0f));
			if(isPassiveOn == true){
				obj_effect_allow[index] = Instantiate (Resources.Load ("allow_effect(43~45 화염방살) 3")) as GameObject;
				iTween.MoveTo(obj_effect_allow[index], iTween.Hash("x", 15f, "y", y_ran,"time", 6.25f));
			}
			break;
		case 45:
			
			obj_clone[index] = GameObject.Instantiate(imageAllow,new Vector3(-6f,y_ran - 1.2f,0f),Quaternion.identity) as GameObject;
			iTween.MoveTo(obj_clone[index], iTween.Hash("x", 15f, "y", y_ran - 1.2f,"time", 5.0f));
			if(isPassiveOn == true){
				// Cases 45 to 47 go back to y_ran + 1.
				obj_effect_allow[index] = Instantiate (Resources.Load ("allow_effect(46~48 전파화살) 1")) as GameObject;
				iTween.MoveTo(obj_effect_allow[index], iTween.Hash("x", 15f, "y", y_ran + 1f,"time", 6.25f));
			}
			break;
		case 46:
			
			obj_clone[index] = GameObject.Instantiate(imageAllow,new Vector3(-6f,y_ran - 1.2f,0f),Quaternion.identity) as GameObject;
			iTween.MoveTo(obj_clone[index], iTween.Hash("x", 15f, "y", y_ran - 1.2f,"time", 5.0f));
			if(isPassiveOn == true){
				obj_effect_allow[index] = Instantiate (Resources.Load ("allow_effect(46~48 전파화살) 2")) as GameObject;
				iTween.MoveTo(obj_effect_allow[index], iTween.Hash("x", 15f, "y", y_ran + 1f,"time", 6.25f));
			}
			break;
		case 47:
			
			obj_clone[index] = GameObject.Instantiate(imageAllow,new Vector3(-6f,y_ran - 1.2f,0f),Quaternion.identity) as GameObject;
			iTween.MoveTo(obj_clone[index], iTween.Hash("x", 15f, "y", y_ran - 1.2f,"time", 5.0f));
			if(isPassiveOn == true){
				obj_effect_allow[index] = Instantiate (Resources.Load ("allow_effect(46~48 전파화살) 3")) as GameObject;
				iTween.MoveTo(obj_effect_allow[index], iTween.Hash("x", 15f, "y", y_ran + 1f,"time", 6.25f));
			}
			break;
		// Cases 48 to 50 are the only users of y_ran_front. Their effect height is drawn
		// separately from the arrow's, so the two are not linked on any shot.
		case 48:
			
			obj_clone[index] = GameObject.Instantiate(imageAllow,new Vector3(-6f,y_ran - 1.2f,0f),Quaternion.identity) as GameObject;
			iTween.MoveTo(obj_clone[index], iTween.Hash("x", 15f, "y", y_ran - 1.2f,"time", 5.0f));
			if(isPassiveOn == true){
				obj_effect_allow[index] = Instantiate (Resources.Load ("allow_effect(49~51 광선화살) 1")) as GameObject;
				// With y_ran_front = -1.5 the target is -0.5, and with 2 it is 3. Because the
				// range reaches below the standard y_ran + 1 band of [1, 1.5], the effect can end
				// lower or higher than in neighbouring cases.
				iTween.MoveTo(obj_effect_allow[index], iTween.Hash("x", 15f, "y", y_ran_front + 1f,"time", 6.25f));
			}
			break;
		case 49:
			
			obj_clone[index] = GameObject.Instantiate(imageAllow,new Vector3(-6f,y_ran - 1.2f,0f),Quaternion.identity) as GameObject;
			iTween.MoveTo(obj_clone[index], iTween.Hash("x", 15f, "y", y_ran - 1.2f,"time", 5.0f));
			if(isPassiveOn == true){
				obj_effect_allow[index] = Instantiate (Resources.Load ("allow_effect(49~51 광선화살) 2")) as GameObject;
				iTween.MoveTo(obj_effect_allow[index], iTween.Hash("x", 15f, "y", y_ran_front + 1f,"time", 6.25f));
			}
			break;
		case 50:
			
			obj_clone[index] = GameObject.Instantiate(imageAllow,new Vector3(-6f,y_ran - 1.2f,0f),Quaternion.identity) as GameObject;
			iTween.MoveTo(obj_clone[index], iTween.Hash("x", 15f, "y", y_ran - 1.2f,"time", 5.0f));
			if(isPassiveOn == true){
				obj_effect_allow[index] = Instantiate (Resources.Load ("allow_effect(49~51 광선화살) 3")) as GameObject;
				iTween.MoveTo(obj_effect_allow[index], iTween.Hash("x", 15f, "y", y_ran_front + 1f,"time", 6.25f));
			}
			break;
		case 51:
			
			obj_clone[index] = GameObject.Instantiate(imageAllow,new Vector3(-6f,y_ran - 1.2f,0f),Quaternion.identity) as GameObject;
			iTween.MoveTo(obj_clone[index], iTween.Hash("x", 15f, "y", y_ran - 1.2f,"time", 5.0f));
			if(isPassiveOn == true){
				obj_effect_allow[index] = Instantiate (Resources.Load ("allow_effect(52~54 빛의화살) 1")) as GameObject;
				// Cases 51 to 59 are the last three-level groups and use the standard y_ran + 1
				// target over 6.25 seconds.
				iTween.MoveTo(obj_effect_allow[index], iTween.Hash("x", 15f, "y", y_ran + 1f,"time", 6.25f));
			}
			break;
		case 52:
			
			obj_clone[index] = GameObject.Instantiate(imageAllow,new Vector3(-6f,y_ran - 1.2f,0f),Quaternion.identity) as GameObject;
			iTween.MoveTo(obj_clone[index], iTween.Hash("x", 15f, "y", y_ran - 1.2f,"time", 5.0f));
			if(isPassiveOn == true){
				obj_effect_allow[index] = Instantiate (Resources.Load ("allow_effect(52~54 빛의화살) 2")) as GameObject;
				iTween.MoveTo(obj_effect_allow[index], iTween.Hash("x", 15f, "y", y_ran + 1f,"time", 6.25f));
			}
			break;
		case 53:
			
			obj_clone[index] = GameObject.Instantiate(imageAllow,new Vector3(-6f,y_ran - 1.2f,0f),Quaternion.identity) as GameObject;
			iTween.MoveTo(obj_clone[index], iTween.Hash("x", 15f, "y", y_ran - 1.2f,"time", 5.0f));
			if(isPassiveOn == true){
				obj_effect_allow[index] = Instantiate (Resources.Load ("allow_effect(52~54 빛의화살) 3")) as GameObject;
				iTween.MoveTo(obj_effect_allow[index], iTween.Hash("x", 15f, "y", y_ran + 1f,"time", 6.25f));
			}
			break;
		case 54:
			
			obj_clone[index] = GameObject.Instantiate(imageAllow,new Vector3(-6f,y_ran - 1.2f,0f),Quaternion.identity) as GameObject;
			iTween.MoveTo(obj_clone[index], iTween.Hash("x", 15f, "y", y_ran - 1.2f,"time", 5.0f));
			if(isPassiveOn == true){
				obj_effect_allow[index] = Instantiate (Resources.Load ("allow_effect(55~57 태양빛화살) 1")) as GameObject;
				iTween.MoveTo(obj_effect_allow[index], iTween.Hash("x", 15f, "y", y_ran + 1f,"time", 6.25f));
			}
			break;
		case 55:
			
			obj_clone[index] = GameObject.Instantiate(imageAllow,new Vector3(-6f,y_ran - 1.2f,0f),Quaternion.identity) as GameObject;
			iTween.MoveTo(obj_clone[index], iTween.Hash("x", 15f, "y", y_ran - 1.2f,"time", 5.0f));
			if(isPassiveOn == true){
				obj_effect_allow[index] = Instantiate (Resources.Load ("allow_effect(55~57 태양빛화살) 2")) as GameObject;
				iTween.MoveTo(obj_effect_allow[index], iTween.Hash("x", 15f, "y", y_ran + 1f,"time", 6.25f));
			}
			break;
		case 56:
			
			obj_clone[index] = GameObject.Instantiate(imageAllow,new Vector3(-6f,y_ran - 1.2f,0f),Quaternion.identity) as GameObject;
			iTween.MoveTo(obj_clone[index], iTween.Hash("x", 15f, "y", y_ran - 1.2f,"time", 5.0f));
			if(isPassiveOn == true){
				obj_effect_allow[index] = Instantiate (Resources.Load ("allow_effect(55~57 태양빛화살) 3")) as GameObject;
				iTween.MoveTo(obj_effect_allow[index], iTween.Hash("x", 15f, "y", y_ran + 1f,"time", 6.25f));
			}
			break;
		case 57:
			
			obj_clone[index] = GameObject.Instantiate(imageAllow,new Vector3(-6f,y_ran - 1.2f,0f),Quaternion.identity) as GameObject;
			iTween.MoveTo(obj_clone[index], iTween.Hash("x", 15f, "y", y_ran - 1.2f,"time", 5.0f));
			if(isPassiveOn == true){
				obj_effect_allow[index] = Instantiate (Resources.Load ("allow_effect(58~60 반딫불화살) 1")) as GameObject;
				iTween.MoveTo(obj_effect_allow[index], iTween.Hash("x", 15f, "y", y_ran + 1f,"time", 6.25f));
			}
			break;
		case 58:
			
			obj_clone[index] = GameObject.Instantiate(imageAllow,new Vector3(-6f,y_ran - 1.2f,0f),Quaternion.identity) as GameObject;
			iTween.MoveTo(obj_clone[index], iTween.Hash("x", 15f, "y", y_ran - 1.2f,"time", 5.0f));
			if(isPassiveOn == true){
				obj_effect_allow[index] = Instantiate (Resources.Load ("allow_effect(58~60 반딫불화살) 2")) as GameObject;
				iTween.MoveTo(obj_effect_allow[index], iTween.Hash("x", 15f, "y", y_ran + 1f,"time", 6.25f));
			}
			break;
		case 59:
			
			obj_clone[index] = GameObject.Instantiate(imageAllow,new Vector3(-6f,y_ran - 1.2f,0f),Quaternion.identity) as GameObject;
			iTween.MoveTo(obj_clone[index], iTween.Hash("x", 15f, "y", y_ran - 1.2f,"time", 5.0f));
			if(isPassiveOn == true){
				// This resource name is loaded again in default, so renaming or removing this
				// asset affects out-of-range levels as well as case 59.
				obj_effect_allow[index] = Instantiate (Resources.Load ("allow_effect(58~60 반딫불화살) 3")) as GameObject;
				iTween.MoveTo(obj_effect_allow[index], iTween.Hash("x", 15f, "y", y_ran + 1f,"time", 6.25f));
			}
			break;
		// From case 60 to case 95 each level loads a name of its own, with no shared group suffix.
		// The number in each name is still the case value plus one, for example case 60 loads the
		// name that starts with 61.
		case 60:
			
			obj_clone[index] = GameObject.Instantiate(imageAllow,new Vector3(-6f,y_ran - 1.2f,0f),Quaternion.identity) as GameObject;
			iTween.MoveTo(obj_clone[index], iTween.Hash("x", 15f, "y", y_ran - 1.2f,"time", 5.0f));
			if(isPassiveOn == true){
				// From here on every case repeats the same arrow and effect paths: arrow at 5
				// seconds, effect to y_ran + 1 over 6.25 seconds. Only the resource string changes
				// from one case to the next.
				obj_effect_allow[index] = Instantiate (Resources.Load ("allow_effect(61 동그라미 화살)")) as GameObject;
				iTween.MoveTo(obj_effect_allow[index], iTween.Hash("x", 15f, "y", y_ran + 1f,"time", 6.25f));
			}
			break;
		case 61:
			
			obj_clone[index] = GameObject.Instantiate(imageAllow,new Vector3(-6f,y_ran - 1.2f,0f),Quaternion.identity) as GameObject;
			iTween.MoveTo(obj_clone[index], iTween.Hash("x", 15f, "y", y_ran - 1.2f,"time", 5.0f));
			if(isPassiveOn == true){
				obj_effect_allow[index] = Instantiate (Resources.Load ("allow_effect(62 푸른암석 화살)")) as GameObject;
				iTween.MoveTo(obj_effect_allow[index], iTween.Hash("x", 15f, "y", y_ran + 1f,"time", 6.25f));
			}
			break;
		case 62:
			
			obj_clone[index] = GameObject.Instantiate(imageAllow,new Vector3(-6f,y_ran - 1.2f,0f),Quaternion.identity) as GameObject;
			iTween.MoveTo(obj_clone[index], iTween.Hash("x", 15f, "y", y_ran - 1.2f,"time", 5.0f));
			if(isPassiveOn == true){
				obj_effect_allow[index] = Instantiate (Resources.Load ("allow_effect(63 비눗방울 화살)")) as GameObject;
				iTween.MoveTo(obj_effect_allow[index], iTween.Hash("x", 15f, "y", y_ran + 1f,"time", 6.25f));
			}
			break;
		case 63:
			
			obj_clone[index] = GameObject.Instantiate(imageAllow,new Vector3(-6f,y_ran - 1.2f,0f),Quaternion.identity) as GameObject;
			iTween.MoveTo(obj_clone[index], iTween.Hash("x", 15f, "y", y_ran - 1.2f,"time", 5.0f));
			if(isPassiveOn == true){
				obj_effect_allow[index] = Instantiate (Resources.Load ("allow_effect(64 원기옥 화살)")) as GameObject;
				iTween.MoveTo(obj_effect_allow[index], iTween.Hash("x", 15f, "y", y_ran + 1f,"time", 6.25f));
			}
			break;
		case 64:
			
			obj_clone[index] = GameObject.Instantiate(imageAllow,new Vector3(-6f,y_ran - 1.2f,0f),Quaternion.identity) as GameObject;
			iTween.MoveTo(obj_clone[index], iTween.Hash("x", 15f, "y", y_ran - 1.2f,"time", 5.0f));
			if(isPassiveOn == true){
				obj_effect_allow[index] = Instantiate (Resources.Load ("allow_effect(65 붉은원기옥 화살)")) as GameObject;
				iTween.MoveTo(obj_effect_allow[index], iTween.Hash("x", 15f, "y", y_ran + 1f,"time", 6.25f));
			}
			break;
		case 65:
			
			obj_clone[index] = GameObject.Instantiate(imageAllow,new Vector3(-6f,y_ran - 1.2f,0f),Quaternion.identity) as GameObject;
			iTween.MoveTo(obj_clone[index], iTween.Hash("x", 15f, "y", y_ran - 1.2f,"time", 5.0f));
			if(isPassiveOn == true){
				obj_effect_allow[index] = Instantiate (Resources.Load ("allow_effect(66 UFO 화살)")) as GameObject;
				iTween.MoveTo(obj_effect_allow[index], iTween.Hash("x", 15f, "y", y_ran + 1f,"time", 6.25f));
			}
			break;
		case 66:
			
			obj_clone[index] = GameObject.Instantiate(imageAllow,new Vector3(-6f,y_ran - 1.2f,0f),Quaternion.identity) as GameObject;
			iTween.MoveTo(obj_clone[index], iTween.Hash("x", 15f, "y", y_ran - 1.2f,"time", 5.0f));
			if(isPassiveOn == true){
				obj_effect_allow[index] = Instantiate (Resources.Load ("allow_effect(67 척추뼈 화살)")) as GameObject;
				iTween.MoveTo(obj_effect_allow[index], iTween.Hash("x", 15f, "y", y_ran + 1f,"time", 6.25f));
			}
			break;
		case 67:
			
			obj_clone[index] = GameObject.Instantiate(imageAllow,new Vector3(-6f,y_ran - 1.2f,0f),Quaternion.identity) as GameObject;
			iTween.MoveTo(obj_clone[index], iTween.Hash("x", 15f, "y", y_ran - 1.2f,"time", 5.0f));
			if(isPassiveOn == true){
				obj_effect_allow[index] = Instantiate (Resources.Load ("allow_effect(68 영혼의심장 화살)")) as GameObject;
				iTween.MoveTo(obj_effect_allow[index], iTween.Hash("x", 15f, "y", y_ran + 1f,"time", 6.25f));
			}
			break;
		case 68:
			
			obj_clone[index] = GameObject.Instantiate(imageAllow,new Vector3(-6f,y_ran - 1.2f,0f),Quaternion.identity) as GameObject;
			iTween.MoveTo(obj_clone[index], iTween.Hash("x", 15f, "y", y_ran - 1.2f,"time", 5.0f));
			if(isPassiveOn == true){
				obj_effect_allow[index] = Instantiate (Resources.Load ("allow_effect(69 닌자의표창 화살)")) as GameObject;
				iTween.MoveTo(obj_effect_allow[index], iTween.Hash("x", 15f, "y", y_ran + 1f,"time", 6.25f));
			}
			break;
		case 69:
			
			obj_clone[index] = GameObject.Instantiate(imageAllow,new Vector3(-6f,y_ran - 1.2f,0f),Quaternion.identity) as GameObject;
			iTween.MoveTo(obj_clone[index], iTween.Hash("x", 15f, "y", y_ran - 1.2f,"time", 5.0f));
			if(isPassiveOn == true){
				obj_effect_allow[index] = Instantiate (Resources.Load ("allow_effect(70 꽃가루 화살)")) as GameObject;
				iTween.MoveTo(obj_effect_allow[index], iTween.Hash("x", 15f, "y", y_ran + 1f,"time", 6.25f));
			}
			break;
		case 70:
			
			obj_clone[index] = GameObject.Instantiate(imageAllow,new Vector3(-6f,y_ran - 1.2f,0f),Quaternion.identity) as GameObject;
			iTween.MoveTo(obj_clone[index], iTween.Hash("x", 15f, "y", y_ran - 1.2f,"time", 5.0f));
			if(isPassiveOn == true){
				obj_effect_allow[index] = Instantiate (Resources.Load ("allow_effect(71 화살)")) as GameObject;
				iTween.MoveTo(obj_effect_allow[index], iTween.Hash("x", 15f, "y", y_ran + 1f,"time", 6.25f));
			}
			break;
		case 71:
			
			obj_clone[index] = GameObject.Instantiate(imageAllow,new Vector3(-6f,y_ran - 1.2f,0f),Quaternion.identity) as GameObject;
			iTween.MoveTo(obj_clone[index], iTween.Hash("x", 15f, "y", y_ran - 1.2f,"time", 5.0f));
			if(isPassiveOn == true){
				obj_effect_allow[index] = Instantiate (Resources.Load ("allow_effect(72 화살)")) as GameObject;
				iTween.MoveTo(obj_effect_allow[index], iTween.Hash("x", 15f, "y", y_ran + 1f,"time", 6.25f));
			}
			break;
		case 72:
			
			obj_clone[index] = GameObject.Instantiate(imageAllow,new Vector3(-6f,y_ran - 1.2f,0f),Quaternion.identity) as GameObject;
			iTween.MoveTo(obj_clone[index], iTween.Hash("x", 15f, "y", y_ran - 1.2f,"time", 5.0f));
			if(isPassiveOn == true){
				obj_effect_allow[index] = Instantiate (Resources.Load ("allow_effect(73 바나나껍질 화살)")) as GameObject;
				iTween.MoveTo(obj_effect_allow[index], iTween.Hash("x", 15f, "y", y_ran + 1f,"time", 6.25f));
			}
			break;
		case 73:
			
			obj_clone[index] = GameObject.Instantiate(imageAllow,new Vector3(-6f,y_ran - 1.2f,0f),Quaternion.identity) as GameObject;
			iTween.MoveTo(obj_clone[index], iTween.Hash("x", 15f, "y", y_ran - 1.2f,"time", 5.0f));
			if(isPassiveOn == true){
				obj_effect_allow[index] = Instantiate (Resources.Load ("allow_effect(74 산호초 화살)")) as GameObject;
				iTween.MoveTo(obj_effect_allow[index], iTween.Hash("x", 15f, "y", y_ran + 1f,"time", 6.25f));
			}
			break;
		case 74:
			
			obj_clone[index] = GameObject.Instantiate(imageAllow,new Vector3(-6f,y_ran - 1.2f,0f),Quaternion.identity) as GameObject;
			iTween.MoveTo(obj_clone[index], iTween.Hash("x", 15f, "y", y_ran - 1.2f,"time", 5.0f));
			if(isPassiveOn == true){
				obj_effect_allow[index] = Instantiate (Resources.Load ("allow_effect(75 피 화살)")) as GameObject;
				iTween.MoveTo(obj_effect_allow[index], iTween.Hash("x", 15f, "y", y_ran + 1f,"time", 6.25f));
			}
			break;
		case 75:
			
			obj_clone[index] = GameObject.Instantiate(imageAllow,new Vector3(-6f,y_ran - 1.2f,0f),Quaternion.identity) as GameObject;
			iTween.MoveTo(obj_clone[index], iTween.Hash("x", 15f, "y", y_ran - 1.2f,"time", 5.0f));
			if(isPassiveOn == true){
				obj_effect_allow[index] = Instantiate (Resources.Load ("allow_effect(76 천사의방망이 화살)")) as GameObject;
				iTween.MoveTo(obj_effect_allow[index], iTween.Hash("x", 15f, "y", y_ran + 1f,"time", 6.25f));
			}
			break;
		case 76:
			
			obj_clone[index] = GameObject.Instantiate(imageAllow,new Vector3(-6f,y_ran - 1.2f,0f),Quaternion.identity) as GameObject;
			iTween.MoveTo(obj_clone[index], iTween.Hash("x", 15f, "y", y_ran - 1.2f,"time", 5.0f));
			if(isPassiveOn == true){
				obj_effect_allow[index] = Instantiate (Resources.Load ("allow_effect(77 천사의원기옥 화살)")) as GameObject;
				iTween.MoveTo(obj_effect_allow[index], iTween.Hash("x", 15f, "y", y_ran + 1f,"time", 6.25f));
			}
			break;
		case 77:
			
			obj_clone[index] = GameObject.Instantiate(imageAllow,new Vector3(-6f,y_ran - 1.2f,0f),Quaternion.identity) as GameObject;
			iTween.MoveTo(obj_clone[index], iTween.Hash("x", 15f, "y", y_ran - 1.2f,"time", 5.0f));
			if(isPassiveOn == true){
				obj_effect_allow[index] = Instantiate (Resources.Load ("allow_effect(78 구름 화살)")) as GameObject;
				iTween.MoveTo(obj_effect_allow[index], iTween.Hash("x", 15f, "y", y_ran + 1f,"time", 6.25f));
			}
			break;
		case 78:
			
			obj_clone[index] = GameObject.Instantiate(imageAllow,new Vector3(-6f,y_ran - 1.2f,0f),Quaternion.identity) as GameObject;
			iTween.MoveTo(obj_clone[index], iTween.Hash("x", 15f, "y", y_ran - 1.2f,"time", 5.0f));
			if(isPassiveOn == true){
				obj_effect_allow[index] = Instantiate (Resources.Load ("allow_effect(79 다슬기 화살)")) as GameObject;
				iTween.MoveTo(obj_effect_allow[index], iTween.Hash("x", 15f, "y", y_ran + 1f,"time", 6.25f));
			}
			break;
		case 79:
			
			obj_clone[index] = GameObject.Instantiate(imageAllow,new Vector3(-6f,y_ran - 1.2f,0f),Quaternion.identity) as GameObject;
			iTween.MoveTo(obj_clone[index], iTween.Hash("x", 15f, "y", y_ran - 1.2f,"time", 5.0f));
			if(isPassiveOn == true){
				obj_effect_allow[index] = Instantiate (Resources.Load ("allow_effect(80 음표 화살)")) as GameObject;
				iTween.MoveTo(obj_effect_allow[index], iTween.Hash("x", 15f, "y", y_ran + 1f,"time", 6.25f));
			}
			break;
		case 80:
			
			obj_clone[index] = GameObject.Instantiate(imageAllow,new Vector3(-6f,y_ran - 1.2f,0f),Quaternion.identity) as GameObject;
			iTween.MoveTo(obj_clone[index], iTween.Hash("x", 15f, "y", y_ran - 1.2f,"time", 5.0f));
			if(isPassiveOn == true){
				obj_effect_allow[index] = Instantiate (Resources.Load ("allow_effect(81 악마의표식 화살)")) as GameObject;
				iTween.MoveTo(obj_effect_allow[index], iTween.Hash("x", 15f, "y", y_ran + 1f,"time", 6.25f));
			}
			break;
		case 81:
			
			obj_clone[index] = GameObject.Instantiate(imageAllow,new Vector3(-6f,y_ran - 1.2f,0f),Quaternion.identity) as GameObject;
			iTween.MoveTo(obj_clone[index], iTween.Hash("x", 15f, "y", y_ran - 1.2f,"time", 5.0f));
			if(isPassiveOn == true){
				obj_effect_allow[index] = Instantiate (Resources.Load ("allow_effect(82 사각타일 화살)")) as GameObject;
				iTween.MoveTo(obj_effect_allow[index], iTween.Hash("x", 15f, "y", y_ran + 1f,"time", 6.25f));
			}
			break;
		case 82:
			
			obj_clone[index] = GameObject.Instantiate(imageAllow,new Vector3(-6f,y_ran - 1.2f,0f),Quaternion.identity) as GameObject;
			iTween.MoveTo(obj_clone[index], iTween.Hash("x", 15f, "y", y_ran - 1.2f,"time", 5.0f));
			if(isPassiveOn == true){
				obj_effect_allow[index] = Instantiate (Resources.Load ("allow_effect(83 단풍낙옆 화살)")) as GameObject;
				iTween.MoveTo(obj_effect_allow[index], iTween.Hash("x", 15f, "y", y_ran + 1f,"time", 6.25f));
			}
			break;
		case 83:
			
			obj_clone[index] = GameObject.Instantiate(imageAllow,new Vector3(-6f,y_ran - 1.2f,0f),Quaternion.identity) as GameObject;
			iTween.MoveTo(obj_clone[index], iTween.Hash("x", 15f, "y", y_ran - 1.2f,"time", 5.0f));
			if(isPassiveOn == true){
				obj_effect_allow[index] = Instantiate (Resources.Load ("allow_effect(84 골드 화살)")) as GameObject;
				iTween.MoveTo(obj_effect_allow[index], iTween.Hash("x", 15f, "y", y_ran + 1f,"time", 6.25f));
			}
			break;
		case 84:
			
			obj_clone[index] = GameObject.Instantiate(imageAllow,new Vector3(-6f,y_ran - 1.2f,0f),Quaternion.identity) as GameObject;
			iTween.MoveTo(obj_clone[index], iTween.Hash("x", 15f, "y", y_ran - 1.2f,"time", 5.0f));
			if(isPassiveOn == true){
				obj_effect_allow[index] = Instantiate (Resources.Load ("allow_effect(85 돈다발 화살)")) as GameObject;
				iTween.MoveTo(obj_effect_allow[index], iTween.Hash("x", 15f, "y", y_ran + 1f,"time", 6.25f));
			}
			break;
		case 85:
			
			obj_clone[index] = GameObject.Instantiate(imageAllow,new Vector3(-6f,y_ran - 1.2f,0f),Quaternion.identity) as GameObject;
			iTween.MoveTo(obj_clone[index], iTween.Hash("x", 15f, "y", y_ran - 1.2f,"time", 5.0f));
			if(isPassiveOn == true){
				obj_effect_allow[index] = Instantiate (Resources.Load ("allow_effect(86 돼지 화살)")) as GameObject;
				iTween.MoveTo(obj_effect_allow[index], iTween.Hash("x", 15f, "y", y_ran + 1f,"time", 6.25f));
			}
			break;
		case 86:
			
			obj_clone[index] = GameObject.Instantiate(imageAllow,new Vector3(-6f,y_ran - 1.2f,0f),Quaternion.identity) as GameObject;
			iTween.MoveTo(obj_clone[index], iTween.Hash("x", 15f, "y", y_ran - 1.2f,"time", 5.0f));
			if(isPassiveOn == true){
				obj_effect_allow[index] = Instantiate (Resources.Load ("allow_effect(87 눈부신 화살)")) as GameObject;
				iTween.MoveTo(obj_effect_allow[index], iTween.Hash("x", 15f, "y", y_ran + 1f,"time", 6.25f));
			}
			break;
		case 87:
			
			obj_clone[index] = GameObject.Instantiate(imageAllow,new Vector3(-6f,y_ran - 1.2f,0f),Quaternion.identity) as GameObject;
			iTween.MoveTo(obj_clone[index], iTween.Hash("x", 15f, "y", y_ran - 1.2f,"time", 5.0f));
			if(isPassiveOn == true){
				obj_effect_allow[index] = Instantiate (Resources.Load ("allow_effect(88 소행성 화살)")) as GameObject;
				iTween.MoveTo(obj_effect_allow[index], iTween.Hash("x", 15f, "y", y_ran + 1f,"time", 6.25f));
			}
			break;
		case 88:
			
			obj_clone[index] = GameObject.Instantiate(imageAllow,new Vector3(-6f,y_ran - 1.2f,0f),Quaternion.identity) as GameObject;
			iTween.MoveTo(obj_clone[index], iTween.Hash("x", 15f, "y", y_ran - 1.2f,"time", 5.0f));
			if(isPassiveOn == true){
				obj_effect_allow[index] = Instantiate (Resources.Load ("allow_effect(89 보석 화살)")) as GameObject;
				iTween.MoveTo(obj_effect_allow[index], iTween.Hash("x", 15f, "y", y_ran + 1f,"time", 6.25f));
			}
			break;
		case 89:
			
			obj_clone[index] = GameObject.Instantiate(imageAllow,new Vector3(-6f,y_ran - 1.2f,0f),Quaternion.identity) as GameObject;
			iTween.MoveTo(obj_clone[index], iTween.Hash("x", 15f, "y", y_ran - 1.2f,"time", 5.0f));
			if(isPassiveOn == true){
				obj_effect_allow[index] = Instantiate (Resources.Load ("allow_effect(90 갈매기부매랑 화살)")) as GameObject;
				iTween.MoveTo(obj_effect_allow[index], iTween.Hash("x", 15f, "y", y_ran + 1f,"time", 6.25f));
			}
			break;
		case 90:
			
			obj_clone[index] = GameObject.Instantiate(imageAllow,new Vector3(-6f,y_ran - 1.2f,0f),Quaternion.identity) as GameObject;
			iTween.MoveTo(obj_clone[index], iTween.Hash("x", 15f, "y", y_ran - 1.2f,"time", 5.0f));
			if(isPassiveOn == true){
				obj_effect_allow[index] = Instantiate (Resources.Load ("allow_effect(91 세포 화살)")) as GameObject;
				iTween.MoveTo(obj_effect_allow[index], iTween.Hash("x", 15f, "y", y_ran + 1f,"time", 6.25f));
			}
			break;
		case 91:
			
			obj_clone[index] = GameObject.Instantiate(imageAllow,new Vector3(-6f,y_ran - 1.2f,0f),Quaternion.identity) as GameObject;
			iTween.MoveTo(obj_clone[index], iTween.Hash("x", 15f, "y", y_ran - 1.2f,"time", 5.0f));
			if(isPassiveOn == true){
				obj_effect_allow[index] = Instantiate (Resources.Load ("allow_effect(92 영혼의실타래 화살)")) as GameObject;
				iTween.MoveTo(obj_effect_allow[index], iTween.Hash("x", 15f, "y", y_ran + 1f,"time", 6.25f));
			}
			break;
		case 92:
			
			obj_clone[index] = GameObject.Instantiate(imageAllow,new Vector3(-6f,y_ran - 1.2f,0f),Quaternion.identity) as GameObject;
			iTween.MoveTo(obj_clone[index], iTween.Hash("x", 15f, "y", y_ran - 1.2f,"time", 5.0f));
			if(isPassiveOn == true){
				obj_effect_allow[index] = Instantiate (Resources.Load ("allow_effect(93 세균덩어리 화살)")) as GameObject;
				iTween.MoveTo(obj_effect_allow[index], iTween.Hash("x", 15f, "y", y_ran + 1f,"time", 6.25f));
			}
			break;
		case 93:
			
			obj_clone[index] = GameObject.Instantiate(imageAllow,new Vector3(-6f,y_ran - 1.2f,0f),Quaternion.identity) as GameObject;
			iTween.MoveTo(obj_clone[index], iTween.Hash("x", 15f, "y", y_ran - 1.2f,"time", 5.0f));
			if(isPassiveOn == true){
				obj_effect_allow[index] = Instantiate (Resources.Load ("allow_effect(94 이런개나리같은 화살)")) as GameObject;
				iTween.MoveTo(obj_effect_allow[index], iTween.Hash("x", 15f, "y", y_ran + 1f,"time", 6.25f));
			}
			break;
		case 94:
			
			obj_clone[index] = GameObject.Instantiate(imageAllow,new Vector3(-6f,y_ran - 1.2f,0f),Quaternion.identity) as GameObject;
			iTween.MoveTo(obj_clone[index], iTween.Hash("x", 15f, "y", y_ran - 1.2f,"time", 5.0f));
			if(isPassiveOn == true){
				obj_effect_allow[index] = Instantiate (Resources.Load ("allow_effect(95 이런시베리안 화살)")) as GameObject;
				iTween.MoveTo(obj_effect_allow[index], iTween.Hash("x", 15f, "y", y_ran + 1f,"time", 6.25f));
			}
			break;
		case 95:
			
			obj_clone[index] = GameObject.Instantiate(imageAllow,new Vector3(-6f,y_ran - 1.2f,0f),Quaternion.identity) as GameObject;
			iTween.MoveTo(obj_clone[index], iTween.Hash("x", 15f, "y", y_ran - 1.2f,"time", 5.0f));
			if(isPassiveOn == true){
				obj_effect_allow[index] = Instantiate (Resources.Load ("allow_effect(96 빙신의 화살)")) as GameObject;
				// Case 95 is the highest level with a branch of its own. Level values above it
				// reach default.
				iTween.MoveTo(obj_effect_allow[index], iTween.Hash("x", 15f, "y", y_ran + 1f,"time", 6.25f));
			}
			break;
		// Catches any int_allowLv_index outside 0 to 95, including negative values. Such levels
		// still fire a normal arrow and, with the passive on, reuse case 59's effect and the
		// standard 6.25 second path, instead of failing on a missing resource name.
		default:
			
			obj_clone[index] = GameObject.Instantiate(imageAllow,new Vector3(-6f,y_ran - 1.2f,0f),Quaternion.identity) as GameObject;
			iTween.MoveTo(obj_clone[index], iTween.Hash("x", 15f, "y", y_ran - 1.2f,"time", 5.0f));
			if(isPassiveOn == true){
				// This is the same name case 59 loads, so the fallback relies on that asset
				// staying in Resources.
				obj_effect_allow[index] = Instantiate (Resources.Load ("allow_effect(58~60 반딫불화살) 3")) as GameObject;
				iTween.MoveTo(obj_effect_allow[index], iTween.Hash("x", 15f, "y", y_ran + 1f,"time", 6.25f));
			}
			break;
		}
		// Clones take the active state of imageAllow, so this call makes the spawned arrow active
		// even when the template is kept inactive in the scene. The effect objects are not
		// switched on here and keep whatever active state their prefab was saved with.
		obj_clone[index].SetActive (true);
		
		// index is advanced only after both arrays have been written, so obj_clone[index] above
		// and the slot written this shot refer to the same shot.
		index++;
		
		// Wraps index back to 0 after slot 99, so index stays in 0 to 99. obj_clone and
		// obj_effect_allow must therefore hold at least 100 elements each. On the 101st shot, slot
		// 0 is overwritten with a new reference.
		if(index == 100){
			index = 0;
		}
		
		// Schedules the next shot by name after autoAllow_time seconds. This one line is what
		// keeps the loop running. If autoAllow_time is 0 or negative, the next call runs on the
		// following frame, giving one shot per frame. CancelInvoke with this method's name, or
		// deactivating or destroying the GameObject, stops the loop.
		Invoke("autoAllow", autoAllow_time);
		
	}
}
