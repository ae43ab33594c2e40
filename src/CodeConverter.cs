/*
 * Walks every subfolder below a relative "objc/" folder and pairs each .h file with the .m file of
 * the same base name in the same folder. For each pair it writes a rough C# translation to a
 * matching path, where each "objc" path segment becomes "convertedCS". ConvertedClass parses the
 * lines of both files and holds the text being built. This class reads the files, renames some
 * base classes and the class name, and appends the usings, class header, variables and method
 * groups in a fixed order before writing classString to disk. Files lying directly in objc/ are
 * not searched.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System.Collections.Generic;
using System.IO;

public class CodeConverter
{
	private static int logCount = 0;

	public static void convertCode()
	{
		Debug.Log("converting code...");

		// Specify the directory you want to manipulate. 
		DirectoryInfo di = new DirectoryInfo("objc/");

		// The path is relative, so it resolves against the process's working directory, and
		// GetDirectories throws if that folder does not exist.
		DirectoryInfo[] folders = di.GetDirectories();

		foreach (DirectoryInfo info in folders)
		{
			getFilesAndFolders(info);
		}
	}

	/// <summary>
	/// Depth first: every subfolder is converted before the files of this folder. A header with no
	/// .m of the same name is skipped, and an .m with no header is never read.
	/// </summary>
	static private void getFilesAndFolders(DirectoryInfo directory)
	{
		// recurse into sub directories first
		DirectoryInfo[] diArr = directory.GetDirectories();
		foreach (DirectoryInfo d in diArr)
		{
			getFilesAndFolders(d);
		}

		// Get the header and body files in the directory.
		FileInfo[] fileHeaders = directory.GetFiles("*.h");
		FileInfo[] fileBodies = directory.GetFiles("*.m");

		foreach (FileInfo header in fileHeaders)
		{
			// The split keeps the last '/' segment, and GetFileNameWithoutExtension then drops the
			// extension, so objc/ui/Menu.h gives Menu.
			string[] headerPathParts = header.ToString().Split('/');
			string headerName = headerPathParts[headerPathParts.Length - 1];
			headerName = Path.GetFileNameWithoutExtension(headerName);

			foreach (FileInfo body in fileBodies) 
			{
				string[] bodyPathParts = body.ToString().Split('/');
				string bodyName = bodyPathParts[bodyPathParts.Length - 1];
				bodyName = Path.GetFileNameWithoutExtension(bodyName);


				// Names are compared case-sensitively, and the break stops at the first match, so
				// each header is converted at most once.
				if (headerName == bodyName)
				{
					constructCSharpClass(header, body);
					break;
				}
			}
		}
	}

	static private void constructCSharpClass(FileInfo header, FileInfo body)
	{
		if (logCount > 100)
		{
			return;
		}

		string line = string.Empty;

		StreamReader sr = header.OpenText();

		List<string> headerLines = new List<string>();

		//Read every line of text 
		while ((line = sr.ReadLine()) != null)
		{
			headerLines.Add(line);
		}

		//close reader
		sr.Close();

		//read body file and add to new list

		StreamReader bodyReader = body.OpenText();
		List<string> bodyLines = new List<string>();

		while ((line = bodyReader.ReadLine()) != null)
		{
			bodyLines.Add(line);
		}

		//close reader
		bodyReader.Close();



		ConvertedClass cClass = new ConvertedClass();

		cClass.parseHeader(headerLines);
		cClass.parseBody(bodyLines);

		cClass.addLine("using UnityEngine;");
		cClass.addLine("using System.Collections;");
		cClass.addLineBreak();



		// Replace works on substrings, not whole names, so any name containing these parts is
		// rewritten too. For example, CGO_Player becomes GE_Player, and so does a base class named
		// CGO_Player. A null name would throw here.
		cClass.baseClassName = cClass.baseClassName.Replace("SpriteObject2D", "MGBaseObject");
		cClass.baseClassName = cClass.baseClassName.Replace("Mesh2d", "MGBaseObject");
		cClass.baseClassName = cClass.baseClassName.Replace("RigidBody2d", "GE_SolidObject2D");
		cClass.baseClassName = cClass.baseClassName.Replace("CGO_", "GE_");
		cClass.className = cClass.className.Replace("CGO_", "GE_");
		

		//add class name and base class name if it exists
		if (cClass.baseClassName == string.Empty)
		{
			cClass.addLine("public class " + cClass.className);
		}
		else
		{
			cClass.addLine("public class " + cClass.className + " : " + cClass.baseClassName);
		}

		//manually add bracket
		cClass.addLine("{");
		// The class body sits one tab level deeper; this is paired with the decrement just before
		// the closing brace.
		cClass.tabLevel++;
		cClass.addLineBreak();

		//parse vars
		cClass.addLine("// @@ private variables");
		foreach (KeyValuePair<string, data_Variable> pair in cClass.privateVariables)
		{
			addVariableDeclarationToClass(cClass, pair.Value, "private");
		}

		cClass.addLineBreak();
		cClass.addLine("// @@ public variables");

		foreach (KeyValuePair<string, data_Variable> pair in cClass.publicVariables)
		{
			addVariableDeclarationToClass(cClass, pair.Value, "public");
		}

		if (cClass.rogueMethods.Count > 0)
		{
			cClass.addLineBreak();
			cClass.addLine("// @@ rogue methods");

			cClass.addLine("/*");

			//parse methods
			foreach (KeyValuePair<string, data_Method> pair in cClass.rogueMethods)
			{
				addMethodToClass(cClass, pair.Value, "public" + pair.Value.overrideInfo);
			}

			cClass.addLine("*/");
		}

		// Method groups are emitted in this order: rogue, inherited top, static, public, inherited
		// bottom. The two inherited groups get no heading line, and empty groups add nothing.
		if (cClass.inheritedMethodsTop.Count > 0)
		{
			cClass.addLineBreak();

			//parse methods
			foreach (KeyValuePair<string, data_Method> pair in cClass.inheritedMethodsTop)
			{
				addMethodToClass(cClass, pair.Value, "public " + pair.Value.overrideInfo);
			}
		}

		if (cClass.staticMethods.Count > 0)
		{
			cClass.addLineBreak();
			cClass.addLine("// @@ static methods");

			//parse methods
			foreach (KeyValuePair<string, data_Method> pair in cClass.staticMethods)
			{
				addMethodToClass(cClass, pair.Value, "public static");
			}
		}

		if (cClass.publicMethods.Count > 0)
		{
			cClass.addLineBreak();
			cClass.addLine("// @@ public methods");

			//parse methods
			foreach (KeyValuePair<string, data_Method> pair in cClass.publicMethods)
			{
				addMethodToClass(cClass, pair.Value, "public" + pair.Value.overrideInfo);
			}
		}

		if (cClass.inheritedMethodsBottom.Count > 0)
		{
			cClass.addLineBreak();

			//parse methods
			foreach (KeyValuePair<string, data_Method> pair in cClass.inheritedMethodsBottom)
			{
				addMethodToClass(cClass, pair.Value, "public " + pair.Value.overrideInfo);
			}
		}

		//manually close bracket
		cClass.tabLevel--;
		cClass.addLine("}");

		// The whole class is one string, so WriteAllLines writes it as a single entry followed by
		// one line terminator.
		string[] lines = new string[] { cClass.classString };

		// Each segment equal to "objc" is swapped, and the rest are rejoined with '/'. For
		// example, on a system where the separator is '/', "/proj/objc/ui" splits into "", "proj",
		// "objc", "ui" and gives "/proj/convertedCS/ui/".
		string[] split = header.DirectoryName.Split(Path.DirectorySeparatorChar);
		string newHeaderDir = string.Empty;

		for (int x = 0; x < split.Length; x++)
		{
			if (split[x] == "objc")
			{
				split[x] = "convertedCS";
			}

			newHeaderDir = newHeaderDir + split[x] + "/";
		}

		Debug.Log("cClass.className: " + cClass.className);

		// Dumps the generated source to the log for these two class names only.
		if (cClass.className.Trim() == "GameEngine")
		{
			Debug.Log("@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@ " + cClass.classString);
		}

		if (cClass.className.Trim() == "GELevelManager")
		{
			Debug.Log("@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@ " + cClass.classString);
		}

		// CreateDirectory also makes any missing parent folders and does nothing if the folder
		// already exists. WriteAllLines overwrites an existing file of the same trimmed class
		// name.
		System.IO.Directory.CreateDirectory(newHeaderDir);
		System.IO.File.WriteAllLines(newHeaderDir + "/" + cClass.className.Trim() + ".cs", lines);
	}

	/// <summary>
	/// Writes one field line per variable. List and dictionary fields get the placeholder element
	/// type DT_UNKNOWN, and a data type with no case here writes nothing, so that variable is
	/// dropped from the output.
	/// </summary>
	static public void addVariableDeclarationToClass(ConvertedClass inClass, data_Variable inVariable, string inAccesibility)
	{
		switch (inVariable.dataType)
		{
			case (ENUM_DataType.dt_list):
				inClass.addLine(inAccesibility + " List<DT_UNKNOWN> " + inVariable.variableName + ";");
				break;
			case (ENUM_DataType.dt_bool):
				inClass.addLine(inAccesibility + " bool " + inVariable.variableName + ";");
				break;
			case (ENUM_DataType.dt_float):
				inClass.addLine(inAccesibility + " float " + inVariable.variableName + ";");
				break;
			case (ENUM_DataType.dt_dictionary):
				inClass.addLine(inAccesibility + " Dictionary<string,DT_UNKNOWN> " + inVariable.variableName + ";");
				break;
			case (ENUM_DataType.dt_int):
				inClass.addLine(inAccesibility + " int " + inVariable.variableName + ";");
				break;
			case (ENUM_DataType.dt_string):
				inClass.addLine(inAccesibility + " string " + inVariable.variableName + ";");
				break;
			case (ENUM_DataType.dt_baseObj):
				inClass.addLine(inAccesibility + " MGBaseObject " + inVariable.variableName + ";");
				break;
			case (ENUM_DataType.dt_custom):
				inClass.addLine(inAccesibility + " " + inVariable.customDataTypeName + " " + inVariable.variableName + ";");
				break;

		}
	}

	/// <summary>
	/// Builds the whole method as one string: signature, parameters joined by ", ", then each body
	/// line passed through finalGlobalReplacements and ended with a newline, all inside
	/// tab-indented braces. Only the return type falls back to customReturnTypeName; parameter
	/// types are taken from getStringFromDataType as returned.
	/// </summary>
	static public void addMethodToClass(ConvertedClass inClass, data_Method inMethod, string inAccesibility)
	{
		//if the return type is unknown then pull the code type from the method
		string returnString = inClass.getStringFromDataType(inMethod.returnType);

		if (returnString == "UNKNOWN_TYPE")
		{
			returnString = inMethod.customReturnTypeName;
		}

		// For example, access "public static", return "void" and name "Reset" with no parameters
		// give "public static void Reset()".
		string methodString = inAccesibility + " " + returnString + " " + inMethod.methodName;

		if (inMethod.methodParameters.Count > 0)
		{
			//do parens
			methodString += "(";

			int paramCount = 0;
			foreach (data_Variable param in inMethod.methodParameters)
			{
				//get out the proper type
				if (paramCount > 0)
				{
					methodString += ", ";
				}

				methodString += inClass.getStringFromDataType(param.dataType);

				methodString = methodString + " " + param.variableName;

				paramCount++;
			}

			methodString += ")";
		}
		else
		{
			methodString += "()";
		}

		methodString += "\n\t{\n";

		foreach (string methodLine in inMethod.bodyLines)
		{
			methodString = methodString + inClass.finalGlobalReplacements(methodLine) + "\n";
		}
		
		methodString += "\n\t}";


		inClass.addLine(methodString);
		inClass.addLineBreak();
	}
}
