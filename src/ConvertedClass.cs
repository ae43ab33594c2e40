using System.Collections.Generic;
using System.Text.RegularExpressions;

/// <summary>
/// One Objective-C class read from its .h and .m lines, and the C# text that CodeConverter builds from it.
/// </summary>
public class ConvertedClass
{
	public string className = string.Empty;
	public string baseClassName = string.Empty;
	public string classString = string.Empty;
	public int tabLevel = 0;

	// Keyed by variable name; methods by their full selector, e.g. "moveTo:y:".
	public Dictionary<string, data_Variable> privateVariables = new Dictionary<string, data_Variable>();
	public Dictionary<string, data_Variable> publicVariables = new Dictionary<string, data_Variable>();
	public Dictionary<string, data_Method> staticMethods = new Dictionary<string, data_Method>();
	public Dictionary<string, data_Method> publicMethods = new Dictionary<string, data_Method>();
	public Dictionary<string, data_Method> rogueMethods = new Dictionary<string, data_Method>();
	public Dictionary<string, data_Method> inheritedMethodsTop = new Dictionary<string, data_Method>();
	public Dictionary<string, data_Method> inheritedMethodsBottom = new Dictionary<string, data_Method>();

	// Life-cycle methods a subclass overrides: set-up and tear-down go on top, per-frame work at the bottom.
	static string[] _inheritedTop = { "init", "dealloc", "onEnter", "onExit" };
	static string[] _inheritedBottom = { "update", "draw" };

	/// <summary>
	/// Reads the @interface: class and base name, ivars between the braces (private), @property lines
	/// (public) and method declarations ('+' static, '-' public).
	/// </summary>
	public void parseHeader(List<string> inLines)
	{
		bool inInterface = false;
		bool inIvars = false;

		foreach (string rawLine in inLines)
		{
			string line = rawLine.Split("//")[0].Trim();

			if (line.StartsWith("@interface"))
			{
				Match names = Regex.Match(line, @"@interface\s+(\w+)\s*(?::\s*(\w+))?");
				className = names.Groups[1].Value;
				baseClassName = names.Groups[2].Value;
				inInterface = true;
				inIvars = line.Contains("{");
			}
			else if (!inInterface)
			{
				continue;
			}
			else if (line.StartsWith("@end"))
			{
				break;
			}
			else if (inIvars)
			{
				inIvars = !line.StartsWith("}");
				addVariable(privateVariables, line);
			}
			else if (line.StartsWith("{"))
			{
				inIvars = true;
			}
			else if (line.StartsWith("@property"))
			{
				// drop the attributes, e.g. "(nonatomic, retain)"
				addVariable(publicVariables, Regex.Replace(line.Substring(9), @"^\s*\([^)]*\)", string.Empty));
			}
			else if (line.StartsWith("+") || line.StartsWith("-"))
			{
				string selector;
				data_Method method = parseMethodSignature(line, out selector);
				(line.StartsWith("+") ? staticMethods : publicMethods)[selector] = method;
			}
		}
	}

	/// <summary>
	/// Reads the @implementation: each method's lines inside its outer braces go to the method the
	/// header declared, to the inherited methods when it is a life-cycle method, else to the rogue ones.
	/// </summary>
	public void parseBody(List<string> inLines)
	{
		data_Method method = null;
		int depth = 0;
		bool opened = false;

		foreach (string rawLine in inLines)
		{
			string line = rawLine.Trim();

			if (method == null)
			{
				if (line.StartsWith("+") || line.StartsWith("-"))
				{
					method = fileBodyMethod(line);
					depth = 0;
					opened = false;
				}
				else
				{
					continue;
				}
			}

			int newDepth = depth + line.Split('{').Length - line.Split('}').Length;

			if ((opened || line.Contains("{")) && newDepth <= 0)
			{
				// the closing brace of the method (a method on one line keeps no body)
				method = null;
			}
			else if (opened)
			{
				method.bodyLines.Add(rawLine);
			}

			opened = opened || newDepth > 0;
			depth = newDepth;
		}
	}

	data_Method fileBodyMethod(string inLine)
	{
		string selector;
		data_Method method = parseMethodSignature(inLine, out selector);
		bool isStatic = inLine.StartsWith("+");

		if (!isStatic && (System.Array.IndexOf(_inheritedTop, method.methodName) >= 0 || System.Array.IndexOf(_inheritedBottom, method.methodName) >= 0))
		{
			method.overrideInfo = baseClassName == string.Empty ? string.Empty : " override";
			publicMethods.Remove(selector);
			(System.Array.IndexOf(_inheritedTop, method.methodName) >= 0 ? inheritedMethodsTop : inheritedMethodsBottom)[selector] = method;
			return method;
		}

		Dictionary<string, data_Method> declared = isStatic ? staticMethods : publicMethods;
		if (declared.ContainsKey(selector))
		{
			return declared[selector];
		}

		rogueMethods[selector] = method;
		return method;
	}

	// "- (float)moveTo:(float)x y:(float)y;" gives moveTo with two parameters, selector "moveTo:y:".
	static data_Method parseMethodSignature(string inLine, out string selector)
	{
		string signature = inLine.Substring(1).Split('{')[0].Replace(";", string.Empty).Trim();
		data_Method method = new data_Method();

		// Objective-C returns id where no type is given
		string returnName = "id";
		Match returnMatch = Regex.Match(signature, @"^\(([^)]*)\)\s*");
		if (returnMatch.Success)
		{
			returnName = cleanTypeName(returnMatch.Groups[1].Value);
			signature = signature.Substring(returnMatch.Length);
		}
		method.returnType = getDataTypeFromString(returnName);
		method.customReturnTypeName = returnName;

		selector = string.Empty;
		foreach (Match part in Regex.Matches(signature, @"(\w*)\s*:\s*\(([^)]*)\)\s*(\w+)"))
		{
			selector += part.Groups[1].Value + ":";
			method.methodParameters.Add(new data_Variable(part.Groups[2].Value, part.Groups[3].Value));
		}

		if (selector == string.Empty)
		{
			selector = signature;
		}

		method.methodName = selector.Split(':')[0];
		return method;
	}

	// "NSString *name;" or "int count;" (the text after @property too)
	static void addVariable(Dictionary<string, data_Variable> inVariables, string inLine)
	{
		Match declaration = Regex.Match(inLine.Replace(";", string.Empty).Trim(), @"^(.+?)[\s*]+(\w+)$");
		if (declaration.Success)
		{
			inVariables[declaration.Groups[2].Value] = new data_Variable(declaration.Groups[1].Value, declaration.Groups[2].Value);
		}
	}

	public static string cleanTypeName(string inTypeName)
	{
		return inTypeName.Replace("*", string.Empty).Trim();
	}

	public static ENUM_DataType getDataTypeFromString(string inTypeName)
	{
		switch (inTypeName)
		{
			case "NSArray":
			case "NSMutableArray":
				return ENUM_DataType.dt_list;
			case "BOOL":
				return ENUM_DataType.dt_bool;
			case "float":
			case "CGFloat":
			case "double":
				return ENUM_DataType.dt_float;
			case "NSDictionary":
			case "NSMutableDictionary":
				return ENUM_DataType.dt_dictionary;
			case "int":
			case "NSInteger":
			case "NSUInteger":
				return ENUM_DataType.dt_int;
			case "NSString":
				return ENUM_DataType.dt_string;
			// the base classes CodeConverter renames to MGBaseObject
			case "SpriteObject2D":
			case "Mesh2d":
				return ENUM_DataType.dt_baseObj;
		}
		return ENUM_DataType.dt_custom;
	}

	/// <summary>
	/// The C# type for a data type; dt_custom has none, its name is the variable's own.
	/// </summary>
	public string getStringFromDataType(ENUM_DataType inType)
	{
		switch (inType)
		{
			case ENUM_DataType.dt_list:
				return "List<DT_UNKNOWN>";
			case ENUM_DataType.dt_bool:
				return "bool";
			case ENUM_DataType.dt_float:
				return "float";
			case ENUM_DataType.dt_dictionary:
				return "Dictionary<string,DT_UNKNOWN>";
			case ENUM_DataType.dt_int:
				return "int";
			case ENUM_DataType.dt_string:
				return "string";
			case ENUM_DataType.dt_baseObj:
				return "MGBaseObject";
		}
		return "UNKNOWN_TYPE";
	}

	/// <summary>
	/// The plainest Objective-C forms to C#: self, YES/NO, nil, @"text", and message sends with no
	/// argument or one, innermost first.
	/// </summary>
	public string finalGlobalReplacements(string inLine)
	{
		string line = inLine.Replace("@\"", "\"");
		line = Regex.Replace(line, @"\bself\b", "this");
		line = Regex.Replace(line, @"\bYES\b", "true");
		line = Regex.Replace(line, @"\bNO\b", "false");
		line = Regex.Replace(line, @"\bnil\b", "null");

		string previous;
		do
		{
			previous = line;
			line = Regex.Replace(line, @"\[([^\[\]\s]+)\s+(\w+)\]", "$1.$2()");
			line = Regex.Replace(line, @"\[([^\[\]\s]+)\s+(\w+)\s*:\s*([^\[\]:]+?)\s*\]", "$1.$2($3)");
		}
		while (line != previous);

		return line;
	}

	public void addLine(string inLine)
	{
		classString += new string('\t', tabLevel) + inLine + "\n";
	}

	public void addLineBreak()
	{
		classString += "\n";
	}
}
