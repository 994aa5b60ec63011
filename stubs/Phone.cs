// Stand-in for the Android phone's touch screen and Back key on the desktop window, where MonoGame's
// DesktopGL platform runs Game1: the left mouse button gives touches and Escape gives the Back button
// of player one's game pad, which is how MonoGame reports Android's Back key. Tests call its methods
// to touch, lift and press Back as a user would.
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;

namespace Tank_Shooter
{
    public class Phone : GameComponent
    {
        [DllImport("libSDL2-2.0.so.0")]
        static extern int SDL_JoystickAttachVirtual(int type, int naxes, int nbuttons, int nhats);
        [DllImport("libSDL2-2.0.so.0")]
        static extern IntPtr SDL_JoystickOpen(int deviceIndex);
        [DllImport("libSDL2-2.0.so.0")]
        static extern int SDL_JoystickSetVirtualButton(IntPtr joystick, int button, byte value);
        [DllImport("libSDL2-2.0.so.0")]
        static extern void SDL_JoystickUpdate();

        // What MonoGame's Android view calls for each touch.
        static readonly MethodInfo addEvent = typeof(GameWindow).Assembly
            .GetType("Microsoft.Xna.Framework.Input.Touch.TouchPanelState")
            .GetMethod("AddEvent", BindingFlags.NonPublic | BindingFlags.Instance, null,
                new[] { typeof(int), typeof(TouchLocationState), typeof(Vector2) }, null);
        readonly object touchPanel;
        // A virtual SDL game controller (type 1), whose button 4 is Back.
        readonly IntPtr controller;
        int id;
        bool touching, mouseHeld, escapeHeld;
        Vector2 touchPoint;

        public Phone(Game game) : base(game)
        {
            touchPanel = typeof(GameWindow).GetField("TouchPanelState", BindingFlags.NonPublic | BindingFlags.Instance)
                .GetValue(game.Window);
            controller = SDL_JoystickOpen(SDL_JoystickAttachVirtual(1, 6, 15, 0));
        }

        /// <summary>
        /// Once a frame: the left mouse button touches, Escape is Back.
        /// </summary>
        public override void Update(GameTime gameTime)
        {
            MouseState mouse = Mouse.GetState();
            bool pressed = mouse.LeftButton == ButtonState.Pressed;
            if (pressed)
            {
                Touch(new Vector2(mouse.X, mouse.Y));
            }
            else if (mouseHeld)
            {
                Lift();
            }
            mouseHeld = pressed;
            bool escape = Keyboard.GetState().IsKeyDown(Keys.Escape);
            if (escape != escapeHeld)
            {
                Back(escape);
            }
            escapeHeld = escape;
        }

        /// <summary>
        /// A finger goes down at a window point, or moves there while down.
        /// </summary>
        public void Touch(Vector2 point)
        {
            addEvent.Invoke(touchPanel, new object[] { id, touching ? TouchLocationState.Moved : TouchLocationState.Pressed, point });
            touching = true;
            touchPoint = point;
        }

        /// <summary>
        /// The finger comes up; the next touch is a new one.
        /// </summary>
        public void Lift()
        {
            addEvent.Invoke(touchPanel, new object[] { id, TouchLocationState.Released, touchPoint });
            touching = false;
            id++;
        }

        /// <summary>
        /// The Back key goes down or up.
        /// </summary>
        public void Back(bool down)
        {
            SDL_JoystickSetVirtualButton(controller, 4, (byte)(down ? 1 : 0));
            SDL_JoystickUpdate();
        }
    }
}
