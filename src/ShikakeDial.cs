/*
 * Declares an empty MonoBehaviour with no fields, methods or behaviour.
 */
using UnityEngine;

public class ShikakeDial : MonoBehaviour {
	

}
