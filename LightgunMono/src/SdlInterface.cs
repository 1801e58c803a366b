/*
 * Keeps one SDL session in static fields shared by every method. StartSDL ends any earlier
 * session, opens the window and renderer, and draws at once. UpdatePlayer1 only stores the
 * crosshair position, and UpdateSDL later draws it with the border and pumps events. EndSDL
 * releases whatever exists.
 */
using System;
using System.Runtime.InteropServices;

namespace LightgunMono
{
    // Thin wrapper over SDL2 for the calibration utility: a full-screen black window with a white
    // border for the gun's camera to find, and player 1's crosshair at the position sent to the gun.
    static class SdlInterface
    {
        private const string SDL = "libSDL2-2.0.so.0";
        private const uint SDL_INIT_VIDEO = 0x20;
        private const uint SDL_WINDOW_SHOWN = 0x4;
        private const uint SDL_WINDOW_FULLSCREEN_DESKTOP = 0x1001;
        /// <summary>
        /// SDL's centred position for display 0, used for the windowed 1280x720 case.
        /// </summary>
        private const int SDL_WINDOWPOS_CENTERED = 0x2FFF0000;

        /// <summary>
        /// Sequential layout matches SDL_Rect's four ints in order, so the struct can pass by ref
        /// and out.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct SDL_Rect { public int x, y, w, h; public SDL_Rect(int x, int y, int w, int h) { this.x = x; this.y = y; this.w = w; this.h = h; } }

        [DllImport(SDL)] private static extern int SDL_Init(uint flags);
        [DllImport(SDL)] private static extern void SDL_Quit();
        [DllImport(SDL)] private static extern IntPtr SDL_GetError();
        [DllImport(SDL)] private static extern int SDL_GetDisplayBounds(int displayIndex, out SDL_Rect rect);
        [DllImport(SDL)] private static extern IntPtr SDL_CreateWindow(string title, int x, int y, int w, int h, uint flags);
        [DllImport(SDL)] private static extern void SDL_DestroyWindow(IntPtr window);
        [DllImport(SDL)] private static extern IntPtr SDL_CreateRenderer(IntPtr window, int index, uint flags);
        [DllImport(SDL)] private static extern void SDL_DestroyRenderer(IntPtr renderer);
        [DllImport(SDL)] private static extern int SDL_GetRendererOutputSize(IntPtr renderer, out int w, out int h);
        [DllImport(SDL)] private static extern int SDL_SetRenderDrawColor(IntPtr renderer, byte r, byte g, byte b, byte a);
        [DllImport(SDL)] private static extern int SDL_RenderClear(IntPtr renderer);
        [DllImport(SDL)] private static extern int SDL_RenderFillRect(IntPtr renderer, ref SDL_Rect rect);
        [DllImport(SDL)] private static extern void SDL_RenderPresent(IntPtr renderer);
        [DllImport(SDL)] private static extern int SDL_PollEvent(byte[] sdlEvent);

        /// <summary>
        /// Records a successful SDL_Init, so EndSDL calls SDL_Quit only after one.
        /// </summary>
        private static bool started = false;
        private static IntPtr window = IntPtr.Zero;
        private static IntPtr renderer = IntPtr.Zero;
        private static int border;
        /// <summary>
        /// 16384 is about half of 32767, so the crosshair starts near the centre, e.g. x 639 of a
        /// 1280-wide output.
        /// </summary>
        private static ushort player1X = 16384;
        private static ushort player1Y = 16384;

        public static void StartSDL(int borderWidth, bool fullScreen)
        {
            // Ending first means a second StartSDL replaces the old window and renderer instead of
            // leaving them open.
            EndSDL();
            if (SDL_Init(SDL_INIT_VIDEO) != 0) throw new Exception("SDL: " + Marshal.PtrToStringAnsi(SDL_GetError()));
            started = true;
            // Full screen is also given the display's own size, for X servers with no window manager.
            var screen = new SDL_Rect(SDL_WINDOWPOS_CENTERED, SDL_WINDOWPOS_CENTERED, 1280, 720);
            // Full screen replaces the centred 1280x720 with display 0's position and size.
            if (fullScreen) SDL_GetDisplayBounds(0, out screen);
            window = SDL_CreateWindow("Lightgun", screen.x, screen.y, screen.w, screen.h,
                                      SDL_WINDOW_SHOWN | (fullScreen ? SDL_WINDOW_FULLSCREEN_DESKTOP : 0));
            // The renderer is tried only with a window, so the check below catches either failure.
            if (window != IntPtr.Zero) renderer = SDL_CreateRenderer(window, -1, 0);
            if (renderer == IntPtr.Zero)
            {
                // The message is read before the teardown makes its own SDL calls.
                string error = Marshal.PtrToStringAnsi(SDL_GetError());
                EndSDL();
                throw new Exception("SDL: " + error);
            }
            border = borderWidth;
            // Draws straight away so the window shows the border before any position arrives.
            UpdateSDL();
        }

        // Position of player 1's crosshair, 0..32767 across and down the screen.
        public static void UpdatePlayer1(ushort x, ushort y)
        {
            player1X = x;
            player1Y = y;
        }

        public static void UpdateSDL()
        {
            // Does nothing before StartSDL or after EndSDL.
            if (renderer == IntPtr.Zero) return;
            int w, h;
            // Drawing follows the renderer's real pixel size, not the size asked for.
            SDL_GetRendererOutputSize(renderer, out w, out h);
            SDL_SetRenderDrawColor(renderer, 255, 255, 255, 255);
            SDL_RenderClear(renderer);
            // White clear, then black inset by border leaves a white frame; 1280x720 with border
            // 20 fills black at 20,20, 1240x680.
            var inside = new SDL_Rect(border, border, w - 2 * border, h - 2 * border);
            SDL_SetRenderDrawColor(renderer, 0, 0, 0, 255);
            SDL_RenderFillRect(renderer, ref inside);
            // Maps 0..32767 onto 0..w-1, so 32767 lands on the last pixel. The product is taken in
            // long so it cannot overflow int.
            int cx = (int)((long)player1X * (w - 1) / 32767);
            int cy = (int)((long)player1Y * (h - 1) / 32767);
            // Arm is h/30 but at least 10. At 720 high it is 24, giving a 49-pixel, 3-pixel-thick
            // cross.
            int arm = Math.Max(10, h / 30);
            var across = new SDL_Rect(cx - arm, cy - 1, 2 * arm + 1, 3);
            var down = new SDL_Rect(cx - 1, cy - arm, 3, 2 * arm + 1);
            SDL_SetRenderDrawColor(renderer, 255, 0, 0, 255);
            SDL_RenderFillRect(renderer, ref across);
            SDL_RenderFillRect(renderer, ref down);
            SDL_RenderPresent(renderer);
            KeyboardPoll();
        }

        // Pumps the window's events so it stays responsive.
        public static void KeyboardPoll()
        {
            if (window == IntPtr.Zero) return;
            // Buffer sized for SDL2's 56-byte SDL_Event union; events are read and discarded.
            byte[] sdlEvent = new byte[56];
            while (SDL_PollEvent(sdlEvent) != 0) { }
        }

        // Harmless when SDL never started or has already ended.
        public static void EndSDL()
        {
            // Renderer goes before its window, then SDL_Quit.
            if (renderer != IntPtr.Zero) SDL_DestroyRenderer(renderer);
            if (window != IntPtr.Zero) SDL_DestroyWindow(window);
            if (started) SDL_Quit();
            // Cleared handles and flag make repeated calls do nothing.
            renderer = IntPtr.Zero;
            window = IntPtr.Zero;
            started = false;
        }
    }
}
