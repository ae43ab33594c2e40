using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>The stand-in is one global world: each test starts from an empty one.</summary>
public abstract class TestWorld
{
	protected TestWorld()
	{
		UnityHost.Reset();
		// game time's pause is the game's own static state (the engine pauses it on a lost joystick)
		MGTime.Unpause();
		System.Globalization.CultureInfo.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;
	}

	protected static void Frames(int n)
	{
		for (int i = 0; i < n; i++) UnityHost.RunFrame(1f / 60f);
	}

	protected static void Seconds(float s)
	{
		Frames((int)System.Math.Ceiling(s * 60f));
	}
}
