/// <summary>A UI object that groups others (button prompts, roster, subtitles, screens).</summary>
public class MGObjectContainer : MGUIObject
{
}
