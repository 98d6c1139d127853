// Stand-in for the Reporter in-game log viewer: it draws nothing, it counts its draws.
using UnityEngine;

public class Reporter : MonoBehaviour
{
	public int draws;

	public void OnGUIDraw() { draws++; }
}
