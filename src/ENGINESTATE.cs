/// <summary>The engine's state changes that GE_Engine.EngineStateChanged reports.</summary>
public enum ENGINESTATE
{
	gameplay,
	failState,
	winState
}
