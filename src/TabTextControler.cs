/*
 * Switches between three explanation panels by raycasting each left click into the 3D scene. Start
 * shows the first panel. On each press the hit object's tag chooses which single panel stays
 * active.
 */
using UnityEngine;

public class TabTextControler : MonoBehaviour
{
	public GameObject window1_explain1;//튜토리얼
	public GameObject window1_explain2;
	public GameObject window1_explain3;

	// Use this for initialization
	void Start()
	{
		window1_explain1.SetActive(true);
		window1_explain2.SetActive(false);
		window1_explain3.SetActive(false);
	}
	
	// Update is called once per frame
	void Update()
	{
		// This is true only in the frame the button goes down, so holding the button does not
		// repeat the check.
		if (Input.GetMouseButtonDown(0))
		{
			RaycastHit hit = new RaycastHit();
			// Physics.Raycast checks only 3D colliders, so the tab objects need one; any hit whose
			// tag is not one of the three names leaves the panels unchanged.
			bool isHit = Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit);
			if (isHit)
			{
				if(hit.transform.gameObject.tag == "window1_tab_bt1")
				{
					window1_explain1.SetActive(true);
					window1_explain2.SetActive(false);
					window1_explain3.SetActive(false);
				}
				else if(hit.transform.gameObject.tag == "window1_tab_bt2")
				{
					window1_explain1.SetActive(false);
					window1_explain2.SetActive(true);
					window1_explain3.SetActive(false);
				}
				else if(hit.transform.gameObject.tag == "window1_tab_bt3")
				{
					window1_explain1.SetActive(false);
					window1_explain2.SetActive(false);
					window1_explain3.SetActive(true);
				}
			}
		}
	}
}
