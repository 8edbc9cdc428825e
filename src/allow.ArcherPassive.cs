/*
 * Replaces the archer's passive-skill effect. Every effect slot is destroyed first. Then, if the
 * passive is on, one effect prefab chosen by int_manLv_index is loaded from Resources and stored
 * in the slot with that same index. allow_shape moves an object through three iTween steps, and
 * allow_delay only waits.
 */
using UnityEngine;
using System.Collections;

public partial class allow : MonoBehaviour {

	public void autoPaticleMan(){

		// The loop clears slots 0 through 99, so obj_effect_man must have at least 100 entries.
		// Because every slot is cleared first, at most one effect made by this method exists
		// afterwards.
		for (int i = 0; i < 100; i++) {			
				Destroy(obj_effect_man[i]);
				obj_effect_man[i] = null;
		}

		// Indices 0 to 11 each map to one prefab name. When isPassiveOn is false, no case creates
		// anything and every slot stays empty.
		switch(int_manLv_index){
		case 0:			
			if(isPassiveOn) {
			     obj_effect_man[int_manLv_index] = Instantiate(Resources.Load("effect (1. 신비의힘)")) as GameObject;	
			}
			break;
		case 1:
			if(isPassiveOn) {
			     obj_effect_man[int_manLv_index] = Instantiate(Resources.Load("effect (2. 잠재된의식)")) as GameObject;	
			}
			break;
		case 2:
			if(isPassiveOn) {
			     obj_effect_man[int_manLv_index] = Instantiate(Resources.Load("effect (3. 피의 저주)")) as GameObject;	
			}
			break;
		case 3:
			if(isPassiveOn) {
			     obj_effect_man[int_manLv_index] = Instantiate(Resources.Load("effect (4. 그림자 분신술)")) as GameObject;	
			}
			break;
		case 4:
			if(isPassiveOn) {
			     obj_effect_man[int_manLv_index] = Instantiate(Resources.Load("effect (5. 영혼의정령)")) as GameObject;	
			}
			break;
		case 5:
			if(isPassiveOn) {
			     obj_effect_man[int_manLv_index] = Instantiate(Resources.Load("effect (6. 구름 소환술)")) as GameObject;	
			}
			break;
		case 6:
			if(isPassiveOn) {
			     obj_effect_man[int_manLv_index] = Instantiate(Resources.Load("effect (7. 어둠의심판)")) as GameObject;	
			}
			break;
		case 7:
			if(isPassiveOn) {
			     obj_effect_man[int_manLv_index] = Instantiate(Resources.Load("effect (8. 멘탈붕괴)")) as GameObject;	
			}
			break;
		case 8:
			if(isPassiveOn) {
			     obj_effect_man[int_manLv_index] = Instantiate(Resources.Load("effect (9. 사차원의문)")) as GameObject;	
			}
			break;
		case 9:
			if(isPassiveOn) {
			     obj_effect_man[int_manLv_index] = Instantiate(Resources.Load("effect (10. 사탄의장난)")) as GameObject;	
			}
			break;
		case 10:
			if(isPassiveOn) {
			     obj_effect_man[int_manLv_index] = Instantiate(Resources.Load("effect (11. 정신집중)")) as GameObject;	
			}
			break;
		case 11:
			if(isPassiveOn) {
			     obj_effect_man[int_manLv_index] = Instantiate(Resources.Load("effect (12. 불도깨비)")) as GameObject;	
			}
			break;
		// Any other index, including negatives or values of 12 and up, only logs the value, so all
		// slots remain empty.
		default:
			Debug.Log("default : "+int_manLv_index);
			break;
		}
	}

	public void archerCutAction(){
	}

	public void man(){
	}

	/// <summary>
	/// Waits 0.1 s and then ends without using obj.
	/// </summary>
	private IEnumerator allow_delay(GameObject obj){		
		yield return new WaitForSeconds(0.1f);
	
	}

	private IEnumerator allow_shape(GameObject obj){

		// Each MoveTo lasts 0.5 s, but the next one is issued only 0.1 s later, while the previous
		// tween is still running. The targets step x from -5 to -3 to -1.
		iTween.MoveTo(obj, iTween.Hash("x", (float)-5, "y", (float)-0.9, "z", 0.15f, "time", 0.5f));
		yield return new WaitForSeconds(0.1f);	

		iTween.MoveTo(obj, iTween.Hash("x", -3f, "y", -0.8f, "z", 0.17f, "time", 0.5f));
		yield return new WaitForSeconds(0.1f);	

		iTween.MoveTo(obj, iTween.Hash("x", -1f, "y", -0.7f, "z", -0.2f, "time", 0.5f));
		yield return new WaitForSeconds(0.1f);	

	}



}
