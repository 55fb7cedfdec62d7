/*
 * Cycles a fixed array of images through a callback on a Windows Forms timer, so a caller animates
 * an image by setting Running. Starting the timer resets the position and shows the first frame at
 * once. Each tick then passes the next frame and wraps to the start after the last one. Exceptions
 * thrown during a tick are routed to HandleError, which discards them. Dispose stops and releases
 * the timer and drops the frame and callback references, so the instance is not meant to be
 * restarted afterwards.
 */
using DeviceListResources;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace App.Options
{
    /// <summary>
    /// Cycles through a set of images on a timer.
    /// </summary>
    internal class AnimationTimer : IDisposable
    {
        /// <summary>
        /// Position of the next frame to hand to the callback; Advance keeps it in the range 0 to
        /// frames.Length - 1.
        /// </summary>
        private int index;
        private Image[] frames;
        private ImageHandler callback;
        private Timer timer = new Timer();

        public AnimationTimer(Image[] frames, ImageHandler callback, int interval)
        {
            this.frames = frames;
            this.callback = callback;
            Interval = interval;
            timer.Tick += new EventHandler(OnTick);
        }

        internal int Interval
        {
            get => timer.Interval;
            set => timer.Interval = value;
        }

        internal bool Running
        {
            get => timer.Enabled;
            set
            {
                // Only a real change of state acts, so setting true on a running timer does not
                // restart the sequence.
                if (timer.Enabled != value)
                {
                    timer.Enabled = value;
                    if (value)
                    {
                        // Restarting begins at the first frame and shows it immediately instead of
                        // waiting one full interval for the first tick.
                        index = 0;
                        Advance();
                    }
                }
            }
        }

        private void HandleError(Exception ex)
        {
        }

        internal static AnimationTimer Create(ImageHandler callback)
        {
            // Six frames at 500 ms make a three-second loop; the repeated entry holds that image
            // for two ticks.
            return new AnimationTimer(new Image[]
            {
                ImageResources.Bitmap140,
                ImageResources.Bitmap139,
                ImageResources.Bitmap138,
                ImageResources.Bitmap138,
                ImageResources.Bitmap141,
                ImageResources.Bitmap140
            }, callback, 500);
        }

        private void OnTick(object sender, EventArgs e)
        {
            try
            {
                Advance();
            }
            catch (Exception ex)
            {
                HandleError(ex);
            }
        }

        private void Advance()
        {
            callback(frames[index]);
            index++;
            // With six frames, index runs 0 to 5; after the callback for frame 5 it becomes 6 and
            // resets to 0.
            if (index >= frames.Length)
            {
                index = 0;
            }
        }

        public void Dispose()
        {
            try
            {
                timer.Stop();
                timer.Dispose();
                callback = null;
                frames = null;
            }
            catch
            {
            }
        }
    }
}
