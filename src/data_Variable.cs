/// <summary>
/// A variable or method parameter read by the code converter.
/// </summary>
public class data_Variable
{
	public string variableName;
	public ENUM_DataType dataType;
	// The Objective-C class name when dataType is dt_custom.
	public string customDataTypeName;

	public data_Variable(string inTypeName, string inVariableName)
	{
		variableName = inVariableName;
		customDataTypeName = ConvertedClass.cleanTypeName(inTypeName);
		dataType = ConvertedClass.getDataTypeFromString(customDataTypeName);
	}
}
