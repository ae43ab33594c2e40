/// <summary>What the engine is doing now (GE_Engine.CurrentState).</summary>
public enum GE_ENGINESTATE
{
	idle,
	play
}
