/*
 * Shows a dead-zoned reading of the accelerometer's x axis in a GUI text: x is doubled, values
 * within 0.2 of zero show as 0, and the others move 0.2 toward zero.
 */
using UnityEngine;
[System.Serializable]
public class testscript : MonoBehaviour {
	
	
	
	public Vector3 zeroAc;
	public Vector3 curAc;

	public int sensH = 25;
	public int sensV = 25;

	public float smooth = 1f;

	public float GetAxisH;
	
	public float GetAxisV;
	
	
	public GUIText inputTxt;
	// Update is called once per frame
	public virtual void Update ()
	{
		GetAxisH = Mathf.Clamp(Input.acceleration.x*3f,-1f,1f);
		float p = Input.acceleration.x;
		float p2 = p * 2;
		// For example, an x of 0.3 doubles to 0.6 and shows as 0.4.
		if((p2 >= 0.2f) || (p2 <= -0.2f))
		{
			if(p2 <= 0.01f)
			{
				p2 = p2 + 0.2f;
			}else{
				p2 = p2 - 0.2f;
			}
		}else{
			p2 = 0;
			
		}
		inputTxt.text = p2.ToString();
	}
}
