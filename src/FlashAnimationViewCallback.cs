/*
 * Pairs a callback with its trigger frame and whether it stays registered after firing.
 */
using System;

[Serializable]
public class FlashAnimationViewCallback
{
	public int frame;
	public Callback callback;
	public bool repeat;
	
	public FlashAnimationViewCallback(Callback pCallback, int pFrame, bool pRepeat)
	{
		callback = pCallback;
		frame = pFrame;
		repeat = pRepeat;
	}
}
