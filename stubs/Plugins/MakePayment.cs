// Stand-in for the payment service's "makepayment" prefab: no store is reached, so every purchase answers unpaid and there is nothing to restore.
using System;
using UnityEngine;

[Serializable]
public class MakePayment : MonoBehaviour
{
	public virtual void Start()
	{
		Debug.Log("payment: " + PlayerPrefs.GetString("buyid") + " unpaid");
		UIMXScreen.instance.onError();
		Destroy(gameObject);
	}
}
