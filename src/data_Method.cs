using System.Collections.Generic;

/// <summary>
/// A method read by the code converter: its signature and the lines of its body.
/// </summary>
public class data_Method
{
	// The first part of the selector, e.g. "moveTo" for moveTo:y:.
	public string methodName;
	public ENUM_DataType returnType;
	public string customReturnTypeName;
	// " override" for inherited methods of a class that has a base class, else empty.
	public string overrideInfo = string.Empty;
	public List<data_Variable> methodParameters = new List<data_Variable>();
	public List<string> bodyLines = new List<string>();
}
