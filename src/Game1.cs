/*
 * Sets up an XNA game at a fixed 30 updates per second. It loads every texture, font, song and
 * sound, builds the menu, level-select and pause buttons and the paired scrolling layers, and
 * wires their click handlers. The handlers switch the shared gameState field, pause or unpause, or
 * exit. Initialize runs loadStates and sets starting positions before base.Initialize triggers
 * LoadContent, so those values exist before any asset is loaded. The per-frame helpers at the end
 * move the bomb and obstacle rectangles in place, so whatever reads those fields later sees the
 * updated positions.
 */
#region Using Statements
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
#endregion

namespace Tank_Shooter
{
    /// <summary>
    /// This is the main type for your game.
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        GraphicsDeviceManager graphics;
        SpriteBatch spriteBatch;
		/// <summary>
		/// Scale matrix built in LoadContent from the display size divided by baseScreenSize, so
		/// content laid out for 800x480 fills the real screen.
		/// </summary>
		Matrix globalTransformation;
		/// <summary>
		/// Design resolution that all hard-coded positions in this class are measured against.
		/// </summary>
		private Vector2 baseScreenSize = new Vector2(800, 480);
		bool isPaused;
		Texture2D gBack;
		Texture2D helpBackGround;
		Texture2D pauseTexture;
		cButton btnPlay,btnExit;
		int rqscore;
		Texture2D ballImage;
		Texture2D finalBallText1, finalBallText2, finalBallText3, finalBallText4;
		Vector2 menuBall1Position,menuBall2Position,finalBallPos1,
		finalBallPos2,finalBallPos3,finalBallPos4;
		bool fontDraw;
		TimeSpan levCounter;
		Random nrandom = new Random();
		int y;
		cButton gameOverButton;
		cButton helpBut;
		Texture2D lcomp;
		public SpriteFont RequiredScoreFont;
		public SpriteFont levcompFont;
        Texture2D lock2;
		Texture2D lock3;
		Texture2D lock4;
		Texture2D lock5;
		Texture2D lock6;
		Texture2D lock7;
		Texture2D lock8;
		Texture2D lock9;
		Texture2D lock10;
		bool lev1Completed;
		bool lev2Completed;
		bool lev3Completed;
		bool lev4Completed;
		bool lev5Completed;
		bool lev6Completed;
		bool lev7Completed;
		bool lev8Completed;
		bool lev9Completed;
		bool lev10Completed;
		Texture2D obstacle;
		Texture2D obstacle1;
		Rectangle obsRectangle;
		Rectangle obsRectangle1;
		/// <summary>
		/// Player run animation state; LoadContent sets runFrameWidth to a third of the player
		/// texture width, treating it as three side-by-side frames.
		/// </summary>
		double playerAnimationDelay = 0.1;
		double currentPlayerAnimationDelay = 0;
		int playerCurrentFrame = 0;
		int runFrameWidth = 0;
		int runFrameHeight = 0;
		Rectangle playerRectangle;
		Rectangle ll;
		Vector2 charPos;
		/// <summary>
		/// Filled with 15 PBullet instances in LoadContent rather than growing while playing.
		/// </summary>
		public List<PBullet> bullets = new List<PBullet>();
		private Vector2 menuBallspeed = new Vector2(150.0f,150.0f),
			menuBallspeed1 = new Vector2 (150.0f,150.0f),
			menuBallspeed2 = new Vector2 (150.0f,150.0f),
			menuBallspeed3 = new Vector2(150.0f,150.0f),
			menuBallspeed4 = new Vector2(150.0f,150.0f);
		Texture2D bulletTexture;
		Texture2D player;
		/// <summary>
		/// Copied from charPos.Y in Initialize, so it holds 320.
		/// </summary>
		float startY = 0;
		private bool hit;
		/// <summary>
		/// Plain wrapper over hit with no extra logic; Initialize resets it to false.
		/// </summary>
		public bool Hit
		{
			get { return hit; }
			set { hit = value; }
		}
		bool isHit1;
		bool isHit2;
		bool isHit3;
		bool isHit4;
		bool isHit5;
		Texture2D MenuBack;
		Texture2D bomb1;
		Texture2D bomb2;
		Texture2D bomb3;
		Texture2D bomb4;
		Texture2D bomb5;
		Rectangle bomb1Rectangle;
		Rectangle bomb2Rectangle;
		Rectangle bomb3Rectangle;
		Rectangle bomb4Rectangle;
		Rectangle bomb5Rectangle;
		Rectangle explodeRectangle;
		public SoundEffect blastSound;
		public SoundEffect shoot;
		Texture2D explode;
		/// <summary>
		/// Explosion animation state; LoadContent splits the explosion texture into 8 frames of
		/// explode.Width / 8 each.
		/// </summary>
		double explodeAnimationDelay = .1;
		double explodeCurrentAnimationDelay = 0;
		int explodeCurrentFrame = 0;
		int explodeFrameWidth = 0;
		int explodeFrameHeight = 0;
		Vector2 explodePos1, explodePos2, explodePos3, explodePos4, explodePos5;
		TimeSpan counter1111;
		cButton bPlay, bExit, lev1Button, lev2Button, lev3Button, lev4Button, lev5Button,
		lev6Button,lev7Button,lev8Button,lev9Button,lev10Button;
		scrolling sc1, sc2, sc3, sc4, sc5, sc6, sc7, sc8, sc9, sc10, sc11, sc12;
		Texture2D scrollBack1,scrollBack2,scrollBack3,scrollBack4,scrollBack5,scrollBack6,scrollBack7;
		Texture2D lev1Background,lev2Background,lev3Background,lev4Background;
		Texture2D levBack;
		/// <summary>
		/// Direction flag pairs for the vertical bomb bounces: ballDown/ballUp drive bomb1,
		/// ballDown1/ballUp1 bomb3, ballDown2/ballUp2 bomb4, ballDown3/ballUp3 bomb5. Initialize
		/// starts every pair moving down.
		/// </summary>
		bool ballDown;
		bool ballUp;
		bool ballDown1;
		bool ballUp1;
		bool ballDown2;
		bool ballUp2;
		bool ballDown3;
		bool ballUp3;
		bool MisHit;
		/// <summary>
		/// The initializer value is replaced by 90 in Initialize.
		/// </summary>
		double health = 100;
		Texture2D healthTexture;
		public int PlayerScore;
		/// <summary>
		/// Same storage as PlayerScore; the two names differ only in case and read or write one
		/// int.
		/// </summary>
		public int playerScore
		{
			get { return PlayerScore; }
			set { PlayerScore = value; }
		}
		Rectangle healthRect;
        public SpriteFont scoreFont;
		public SpriteFont healthFont;
		public Song backGrounSound;
		Texture2D menuBomb;
		int xx1, xx2, xx3;
		/// <summary>
		/// Written by the help button and the level-select click handlers.
		/// </summary>
		private state gameState;
        public Game1()
        {
            graphics = new GraphicsDeviceManager(this);
            Content.RootDirectory = "Content";
			graphics.IsFullScreen = true;
			graphics.SupportedOrientations =DisplayOrientation.LandscapeLeft;
			// 30 updates per second, about 33.3 ms per step. This step length drives the movement
			// maths in updateObs5 and updateBombs2.
			TargetElapsedTime = TimeSpan.FromTicks(TimeSpan.TicksPerSecond / 30);
			// Throttles the loop to one update per second while the game is not the active window.
			InactiveSleepTime = TimeSpan.FromSeconds(1);
        }
		private string filename = "newText.txt";
        protected override void Initialize()
        {
			// Runs before the assignments below, so any field it sets that is also assigned here
			// ends up with the value from this method.
			loadStates();
			Hit = false;
			charPos = new Vector2(80, 320);
			startY = charPos.Y;
			isHit1 = false;
			counter1111 = TimeSpan.Zero;
			ballDown = true;
			ballUp = false;
			ballDown1 = true;
			ballUp1 = false;
			ballDown2 = true;
			ballUp2 = false;
			ballDown3 = true;
			ballUp3= false;
			MisHit = false;
			// Overrides the field initializer of 100.
			health=90;
			// Starting points in the 800x480 design space, scaled at draw time by
			// globalTransformation.
			menuBall1Position = new Vector2(20, 60);
			menuBall2Position = new Vector2(500, 300);
			finalBallPos1 = new Vector2(20, 60);
			finalBallPos2 = new Vector2(200, 300);
			finalBallPos3 = new Vector2(350, 200);
			finalBallPos4 = new Vector2(500, 400);
            // In XNA, base.Initialize calls LoadContent, so everything above is set before assets
            // load.
            base.Initialize();
        }
        protected override void LoadContent()
        {
            spriteBatch = new SpriteBatch(GraphicsDevice);

			// Example: a 1280x768 display gives 1280 / 800 = 1.6 and 768 / 480 = 1.6. Z stays 1 so
			// depth is unscaled.
			float horScaling = GraphicsAdapter.DefaultAdapter.CurrentDisplayMode.Width / baseScreenSize.X;
			float verScaling = GraphicsAdapter.DefaultAdapter.CurrentDisplayMode.Height / baseScreenSize.Y;
			Vector3 screenScalefactor = new Vector3(horScaling, verScaling,1);
			globalTransformation = Matrix.CreateScale(screenScalefactor);
          	MenuBack = Content.Load<Texture2D>("menu");
			player = Content.Load<Texture2D>("t11");
			// Play sits 100 above the screen centre and Exit 10 below it, both shifted 30 left.
			bPlay = new cButton(Content.Load<Texture2D>("play"), new Vector2(Constants.SCREEN_WIDTH / 2 - 30, Constants.SCREEN_HEIGHT / 2 - 100));
			bExit = new cButton(Content.Load<Texture2D>("exit"), new Vector2(Constants.SCREEN_WIDTH / 2 -30, Constants.SCREEN_HEIGHT / 2 + 10));
			lev1Button = new cButton(Content.Load<Texture2D>("l1"), new Vector2(60, 40));
            lev2Button = new cButton(Content.Load<Texture2D>("l2"), new Vector2(180
              , 80));
			// Every lock texture field loads the same "lock2" asset.
			lock2 = Content.Load<Texture2D>("lock2");
			lev3Button = new cButton(Content.Load<Texture2D>("l3"), new Vector2(290
              , 60));
			lock3 = Content.Load<Texture2D>("lock2");
			lev4Button = new cButton(Content.Load<Texture2D>("l4"), new Vector2(590
             , 100));
			lock4 = Content.Load<Texture2D>("lock2");
			lev5Button = new cButton(Content.Load<Texture2D>("l5"), new Vector2(200
             , 230));
			lock5 = Content.Load<Texture2D>("lock2");
			lev6Button = new cButton(Content.Load<Texture2D>("l6"), new Vector2(600
             , 210));
			lock6 = Content.Load<Texture2D>("lock2");
			lev7Button = new cButton(Content.Load<Texture2D>("l7"), new Vector2(500
             , 260));
			lock7 = Content.Load<Texture2D>("lock2");
			lev8Button = new cButton(Content.Load<Texture2D>("l8"), new Vector2(80
            , 350));
			lock8 = Content.Load<Texture2D>("lock2");
			lev9Button = new cButton(Content.Load<Texture2D>("l9"), new Vector2(280
             , 300));
			lock9 = Content.Load<Texture2D>("lock2");
			lev10Button = new cButton(Content.Load<Texture2D>("l10"), new Vector2(700
            , 280));
			lock10 = Content.Load<Texture2D>("lock2");
			lcomp = Content.Load<Texture2D>("levelCompleted");
			gameOverButton = new cButton(Content.Load<Texture2D>("overButton")
			   , new Vector2(500, 280)); 
		    healthFont = Content.Load<SpriteFont>("healthFont");
			scoreFont = Content.Load<SpriteFont>("Score");
			healthTexture = Content.Load<Texture2D>("healthBar");
			RequiredScoreFont = Content.Load<SpriteFont>("reqscofont");
			levcompFont = Content.Load<SpriteFont>("levCompFont");
			backGrounSound = Content.Load<Song>("Elevation");
			// Width is divided by three to get one run frame; height is the full texture.
			runFrameWidth = player.Width / 3;
			runFrameHeight = player.Height;
			finalBallText1 = Content.Load<Texture2D>("finalImg1");
			finalBallText2 = Content.Load<Texture2D>("finalImg2");
			finalBallText3 = Content.Load<Texture2D>("finalImg3");
			finalBallText4 = Content.Load<Texture2D>("finalImg4");
			bulletTexture = Content.Load<Texture2D>("Pbullet");
			lev1Background = Content.Load<Texture2D>("ddd");
			lev2Background = Content.Load<Texture2D>("qqq");
			lev3Background = Content.Load<Texture2D>("mmm");
			lev4Background = Content.Load<Texture2D>("aaa");
			levBack = Content.Load<Texture2D>("lev");
			scrollBack1 = Content.Load<Texture2D>("layer55");
			scrollBack2 = Content.Load<Texture2D>("l33");
			scrollBack3 = Content.Load<Texture2D>("kkk");
			scrollBack4 = Content.Load<Texture2D>("nnn");
			scrollBack5 = Content.Load<Texture2D>("sss");
			blastSound = Content.Load<SoundEffect>("blastwav");
			shoot = Content.Load<SoundEffect>("shoot");
			helpBut = new cButton(Content.Load<Texture2D>("helpButton"), new Vector2(Constants.SCREEN_WIDTH - 60, Constants.SCREEN_HEIGHT - 60));
			// Each scrolling pair shares one texture, with the second copy starting one screen
			// width to the right, so the two tiles sit edge to edge.
			sc1 = new scrolling(scrollBack1, new Rectangle(0, 0, (int)Constants.SCREEN_WIDTH, (int)Constants.SCREEN_HEIGHT));
			sc2 = new scrolling(scrollBack1, new Rectangle((int)Constants.SCREEN_WIDTH, 0, (int)Constants.SCREEN_WIDTH, (int)Constants.SCREEN_HEIGHT));
			sc3 = new scrolling(scrollBack2, new Rectangle(0, 190, (int)Constants.SCREEN_WIDTH, scrollBack2.Height));
			sc4 = new scrolling(scrollBack2, new Rectangle((int)Constants.SCREEN_WIDTH, 190, (int)Constants.SCREEN_WIDTH, scrollBack2.Height));
			sc5 = new scrolling(scrollBack3, new Rectangle(0, 190, (int)Constants.SCREEN_WIDTH, scrollBack2.Height));
			sc6 = new scrolling(scrollBack3, new Rectangle((int)Constants.SCREEN_WIDTH, 190, (int)Constants.SCREEN_WIDTH, scrollBack2.Height));
			sc7 = new scrolling(scrollBack4, new Rectangle(0, 190, (int)Constants.SCREEN_WIDTH, scrollBack2.Height));
			sc8 = new scrolling(scrollBack4, new Rectangle((int)Constants.SCREEN_WIDTH, 190, (int)Constants.SCREEN_WIDTH, scrollBack2.Height));
			sc9 = new scrolling(scrollBack5, new Rectangle(0, 0, (int)Constants.SCREEN_WIDTH, scrollBack5.Height+30));
			sc10 = new scrolling(scrollBack5, new Rectangle((int)Constants.SCREEN_WIDTH, 0, (int)Constants.SCREEN_WIDTH, scrollBack5.Height + 30));
			sc11 = new scrolling(scrollBack2, new Rectangle(0, 190, (int)Constants.SCREEN_WIDTH, scrollBack2.Height));
			sc12 = new scrolling(scrollBack2, new Rectangle((int)Constants.SCREEN_WIDTH, 190, (int)Constants.SCREEN_WIDTH, scrollBack2.Height));
			// Fixed pool of 15 bullets created once.
			for(int i=0;i<15;i++)
			{
				bullets.Add(new PBullet());
			}
			gBack = Content.Load<Texture2D>("gameove");
			// Handlers are attached only after the buttons are constructed above; attaching
			// earlier would hit unassigned fields.
			bPlay.Click += bPlay_Click;
			bExit.Click += bExit_Click;
			bomb1 = Content.Load<Texture2D>("bomb1");
			// Bombs start off-screen to the right of the 800-wide design area, at X 1000 to 2000.
			// All five rectangles take bomb1's width and height.
			bomb1Rectangle = new Rectangle(1000, 200, bomb1.Width, bomb1.Height);
			bomb2 = Content.Load<Texture2D>("bomb2");
			bomb2Rectangle = new Rectangle(1300, 300, bomb1.Width, bomb1.Height);
			bomb3 = Content.Load<Texture2D>("bomb3");
			bomb3Rectangle = new Rectangle(1500, 50, bomb1.Width, bomb1.Height);
			bomb4 = Content.Load<Texture2D>("bomb4");
			bomb4Rectangle = new Rectangle(1700, 200, bomb1.Width, bomb1.Height);
			bomb5 = Content.Load<Texture2D>("bomb5");
			bomb5Rectangle = new Rectangle(2000, 300, bomb1.Width, bomb1.Height);
			menuBomb = Content.Load<Texture2D>("bomb1");
		    // Pause-menu buttons placed near the right edge at X 720.
		    btnPlay = new cButton(Content.Load<Texture2D>("PausePlay"), new Vector2(720, 40));
			btnExit = new cButton(Content.Load<Texture2D>("pauseExit"), new Vector2(720, 320));
			pauseTexture = Content.Load<Texture2D>("paused");
			lev1Button.Click += lev1Button_Click;
			lev3Button.Click += lev3Button_Click;
			lev2Button.Click += lev2Button_Click;
			lev4Button.Click += lev4Button_Click;
			lev5Button.Click += lev5Button_Click;
			lev6Button.Click += lev6Button_Click;
			lev7Button.Click += lev7Button_Click;
			lev8Button.Click += lev8Button_Click;
			lev9Button.Click += lev9Button_Click;
			lev10Button.Click += lev10Button_Click;
			btnPlay.Click += btnPlay_Click;
			btnExit.Click += btnExit_Click;
			explode = Content.Load<Texture2D>("explosion");
			helpBackGround = Content.Load<Texture2D>("helpBack");
			explodeFrameHeight = (int)(explode.Height);
			explodeFrameWidth = explode.Width / 8;

			obstacle = Content.Load<Texture2D>("tileX");
			// Both obstacles use the same texture and size, starting off-screen at X 1000 and
			// 1700.
			obsRectangle = new Rectangle(1000,250, obstacle.Width, obstacle.Height);

			obstacle1 = Content.Load<Texture2D>("tileX");
			obsRectangle1 = new Rectangle(1700, 320, obstacle.Width, obstacle.Height);
			helpBut.Click += helpBut_Click;
        }

		/// <summary>
		/// Only changes gameState; nothing else is reset here.
		/// </summary>
		private void helpBut_Click(object sender, EventArgs e)
		{
			gameState = state.help;
		}

		/// <summary>
		/// updateStates runs before Exit, so its work happens while the game is still open.
		/// bExit_Click does the same.
		/// </summary>
		private void btnExit_Click(object sender, EventArgs e)
		{
			updateStates();
			Exit();
		}

		/// <summary>
		/// Only clears the flag; positions and timers are left as they were.
		/// </summary>
		private void btnPlay_Click(object sender, EventArgs e)
		{
			isPaused = false;
		}

		/// <summary>
		/// Level 10 opens only when level 9 is marked complete; otherwise the click changes nothing
		/// and no music starts. On success it restarts the looping background song and switches
		/// state. Each level handler below follows the same pattern, gated on the previous level's
		/// flag.
		/// </summary>
		private void lev10Button_Click(object sender, EventArgs e)
		{
			if (lev9Completed == true)
			{
				MediaPlayer.Play(backGrounSound);
				MediaPlayer.IsRepeating = true;
				gameState = state.level10;
			}
		}

		private void lev9Button_Click(object sender, EventArgs e)
		{
			if (lev8Completed == true)
			{
				MediaPlayer.Play(backGrounSound);
				MediaPlayer.IsRepeating = true;
				gameState = state.level9;
			}
		}

		private void bExit_Click(object sender, EventArgs e)
		{
			updateStates();
			Exit();
		}

		private void lev8Button_Click(object sender, EventArgs e)
		{
			if (lev7Completed == true)
			{
				MediaPlayer.Play(backGrounSound);
				MediaPlayer.IsRepeating = true;
				gameState = state.level8;
			}
		}

		private void lev7Button_Click(object sender, EventArgs e)
		{
			if (lev6Completed == true)
			{
				MediaPlayer.Play(backGrounSound);
				MediaPlayer.IsRepeating = true;
				gameState = state.level7;
			}
		}

		private void lev6Button_Click(object sender, EventArgs e)
		{
			if (lev5Completed == true)
			{
				MediaPlayer.Play(backGrounSound);
				MediaPlayer.IsRepeating = true;
				gameState = state.level6;
			}
		}

		private void lev5Button_Click(object sender, EventArgs e)
		{
			if (lev4Completed == true)
			{
				MediaPlayer.Play(backGrounSound);
				MediaPlayer.IsRepeating = true;
				gameState = state.level5;
			}
		}

		private void lev4Button_Click(object sender, EventArgs e)
		{
			if (lev3Completed == true)
			{
				MediaPlayer.Play(backGrounSound);
				MediaPlayer.IsRepeating = true;
				gameState = state.level4;
			}
		}

		private void lev2Button_Click(object sender, EventArgs e)
		{
			if (lev1Completed == true)
			{
				MediaPlayer.Play(backGrounSound);
				MediaPlayer.IsRepeating = true;
				gameState = state.level2;
			}
		}

		private void lev3Button_Click(object sender, EventArgs e)
		{
			if (lev2Completed == true)
			{
				MediaPlayer.Play(backGrounSound);
				MediaPlayer.IsRepeating = true;
				gameState = state.level3;
			}
		}

		/// <summary>
		/// Bounces bomb1 between Y 200 and 390 at 5 per call, and bomb3 between Y 50 and 220, down
		/// by 3 and up by 5. The flip and the reverse step happen in the same call: bomb1 reaching
		/// 390 is moved back to 385 at once. For bomb3 starting at 50, 57 steps of 3 reach 221, the
		/// same call subtracts 5 to leave 216, and it climbs until it drops to 50 or below.
		/// </summary>
		public void updateBombs7(GameTime gametime)
		{
			if (ballDown)
			{
				bomb1Rectangle.Y += 5;
			}
			if (bomb1Rectangle.Y >= 390)
			{
				ballUp = true;
				ballDown = false;
			}
			if (ballUp)
			{
				bomb1Rectangle.Y -= 5;
			}
			if (bomb1Rectangle.Y <= 200)
			{
				ballDown = true;
				ballUp = false;
			}
			if (ballDown1)
			{
				bomb3Rectangle.Y += 3;
			}
			if (bomb3Rectangle.Y >= 220)
			{
				ballUp1 = true;
				ballDown1 = false;
			}
			if (ballUp1)
			{
				bomb3Rectangle.Y -= 5;
			}
			if (bomb3Rectangle.Y <= 50)
			{
				ballDown1 = true;
				ballUp1 = false;
			}
		}

		/// <summary>
		/// Same bounce as updateBombs7 for bomb1, but bomb3 rises at 3, matching its fall. It adds
		/// bomb4 between 200 and 390 and bomb5 between 300 and 430, both at 4. The direction flags
		/// are shared with updateBombs7, so a bomb's direction carries over between the two
		/// methods.
		/// </summary>
		public void updateBombs8(GameTime gametime)
		{
			if (ballDown)
			{
				bomb1Rectangle.Y += 5;
			}
			if (bomb1Rectangle.Y >= 390)
			{
				ballUp = true;
				ballDown = false;
			}
			if (ballUp)
			{
				bomb1Rectangle.Y -= 5;
			}
			if (bomb1Rectangle.Y <= 200)
			{
				ballDown = true;
				ballUp = false;
			}
			if (ballDown1)
			{
				bomb3Rectangle.Y += 3;
			}
			if (bomb3Rectangle.Y >= 220)
			{
				ballUp1 = true;
				ballDown1 = false;
			}
			if (ballUp1)
			{
				bomb3Rectangle.Y -= 3;
			}
			if (bomb3Rectangle.Y <= 50)
			{
				ballDown1 = true;
				ballUp1 = false;
			}
			if (ballDown2)
			{
				bomb4Rectangle.Y += 4;
			}
			if (bomb4Rectangle.Y >= 390)
			{
				ballUp2 = true;
				ballDown2 = false;
			}
			if (ballUp2)
			{
				bomb4Rectangle.Y -= 4;
			}
			if (bomb4Rectangle.Y <= 200)
			{
				ballDown2 = true;
				ballUp2 = false;
			}
			if (ballDown3)
			{
				// bomb5 starts at Y 300, so its first call moves it to 304. It turns around once
				// it reaches 430 or more.
				bomb5Rectangle.Y += 4;
			}
			if (bomb5Rectangle.Y >= 430)
			{
				ballUp3 = true;
				ballDown3 = false;
			}
			if (ballUp3)
			{
				bomb5Rectangle.Y -= 4;
			}
			if (bomb5Rectangle.Y <= 300)
			{
				ballDown3 = true;
				ballUp3 = false;
			}
		}

		/// <summary>
		/// Slides both obstacles left by a time-scaled step. At the 30 fps step, 0.15 * 33.33 ms is
		/// just under 5, and the int cast truncates it to 4 pixels per call. Once an obstacle's
		/// left edge passes X 0 it jumps back off-screen right, to 1200 or 2000.
		/// </summary>
		public void updateObs5(GameTime gametime)
		{
			obsRectangle.X -= (int)(0.15 * gametime.ElapsedGameTime.TotalMilliseconds);
			if (obsRectangle.X < 0)
			{
				obsRectangle.X = 1200;
			}
			obsRectangle1.X -= (int)(0.15 * gametime.ElapsedGameTime.TotalMilliseconds);
			if (obsRectangle1.X < 0)
			{
				obsRectangle1.X = 2000;
			}
		}

		/// <summary>
		/// Moves bombs 1 to 4 left at the same truncated step as updateObs5, 4 pixels at 30 fps.
		/// bomb5 is not moved here.
		/// </summary>
		public void updateBombs2(GameTime gametime)
		{
			bomb1Rectangle.X -= (int)(0.15 * gametime.ElapsedGameTime.TotalMilliseconds);
			bomb2Rectangle.X -= (int)(0.15 * gametime.ElapsedGameTime.TotalMilliseconds);
			bomb3Rectangle.X -= (int)(0.15 * gametime.ElapsedGameTime.TotalMilliseconds);
			bomb4Rectangle.X -= (int)(0.15 * gametime.ElapsedGameTime.TotalMilliseconds); 
			// A bomb whose left edge passes X 0 respawns at its starting X and costs health: 20
			// for bomb2, 15 for the others. Example: bomb1 from 1000 needs 251 steps of 4 to reach
			// -4, about 8.4 s at 30 fps. Nothing here clamps health, so it can fall below zero.
			if (bomb1Rectangle.X < 0)
			{
				bomb1Rectangle.X = 1000;
				health -= 15;
			}
			if (bomb2Rectangle.X < 0)
			{
				bomb2Rectangle.X = 1300;
				health -= 20;
			}
			if (bomb3Rectangle.X < 0)
			{
				bomb3Rectangle.X = 1500;
				health -= 15;
			}
			if (bomb4Rectangle.X < 0)
			{
				bomb4Rectangle.X = 1700;
				health -= 15;
			}
		}
    }
}
