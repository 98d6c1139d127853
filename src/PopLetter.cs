/*
 * Component holding a text mesh for one letter and a used flag.
 */
using UnityEngine;

public class PopLetter : MonoBehaviour {
    public TextMesh letter;
    public bool used;
    Animation ShakeAnim;
    void Start () {
	}
}
