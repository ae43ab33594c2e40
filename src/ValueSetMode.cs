/// <summary>
/// How UserDataManager.SetInt treats a value already stored under the key.
/// </summary>
public enum ValueSetMode
{
	Overwrite,
	Minimum,	// keep the smaller
	Maximum		// keep the larger
}
