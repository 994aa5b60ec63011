using System;
using System.Collections.Concurrent;
using System.IO;
using System.IO.IsolatedStorage;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using Microsoft.Xna.Framework;
using Tank_Shooter;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tank_Shooter.Tests
{
    /// <summary>
    /// Starts Game1 as Program joins it, with the phone stand-in, and steps it a frame at a time
    /// with chosen elapsed times. MonoGame keeps to the thread that first used it, so every game
    /// runs on one thread of its own.
    /// </summary>
    public class Play
    {
        static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
        static readonly MethodInfo doUpdate = typeof(Game).GetMethod("DoUpdate", BindingFlags.NonPublic | BindingFlags.Instance);
        static readonly MethodInfo draw = typeof(Game).GetMethod("Draw", BindingFlags.NonPublic | BindingFlags.Instance);
        public const double Frame = 1.0 / 30;
        public readonly Game1 Game;
        public readonly Phone Phone;
        TimeSpan total;

        static Play()
        {
            // Progress is kept apart from any real player's.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Directory.CreateTempSubdirectory("tank").FullName);
            new Thread(() => { foreach (Action a in work.GetConsumingEnumerable()) a(); }) { IsBackground = true }.Start();
        }

        Play()
        {
            Game = new Game1();
            Phone = new Phone(Game);
            Game.Components.Add(Phone);
            Game.RunOneFrame();
        }

        /// <summary>
        /// Starts a game, runs the test on it and closes it. A fresh game starts without saved
        /// progress.
        /// </summary>
        public static void Run(Action<Play> test, bool fresh = true)
        {
            ExceptionDispatchInfo failure = null;
            using (var done = new ManualResetEventSlim())
            {
                work.Add(() =>
                {
                    try
                    {
                        if (fresh)
                        {
                            Store.DeleteFile(ProgressFile);
                        }
                        var play = new Play();
                        try { test(play); } finally { play.Game.Dispose(); }
                    }
                    catch (Exception e) { failure = ExceptionDispatchInfo.Capture(e); }
                    done.Set();
                });
                done.Wait();
            }
            failure?.Throw();
        }

        public const string ProgressFile = "newText.txt";

        public static IsolatedStorageFile Store => IsolatedStorageFile.GetUserStoreForApplication();

        public static string[] Progress()
        {
            using (var reader = new StreamReader(Store.OpenFile(ProgressFile, FileMode.Open)))
            {
                return reader.ReadToEnd().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
            }
        }

        public void Step(double seconds = Frame)
        {
            total += TimeSpan.FromSeconds(seconds);
            doUpdate.Invoke(Game, new object[] { new GameTime(total, TimeSpan.FromSeconds(seconds)) });
        }

        /// <summary>
        /// Steps whole frames until the given seconds have passed.
        /// </summary>
        public void Wait(double seconds)
        {
            for (int i = 0; i < Math.Round(seconds / Frame); i++)
            {
                Step();
            }
        }

        public void Tap(float x, float y)
        {
            Phone.Touch(new Vector2(x, y));
            Step();
            Phone.Lift();
            Step();
        }

        public void Back()
        {
            Phone.Back(true);
            Step();
            Phone.Back(false);
            Step();
        }

        public Game1.state State
        {
            get { return Get<Game1.state>("gameState"); }
            set { Set("gameState", value); }
        }

        public T Get<T>(string field) => (T)Field(field).GetValue(Game);

        public void Set(string field, object value) => Field(field).SetValue(Game, value);

        /// <summary>
        /// How many handlers a button's Click holds.
        /// </summary>
        public int Handlers(string button) =>
            ((Delegate)typeof(cButton).GetField("Click", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Get<cButton>(button)))?.GetInvocationList().Length ?? 0;

        static FieldInfo Field(string name) =>
            typeof(Game1).GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
            ?? typeof(Game).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);

        /// <summary>
        /// Draws a frame and reads one pixel of the back buffer.
        /// </summary>
        public Color Pixel(int x, int y)
        {
            draw.Invoke(Game, new object[] { new GameTime(total, TimeSpan.FromSeconds(Frame)) });
            var pixel = new Color[1];
            Game.GraphicsDevice.GetBackBufferData(new Rectangle(x, y, 1, 1), pixel, 0, 1);
            return pixel[0];
        }
    }
}
