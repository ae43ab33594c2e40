/*
 * Sets this robot's colour to red in Awake.
 */
using UnityEngine;

/// <summary>The red robot.</summary>
public class GE_RedPlayer : GE_PlayerBase
{
	void Awake()
	{
		// Red is 0, so setupController always gets player 0.
		interactionColor = INTERACTION_COLOR.red;
	}
}
