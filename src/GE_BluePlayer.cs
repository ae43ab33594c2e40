/*
 * Gives the blue robot its colour as soon as it wakes.
 */
using UnityEngine;

/// <summary>The blue robot.</summary>
public class GE_BluePlayer : GE_PlayerBase
{
	void Awake()
	{
		interactionColor = INTERACTION_COLOR.blue;
	}
}
