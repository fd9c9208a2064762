/*
 * Represents one character slot on the selection screen. Initialize must run first: it finds child
 * objects by fixed path names and caches their components. SetCharacterData stores the data id and
 * data, writes the localized name and loads the face and background sprites by id. EnableSlot and
 * DisableSlot switch between the name and notice child groups and between the default and
 * grayscale materials, and IsSelected toggles the border.
 */
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.UI;

using WelriMex.Logic;

using PelbeLor.Library;


public class UICharacterSelectionCharacterSlot : MonoBehaviour
{
    /// <summary>
    /// Indexed by data id minus one, so the list needs an entry for each id a slot may receive.
    /// </summary>
    [SerializeField]
    List<Sprite> m_backgroundSprites;

    Image m_backgroundImage;
    Image m_characterFaceImage;
    Image m_enableBorderImage;


    GameObject m_enableObjectParent;
    Text m_characterName;
    Text m_characterNameShadow;


    GameObject m_disableObjectParent;
    Text m_description;
    Text m_descriptionShadow;


    int m_dataId;
    CharacterData m_data;


    bool m_isSelected;


    [SerializeField]
    Material m_materialGrayscale;


    public void Initialize()
    {
        cachingComponents();
    }


    /// <summary>
    /// Each path must match the slot hierarchy, or the chained call throws. The "Text Shadow" child
    /// holds the shadow text and its child "Text" holds the main text.
    /// </summary>
    void cachingComponents()
    {
        var trSlot = transform;


        // 배경.
        m_backgroundImage = trSlot.GetComponent<Image>();


        // 캐릭터 얼굴.
        m_characterFaceImage = trSlot.FindChild("Image Character Face").GetComponent<Image>();


        // 선택 시 표시되는 테두리.
        m_enableBorderImage = trSlot.FindChild("Image Enable Border").GetComponent<Image>();


        // 이름 표시 오브젝트.
        m_enableObjectParent = trSlot.FindChild("Enable Slot Objects").gameObject;
        m_characterName = trSlot.FindChild("Enable Slot Objects/Text Shadow/Text").GetComponent<Text>();
        m_characterNameShadow = trSlot.FindChild("Enable Slot Objects/Text Shadow").GetComponent<Text>();


        // 선택 불가능 설명 표시 오브젝트.
        m_disableObjectParent = trSlot.FindChild("Disable Slot Objects").gameObject;
        m_description = trSlot.FindChild("Disable Slot Objects/Text Shadow/Text").GetComponent<Text>();
        m_descriptionShadow = trSlot.FindChild("Disable Slot Objects/Text Shadow").GetComponent<Text>();
    }


    public int GetDataId()
    {
        return m_dataId;
    }

    public CharacterData GetData()
    {
        return m_data;
    }


    public void SetCharacterData(int dataId, CharacterData data)
    {
        m_dataId = dataId;
        m_data = data;


        setCharacterName(TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString(data.name));


        setFaceImage(dataId);
    }


    void setCharacterName(string name)
    {
        m_characterName.text = name;
        m_characterNameShadow.text = name;
    }


    void setFaceImage(int dataId)
    {
        // The id is padded to two digits, so 7 loads "Sprites/Characters/char_07".
        m_characterFaceImage.EnableSprite(TMonoSingleton<ResourceManager>.Instance.Load<Sprite>(string.Format("Sprites/Characters/char_{0:00}", dataId)), true);
        m_backgroundImage.EnableSprite(m_backgroundSprites[dataId-1], false);
    }


    public void EnableSlot()
    {
        m_disableObjectParent.SetActive(false);
        m_enableObjectParent.SetActive(true);


        setWhiteColor();
    }


    /// <summary>
    /// The setter redraws the border on every assignment, even when the value is unchanged.
    /// </summary>
    public bool IsSelected
    {
        get
        {
            return m_isSelected;
        }

        set
        {
            m_isSelected = value;
            displayEnableBorder(m_isSelected);
        }
    }

    void displayEnableBorder(bool display)
    {
        m_enableBorderImage.enabled = display;
    }


    /// <summary>
    /// A null material makes the Images fall back to their default UI material, undoing
    /// setGrayColor.
    /// </summary>
    public void setWhiteColor()
    {
        Material material = null;


        m_backgroundImage.material = material;
        m_characterFaceImage.material = material;
    }


    public void DisableSlot()
    {
        m_enableObjectParent.SetActive(false);
        m_disableObjectParent.SetActive(true);


        setGrayColor();
    }

    void setGrayColor()
    {
        Material material = m_materialGrayscale;


        m_backgroundImage.material = material;
        m_characterFaceImage.material = material;
    }


    /// <summary>
    /// Only the main text takes the color; the shadow keeps its own.
    /// </summary>
    public void SetDescriptionText(string description, Color textColor)
    {
        m_description.text = description;
        m_descriptionShadow.text = description;
        m_description.color = textColor;
    }
}
