/*
 * Relays toast requests to UI subscribers through three events and handles auto-hide with a
 * one-shot timer. ShowToast raises OnShow and, when autoHide is set, starts the countdown. When
 * the countdown elapses, OnHide is raised from the timer's Elapsed callback. UpdateToast and
 * HideToast just raise their events.
 */
using System;
using System.Timers;

namespace CloudDriveWasm
{
    public class ToastService : IDisposable
    {
        private System.Timers.Timer Countdown;

        public event Action<string, string, ToastLevel, bool> OnShow;
        public event Action<string, string> OnUpdate;
        public event Action OnHide;

        public ToastService()
        {
            Countdown = new System.Timers.Timer();
            Countdown.Elapsed += HideToast;
            // With AutoReset off, each Start fires Elapsed only once.
            Countdown.AutoReset = false;
        }

        public void ShowToast(string title, string message, ToastLevel level = ToastLevel.Info, bool autoHide = true, int seconds = 5)
        {
            OnShow?.Invoke(title, message, level, autoHide);
            if (autoHide)
            {
                StartCountdown(seconds);
            }
        }

        /// <summary>
        /// Hiding by hand does not stop a countdown that is already running, which will still raise
        /// OnHide later.
        /// </summary>
        public void HideToast()
        {
            OnHide?.Invoke();
        }

        private void StartCountdown(int seconds)
        {
            // Converts seconds to milliseconds, so 5 becomes 5000. Zero or negative seconds give
            // an interval that Timer rejects with an exception.
            Countdown.Interval = seconds * 1000;
            Countdown.Start();
        }

        private void HideToast(object source, ElapsedEventArgs args)
        {
            OnHide?.Invoke();
        }

        public void UpdateToast(string title, string message)
        {
            OnUpdate?.Invoke(title, message);
        }

        public void Dispose()
        {
            Countdown?.Dispose();
        }
    }
}
