/*
 * In-app purchase screen with three gold packs and a doubler pack. Each pack or its price button
 * calls buy. buy stores the pending product, plays the connect part of the animation, disables
 * clicks, writes the product's iOS id to PlayerPrefs under "buyid" and instantiates the
 * "makepayment" prefab from Resources. The result arrives through the public onSuccess, onError,
 * onRestoreSuccess or onRestoreError methods. Each of these shows an OK popup whose OK returns
 * from the connect state; the success paths also apply the transaction. The static
 * applyTransaction adds gold or grants the doubler, saves progress and refreshes all UI.
 */
using System;
using UnityEngine;

[System.Serializable]
public class UIMXScreen : UIOpenClose
{
	[NonSerialized]
	public static UIMXScreen instance;
	private ModelInApp _pendingInapp;
	public UIMXScreen() : base(AnimationFactory.ID_UI_MX_SCREEN, (int)27, (int)74)
	{
		instance = this;
		var btn = closeBtn;
		registerClick(btn, this.onBack);
		ViewMoney Temp_4 = new ViewMoney(this, money);
		Temp_4.viewScore.prctEase = 1.0f;
		var btn2 = this.priceBtn1;
		registerClick(btn2, this.onPack1);
		var btn3 = this.priceBtn2;
		registerClick(btn3, this.onPack2);
		var btn4 = this.priceBtn3;
		registerClick(btn4, this.onPack3);
		var btn5 = this.priceBtn4;
		registerClick(btn5, this.onPack4);
		var btn6 = this.pack1;
		registerClick(btn6, this.onPack1);
		var btn7 = this.pack2;
		registerClick(btn7, this.onPack2);
		var btn8 = this.pack3;
		registerClick(btn8, this.onPack3);
		var btn9 = this.pack4;
		registerClick(btn9, this.onPack4);
		var btn10 = this.restoreBtn;
		registerClick(btn10, this.onRestore);
		renderComponent.animView.registerSound(5, SfxFactory.ID_SFX_DEVICE_WOOD);
		Callback Temp_7 = new Callback(this.onConnectIdle);
		// Repeating frame callbacks. Frame 55 holds the connect animation idle, and frame 72 sends
		// it back to frame 1.
		renderComponent.animView.addCallbackOnFrameRepeat(Temp_7, (int)55, (bool)true);
		Callback Temp_11 = new Callback(this.onConnectAnimEnd);
		renderComponent.animView.addCallbackOnFrameRepeat(Temp_11, (int)72, (bool)true);
		this.setPriceOfButton(this.pack1, "1.99");
		this.setPriceOfButton(this.pack2, "3.99");
		this.setPriceOfButton(this.pack3, "9.99");
		this.setPriceOfButton(this.pack4, "1.99");
		// The pack 2 label is set to 250,000, the same amount that applyTransaction adds for
		// GOLD_PACK_2.
		TextField txt = (TextField)(pack2.getChildByName("AUTO_0"));
		txt.text = "250,000";
		txt.size = 16;
		txt.myDropShadow.size = 16;
		txt.y = -8;
		txt.myDropShadow.y = -9;
		this.money.resolutionOffsetX = ResolutionManager.GetXOffsetRight();
		this.money.resolutionOffsetY = ResolutionManager.GetYOffsetUp();
		this.money.x = this.money.x + ResolutionManager.GetXOffsetRight();
		this.money.y = this.money.y + ResolutionManager.GetYOffsetUp();
		this.blockMouseInput();
		this.refresh();
	}
	public virtual MovieClip money { get { return (MovieClip)(visual.getChildByName("money")); } }
	public virtual MovieClip pack3 { get { return (MovieClip)(visual.getChildByName("pack3")); } }
	public virtual MovieClip pack4 { get { return (MovieClip)(visual.getChildByName("pack4")); } }
	public virtual MovieClip pack2 { get { return (MovieClip)(visual.getChildByName("pack2")); } }
	public virtual MovieClip pack1 { get { return (MovieClip)(visual.getChildByName("pack1")); } }
	public virtual MovieClip back { get { return (MovieClip)(visual.getChildByName("back")); } }
	public virtual MovieClip closeBtn { get { return (MovieClip)(back.getChildByName("closeBtn")); } }
	public virtual MovieClip restoreBtn { get { return (MovieClip)(pack4.getChildByName("restoreBtn")); } }
	public virtual MovieClip priceBtn4 { get { return (MovieClip)(pack4.getChildByName("priceBtn")); } }
	public virtual MovieClip priceBtn3 { get { return (MovieClip)(pack3.getChildByName("priceBtn")); } }
	public virtual MovieClip priceBtn2 { get { return (MovieClip)(pack2.getChildByName("priceBtn")); } }
	public virtual MovieClip priceBtn1 { get { return (MovieClip)(pack1.getChildByName("priceBtn")); } }
	private void onPack1()
	{
		UIMXScreen Temp_2 = this;
		Temp_2.buy(ModelInAppEnum.GOLD_PACK_1);
	}
	private void onPack2()
	{
		UIMXScreen Temp_2 = this;
		Temp_2.buy(ModelInAppEnum.GOLD_PACK_2);
	}
	private void onPack3()
	{
		UIMXScreen Temp_2 = this;
		Temp_2.buy(ModelInAppEnum.GOLD_PACK_3);
	}
	private void onPack4()
	{
		UIMXScreen Temp_2 = this;
		Temp_2.buy(ModelInAppEnum.DOUBLER_PACK);
	}
	private void onRestore()
	{
		UIMXScreen Temp_2 = this;
		// Restore always targets the doubler pack. The pending product is set so that onSuccess
		// would also apply the doubler.
		this._pendingInapp = ModelInAppEnum.DOUBLER_PACK;
		Temp_2.toConnect();
		PlayerPrefs.SetString("buyid", "ktk_double");
		GameObject pv3 = (GameObject)(Resources.Load("makepayment"));
		GameObject Temp_3 = (GameObject)(UnityEngine.Object.Instantiate(pv3));
	}
	private void buy(ModelInApp m)
	{
		UIMXScreen Temp_2 = this;
		// This must be stored before the payment prefab is created, because onSuccess reads it to
		// know what to grant.
		this._pendingInapp = m;
		SfxFactory.onClickSound();
		Temp_2.toConnect();
		Debug.Log("Buying : " + this._pendingInapp.idIos);
		PlayerPrefs.SetString("buyid", this._pendingInapp.idIos);
		GameObject pv4 = (GameObject)(Resources.Load("makepayment"));
		GameObject Temp_7 = (GameObject)(UnityEngine.Object.Instantiate(pv4));
		Debug.Log("Buying new : " + this._pendingInapp.idIos);
	}
	public virtual void onSuccess()
	{
		Callback Temp_1 = new Callback(this.backFromConnect);
		string Temp_2 = "Transaction complete! Thanks a lot!";
		UIPopUp Temp_4 = UIPopUp.createOkOnly(Temp_2, Temp_1);
		// The transaction is applied as soon as success is reported, not when the player presses
		// OK.
		UIMXScreen.applyTransaction(this._pendingInapp);
	}
	public virtual void onRestoreSuccess()
	{
		Callback Temp_1 = new Callback(this.backFromConnect);
		string Temp_2 = "Restore complete! Enjoy!";
		UIPopUp Temp_4 = UIPopUp.createOkOnly(Temp_2, Temp_1);
		UIMXScreen.applyTransaction(ModelInAppEnum.DOUBLER_PACK);
	}
	public virtual void onRestoreError()
	{
		Callback Temp_1 = new Callback(this.backFromConnect);
		string Temp_2 = "Oops!  We couldn't restore your purchase!";
		UIPopUp Temp_4 = UIPopUp.createOkOnly(Temp_2, Temp_1);
	}
	public virtual void onError()
	{
		Callback Temp_1 = new Callback(this.backFromConnect);
		string Temp_2 = "Oops!  We couldn't complete your transaction, sorry!";
		UIPopUp Temp_4 = UIPopUp.createOkOnly(Temp_2, Temp_1);
	}
	public static void applyTransaction(ModelInApp m)
	{
		int Temp_1 = m.id;
		// The id is matched in order: pack 1 adds 100,000 gold, pack 2 adds 250,000, pack 3 adds
		// 1,000,000, and the doubler sets hasDoubler. Any other id changes nothing, but progress
		// is still saved and all UI refreshed.
		if (Temp_1 == ModelInAppEnum.GOLD_PACK_1.id)
		{
			MetaGameProgress.instance.metaWorkShop.gold.value = MetaGameProgress.instance.metaWorkShop.gold.value + 100000;
		}
		else
		{
			if (Temp_1 == ModelInAppEnum.GOLD_PACK_2.id)
			{
				MetaGameProgress.instance.metaWorkShop.gold.value = MetaGameProgress.instance.metaWorkShop.gold.value + 250000;
			}
			else
			{
				if (Temp_1 == ModelInAppEnum.GOLD_PACK_3.id)
				{
					MetaGameProgress.instance.metaWorkShop.gold.value = MetaGameProgress.instance.metaWorkShop.gold.value + 1000000;
				}
				else
				{
					if (Temp_1 == ModelInAppEnum.DOUBLER_PACK.id)
					{
						MetaGameProgress.instance.hasDoubler = true;
					}

				}

			}

		}

		MetaGameProgress.instance.saveToLocal();
		// All UI is refreshed so that views showing gold or the doubler state update at once.
		UIBase.manager.refresh();
	}
	public virtual void onBack()
	{
		UIMXScreen Temp_1 = this;
		Temp_1.close();
		SfxFactory.onClickSound();
		JukeBox.playSound(SfxFactory.ID_SFX_TRANSITION_WOOSH_02);
	}
	private void backFromConnect()
	{
		// Frame 58 is past the idle stop at 55. Play continues to 72, where onConnectAnimEnd jumps
		// to frame 1.
		renderComponent.animView.gotoAndPlay((int)58);
		UIBase.manager.refresh();
		enableAllClicks(true);
	}
	private void toConnect()
	{
		renderComponent.animView.gotoAndPlay((int)28);
		// Clicks stay disabled until backFromConnect runs from a result popup's OK.
		enableAllClicks(false);
	}
	private void onConnectIdle()
	{
		renderComponent.animView.stop();
	}
	private void onConnectAnimEnd()
	{
		renderComponent.animView.gotoAndPlay(1);
	}
	public override void refresh()
	{
		base.refresh();
		// With the doubler owned, pack 4 shows frame 2 and both its restore and price buttons are
		// hidden.
		if (MetaGameProgress.instance.hasDoubler)
		{
			pack4.gotoAndStop(2);
			restoreBtn.visible = false;
			priceBtn4.visible = false;
		}
		else
		{
			pack4.gotoAndStop(1);
			restoreBtn.visible = true;
			priceBtn4.visible = true;
		}

	}
	public virtual void setPriceOfButton(MovieClip btnVisual, string price)
	{
		// Expects the chain priceBtn, then priceMc, then priceTxt inside the given pack clip.
		MovieClip vCont = (MovieClip)(btnVisual.getChildByName("priceBtn"));
		MovieClip priceVisual = (MovieClip)(vCont.getChildByName("priceMc"));
		TextField text = (TextField)(priceVisual.getChildByName("priceTxt"));
		text.text = price;
	}
}
