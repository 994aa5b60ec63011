/*
 * Runs the per-frame game loop: Update advances whichever screen gameState names, and Draw renders
 * that same screen inside one SpriteBatch pass scaled by globalTransformation. The menu, stage
 * select and game over cases mostly call their touch helpers and reset values. Each of the ten
 * level cases repeats one pipeline: wrap and scroll two background pairs, step the player and
 * explosion sprite sheets, bring hit bombs back after a delay, turn new touches into bullets, move
 * bullets and bombs, score bullet–bomb overlaps, drop colliding bullets, then check health and the
 * required score. The level cases differ in their scroll layers, bomb count, bomb and obstacle
 * movers and required score, and the drawLevel calls in Draw use the same layer pairs and bomb
 * counts. All of this shares Game1 fields such as the bullet list, the isHit flags, counter1111
 * and levCounter, so a level depends on what the previous screen left in them.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
using System;
using System.Linq;
namespace Tank_Shooter
{
    public partial class Game1 : Game
    {
/// <summary>
/// Called once per frame by the XNA Game loop before Draw. No branch returns a value; every case
/// works by reading and writing Game1 fields, and base.Update at the end lets any registered game
/// components update as well.
/// </summary>
protected override void Update(GameTime gameTime)
        {
            // This block runs before the state switch, so the pause buttons are subscribed by the
            // time a level case calls touch() later in the same frame.
            if (isPaused)
            {     
                // Removing before adding keeps exactly one subscription per handler however many
                // frames the game stays paused. Removing a delegate that is not attached does
                // nothing, and two delegates for the same method on the same instance compare
                // equal. A plain += on every paused frame would instead stack copies, and one
                // click would then run the handler once per copy.
                btnPlay.Click -= new EventHandler(btnPlay_Click);
                btnPlay.Click += new EventHandler(btnPlay_Click);
                btnExit.Click -= new EventHandler(btnExit_Click);
                btnExit.Click += new EventHandler(btnExit_Click);
            }

              // The switch value is read once, so exactly one case runs per frame; a case that
              // assigns a new gameState only sees that state's case from the next frame, although
              // Draw in this same tick already uses it.
              switch (gameState)
            {
                case state.menu:
                    // touch() runs first in the menu, ahead of the pool refill and the MisHit
                    // check, so any field it changes is already visible to the checks below in
                    // this same frame.
                    touch();
                    // The bullet pool is refilled only when it is empty: Count() < 1 means zero
                    // bullets, so a list still holding even one bullet is left as it is, and a
                    // refill always adds exactly 15 new PBullet objects. Bullets removed on
                    // collision in a level are therefore replaced only after the list has been
                    // emptied and the menu is shown again.
                    if (bullets.Count() < 1)
                    { 
                        for (int i = 0; i < 15; i++)
                        {
                            bullets.Add(new PBullet());
                        }
                    }
                    // Music is stopped on every frame spent in the menu, not only on the frame the
                    // menu is entered.
                    MediaPlayer.Stop();
                    // Health is set back to 90 on every menu frame. Neither the stage select nor
                    // the level cases here assign health, so a level starts with whatever the menu
                    // or the last level left; at 90 the health bar built in the levels from
                    // (int)health is 90 pixels wide.
                    health = 90;
                    // The explosion sheet is stepped only while MisHit is set. The frame counter
                    // and the time accumulator are the same fields the level cases use, so the
                    // menu's explosion continues from whatever frame the last level left behind.
                    if (MisHit)
                    {
                        // Elapsed time is accumulated and whole frame intervals are consumed by
                        // the loop below, so one long frame can advance several animation frames.
                        // For example, with explodeAnimationDelay at 0.1 s and 0.25 s accumulated,
                        // the loop runs twice and carries 0.05 s over. The test is a strict
                        // greater-than, so exactly 0.1 s accumulated does not advance yet.
                        explodeCurrentAnimationDelay += gameTime.ElapsedGameTime.TotalSeconds;
                        while (explodeCurrentAnimationDelay > explodeAnimationDelay)
                        {
                            explodeCurrentFrame++;
                            // The modulo wraps the index into 0 to 7, so the explosion strip must
                            // hold eight frames side by side; the step after frame 7 returns to
                            // frame 0.
                            explodeCurrentFrame %= 8;
                            explodeCurrentAnimationDelay -= explodeAnimationDelay;
                        }
                        // The source rectangle picks one frame out of a horizontal strip: X is the
                        // frame index times the frame width and Y stays 0. With frame 3 and a
                        // frame width of 64, for example, the rectangle starts at X 192.
                        explodeRectangle = new Rectangle(
                explodeCurrentFrame * explodeFrameWidth,
                0,
                explodeFrameWidth,
                explodeFrameHeight);
                        // counter1111 measures how long the explosion has been showing; in the
                        // menu it advances only while MisHit is true and is cleared when the stage
                        // select opens.
                        counter1111 += gameTime.ElapsedGameTime;
                    }
                    // menuTimer is a fresh local on every frame and only picks up the counter's
                    // whole seconds while MisHit is set, so with MisHit false it stays 0 and the
                    // transition below cannot fire.
                    int menuTimer = 0;
                    if (MisHit)
                    {
                        // The cast truncates toward zero, so 1.9 s gives 1 and 2.3 s gives 2.
                        menuTimer = (int)counter1111.TotalSeconds;
                    }
                    // Requiring more than 1 on the truncated value means counter1111 must reach a
                    // full 2 seconds, so the explosion plays for about two seconds before the
                    // stage select opens. Counter, flag and timer are cleared first so the next
                    // visit to the menu starts the wait from zero.
                    if (menuTimer > 1)
                    {
                        counter1111 = TimeSpan.Zero;
                        MisHit = false;
                        menuTimer = 0;
                        gameState = state.Stages;
                    }
                    break;
                // Game over stops the music on every frame, lets touchGameOvr handle input, and
                // re-subscribes gameOverButton's Click with the same remove-then-add pattern used
                // for the pause buttons, so the handler stays attached exactly once however long
                // this screen is shown.
                case state.gameOver:
                     MediaPlayer.Stop();
                    touchGameOvr();
                    gameOverButton.Click -= new EventHandler(gameOverButton_Click);
                    gameOverButton.Click += new EventHandler(gameOverButton_Click);
                    break;
                case state.Stages:
                    // Variables declared directly in one switch section belong to the whole switch
                    // block, which is why the level cases below can assign gamepadstate and
                    // Gpbuttons without declaring them again; each level assigns them before
                    // reading them, so definite assignment is satisfied.
                    GamePadState gamepadstate = GamePad.GetState(PlayerIndex.One);
                    GamePadButtons Gpbuttons = gamepadstate.Buttons;
                    // On the stage select the gamepad Back button returns to the menu, whereas
                    // inside a level the same button pauses.
                    if (Gpbuttons.Back == ButtonState.Pressed ) 
                    {
                        gameState = state.menu;
                    }
                    // touch1 runs after the Back check, so if it assigns gameState in the same
                    // frame, its choice overrides the return to the menu.
                    touch1();
                    // These resets run on every frame the stage select is shown, so any level
                    // entered from here starts with score 0, no completion banner, and a zeroed
                    // completion timer. Bomb positions, hit flags, counter1111 and health are not
                    // reset here, so they carry over from the last level played.
                    playerScore = 0;
                    fontDraw = false;
                    levCounter = TimeSpan.Zero;
                    y = 0;
                    break;
                // Level 1 uses three bombs, the sc3/sc4 layer pair, updateBombs1 and a required
                // score of 200. In this case collisions are tested before bullets move and before
                // new touches fire, unlike the later levels.
                case state.level1:
                    gamepadstate = GamePad.GetState(PlayerIndex.One);
                    Gpbuttons = gamepadstate.Buttons;
                    // Inside a level, Back only sets isPaused; nothing in this case clears the
                    // flag, and while it is set the whole simulation block below is skipped.
                    if (Gpbuttons.Back == ButtonState.Pressed )
                    {
                        isPaused = true;
                    }
                    if (isPaused)
                    {
                        // While paused, touch() is the only call this case makes, so scrolling,
                        // animation, bullets, bombs, score and both timers stay frozen exactly
                        // where they were.
                        touch();

                    }

                    if (!isPaused)
                    {
                        // Once a layer's right edge, its X plus its texture width, reaches 0, the
                        // layer is fully off the left side and is moved to start at its partner's
                        // right edge, so the two copies tile without a gap. For example, with
                        // 800-pixel textures, sc1 at X -800 and sc2 at X 0, sc1 moves to X 800.
                        // The comparison uses <= so a layer exactly at the edge also wraps.
                        if (sc1.rectangle.X + sc1.texture.Width <= 0)
                        {
                            sc1.rectangle.X = sc2.rectangle.X + sc2.texture.Width;
                        }
                        if (sc2.rectangle.X + sc2.texture.Width <= 0)
                        {
                            sc2.rectangle.X = sc1.rectangle.X + sc1.texture.Width;
                        }
                        // The second pair, sc3 and sc4, follows the same rule; they are the pair
                        // drawLevel draws for levels 1 and 2.
                        if (sc3.rectangle.X + sc3.texture.Width <= 0)
                        {
                            sc3.rectangle.X = sc4.rectangle.X + sc4.texture.Width;
                        }
                        if (sc4.rectangle.X + sc4.texture.Width <= 0)
                        {
                            sc4.rectangle.X = sc3.rectangle.X + sc3.texture.Width;
                        }

                        // Wrapping happens before the layers move, so this frame's movement starts
                        // from the repositioned value. sc1 and sc2 move with update while the
                        // level's own pair moves with update2, so the two pairs can scroll at
                        // different rates.
                        sc1.update();
                        sc2.update();
                        sc3.update2();
                        sc4.update2();
                        // The health bar is rebuilt every frame at (80, 33), 20 pixels tall and as
                        // wide in pixels as the health value, so damage shows on the next draw;
                        // health 45 gives a 45-pixel bar. The float is truncated, so 44.9 gives
                        // 44.
                        healthRect = new Rectangle(80, 33, (int)health, 20);
                        // The player runs through a three-frame strip with the same
                        // accumulate-and-consume timing as the explosion, wrapping with % 3, so
                        // after frame 2 the next step returns to frame 0.
                        currentPlayerAnimationDelay += gameTime.ElapsedGameTime.TotalSeconds;
                        while (currentPlayerAnimationDelay > playerAnimationDelay)
                        {
                            playerCurrentFrame++;
                            playerCurrentFrame %= 3;
                            currentPlayerAnimationDelay -= playerAnimationDelay;
                        }
                        // playerRectangle is the source frame inside the player sheet; drawLevel
                        // pairs it with ll as the destination.
                        playerRectangle = new Rectangle(
                            playerCurrentFrame * runFrameWidth,
                            0,
                            runFrameWidth,
                            runFrameHeight);
                        // ll is where the frame lands on screen: charPos truncated to whole
                        // pixels, one run frame wide and tall, so the sprite is drawn unscaled.
                        ll = new Rectangle((int)charPos.X,
                         (int)charPos.Y,
                         runFrameWidth,
                         runFrameHeight);
                        // Each explosion position follows its bomb's current rectangle, 15 pixels
                        // left and 8 up from the bomb's top-left corner; a bomb at (500, 120) has
                        // its explosion at (485, 112). drawLevel draws the explosion there instead
                        // of the bomb while that bomb's hit flag is set.
                        explodePos1 = new Vector2(bomb1Rectangle.X - 15, bomb1Rectangle.Y - 8);
                        explodePos2 = new Vector2(bomb2Rectangle.X - 15, bomb2Rectangle.Y - 8);
                        explodePos3 = new Vector2(bomb3Rectangle.X - 15, bomb3Rectangle.Y - 8);
                        // Every hit bomb steps the same shared explosion frame and adds elapsed
                        // time to the same counter1111. With two bombs flagged, both the frame and
                        // the counter advance twice per frame, and every flagged bomb shows the
                        // same frame.
                        if (isHit1)
                        {
                            explodeCurrentAnimationDelay += gameTime.ElapsedGameTime.TotalSeconds;
                            while (explodeCurrentAnimationDelay > explodeAnimationDelay)
                            {
                                explodeCurrentFrame++;
                                explodeCurrentFrame %= 8;
                                explodeCurrentAnimationDelay -= explodeAnimationDelay;
                            }
                            explodeRectangle = new Rectangle(
                    explodeCurrentFrame * explodeFrameWidth,
                    0,
                    explodeFrameWidth,
                    explodeFrameHeight);
                            counter1111 += gameTime.ElapsedGameTime;
                           
                        }
                        // Bomb 2 uses the identical steps; its elapsed time is added on top of
                        // whatever bomb 1's block already added this frame.
                        if (isHit2)
                        {
                            explodeCurrentAnimationDelay += gameTime.ElapsedGameTime.TotalSeconds;
                            while (explodeCurrentAnimationDelay > explodeAnimationDelay)
                            {
                                explodeCurrentFrame++;
                                explodeCurrentFrame %= 8;
                                explodeCurrentAnimationDelay -= explodeAnimationDelay;
                            }
                            explodeRectangle = new Rectangle(
                    explodeCurrentFrame * explodeFrameWidth,
                    0,
                    explodeFrameWidth,
                    explodeFrameHeight);
                            counter1111 += gameTime.ElapsedGameTime;
                        }
                        // Bomb 3 is the last of level 1's three bombs; bombs 4 and 5 are neither
                        // animated nor tested here.
                        if (isHit3)
                        {
                            explodeCurrentAnimationDelay += gameTime.ElapsedGameTime.TotalSeconds;
                            while (explodeCurrentAnimationDelay > explodeAnimationDelay)
                            {
                                explodeCurrentFrame++;
                                explodeCurrentFrame %= 8;
                                explodeCurrentAnimationDelay -= explodeAnimationDelay;
                            }
                            explodeRectangle = new Rectangle(
                    explodeCurrentFrame * explodeFrameWidth,
                    0,
                    explodeFrameWidth,
                    explodeFrameHeight);
                            counter1111 += gameTime.ElapsedGameTime;
                        }
                        // Each bullet is tested against the three bombs. A hit adds one point,
                        // plays blastSound, kills the bullet and raises that bomb's hit flag,
                        // which starts its explosion and its return timer on the next frame.
                        foreach (PBullet b in bullets)
                        {
                            for (int i = 0; i < bullets.Count; i++)
                            {
                                // A shell killed by an earlier pass scores no more.
                                if (!b.isActive) continue;
                                // The three tests in one pass are separate ifs, and the active
                                // check is only made at the start of a pass, so a bullet
                                // overlapping two bombs at once scores for both and raises both
                                // flags.
                                if (b.bulletRectangle.Intersects(bomb1Rectangle))
                                {
                                    playerScore += 1;
                                    blastSound.Play();
                                    b.Kill();
                                    isHit1 = true;
                                }
                                if (b.bulletRectangle.Intersects(bomb2Rectangle))
                                {
                                    blastSound.Play();
                                    playerScore += 1;
                                    b.Kill();
                                    isHit2 = true;
                                }
                                if (b.bulletRectangle.Intersects(bomb3Rectangle))
                                {
                                    blastSound.Play();
                                    playerScore += 1;
                                    b.Kill();
                                    isHit3 = true;
                                } 
                            }
                        }
                        // Removal runs in its own index loop after the foreach ends, because
                        // removing from a List<T> while a foreach is enumerating it throws
                        // InvalidOperationException. The test is overlap alone, active or not. The
                        // i-- makes the next pass recheck the slot the following bullet shifted
                        // into: removing index 2 of five moves the old index 3 down to 2, and that
                        // bullet is checked next.
                        for (int i = 0; i < bullets.Count(); i++)// remove  the bullet on collision (-_-) 
                        {
                            if (bullets[i].bulletRectangle.Intersects(bomb1Rectangle) || bullets[i].bulletRectangle.Intersects(bomb2Rectangle) || bullets[i].bulletRectangle.Intersects(bomb3Rectangle))
                            {
                                bullets.RemoveAt(i);
                                i--;
                            }
                        }
                        // Only active bullets move; inactive ones stay where they are in the list.
                        // In level 1 this happens after the collision and removal loops, so an
                        // overlap created by this frame's movement is only found on the next
                        // frame.
                        for (int i = 0; i < bullets.Count; i++)//update Bullets
                        {
                            if (bullets[i].isActive)
                            {
                                bullets[i].Update(gameTime);
                            }
                        }

 
                        // Random.Next excludes its upper bound, so the height is between 10 and
                        // 359, and the same value serves whichever bomb resets in this frame.
                        int x1 = nrandom.Next(10,360);//chooses a random value everytime the loop is run
                        if (isHit1)//starts a timer when one of the targets get hit
                        {
                            // xx1, xx2 and xx3 are not declared in this block, so in level 1 they
                            // are Game1 state kept between frames, unlike the locals the other
                            // levels declare; each one is zeroed again when its own bomb resets.
                            xx1 = (int)counter1111.TotalSeconds;
                        }
                        // Needing more than 1 on the truncated seconds means counter1111 has
                        // reached 2 full seconds since it was last cleared.
                        if (xx1 >1)//checks the TimerVariable inorder to set the needed conditions
                        {
                              bomb1Rectangle.X= 1000;//resets the images XPos
                              bomb1Rectangle.Y = x1;//switches the YPos 
                              counter1111 = TimeSpan.Zero;//resets the TimerCounter
                              // Clearing isHit1 puts bomb 1 back in play: drawLevel draws the bomb
                              // again instead of the explosion, and the collision tests can flag
                              // it again.
                              isHit1 = false;
                              xx1 = 0;
                        }
                        // Bomb 1's reset has just zeroed counter1111, so if bomb 2 is also flagged
                        // it reads 0 here and keeps waiting. Because every reset zeroes the shared
                        // counter, at most one bomb comes back per frame, and any other flagged
                        // bomb starts its two-second wait over.
                        if (isHit2)
                        {
                            xx2 = (int)counter1111.TotalSeconds;
                        }
                        if (xx2 > 1)
                        {
                            bomb2Rectangle.X = 1000;
                            bomb2Rectangle.Y = x1;
                            counter1111 = TimeSpan.Zero;
                            isHit2 = false;
                            xx2 = 0;
                        }
                        // Bomb 3 follows the same pattern, and X 1000 is also where bombs 1 and 2
                        // are placed on reset.
                        if (isHit3)
                        {
                            xx3 = (int)counter1111.TotalSeconds;
                        }
                        if (xx3 > 1)
                        {
                            bomb3Rectangle.X = 1000;
                            bomb3Rectangle.Y = x1;
                            counter1111 = TimeSpan.Zero;
                            isHit3 = false;
                            xx3 = 0;
                        }

                        TouchCollection touchCollection = TouchPanel.GetState();//takes the touch user input 
                        // Only touches in the Pressed state fire, and that state marks the first
                        // frame of a finger-down, so holding a finger fires once. Several fingers
                        // landing in the same frame each fire a bullet and each play the shoot
                        // sound.
                        foreach (TouchLocation tl in touchCollection)
                        {
                            if (tl.State == TouchLocationState.Pressed)//checks the pressed state of the phone and triggers the bullet
                            {
                                // The scale is the window's client size divided by baseScreenSize,
                                // and inverting it maps a touch from window pixels back into
                                // design coordinates. If the window is 1600 by 960 and
                                // baseScreenSize is 800 by 480, the scale is 2 on both axes, so a
                                // touch at (1000, 600) becomes (500, 300).
                                float x2 = Window.ClientBounds.Width / baseScreenSize.X;
                                float y = Window.ClientBounds.Height / baseScreenSize.Y;
                                Matrix inputTransform = Matrix.CreateScale(x2, y, 1);
                                shoot.Play();//plays shoot sound
                                Vector2 pos = Vector2.Transform(new Vector2(tl.Position.X, tl.Position.Y), Matrix.Invert(inputTransform));//checks position of finger
                                // The bullet starts at charPos plus an eighth of the player
                                // texture's width and half its height. Texture2D sizes are ints,
                                // so these are integer divisions: a 250-pixel-wide texture gives
                                // an offset of 31, not 31.25.
                                FireBullet(pos, new Vector2(charPos.X + player.Width / 8, charPos.Y + player.Height / 2));//trigger bullet
                            }
                        }
                        // The health check does not leave the case. The score check below still
                        // runs in this frame, and because it comes later, its assignment of Stages
                        // wins if both conditions hold at once.
                        if (health <= 0)
                        {
                            gameState = state.gameOver;
                        }
                        // updateBombs1 runs after touch handling. Level 1 tested collisions
                        // earlier in the frame, so bombs were tested at the positions they had
                        // before this call.
                        updateBombs1(gameTime);
                        // The required score is assigned on every frame, and Draw prints rqscore
                        // in the HUD, so this number is both the completion threshold and the
                        // value the player sees.
                        rqscore = 200;
                        if (playerScore >= rqscore)// checks player Score on level1 
                        {
                            fontDraw = true;
                            levCounter += gameTime.ElapsedGameTime;// starts a counter for the timespan in seconds
                            // Seconds is the seconds component of the TimeSpan, 0 to 59, not
                            // TotalSeconds; below a minute they agree, so the level ends on the
                            // first frame at which 2 whole seconds have passed since the score was
                            // reached. y is not declared in this block, so it is Game1 state that
                            // the stage select clears.
                            y = levCounter.Seconds;
                            if (y >=2)// terminate the level after two seconds
                            {
                                // lev1Completed is the flag Draw's stage select reads to decide
                                // whether the lock over level 2's button is drawn.
                                lev1Completed = true;
                                gameState = state.Stages;
                            }
                        }
                    }
                    break;
                // Level 2 uses four bombs with the sc3/sc4 pair, updateBombs2 and a required score
                // of 250. Unlike level 1, touches and bullet movement come before updateBombs2 and
                // the collision pass, so bullets fired and moved this frame are tested against the
                // bombs' new positions.
                case state.level2:                    
                     gamepadstate = GamePad.GetState(PlayerIndex.One);
                    Gpbuttons = gamepadstate.Buttons;
                    if (Gpbuttons.Back == ButtonState.Pressed )
                    {
                        isPaused = true;
                    }
                    if (isPaused)
                    {
                        touch();

                    }

                    if (!isPaused)
                    {
                        // The wrap rule matches level 1: a layer whose right edge is at or past 0
                        // is placed directly after its partner.
                        if (sc1.rectangle.X + sc1.texture.Width <= 0)
                        {
                            sc1.rectangle.X = sc2.rectangle.X + sc2.texture.Width;
                        }
                        if (sc2.rectangle.X + sc2.texture.Width <= 0)
                        {
                            sc2.rectangle.X = sc1.rectangle.X + sc1.texture.Width;
                        }
                        if (sc3.rectangle.X + sc3.texture.Width <= 0)
                        {
                            sc3.rectangle.X = sc4.rectangle.X + sc4.texture.Width;
                        }
                        if (sc4.rectangle.X + sc4.texture.Width <= 0)
                        {
                            sc4.rectangle.X = sc3.rectangle.X + sc3.texture.Width;
                        }

                        // sc1 and sc2 move with update and sc3 and sc4 with update2, the same
                        // pairs that level 2's drawLevel call draws.
                        sc1.update();
                        sc2.update();
                        sc3.update2();
                        sc4.update2();
                        // The health bar is rebuilt from the current health, so damage carried
                        // over from level 1 shows from the first frame.
                        healthRect = new Rectangle(80, 33, (int)health, 20);
                        // The player's three-frame run animation uses the same accumulator and
                        // frame fields as in every other level, so it continues from the frame the
                        // previous level left.
                        currentPlayerAnimationDelay += gameTime.ElapsedGameTime.TotalSeconds;
                        while (currentPlayerAnimationDelay > playerAnimationDelay)
                        {
                            playerCurrentFrame++;
                            playerCurrentFrame %= 3;
                            currentPlayerAnimationDelay -= playerAnimationDelay;
                        }
                        playerRectangle = new Rectangle(
                            playerCurrentFrame * runFrameWidth,
                            0,
                            runFrameWidth,
                            runFrameHeight);
                        // ll again places one unscaled run frame at the truncated charPos.
                        ll = new Rectangle((int)charPos.X,
                         (int)charPos.Y,
                         runFrameWidth,
                         runFrameHeight);
                        explodePos1 = new Vector2(bomb1Rectangle.X - 15, bomb1Rectangle.Y - 8);
                        explodePos2 = new Vector2(bomb2Rectangle.X - 15, bomb2Rectangle.Y - 8);
                        explodePos3 = new Vector2(bomb3Rectangle.X - 15, bomb3Rectangle.Y - 8);
                        // explodePos4 is computed here because this level draws and tests a fourth
                        // bomb.
                        explodePos4 = new Vector2(bomb4Rectangle.X - 15, bomb4Rectangle.Y - 8);
                        // The explosion blocks step the shared frame and counter; with all four
                        // bombs flagged, counter1111 gains four frames' worth of time per frame.
                        if (isHit1)
                        {
                            explodeCurrentAnimationDelay += gameTime.ElapsedGameTime.TotalSeconds;
                            while (explodeCurrentAnimationDelay > explodeAnimationDelay)
                            {
                                explodeCurrentFrame++;
                                explodeCurrentFrame %= 8;
                                explodeCurrentAnimationDelay -= explodeAnimationDelay;
                            }
                            explodeRectangle = new Rectangle(
                    explodeCurrentFrame * explodeFrameWidth,
                    0,
                    explodeFrameWidth,
                    explodeFrameHeight);
                            counter1111 += gameTime.ElapsedGameTime;
                           
                        }
                        if (isHit2)
                        {
                            explodeCurrentAnimationDelay += gameTime.ElapsedGameTime.TotalSeconds;
                            while (explodeCurrentAnimationDelay > explodeAnimationDelay)
                            {
                                explodeCurrentFrame++;
                                explodeCurrentFrame %= 8;
                                explodeCurrentAnimationDelay -= explodeAnimationDelay;
                            }
                            explodeRectangle = new Rectangle(
                    explodeCurrentFrame * explodeFrameWidth,
                    0,
                    explodeFrameWidth,
                    explodeFrameHeight);
                            counter1111 += gameTime.ElapsedGameTime;
                        }
                        if (isHit3)
                        {
                            explodeCurrentAnimationDelay += gameTime.ElapsedGameTime.TotalSeconds;
                            while (explodeCurrentAnimationDelay > explodeAnimationDelay)
                            {
                                explodeCurrentFrame++;
                                explodeCurrentFrame %= 8;
                                explodeCurrentAnimationDelay -= explodeAnimationDelay;
                            }
                            explodeRectangle = new Rectangle(
                    explodeCurrentFrame * explodeFrameWidth,
                    0,
                    explodeFrameWidth,
                    explodeFrameHeight);
                            counter1111 += gameTime.ElapsedGameTime;
                        }
                        // Bomb 4's block joins the same shared timing as bombs 1 to 3.
                        if (isHit4)
                        {
                            explodeCurrentAnimationDelay += gameTime.ElapsedGameTime.TotalSeconds;
                            while (explodeCurrentAnimationDelay > explodeAnimationDelay)
                            {
                                explodeCurrentFrame++;
                                explodeCurrentFrame %= 8;
                                explodeCurrentAnimationDelay -= explodeAnimationDelay;
                            }
                            explodeRectangle = new Rectangle(
                    explodeCurrentFrame * explodeFrameWidth,
                    0,
                    explodeFrameWidth,
                    explodeFrameHeight);
                            counter1111 += gameTime.ElapsedGameTime;
                        }

                        // Here the wait values are locals set to 0 on every frame: x1 holds bomb
                        // 1's wait and x2 the random height. They live only for this frame's reset
                        // checks, so nothing carries over between frames.
                        int x1 = 0, xx2 = 0, xx3 = 0, xx4 = 0;
                        int x2 = nrandom.Next(10, 360);
                        if (isHit1)
                        {
                            x1 = (int)counter1111.TotalSeconds;
                        }
                        if (x1 > 1)//same code 4 all the "images
                        {
                            // Resetting bomb 1 places it at X 1000 with the random height, zeroes
                            // the shared counter and clears its flag, so drawLevel shows the bomb
                            // again.
                            bomb1Rectangle.X = 1000;
                            bomb1Rectangle.Y = x2;
                            counter1111 = TimeSpan.Zero;
                            isHit1 = false;
                            x1 = 0;
                        }
                        // Since any earlier reset in this frame zeroed counter1111, a later
                        // flagged bomb reads 0 here; no more than one bomb returns per frame.
                        if (isHit2)
                        {
                            xx2 = (int)counter1111.TotalSeconds;
                        }
                        if (xx2 > 1)//copy
                        {
                            bomb2Rectangle.X = 1000;
                            bomb2Rectangle.Y = x2;
                            counter1111 = TimeSpan.Zero;
                            isHit2 = false;
                            xx2 = 0;
                        }
                        if (isHit3)
                        {
                            xx3 = (int)counter1111.TotalSeconds;
                        }
                        if (xx3 > 1)//copy
                        {
                            bomb3Rectangle.X = 1000;
                            bomb3Rectangle.Y = x2;
                            counter1111 = TimeSpan.Zero;
                            isHit3 = false;
                            xx3 = 0;
                        }
                        if (isHit4)
                        {
                            xx4 = (int)counter1111.TotalSeconds;
                        }
                        if (xx4 > 1)//copy
                        {
                            // Bomb 4 goes back to X 1300 rather than 1000, 300 pixels further
                            // right than the others; every level with a fourth bomb uses that
                            // value.
                            bomb4Rectangle.X = 1300;
                            bomb4Rectangle.Y = x2;
                            counter1111 = TimeSpan.Zero;
                            isHit4 = false;
                            xx4 = 0;
                        }
                        // Touch handling matches level 1, but here the bullet update loop runs
                        // right after it, so bullets fired this frame move before the collision
                        // pass.
                        TouchCollection touchCollection = TouchPanel.GetState();
                        foreach (TouchLocation tl in touchCollection)//same code as for bullets 
                        {
                            if (tl.State == TouchLocationState.Pressed)
                            {
                                float x3 = Window.ClientBounds.Width / baseScreenSize.X;
                                float y = Window.ClientBounds.Height / baseScreenSize.Y;
                                Matrix inputTransform = Matrix.CreateScale(x3, y, 1);
                                shoot.Play();
                                Vector2 pos = Vector2.Transform(new Vector2(tl.Position.X, tl.Position.Y), Matrix.Invert(inputTransform));
                                FireBullet(pos, new Vector2(charPos.X + player.Width / 8, charPos.Y + player.Height / 2));
                            }
                        }
                        for (int i = 0; i < bullets.Count; i++)//update bullets
                        {
                            if (bullets[i].isActive)
                            {
                                bullets[i].Update(gameTime);
                            }
                        }
                        // Bombs move after the bullets, and the collision pass below sees both at
                        // their new positions.
                        updateBombs2(gameTime);//call- bombs motion function
                        // Tests index bullets[i] directly; a bullet that is not active is skipped,
                        // and each hit raises the bomb's flag before calling Kill, so the
                        // explosion and the return timer start on the next frame.
                        foreach (PBullet b in bullets)
                        {
                            for (int i = 0; i < bullets.Count; i++)
                            {
                                if (!bullets[i].isActive) continue;
                                if (bullets[i].bulletRectangle.Intersects(bomb1Rectangle))
                                {
                                    blastSound.Play();
                                    playerScore += 1;
                                    isHit1 = true;
                                    bullets[i].Kill();

                                }
                                // As in level 1, the tests are separate ifs, so a bullet
                                // overlapping bombs 1 and 2 at once scores two points in one pass.
                                if (bullets[i].bulletRectangle.Intersects(bomb2Rectangle))
                                {
                                    blastSound.Play();
                                    playerScore += 1;
                                    isHit2 = true;
                                    bullets[i].Kill();

                                }
                                if (bullets[i].bulletRectangle.Intersects(bomb3Rectangle))
                                {
                                    blastSound.Play();
                                    playerScore += 1;
                                    isHit3 = true;
                                    bullets[i].Kill();
                                }
                                if (bullets[i].bulletRectangle.Intersects(bomb4Rectangle))
                                {
                                    blastSound.Play();
                                    playerScore += 1;
                                    isHit4 = true;
                                      bullets[i].Kill();
                                }
                            }
                        }
                        
                        // The removal test covers all four bombs, so a bullet still resting on any
                        // of them leaves the list this frame, active or not.
                        for (int i = 0; i < bullets.Count(); i++)//removes bullet on collision
                        {
                            if (bullets[i].bulletRectangle.Intersects(bomb1Rectangle) || bullets[i].bulletRectangle.Intersects(bomb2Rectangle) || bullets[i].bulletRectangle.Intersects(bomb3Rectangle) || bullets[i].bulletRectangle.Intersects(bomb4Rectangle))
                            {
                                bullets.RemoveAt(i);
                                i--;
                            }
                        }
                        //--------------------------------------same code as the first level ^^-------------------------//
                        rqscore = 250;
                        if (playerScore >= rqscore)// checks if the required score is met and increments the counter
                        {
                            fontDraw = true;
                            levCounter += gameTime.ElapsedGameTime;
                            // y takes the seconds component of levCounter, which only grows while
                            // the score is at or above the requirement.
                            y = levCounter.Seconds;
                            if (y >= 2)//terminates the level after two sec
                            {
                                lev2Completed = true;
                                // The completion branch runs before the health check below, so if
                                // health also reaches 0 in the same frame, the later gameOver
                                // assignment wins.
                                gameState = state.Stages;
                            }
                        }
                        if (health <= 0)//terminate the game if player's health is 0
                        {
                            gameState = state.gameOver;
                        }
                        
                    }
                    break;
                // Level 3 uses five bombs, the sc5/sc6 pair, updateBombs3 and a required score of
                // 300. sc3 and sc4 are neither moved nor drawn here, so they keep the positions
                // level 1 or 2 left them in.
                case state.level3:
                    gamepadstate = GamePad.GetState(PlayerIndex.One);
                    Gpbuttons = gamepadstate.Buttons;
                    if (Gpbuttons.Back == ButtonState.Pressed)
                    {
                        isPaused = true;
                    }
                    if (isPaused)
                    {
                        touch();

                    }

                    if (!isPaused)
                    {
                        if (sc1.rectangle.X + sc1.texture.Width <= 0)
                        {
                            sc1.rectangle.X = sc2.rectangle.X + sc2.texture.Width;
                        }
                        if (sc2.rectangle.X + sc2.texture.Width <= 0)
                        {
                            sc2.rectangle.X = sc1.rectangle.X + sc1.texture.Width;
                        }
                        // sc5 and sc6 replace sc3 and sc4 as the level's own pair; the same
                        // right-edge test wraps one behind the other.
                        if (sc5.rectangle.X + sc5.texture.Width <= 0)
                        {
                            sc5.rectangle.X = sc6.rectangle.X + sc6.texture.Width;
                        }
                        if (sc6.rectangle.X + sc6.texture.Width <= 0)
                        {
                            sc6.rectangle.X = sc5.rectangle.X + sc5.texture.Width;
                        }
                        // The far pair, sc1 and sc2, still scrolls with update while sc5 and sc6
                        // use update2.
                        sc1.update();
                        sc2.update();
                        sc5.update2();
                        sc6.update2();
                        // The health bar is rebuilt from the current health each frame.
                        healthRect = new Rectangle(80, 33, (int)health, 20);
                        currentPlayerAnimationDelay += gameTime.ElapsedGameTime.TotalSeconds;
                        while (currentPlayerAnimationDelay > playerAnimationDelay)
                        {
                            playerCurrentFrame++;
                            playerCurrentFrame %= 3;
                            currentPlayerAnimationDelay -= playerAnimationDelay;
                        }
                        playerRectangle = new Rectangle(
                            playerCurrentFrame * runFrameWidth,
                            0,
                            runFrameWidth,
                            runFrameHeight);
                        // ll places one unscaled run frame at the truncated charPos, as in the
                        // other levels.
                        ll = new Rectangle((int)charPos.X,
                         (int)charPos.Y,
                         runFrameWidth,
                         runFrameHeight);
                        explodePos1 = new Vector2(bomb1Rectangle.X - 15, bomb1Rectangle.Y - 8);
                        explodePos2 = new Vector2(bomb2Rectangle.X - 15, bomb2Rectangle.Y - 8);
                        explodePos3 = new Vector2(bomb3Rectangle.X - 15, bomb3Rectangle.Y - 8);
                        explodePos4 = new Vector2(bomb4Rectangle.X - 15, bomb4Rectangle.Y - 8);
                        // explodePos5 is computed only in levels that draw five bombs, that is
                        // levels 3, 8, 9 and 10; level 3 is the first of them.
                        explodePos5 = new Vector2(bomb5Rectangle.X - 15, bomb5Rectangle.Y - 8);
                        // With all five bombs flagged, the shared explosion frame and counter1111
                        // advance five times per frame, and each flagged bomb shows the same
                        // frame.
                        if (isHit1)
                        {
                            explodeCurrentAnimationDelay += gameTime.ElapsedGameTime.TotalSeconds;
                            while (explodeCurrentAnimationDelay > explodeAnimationDelay)
                            {
                                explodeCurrentFrame++;
                                explodeCurrentFrame %= 8;
                                explodeCurrentAnimationDelay -= explodeAnimationDelay;
                            }
                            explodeRectangle = new Rectangle(
                    explodeCurrentFrame * explodeFrameWidth,
                    0,
                    explodeFrameWidth,
                    explodeFrameHeight);
                            counter1111 += gameTime.ElapsedGameTime;
                           
                        }
                        if (isHit2)
                        {
                            explodeCurrentAnimationDelay += gameTime.ElapsedGameTime.TotalSeconds;
                            while (explodeCurrentAnimationDelay > explodeAnimationDelay)
                            {
                                explodeCurrentFrame++;
                                explodeCurrentFrame %= 8;
                                explodeCurrentAnimationDelay -= explodeAnimationDelay;
                            }
                            explodeRectangle = new Rectangle(
                    explodeCurrentFrame * explodeFrameWidth,
                    0,
                    explodeFrameWidth,
                    explodeFrameHeight);
                            counter1111 += gameTime.ElapsedGameTime;
                        }
                        if (isHit3)
                        {
                            explodeCurrentAnimationDelay += gameTime.ElapsedGameTime.TotalSeconds;
                            while (explodeCurrentAnimationDelay > explodeAnimationDelay)
                            {
                                explodeCurrentFrame++;
                                explodeCurrentFrame %= 8;
                                explodeCurrentAnimationDelay -= explodeAnimationDelay;
                            }
                            explodeRectangle = new Rectangle(
                    explodeCurrentFrame * explodeFrameWidth,
                    0,
                    explodeFrameWidth,
                    explodeFrameHeight);
                            counter1111 += gameTime.ElapsedGameTime;
                        }
                        if (isHit4)
                        {
                            explodeCurrentAnimationDelay += gameTime.ElapsedGameTime.TotalSeconds;
                            while (explodeCurrentAnimationDelay > explodeAnimationDelay)
                            {
                                explodeCurrentFrame++;
                                explodeCurrentFrame %= 8;
                                explodeCurrentAnimationDelay -= explodeAnimationDelay;
                            }
                            explodeRectangle = new Rectangle(
                    explodeCurrentFrame * explodeFrameWidth,
                    0,
                    explodeFrameWidth,
                    explodeFrameHeight);
                            counter1111 += gameTime.ElapsedGameTime;
                        }
                        // Bomb 5 shares the explosion timing like the other four.
                        if (isHit5)
                        {
                            explodeCurrentAnimationDelay += gameTime.ElapsedGameTime.TotalSeconds;
                            while (explodeCurrentAnimationDelay > explodeAnimationDelay)
                            {
                                explodeCurrentFrame++;
                                explodeCurrentFrame %= 8;
                                explodeCurrentAnimationDelay -= explodeAnimationDelay;
                            }
                            explodeRectangle = new Rectangle(
                    explodeCurrentFrame * explodeFrameWidth,
                    0,
                    explodeFrameWidth,
                    explodeFrameHeight);
                            counter1111 += gameTime.ElapsedGameTime;
                        }

                        // Five local wait values, all starting at 0 this frame, plus one random
                        // height in x2 for whichever bomb resets.
                        int x1 = 0, xx2 = 0, xx3 = 0, xx4 = 0, xx5 = 0;
                        int x2 = nrandom.Next(10, 360);
                        if (isHit1)
                        {
                            x1 = (int)counter1111.TotalSeconds;
                        }
                        // Bomb 1 returns only after the shared counter has reached 2 full seconds.
                        if (x1 > 1)
                        {
                            bomb1Rectangle.X = 1000;
                            bomb1Rectangle.Y = x2;
                            counter1111 = TimeSpan.Zero;
                            isHit1 = false;
                            x1 = 0;
                        }
                        if (isHit2)
                        {
                            xx2 = (int)counter1111.TotalSeconds;
                        }
                        if (xx2 > 1)
                        {
                            bomb2Rectangle.X = 1000;
                            bomb2Rectangle.Y = x2;
                            counter1111 = TimeSpan.Zero;
                            isHit2 = false;
                            xx2 = 0;
                        }
                        if (isHit3)
                        {
                            xx3 = (int)counter1111.TotalSeconds;
                        }
                        if (xx3 > 1)
                        {
                            bomb3Rectangle.X = 1000;
                            bomb3Rectangle.Y = x2;
                            counter1111 = TimeSpan.Zero;
                            isHit3 = false;
                            xx3 = 0;
                        }
                        if (isHit4)
                        {
                            xx4 = (int)counter1111.TotalSeconds;
                        }
                        if (xx4 > 1)
                        {
                            bomb4Rectangle.X = 1300;
                            bomb4Rectangle.Y = x2;
                            counter1111 = TimeSpan.Zero;
                            isHit4 = false;
                            xx4 = 0;
                        }
                        if (isHit5)
                        {
                            xx5 = (int)counter1111.TotalSeconds;
                        }
                        // Bomb 5 goes back to X 1000 like bombs 1 to 3, while bomb 4 uses 1300.
                        if (xx5 > 1)
                        {
                            bomb5Rectangle.X = 1000;
                            bomb5Rectangle.Y = x2;
                            counter1111 = TimeSpan.Zero;
                            isHit5 = false;
                            xx5 = 0;
                        }
                        // Each new finger-down is mapped into design coordinates and fires one
                        // bullet from the player's muzzle offset, with the shoot sound.
                        TouchCollection touchCollection = TouchPanel.GetState();
                        foreach (TouchLocation tl in touchCollection)//same code for all
                        {
                            if (tl.State == TouchLocationState.Pressed)
                            {
                                float x3 = Window.ClientBounds.Width / baseScreenSize.X;
                                float y = Window.ClientBounds.Height / baseScreenSize.Y;
                                Matrix inputTransform = Matrix.CreateScale(x3, y, 1);
                                shoot.Play();
                                Vector2 pos = Vector2.Transform(new Vector2(tl.Position.X, tl.Position.Y), Matrix.Invert(inputTransform));
                                FireBullet(pos, new Vector2(charPos.X + player.Width / 8, charPos.Y + player.Height / 2));
                            }
                        }
                        for (int i = 0; i < bullets.Count; i++)//same code as above
                        {
                            if (bullets[i].isActive)
                            {
                                bullets[i].Update(gameTime);
                            }
                        }
                        // updateBombs3 moves the bombs after bullets have moved and before the
                        // five-bomb collision pass.
                        updateBombs3(gameTime);
                        foreach (PBullet b in bullets)
                        {
                            for (int i = 0; i < bullets.Count; i++)
                            {
                                // Inactive bullets are skipped, so only live bullets can score
                                // against any of the five bombs.
                                if (!bullets[i].isActive) continue;
                                if (bullets[i].bulletRectangle.Intersects(bomb1Rectangle))
                                {
                                    blastSound.Play();
                                    playerScore += 1;
                                    isHit1 = true;
                                    bullets[i].Kill();
                                }
                                if (bullets[i].bulletRectangle.Intersects(bomb2Rectangle))
                                {
                                    blastSound.Play();
                                    playerScore += 1;
                                    isHit2 = true;
                                    bullets[i].Kill();
                                }
                                if (bullets[i].bulletRectangle.Intersects(bomb3Rectangle))
                                {
                                    blastSound.Play();
                                    playerScore += 1;
                                    isHit3 = true;
                                    bullets[i].Kill();
                                }
                                if (bullets[i].bulletRectangle.Intersects(bomb4Rectangle))
                                {
                                    blastSound.Play();
                                    playerScore += 1;
                                    isHit4 = true;
                                    bullets[i].Kill();
                                }
                                // Bomb 5's test completes the set of five; each hit adds one point
                                // toward the 300 required here.
                                if (bullets[i].bulletRectangle.Intersects(bomb5Rectangle))
                                {
                                    blastSound.Play();
                                    playerScore += 1;
                                    isHit5 = true;
                                     bullets[i].Kill();
                               }
                            }
                        }
                        // The removal test lists all five bombs.
                        for (int i = 0; i < bullets.Count(); i++)//same code as above
                        {
                            if (bullets[i].bulletRectangle.Intersects(bomb1Rectangle) || bullets[i].bulletRectangle.Intersects(bomb2Rectangle) || bullets[i].bulletRectangle.Intersects(bomb3Rectangle) || bullets[i].bulletRectangle.Intersects(bomb4Rectangle) || bullets[i].bulletRectangle.Intersects(bomb5Rectangle))
                            {
                                bullets.RemoveAt(i);
                                i--;
                            }
                        }
                        
                        // Health is checked before the score here, so if both change in one frame,
                        // the later Stages assignment from completion wins.
                        if (health <= 0)
                        {
                            gameState = state.gameOver;
                        }
                        // 300 is the requirement shown in the HUD and used for completion.
                        rqscore = 300;
                        if (playerScore >= rqscore)//check player level
                        {
                            fontDraw = true;
                            levCounter += gameTime.ElapsedGameTime;
                            y = levCounter.Seconds;
                            if (y >= 2)
                            {
                                // lev3Completed controls the lock drawn over level 4's button on
                                // the stage select.
                                lev3Completed = true;
                                gameState = state.Stages;
                            }
                        }
                    }
                    break;
                // Level 4 uses four bombs on the sc5/sc6 pair. updateBombs2 moves the bombs and
                // updateObs4 and updateObs5 run after it. Bullets can be stopped by obsRectangle,
                // and the required score is 350.
                case state.level4:
                    gamepadstate = GamePad.GetState(PlayerIndex.One);
                    Gpbuttons = gamepadstate.Buttons;
                    if (Gpbuttons.Back == ButtonState.Pressed )
                    {
                        isPaused = true;
                    }
                    if (isPaused)
                    {
                        touch();

                    }

                    if (!isPaused)
                    {
                        if (sc1.rectangle.X + sc1.texture.Width <= 0)
                        {
                            sc1.rectangle.X = sc2.rectangle.X + sc2.texture.Width;
                        }
                        if (sc2.rectangle.X + sc2.texture.Width <= 0)
                        {
                            sc2.rectangle.X = sc1.rectangle.X + sc1.texture.Width;
                        }
                        // sc5 and sc6 are wrapped and moved exactly as in level 3, the other level
                        // drawn with this pair.
                        if (sc5.rectangle.X + sc5.texture.Width <= 0)
                        {
                            sc5.rectangle.X = sc6.rectangle.X + sc6.texture.Width;
                        }
                        if (sc6.rectangle.X + sc6.texture.Width <= 0)
                        {
                            sc6.rectangle.X = sc5.rectangle.X + sc5.texture.Width;
                        }
                        sc1.update();
                        sc2.update();
                        sc5.update2();
                        sc6.update2();
                        // The health bar width is the current health in pixels.
                        healthRect = new Rectangle(80, 33, (int)health, 20);
                        currentPlayerAnimationDelay += gameTime.ElapsedGameTime.TotalSeconds;// player animation
                        while (currentPlayerAnimationDelay > playerAnimationDelay)//same code for all
                        {
                            playerCurrentFrame++;
                            playerCurrentFrame %= 3;
                            currentPlayerAnimationDelay -= playerAnimationDelay;
                        }
                        playerRectangle = new Rectangle(
                            playerCurrentFrame * runFrameWidth,
                            0,
                            runFrameWidth,
                            runFrameHeight);
                        ll = new Rectangle((int)charPos.X,
                         (int)charPos.Y,
                         runFrameWidth,
                         runFrameHeight);
                        // Four explosion positions, matching the four bombs this level draws.
                        explodePos1 = new Vector2(bomb1Rectangle.X - 15, bomb1Rectangle.Y - 8);
                        explodePos2 = new Vector2(bomb2Rectangle.X - 15, bomb2Rectangle.Y - 8);
                        explodePos3 = new Vector2(bomb3Rectangle.X - 15, bomb3Rectangle.Y - 8);
                        explodePos4 = new Vector2(bomb4Rectangle.X - 15, bomb4Rectangle.Y - 8);
                        // The four hit blocks share one explosion frame and one counter; each
                        // flagged bomb adds another step per frame.
                        if (isHit1)
                        {
                            explodeCurrentAnimationDelay += gameTime.ElapsedGameTime.TotalSeconds;
                            while (explodeCurrentAnimationDelay > explodeAnimationDelay)
                            {
                                explodeCurrentFrame++;
                                explodeCurrentFrame %= 8;
                                explodeCurrentAnimationDelay -= explodeAnimationDelay;
                            }
                            explodeRectangle = new Rectangle(
                    explodeCurrentFrame * explodeFrameWidth,
                    0,
                    explodeFrameWidth,
                    explodeFrameHeight);
                            counter1111 += gameTime.ElapsedGameTime;
                           
                        }
                        if (isHit2)
                        {
                            explodeCurrentAnimationDelay += gameTime.ElapsedGameTime.TotalSeconds;
                            while (explodeCurrentAnimationDelay > explodeAnimationDelay)
                            {
                                explodeCurrentFrame++;
                                explodeCurrentFrame %= 8;
                                explodeCurrentAnimationDelay -= explodeAnimationDelay;
                            }
                            explodeRectangle = new Rectangle(
                    explodeCurrentFrame * explodeFrameWidth,
                    0,
                    explodeFrameWidth,
                    explodeFrameHeight);
                            counter1111 += gameTime.ElapsedGameTime;
                        }
                        if (isHit3)
                        {
                            explodeCurrentAnimationDelay += gameTime.ElapsedGameTime.TotalSeconds;
                            while (explodeCurrentAnimationDelay > explodeAnimationDelay)
                            {
                                explodeCurrentFrame++;
                                explodeCurrentFrame %= 8;
                                explodeCurrentAnimationDelay -= explodeAnimationDelay;
                            }
                            explodeRectangle = new Rectangle(
                    explodeCurrentFrame * explodeFrameWidth,
                    0,
                    explodeFrameWidth,
                    explodeFrameHeight);
                            counter1111 += gameTime.ElapsedGameTime;
                        }
                        if (isHit4)
                        {
                            explodeCurrentAnimationDelay += gameTime.ElapsedGameTime.TotalSeconds;
                            while (explodeCurrentAnimationDelay > explodeAnimationDelay)
                            {
                                explodeCurrentFrame++;
                                explodeCurrentFrame %= 8;
                                explodeCurrentAnimationDelay -= explodeAnimationDelay;
                            }
                            explodeRectangle = new Rectangle(
                    explodeCurrentFrame * explodeFrameWidth,
                    0,
                    explodeFrameWidth,
                    explodeFrameHeight);
                            counter1111 += gameTime.ElapsedGameTime;
                        }

                        // Local wait values again start at 0 each frame; x2 is the random height
                        // for this frame's reset.
                        int x1 = 0, xx2 = 0, xx3 = 0, xx4 = 0;
                        int x2 = nrandom.Next(10, 360);//random number gen
                        if (isHit1)
                        {
                            x1 = (int)counter1111.TotalSeconds;
                        }
                        if (x1 > 1)
                        {
                            bomb1Rectangle.X = 1000;
                            bomb1Rectangle.Y = x2;
                            counter1111 = TimeSpan.Zero;
                            isHit1 = false;
                            x1 = 0;
                        }
                        if (isHit2)
                        {
                            xx2 = (int)counter1111.TotalSeconds;
                        }
                        if (xx2 > 1)
                        {
                            bomb2Rectangle.X = 1000;
                            bomb2Rectangle.Y = x2;
                            counter1111 = TimeSpan.Zero;
                            isHit2 = false;
                            xx2 = 0;
                        }
                        if (isHit3)
                        {
                            xx3 = (int)counter1111.TotalSeconds;
                        }
                        if (xx3 > 1)
                        {
                            bomb3Rectangle.X = 1000;
                            bomb3Rectangle.Y = x2;
                            counter1111 = TimeSpan.Zero;
                            isHit3 = false;
                            xx3 = 0;
                        }
                        if (isHit4)
                        {
                            xx4 = (int)counter1111.TotalSeconds;
                        }
                        // Bomb 4 returns at X 1300 like in levels 2 and 3.
                        if (xx4 > 1)
                        {
                            bomb4Rectangle.X = 1300;
                            bomb4Rectangle.Y = x2;
                            counter1111 = TimeSpan.Zero;
                            isHit4 = false;
                            xx4 = 0;
                        }
                        // Touches fire bullets before the bullet update, so a new bullet moves in
                        // the same frame.
                        TouchCollection touchCollection = TouchPanel.GetState();
                        foreach (TouchLocation tl in touchCollection)
                        {
                            if (tl.State == TouchLocationState.Pressed)
                            {
                                float x3 = Window.ClientBounds.Width / baseScreenSize.X;
                                float y = Window.ClientBounds.Height / baseScreenSize.Y;
                                Matrix inputTransform = Matrix.CreateScale(x3, y, 1);
                                shoot.Play();
                                Vector2 pos = Vector2.Transform(new Vector2(tl.Position.X, tl.Position.Y), Matrix.Invert(inputTransform));
                                FireBullet(pos, new Vector2(charPos.X + player.Width / 8, charPos.Y + player.Height / 2));
                            }
                        }
                        // Only active bullets are moved.
                        for (int i = 0; i < bullets.Count; i++)
                        {
                            if (bullets[i].isActive)
                            {
                                bullets[i].Update(gameTime);
                            }
                        }
                        // Bombs and then both obstacle movers run before the collision pass, so
                        // bullets are tested against where everything ends up this frame.
                        updateBombs2(gameTime);//call for bombs
                        updateObs4(gameTime);//update obstacles function
                        updateObs5(gameTime);
                        foreach (PBullet b in bullets)
                        {
                            for (int i = 0; i < bullets.Count; i++)
                            {
                                // Inactive bullets are skipped before the five tests below.
                                if (!bullets[i].isActive) continue;
                                if (bullets[i].bulletRectangle.Intersects(bomb1Rectangle))
                                {
                                    blastSound.Play();
                                    playerScore += 1;
                                    isHit1 = true;
                                    bullets[i].Kill();
                                }
                                if (bullets[i].bulletRectangle.Intersects(bomb2Rectangle))
                                {
                                    blastSound.Play();
                                    playerScore += 1;
                                    isHit2 = true;
                                    bullets[i].Kill();
                                }
                                if (bullets[i].bulletRectangle.Intersects(bomb3Rectangle))
                                {
                                    blastSound.Play();
                                    playerScore += 1;
                                    isHit3 = true;
                                    bullets[i].Kill();
                                }
                                if (bullets[i].bulletRectangle.Intersects(bomb4Rectangle))
                                {
                                    blastSound.Play();
                                    playerScore += 1;
                                    isHit4 = true;
                                    bullets[i].Kill();
                                }
                                // A bullet touching obsRectangle is killed without a point, a
                                // sound or a hit flag, so the obstacle only blocks shots;
                                // obsRectangle1 is not tested in this level.
                                if (bullets[i].bulletRectangle.Intersects(obsRectangle))
                                {                                                     
                                    bullets[i].Kill();
                                }
                              
                            }
                        }
                        
                        // Only the bombs are tested here, so a bullet stopped by the obstacle
                        // stays in the list after its Kill.
                        for (int i = 0; i < bullets.Count(); i++)
                        {
                            if (bullets[i].bulletRectangle.Intersects(bomb1Rectangle) || bullets[i].bulletRectangle.Intersects(bomb2Rectangle) || bullets[i].bulletRectangle.Intersects(bomb3Rectangle) || bullets[i].bulletRectangle.Intersects(bomb4Rectangle))
                            {
                                bullets.RemoveAt(i);
                                i--;
                            }
                        }
                       
                        // Health is checked first, so completion's Stages assignment wins if both
                        // happen in one frame.
                        if (health <= 0)
                        {
                            gameState = state.gameOver;
                        }
                        // 350 is both the HUD value and the completion threshold for level 4.
                        rqscore = 350;
                        if (playerScore >= rqscore)
                        {
                            fontDraw = true;
                            levCounter += gameTime.ElapsedGameTime;
                            y = levCounter.Seconds;
                            if (y >= 2)
                            {
                                // lev4Completed controls the lock over level 5's button.
                                lev4Completed = true;
                                gameState = state.Stages;
                            }
                        }
                       
                    }
                    break;
                // Level 5 uses three bombs on the sc7/sc8 pair, updateBombs1 followed by
                // updateObs5, and bullets blocked by both obsRectangle and obsRectangle1; the
                // required score is 400.
                case state.level5:
                    gamepadstate = GamePad.GetState(PlayerIndex.One);
                    Gpbuttons = gamepadstate.Buttons;
                    if (Gpbuttons.Back == ButtonState.Pressed )
                    {
                        isPaused = true;
                    }
                    if (isPaused)
                    {
                        touch();

                    }

                    if (!isPaused)
                    {
                        if (sc1.rectangle.X + sc1.texture.Width <= 0)
                        {
                            sc1.rectangle.X = sc2.rectangle.X + sc2.texture.Width;
                        }
                        if (sc2.rectangle.X + sc2.texture.Width <= 0)
                        {
                            sc2.rectangle.X = sc1.rectangle.X + sc1.texture.Width;
                        }
                        // sc7 and sc8 are the level's own pair here and in level 6; the wrap rule
                        // is unchanged.
                        if (sc7.rectangle.X + sc7.texture.Width <= 0)
                        {
                            sc7.rectangle.X = sc8.rectangle.X + sc8.texture.Width;
                        }
                        if (sc8.rectangle.X + sc8.texture.Width <= 0)
                        {
                            sc8.rectangle.X = sc7.rectangle.X + sc7.texture.Width;
                        }
                        sc1.update();
                        sc2.update();
                        sc7.update2();
                        sc8.update2();
                        // The health bar is rebuilt from the current health value.
                        healthRect = new Rectangle(80, 33, (int)health, 20);
                        currentPlayerAnimationDelay += gameTime.ElapsedGameTime.TotalSeconds;
                        while (currentPlayerAnimationDelay > playerAnimationDelay)
                        {
                            playerCurrentFrame++;
                            playerCurrentFrame %= 3;
                            currentPlayerAnimationDelay -= playerAnimationDelay;
                        }
                        playerRectangle = new Rectangle(
                            playerCurrentFrame * runFrameWidth,
                            0,
                            runFrameWidth,
                            runFrameHeight);
                        ll = new Rectangle((int)charPos.X, 
                         (int)charPos.Y,
                         runFrameWidth,
                         runFrameHeight);
                        // Only three explosion positions are needed, matching the three bombs
                        // drawn and tested.
                        explodePos1 = new Vector2(bomb1Rectangle.X - 15, bomb1Rectangle.Y - 8);
                        explodePos2 = new Vector2(bomb2Rectangle.X - 15, bomb2Rectangle.Y - 8);
                        explodePos3 = new Vector2(bomb3Rectangle.X - 15, bomb3Rectangle.Y - 8);
                        // The three hit blocks share the explosion frame and counter1111, so a
                        // second flagged bomb doubles how fast both advance.
                        if (isHit1)
                        {
                            explodeCurrentAnimationDelay += gameTime.ElapsedGameTime.TotalSeconds;
                            while (explodeCurrentAnimationDelay > explodeAnimationDelay)
                            {
                                explodeCurrentFrame++;
                                explodeCurrentFrame %= 8;
                                explodeCurrentAnimationDelay -= explodeAnimationDelay;
                            }
                            explodeRectangle = new Rectangle(
                    explodeCurrentFrame * explodeFrameWidth,
                    0,
                    explodeFrameWidth,
                    explodeFrameHeight);
                            counter1111 += gameTime.ElapsedGameTime;
                        }
                        if (isHit2)
                        {
                            explodeCurrentAnimationDelay += gameTime.ElapsedGameTime.TotalSeconds;
                            while (explodeCurrentAnimationDelay > explodeAnimationDelay)
                            {
                                explodeCurrentFrame++;
                                explodeCurrentFrame %= 8;
                                explodeCurrentAnimationDelay -= explodeAnimationDelay;
                            }
                            explodeRectangle = new Rectangle(
                    explodeCurrentFrame * explodeFrameWidth,
                    0,
                    explodeFrameWidth,
                    explodeFrameHeight);
                            counter1111 += gameTime.ElapsedGameTime;
                        }
                        if (isHit3)
                        {
                            explodeCurrentAnimationDelay += gameTime.ElapsedGameTime.TotalSeconds;
                            while (explodeCurrentAnimationDelay > explodeAnimationDelay)
                            {
                                explodeCurrentFrame++;
                                explodeCurrentFrame %= 8;
                                explodeCurrentAnimationDelay -= explodeAnimationDelay;
                            }
                            explodeRectangle = new Rectangle(
                    explodeCurrentFrame * explodeFrameWidth,
                    0,
                    explodeFrameWidth,
                    explodeFrameHeight);
                            counter1111 += gameTime.ElapsedGameTime;
                        }
                        
                        // Three local wait values, each 0 at the start of the frame.
                        int x1 = 0, xx2 = 0, xx3 = 0;
                        int x2 = nrandom.Next(10, 360);
                        if (isHit1)
                        {
                            x1 = (int)counter1111.TotalSeconds;
                        }
                        // A flagged bomb waits for 2 full seconds on the shared counter before it
                        // returns at X 1000.
                        if (x1 > 1)
                        {
                            bomb1Rectangle.X = 1000;
                            bomb1Rectangle.Y = x2;
                            counter1111 = TimeSpan.Zero;
                            isHit1 = false;
                            x1 = 0;
                        }
                        if (isHit2)
                        {
                            xx2 = (int)counter1111.TotalSeconds;
                        }
                        if (xx2 > 1)
                        {
                            bomb2Rectangle.X = 1000;
                            bomb2Rectangle.Y = x2;
                            counter1111 = TimeSpan.Zero;
                            isHit2 = false;
                            xx2 = 0;
                        }
                        if (isHit3)
                        {
                            xx3 = (int)counter1111.TotalSeconds;
                        }
                        if (xx3 > 1)
                        {
                            bomb3Rectangle.X = 1000;
                            bomb3Rectangle.Y = x2;
                            counter1111 = TimeSpan.Zero;
                            isHit3 = false;
                            xx3 = 0;
                        }
                       
                        // New finger-downs fire bullets, which are moved in the loop right after.
                        TouchCollection touchCollection = TouchPanel.GetState();
                        foreach (TouchLocation tl in touchCollection)
                        {
                            if (tl.State == TouchLocationState.Pressed)
                            {
                                float x3 = Window.ClientBounds.Width / baseScreenSize.X;
                                float y = Window.ClientBounds.Height / baseScreenSize.Y;
                                Matrix inputTransform = Matrix.CreateScale(x3, y, 1);
                                shoot.Play();
                                Vector2 pos = Vector2.Transform(new Vector2(tl.Position.X, tl.Position.Y), Matrix.Invert(inputTransform));
                                FireBullet(pos, new Vector2(charPos.X + player.Width / 8, charPos.Y + player.Height / 2));
                            }
                        }
                        for (int i = 0; i < bullets.Count; i++)
                        {
                            if (bullets[i].isActive)
                            {
                                bullets[i].Update(gameTime);
                            }
                        }
                        // updateBombs1 is the same bomb mover level 1 uses; updateObs5 follows it.
                        updateBombs1(gameTime);
                        updateObs5(gameTime);
                        foreach (PBullet b in bullets)
                        {
                            for (int i = 0; i < bullets.Count; i++)
                            {
                                // Inactive bullets are skipped before the bomb and obstacle tests.
                                if (!bullets[i].isActive) continue;
                                if (bullets[i].bulletRectangle.Intersects(bomb1Rectangle))
                                {
                                    blastSound.Play();
                                    playerScore += 1;
                                    isHit1 = true;
                                    bullets[i].Kill();
                                }
                                if (bullets[i].bulletRectangle.Intersects(bomb2Rectangle))
                                {
                                    blastSound.Play();
                                    playerScore += 1;
                                    isHit2 = true;
                                    bullets[i].Kill();
                                }
                                if (bullets[i].bulletRectangle.Intersects(bomb3Rectangle))
                                {
                                    blastSound.Play();
                                    playerScore += 1;
                                    isHit3 = true;
                                     bullets[i].Kill();
                                }
                                // Both obstacles stop bullets here; neither hit scores, plays a
                                // sound or raises a flag.
                                if (bullets[i].bulletRectangle.Intersects(obsRectangle))
                                {
                                    
                                    bullets[i].Kill();
                                }
                                if (bullets[i].bulletRectangle.Intersects(obsRectangle1))
                                {

                                    bullets[i].Kill();
                                }
                            }
                        }
                        
                        // The removal test covers the three bombs only, so bullets stopped by an
                        // obstacle remain in the list.
                        for (int i = 0; i < bullets.Count(); i++)
                        {
                            if (bullets[i].bulletRectangle.Intersects(bomb1Rectangle) || bullets[i].bulletRectangle.Intersects(bomb2Rectangle) || bullets[i].bulletRectangle.Intersects(bomb3Rectangle))
                            {                                 
                                bullets.RemoveAt(i);
                                i--;
                            }
                        }
                      


                        // Health is checked before the score, so completion's later assignment
                        // wins in a tie.
                        if (health <= 0)
                        {
                            gameState = state.gameOver;
                        }
                        // 400 is shown in the HUD and used as the completion threshold.
                        rqscore = 400;
                        if (playerScore >= rqscore)
                        {
                            fontDraw = true;
                            levCounter += gameTime.ElapsedGameTime;
                            y = levCounter.Seconds;
                            if (y >= 2)
                            {
                                // lev5Completed controls the lock over level 6's button.
                                lev5Completed = true;
                                gameState = state.Stages;
                            }
                        }
                       
                    }
                    break;
                // Level 6 uses four bombs on the sc7/sc8 pair, updateBombs2 followed by updateObs4
                // and updateObs5, and both obstacles blocking bullets; the required score is 400,
                // the same as level 5.
                case state.level6:
                    gamepadstate = GamePad.GetState(PlayerIndex.One);
                    Gpbuttons = gamepadstate.Buttons;
                    if (Gpbuttons.Back == ButtonState.Pressed )
                    {
                        isPaused = true;
                    }
                    if (isPaused)
                    {
                        touch();

                    }
                    if (!isPaused)
                    {
                        if (sc1.rectangle.X + sc1.texture.Width <= 0)
                        {
                            sc1.rectangle.X = sc2.rectangle.X + sc2.texture.Width;
                        }
                        if (sc2.rectangle.X + sc2.texture.Width <= 0)
                        {
                            sc2.rectangle.X = sc1.rectangle.X + sc1.texture.Width;
                        }
                        // The same right-edge wrap is applied to sc7 and sc8 as in level 5.
                        if (sc7.rectangle.X + sc7.texture.Width <= 0)
                        {
                            sc7.rectangle.X = sc8.rectangle.X + sc8.texture.Width;
                        }
                        if (sc8.rectangle.X + sc8.texture.Width <= 0)
                        {
                            sc8.rectangle.X = sc7.rectangle.X + sc7.texture.Width;
                        }
                        sc1.update();
                        sc2.update();
                        sc7.update2();
                        sc8.update2();
                        // The health bar width follows the current health.
                        healthRect = new Rectangle(80, 33, (int)health, 20);
                        currentPlayerAnimationDelay += gameTime.ElapsedGameTime.TotalSeconds;
                        while (currentPlayerAnimationDelay > playerAnimationDelay)
                        {
                            playerCurrentFrame++;
                            playerCurrentFrame %= 3;
                            currentPlayerAnimationDelay -= playerAnimationDelay;
                        }
                        playerRectangle = new Rectangle(
                            playerCurrentFrame * runFrameWidth,
                            0,
                            runFrameWidth,
                            runFrameHeight);
                        ll = new Rectangle((int)charPos.X,
                         (int)charPos.Y,
                         runFrameWidth,
                         runFrameHeight);
                        // Four explosion positions for the four bombs drawn in this level.
                        explodePos1 = new Vector2(bomb1Rectangle.X - 15, bomb1Rectangle.Y - 8);
                        explodePos2 = new Vector2(bomb2Rectangle.X - 15, bomb2Rectangle.Y - 8);
                        explodePos3 = new Vector2(bomb3Rectangle.X - 15, bomb3Rectangle.Y - 8);
                        explodePos4 = new Vector2(bomb4Rectangle.X - 15, bomb4Rectangle.Y - 8);
                        // All four hit blocks add to the same explosion frame and counter.
                        if (isHit1)
                        {
                            explodeCurrentAnimationDelay += gameTime.ElapsedGameTime.TotalSeconds;
                            while (explodeCurrentAnimationDelay > explodeAnimationDelay)
                            {
                                explodeCurrentFrame++;
                                explodeCurrentFrame %= 8;
                                explodeCurrentAnimationDelay -= explodeAnimationDelay;
                            }
                            explodeRectangle = new Rectangle(
                    explodeCurrentFrame * explodeFrameWidth,
                    0,
                    explodeFrameWidth,
                    explodeFrameHeight);
                            counter1111 += gameTime.ElapsedGameTime;
                           
                        }
                        if (isHit2)
                        {
                            explodeCurrentAnimationDelay += gameTime.ElapsedGameTime.TotalSeconds;
                            while (explodeCurrentAnimationDelay > explodeAnimationDelay)
                            {
                                explodeCurrentFrame++;
                                explodeCurrentFrame %= 8;
                                explodeCurrentAnimationDelay -= explodeAnimationDelay;
                            }
                            explodeRectangle = new Rectangle(
                    explodeCurrentFrame * explodeFrameWidth,
                    0,
                    explodeFrameWidth,
                    explodeFrameHeight);
                            counter1111 += gameTime.ElapsedGameTime;
                        }
                        if (isHit3)
                        {
                            explodeCurrentAnimationDelay += gameTime.ElapsedGameTime.TotalSeconds;
                            while (explodeCurrentAnimationDelay > explodeAnimationDelay)
                            {
                                explodeCurrentFrame++;
                                explodeCurrentFrame %= 8;
                                explodeCurrentAnimationDelay -= explodeAnimationDelay;
                            }
                            explodeRectangle = new Rectangle(
                    explodeCurrentFrame * explodeFrameWidth,
                    0,
                    explodeFrameWidth,
                    explodeFrameHeight);
                            counter1111 += gameTime.ElapsedGameTime;
                        }
                        if (isHit4)
                        {
                            explodeCurrentAnimationDelay += gameTime.ElapsedGameTime.TotalSeconds;
                            while (explodeCurrentAnimationDelay > explodeAnimationDelay)
                            {
                                explodeCurrentFrame++;
                                explodeCurrentFrame %= 8;
                                explodeCurrentAnimationDelay -= explodeAnimationDelay;
                            }
                            explodeRectangle = new Rectangle(
                    explodeCurrentFrame * explodeFrameWidth,
                    0,
                    explodeFrameWidth,
                    explodeFrameHeight);
                            counter1111 += gameTime.ElapsedGameTime;
                        }

                        // Four local wait values plus the random height x2, all recomputed this
                        // frame.
                        int x1 = 0, xx2 = 0, xx3 = 0, xx4 = 0;
                        int x2 = nrandom.Next(10, 360);
                        if (isHit1)
                        {
                            x1 = (int)counter1111.TotalSeconds;
                        }
                        if (x1 > 1)
                        {
                            bomb1Rectangle.X = 1000;
                            bomb1Rectangle.Y = x2;
                            counter1111 = TimeSpan.Zero;
                            isHit1 = false;
                            x1 = 0;
                        }
                        if (isHit2)
                        {
                            xx2 = (int)counter1111.TotalSeconds;
                        }
                        if (xx2 > 1)
                        {
                            bomb2Rectangle.X = 1000;
                            bomb2Rectangle.Y = x2;
                            counter1111 = TimeSpan.Zero;
                            isHit2 = false;
                            xx2 = 0;
                        }
                        if (isHit3)
                        {
                            xx3 = (int)counter1111.TotalSeconds;
                        }
                        if (xx3 > 1)
                        {
                            bomb3Rectangle.X = 1000;
                            bomb3Rectangle.Y = x2;
                            counter1111 = TimeSpan.Zero;
                            isHit3 = false;
                            xx3 = 0;
                        }
                        if (isHit4)
                        {
                            xx4 = (int)counter1111.TotalSeconds;
                        }
                        // Bomb 4 returns at X 1300, further right than the other three.
                        if (xx4 > 1)
                        {
                            bomb4Rectangle.X = 1300;
                            bomb4Rectangle.Y = x2;
                            counter1111 = TimeSpan.Zero;
                            isHit4 = false;
                            xx4 = 0;
                        }
                        // Touch handling fires one bullet per new finger-down, mapped into design
                        // coordinates.
                        TouchCollection touchCollection = TouchPanel.GetState();
                        foreach (TouchLocation tl in touchCollection)
                        {
                            if (tl.State == TouchLocationState.Pressed)
                            {
                                float x3 = Window.ClientBounds.Width / baseScreenSize.X;
                                float y = Window.ClientBounds.Height / baseScreenSize.Y;
                                Matrix inputTransform = Matrix.CreateScale(x3, y, 1);
                                shoot.Play();
                                Vector2 pos = Vector2.Transform(new Vector2(tl.Position.X, tl.Position.Y), Matrix.Invert(inputTransform));
                                FireBullet(pos, new Vector2(charPos.X + player.Width / 8, charPos.Y + player.Height / 2));
                            }
                        }
                        for (int i = 0; i < bullets.Count; i++)
                        {
                            if (bullets[i].isActive)
                            {
                                bullets[i].Update(gameTime);
                            }
                        }
                        // The bomb mover and both obstacle movers run before collisions, so the
                        // tests use this frame's positions.
                        updateBombs2(gameTime);
                        updateObs4(gameTime);
                        updateObs5(gameTime);
                        foreach (PBullet b in bullets)
                        {
                            for (int i = 0; i < bullets.Count; i++)
                            {
                                if (!bullets[i].isActive) continue;
                                if (bullets[i].bulletRectangle.Intersects(bomb1Rectangle))
                                {
                                    blastSound.Play();
                                    playerScore += 1;
                                    isHit1 = true;
                                    bullets[i].Kill();
                                }
                                if (bullets[i].bulletRectangle.Intersects(bomb2Rectangle))
                                {
                                    blastSound.Play();
                                    playerScore += 1;
                                    isHit2 = true;
                                    bullets[i].Kill();
                                }
                                if (bullets[i].bulletRectangle.Intersects(bomb3Rectangle))
                                {
                                    blastSound.Play();
                                    playerScore += 1;
                                    isHit3 = true;
                                    bullets[i].Kill();
                                }
                                if (bullets[i].bulletRectangle.Intersects(bomb4Rectangle))
                                {
                                    blastSound.Play();
                                    playerScore += 1;
                                    isHit4 = true;
                                    bullets[i].Kill();
                                    
                                }
                                // Hitting either obstacle kills the bullet without scoring.
                                if (bullets[i].bulletRectangle.Intersects(obsRectangle))
                                {

                                    bullets[i].Kill();
                                }
                                if (bullets[i].bulletRectangle.Intersects(obsRectangle1))
                                {

                                    bullets[i].Kill();
                                }

                            }
                        }
                       
                        // Only the four bombs are tested for removal; bullets stopped by an
                        // obstacle stay listed.
                        for (int i = 0; i < bullets.Count(); i++)
                        {
                            if (bullets[i].bulletRectangle.Intersects(bomb1Rectangle) || bullets[i].bulletRectangle.Intersects(bomb2Rectangle) || bullets[i].bulletRectangle.Intersects(bomb3Rectangle) || bullets[i].bulletRectangle.Intersects(bomb4Rectangle))
                            {
                                bullets.RemoveAt(i);
                                i--;
                            }
                        }
                       
                        // Health comes first, so completion wins when both happen in one frame.
                        if (health <= 0)
                        {
                            gameState = state.gameOver;
                        }
                        // 400 again, the same threshold as level 5.
                        rqscore = 400;
                        if (playerScore >= rqscore)
                        {
                            fontDraw = true;
                            levCounter += gameTime.ElapsedGameTime;
                            y = levCounter.Seconds;
                            if (y >= 2)
                            {
                                // lev6Completed controls the lock over level 7's button.
                                lev6Completed = true;
                                gameState = state.Stages;
                            }
                        }
                        
                    }
                    break;
                // Level 7 uses three bombs on the sc9/sc10 pair, moved by updateBombs1 and then
                // updateBombs7, with no obstacle tests; the required score is 450.
                case state.level7:
                    gamepadstate = GamePad.GetState(PlayerIndex.One);
                    Gpbuttons = gamepadstate.Buttons;
                    if (Gpbuttons.Back == ButtonState.Pressed )
                    {
                        isPaused = true;
                    }
                    if (isPaused)
                    {
                        touch();

                    }
                    if (!isPaused)
                    {
                        if (sc1.rectangle.X + sc1.texture.Width <= 0)
                        {
                            sc1.rectangle.X = sc2.rectangle.X + sc2.texture.Width;
                        }
                        if (sc2.rectangle.X + sc2.texture.Width <= 0)
                        {
                            sc2.rectangle.X = sc1.rectangle.X + sc1.texture.Width;
                        }
                        // sc9 and sc10 are the level's own pair here and in level 8.
                        if (sc9.rectangle.X + sc9.texture.Width <= 0)
                        {
                            sc9.rectangle.X = sc10.rectangle.X + sc10.texture.Width;
                        }
                        if (sc10.rectangle.X + sc10.texture.Width <= 0)
                        {
                            sc10.rectangle.X = sc9.rectangle.X + sc9.texture.Width;
                        }
                        sc1.update();
                        sc2.update();
                        sc9.update2();
                        sc10.update2();
                        // The health bar is rebuilt from health each frame.
                        healthRect = new Rectangle(80, 33, (int)health, 20);
                        currentPlayerAnimationDelay += gameTime.ElapsedGameTime.TotalSeconds;
                        while (currentPlayerAnimationDelay > playerAnimationDelay)
                        {
                            playerCurrentFrame++;
                            playerCurrentFrame %= 3;
                            currentPlayerAnimationDelay -= playerAnimationDelay;
                        }
                        playerRectangle = new Rectangle(
                            playerCurrentFrame * runFrameWidth,
                            0,
                            runFrameWidth,
                            runFrameHeight);
                        ll = new Rectangle((int)charPos.X,
                         (int)charPos.Y,
                         runFrameWidth,
                         runFrameHeight);
                        // Three explosion positions for the three bombs.
                        explodePos1 = new Vector2(bomb1Rectangle.X - 15, bomb1Rectangle.Y - 8);
                        explodePos2 = new Vector2(bomb2Rectangle.X - 15, bomb2Rectangle.Y - 8);
                        explodePos3 = new Vector2(bomb3Rectangle.X - 15, bomb3Rectangle.Y - 8);
                        // The explosion timing is shared by the three hit blocks.
                        if (isHit1)
                        {
                            explodeCurrentAnimationDelay += gameTime.ElapsedGameTime.TotalSeconds;
                            while (explodeCurrentAnimationDelay > explodeAnimationDelay)
                            {
                                explodeCurrentFrame++;
                                explodeCurrentFrame %= 8;
                                explodeCurrentAnimationDelay -= explodeAnimationDelay;
                            }
                            explodeRectangle = new Rectangle(
                    explodeCurrentFrame * explodeFrameWidth,
                    0,
                    explodeFrameWidth,
                    explodeFrameHeight);
                            counter1111 += gameTime.ElapsedGameTime;
                           
                        }
                        if (isHit2)
                        {
                            explodeCurrentAnimationDelay += gameTime.ElapsedGameTime.TotalSeconds;
                            while (explodeCurrentAnimationDelay > explodeAnimationDelay)
                            {
                                explodeCurrentFrame++;
                                explodeCurrentFrame %= 8;
                                explodeCurrentAnimationDelay -= explodeAnimationDelay;
                            }
                            explodeRectangle = new Rectangle(
                    explodeCurrentFrame * explodeFrameWidth,
                    0,
                    explodeFrameWidth,
                    explodeFrameHeight);
                            counter1111 += gameTime.ElapsedGameTime;
                        }
                        if (isHit3)
                        {
                            explodeCurrentAnimationDelay += gameTime.ElapsedGameTime.TotalSeconds;
                            while (explodeCurrentAnimationDelay > explodeAnimationDelay)
                            {
                                explodeCurrentFrame++;
                                explodeCurrentFrame %= 8;
                                explodeCurrentAnimationDelay -= explodeAnimationDelay;
                            }
                            explodeRectangle = new Rectangle(
                    explodeCurrentFrame * explodeFrameWidth,
                    0,
                    explodeFrameWidth,
                    explodeFrameHeight);
                            counter1111 += gameTime.ElapsedGameTime;
                        }
                        
                        // Three local wait values, each starting at 0.
                        int x1 = 0, xx2 = 0, xx3 = 0;
                        int x2 = nrandom.Next(10, 360);
                        if (isHit1)
                        {
                            x1 = (int)counter1111.TotalSeconds;
                        }
                        if (x1 > 1)
                        {
                            bomb1Rectangle.X = 1000;
                            bomb1Rectangle.Y = x2;
                            counter1111 = TimeSpan.Zero;
                            isHit1 = false;
                            x1 = 0;
                        }
                        if (isHit2)
                        {
                            xx2 = (int)counter1111.TotalSeconds;
                        }
                        if (xx2 > 1)
                        {
                            bomb2Rectangle.X = 1000;
                            bomb2Rectangle.Y = x2;
                            counter1111 = TimeSpan.Zero;
                            isHit2 = false;
                            xx2 = 0;
                        }
                        if (isHit3)
                        {
                            xx3 = (int)counter1111.TotalSeconds;
                        }
                        if (xx3 > 1)
                        {
                            bomb3Rectangle.X = 1000;
                            bomb3Rectangle.Y = x2;
                            counter1111 = TimeSpan.Zero;
                            isHit3 = false;
                            xx3 = 0;
                        }
                       
                        // Each new finger-down fires one bullet before the bullet update.
                        TouchCollection touchCollection = TouchPanel.GetState();
                        foreach (TouchLocation tl in touchCollection)
                        {
                            if (tl.State == TouchLocationState.Pressed)
                            {
                                float x3 = Window.ClientBounds.Width / baseScreenSize.X;
                                float y = Window.ClientBounds.Height / baseScreenSize.Y;
                                Matrix inputTransform = Matrix.CreateScale(x3, y, 1);
                                shoot.Play();
                                Vector2 pos = Vector2.Transform(new Vector2(tl.Position.X, tl.Position.Y), Matrix.Invert(inputTransform));
                                FireBullet(pos, new Vector2(charPos.X + player.Width / 8, charPos.Y + player.Height / 2));
                            }
                        }
                        for (int i = 0; i < bullets.Count; i++)
                        {
                            if (bullets[i].isActive)
                            {
                                bullets[i].Update(gameTime);
                            }
                        }
                        // Two bomb movers run one after the other, both before the collision pass.
                        updateBombs1(gameTime);
                        updateBombs7(gameTime);
                        foreach (PBullet b in bullets)
                        {
                            for (int i = 0; i < bullets.Count; i++)
                            {
                                // Inactive bullets are skipped; there are no obstacle tests in
                                // this level.
                                if (!bullets[i].isActive) continue;
                                if (bullets[i].bulletRectangle.Intersects(bomb1Rectangle))
                                {
                                    blastSound.Play();
                                    playerScore += 1;
                                    isHit1 = true;
                                    bullets[i].Kill();
                                }
                                if (bullets[i].bulletRectangle.Intersects(bomb2Rectangle))
                                {
                                    blastSound.Play();
                                    playerScore += 1;
                                    isHit2 = true;
                                    bullets[i].Kill();
                                }
                                if (bullets[i].bulletRectangle.Intersects(bomb3Rectangle))
                                {
                                    blastSound.Play();
                                    playerScore += 1;
                                    isHit3 = true;
                                    bullets[i].Kill();
                                }
                              
                            }
                        }
                       
                        // The removal test covers the three bombs.
                        for (int i = 0; i < bullets.Count(); i++)
                        {
                            if (bullets[i].bulletRectangle.Intersects(bomb1Rectangle) || bullets[i].bulletRectangle.Intersects(bomb2Rectangle) || bullets[i].bulletRectangle.Intersects(bomb3Rectangle))
                            {
                                bullets.RemoveAt(i);
                                i--;
                            }
                        }
                       
                        // In this level the score check comes before the health check, so if both
                        // change in one frame, the later gameOver assignment wins.
                        rqscore = 450;
                        if (playerScore >= rqscore)
                        {
                            fontDraw = true;
                            levCounter += gameTime.ElapsedGameTime;
                            y = levCounter.Seconds;
                            if (y >= 2)
                            {
                                // lev7Completed controls the lock over level 8's button.
                                lev7Completed = true;
                                gameState = state.Stages;
                            }
                        }

                        if (health <= 0)
                        {
                            gameState = state.gameOver;
                        }
                    }
                    break;
                // Level 8 uses five bombs on the sc9/sc10 pair, updateBombs3 then updateBombs8,
                // and no obstacles; the required score is 450, the same as level 7.
                case state.level8:
                    gamepadstate = GamePad.GetState(PlayerIndex.One);
                    Gpbuttons = gamepadstate.Buttons;
                    if (Gpbuttons.Back == ButtonState.Pressed )
                    {
                        isPaused = true;
                    }
                    if (isPaused)
                    {
                        touch();

                    }
                    if (!isPaused)
                    {
                        if (sc1.rectangle.X + sc1.texture.Width <= 0)
                        {
                            sc1.rectangle.X = sc2.rectangle.X + sc2.texture.Width;
                        }
                        if (sc2.rectangle.X + sc2.texture.Width <= 0)
                        {
                            sc2.rectangle.X = sc1.rectangle.X + sc1.texture.Width;
                        }
                        // sc9 and sc10 wrap and move as in level 7.
                        if (sc9.rectangle.X + sc9.texture.Width <= 0)
                        {
                            sc9.rectangle.X = sc10.rectangle.X + sc10.texture.Width;
                        }
                        if (sc10.rectangle.X + sc10.texture.Width <= 0)
                        {
                            sc10.rectangle.X = sc9.rectangle.X + sc9.texture.Width;
                        }
                        sc1.update();
                        sc2.update();
                        sc9.update2();
                        sc10.update2();
                        // The health bar width follows the current health.
                        healthRect = new Rectangle(80, 33, (int)health, 20);
                        currentPlayerAnimationDelay += gameTime.ElapsedGameTime.TotalSeconds;
                        while (currentPlayerAnimationDelay > playerAnimationDelay)
                        {
                            playerCurrentFrame++;
                            playerCurrentFrame %= 3;
                            currentPlayerAnimationDelay -= playerAnimationDelay;
                        }
                        playerRectangle = new Rectangle(
                            playerCurrentFrame * runFrameWidth,
                            0,
                            runFrameWidth,
                            runFrameHeight);
                        ll = new Rectangle((int)charPos.X,
                         (int)charPos.Y,
                         runFrameWidth,
                         runFrameHeight);
                        // Five explosion positions, since this level draws all five bombs.
                        explodePos1 = new Vector2(bomb1Rectangle.X - 15, bomb1Rectangle.Y - 8);
                        explodePos2 = new Vector2(bomb2Rectangle.X - 15, bomb2Rectangle.Y - 8);
                        explodePos3 = new Vector2(bomb3Rectangle.X - 15, bomb3Rectangle.Y - 8);
                        explodePos4 = new Vector2(bomb4Rectangle.X - 15, bomb4Rectangle.Y - 8);
                        explodePos5 = new Vector2(bomb5Rectangle.X - 15, bomb5Rectangle.Y - 8);
                        // Five hit blocks share one frame and one counter, so with all five
                        // flagged the counter runs five times faster.
                        if (isHit1)
                        {
                            explodeCurrentAnimationDelay += gameTime.ElapsedGameTime.TotalSeconds;
                            while (explodeCurrentAnimationDelay > explodeAnimationDelay)
                            {
                                explodeCurrentFrame++;
                                explodeCurrentFrame %= 8;
                                explodeCurrentAnimationDelay -= explodeAnimationDelay;
                            }
                            explodeRectangle = new Rectangle(
                    explodeCurrentFrame * explodeFrameWidth,
                    0,
                    explodeFrameWidth,
                    explodeFrameHeight);
                            counter1111 += gameTime.ElapsedGameTime;
                           
                        }
                        if (isHit2)
                        {
                            explodeCurrentAnimationDelay += gameTime.ElapsedGameTime.TotalSeconds;
                            while (explodeCurrentAnimationDelay > explodeAnimationDelay)
                            {
                                explodeCurrentFrame++;
                                explodeCurrentFrame %= 8;
                                explodeCurrentAnimationDelay -= explodeAnimationDelay;
                            }
                            explodeRectangle = new Rectangle(
                    explodeCurrentFrame * explodeFrameWidth,
                    0,
                    explodeFrameWidth,
                    explodeFrameHeight);
                            counter1111 += gameTime.ElapsedGameTime;
                        }
                        if (isHit3)
                        {
                            explodeCurrentAnimationDelay += gameTime.ElapsedGameTime.TotalSeconds;
                            while (explodeCurrentAnimationDelay > explodeAnimationDelay)
                            {
                                explodeCurrentFrame++;
                                explodeCurrentFrame %= 8;
                                explodeCurrentAnimationDelay -= explodeAnimationDelay;
                            }
                            explodeRectangle = new Rectangle(
                    explodeCurrentFrame * explodeFrameWidth,
                    0,
                    explodeFrameWidth,
                    explodeFrameHeight);
                            counter1111 += gameTime.ElapsedGameTime;
                        }
                        if (isHit4)
                        {
                            explodeCurrentAnimationDelay += gameTime.ElapsedGameTime.TotalSeconds;
                            while (explodeCurrentAnimationDelay > explodeAnimationDelay)
                            {
                                explodeCurrentFrame++;
                                explodeCurrentFrame %= 8;
                                explodeCurrentAnimationDelay -= explodeAnimationDelay;
                            }
                            explodeRectangle = new Rectangle(
                    explodeCurrentFrame * explodeFrameWidth,
                    0,
                    explodeFrameWidth,
                    explodeFrameHeight);
                            counter1111 += gameTime.ElapsedGameTime;
                        }
                        if (isHit5)
                        {
                            explodeCurrentAnimationDelay += gameTime.ElapsedGameTime.TotalSeconds;
                            while (explodeCurrentAnimationDelay > explodeAnimationDelay)
                            {
                                explodeCurrentFrame++;
                                explodeCurrentFrame %= 8;
                                explodeCurrentAnimationDelay -= explodeAnimationDelay;
                            }
                            explodeRectangle = new Rectangle(
                    explodeCurrentFrame * explodeFrameWidth,
                    0,
                    explodeFrameWidth,
                    explodeFrameHeight);
                            counter1111 += gameTime.ElapsedGameTime;
                        }

                       
                       
                        // Five local wait values plus the random height for this frame.
                        int x1 = 0, xx2 = 0, xx3 = 0, xx4 = 0, xx5 = 0;
                        int x2 = nrandom.Next(10, 360);
                        if (isHit1)
                        {
                            x1 = (int)counter1111.TotalSeconds;
                        }
                        if (x1 > 1)
                        {
                            bomb1Rectangle.X = 1000;
                            bomb1Rectangle.Y = x2;
                            counter1111 = TimeSpan.Zero;
                            isHit1 = false;
                            x1 = 0;
                        }
                        if (isHit2)
                        {
                            xx2 = (int)counter1111.TotalSeconds;
                        }
                        if (xx2 > 1)
                        {
                            bomb2Rectangle.X = 1000;
                            bomb2Rectangle.Y = x2;
                            counter1111 = TimeSpan.Zero;
                            isHit2 = false;
                            xx2 = 0;
                        }
                        if (isHit3)
                        {
                            xx3 = (int)counter1111.TotalSeconds;
                        }
                        if (xx3 > 1)
                        {
                            bomb3Rectangle.X = 1000;
                            bomb3Rectangle.Y = x2;
                            counter1111 = TimeSpan.Zero;
                            isHit3 = false;
                            xx3 = 0;
                        }
                        if (isHit4)
                        {
                            xx4 = (int)counter1111.TotalSeconds;
                        }
                        // Bomb 4's return point is X 1300, bomb 5's is X 1000.
                        if (xx4 > 1)
                        {
                            bomb4Rectangle.X = 1300;
                            bomb4Rectangle.Y = x2;
                            counter1111 = TimeSpan.Zero;
                            isHit4 = false;
                            xx4 = 0;
                        }
                        if (isHit5)
                        {
                            xx5 = (int)counter1111.TotalSeconds;
                        }
                        if (xx5 > 1)
                        {
                            bomb5Rectangle.X = 1000;
                            bomb5Rectangle.Y = x2;
                            counter1111 = TimeSpan.Zero;
                            isHit5 = false;
                            xx5 = 0;
                        }
                        // New finger-downs fire bullets that are moved in the loop right after.
                        TouchCollection touchCollection = TouchPanel.GetState();
                        foreach (TouchLocation tl in touchCollection)
                        {
                            if (tl.State == TouchLocationState.Pressed)
                            {
                                float x3 = Window.ClientBounds.Width / baseScreenSize.X;
                                float y = Window.ClientBounds.Height / baseScreenSize.Y;
                                Matrix inputTransform = Matrix.CreateScale(x3, y, 1);
                                shoot.Play();
                                Vector2 pos = Vector2.Transform(new Vector2(tl.Position.X, tl.Position.Y), Matrix.Invert(inputTransform));
                                FireBullet(pos, new Vector2(charPos.X + player.Width / 8, charPos.Y + player.Height / 2));
                            }
                        }
                        for (int i = 0; i < bullets.Count; i++)
                        {
                            if (bullets[i].isActive)
                            {
                                bullets[i].Update(gameTime);
                            }
                        }
                        // updateBombs3 and updateBombs8 both run before collisions are tested.
                        updateBombs3(gameTime);
                        updateBombs8(gameTime);
                        foreach (PBullet b in bullets)
                        {
                            for (int i = 0; i < bullets.Count; i++)
                            {
                                // Inactive bullets are skipped before the five bomb tests.
                                if (!bullets[i].isActive) continue;
                                if (bullets[i].bulletRectangle.Intersects(bomb1Rectangle))
                                {
                                    blastSound.Play();
                                    playerScore += 1;
                                    isHit1 = true;
                                    bullets[i].Kill();
                                }
                                if (bullets[i].bulletRectangle.Intersects(bomb2Rectangle))
                                {
                                    blastSound.Play();
                                    playerScore += 1;
                                    isHit2 = true;
                                    bullets[i].Kill();
                                }
                                if (bullets[i].bulletRectangle.Intersects(bomb3Rectangle))
                                {
                                    blastSound.Play();
                                    playerScore += 1;
                                    isHit3 = true;
                                    bullets[i].Kill();
                                }
                                if (bullets[i].bulletRectangle.Intersects(bomb4Rectangle))
                                {
                                    blastSound.Play();
                                    playerScore += 1;
                                    isHit4 = true;
                                    bullets[i].Kill();
                                }
                                if (bullets[i].bulletRectangle.Intersects(bomb5Rectangle))
                                {
                                    blastSound.Play();
                                    playerScore += 1;
                                    isHit5 = true;
                                    bullets[i].Kill();
                                }
                                
                            }
                        }
                        
                        // The removal test covers all five bombs.
                        for (int i = 0; i < bullets.Count(); i++)
                        {
                            if (bullets[i].bulletRectangle.Intersects(bomb1Rectangle) || bullets[i].bulletRectangle.Intersects(bomb2Rectangle) || bullets[i].bulletRectangle.Intersects(bomb3Rectangle) || bullets[i].bulletRectangle.Intersects(bomb4Rectangle) || bullets[i].bulletRectangle.Intersects(bomb5Rectangle))
                            {
                                bullets.RemoveAt(i);
                                i--;
                            }
                        }
                        
                        // Health first, then score, so completion wins a same-frame tie.
                        if (health <= 0)
                        {
                            gameState = state.gameOver;
                        }
                        rqscore = 450;
                        if (playerScore >= rqscore)
                        {
                            fontDraw = true;
                            levCounter += gameTime.ElapsedGameTime;
                            y = levCounter.Seconds;
                            if (y >= 2)
                            {
                                // lev8Completed controls the lock over level 9's button.
                                lev8Completed = true;
                                gameState = state.Stages;
                            }
                        }
                    }
                    break;
                // Level 9 uses five bombs on the sc11/sc12 pair. updateObs4 runs before
                // updateBombs3 and updateBombs8, only obsRectangle blocks bullets, and the
                // required score is 500.
                case state.level9:
                    gamepadstate = GamePad.GetState(PlayerIndex.One);
                    Gpbuttons = gamepadstate.Buttons;
                    if (Gpbuttons.Back == ButtonState.Pressed )
                    {
                        isPaused = true;
                    }
                    if (isPaused)
                    {
                        touch();

                    }
                    if (!isPaused)
                    {
                        if (sc1.rectangle.X + sc1.texture.Width <= 0)
                        {
                            sc1.rectangle.X = sc2.rectangle.X + sc2.texture.Width;
                        }
                        if (sc2.rectangle.X + sc2.texture.Width <= 0)
                        {
                            sc2.rectangle.X = sc1.rectangle.X + sc1.texture.Width;
                        }
                        // sc11 and sc12 are the level's own pair here and in level 10.
                        if (sc11.rectangle.X + sc11.texture.Width <= 0)
                        {
                            sc11.rectangle.X = sc12.rectangle.X + sc12.texture.Width;
                        }
                        if (sc12.rectangle.X + sc12.texture.Width <= 0)
                        {
                            sc12.rectangle.X = sc11.rectangle.X + sc11.texture.Width;
                        }
                        sc1.update();
                        sc2.update();
                        sc11.update2();
                        sc12.update2();
                        // The health bar width follows the current health.
                        healthRect = new Rectangle(80, 33, (int)health, 20);
                        currentPlayerAnimationDelay += gameTime.ElapsedGameTime.TotalSeconds;
                        while (currentPlayerAnimationDelay > playerAnimationDelay)
                        {
                            playerCurrentFrame++;
                            playerCurrentFrame %= 3;
                            currentPlayerAnimationDelay -= playerAnimationDelay;
                        }
                        playerRectangle = new Rectangle(
                            playerCurrentFrame * runFrameWidth,
                            0,
                            runFrameWidth,
                            runFrameHeight);
                        ll = new Rectangle((int)charPos.X,
                         (int)charPos.Y,
                         runFrameWidth,
                         runFrameHeight);
                        // Five explosion positions for the five bombs.
                        explodePos1 = new Vector2(bomb1Rectangle.X - 15, bomb1Rectangle.Y - 8);
                        explodePos2 = new Vector2(bomb2Rectangle.X - 15, bomb2Rectangle.Y - 8);
                        explodePos3 = new Vector2(bomb3Rectangle.X - 15, bomb3Rectangle.Y - 8);
                        explodePos4 = new Vector2(bomb4Rectangle.X - 15, bomb4Rectangle.Y - 8);
                        explodePos5 = new Vector2(bomb5Rectangle.X - 15, bomb5Rectangle.Y - 8);
                        // All five hit blocks share the explosion frame and counter1111.
                        if (isHit1)
                        {
                            explodeCurrentAnimationDelay += gameTime.ElapsedGameTime.TotalSeconds;
                            while (explodeCurrentAnimationDelay > explodeAnimationDelay)
                            {
                                explodeCurrentFrame++;
                                explodeCurrentFrame %= 8;
                                explodeCurrentAnimationDelay -= explodeAnimationDelay;
                            }
                            explodeRectangle = new Rectangle(
                    explodeCurrentFrame * explodeFrameWidth,
                    0,
                    explodeFrameWidth,
                    explodeFrameHeight);
                            counter1111 += gameTime.ElapsedGameTime;
                           
                        }
                        if (isHit2)
                        {
                            explodeCurrentAnimationDelay += gameTime.ElapsedGameTime.TotalSeconds;
                            while (explodeCurrentAnimationDelay > explodeAnimationDelay)
                            {
                                explodeCurrentFrame++;
                                explodeCurrentFrame %= 8;
                                explodeCurrentAnimationDelay -= explodeAnimationDelay;
                            }
                            explodeRectangle = new Rectangle(
                    explodeCurrentFrame * explodeFrameWidth,
                    0,
                    explodeFrameWidth,
                    explodeFrameHeight);
                            counter1111 += gameTime.ElapsedGameTime;
                        }
                        if (isHit3)
                        {
                            explodeCurrentAnimationDelay += gameTime.ElapsedGameTime.TotalSeconds;
                            while (explodeCurrentAnimationDelay > explodeAnimationDelay)
                            {
                                explodeCurrentFrame++;
                                explodeCurrentFrame %= 8;
                                explodeCurrentAnimationDelay -= explodeAnimationDelay;
                            }
                            explodeRectangle = new Rectangle(
                    explodeCurrentFrame * explodeFrameWidth,
                    0,
                    explodeFrameWidth,
                    explodeFrameHeight);
                            counter1111 += gameTime.ElapsedGameTime;
                        }
                        if (isHit4)
                        {
                            explodeCurrentAnimationDelay += gameTime.ElapsedGameTime.TotalSeconds;
                            while (explodeCurrentAnimationDelay > explodeAnimationDelay)
                            {
                                explodeCurrentFrame++;
                                explodeCurrentFrame %= 8;
                                explodeCurrentAnimationDelay -= explodeAnimationDelay;
                            }
                            explodeRectangle = new Rectangle(
                    explodeCurrentFrame * explodeFrameWidth,
                    0,
                    explodeFrameWidth,
                    explodeFrameHeight);
                            counter1111 += gameTime.ElapsedGameTime;
                        }
                        if (isHit5)
                        {
                            explodeCurrentAnimationDelay += gameTime.ElapsedGameTime.TotalSeconds;
                            while (explodeCurrentAnimationDelay > explodeAnimationDelay)
                            {
                                explodeCurrentFrame++;
                                explodeCurrentFrame %= 8;
                                explodeCurrentAnimationDelay -= explodeAnimationDelay;
                            }
                            explodeRectangle = new Rectangle(
                    explodeCurrentFrame * explodeFrameWidth,
                    0,
                    explodeFrameWidth,
                    explodeFrameHeight);
                            counter1111 += gameTime.ElapsedGameTime;
                        }

                     
                        // Five local wait values plus the random height for this frame.
                        int x1 = 0, xx2 = 0, xx3 = 0, xx4 = 0, xx5 = 0;
                        int x2 = nrandom.Next(10, 360);
                        if (isHit1)
                        {
                            x1 = (int)counter1111.TotalSeconds;
                        }
                        if (x1 > 1)
                        {
                            bomb1Rectangle.X = 1000;
                            bomb1Rectangle.Y = x2;
                            counter1111 = TimeSpan.Zero;
                            isHit1 = false;
                            x1 = 0;
                        }
                        if (isHit2)
                        {
                            xx2 = (int)counter1111.TotalSeconds;
                        }
                        if (xx2 > 1)
                        {
                            bomb2Rectangle.X = 1000;
                            bomb2Rectangle.Y = x2;
                            counter1111 = TimeSpan.Zero;
                            isHit2 = false;
                            xx2 = 0;
                        }
                        if (isHit3)
                        {
                            xx3 = (int)counter1111.TotalSeconds;
                        }
                        if (xx3 > 1)
                        {
                            bomb3Rectangle.X = 1000;
                            bomb3Rectangle.Y = x2;
                            counter1111 = TimeSpan.Zero;
                            isHit3 = false;
                            xx3 = 0;
                        }
                        if (isHit4)
                        {
                            xx4 = (int)counter1111.TotalSeconds;
                        }
                        // Bomb 4 returns at X 1300.
                        if (xx4 > 1)
                        {
                            bomb4Rectangle.X = 1300;
                            bomb4Rectangle.Y = x2;
                            counter1111 = TimeSpan.Zero;
                            isHit4 = false;
                            xx4 = 0;
                        }
                        if (isHit5)
                        {
                            xx5 = (int)counter1111.TotalSeconds;
                        }
                        if (xx5 > 1)
                        {
                            bomb5Rectangle.X = 1000;
                            bomb5Rectangle.Y = x2;
                            counter1111 = TimeSpan.Zero;
                            isHit5 = false;
                            xx5 = 0;
                        }
                        // One bullet is fired per new finger-down.
                        TouchCollection touchCollection = TouchPanel.GetState();
                        foreach (TouchLocation tl in touchCollection)
                        {
                            if (tl.State == TouchLocationState.Pressed)
                            {
                                float x3 = Window.ClientBounds.Width / baseScreenSize.X;
                                float y = Window.ClientBounds.Height / baseScreenSize.Y;
                                Matrix inputTransform = Matrix.CreateScale(x3, y, 1);
                                shoot.Play();
                                Vector2 pos = Vector2.Transform(new Vector2(tl.Position.X, tl.Position.Y), Matrix.Invert(inputTransform));
                                FireBullet(pos, new Vector2(charPos.X + player.Width / 8, charPos.Y + player.Height / 2));
                            }
                        }
                        for (int i = 0; i < bullets.Count; i++)
                        {
                            if (bullets[i].isActive)
                            {
                                bullets[i].Update(gameTime);
                            }
                        }
                        // The obstacle mover and both bomb movers run before the collision pass.
                        updateObs4(gameTime);
                        updateBombs3(gameTime);
                        updateBombs8(gameTime);
                        foreach (PBullet b in bullets)
                        {
                            for (int i = 0; i < bullets.Count; i++)
                            {
                                if (!bullets[i].isActive) continue;
                                if (bullets[i].bulletRectangle.Intersects(bomb1Rectangle))
                                {
                                    blastSound.Play();
                                    playerScore += 1;
                                    isHit1 = true;
                                    bullets[i].Kill();
                                }
                                if (bullets[i].bulletRectangle.Intersects(bomb2Rectangle))
                                {
                                    blastSound.Play();
                                    playerScore += 1;
                                    isHit2 = true;
                                    bullets[i].Kill();
                                }
                                if (bullets[i].bulletRectangle.Intersects(bomb3Rectangle))
                                {
                                    blastSound.Play();
                                    playerScore += 1;
                                    isHit3 = true;
                                    bullets[i].Kill();
                                }
                                if (bullets[i].bulletRectangle.Intersects(bomb4Rectangle))
                                {
                                    blastSound.Play();
                                    playerScore += 1;
                                    isHit4 = true;
                                    bullets[i].Kill();
                                }
                                if (bullets[i].bulletRectangle.Intersects(bomb5Rectangle))
                                {
                                    blastSound.Play();
                                    playerScore += 1;
                                    isHit5 = true;
                                    bullets[i].Kill();
                                }
                                // The obstacle kills a bullet without scoring; obsRectangle1 is
                                // not tested here, matching drawLevel drawing only the first
                                // obstacle for this level.
                                if (bullets[i].bulletRectangle.Intersects(obsRectangle))
                                {
                                    bullets[i].Kill();
                                }


                            }
                        }
                       
                        // Only the bombs are tested for removal.
                        for (int i = 0; i < bullets.Count(); i++)
                        {
                            if (bullets[i].bulletRectangle.Intersects(bomb1Rectangle) || bullets[i].bulletRectangle.Intersects(bomb2Rectangle) || bullets[i].bulletRectangle.Intersects(bomb3Rectangle) || bullets[i].bulletRectangle.Intersects(bomb4Rectangle) || bullets[i].bulletRectangle.Intersects(bomb5Rectangle))
                            {
                                bullets.RemoveAt(i);
                                i--;
                            }
                        }
                      
                        // Health first, so completion wins a same-frame tie.
                        if (health <= 0)
                        {
                            gameState = state.gameOver;
                        }
                        // 500 is shown in the HUD and used for completion.
                        rqscore = 500;
                        if (playerScore >= rqscore)
                        {
                            fontDraw = true;
                            levCounter += gameTime.ElapsedGameTime;
                            y = levCounter.Seconds;
                            if (y >= 2)
                            {
                               // lev9Completed controls the lock over level 10's button.
                               lev9Completed = true;
                                gameState = state.Stages;
                            }
                        }
                    }
                    break;
                // Level 10 uses five bombs on sc11/sc12, both obstacle movers, updateBombs3 and
                // updateBombs8, and both obstacles blocking bullets. The required score is 500,
                // and the completion wait is ten seconds instead of two, with four images bouncing
                // meanwhile.
                case state.level10:
                    gamepadstate = GamePad.GetState(PlayerIndex.One);
                    Gpbuttons = gamepadstate.Buttons;
                    if (Gpbuttons.Back == ButtonState.Pressed )
                    {
                        isPaused = true;
                    }
                    if (isPaused)
                    {
                        touch();

                    }
                    if (!isPaused)
                    {
                        if (sc1.rectangle.X + sc1.texture.Width <= 0)
                        {
                            sc1.rectangle.X = sc2.rectangle.X + sc2.texture.Width;
                        }
                        if (sc2.rectangle.X + sc2.texture.Width <= 0)
                        {
                            sc2.rectangle.X = sc1.rectangle.X + sc1.texture.Width;
                        }
                        // sc11 and sc12 wrap and move as in level 9.
                        if (sc11.rectangle.X + sc11.texture.Width <= 0)
                        {
                            sc11.rectangle.X = sc12.rectangle.X + sc12.texture.Width;
                        }
                        if (sc12.rectangle.X + sc12.texture.Width <= 0)
                        {
                            sc12.rectangle.X = sc11.rectangle.X + sc11.texture.Width;
                        }
                        sc1.update();
                        sc2.update();
                        sc11.update2();
                        sc12.update2();
                        // The health bar width follows the current health.
                        healthRect = new Rectangle(80, 33, (int)health, 20);
                        currentPlayerAnimationDelay += gameTime.ElapsedGameTime.TotalSeconds;
                        while (currentPlayerAnimationDelay > playerAnimationDelay)
                        {
                            playerCurrentFrame++;
                            playerCurrentFrame %= 3;
                            currentPlayerAnimationDelay -= playerAnimationDelay;
                        }
                        playerRectangle = new Rectangle(
                            playerCurrentFrame * runFrameWidth,
                            0,
                            runFrameWidth,
                            runFrameHeight);
                        ll = new Rectangle((int)charPos.X,
                         (int)charPos.Y,
                         runFrameWidth,
                         runFrameHeight);
                        // Five explosion positions for the five bombs.
                        explodePos1 = new Vector2(bomb1Rectangle.X - 15, bomb1Rectangle.Y - 8);
                        explodePos2 = new Vector2(bomb2Rectangle.X - 15, bomb2Rectangle.Y - 8);
                        explodePos3 = new Vector2(bomb3Rectangle.X - 15, bomb3Rectangle.Y - 8);
                        explodePos4 = new Vector2(bomb4Rectangle.X - 15, bomb4Rectangle.Y - 8);
                        explodePos5 = new Vector2(bomb5Rectangle.X - 15, bomb5Rectangle.Y - 8);
                        // The five hit blocks share one frame and one counter.
                        if (isHit1)
                        {
                            explodeCurrentAnimationDelay += gameTime.ElapsedGameTime.TotalSeconds;
                            while (explodeCurrentAnimationDelay > explodeAnimationDelay)
                            {
                                explodeCurrentFrame++;
                                explodeCurrentFrame %= 8;
                                explodeCurrentAnimationDelay -= explodeAnimationDelay;
                            }
                            explodeRectangle = new Rectangle(
                    explodeCurrentFrame * explodeFrameWidth,
                    0,
                    explodeFrameWidth,
                    explodeFrameHeight);
                            counter1111 += gameTime.ElapsedGameTime;
                           
                        }
                        if (isHit2)
                        {
                            explodeCurrentAnimationDelay += gameTime.ElapsedGameTime.TotalSeconds;
                            while (explodeCurrentAnimationDelay > explodeAnimationDelay)
                            {
                                explodeCurrentFrame++;
                                explodeCurrentFrame %= 8;
                                explodeCurrentAnimationDelay -= explodeAnimationDelay;
                            }
                            explodeRectangle = new Rectangle(
                    explodeCurrentFrame * explodeFrameWidth,
                    0,
                    explodeFrameWidth,
                    explodeFrameHeight);
                            counter1111 += gameTime.ElapsedGameTime;
                        }
                        if (isHit3)
                        {
                            explodeCurrentAnimationDelay += gameTime.ElapsedGameTime.TotalSeconds;
                            while (explodeCurrentAnimationDelay > explodeAnimationDelay)
                            {
                                explodeCurrentFrame++;
                                explodeCurrentFrame %= 8;
                                explodeCurrentAnimationDelay -= explodeAnimationDelay;
                            }
                            explodeRectangle = new Rectangle(
                    explodeCurrentFrame * explodeFrameWidth,
                    0,
                    explodeFrameWidth,
                    explodeFrameHeight);
                            counter1111 += gameTime.ElapsedGameTime;
                        }
                        if (isHit4)
                        {
                            explodeCurrentAnimationDelay += gameTime.ElapsedGameTime.TotalSeconds;
                            while (explodeCurrentAnimationDelay > explodeAnimationDelay)
                            {
                                explodeCurrentFrame++;
                                explodeCurrentFrame %= 8;
                                explodeCurrentAnimationDelay -= explodeAnimationDelay;
                            }
                            explodeRectangle = new Rectangle(
                    explodeCurrentFrame * explodeFrameWidth,
                    0,
                    explodeFrameWidth,
                    explodeFrameHeight);
                            counter1111 += gameTime.ElapsedGameTime;
                        }
                        if (isHit5)
                        {
                            explodeCurrentAnimationDelay += gameTime.ElapsedGameTime.TotalSeconds;
                            while (explodeCurrentAnimationDelay > explodeAnimationDelay)
                            {
                                explodeCurrentFrame++;
                                explodeCurrentFrame %= 8;
                                explodeCurrentAnimationDelay -= explodeAnimationDelay;
                            }
                            explodeRectangle = new Rectangle(
                    explodeCurrentFrame * explodeFrameWidth,
                    0,
                    explodeFrameWidth,
                    explodeFrameHeight);
                            counter1111 += gameTime.ElapsedGameTime;
                        }

                       
                        // Five local wait values plus the random height.
                        int x1 = 0, xx2 = 0, xx3 = 0, xx4 = 0, xx5 = 0;
                        int x2 = nrandom.Next(10, 360);
                        if (isHit1)
                        {
                            x1 = (int)counter1111.TotalSeconds;
                        }
                        if (x1 > 1)
                        {
                            bomb1Rectangle.X = 1000;
                            bomb1Rectangle.Y = x2;
                            counter1111 = TimeSpan.Zero;
                            isHit1 = false;
                            x1 = 0;
                        }
                        if (isHit2)
                        {
                            xx2 = (int)counter1111.TotalSeconds;
                        }
                        if (xx2 > 1)
                        {
                            bomb2Rectangle.X = 1000;
                            bomb2Rectangle.Y = x2;
                            counter1111 = TimeSpan.Zero;
                            isHit2 = false;
                            xx2 = 0;
                        }
                        if (isHit3)
                        {
                            xx3 = (int)counter1111.TotalSeconds;
                        }
                        if (xx3 > 1)
                        {
                            bomb3Rectangle.X = 1000;
                            bomb3Rectangle.Y = x2;
                            counter1111 = TimeSpan.Zero;
                            isHit3 = false;
                            xx3 = 0;
                        }
                        if (isHit4)
                        {
                            xx4 = (int)counter1111.TotalSeconds;
                        }
                        // Bomb 4 returns at X 1300.
                        if (xx4 > 1)
                        {
                            bomb4Rectangle.X = 1300;
                            bomb4Rectangle.Y = x2;
                            counter1111 = TimeSpan.Zero;
                            isHit4 = false;
                            xx4 = 0;
                        }
                        if (isHit5)
                        {
                            xx5 = (int)counter1111.TotalSeconds;
                        }
                        if (xx5 > 1)
                        {
                            bomb5Rectangle.X = 1000;
                            bomb5Rectangle.Y = x2;
                            counter1111 = TimeSpan.Zero;
                            isHit5 = false;
                            xx5 = 0;
                        }
                        // The touch collection is enumerated straight from TouchPanel.GetState()
                        // instead of being stored first; each new finger-down still fires one
                        // bullet.
                        foreach (TouchLocation tl in TouchPanel.GetState())
                        {
                            if (tl.State == TouchLocationState.Pressed)
                            {
                                float x3 = Window.ClientBounds.Width / baseScreenSize.X;
                                float y = Window.ClientBounds.Height / baseScreenSize.Y;
                                Matrix inputTransform = Matrix.CreateScale(x3, y, 1);
                                shoot.Play();
                                Vector2 pos = Vector2.Transform(new Vector2(tl.Position.X, tl.Position.Y), Matrix.Invert(inputTransform));
                                FireBullet(pos, new Vector2(charPos.X + player.Width / 8, charPos.Y + player.Height / 2));
                            }
                        }
                        for (int i = 0; i < bullets.Count; i++)
                        {
                            if (bullets[i].isActive)
                            {
                                bullets[i].Update(gameTime);
                            }
                        }
                        // Both obstacle movers run before the bomb movers, and all of them run
                        // before the collision pass.
                        updateObs4(gameTime);
                        updateObs5(gameTime);
                        updateBombs3(gameTime);
                        updateBombs8(gameTime);
                        foreach (PBullet b in bullets)
                        {
                            for (int i = 0; i < bullets.Count; i++)
                            {
                                if (!bullets[i].isActive) continue;
                                if (bullets[i].bulletRectangle.Intersects(bomb1Rectangle))
                                {
                                    blastSound.Play();
                                    playerScore += 1;
                                    isHit1 = true;
                                    bullets[i].Kill();
                                }
                                if (bullets[i].bulletRectangle.Intersects(bomb2Rectangle))
                                {
                                    blastSound.Play();
                                    playerScore += 1;
                                    isHit2 = true;
                                    bullets[i].Kill();
                                }
                                if (bullets[i].bulletRectangle.Intersects(bomb3Rectangle))
                                {
                                    blastSound.Play();
                                    playerScore += 1;
                                    isHit3 = true;
                                    bullets[i].Kill();
                                }
                                if (bullets[i].bulletRectangle.Intersects(bomb4Rectangle))
                                {
                                    blastSound.Play();
                                    playerScore += 1;
                                    isHit4 = true;
                                    bullets[i].Kill();
                                }
                                if (bullets[i].bulletRectangle.Intersects(bomb5Rectangle))
                                {
                                    blastSound.Play();
                                    playerScore += 1;
                                    isHit5 = true;
                                    bullets[i].Kill();
                                }
                                // Either obstacle kills a bullet without scoring.
                                if (bullets[i].bulletRectangle.Intersects(obsRectangle))
                                {
                                    bullets[i].Kill();
                                }
                                if (bullets[i].bulletRectangle.Intersects(obsRectangle1))
                                {
                                    bullets[i].Kill();
                                }

                            }
                        }
                      
                        // Only the five bombs are tested for removal.
                        for (int i = 0; i < bullets.Count(); i++)
                        {
                            if (bullets[i].bulletRectangle.Intersects(bomb1Rectangle) || bullets[i].bulletRectangle.Intersects(bomb2Rectangle) || bullets[i].bulletRectangle.Intersects(bomb3Rectangle) || bullets[i].bulletRectangle.Intersects(bomb4Rectangle) || bullets[i].bulletRectangle.Intersects(bomb5Rectangle))
                            {
                                bullets.RemoveAt(i);
                                i--;
                            }
                        }
                        
                        // Health is checked before the score, so completion's assignment wins in a
                        // tie.
                        if (health <= 0)
                        {
                            gameState = state.gameOver;
                        }
                        // 500 again, as in level 9.
                        rqscore = 500;
                        if (playerScore >= rqscore)
                        {
                            fontDraw = true;
                            //on final level completed starts moving the balls
                            levCounter += gameTime.ElapsedGameTime;
                            // y still reads the seconds component, so the 10-second check below
                            // works because the wait stays far below one minute.
                            y = levCounter.Seconds;
                           // Each ball moves by its speed times the elapsed seconds, adding on Y
                           // but subtracting on X, so a positive speed X moves a ball left. With a
                           // speed of (120, 90) and a 0.02 s frame, the ball moves 2.4 pixels left
                           // and 1.8 down.
                           finalBallPos1.Y += menuBallspeed1.Y * (float)gameTime.ElapsedGameTime.TotalSeconds;
                            finalBallPos1.X -= menuBallspeed1.X * (float)gameTime.ElapsedGameTime.TotalSeconds;

                            // The bounds are 0 to 800 on X and 0 to 400 on Y, tested on the
                            // position where the image's top-left is drawn, so a ball passes the
                            // right and bottom edges by its own size before turning. Flipping the
                            // sign reverses its direction from the next step.
                            if (finalBallPos1.X > 800 || finalBallPos1.X < 0)
                            {
                                menuBallspeed1.X *= -1;
                            }

                            if (finalBallPos1.Y > 400 || finalBallPos1.Y < 0)
                            {
                                menuBallspeed1.Y *= -1;
                            }
                            // Ball 2 uses its own speed vector with the same bounds, so each ball
                            // bounces independently.
                            finalBallPos2.Y += menuBallspeed2.Y * (float)gameTime.ElapsedGameTime.TotalSeconds;
                            finalBallPos2.X -= menuBallspeed2.X * (float)gameTime.ElapsedGameTime.TotalSeconds;

                            if (finalBallPos2.X > 800 || finalBallPos2.X < 0)
                            {
                                menuBallspeed2.X *= -1;
                            }

                            if (finalBallPos2.Y > 400 || finalBallPos2.Y < 0)
                            {
                                menuBallspeed2.Y *= -1;
                            }

                            // Ball 3 follows the same update and bounce rule.
                            finalBallPos3.Y += menuBallspeed3.Y * (float)gameTime.ElapsedGameTime.TotalSeconds;
                            finalBallPos3.X -= menuBallspeed3.X * (float)gameTime.ElapsedGameTime.TotalSeconds;

                            if (finalBallPos3.X > 800 || finalBallPos3.X < 0)
                            {
                                menuBallspeed3.X *= -1;
                            }

                            if (finalBallPos3.Y > 400 || finalBallPos3.Y < 0)
                            {
                                menuBallspeed3.Y *= -1;
                            }

                            // Ball 4 follows the same rule; all four only move while the score
                            // condition holds.
                            finalBallPos4.Y += menuBallspeed4.Y * (float)gameTime.ElapsedGameTime.TotalSeconds;
                            finalBallPos4.X -= menuBallspeed4.X * (float)gameTime.ElapsedGameTime.TotalSeconds;

                            if (finalBallPos4.X > 800 || finalBallPos4.X < 0)
                            {
                                menuBallspeed4.X *= -1;
                            }

                            if (finalBallPos4.Y > 400 || finalBallPos4.Y < 0)
                            {
                                menuBallspeed4.Y *= -1;
                            }
                            // Ten seconds after the score is reached, the level is marked
                            // completed and the stage select returns. lev10Completed is not among
                            // the flags the stage select reads for its locks.
                            if (y >= 10)
                            {
                                lev10Completed = true;
                                gameState = state.Stages;
                            }

                        }
                        
                    }
                    break;
            }
            // base.Update runs after the switch on every frame, paused or not.
            base.Update(gameTime);
        }

        /// <summary>
        /// Draws the current screen inside one SpriteBatch Begin/End pair, so every case and
        /// drawLevel must draw between them without starting another batch, since a second Begin
        /// before End throws InvalidOperationException.
        /// </summary>
        protected override void Draw(GameTime gameTime)
        {
            // Clearing to black means any part of the back buffer that no background covers stays
            // black.
            GraphicsDevice.Clear(Color.Black);
            // Everything is drawn in the 800x480 design space and scaled to the display.
            spriteBatch.Begin(SpriteSortMode.Deferred, null, null, null, null, null, globalTransformation);
            // Draw normally runs right after Update in the same tick, so a state Update has just
            // switched to is drawn at once.
            switch (gameState)
            {
                case state.menu:
                    // The menu draws its background, the bomb at menuBall1Position and, while
                    // MisHit is set, the current explosion frame over it at the same spot. The
                    // bPlay, bExit and helpBut buttons come last so they stay on top.
                    spriteBatch.Draw(MenuBack, Vector2.Zero, Color.White);
                    spriteBatch.Draw(menuBomb, menuBall1Position, Color.White);
                    if (MisHit)
                    {
                        spriteBatch.Draw(explode, menuBall1Position, explodeRectangle, Color.White);
                    }
                    bPlay.Draw(spriteBatch);
                    bExit.Draw(spriteBatch);
                    helpBut.Draw(spriteBatch);
                    break;
                case state.help:
                    // Update's switch has no case for help, so this screen only shows a static
                    // background.
                    spriteBatch.Draw(helpBackGround, Vector2.Zero, Color.White);
                    break;
                case state.gameOver:
                    // Game over shows its background and the single button whose Click handler
                    // Update keeps subscribed.
                    spriteBatch.Draw(gBack, Vector2.Zero, Color.White);
                    gameOverButton.Draw(spriteBatch);
                    break;
                case state.Stages:
                    spriteBatch.Draw(levBack, Vector2.Zero, Color.White);
                    // The three arrays are aligned by level. levelButtons holds all ten, while
                    // locks and completed hold nine entries, starting from level 2's lock and
                    // level 1's flag, so index i pairs the lock for level i+2 with the completion
                    // of level i+1.
                    cButton[] levelButtons = { lev1Button, lev2Button, lev3Button, lev4Button, lev5Button,
                        lev6Button, lev7Button, lev8Button, lev9Button, lev10Button };
                    Texture2D[] locks = { lock2, lock3, lock4, lock5, lock6, lock7, lock8, lock9, lock10 };
                    bool[] completed = { lev1Completed, lev2Completed, lev3Completed, lev4Completed, lev5Completed,
                        lev6Completed, lev7Completed, lev8Completed, lev9Completed };
                    // All buttons are drawn before the locks, so each lock lands on top of its
                    // button.
                    foreach (cButton button in levelButtons)
                    {
                        button.Draw(spriteBatch);
                    }
                    // A lock covers each level whose level before it is not completed.
                    for (int i = 0; i < locks.Length; i++)
                    {
                        if (!completed[i])
                        {
                            // For example, with lev3Completed false, i is 2, so lock4 is drawn at
                            // lev4Button.position. Level 1's button never gets a lock, since locks
                            // start at button index 1.
                            spriteBatch.Draw(locks[i], levelButtons[i + 1].position, Color.White);
                        }
                    }
                    break;
                case state.level1:
                    // Each level passes the same level pair and bomb count that its Update case
                    // moves and tests: level 1 draws sc3/sc4 with three bombs and no obstacles.
                    drawLevel(lev1Background, sc3, sc4, 3, false, false);
                    break;
                case state.level2:
                    // Level 2 shares level 1's background and layers but draws four bombs.
                    drawLevel(lev1Background, sc3, sc4, 4, false, false);
                    break;
                case state.level3:
                    // Level 3 switches to the second background and the sc5/sc6 pair with all five
                    // bombs.
                    drawLevel(lev2Background, sc5, sc6, 5, false, false);
                    break;
                case state.level4:
                    // Level 4 draws both obstacles on the level 3 scenery with four bombs.
                    drawLevel(lev2Background, sc5, sc6, 4, true, true);
                    break;
                case state.level5:
                    // Levels 5 and 6 use the third background and sc7/sc8 with both obstacles.
                    drawLevel(lev3Background, sc7, sc8, 3, true, true);
                    break;
                case state.level6:
                    drawLevel(lev3Background, sc7, sc8, 4, true, true);
                    break;
                case state.level7:
                    // Levels 7 to 10 share the fourth background; levels 7 and 8 have no
                    // obstacles.
                    drawLevel(lev4Background, sc9, sc10, 3, false, false);
                    break;
                case state.level8:
                    drawLevel(lev4Background, sc9, sc10, 5, false, false);
                    break;
                case state.level9:
                    // Level 9 draws only the first obstacle, the one its Update tests bullets
                    // against.
                    drawLevel(lev4Background, sc11, sc12, 5, true, false);
                    break;
                case state.level10:
                    // Level 10 draws both obstacles and all five bombs.
                    drawLevel(lev4Background, sc11, sc12, 5, true, true);
                    break;
            }
            // In Deferred mode nothing reaches the screen until End, which submits the queued
            // sprites in the order they were drawn.
            spriteBatch.End();
            base.Draw(gameTime);
        }

        /// <summary>
        /// Draws a level as its Update moves it: the first bombs bombs, and the obstacles that the
        /// level's updateObs4 (obstacle) and updateObs5 (obstacle1 too) move.
        /// </summary>
        private void drawLevel(Texture2D background, scrolling near1, scrolling near2, int bombs, bool drawObstacle, bool drawObstacle1)
        {
            // Deferred mode keeps call order, so the layers are drawn back to front: background,
            // the sc1/sc2 pair, the level's own pair, obstacles, bombs, player, bullets, then the
            // HUD and overlays.
            spriteBatch.Draw(background, Vector2.Zero, Color.White);
            // sc1 and sc2 appear in every level, which is why every level case in Update wraps and
            // moves them.
            sc1.Draw(spriteBatch);
            sc2.Draw(spriteBatch);
            near1.Draw(spriteBatch);
            near2.Draw(spriteBatch);
            if (drawObstacle)
            {
                // The obstacle is stretched into obsRectangle, so the rectangle sets both where it
                // appears and its size, the same rectangle bullets are tested against.
                spriteBatch.Draw(obstacle, obsRectangle, Color.White);
            }
            if (drawObstacle1)
            {
                spriteBatch.Draw(obstacle1, obsRectangle1, Color.White);
            }
            // The four arrays are rebuilt on every call from the current field values. Rectangle,
            // Vector2 and bool are value types, so those arrays hold copies taken at this moment.
            Texture2D[] bombTextures = { bomb1, bomb2, bomb3, bomb4, bomb5 };
            Rectangle[] bombRectangles = { bomb1Rectangle, bomb2Rectangle, bomb3Rectangle, bomb4Rectangle, bomb5Rectangle };
            bool[] bombsHit = { isHit1, isHit2, isHit3, isHit4, isHit5 };
            Vector2[] explodePositions = { explodePos1, explodePos2, explodePos3, explodePos4, explodePos5 };
            // bombs picks the first entries of each array: 3 draws bomb1 to bomb3, 0 would draw
            // none, and anything above 5 would index past the arrays and throw
            // IndexOutOfRangeException.
            for (int i = 0; i < bombs; i++)
            {
                // A hit bomb shows the explosion until it comes back.
                if (bombsHit[i])
                {
                    // Every hit bomb uses the single shared explodeRectangle, so all explosions
                    // show the same frame, each at its own bomb's explodePos.
                    spriteBatch.Draw(explode, explodePositions[i], explodeRectangle, Color.White);
                }
                else
                {
                    // The bomb texture is stretched into its rectangle, so the size of the
                    // rectangle used for collisions is also the size drawn.
                    spriteBatch.Draw(bombTextures[i], bombRectangles[i], Color.White);
                }
            }
            // The player is drawn with ll as the destination and playerRectangle as the source
            // frame, both set in Update.
            spriteBatch.Draw(player, ll, playerRectangle, Color.White);
            // Every bullet still in the list, active or not, is passed to PBullet.Draw.
            foreach (PBullet b in bullets)
            {
                b.Draw(spriteBatch);
            }
            // The health bar sits at (80, 33), just right of the "Health" label at (10, 30), and
            // its width is the health value Update used.
            spriteBatch.Draw(healthTexture, healthRect, Color.White);
            spriteBatch.DrawString(healthFont, "Health", new Vector2(10, 30), Color.White);
            // Score and required score are drawn at X 560, 30 pixels apart, from the fields Update
            // sets each frame.
            spriteBatch.DrawString(scoreFont, "Score: " + playerScore, new Vector2(560, 20), Color.White);
            spriteBatch.DrawString(RequiredScoreFont, "Required: " + rqscore, new Vector2(560, 50), Color.White);
            // The banner appears once Update sets fontDraw on reaching the required score, and
            // stays until the stage select clears the flag.
            if (fontDraw)
            {
                spriteBatch.Draw(lcomp, new Vector2(200, 190), Color.White);
                spriteBatch.DrawString(levcompFont, "Level completed", new Vector2(320, 228), Color.Black);
                // Only level 10 adds the four bouncing images, at the positions Update moves while
                // the completion wait runs.
                if (gameState == state.level10)
                {
                    spriteBatch.Draw(finalBallText1, finalBallPos1, Color.White);
                    spriteBatch.Draw(finalBallText2, finalBallPos2, Color.White);
                    spriteBatch.Draw(finalBallText3, finalBallPos3, Color.White);
                    spriteBatch.Draw(finalBallText4, finalBallPos4, Color.White);
                }
            }
            // The pause overlay is drawn last, so its panel and buttons cover everything else;
            // btnPlay and btnExit are the pair whose Click handlers Update keeps subscribed while
            // paused.
            if (isPaused)
            {
                spriteBatch.Draw(pauseTexture, new Vector2(250, 190), Color.White);
                btnPlay.Draw(spriteBatch);
                btnExit.Draw(spriteBatch);
            }
        }
    }
}
