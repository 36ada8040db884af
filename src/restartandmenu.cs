/*
 * Offers two public methods: one loads the gameplay scene and the other loads the new_menu scene.
 */
using UnityEngine;

public class restartandmenu : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
	}

	public void restart()
	{
		Application.LoadLevel("gameplay");
	}

	public void main()
	{
		Application.LoadLevel("new_menu");
	}
}
