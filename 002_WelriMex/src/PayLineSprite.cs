/*
 * Shows one segment of a pay line as a filled UI Image: a cap at a cell, or a straight or diagonal
 * piece between two neighbouring wheels. EnablePayLine and EnablePayLineCoroutine pick the sprite
 * type from the two row numbers, then set sprite, x, y and mirroring in that order. The coroutine
 * version grows fillAmount from 0 instead of showing the segment at once. The segment counts as
 * free while its image has no sprite.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using PelbeLor.Library;

public class PayLineSprite : MonoBehaviour
{
    [SerializeField]
    private bool m_isLeft;

    private Image m_image = null;
    private Sprite[] m_sprites = null;

    private SpriteType spriteType = SpriteType.Default;
    private int currentSlotNumber = 0;
    private int nextSlotNumber = 0;

    /// <summary>
    /// Offsets added to the cell origin per sprite type; diagonals also shift up or down by about
    /// half of the 112-unit row so they sit between two rows.
    /// </summary>
    private readonly float m_leftDefaultSpriteMarginPosX = -13.0f;
    private readonly float m_rightDefaultSpriteMarginPosX = 19.0f;
    private readonly float m_straightSpriteMarginPosX = 63.0f;
    private readonly float m_diagonalSpriteMarginPosX = 63.0f;
    private readonly float m_diagonalUpMarginPosY = 57.0f;
    private readonly float m_diagonalDownMarginPosY = -55.0f;
    
    private enum SpriteType
    {
        Default,
        Straight,
        Diagonal_Up,
        Diagonal_Down
    }

    public void Initialize()
    {
        cachingComponents();
        loadSprites();
        DisablePayLine();
    }

    private void cachingComponents()
    {
        m_image = transform.FindChild("Image Border").GetComponent<Image>();
    }

    private void loadSprites()
    {
        // Indexed by SpriteType order; both diagonals share one sprite, and setImageRotation
        // mirrors it for Diagonal_Up.
        m_sprites = new Sprite[4];
        m_sprites[0] = ResourceManager.Instance.Load<Sprite>("Sprites/SlotIcons/line_01");
        m_sprites[1] = ResourceManager.Instance.Load<Sprite>("Sprites/SlotIcons/line_03");
        m_sprites[2] = ResourceManager.Instance.Load<Sprite>("Sprites/SlotIcons/line_02");
        m_sprites[3] = m_sprites[2];
    }

    public bool IsUsable()
    {
        return (m_image.sprite == null);
    }

    public void EnablePayLine(int wheelNumber, int currentSlotNumber, int nextSlotNumber)
    {
        this.currentSlotNumber = currentSlotNumber;
        this.nextSlotNumber = nextSlotNumber;

        spriteType = getSpriteType(currentSlotNumber, nextSlotNumber);
        m_image.fillAmount = 1;

        setImageSprite(spriteType);
        setImagePositionX(spriteType, wheelNumber);
        setImagePositionY(spriteType, currentSlotNumber);
        setImageRotation(spriteType);
    }

    public IEnumerator EnablePayLineCoroutine(int wheelNumber, int currentSlotNumber, int nextSlotNumber, float speed)
    {
        this.currentSlotNumber = currentSlotNumber;
        this.nextSlotNumber = nextSlotNumber;

        m_image.fillAmount = 0;
        spriteType = getSpriteType(currentSlotNumber, nextSlotNumber);

        setImageSprite(spriteType);
        setImagePositionX(spriteType, wheelNumber);
        setImagePositionY(spriteType, currentSlotNumber);
        setImageRotation(spriteType);

        while (m_image.fillAmount < 1)
        {
            // Each frame adds deltaTime*480*speed; at 60 fps, speed 0.01 adds 0.08, so the fill
            // takes 13 frames, while speed 1 completes in one frame.
            m_image.fillAmount += Time.deltaTime * 480 * speed;
            yield return null;
        }

        // Snaps to exactly 1 after the last step.
        m_image.fillAmount = 1;
    }

    /// <summary>
    /// A nextSlotNumber of -1 marks a cap. Rows go downward on screen, so moving from row 1 to row
    /// 2 gives Diagonal_Down and from row 2 to row 1 gives Diagonal_Up.
    /// </summary>
    private SpriteType getSpriteType(int currentSlotNumber, int nextSlotNumber)
    {
        SpriteType spriteType = SpriteType.Default;
        if ((!m_isLeft) && (nextSlotNumber != -1))
        {
            if (currentSlotNumber == nextSlotNumber)
            {
                spriteType = SpriteType.Straight;
            }
            else
            {
                spriteType = (currentSlotNumber < nextSlotNumber) ? SpriteType.Diagonal_Down : SpriteType.Diagonal_Up;
            }
        }

        return spriteType;
    }

    private void setImageSprite(SpriteType spriteType)
    {
        m_image.EnableSprite(m_sprites[(int)spriteType], true, 1f, 1f);
    }

    /// <summary>
    /// Example: a Diagonal_Down at wheel 1 gives -240 + 120 + 63 = -57; a right cap at wheel 2
    /// gives 0 + 19 = 19.
    /// </summary>
    private void setImagePositionX(SpriteType spriteType, int wheelNumber)
    {
        float posX = 0;
        posX -= 240;
        posX += 120 * wheelNumber;
        posX += getMarginPosXForSpriteType(spriteType);

        changeImageAnchoredPositionX(posX);
    }

    private float getMarginPosXForSpriteType(SpriteType spriteType)
    {
        float posX = 0;

        if (spriteType == SpriteType.Straight)
        {
            posX = m_straightSpriteMarginPosX;
        }
        else if (spriteType == SpriteType.Diagonal_Up || spriteType == SpriteType.Diagonal_Down)
        {
            posX = m_diagonalSpriteMarginPosX;
        }
        else if (spriteType == SpriteType.Default)
        {
            posX = (m_isLeft) ? m_leftDefaultSpriteMarginPosX : m_rightDefaultSpriteMarginPosX;
        }

        return posX;
    }

    private void changeImageAnchoredPositionX(float x)
    {
        m_image.rectTransform.anchoredPosition = new Vector2(x, m_image.rectTransform.anchoredPosition.y);
    }

    /// <summary>
    /// Example: a Diagonal_Down at slot 0 gives 224 - 55 = 169.
    /// </summary>
    private void setImagePositionY(SpriteType spriteType, int slotNumber)
    {
        float posY = 0;
        posY += 224;
        posY -= 112 * slotNumber;
        posY += getMarginPosYForSpriteType(spriteType);

        changeImageAnchoredPositionY(posY);
    }

    private float getMarginPosYForSpriteType(SpriteType spriteType)
    {
        float posY = 0;

        if (spriteType == SpriteType.Diagonal_Up)
        {
            posY += m_diagonalUpMarginPosY;
        }
        else if (spriteType == SpriteType.Diagonal_Down)
        {
            posY += m_diagonalDownMarginPosY;
        }

        return posY;
    }

    private void changeImageAnchoredPositionY(float y)
    {
        m_image.rectTransform.anchoredPosition = new Vector2(m_image.rectTransform.anchoredPosition.x, y);
    }

    /// <summary>
    /// Diagonal_Up pieces and right-hand caps are mirrored with x scale -1. Their fill origin
    /// switches to Right so that, after the flip, they fill from the same screen side as the
    /// unmirrored pieces.
    /// </summary>
    private void setImageRotation(SpriteType spriteType)
    {
        Vector3 localScale = new Vector3(1, 1, 1);

        if ((spriteType == SpriteType.Diagonal_Up) || ((spriteType == SpriteType.Default) && (!m_isLeft)))
        {
            localScale = new Vector3(-1, 1, 1);
            setImageFillType(true);
        }
        else
        {
            setImageFillType(false);

        }

        m_image.rectTransform.localScale = localScale;
    }

    private void setImageFillType(bool isLeft)
    {
        m_image.fillOrigin = (isLeft) ? (int)Image.OriginHorizontal.Right : (int)Image.OriginHorizontal.Left;
    }

    public void DisablePayLine()
    {
        m_image.DisableSprite();
    }

    /// <summary>
    /// Keeps the segment visible but at half alpha.
    /// </summary>
    public void AttachAlphaColor()
    {
        m_image.color = new Color(1f, 1f, 1f, 0.5f);
    }
}
