using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// A spawned battle effect: plays its clip under a parent at an offset, then goes inactive (free for
/// EffectManager to hand out again) and calls back after lifeTime seconds.
/// </summary>
public class EffectBase : MonoBehaviour
{
    public float lifeTime = 1.0f;

    public void Play(string clipName, Vector3 position, Transform parent = null, Action endAction = null)
    {
        if (parent != null)
        {
            transform.SetParent(parent, false);
        }
        transform.localPosition += position;

        Animator animator = GetComponent<Animator>();
        if (animator != null)
        {
            animator.Play(clipName, 0, 0f);
        }

        StopAllCoroutines();
        StartCoroutine(end(endAction));
    }

    private IEnumerator end(Action endAction)
    {
        yield return new WaitForSeconds(lifeTime);
        gameObject.SetActive(false);
        if (endAction != null)
        {
            endAction();
        }
    }
}
