/*
 * Runs a juggling mini-game. Falling monsters must be clicked or tapped to knock them upward
 * before they drop below the view. Each drop costs a life, and each lost monster is replaced until
 * lives run out. During an intro the first monster eases down to the camera centre, and the first
 * hit on it starts normal play. A tutorial finger appears if that hit is slow. At zero lives all
 * monsters but the highest are removed. The camera then follows the last one to the ground, and
 * after the crash the end screen is scheduled. Hits within a radius score by how many monsters one
 * press catches.
 */
using System;
using UnityEngine;
using Boo.Lang;
using UnityScript.Lang;
[Serializable]
public class MiniGame1 : MiniGameScene
{
    public MiniGame1()
    {
        allMonsters = new VectorFlash<HeroMonster>();
        touchPoint = new Point();
    }
    
    public override void start()
    {
        base.start();
        CameraFlash.mainCamera.boundsMax.y = -2800 - 720;
        CameraFlash.mainCamera.boundsMax.height = 4000;
        CameraFlash.mainCamera.px = CameraFlash.mainCamera.boundsFOV.width * 0.5f;
        // The camera is placed so its view touches the top edge of the allowed area, and
        // updateBounds applies the bound changes made just above.
        CameraFlash.mainCamera.py = CameraFlash.mainCamera.boundsMax.top + CameraFlash.mainCamera.boundsFOV.height * 0.5f;
        CameraFlash.mainCamera.updateBounds();
        fxBackground = new FxBackground();
        fxBackground.clouds.createCloud();
        fxBackground.clouds.createCloud();
        _numMonsterHit = 0;
        _gameOver = false;
        _waitForUI = false;
        // The intro starts after a wait of 60. The tutorial finger is scheduled for 150 and its
        // handle is kept, so a quick first hit can cancel it.
        CallbackWaitEffect.addWaitCallbackToActor(camera, new Callback(new MethodCallable(this.startIntro), this, null), 60);
        callbackTuto = CallbackWaitEffect.addWaitCallbackToActor(camera, new Callback(new MethodCallable(this.showTuto), this, null), 150);
        LogicCustomCursor.setCursorForMinigame();
    }
    
    private void  startIntro()
    {
        HeroMonster heroMonster = createMonster();
        heroMonster.px = camera.px;
        heroMonster.py = camera.boundsFOV.top - 100;
        // During the intro, gravity and velocity are zeroed and renderLogic is disabled, so only
        // the ease-out effect moves the monster to the camera centre.
        heroMonster.physicComponent.gravY = 0;
        heroMonster.physicComponent.vx = 0;
        heroMonster.physicComponent.vy = 0;
        heroMonster.renderComponent.setAnim(AnimationFactory.ID_MONSTER_GOINGDOWN);
        easeOut = EffectGotoEaseOut.addToActor(heroMonster, camera.px, camera.py);
        heroMonster.renderLogic.enabled = false;
        fxBackground.clouds.simulateFalling(true);
        _intro = true;
        JukeBox.playSound(SfxFactory.ID_SFX_WEAPON_AIRSTRIKE);
    }
    
    /// <summary>
    /// Called from the first hit during the intro. It restores normal gravity and animation logic
    /// and cancels a pending tutorial callback or removes a shown finger. It also removes the intro
    /// ease so it stops pulling the monster.
    /// </summary>
    private void  stopIntro(HeroMonster m)
    {
        m.renderLogic.enabled = true;
        m.physicComponent.gravY = 0.2f;
        _intro = false;
        fxBackground.clouds.simulateFalling(false);
        if (callbackTuto != null)
        {
            callbackTuto.destroyAndRemoveFromActor();
        }
        if (tutoFinger != null)
        {
            tutoFinger.destroy();
            tutoFinger = null;
        }
        easeOut.destroyAndRemoveFromActor();
        SfxFactory.playRandomMusic();
    }
    
    private void  showTuto()
    {
        tutoFinger = GameEffect.createLoopFx(CameraFlashContainers.instance.foreFxVisual, AnimationFactory.ID_FX_TUTO_FINGER, (int)camera.px, (int)camera.py);
        // The handle is cleared once the callback has fired, so stopIntro does not try to remove a
        // callback that has already run.
        callbackTuto = null;
    }
    
    private HeroMonster createMonster()
    {
        HeroMonster heroMonster = new HeroMonster();
        heroMonster.px = CameraFlash.mainCamera.getRandomXInBounds();
        heroMonster.py = CameraFlash.mainCamera.boundsFOV.top - 50;
        // The physics component is assigned before ReboundOnCameraSide is added, which depends on
        // actor.physicComponent existing in its update.
        heroMonster.physicComponent = PhysicComponent.addToActor(heroMonster);
        heroMonster.physicComponent.gravY = 0.2f;
        // Spreads the starting horizontal speed around zero. For example, a random value of 0.3
        // gives vx = -2.
        heroMonster.physicComponent.vx = Math.random() * 10 - 5;
        ReboundOnCameraSide.addToActor(heroMonster);
        heroMonster.refresh();
        allMonsters.push(heroMonster);
        return heroMonster;
    }
    
    public override void  update()
    {
        base.update();
        if (!_gameOver)
        {
            if (VersionInfo.isNotOnDevice())
            {
                checkForClickMouse();
            }
            else
            {
                checkForClickTouch();
            }
            checkForDeadMonster();
        }
        else if (!_waitForUI)
        {
            camera.px = camera.px + (_lastMonster.px - camera.px) * 0.02f;
            camera.py = camera.py + (_lastMonster.py - camera.py) * 0.4f;
            // On reaching the ground height of 380, the monster's physics is stopped. It is set 20
            // above the ground and given the crash visuals and a large shake, and then gameOver is
            // called.
            if (_lastMonster.py >= PhysicReboundOnY.GROUND_Y)
            {
                _lastMonster.physicComponent.vy = 0;
                _lastMonster.physicComponent.enabled = false;
                _lastMonster.py = PhysicReboundOnY.GROUND_Y - 20;
                _lastMonster.renderComponent.setAnim(AnimationFactory.ID_MONSTER_CRASHED);
                GameEffect gameEffect = GameEffect.createLoopFx(CameraFlashContainers.instance.foreFxVisual, AnimationFactory.ID_FX_ROCK_GROUND, (int)_lastMonster.px, (int)_lastMonster.py);
                gameEffect.renderComponent.animView.isLooping = false;
                gameEffect.renderComponent.yVisualOffset = 60;
                gameEffect.renderComponent.animView.scaleX = 0.6f;
                gameEffect.renderComponent.animView.scaleY = 0.6f;
                EffectShake.addToActor(camera, 30, 30);
                gameOver();
                _waitForUI = true;
                camera.px = _lastMonster.px;
                camera.py = _lastMonster.py;
                SfxFactory.playRandomMegaPunch();
                JukeBox.playSound(SfxFactory.ID_SFX_DELETE);
            }
            else
            {
                EffectShake.addToActor(camera, 2, 2);
            }
        }
    }
    
    public override void gameOver()
    {
        base.gameOver();
        // The end screen is delayed by a wait of 60, while all music fades out over 120.
        CallbackWaitEffect.addWaitCallbackToActor(camera, new Callback(new MethodCallable(this.showGameOverUI), this, null), 60);
        JukeBox.fadeAllMusicToDestroy(120);
    }
    
    private void showGameOverUI()
    {
        UIEndMinigame.createFromProgress(MetaGameProgress.instance.metaMinigameGroupProgress.minigame1Progress, score);
    }
    
    public virtual void checkForDeadMonster()
    {
        for (int i = 0; i < allMonsters.length; i++)
        {
            HeroMonster heroMonster = allMonsters[i];
            // A monster dies once it is more than 100 below the view's bottom edge.
            if (heroMonster.py > camera.boundsFOV.bottom + 100)
            {
                onMonsterDie(heroMonster);
                JukeBox.playSound(SfxFactory.ID_SFX_HIT_KRAKEN);
                // Only one death is handled per update because onMonsterDie can remove from and
                // add to allMonsters, or replace it with a sorted, popped list.
                break;
            }
        }
    }
    
    public virtual void checkForClickMouse()
    {
        if (KeyManager.IsMousePressed())
        {
            int numHit = 0;
            float squaredDistance = 0;
            for (int i = 0; i < allMonsters.length; i++)
            {
                HeroMonster heroMonster = allMonsters[i];
                if (!canMonsterBeClicked(heroMonster))
                {
                    continue;
                }
                squaredDistance = Utils.getSquaredDistance(heroMonster.px, heroMonster.py, camera.getMouseInWorld().x, camera.getMouseInWorld().y);
                // 10000 is 100 squared, so every monster within 100 world units of the press is
                // hit. One press can therefore hit several monsters and build a combo.
                if (squaredDistance < 10000)
                {
                    onMonsterClicked(heroMonster);
                    numHit++;
                }
            }
            // Feedback and score run after every press, even with zero hits. Both do nothing for
            // zero.
            showComboFeedback(numHit);
            addScoreBasedOnNumMonsterClicked(numHit);
        }
    }
    
    public virtual void checkForClickTouch()
    {
        Touch[] touches = Input.touches;
        // Each touch that began this frame counts as its own press, with its own hit count, combo
        // and score.
        for (int t = 0; t < touches.Length; t++)
        {
            Touch touch = touches[t];
            if (touch.phase != TouchPhase.Began)
            {
                continue;
            }
            int numHit = 0;
            float squaredDistance = 0;
            for (int i = 0; i < allMonsters.length; i++)
            {
                HeroMonster heroMonster = allMonsters[i];
                if (!canMonsterBeClicked(heroMonster))
                {
                    continue;
                }
                // touchPoint is a reused buffer. It is converted from screen to world space in
                // place before each distance test.
                touchPoint = Utils.touchToPoint(touch, touchPoint);
                touchPoint = camera.getPointInWorld(touchPoint, touchPoint);
                squaredDistance = Utils.getSquaredDistance(heroMonster.px, heroMonster.py, touchPoint.x, touchPoint.y);
                if (squaredDistance < 10000)
                {
                    onMonsterClicked(heroMonster);
                    numHit++;
                }
            }
            showComboFeedback(numHit);
            addScoreBasedOnNumMonsterClicked(numHit);
        }
    }
    
    private void showComboFeedback(int numMonsterHit)
    {
        Point mouseInWorld = camera.getMouseInWorld();
        GameEffect gameEffect = null;
        // The tiers are 4+, 3, 2 and 1 hits. Any count of 1 or more sets gameEffect in one branch,
        // so the bubble lookup below always has an effect to read.
        if (numMonsterHit >= 4)
        {
            gameEffect = GameEffectPlayOnce.createStaticFx(CameraFlashContainers.instance.foreFxVisual, AnimationFactory.ID_FX_X4COMBO, (int)mouseInWorld.x, (int)mouseInWorld.y);
            JukeBox.playSound(SfxFactory.ID_SFX_REWARD_2);
            JukeBox.playSound(SfxFactory.ID_SFX_CROWD);
        }
        else if (numMonsterHit >= 3)
        {
            gameEffect = GameEffectPlayOnce.createStaticFx(CameraFlashContainers.instance.foreFxVisual, AnimationFactory.ID_FX_X3COMBO, (int)mouseInWorld.x, (int)mouseInWorld.y);
            JukeBox.playSound(SfxFactory.ID_SFX_REWARD_2);
            JukeBox.playSound(SfxFactory.ID_SFX_CROWD);
        }
        else if (numMonsterHit >= 2)
        {
            gameEffect = GameEffectPlayOnce.createStaticFx(CameraFlashContainers.instance.foreFxVisual, AnimationFactory.ID_FX_X2COMBO, (int)mouseInWorld.x, (int)mouseInWorld.y);
            JukeBox.playSound(SfxFactory.ID_SFX_REWARD_2);
        }
        else if (numMonsterHit >= 1)
        {
            gameEffect = GameEffectPlayOnce.createStaticFx(CameraFlashContainers.instance.foreFxVisual, AnimationFactory.ID_FX_GOOD, (int)mouseInWorld.x, (int)mouseInWorld.y);
        }
        if (numMonsterHit >= 1)
        {
            // The combo animation is expected to contain a "wordMc" clip with a "bubble" child,
            // which is hidden.
            MovieClip wordMc = gameEffect.renderComponent.animView.anim.getChildByName("wordMc") as MovieClip;
            DisplayObject bubble = wordMc.getChildByName("bubble");
            bubble.visible = false;
            SfxFactory.playRandomMegaPunch();
        }
    }
    
    private void addScoreBasedOnNumMonsterClicked(int numMonsterHit)
    {
        // Score per press: 1 hit adds 100, 2 adds 500, 3 adds 2500 and 4 or more adds 5000. Two
        // presses of 2 hits give 1000, less than one press of 3.
        if (numMonsterHit >= 4)
        {
            score += 5000;
        }
        else if (numMonsterHit >= 3)
        {
            score += 2500;
        }
        else if (numMonsterHit >= 2)
        {
            score += 500;
        }
        else if (numMonsterHit >= 1)
        {
            score += 100;
        }
    }
    
    private void onMonsterDie(HeroMonster m)
    {
        lives--;
        refreshUI();
        ui.viewLifeBar.flashLifeLost();
        if (lives <= 0)
        {
            // On the last life, the survivor is the highest monster. The rest are destroyed, and
            // the survivor falls straight down with stronger gravity of 0.5 for the ending
            // sequence.
            _lastMonster = killAllMonstersExceptHighest();
            _gameOver = true;
            _lastMonster.physicComponent.vx = 0;
            _lastMonster.physicComponent.gravY = 0.5f;
            JukeBox.playSound(SfxFactory.ID_SFX_WEAPON_AIRSTRIKE);
        }
        else
        {
            // While lives remain, the dead monster is replaced, so the number of monsters in play
            // stays the same.
            destroyMonster(m);
            createMonster();
        }
    }
    
    private bool canMonsterBeClicked(HeroMonster m)
    {
        return true;
    }
    
    private void onMonsterClicked(HeroMonster m)
    {
        // The monster is pushed away horizontally in proportion to its offset from the cursor. A
        // monster 40 right of the cursor gets vx = 4. vy of -9 sends it up against gravity.
        m.physicComponent.vx = (m.px - camera.getMouseInWorld().x) * 0.1f;
        m.physicComponent.vy = -9;
        m.renderLogic.setAnimRandomHit();
        m.renderLogic.setRotationTorque(5);
        _numMonsterHit++;
        // stopIntro restores gravity after the upward velocity above has been set, and vy is
        // assigned again afterward.
        if (_intro)
        {
            stopIntro(m);
            m.physicComponent.vy = -9;
        }
        refreshUI();
        // Difficulty depends on the running hit total kept in _numMonsterHit, which is incremented
        // just above.
        AddDifficultyOnNewClicks();
        GameEffectPlayOnce.createStaticFx(CameraFlashContainers.instance.foreFxVisual, AnimationFactory.ID_FX_EXPLOSIONMINIGAME1, (int)camera.getMouseInWorld().x, (int)camera.getMouseInWorld().y);
        EffectShake.addToActor(camera, 15, 15);
    }
    
    private HeroMonster killAllMonstersExceptHighest()
    {
        HeroMonster highest = null;
        // sortY puts larger py first, so the list ends with the smallest py, which is the monster
        // highest on screen. pop then removes that one from the list.
        allMonsters.sort(sortY);
        highest = allMonsters.pop();
        for (int i = 0; i < allMonsters.length; i++)
        {
            HeroMonster heroMonster = allMonsters[i];
            GameEffectPlayOnce gameEffectPlayOnce = GameEffectPlayOnce.createStaticFx(CameraFlashContainers.instance.foreFxVisual, AnimationFactory.ID_FX_EXPLOSIONMINIGAME1, (int)heroMonster.px, (int)heroMonster.py);
            gameEffectPlayOnce.renderComponent.animView.scaleX = 2;
            gameEffectPlayOnce.renderComponent.animView.scaleY = 2;
            heroMonster.destroy();
        }
        return highest;
    }
    
    private int sortY(Actor a, Actor b)
    {
        // Returns -1 when a.py > b.py, 1 when a.py < b.py, and 0 when they are equal, which gives
        // descending order by py.
        return ((a.py >= b.py) ? ((a.py <= b.py) ? 0 : -1) : 1);
    }
    
    private void destroyMonster(HeroMonster monster)
    {
        for (int i = 0; i < allMonsters.length; i++)
        {
            HeroMonster heroMonster = allMonsters[i];
            if (heroMonster == monster)
            {
                heroMonster.destroy();
                allMonsters.splice(i, 1);
            }
        }
    }
    
    private void AddDifficultyOnNewClicks()
    {
        // An extra monster joins on the 3rd, 15th and 55th hit in total, so the count grows from
        // one monster to up to four.
        switch (_numMonsterHit)
        {
        case 3:
        case 15:
        case 55:
        {
            createMonster();
            break;
        }
        }
    }
    
    /// <summary>
    /// Wraps a parameterless method so it can be passed to Callback as an ICallable. Call ignores
    /// its arguments and returns null.
    /// </summary>
    private class MethodCallable : ICallable
    {
        public MethodCallable(System.Action pMethod)
        {
            method = pMethod;
        }
        
        public object Call(object[] args)
        {
            method();
            return null;
        }
        
        private System.Action method;
    }
    
    public FxBackground fxBackground;
    
    public VectorFlash<HeroMonster> allMonsters;
    
    public int _numMonsterHit = 0;
    
    private bool _intro = false;
    
    private bool _gameOver = false;
    
    private HeroMonster _lastMonster;
    
    private bool _waitForUI = false;
    
    private CallbackWaitEffect callbackTuto;
    
    private GameEffect tutoFinger;
    
    private EffectGotoEaseOut easeOut;
    
    private Point touchPoint;
}
