/// <summary>
/// Defines event identifiers as shared MetaFlashEvent instances, each with an id and a name,
/// grouped as static fields on FlashEvent and its subclasses. Listeners match events by instance,
/// as SoundChannel.addEventListener compares with ==. Callers must therefore pass these static
/// fields, not new instances that carry the same id.
/// </summary>
[System.Serializable]
public class Error
{
    public Error(string s)
    {
        // Constructing an Error only writes the message to the Unity log. It is not an exception
        // and throws nothing.
        UnityEngine.Debug.LogError(s); 
    }
}
[System.Serializable]
public class FlashEvent
{
    public  static int NUM_EVENTS = 15;
    public  static MetaFlashEvent SOUND_COMPLETE = new MetaFlashEvent(0, "SOUND_COMPLETE");
    public  static MetaFlashEvent ENTER_FRAME = new MetaFlashEvent(1, "ENTER_FRAME");
    public  static MetaFlashEvent DEACTIVATE = new MetaFlashEvent(2, "DEACTIVATE");
    public  static MetaFlashEvent ADDED_TO_STAGE = new MetaFlashEvent(3, "ADDED_TO_STAGE");
    public  static MetaFlashEvent REMOVED_FROM_STAGE = new MetaFlashEvent(4, "REMOVED_FROM_STAGE");
    public  static MetaFlashEvent EXIT_FRAME = new MetaFlashEvent(5, "EXIT_FRAME");
    public DisplayObject target;
    public DisplayObject currentTarget;
    
    public FlashEvent()
    {
    }
}
[System.Serializable]
public class FocusEvent : FlashEvent
{
    public  static MetaFlashEvent FOCUS_OUT = new MetaFlashEvent(6, "FOCUS_OUT");
}
[System.Serializable]
public class KeyboardEvent : FlashEvent
{
    public  static MetaFlashEvent KEY_DOWN = new MetaFlashEvent(7, "KEY_DOWN");
    public  static MetaFlashEvent KEY_UP = new MetaFlashEvent(8, "KEY_UP");
}
/// <summary>
/// There is no equality override, so two instances with the same id and name still differ under ==.
/// </summary>
[System.Serializable]
public class MetaFlashEvent
{
    public int id;
    public string name;
    public MetaFlashEvent(int pId, string pName)
    {
        id = pId;
        name = pName;
    }
}
[System.Serializable]
public class MouseEvent : FlashEvent
{
    public  static MetaFlashEvent MOUSE_WHEEL = new MetaFlashEvent(9, "MOUSE_WHEEL");
    public  static MetaFlashEvent MOUSE_MOVE = new MetaFlashEvent(10, "MOUSE_MOVE");
    public  static MetaFlashEvent MOUSE_UP = new MetaFlashEvent(11, "MOUSE_UP");
    public  static MetaFlashEvent MOUSE_DOWN = new MetaFlashEvent(12, "MOUSE_DOWN");
    public  static MetaFlashEvent MOUSE_OVER = new MetaFlashEvent(13, "MOUSE_OVER");
    public  static MetaFlashEvent MOUSE_OUT = new MetaFlashEvent(14, "MOUSE_OUT");
}
[System.Serializable]
public class TimerEvent : FlashEvent
{
    public  static MetaFlashEvent TIMER = new MetaFlashEvent(15, "TIMER");
}
