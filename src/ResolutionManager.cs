/*
 * Fits a 720x480 design stage to the current screen. The offsets come from scaling by height, so
 * extra width shows up as equal side margins in stage units, and iPad resolutions add fixed extra
 * margins. Other helpers give scale factors, test the device by exact resolution, stretch a
 * background, and position display objects by fixed offsets.
 */
using System;
using UnityScript.Lang;
using UnityEngine;

[Serializable]
public class ResolutionManager
{
	private UnityScript.Lang.Array _displayObjectsToOffset = new UnityScript.Lang.Array();

	[NonSerialized]
	static int X_OFFSET_LEFT_iPhone5 = -88;

	[NonSerialized]
	static int X_OFFSET_RIGHT_iPhone5 = 88;
	
	[NonSerialized]
	static int Y_OFFSET_UP_iPad = -40;

	[NonSerialized]
	static int Y_OFFSET_PANEL_iPad = -10;

	[NonSerialized]
	static int Y_OFFSET_DOWN_iPad = 40;

	[NonSerialized]
	public static float FLASH_WIDTH = 720;
	[NonSerialized]
	public static float FLASH_HEIGHT = 480;

	/// <summary>
	/// Records the object and applies its offset at once, from the ResolutionObject's start and
	/// offset values.
	/// </summary>
	public virtual void MoveDisplayObjectOf(DisplayObject d, int x, int y) 
	{
		ResolutionObject ro = new ResolutionObject(d, x, y);
		_displayObjectsToOffset.push(ro);

		ro.displayObj.x = ro.startX + ro.offsetX;
		ro.displayObj.y = ro.startY + ro.offsetY;
	}

	/// <summary>
	/// Horizontal stretch needed when the stage height fills the screen. With w=720, h=480 on
	/// 1136x640, screenRatio is 1.333, wBis is 960, and the result is 1 + 176/720 ≈ 1.244.
	/// </summary>
	public static float GetScaleX(int w, int h) 
	{
		float wQuad = Screen.width;
		float hQuad = Screen.height;

		float screenRatio = hQuad/h;
		int wBis = (int)(w*screenRatio);
		int spareWidth = (int)(wQuad - wBis);
		
		return 1 + (spareWidth / ((float)w));
	}
	
	/// <summary>
	/// Half the spare screen width, converted back to stage units. For 1136x640, the ratio is
	/// 1.333, the stage spans 960, and the result is (176 × 0.5) / 1.333 = 66. For 1024x768 it is
	/// -40, because the stage overflows. The cast truncates toward zero.
	/// </summary>
	public static int GetXOffset(int w, int h) 
	{
		float wQuad = Screen.width;
		float hQuad = Screen.height;

		float screenRatio = hQuad/h;
		float xOff = (wQuad - w*screenRatio)*(0.5f/screenRatio);
		
		return (int)xOff;
	}

	/// <summary>
	/// Scaling is by height, so h*screenRatio equals the screen height and this always returns 0.
	/// </summary>
	public static int GetYOffset(int w, int h) {
		float hQuad = Screen.height;

		float screenRatio = hQuad/h;
		float yOff = (hQuad - h*screenRatio)*(0.5f/screenRatio);
		
		return (int)yOff;
	}

	/// <summary>
	/// For 1024x768 against 720x480, the axis ratios are 1.422 and 1.6, so this returns 1.422 and
	/// GetHighestScale returns 1.6. Very wide and very narrow screens get fixed values instead.
	/// </summary>
	public static float GetLowestScale(int w, int h) 
	{
		float minScale;
		if(Screen.width > 1900) minScale = 1.2f;
		else if(Screen.width < 500) minScale = 1f;
		else
		{
			float minScaleW = Screen.width / ((float)w);
			float minScaleH = Screen.height / ((float)h);
			if(minScaleW < minScaleH) minScale = minScaleW;
			else minScale = minScaleH;
		}
		return minScale;
	}

	public static float GetHighestScale(int w, int h)  
	{
		float maxScale;
		if(Screen.width > 1900) maxScale = 1.2f;
		else if(Screen.width < 500) maxScale = 1f;
		else
		{
			float maxScaleW = Screen.width / ((float)w);
			float maxScaleH = Screen.height / ((float)h);
			if(maxScaleW > maxScaleH) maxScale = maxScaleW;
			else maxScale = maxScaleH;
		}
		return maxScale;
	}

	public virtual void Update() { }

	/// <summary>
	/// Tests the same two resolutions as isiPadResolution.
	/// </summary>
	public static bool isIPad() 
	{ 
		bool res = Screen.width == 1024;
		if(res) res = Screen.height == 768;
		if(!res)
		{
			res = Screen.width == 2048;
			if(res) res = Screen.height == 1536;
		}
		return res;
	}

	public static bool isIPhone5() 
	{ 
		bool res = Screen.width == 1136;
		if(res) res = Screen.height == 640;
		return res;
	}

	public static bool isiPadResolution() 
	{ 
		return ((Screen.width == 1024 && Screen.height == 768) || (Screen.width == 2048 && Screen.height == 1536)); 
	}
	
	/// <summary>
	/// On 1024x768, the right offset is -40 + 40 = 0 and the down offset is 0 + 30 = 30, giving a
	/// 720x540 game area.
	/// </summary>
	public static int getGameWidth() { return (int)(FLASH_WIDTH + GetXOffsetRight()*2); }
	public static int getGameHeight() { return (int)(FLASH_HEIGHT + GetYOffsetDown()*2); }

	public static int iPadResolutionTweakWidth() { return isiPadResolution() ? 40 : 0; }
	public static int iPadResolutionTweakHeight() { return isiPadResolution() ? 30 : 0; }

	public static int GetXOffsetLeft() 
	{ 
		return -GetXOffset((int)FLASH_WIDTH, (int)FLASH_HEIGHT) - iPadResolutionTweakWidth(); 
	}
	public static int GetXOffsetRight() 
	{ 
		return GetXOffset((int)FLASH_WIDTH, (int)FLASH_HEIGHT) + iPadResolutionTweakWidth(); 
	}
	public static int GetYOffsetUp() 
	{
		return -GetYOffset((int)FLASH_WIDTH, (int)FLASH_HEIGHT) - iPadResolutionTweakHeight(); 
	}
	
	public static int GetYOffsetPanel() 
	{
		return 0;
	}
	
	public static int GetYOffsetDown() 
	{ 
		return GetYOffset((int)FLASH_WIDTH, (int)FLASH_HEIGHT) + iPadResolutionTweakHeight(); 
	}

	/// <summary>
	/// On 1136x640, the right offset of 66 gives a scaleX of 852/720 ≈ 1.183, a scaleY of 1, and a
	/// shift of x by -66 to cover both margins.
	/// </summary>
	public static void SetBackgroundScale(DisplayObject d) 
	{
		int xOf = GetXOffsetRight()*2;
		int yOf = GetYOffsetDown()*2;
		float scaleX = (ResolutionManager.FLASH_WIDTH + xOf)/ResolutionManager.FLASH_WIDTH;
		float scaleY = (ResolutionManager.FLASH_HEIGHT + yOf)/ResolutionManager.FLASH_HEIGHT;
		
		d.scaleX = scaleX;
		d.scaleY = scaleY;
		d.x += GetXOffsetLeft();
		d.y += GetYOffsetUp();
	}

	/// <summary>
	/// Same result as GetHighestScale(720, 480).
	/// </summary>
	public static float GetHighestRatio() 
	{
		float maxScale;
		if(Screen.width > 1900) maxScale = 1.2f;
		else if(Screen.width < 500) maxScale = 1f;
		else
		{
			float maxScaleW = Screen.width / ResolutionManager.FLASH_WIDTH;
			float maxScaleH = Screen.height / ResolutionManager.FLASH_HEIGHT;
			if(maxScaleW > maxScaleH) maxScale = maxScaleW;
			else maxScale = maxScaleH;
		}
		return maxScale;
	}
}
