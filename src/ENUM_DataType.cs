/// <summary>
/// The kinds of Objective-C type the code converter knows; any other class is dt_custom.
/// </summary>
public enum ENUM_DataType
{
	dt_list,
	dt_bool,
	dt_float,
	dt_dictionary,
	dt_int,
	dt_string,
	dt_baseObj,
	dt_custom
}
