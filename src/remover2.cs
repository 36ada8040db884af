/*
 * Declares a component whose Start and Update do nothing.
 */
using UnityEngine;

public class remover2 : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
	}
}
