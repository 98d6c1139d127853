/// <summary>
/// One quest's text, taken from one line of the quests file by Reader.
/// </summary>
public class Quest
{
	public string details;
}
