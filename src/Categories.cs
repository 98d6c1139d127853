/*
 * An empty component with no fields or callbacks, adding no behaviour.
 */
using UnityEngine;

public class Categories : MonoBehaviour 
{
}
