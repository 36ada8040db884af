/*
 * Declares an empty MonoBehaviour with no fields or behaviour.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class clip : MonoBehaviour {
	
}
