/*
 * Draws winning pay lines and cell highlight borders over a slot grid whose columns start at x =
 * -240 in 120-unit steps and whose rows start at y = 224 in 112-unit steps. Initialize looks up
 * three groups of six PayLineSprite segments and twenty focus images once, and they are reused
 * after that. A group counts as free while its first segment reports IsUsable, and a focus image
 * counts as free while it is disabled. DrawPayLineInfo starts a coroutine that claims free
 * borders, dims the lines already showing and waits for a free group. That coroutine then draws
 * the line, invokes the callback and releases the group and borders. The public border methods and
 * DrawFocusLine set the same images and group 0 directly, outside that claim-and-release flow.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;
using UnityEngine.UI;

public class PayLineRenderer : MonoBehaviour
{   
    private List<PayLineInfo> m_payLineList = null;

    /// <summary>
    /// Maps a (wheel, slot) pair to its SlotRenderer; it must be set through SetGetSlotRendererFunc
    /// before playOrStopSlotAnimation runs, which calls it with no null check.
    /// </summary>
    private Func<int, int, SlotRenderer> GetSlotRenderer = null;
    /// <summary>
    /// Outer index picks one of three groups, inner index one of six segments: 0 is the start cap,
    /// connectors sit from 1 upward, and the end cap lands at the index equal to the combo length.
    /// </summary>
    private List<List<PayLineSprite>> m_payLineSprites = null;
    /// <summary>
    /// Twenty highlight frames; findNextFreeBorderImages treats a disabled image as free.
    /// </summary>
    private List<Image> m_focusImages = null;
    private readonly float m_kMaxPayLineDrawingSpeed = 600;
 
    private Image m_backgroundAlphaImage = null;

    public void Initialize(SlotMachineRenderer slotMachineRenderer)
    {
        // Order matters: the images must be cached before disableSlotFocusBorders walks
        // m_focusImages.
        cachingComponent();
        disableSlotFocusBorders();
    }

    private void cachingComponent()
    {
        m_backgroundAlphaImage = transform.FindChild("Image Background").GetComponent<Image>();
        
        m_payLineSprites = new List<List<PayLineSprite>>();
        const int payLingCount = 3;
        const int maxPayLineSpriteCount = 6;

        for (int i = 0; i < payLingCount; ++i)
        {
            m_payLineSprites.Add(new List<PayLineSprite>());
            for (int j = 0; j < maxPayLineSpriteCount; ++j)
            {    
                // The child must exist for every i in 0..2 and j in 0..5, e.g. "PayLineSprites
                // (1)/PayLineSprite (4)"; each segment is initialized here, which also hides it.
                PayLineSprite paylineSprite = transform.FindChild(string.Format("PayLineSprites ({0})/PayLineSprite ({1})", i, j)).GetComponent<PayLineSprite>();
                paylineSprite.Initialize();
                m_payLineSprites[i].Add(paylineSprite);
            }
        }

        m_focusImages = new List<Image>();
        const int focusImageCount = 20;

        for (int i = 0; i < focusImageCount; ++i)
        {
            // Children are named "Image Focus (0)" through "Image Focus (19)".
            Image image = transform.FindChild("Image Focus (" + i + ")").GetComponent<Image>();
            m_focusImages.Add(image);
        }
    }

    public void SetGetSlotRendererFunc(Func<int, int, SlotRenderer> getSlotRenderer)
    {
        GetSlotRenderer = getSlotRenderer;
    }

    /// <summary>
    /// Always takes the instant drawFastPayline path; the call returns at once and done runs later
    /// from the coroutine, after the hold delay.
    /// </summary>
    public void DrawPayLineInfo(int wheelIndex, PayLineInfo payLine, bool isPaylineSpeedUpMode, int payLineCount, Action done)
    {
        StartCoroutine(drawFastPayline(wheelIndex, isPaylineSpeedUpMode, payLine, done));
    }

    public void CancelDrawingPayLine()
    {
        // Halts every pending draw coroutine on this component, so their done callbacks and their
        // own cleanup never run; segments are hidden below, but focus borders stay enabled until a
        // border-disabling method is called.
        StopAllCoroutines();

        for (int payLineSpritesIndex = 0; payLineSpritesIndex < m_payLineSprites.Count; ++payLineSpritesIndex)
        {
            for (int i = 0; i < m_payLineSprites[payLineSpritesIndex].Count; ++i)
            {
                m_payLineSprites[payLineSpritesIndex][i].DisablePayLine();
            }
        }
    }

    public void DisplayBackgroundAlphaImage(bool display)
    {
        m_backgroundAlphaImage.enabled = display;
    }

    /// <summary>
    /// Hides all six segments of one group; an index outside 0..2 throws from the list indexer.
    /// </summary>
    public void DisablePayLine(int paylineSpriteIndex)
    {   
        for (int i = 0; i < m_payLineSprites[paylineSpriteIndex].Count; ++i)
        {
            m_payLineSprites[paylineSpriteIndex][i].DisablePayLine();
        }
    }

    private IEnumerator drawPayLine(int wheelIndex, PayLineInfo payLine, float speed, Action done)
    {
        // Borders are claimed before waiting for a free group, so they show at once even if the
        // line itself has to wait.
        List<Image> focusImages = findNextFreeBorderImages(payLine.comboValue);
        drawSlotFocusBorder(focusImages, payLine);
        // Dims the lines still on screen before the new group is picked.
        attachAlphaToPaylineSprites();

        int paylineSpriteIndex = findNextFreePaylineSpriteIndex();

        // Polls once per frame until some group's first segment is free; with all three groups
        // busy the coroutine just keeps waiting.
        while (paylineSpriteIndex == -1)
        {
            yield return null;
            paylineSpriteIndex = findNextFreePaylineSpriteIndex();
        }

        // Waits for the whole line to grow segment by segment.
        yield return StartCoroutine(drawPayLine(payLine, speed, paylineSpriteIndex));
        
        // Hold time shrinks as speed grows: speed 0.5 keeps the finished line for 0.3 s.
        yield return new WaitForSeconds(0.15f / speed);
        disableSlotFocusBorders(focusImages);
        DisablePayLine(paylineSpriteIndex);

        // Cleanup has already run here, so done sees the group and borders released.
        if (done != null)
        {
            done();
        }
    }

    private IEnumerator drawFastPayline(int wheelIndex, bool isPaylineSpeedUpMode, PayLineInfo payLine, Action done)
    {
        List<Image> focusImages = findNextFreeBorderImages(payLine.comboValue);
        drawSlotFocusBorder(focusImages, payLine);
        attachAlphaToPaylineSprites();

        int paylineSpriteIndex = findNextFreePaylineSpriteIndex();

        while (paylineSpriteIndex == -1)
        {
            yield return null;
            paylineSpriteIndex = findNextFreePaylineSpriteIndex();
        }

        drawFastPayLine(payLine, paylineSpriteIndex);

        // Hold before the callback: 0.01 s in speed-up mode, otherwise 0.3 s.
        yield return new WaitForSeconds((isPaylineSpeedUpMode) ? 0.01f : 0.3f);

        // done runs before cleanup, so if it synchronously starts another pay line, that call
        // still sees these borders enabled and this group busy and takes other ones.
        if (done != null)
        {
            done();
        }

        disableSlotFocusBorders(focusImages);
        DisablePayLine(paylineSpriteIndex);
    }

    /// <summary>
    /// Returns the lowest group index whose first segment is usable, or -1 when all three are busy;
    /// only segment 0 is checked.
    /// </summary>
    private int findNextFreePaylineSpriteIndex()
    {
        int paylineSpriteIndex = -1;
        for (int i = 0; i < m_payLineSprites.Count; ++i)
        {
            if (m_payLineSprites[i][0].IsUsable())
            {
                paylineSpriteIndex = i;
                break;
            }
        }

        return paylineSpriteIndex;
    }

    /// <summary>
    /// Sets half alpha on every in-use segment of each group whose first segment is in use; free
    /// groups are skipped.
    /// </summary>
    private void attachAlphaToPaylineSprites()
    {
        for (int i = 0; i < m_payLineSprites.Count; ++i)
        {
            if (!m_payLineSprites[i][0].IsUsable())
            {
                for (int j = 0; j < m_payLineSprites[i].Count; ++j)
                {   
                    if (!m_payLineSprites[i][j].IsUsable())
                    {
                        m_payLineSprites[i][j].AttachAlphaColor();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Collects disabled images in list order until count are found, returning fewer if not enough
    /// are free. Because the size check follows the add, it still returns one image for count 0 or
    /// below when any is free. Example: count 3 with images 0 and 2 enabled yields images 1, 3 and
    /// 4. Nothing is enabled here; drawSlotFocusBorder does that.
    /// </summary>
    private List<Image> findNextFreeBorderImages(int count)
    {
        List<Image> images = new List<Image>();

        for (int i = 0; i < m_focusImages.Count; ++i)
        {
            if (!m_focusImages[i].enabled)
            {
                images.Add(m_focusImages[i]);

                if (images.Count >= count)
                {
                    break;
                }
            }
        }

        return images;
    }

    /// <summary>
    /// Uses the image at index wheelIndex alone, not the wheel*kSlotCount+slot index of DrawBorder,
    /// and moves it to the cell; e.g. wheel 2, slot 1 gives (0, 112).
    /// </summary>
    public void DrawFocusBorder(int wheelIndex, int slotIndex)
    {
        m_focusImages[wheelIndex].enabled = true;

        float posX = -240 + 120 * wheelIndex;
        float posY = 224 - 112 * slotIndex;
        m_focusImages[wheelIndex].rectTransform.anchoredPosition = new Vector3(posX, posY);
    }

    /// <summary>
    /// Lays one step of a line into group 0 without claiming it. For wheel 0 it also places the
    /// start cap; segment wheelIndex+1 then joins this wheel to the next, and segment wheelIndex+2
    /// holds a provisional end cap. Calling it for wheels 0, 1, 2 in turn lets each connector
    /// overwrite the previous end cap, since both use the same index. A wheelIndex above 3 runs
    /// past the six segments.
    /// </summary>
    public void DrawFocusLine(int wheelIndex, int slotIndex, int nextSlotIndex)
    {
        const int paylineSpritesIndex = 0;
        if (wheelIndex == 0)
        {
            m_payLineSprites[paylineSpritesIndex][0].EnablePayLine(wheelIndex, slotIndex, -1);
        }

        m_payLineSprites[paylineSpritesIndex][wheelIndex + 1].EnablePayLine(wheelIndex, slotIndex, nextSlotIndex);
        m_payLineSprites[paylineSpritesIndex][wheelIndex + 2].EnablePayLine(wheelIndex + 1, nextSlotIndex, -1);
    }

    /// <summary>
    /// Enables one image per cell at index wheel*kSlotCount + slot, so the whole grid has to fit in
    /// the twenty images.
    /// </summary>
    public void DrawAllBorder()
    {   
        for (int wheelIndex = 0; wheelIndex < SlotMachine.kWheelCount; ++wheelIndex)
        {
            for (int slotIndex = 0; slotIndex < SlotMachine.kSlotCount; ++slotIndex)
            {
                m_focusImages[wheelIndex * SlotMachine.kSlotCount + slotIndex].enabled = true;

                float posX = -240 + 120 * wheelIndex;
                float posY = 224 - 112 * slotIndex;
                m_focusImages[wheelIndex * SlotMachine.kSlotCount + slotIndex].rectTransform.anchoredPosition = new Vector3(posX, posY);
            }
        }
    }

    public void DisableAllBorder()
    {
        foreach(Image image in m_focusImages)
        {
            image.enabled = false;
        }
    }

    /// <summary>
    /// Each tuple is (wheel, slot) and uses the same index scheme as DrawAllBorder, so
    /// DisableBorder with the same list turns exactly these images off.
    /// </summary>
    public void DrawBorder(List<Tuple<int, int>> drawBorderList)
    {   
        foreach (Tuple<int, int> tuple in drawBorderList)
        {
            var wheelIndex = tuple.Item1;
            var slotIndex = tuple.Item2;
            m_focusImages[wheelIndex * SlotMachine.kSlotCount + slotIndex].enabled = true;
            
            float posX = -240 + 120 * wheelIndex;
            float posY = 224 - 112 * slotIndex;
            m_focusImages[wheelIndex * SlotMachine.kSlotCount + slotIndex].rectTransform.anchoredPosition = new Vector3(posX, posY);
        }
    }

    public void DisableBorder(List<Tuple<int, int>> drawBorderList)
    {
        foreach (Tuple<int, int> tuple in drawBorderList)
        {
            var wheelIndex = tuple.Item1;
            var slotIndex = tuple.Item2;
            m_focusImages[wheelIndex * SlotMachine.kSlotCount + slotIndex].enabled = false;
        }
    }

    /// <summary>
    /// Pairs the w-th claimed image with wheel w at row comboArray[w]; wheels past the number of
    /// claimed images get no border.
    /// </summary>
    private void drawSlotFocusBorder(List<Image> focusImages, PayLineInfo payline)
    {
        for (int wheelIndex = 0; wheelIndex < payline.comboArray.Length; ++wheelIndex)
        {
            if (wheelIndex < focusImages.Count)
            {
                focusImages[wheelIndex].enabled = true;

                int slotIndex = payline.comboArray[wheelIndex];
                float posX = -240 + 120 * wheelIndex;
                float posY = 224 - 112 * slotIndex;

                focusImages[wheelIndex].rectTransform.anchoredPosition = new Vector3(posX, posY);
            }
        }
    }

    /// <summary>
    /// Looks up each (wheel, row) of the combo through GetSlotRenderer and plays or stops that
    /// slot's win animation.
    /// </summary>
    private void playOrStopSlotAnimation(PayLineInfo payline, bool play)
    {
        for (int wheelIndex = 0; wheelIndex < payline.comboArray.Length; ++wheelIndex)
        {
            int wheelIndex2 = wheelIndex;
            int slotIndex = payline.comboArray[wheelIndex];

            if (play)
            {
                GetSlotRenderer(wheelIndex2, slotIndex).PlaySlotWinAnimation();
            }
            else
            {
                GetSlotRenderer(wheelIndex2, slotIndex).StopSlotWinAnimation();
            }
        }
    }

    private void disableSlotFocusBorders(List<Image> focusImages)
    {
        for (int i = 0; i < focusImages.Count; ++i)
        {
            focusImages[i].enabled = false;
        }
    }

    /// <summary>
    /// Turns off all twenty images; Initialize uses it so no borders show at start.
    /// </summary>
    private void disableSlotFocusBorders()
    {
        for (int i = 0; i < m_focusImages.Count; ++i)
        {
            m_focusImages[i].enabled = false;
        }
    }

    /// <summary>
    /// Each yield return StartCoroutine waits for that segment's fill to finish, so segments grow
    /// one after another. For a 3-entry combo, segment 0 is the cap at wheel 0, segment 1 joins
    /// wheels 0 and 1, and segment 2 joins wheels 1 and 2. Segment 3 is then the end cap at wheel
    /// 2. Combos with fewer than two entries draw nothing.
    /// </summary>
    private IEnumerator drawPayLine(PayLineInfo payline, float speed, int paylineSpritesIndex)
    {
        if (payline.comboArray.Length > 1)
        {
            yield return StartCoroutine(m_payLineSprites[paylineSpritesIndex][0].EnablePayLineCoroutine(0, payline.comboArray[0], -1, speed));
            int wheelIndex = 0;
            // Runs for wheelIndex 0 to 4 but acts only while wheelIndex+1 is inside the combo.
            while (wheelIndex < m_payLineSprites[paylineSpritesIndex].Count - 1)
            {
                int nextWheelIndex = wheelIndex + 1;
                int payLineIndex = nextWheelIndex;
                if (payLineIndex < payline.comboArray.Length)
                {
                    yield return StartCoroutine(m_payLineSprites[paylineSpritesIndex][payLineIndex].EnablePayLineCoroutine(wheelIndex, payline.comboArray[wheelIndex], payline.comboArray[nextWheelIndex], speed));

                    if (payLineIndex == payline.comboArray.Length - 1)
                    {
                        yield return StartCoroutine(m_payLineSprites[paylineSpritesIndex][payLineIndex + 1].EnablePayLineCoroutine(wheelIndex + 1, payline.comboArray[nextWheelIndex], -1, speed));

                        int addIndex = 0;
                        // Maps combo length to an offset for the clip enum: 2→0, 3→2, 4→4, 5→7;
                        // any other length keeps 0.
                        switch (payline.comboArray.Length)
                        {
                            case 2:
                                addIndex = 0;
                                break;
                            case 3:
                                addIndex = 2;
                                break;
                            case 4:
                                addIndex = 4;
                                break;
                            case 5:
                                addIndex = 7;
                                break;
                        }

                        // e.g. a 3-entry combo plays clip type 3 + 2 = 5.
                        SlotMachineAudioClipType clipType = (SlotMachineAudioClipType)(3 + addIndex);
                        SoundManager.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(clipType), null, 1f, -1f, false, 0f);
                    }
                }

                wheelIndex++;
            }
        }
    }

    /// <summary>
    /// Same segment layout as the animated drawPayLine, but every segment is filled at once and the
    /// method returns without yielding.
    /// </summary>
    private void drawFastPayLine(PayLineInfo payline, int paylineSpriteIndex)
    {
        if (payline.comboArray.Length > 1)
        {
            m_payLineSprites[paylineSpriteIndex][0].EnablePayLine(0, payline.comboArray[0], -1);
            for (int wheelIndex = 0; wheelIndex < m_payLineSprites[paylineSpriteIndex].Count - 1; ++wheelIndex)
            {
                int paylineIndex = wheelIndex + 1;
                int arrayIndex = paylineIndex;
                if (arrayIndex < payline.comboArray.Length)
                {
                    m_payLineSprites[paylineSpriteIndex][arrayIndex].EnablePayLine(wheelIndex, payline.comboArray[wheelIndex], payline.comboArray[paylineIndex]);

                    if (arrayIndex == payline.comboArray.Length - 1)
                    {
                        m_payLineSprites[paylineSpriteIndex][arrayIndex + 1].EnablePayLine(wheelIndex + 1, payline.comboArray[paylineIndex], -1);

                        // Here the offset is simply length-1: a 3-entry combo gives 3 + 2 = 5.
                        SlotMachineAudioClipType clipType = (SlotMachineAudioClipType)(3 + payline.comboArray.Length - 1);
                        SoundManager.Instance.PlaySFX(DCAudioClipBox.GetAudioClip(clipType), null, 1f, -1f, false, 0f);
                    }
                }
            }
        }
    }
}
