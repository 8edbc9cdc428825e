/*
 * Plays a sprite-swap animation on the attached SpriteRenderer. Start caches the renderer and
 * turns framerate into seconds per frame, and Update moves to the next frame each time that much
 * time has built up. When a non-looping run ends, it notifies the callback and can then destroy or
 * deactivate its GameObject.
 */
using UnityEngine;

public class SpriteAni : MonoBehaviour
{
    public delegate void OnAniFinished(GameObject g);
    public bool loop;
    public bool InVisibleAfterAni;
    public bool destoryAfterAni = true;
    public Sprite[] frames;
    public int framerate = 10;
    public OnAniFinished OnAniFinishedCallback;
    SpriteRenderer mUnitySprite;
    int mIndex;
    float mDelta;
    float rate;
    bool updatedone;
    static public SpriteAni sprAni;

    /// <summary>
    /// Cache the script and the sprite.
    /// </summary>

    void Start ()
    {
        mUnitySprite = GetComponent<SpriteRenderer>();
        // With framerate 10 this gives 0.1 seconds per frame.
        rate = 1f/framerate;
        // The static field holds whichever instance ran Start last.
        sprAni = this;

    }

    /// <summary>
    /// Advance the sprite animation process.
    /// </summary>

    void Update ()
    {
        if (updatedone)
            return;
        if (frames.Length > 1 && Application.isPlaying && framerate > 0f)
        {
            mDelta += Time.deltaTime;

            // The comparison is strict and the leftover time is dropped on reset, so each frame
            // stays on screen for at least rate seconds.
            if (rate < mDelta)
            {
                mDelta = 0f;
                if (++mIndex >= frames.Length)
                {
                    if (loop)
                    {
                        mIndex = 0;
                    }
                    else
                    {
                        updatedone = true;
                        if (OnAniFinishedCallback != null)
                            OnAniFinishedCallback(gameObject);
                        if (destoryAfterAni) {
                            Destroy(gameObject);
                        }
                        if (InVisibleAfterAni) {
                            // Clearing updatedone and rewinding mIndex lets the animation play
                            // again once the object is reactivated, and the check below then shows
                            // frame 0.
                            updatedone = false;
                            gameObject.SetActive(false);
                            mIndex = 0;
                        }

                    }
                }

                // After a non-looping finish mIndex equals frames.Length, so this check skips the
                // out-of-range frame.
                if (mIndex < frames.Length && mUnitySprite != null)
                    mUnitySprite.sprite = frames[mIndex];
            }
        }
    }
}
