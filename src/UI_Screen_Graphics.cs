/*
 * An empty screen class that adds nothing to its base.
 */
using UnityEngine;

public class UI_Screen_Graphics : UI_Screen_DeathSquared_Base {
	

}
