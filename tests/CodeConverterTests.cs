/*
 * Checks the Objective-C to C# converter in two ways. One test runs the convert command on a
 * temporary folder of headers and implementation files and inspects the single C# file it writes.
 * The other feeds header lines straight to ConvertedClass to check type mapping and body-line
 * replacements.
 */
using System.Collections.Generic;
using System.IO;
using Xunit;

public class CodeConverterTests
{
	/// <summary>
	/// Creates the parent folders first, since File.WriteAllLines does not create them.
	/// </summary>
	static void write(string path, params string[] lines)
	{
		Directory.CreateDirectory(Path.GetDirectoryName(path));
		File.WriteAllLines(path, lines);
	}

	[Fact]
	public void convertCode_writesOneCSharpFilePerHeaderAndBodyPair()
	{
		// A random folder name under the temp path keeps separate runs from reading each other's
		// output.
		string dir = Path.Combine(Path.GetTempPath(), "cc_" + Path.GetRandomFileName());
		write(dir + "/objc/game/CGO_Robot.h",
			"@interface CGO_Robot : SpriteObject2D {",
			"\tint lives; // left",
			"\tNSMutableArray *parts;",
			"}",
			"@property (nonatomic, retain) NSString *title;",
			"+ (CGO_Robot *)robotWithLives:(int)inLives;",
			"- (void)jumpTo:(float)x y:(float)y;",
			"- (BOOL)isAlive;",
			"@end");
		write(dir + "/objc/game/CGO_Robot.m",
			"@implementation CGO_Robot",
			"+ (CGO_Robot *)robotWithLives:(int)inLives {",
			"\treturn [[CGO_Robot alloc] init];",
			"}",
			"- (void)jumpTo:(float)x y:(float)y",
			"{",
			"\t[self moveBy:x];",
			"}",
			"- (BOOL)isAlive {",
			"\treturn lives > 0 ? YES : NO;",
			"}",
			"- (id)init {",
			"\tself = [super init];",
			"\treturn self;",
			"}",
			"- (void)explode {",
			"\tparts = nil;",
			"}",
			"@end");
		// This header has no .m file beside it, and the file assertion below expects no output for
		// it.
		write(dir + "/objc/lone/Lone.h", "@interface Lone : NSObject", "@end");

		string cwd = Directory.GetCurrentDirectory();
		try
		{
			// The convert command works relative to the current directory, which is process-wide.
			// It is therefore restored in finally, even if conversion throws.
			Directory.SetCurrentDirectory(dir);
			Program.Main(new[] { "convert" });
		}
		finally
		{
			Directory.SetCurrentDirectory(cwd);
		}

		string[] files = Directory.GetFiles(dir + "/convertedCS", "*", SearchOption.AllDirectories);
		// The objc/game folder becomes convertedCS/game, and the CGO_ prefix becomes GE_ in the
		// file name.
		Assert.Equal(new[] { dir + "/convertedCS/game/GE_Robot.cs" }, files);
		string text = File.ReadAllText(files[0]);
		// The folder is deleted before the content assertions, so a failing assertion does not
		// leave it behind.
		Directory.Delete(dir, true);

		Assert.Contains("public class GE_Robot : MGBaseObject\n{", text);
		// The trailing "// left" comment is dropped, and NSMutableArray maps to List<DT_UNKNOWN>.
		Assert.Contains("\tprivate int lives;\n\tprivate List<DT_UNKNOWN> parts;\n", text);
		Assert.Contains("\tpublic string title;\n", text);
		// explode is expected inside a block comment, while init below comes out as a live
		// override. The double space after "public" is matched literally.
		Assert.Contains("/*\n\tpublic void explode()\n\t{\n\tparts = null;\n\n\t}\n\n\t*/", text);
		Assert.Contains("public  override id init()\n\t{\n\tthis = super.init();\n", text);
		Assert.Contains("public static CGO_Robot robotWithLives(int inLives)\n\t{\n\treturn CGO_Robot.alloc().init();\n", text);
		Assert.Contains("public void jumpTo(float x, float y)\n\t{\n\tthis.moveBy(x);\n", text);
		Assert.Contains("public bool isAlive()\n\t{\n\treturn lives > 0 ? true : false;\n", text);
	}

	[Fact]
	public void typesMapToCSharpAndBodyLinesAreReplaced()
	{
		ConvertedClass c = new ConvertedClass();
		c.parseHeader(new List<string> { "@interface A : NSObject", "{", "NSArray *l;", "BOOL b;", "CGFloat f;",
			"NSMutableDictionary *d;", "NSUInteger i;", "NSString *s;", "Mesh2d *m;", "Foo *o;", "}", "@end" });

		string types = string.Empty;
		foreach (data_Variable v in c.privateVariables.Values)
		{
			types += v.variableName + "=" + c.getStringFromDataType(v.dataType) + " ";
		}
		// Mesh2d maps to MGBaseObject, and the unknown class Foo maps to UNKNOWN_TYPE with its
		// name kept in customDataTypeName.
		Assert.Equal("l=List<DT_UNKNOWN> b=bool f=float d=Dictionary<string,DT_UNKNOWN> i=int s=string m=MGBaseObject o=UNKNOWN_TYPE ", types);
		Assert.Equal("Foo", c.privateVariables["o"].customDataTypeName);

		// self becomes this, YES and NO become true and false, and nil becomes null. A message
		// send becomes a method call, with @"..." as a plain string.
		Assert.Equal("if (this.ready == true && other != null) this.say(\"hi\"); b = false;",
			c.finalGlobalReplacements("if (self.ready == YES && other != nil) [self say:@\"hi\"]; b = NO;"));
		// Nested sends turn inside out: the inner [self.target position] becomes the receiver of
		// copy.
		Assert.Equal("x = this.target.position().copy();", c.finalGlobalReplacements("x = [[self.target position] copy];"));
	}
}
