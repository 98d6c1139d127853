/// <summary>
/// One category: its name, its art, and how many puzzles it holds.
/// </summary>
public class SubLevel
{
	public string category;
	public string iconImg;
	public string bgImg;
	public int puzzleCount;
}
