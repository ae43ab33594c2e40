using System;

/// <summary>
/// A tap target of a screen: the object, the method to call, the phase it answers and two values
/// handed to the method. currentPhase is the phase being fired; it is click between pointer events,
/// which is how a pad press (handleX) fires it.
/// </summary>
public class MGUIInteraction
{
	public enum interactionPhase
	{
		down,
		up,
		upOutside,
		click,
		all
	}

	public MGBaseObject parentObj;
	public Action<MGUIInteraction> methodCall;
	public interactionPhase phase;
	public interactionPhase currentPhase = interactionPhase.click;
	public string stringVal;
	public int intVal;

	/// <summary>Calls the method when the interaction answers inPhase.</summary>
	public void fire(interactionPhase inPhase)
	{
		if (methodCall == null || (phase != inPhase && phase != interactionPhase.all))
		{
			return;
		}
		currentPhase = inPhase;
		methodCall(this);
		currentPhase = interactionPhase.click;
	}
}
