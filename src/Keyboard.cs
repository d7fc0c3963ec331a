/// <summary>
/// Key code constants; every one but SPACE, which is 32, is -1.
/// </summary>
[System.Serializable]
public class Keyboard
{
    public  static int ENTER = -1;
    public  static int HOME = -1;
    public  static int SPACE = 32;
    public  static int BACKSPACE = -1;
    public  static int NUMPAD_SUBTRACT = -1;
    public  static int ESCAPE = -1;
    public  static int P = -1;
}
