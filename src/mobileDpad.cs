/*
 * Keeps four held-direction flags for a touch d-pad. Button ids 0 to 3 set up, down, right and
 * left on press and clear them on release, and other ids are ignored.
 */
using UnityEngine;

public class mobileDpad : MonoBehaviour
{
	public int id;
	
	public bool dUp;
	public bool dDown;
	public bool dRight;
	public bool dLeft;
	
	public void OnDButtonDown(int buttonId)
	{
		switch(buttonId)
		{
			case(0):
			dUp = true;
			break;
			case(1):
			dDown = true;
			break;
			case(2):
			dRight = true;
			break;
			case(3):
			dLeft = true;
			break;
		}
	}
	
	public void OnDButtonUp(int buttonId)
	{
		switch(buttonId)
		{
			case(0):
			dUp = false;
			break;
			case(1):
			dDown = false;
			break;
			case(2):
			dRight = false;
			break;
			case(3):
			dLeft = false;
			break;
		}
	}
}
