/*
 * On start, grants 250000 gold, saves progress locally, refreshes the UI and switches the end-game
 * screen to the workshop.
 */
using UnityEngine;

[System.Serializable]
public class goworkshop : MonoBehaviour
{
	public goworkshop(){}

	public virtual void Start ()
	{
		MetaGameProgress.instance.metaWorkShop.gold.value += 250000;
		MetaGameProgress.instance.saveToLocal();
		UIBase.manager.refresh();
		UIEndGame.instance.onWorkshop();
	}

	public virtual void Update ()
	{
	}

	public virtual void Main (){}
}
