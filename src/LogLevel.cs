/// <summary>
/// How much the CALVAVEX wrappers log: each level logs what the ones before it log, so
/// "LogLevel >= LogLevel.X" reads "at least X is logged".
/// </summary>
public enum LogLevel
{
	ERROR,
	ErrorsAndInitialisation,
	WARNING,
	INFO
}
