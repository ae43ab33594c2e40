// Compared with >=: each level logs everything the levels before it log.
public enum LogLevel
{
	ERROR,
	ErrorsAndInitialisation,
	WARNING,
	INFO
}
