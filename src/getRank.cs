using CodeStage.AntiCheat.ObscuredTypes;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class getRank : MonoBehaviour {
	public InputField gameIdText;
	// Use this for initialization
	void Start () {
		// Only the key's presence is checked, so a stored value of 0 still skips login.
		if(ObscuredPrefs.HasKey("isLogined"))
		{
			SceneManager.LoadScene (2);
		}

	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void click()
	{
		if (Application.internetReachability != NetworkReachability.NotReachable) {
			StartCoroutine( Login());
		} else {
			Debug.Log("인터넷 연결 상태를 확인해 주세요.");
		}
	}


	public IEnumerator Login() {
		string _address = Network.player.ipAddress;
		WWW loginRequest = new WWW("http://game-server.example/allow_login.php?id=" +
			WWW.EscapeURL(gameIdText.text)+"&_address="+_address);
		yield return loginRequest;


		Debug.Log (gameIdText.text+" 가 입력됨");
		// The server answers "false" when the nickname is not yet taken, so "false" means success
		// here; "true" means a duplicate, a failed request a connection problem, and anything else
		// is treated as empty input.
		if (loginRequest.text == "false") {
			Debug.Log(gameIdText.text+ "님 환영합니다!!");
			ObscuredPrefs.SetInt ("isLogined", 1);
			ObscuredPrefs.SetString ("gameID", gameIdText.text);
			ObscuredPrefs.Save ();
			SceneManager.LoadScene (2);
		} else if (loginRequest.text == "true" ) {
			Debug.Log("중복된 닉네임입니다!");

		}else if (loginRequest.error != null) {
			Debug.Log("인터넷 연결 상태를 확인해 주세요.");
		}else{
			Debug.Log("닉네임을 입력하세요");
		
		}
	}

}
