/*
 * Root container with a stage size, a frame rate and a background color, defaulting to 720 by 480
 * at 60. width and height report the stage size rather than any content bounds. Changing
 * stageWidth or stageHeight also resizes hitArea. Setting color converts it to a Unity Color and
 * applies it to the main camera's background when a main camera exists.
 */
using System;
using UnityEngine;

[System.Serializable]
public class Stage : DisplayObjectContainer
{
    public  static int STAGE_WIDTH = 720;
    public  static int STAGE_HEIGHT = 480;
    private int _stageWidth;
    private int _stageHeight;
    public int frameRate;
    public string scaleMode;
    private uint _color;
    public string quality;
    public DisplayObject focus;
    private Color cameraColor;
    
    public Stage()
    {
        _stageWidth = STAGE_WIDTH;
        _stageHeight = STAGE_HEIGHT;
        frameRate = 60;
        scaleMode = StageScaleMode.NO_SCALE;
        quality = StageQuality.HIGH;
        cameraColor = new Color();
    }
    
    public override float width
    {
        get
        {
            return _stageWidth;
        }
    }
    
    public override float height
    {
        get
        {
            return _stageHeight;
        }
    }
    
    public virtual float stageWidth
    {
        get
        {
            return _stageWidth;
        }
        set
        {
            // The cast truncates toward zero, so 800.7 stores 800 in both _stageWidth and
            // hitArea.width.
            hitArea.width = _stageWidth = (int) value;
        }
    }
    
    public virtual float stageHeight
    {
        get
        {
            return _stageHeight;
        }
        set
        {
            hitArea.height = _stageHeight = (int) value;
        }
    }
    
    public virtual uint color
    {
        get
        {
            return _color;
        }
        set
        {
            _color = value;
            cameraColor = FlashUtils.IntToColor((int) color, cameraColor);
            if (Camera.main)
            {
                Camera.main.backgroundColor = cameraColor;
            }
        }
    }
}
[System.Serializable]
public class StageQuality : DisplayObjectContainer
{
    public  static string BEST = "BEST";
    public  static string HIGH = "HIGH";
    public  static string MEDIUM = "MEDIUM";
    public  static string LOW = "LOW";
}
[System.Serializable]
public class StageScaleMode
{
    public  static string NO_SCALE = "NO_SCALE";
    public  static string SHOW_ALL = "SHOW_ALL";
}
