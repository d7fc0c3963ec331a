/*
 * Puts Flash-style buttons, callbacks, input polling and localized text on top of Unity. Button
 * moves between the frame labels "up", "over", "out", "down" and "selected" in response to its own
 * mouse listeners. After a down animation, onEnterFrame lands the clip on a chosen frame.
 * ButtonSelect adds a selected state and an optional click-to-toggle mode. ButtonSelectGroup keeps
 * at most one of its members selected. KeyManager is a static layer over Unity's Input: it needs
 * init once, then update once per frame, before its mouse-edge and touch queries are read.
 * Callback and HandlerCallable wrap delegates as Boo callables so they can be passed to event
 * listeners.
 */
using Boo.Lang.Runtime;
using System;
using UnityEngine;

[Serializable]
public class Button : MovieClip
{

    /// <summary>
    /// When false, all four mouse handlers return without changing frame. Set it through canGoto so
    /// buttonMode and the hand cursor follow it.
    /// </summary>
    private bool _canGoto;

    /// <summary>
    /// Frame that onEnterFrame jumps to once the down animation reaches frameOver; -1 means no jump
    /// is pending.
    /// </summary>
    public int gotoFrameAfterDownAnim;

    /// <summary>
    /// Threshold frame for ending the down animation: one less than the "over" label's frame. For
    /// example, if "over" is frame 12, the jump fires once currentFrame reaches 11.
    /// </summary>
    public int frameOver;

    public  Button()
    {
        _canGoto = true;
        gotoFrameAfterDownAnim = -1;
        frameOver = -1;
        buttonMode = true;
        useHandCursor = true;
    }

    /// <summary>
    /// Restores the constructor defaults after the base load, so a reloaded button is enabled with
    /// no pending jump, then calls Init to hook listeners and show "up".
    /// </summary>
    public override void LoadFromMeta(MetaDisplayObject m)
    {
        base.LoadFromMeta(m);
        buttonMode = true;
        useHandCursor = true;
        _canGoto = true;
        gotoFrameAfterDownAnim = -1;
        frameOver = -1;
        Init();
    }

    protected virtual void Init()
    {
        // Removing before adding keeps a second Init call from leaving duplicate handlers. The
        // fresh HandlerCallable wrappers compare equal to earlier ones built from the same method.
        removeEventListener(MouseEvent.MOUSE_OVER, new HandlerCallable<MouseEvent>(onMouseOver));
        removeEventListener(MouseEvent.MOUSE_OUT, new HandlerCallable<MouseEvent>(onMouseOut));
        removeEventListener(MouseEvent.MOUSE_DOWN, new HandlerCallable<MouseEvent>(onMouseDown));
        removeEventListener(MouseEvent.MOUSE_UP, new HandlerCallable<MouseEvent>(onMouseUp));
        addEventListener(MouseEvent.MOUSE_OVER, new HandlerCallable<MouseEvent>(onMouseOver), false, 0, true);
        addEventListener(MouseEvent.MOUSE_OUT, new HandlerCallable<MouseEvent>(onMouseOut), false, 0, true);
        addEventListener(MouseEvent.MOUSE_DOWN, new HandlerCallable<MouseEvent>(onMouseDown), false, 0, true);
        addEventListener(MouseEvent.MOUSE_UP, new HandlerCallable<MouseEvent>(onMouseUp), false, 0, true);
        // Children get no mouse events, so the button receives them as a single target.
        this.mouseChildren = false;
        gotoUp();
    }

    public virtual void gotoUp()
    {
        gotoAndPlay("up");
    }

    /// <summary>
    /// Plays "down" and arms onEnterFrame to stop on the "up" frame once the animation reaches the
    /// frame before "over". Example: "over" at 12 and "up" at 1 gives frameOver 11; at frame 11 the
    /// clip stops on 1.
    /// </summary>
    public virtual void gotoDown()
    {
        gotoAndPlay("down");
        gotoFrameAfterDownAnim = this.metaMovieClip.GetFrame("up");
        frameOver = this.metaMovieClip.GetFrame("over") - 1;
    }

    /// <summary>
    /// Same as gotoDown but it lands on "selected". Interaction is switched off first, so hover and
    /// out events cannot restart other labels during the animation.
    /// </summary>
    public virtual void downToSelected()
    {
        this.canGoto = false;
        gotoAndPlay("down");
        gotoFrameAfterDownAnim = this.metaMovieClip.GetFrame("selected");
        frameOver = this.metaMovieClip.GetFrame("over") - 1;
    }

    /// <summary>
    /// Unhooks the four mouse handlers and turns off mouse input and button mode; _canGoto is left
    /// unchanged.
    /// </summary>
    public virtual void Destroy()
    {
        removeEventListener(MouseEvent.MOUSE_OVER, new HandlerCallable<MouseEvent>(onMouseOver));
        removeEventListener(MouseEvent.MOUSE_OUT, new HandlerCallable<MouseEvent>(onMouseOut));
        removeEventListener(MouseEvent.MOUSE_DOWN, new HandlerCallable<MouseEvent>(onMouseDown));
        removeEventListener(MouseEvent.MOUSE_UP, new HandlerCallable<MouseEvent>(onMouseUp));
        this.mouseEnabled = this.mouseChildren = false;
        buttonMode = false;
    }

    public override void onEnterFrame()
    {
        base.onEnterFrame();
        // Both checks are needed: -1 marks no pending jump, and the frame test waits for the
        // playhead to reach the threshold.
        if (gotoFrameAfterDownAnim != -1 && currentFrame >= frameOver)
        {
            gotoAndStop(gotoFrameAfterDownAnim);
            // Clearing the target makes the jump happen once, not on every later frame.
            gotoFrameAfterDownAnim = -1;
        }
    }

    public virtual bool canGoto
    {
        get
        {
            return _canGoto;
        }
        set
        {
            // Turning the button off also drops button mode and the hand cursor, so a disabled
            // button stops looking clickable.
            _canGoto = value;
            buttonMode = value;
            useHandCursor = value;
        }
    }

    /// <summary>
    /// Each handler plays the label named after its event, unless canGoto is false.
    /// </summary>
    private void onMouseOver(MouseEvent e)
    {
        if (!canGoto)
        {
            return;
        }
        gotoAndPlay("over");
    }

    private void onMouseOut(MouseEvent e)
    {
        if (!canGoto)
        {
            return;
        }
        gotoAndPlay("out");
    }

    private void onMouseDown(MouseEvent e)
    {
        if (!canGoto)
        {
            return;
        }
        gotoAndPlay("down");
    }

    private void onMouseUp(MouseEvent e)
    {
        if (!canGoto)
        {
            return;
        }
        gotoAndPlay("up");
    }
}
[Serializable]
public class ButtonSelect : Button
{

    /// <summary>
    /// Set by select and cleared by deselect; Toggle reads it to choose between them.
    /// </summary>
    private bool _isSelected;

    /// <summary>
    /// Mirrors the last value given to toggleButtonMode, which adds or removes the extra MOUSE_DOWN
    /// listener.
    /// </summary>
    private bool _toggleButtonMode;

    public  ButtonSelect()
    {
    }

    /// <summary>
    /// Also removes the toggle listener, which base Destroy does not know about.
    /// </summary>
    public override void Destroy()
    {
        base.Destroy();
        this.removeEventListener(MouseEvent.MOUSE_DOWN, new HandlerCallable<MouseEvent>(onToggleDown));
    }

    /// <summary>
    /// Disables hover/down/up reactions, plays "selected" and cancels any pending after-down jump,
    /// so onEnterFrame cannot move the clip off the selected frame.
    /// </summary>
    public virtual void select()
    {
        this._isSelected = true;
        this.canGoto = false;
        gotoAndPlay("selected");
        this.gotoFrameAfterDownAnim = -1;
        this.frameOver = -1;
    }

    /// <summary>
    /// Re-enables the button and returns it to the "up" label.
    /// </summary>
    public virtual void deselect()
    {
        this._isSelected = false;
        this.canGoto = true;
        this.gotoUp();
    }

    public virtual bool isSelected
    {
        get
        {
            return this._isSelected;
        }
    }

    public virtual bool toggleButtonMode
    {
        get
        {
            return this._toggleButtonMode;
        }
        // When on, every MOUSE_DOWN also calls Toggle. onToggleDown does not check canGoto, so
        // clicking a selected button still deselects it.
        set
        {
            _toggleButtonMode = value;
            if (_toggleButtonMode)
            {
                addEventListener(MouseEvent.MOUSE_DOWN, new HandlerCallable<MouseEvent>(onToggleDown), false, 0, true);
            }
            else
            {
                removeEventListener(MouseEvent.MOUSE_DOWN, new HandlerCallable<MouseEvent>(onToggleDown));
            }
        }
    }

    public virtual void Toggle()
    {
        if (this._isSelected)
        {
            this.deselect();
        }
        else
        {
            this.select();
        }
    }

    private void onToggleDown(MouseEvent e)
    {
        Toggle();
    }
}
[Serializable]
public class ButtonSelectGroup
{

    /// <summary>
    /// Members in insertion order; getButton, getButtonIndex, selectNext and selectPrev all index
    /// into this list.
    /// </summary>
    private UnityScript.Lang.Array _btns;

    /// <summary>
    /// Null when nothing is selected. It is set only by selectButton and cleared by deselect.
    /// </summary>
    private ButtonSelect _selectedButton;

    public  ButtonSelectGroup()
    {
        init();
    }

    private void init()
    {
        this._btns = new UnityScript.Lang.Array();
    }

    /// <summary>
    /// Empties the list without destroying the buttons; _selectedButton is left as it was.
    /// </summary>
    public virtual void clear()
    {
        removeAllButton();
    }

    public virtual void addButton(ButtonSelect b)
    {
        Utils.AddInArrayIfNotIn(this._btns, b);
    }

    public virtual void removeButton(ButtonSelect b)
    {
        Utils.RemoveFromArray(this._btns, b);
    }

    public virtual void removeAllButton()
    {
        Utils.ClearArray(this._btns);
    }

    public virtual ButtonSelect getButton(int i)
    {
        if (i < 0 || i >= this._btns.length)
        {
            new Error("index error : " + i);
        }
        // Returns the member at position i in insertion order.
        return (ButtonSelect)this._btns[i];
    }

    /// <summary>
    /// Linear search by reference; returns -1 for a button that is not a member.
    /// </summary>
    public virtual int getButtonIndex(ButtonSelect b)
    {
        for (int i = 0; i < this._btns.length; i++)
        {
            if (this._btns[i] == b)
            {
                return i;
            }
        }
        return -1;
    }

    /// <summary>
    /// Takes each member off the front of the list and destroys it, then drops the list. The group
    /// cannot be used afterwards, since every other method reads _btns.
    /// </summary>
    public virtual void destroy()
    {
        while (this._btns.length > 0)
        {
            ButtonSelect b = (ButtonSelect)this._btns.shift();
            b.Destroy();
        }
        this._btns = null;
    }

    /// <summary>
    /// Deselects every member, not only the current one, so all of them become enabled and show
    /// "up".
    /// </summary>
    public virtual void deselect()
    {
        for (int i = 0; i < this._btns.length; i++)
        {
            (this._btns[i] as ButtonSelect).deselect();
        }
        this._selectedButton = null;
    }

    public virtual bool contains(ButtonSelect b)
    {
        return Utils.IsInArray(this._btns, b);
    }

    public virtual void selectButtonFromIndex(int i)
    {
        this.selectButton(this.getButton(i));
    }

    /// <summary>
    /// Non-members are ignored. The previous selection is deselected before the new one is
    /// selected; passing the already-selected button deselects it and then selects it again.
    /// </summary>
    public virtual void selectButton(ButtonSelect b)
    {
        if (!contains(b))
        {
            return;
        }
        if (this._selectedButton != null)
        {
            this._selectedButton.deselect();
        }
        this._selectedButton = b;
        this._selectedButton.select();
    }

    /// <summary>
    /// Does nothing when no button is selected.
    /// </summary>
    public virtual void selectNext()
    {
        if (this._selectedButton == null)
        {
            return;
        }
        int index = (this.getButtonIndex(this._selectedButton) + 1);
        if (index >= this._btns.length)
        {
            index = 0;
        }
        // Wraps with a modulo. With 3 buttons and index 2 selected, (2 + 1) % 3 = 0 selects the
        // first.
        this.selectButton((ButtonSelect)this._btns[(this.getButtonIndex(this._selectedButton) + 1) % this._btns.length]);
    }

    /// <summary>
    /// Does nothing when no button is selected.
    /// </summary>
    public virtual void selectPrev()
    {
        if (this._selectedButton == null)
        {
            return;
        }
        int index = (this.getButtonIndex(this._selectedButton) - 1);
        if (index < 0)
        {
            index = (this._btns.length - 1);
        }
        // Wraps backwards. From index 0, -1 becomes length - 1, the last member.
        this.selectButton((ButtonSelect)this._btns[index]);
    }

    public virtual int length
    {
        get
        {
            return this._btns.length;
        }
    }

    public virtual ButtonSelect selectedButton
    {
        get
        {
            return this._selectedButton;
        }
    }
}
[Serializable]
public class Callback
{

    /// <summary>
    /// The callable that call, DoCallback and DoCallbackWithParams invoke.
    /// </summary>
    protected Boo.Lang.ICallable _fct;

    protected object _scope;

    protected UnityScript.Lang.Array _params;

    protected object[] _paramsObj;

    public  Callback(Boo.Lang.ICallable fct, object scope, UnityScript.Lang.Array @params)
    {
        this._fct = fct;
        this._scope = scope;
        this._params = @params;
        if (@params != null)
        {
            // Only built when params are given; otherwise it stays null and the callable receives
            // null.
            this._paramsObj = (object[])@params.ToBuiltin(typeof(object));
        }
    }

    /// <summary>
    /// Wraps a plain delegate in DelegateCallable; scope and params are optional.
    /// </summary>
    public  Callback(System.Delegate fct, object scope = null, UnityScript.Lang.Array @params = null) : this(new DelegateCallable(fct), scope, @params)
    {
    }

    /// <summary>
    /// Lets a delegate be passed wherever a Callback is expected; it gets no scope or parameters.
    /// </summary>
    public static implicit operator Callback(System.Delegate fct)
    {
        return new Callback(fct);
    }

    public virtual void call()
    {
        this._fct.Call(this._paramsObj);
    }

    public virtual void DoCallback()
    {
        this._fct.Call(this._paramsObj);
    }

    /// <summary>
    /// Uses the given arguments for this call only. Null passes a null argument array, and the
    /// stored _paramsObj is not used.
    /// </summary>
    public virtual void DoCallbackWithParams(UnityScript.Lang.Array @params)
    {
        if (@params != null)
        {
            this._fct.Call((object[])@params.ToBuiltin(typeof(object)));
        }
        else
        {
            this._fct.Call(null);
        }
    }

    /// <summary>
    /// Ignores the event object and calls with the stored arguments, so it can be registered as an
    /// event listener.
    /// </summary>
    public virtual void onEvent(FlashEvent e)
    {
        DoCallback();
    }

    /// <summary>
    /// After this, call and DoCallback dereference a null _fct; _paramsObj is not cleared.
    /// </summary>
    public virtual void Destroy()
    {
        this._fct = null;
        this._scope = null;
        this._params = null;
    }

    public virtual UnityScript.Lang.Array @params
    {
        get
        {
            return this._params;
        }
        set
        {
            this._params = value;
        }
    }

    public virtual Boo.Lang.ICallable fct
    {
        get
        {
            return this._fct;
        }
        set
        {
            this._fct = value;
        }
    }

    public virtual object scope
    {
        get
        {
            return this._scope;
        }
        set
        {
            this._scope = value;
        }
    }
}
[Serializable]
public class KeyManager
{
    /// <summary>
    /// Created lazily by GetInstance; every other member is static and works without an instance.
    /// </summary>
    [NonSerialized]
    public static KeyManager m_Instance;

    [NonSerialized]
    private static UnityScript.Lang.Array tabOldState = new UnityScript.Lang.Array();

    /// <summary>
    /// Holds 512 flags once init has run. update keeps the four arrow keys current and Deactivate
    /// clears all of them. Before init its length is 0, so the IsAny* scans return false.
    /// </summary>
    [NonSerialized]
    private static UnityScript.Lang.Array tabState = new UnityScript.Lang.Array();

    [NonSerialized]
    private static bool _isInit;

    [NonSerialized]
    private static Stage _stage;

    [NonSerialized]
    private static bool _mouseDown;

    [NonSerialized]
    private static Point _mouseMove = new Point();

    [NonSerialized]
    public static Point mousePos = new Point();

    [NonSerialized]
    private static bool _oldMouseDown;

    /// <summary>
    /// Listeners that received OnTouchDown and still await OnTouchUp. Entries 0 to
    /// _touchedCollidersIndex - 1 are filled, and the array grows by 5.
    /// </summary>
    [NonSerialized]
    private static ColliderListener[] _touchedColliders = new ColliderListener[5];

    [NonSerialized]
    private static int _touchedCollidersIndex;

    [NonSerialized]
    private static bool _hasTouch;

    /// <summary>
    /// Key pairs for the *AtLeast queries; each KeyCode is unboxed to int before being checked.
    /// </summary>
    [NonSerialized]
    public static UnityScript.Lang.Array UP_AND_W = (UnityScript.Lang.Array)new KeyCode[] {KeyCode.UpArrow, KeyCode.W};

    [NonSerialized]
    public static UnityScript.Lang.Array LEFT_AND_A = (UnityScript.Lang.Array)new KeyCode[] {KeyCode.LeftArrow, KeyCode.A};

    [NonSerialized]
    public static UnityScript.Lang.Array DOWN_AND_S = (UnityScript.Lang.Array)new KeyCode[] {KeyCode.DownArrow, KeyCode.S};

    [NonSerialized]
    public static UnityScript.Lang.Array RIGHT_AND_D = (UnityScript.Lang.Array)new KeyCode[] {KeyCode.RightArrow, KeyCode.D};

    /// <summary>
    /// Set by CalibrateAcc and used by FixAcceleration.
    /// </summary>
    [NonSerialized]
    public static Matrix4x4 calibMatrix;

    public static KeyManager GetInstance()
    {
        if (m_Instance == null)
        {
            m_Instance = new KeyManager();
        }
        return m_Instance;
    }

    /// <summary>
    /// Runs only once. It makes 512 key slots, one for every KeyCode, and resets them whenever the
    /// stage deactivates or loses focus.
    /// </summary>
    public static void init(EmptyMainGame main)
    {
        if (_isInit)
        {
            return;
        }
        _isInit = true;
        for (int i = 0; i < 512; i++)
        {
            tabOldState.Push(false);
            tabState.Push(false);
        }
        _stage = main.stage;
        _stage.addEventListener(FlashEvent.DEACTIVATE, new HandlerCallable<FlashEvent>(Deactivate));
        _stage.addEventListener(FocusEvent.FOCUS_OUT, new HandlerCallable<FlashEvent>(Deactivate));
    }

    /// <summary>
    /// Removes the stage listeners but leaves _isInit true, so a later init call returns early.
    /// </summary>
    public static void Destroy()
    {
        _stage.removeEventListener(FlashEvent.DEACTIVATE, new HandlerCallable<FlashEvent>(Deactivate));
        _stage.removeEventListener(FocusEvent.FOCUS_OUT, new HandlerCallable<FlashEvent>(Deactivate));
    }

    /// <summary>
    /// Marks every tracked key as up after the stage deactivates or loses focus.
    /// </summary>
    private static void Deactivate(FlashEvent e)
    {
        for (int i = 0; i < tabState.length; i++)
        {
            tabState[i] = false;
        }
    }

    private static void MouseUpHandler(MouseEvent evt)
    {
        _mouseDown = false;
    }

    private static void MouseDownHandler(MouseEvent evt)
    {
        _mouseDown = true;
    }

    /// <summary>
    /// True if any key in the array is held. After the first hit the remaining keys are not
    /// checked. Example: UP_AND_W with only W held gives false for UpArrow, then true for W.
    /// </summary>
    public static bool IsKeyDownAtLeast(UnityScript.Lang.Array a)
    {
        bool found = false;
        for (int i = 0; i < a.length; i++)
        {
            if (!found)
            {
                found = IsKeyDown(RuntimeServices.UnboxInt32(a[i]));
            }
        }
        return found;
    }

    public static bool IsKeyPressedAtLeast(UnityScript.Lang.Array a)
    {
        bool found = false;
        for (int i = 0; i < a.length; i++)
        {
            if (!found)
            {
                found = IsKeyPressed(RuntimeServices.UnboxInt32(a[i]));
            }
        }
        return found;
    }

    /// <summary>
    /// Treats each index below tabState.length as a KeyCode value and asks Unity's Input directly;
    /// tabState itself supplies only the count.
    /// </summary>
    public static bool IsAnyKeyDown()
    {
        for (int i = 0; i < tabState.length; i++)
        {
            if (IsKeyDown(i))
            {
                return true;
            }
        }
        return false;
    }

    public static bool IsAnyKeyPressed()
    {
        for (int i = 0; i < tabState.length; i++)
        {
            if (IsKeyPressed(i))
            {
                return true;
            }
        }
        return false;
    }

    public static bool IsAnyKeyReleased()
    {
        for (int i = 0; i < tabState.length; i++)
        {
            if (IsKeyReleased(i))
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Negative codes are reported as not held instead of being passed to Input.
    /// </summary>
    public static bool IsKeyDown(int i)
    {
        if (i < 0)
        {
            return false;
        }
        return Input.GetKey((KeyCode)i);
    }

    public static bool IsKeyPressed(int i)
    {
        if (i < 0)
        {
            return false;
        }
        return Input.GetKeyDown((KeyCode)i);
    }

    public static bool IsKeyReleased(int i)
    {
        if (i < 0)
        {
            return false;
        }
        return Input.GetKeyUp((KeyCode)i);
    }

    public static bool IsKeyReleasedAtLeast(UnityScript.Lang.Array a)
    {
        bool found = false;
        for (int i = 0; i < a.length; i++)
        {
            if (!found)
            {
                found = IsKeyReleased(RuntimeServices.UnboxInt32(a[i]));
            }
        }
        return found;
    }

    /// <summary>
    /// True on every platform except the iPhone and Android players.
    /// </summary>
    public static bool isNotOnDevice()
    {
        return Application.platform != RuntimePlatform.IPhonePlayer && Application.platform != RuntimePlatform.Android;
    }

    /// <summary>
    /// On devices it reports the _mouseDown flag that update derives from touches; elsewhere it
    /// reads mouse button 0.
    /// </summary>
    public static bool IsMouseDown()
    {
        if (!isNotOnDevice())
        {
            return _mouseDown;
        }
        return Input.GetMouseButton(0);
    }

    /// <summary>
    /// On devices a press is the frame where _mouseDown turned true since the previous update. This
    /// needs update to run exactly once per frame before the check.
    /// </summary>
    public static bool IsMousePressed()
    {
        if (isNotOnDevice())
        {
            return Input.GetMouseButtonDown(0);
        }
        return !_oldMouseDown && _mouseDown;
    }

    public static bool IsMouseReleased()
    {
        if (isNotOnDevice())
        {
            return Input.GetMouseButtonUp(0);
        }
        return _oldMouseDown && !_mouseDown;
    }

    public static Point GetMousePos()
    {
        return mousePos;
    }

    public static Point GetMouseMove()
    {
        return _mouseMove;
    }

    public static bool HasTouches()
    {
        return _hasTouch;
    }

    /// <summary>
    /// Call once per frame. It tracks the arrow keys, saves last frame's touch state, then
    /// refreshes mousePos with Y flipped to a top-left origin. Example: screen height 768 and input
    /// y 100 give mousePos.y 668.
    /// </summary>
    public static void update()
    {
        if (Input.GetKeyDown(KeyCode.LeftArrow))
        {
            tabState[(int)KeyCode.LeftArrow] = true;
        }
        if (Input.GetKeyDown(KeyCode.RightArrow))
        {
            tabState[(int)KeyCode.RightArrow] = true;
        }
        if (Input.GetKeyDown(KeyCode.UpArrow))
        {
            tabState[(int)KeyCode.UpArrow] = true;
        }
        if (Input.GetKeyDown(KeyCode.DownArrow))
        {
            tabState[(int)KeyCode.DownArrow] = true;
        }
        if (Input.GetKeyUp(KeyCode.LeftArrow))
        {
            tabState[(int)KeyCode.LeftArrow] = false;
        }
        if (Input.GetKeyUp(KeyCode.RightArrow))
        {
            tabState[(int)KeyCode.RightArrow] = false;
        }
        if (Input.GetKeyUp(KeyCode.UpArrow))
        {
            tabState[(int)KeyCode.UpArrow] = false;
        }
        if (Input.GetKeyUp(KeyCode.DownArrow))
        {
            tabState[(int)KeyCode.DownArrow] = false;
        }
        // Copied before the touch loop recomputes _mouseDown, so IsMousePressed and
        // IsMouseReleased can compare the two frames.
        _oldMouseDown = _mouseDown;
        Ray ray = new Ray();
        RaycastHit hit = new RaycastHit();
        ColliderListener listener = null;
        if (Application.platform != RuntimePlatform.IPhonePlayer && Application.platform != RuntimePlatform.Android)
        {
            mousePos.x = Input.mousePosition.x;
            mousePos.y = (-Input.mousePosition.y);
            mousePos.y = (mousePos.y + Screen.height);
        }
        else
        {
            // Cleared each frame and set true if any touch is present. With several touches,
            // mousePos ends at the last one.
            _hasTouch = false;
            _mouseDown = false;
            Touch[] touches = Input.touches;
            for (int t = 0; t < touches.Length; t++)
            {
                Touch touch = touches[t];
                mousePos.x = touch.position.x;
                mousePos.y = (-touch.position.y);
                mousePos.y = (mousePos.y + Screen.height);
                if (touch.phase == TouchPhase.Began)
                {
                    // A touch that begins casts a ray from the main camera, up to 1000 units. A
                    // hit ColliderListener gets OnTouchDown and is recorded for release.
                    ray = Camera.main.ScreenPointToRay(touch.position);
                    if (Physics.Raycast(ray, out hit, 1000f))
                    {
                        listener = (ColliderListener)hit.collider.gameObject.GetComponent(typeof(ColliderListener));
                        if (listener != null)
                        {
                            listener.OnTouchDown();
                            AddColliderListener(listener);
                        }
                    }
                }
                // When any touch ends or is cancelled, every recorded listener is released, not
                // only the one hit by that touch.
                if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
                {
                    ColliderListener released = null;
                    while (_touchedCollidersIndex > 0)
                    {
                        // Always takes slot 0, because RemoveColliderListener shifts the remaining
                        // entries down and lowers the count; the loop ends when the count reaches
                        // 0.
                        released = _touchedColliders[0];
                        RemoveColliderListener(released);
                        released.OnTouchUp();
                    }
                }
                _hasTouch = true;
                _mouseDown = true;
            }
        }
    }

    /// <summary>
    /// Builds the rotation that maps (0,0,-1) onto the current acceleration and stores its inverse.
    /// A later reading in the same pose then maps back along (0,0,-1).
    /// </summary>
    public static void CalibrateAcc()
    {
        Vector3 down = Input.acceleration;
        Quaternion quatMap = Quaternion.FromToRotation(new Vector3(0, 0, -1), down);
        Matrix4x4 matMap = Matrix4x4.TRS(Vector3.zero, quatMap, new Vector3(1, 1, 1));
        KeyManager.calibMatrix = matMap.inverse;
    }

    public static Vector3 FixAcceleration(Vector3 acc)
    {
        return calibMatrix.MultiplyVector(acc);
    }

    /// <summary>
    /// Appends at the count and grows by 5 as soon as the array fills, so a free slot is always
    /// left. Example: the fifth add makes the count 5 and a 10-slot array replaces the 5-slot one.
    /// </summary>
    private static void AddColliderListener(ColliderListener listener)
    {
        _touchedColliders[_touchedCollidersIndex] = listener;
        _touchedCollidersIndex++;
        if (_touchedCollidersIndex >= _touchedColliders.Length)
        {
            ColliderListener[] newTab = new ColliderListener[_touchedColliders.Length + 5];
            for (int i = 0; i < _touchedColliders.Length; i++)
            {
                newTab[i] = _touchedColliders[i];
            }
            _touchedColliders = newTab;
        }
    }

    /// <summary>
    /// Shifts every entry after the first match one slot left, then clears the last slot and lowers
    /// the count. Only the first occurrence is removed; a listener that is not present leaves
    /// everything as it was.
    /// </summary>
    private static void RemoveColliderListener(ColliderListener listener)
    {
        bool found = false;
        int i = 0;
        for (; i < (_touchedColliders.Length - 1); i++)
        {
            if (!found && _touchedColliders[i] == listener)
            {
                found = true;
            }
            if (found)
            {
                _touchedColliders[i] = _touchedColliders[(i + 1)];
            }
        }
        if (found)
        {
            _touchedColliders[i] = null;
            _touchedCollidersIndex--;
        }
    }

    public static bool isInit
    {
        get
        {
            return _isInit;
        }
    }

    /// <summary>
    /// Converts only through the clip's own localToGlobal.
    /// </summary>
    public static Point myLocalToMain(MovieClip mc, Point p)
    {
        p = mc.localToGlobal(p);
        return p;
    }

    public static float accY()
    {
        return Input.acceleration.y;
    }
}
[Serializable]
public class Language
{

    /// <summary>
    /// Locale strings shared by all instances; isAvailable compares against them.
    /// </summary>
    [NonSerialized]
    public static UnityScript.Lang.Array availableLanguages = new UnityScript.Lang.Array();

    private string _locale;

    private string _fullName;

    private StringArray _texts;

    private int _frame;

    /// <summary>
    /// "[DEFAULT]" marks the default font; useSystemFont is true for any other value.
    /// </summary>
    private string _fontUsed;

    private UnityScript.Lang.Array _fontReplace;
    /// <summary>
    /// False in every new object, so each constructor always sets the field defaults before copying
    /// its arguments.
    /// </summary>
    private bool _fieldsInitialized;

    public  Language(string locale, string fullName)
    {
        if (!_fieldsInitialized)
        {
            this._texts = new StringArray();
            this._frame = -1;
            this._fontUsed = "[DEFAULT]";
            this._fontReplace = new UnityScript.Lang.Array();
            _fieldsInitialized = true;
        }
        this._locale = locale;
        this._fullName = fullName;
    }

    public  Language(string locale, string fullName, string useFont)
    {
        if (!_fieldsInitialized)
        {
            this._texts = new StringArray();
            this._frame = -1;
            this._fontUsed = "[DEFAULT]";
            this._fontReplace = new UnityScript.Lang.Array();
            _fieldsInitialized = true;
        }
        this._locale = locale;
        this._fullName = fullName;
        this._fontUsed = useFont;
    }

    /// <summary>
    /// Pads with empty strings up to id so ids can arrive in any order, then writes the text over
    /// whatever was there. Example: length 2 and id 4 adds three empties (2, 3, 4), then sets slot
    /// 4.
    /// </summary>
    public virtual void AddText(int id, string text)
    {
        if (id < this._texts.length && this._texts.vectorArray[id] != null && this._texts.vectorArray[id] != string.Empty)
        {
            new Error("Unilingual Text Duplicate : " + text + "/" + this._texts.vectorArray[id]);
        }
        while (id >= this._texts.length)
        {
            this._texts.push(string.Empty);
        }
        this._texts.vectorArray[id] = text;
    }

    public virtual void ReplaceText(int id, string text)
    {
        if (this._texts.vectorArray[id] == null)
        {
            new Error("No Text at: " + id);
        }
        this._texts.vectorArray[id] = text;
    }

    public virtual string GetText(int id)
    {
        if (this._texts.vectorArray[id] == null)
        {
            new Error("text not found: " + id);
        }
        return _texts.vectorArray[id];
    }

    /// <summary>
    /// Lists ids below nbText whose slot is null. Gaps padded by AddText hold empty strings, so
    /// they are not listed, and HaveText reports true for them.
    /// </summary>
    public virtual UnityScript.Lang.Array Validate(int nbText)
    {
        UnityScript.Lang.Array tab = new UnityScript.Lang.Array();
        for (int i = 0; i < nbText; i++)
        {
            if (this._texts.vectorArray[i] == null)
            {
                tab.push(i);
            }
        }
        return tab;
    }

    /// <summary>
    /// Returns the first id whose text equals s exactly, or -1.
    /// </summary>
    public virtual int FindIdFromText(string s)
    {
        for (int i = 0; i < this._texts.length; i++)
        {
            if (this._texts.vectorArray[i] == s)
            {
                return i;
            }
        }
        return -1;
    }

    public virtual bool HaveText(int i)
    {
        return this._texts.vectorArray[i] != null;
    }

    /// <summary>
    /// Compares the locale against availableLanguages without regard to case.
    /// </summary>
    public virtual bool isAvailable
    {
        get
        {
            for (int i = 0; i < availableLanguages.length; i++)
            {
                string available = (string)availableLanguages[i];
                if (available.ToLower() == locale.ToLower())
                {
                    return true;
                }
            }
            return false;
        }
    }

    public virtual int frame
    {
        get
        {
            return this._frame;
        }
        set
        {
            this._frame = value;
        }
    }

    public virtual int nbTexts
    {
        get
        {
            return this._texts.length;
        }
    }

    public virtual string locale
    {
        get
        {
            return this._locale;
        }
    }

    public virtual bool useSystemFont
    {
        get
        {
            return this._fontUsed != "[DEFAULT]";
        }
    }

    public virtual string fullName
    {
        get
        {
            return this._fullName;
        }
    }

    public virtual string fontUsed
    {
        get
        {
            return this._fontUsed;
        }
        set
        {
            _fontUsed = value;
        }
    }

    /// <summary>
    /// Returns the live array, so callers change this language's font replacements directly.
    /// </summary>
    public virtual UnityScript.Lang.Array fontReplace
    {
        get
        {
            return this._fontReplace;
        }
    }
}
/// <summary>
/// Adapts an Action&lt;T&gt; to Boo's ICallable so typed handlers can be passed as event listeners.
/// </summary>
public sealed class HandlerCallable<T> : Boo.Lang.ICallable
{

    private readonly Action<T> _handler;

    public  HandlerCallable(Action<T> handler)
    {
        this._handler = handler;
    }

    public object Call(object[] args)
    {
        // Only the first argument is used, cast to T. A null or empty argument array gives
        // default(T), which is null for event classes.
        T arg = (args != null && args.Length > 0) ? (T)args[0] : default(T);
        this._handler(arg);
        return null;
    }

    /// <summary>
    /// Equality and hash defer to the wrapped delegate, so two wrappers of the same method on the
    /// same object compare equal. This lets a freshly built wrapper match one registered earlier.
    /// </summary>
    public override bool Equals(object obj)
    {
        HandlerCallable<T> other = obj as HandlerCallable<T>;
        return other != null && Equals(this._handler, other._handler);
    }

    public override int GetHashCode()
    {
        return this._handler != null ? this._handler.GetHashCode() : 0;
    }
}
