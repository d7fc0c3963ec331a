/*
 * Loads the FlashManager prefab from Resources and spawns one copy at start.
 */
using UnityEngine;

[System.Serializable]

public class InitGame : MonoBehaviour
{
	public InitGame(){}

	public virtual void Start ()
	{
		
		GameObject flashManagerPref = ((GameObject)Resources.Load("FlashManager"));

		Instantiate(flashManagerPref);


	}

	public virtual void Main (){}
}
