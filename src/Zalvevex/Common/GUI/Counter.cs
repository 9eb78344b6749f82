/*
 * Countdown label. Set stores the target and draws at once; each Update subtracts UnbiasedTime's
 * now, clamps negatives to zero, and prints whole hours, then minutes and seconds.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Zalvevex.Common.GUI
{
    /// <summary>
    /// Shows the time left until the set time as hours:minutes:seconds.
    /// </summary>
    public class Counter : MonoBehaviour
    {
        public Text text;
        DateTime _time;

        public void Set(DateTime time, bool countdown)
        {
            _time = time;
            Update();
        }

        void Update()
        {
            var left = _time - UnbiasedTime.Instance.Now();
            if (left < TimeSpan.Zero)
            {
                left = TimeSpan.Zero;
            }
            // For example, 26h 5m 9s left shows 26:05:09.
            text.text = $"{(int)left.TotalHours:00}:{left:mm\\:ss}";
        }
    }
}
