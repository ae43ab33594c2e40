/// <summary>How a stored value is replaced: always, only by a smaller one, only by a larger one.</summary>
public enum ValueSetMode
{
	Overwrite,
	Minimum,
	Maximum
}
