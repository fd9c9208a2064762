using System;
using System.Collections;
using UnityEngine;

namespace PelbeLor.Library
{
    /// <summary>
    /// Calls an action once after a time in seconds, counted frame by frame from the next frame on. Scaled by
    /// Time.timeScale unless isTimeScale is false.
    /// </summary>
    public class UpdateTimer
    {
        public void Start(float time, Action callback, bool isTimeScale = true)
        {
            CoroutineRunner.Instance.StartCoroutine(run(time, callback, isTimeScale));
        }

        private IEnumerator run(float time, Action callback, bool isTimeScale)
        {
            float elapsed = 0f;
            do
            {
                yield return null;
                elapsed += isTimeScale ? Time.deltaTime : Time.unscaledDeltaTime;
            }
            while (elapsed < time);

            if (callback != null)
            {
                callback();
            }
        }
    }
}
