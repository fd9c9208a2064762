/*
 * Shows the buffs and debuffs on the player and enemy sides as icons drawn from fixed pools of
 * scene objects. AddBuffIcon routes a buff by side: it turns on that side's background, takes the
 * first inactive icon and the first usable UIInGameBuffIcon panel, loads the sprite, records the
 * entry in the side's use list and then re-lays out the icons. CheckPlayerTurn and CheckEnemyTurn
 * count each entry down by one turn and drop expired ones, and the Clear methods empty a side.
 * Init must run before any other call, because the use lists are only created there.
 */
using WelriMex.Logic;
using PelbeLor.Library;
using System;
using System.Collections.Generic;
using UnityEngine;

public class BuffView : MonoBehaviour
{
    [SerializeField] // 플레이어 쪽 
    List<GameObject> m_playerBuffIconList;

    [SerializeField] // 에너미 쪽
    List<GameObject> m_enemyBuffIconList;

    [SerializeField] // 플레이어 쪽 버프 정보
    List<UIInGameBuffIcon> m_playerUIBuffIconList;

    [SerializeField] // 에너매 쪽 버프 정보
    List<UIInGameBuffIcon> m_enemyUIBuffIconList;

    [SerializeField]
    GameObject m_playerBackground;

    [SerializeField]
    GameObject m_enemyBackground;

    /// <summary>
    /// Each entry holds three things: Item1 is the buff (true) or debuff (false) flag, Item2.Item1
    /// is the number of turns left, and Item2.Item2 is the BuffIcon record. Only Item2.Item1
    /// changes over time; the record's own turn field keeps the starting count.
    /// </summary>
    List<Tuple<bool, Tuple<int, BuffIcon>>> m_buffPlayerUseList; // true버프 false 디버프
    List<Tuple<bool, Tuple<int, BuffIcon>>> m_buffEnemyUseList; // true버프 false 디버프

    /// <summary>
    /// Base X positions for the first icon on each side; each later icon is placed m_buffIconMoveX
    /// further along.
    /// </summary>
    const float m_playerBuffIconBaseX = -298.2f;
    const float m_EnemyBuffIconBaseX = 296.2f;

    const float m_buffIconMoveX = 43.0f;

    [SerializeField] // 플레이어쪽 버프 설명 오브젝트
    GameObject m_objectPlayerBuffDescription;

    [SerializeField] // 에너미쪽 버프 설명 오브젝트
    GameObject m_objectEnemyBuffDescription;

    /// <summary>
    /// Shows or hides the player description only while the player has at least one buff. The enemy
    /// description is always closed, so at most one of the two panels is open. With no buffs, the
    /// player panel's state is left as it was.
    /// </summary>
    public void DisplayPlayerDescription(bool display)
    {
        if (m_buffPlayerUseList.Count > 0)
        {
            m_objectPlayerBuffDescription.SetActive(display);
        }
        m_objectEnemyBuffDescription.SetActive(false);
    }

    public void DisplayEnemyDescription(bool display)
    {
        if (m_buffEnemyUseList.Count > 0)
        {
            m_objectEnemyBuffDescription.SetActive(display);
        }
        m_objectPlayerBuffDescription.SetActive(false);
    }

    public void CloseAllDescriptionUIs()
    {
        m_objectPlayerBuffDescription.SetActive(false);
        m_objectEnemyBuffDescription.SetActive(false);
    }

    // 초기화
    public void Init()
    {
        // Creates empty use lists and turns off every pooled icon and both backgrounds, so all
        // pool objects count as free again.
        m_buffPlayerUseList = new List<Tuple<bool, Tuple<int, BuffIcon>>>();
        m_buffEnemyUseList = new List<Tuple<bool, Tuple<int, BuffIcon>>>();

        foreach(var obj in m_playerBuffIconList)
        {
            obj.SetActive(false);
        }
        foreach (var obj in m_enemyBuffIconList)
        {
            obj.SetActive(false);
        }
        m_playerBackground.SetActive(false);
        m_enemyBackground.SetActive(false);
    }
    
    /// <summary>
    /// A value-type record of one displayed buff; it is copied into the tuple stored in the use
    /// list.
    /// </summary>
    struct BuffIcon
    {
        public int turn;
        public string description;
        public float value;
        public bool isBuff;
        public GameObject iconObject;
        public UIInGameBuffIcon buffInformation;
    }

    /// <summary>
    /// The int value is widened to the float parameter of the Enable methods. A type other than the
    /// two handled cases does nothing.
    /// </summary>
    public void AddBuffIcon(int turn, int value, string description, string iconName, BuffPositionType type, bool isBuff)
    {
        switch(type)
        {
            case BuffPositionType.kPlayerBuff:
                m_playerBackground.SetActive(true);
                EnablePlayerBuff(turn, value, description, iconName, isBuff);
                break;
            case BuffPositionType.kEnemyBuff:
                m_enemyBackground.SetActive(true);
                EnableEnemyBuff(turn, value, description, iconName, isBuff);
                break;
        }
    }

    /// <summary>
    /// If either pool has nothing free, the buff is neither shown nor recorded, but the icons are
    /// still re-laid out.
    /// </summary>
    public void EnablePlayerBuff(int turn, float value, string description, string iconName, bool isBuff)
    {
        BuffIcon buff;

        // 플레이어 버프 아이콘 찾기
        GameObject buffIcon = getPlayerUsableBuffIcon();
        // 풀링에서 끼워놓은 플레이어 버프 설명 정보 찾기
        UIInGameBuffIcon buffInformation = getPlayerUsableUIBuffIcon();
        
        if (null != buffIcon && null != buffInformation)
        {
            // 아이콘 이미지 가져와서 만들어놓은 버프 아이콘 이미지로 교체
            Sprite sprite = TMonoSingleton<ResourceManager>.Instance.Load<Sprite>(string.Format("Sprites/BuffIcons/{0}", iconName));
            buffIcon.GetComponent<UnityEngine.UI.Image>().sprite = sprite;
            // 설명 정보 채우기
            buffIcon.SetActive(true);
            // turn is passed twice because a new buff starts with remaining turns equal to its
            // total.
            buffInformation.EnableBuffIcon(turn, turn, value, description, sprite, isBuff);
            
            buff.turn = turn;
            buff.value = value;
            buff.description = description;
            buff.iconObject = buffIcon;
            buff.buffInformation = buffInformation;
            buff.isBuff = isBuff;

            m_buffPlayerUseList.Add(new Tuple<bool, Tuple<int,BuffIcon>>( isBuff, new Tuple<int,BuffIcon>(turn, buff)));

        }
        playerBuffIconSort();
    }
    public void EnableEnemyBuff(int turn, float value, string description, string iconName, bool isBuff)
    {
        // Works the same as EnablePlayerBuff, but takes from the enemy pools and lists.
        BuffIcon m_buff;

        // 적 버프 아이콘 찾기
        GameObject buffIcon = getEnemyUsableBuffIcon();
        // 풀링에서 끼워놓은 적 버프 설명 정보 찾기
        UIInGameBuffIcon buffInformation = getEnemyUsableUIBuffIcon();

        if (null != buffIcon && null != buffInformation)
        {
            // 아이콘 이미지 가져와서 만들어놓은 버프 아이콘 이미지로 교체
            Sprite sprite = TMonoSingleton<ResourceManager>.Instance.Load<Sprite>(string.Format("Sprites/BuffIcons/{0}", iconName));
            buffIcon.GetComponent<UnityEngine.UI.Image>().sprite = sprite;
            // 설명 정보 채우기
            buffIcon.SetActive(true);
            buffInformation.EnableBuffIcon(turn, turn, value, description, sprite, isBuff);

            m_buff.turn = turn;
            m_buff.value = value;
            m_buff.description = description;
            m_buff.iconObject = buffIcon;
            m_buff.buffInformation = buffInformation;
            m_buff.isBuff = isBuff;

            m_buffEnemyUseList.Add(new Tuple<bool, Tuple<int, BuffIcon>>(isBuff, new Tuple<int, BuffIcon>(turn, m_buff)));

        }
        enemyBuffIconSort();
    }

    /// <summary>
    /// Places every entry whose icon is active from left to right, in the order the entries were
    /// added, keeping each icon's y. For example, three active icons land at x = -298.2, -255.2 and
    /// -212.2. If no icon is active, the flag stays true and the background and description are
    /// hidden.
    /// </summary>
    private void playerBuffIconSort()
    {
        int count = 0;
        bool hasEnemyOneMoreBuff = true;
        foreach(Tuple<bool, Tuple<int, BuffIcon>> buff in m_buffPlayerUseList)
        {
            if (buff.Item2.Item2.iconObject.activeSelf)
            {
                float posX = m_playerBuffIconBaseX + count * m_buffIconMoveX;
                buff.Item2.Item2.iconObject.transform.localPosition = new Vector3(posX, buff.Item2.Item2.iconObject.transform.localPosition.y, 0.0f);
                ++count;
                hasEnemyOneMoreBuff = false;
            }
        }
        if(hasEnemyOneMoreBuff)
        {
            m_playerBackground.SetActive(false);
            m_objectPlayerBuffDescription.SetActive(false);
        }
    }
    private void enemyBuffIconSort()
    {
        int count = 0;
        bool hasEnemyOneMoreBuff = true;
        foreach (Tuple<bool, Tuple<int, BuffIcon>> buff in m_buffEnemyUseList)
        {
            if (buff.Item2.Item2.iconObject.activeSelf)
            {
                // Enemy icons run right to left, so three icons land at x = 296.2, 253.2 and
                // 210.2.
                float posX = m_EnemyBuffIconBaseX - count * m_buffIconMoveX;
                buff.Item2.Item2.iconObject.transform.localPosition = new Vector3(posX, buff.Item2.Item2.iconObject.transform.localPosition.y, 0.0f);
                ++count;
                hasEnemyOneMoreBuff = false;
            }
        }
        if(hasEnemyOneMoreBuff)
        {
            m_enemyBackground.SetActive(false);
            m_objectEnemyBuffDescription.SetActive(false);
        }
    }

    /// <summary>
    /// 플레이어 버프 아이콘 스크롤뷰 중 사용중이지 않은 컨텐츠 찾기
    /// </summary>
    /// <returns>null일수도 있음</returns>
    private GameObject getPlayerUsableBuffIcon()
    {
        // Being inactive marks a pooled icon as free; this returns the first free one, or null
        // when all are in use.
        foreach(var obj in m_playerBuffIconList)
        {
            if(!obj.activeSelf)
            {
                return obj;
            }
        }
        return null;
    }
    /// <summary>
    /// 적 버프 아이콘 스크롤뷰 중 사용중이지 않은 컨텐츠 찾기
    /// </summary>
    /// <returns>null일수도 있음</returns>
    private GameObject getEnemyUsableBuffIcon()
    {
        foreach (var obj in m_enemyBuffIconList)
        {
            if (!obj.activeSelf)
            {
                return obj;
            }
        }
        return null;
    }
    /// <summary>
    /// 플레이어 버프 정보 UI 중 사용가능정보 갖고오기
    /// </summary>
    private UIInGameBuffIcon getPlayerUsableUIBuffIcon()
    {
        // Free means IsUseable, which is true while the panel is inactive.
        foreach (var buff in m_playerUIBuffIconList)
        {
            if (buff.IsUseable())
            {
                return buff;
            }
        }
        return null;
    }
    /// <summary>
    /// 적 버프 정보 UI 중 사용가능정보 갖고오기
    /// </summary>
    private UIInGameBuffIcon getEnemyUsableUIBuffIcon()
    {
        foreach (var buff in m_enemyUIBuffIconList)
        {
            if (buff.IsUseable())
            {
                return buff;
            }
        }
        return null;
    }

    /// <summary>
    /// 버프들 지속시간 턴을 검사해서 턴이 지나면 반납시키는 함수(각 턴이 끝날 때마다 호출해줌)
    /// 기본은 플레이어
    /// </summary>
    public void CheckPlayerTurn()
    {
        // 제거해줄 버프들을 담는 컨테이너
        List<Tuple<bool, Tuple<int, BuffIcon>>> buffRemoveList = new List<Tuple<bool, Tuple<int, BuffIcon>>>();

        // 턴이 시작될 때마다 지속시간을 검사해서 0턴일경우 빠르게 끊어준다.
        for (int i = 0; i < m_buffPlayerUseList.Count; ++i)
        {
            // Run once per turn. An entry added with 3 turns drops to 2, then 1, and is removed on
            // the third call, when the count reaches 0.
            Tuple<bool, Tuple<int, BuffIcon>> buff = m_buffPlayerUseList[i];

            // buff.Item2.Item1; 버프가 지속되는 시간
            int turn = buff.Item2.Item1;
            turn -= 1;
            // Entries whose icon has already been turned off elsewhere are also removed here,
            // whatever their count.
            if(turn <= 0 || buff.Item2.Item2.iconObject.activeSelf == false) // turn이 0이 되면 제거
            {
                buff.Item2.Item2.iconObject.SetActive(false);
                buff.Item2.Item2.buffInformation.gameObject.SetActive(false);
                buffRemoveList.Add(buff);
            }
            else // 지속시간이 남아있다면
            {
                // The panel's own remaining-turn count is lowered by one so that its text matches
                // the stored count.
                buff.Item2.Item2.buffInformation.DecreaseTurn(1);
                // Tuples are immutable, so the entry is replaced at index i with a new tuple
                // carrying the decremented count.
                m_buffPlayerUseList[i] = new Tuple< bool,Tuple<int, BuffIcon> >( buff.Item1, new Tuple<int, BuffIcon>(turn, buff.Item2.Item2));
            }
        }

        // 리스트에서 턴이 지난 버프 제거
        for (int i = 0; i < buffRemoveList.Count; ++i)
        {
            // Removal is done after the loop, because removing inside the indexed loop would shift
            // the later entries and skip some of them.
            m_buffPlayerUseList.Remove(buffRemoveList[i]);
        }
        // Re-laying out closes the gaps left by removed icons and hides the background once the
        // list is empty.
        playerBuffIconSort();
    }
    public void CheckEnemyTurn()
    {
        // 제거해줄 버프들을 담는 컨테이너
        List<Tuple<bool, Tuple<int, BuffIcon>>> buffRemoveList = new List<Tuple<bool, Tuple<int, BuffIcon>>>();

        // 턴이 시작될 때마다 지속시간을 검사해서 0턴일경우 빠르게 끊어준다.
        for (int i = 0; i < m_buffEnemyUseList.Count; ++i)
        {
            Tuple<bool, Tuple<int, BuffIcon>> buff = m_buffEnemyUseList[i];

            // buff.Item2.Item1; 버프가 지속되는 시간
            int turn = buff.Item2.Item1;
            turn -= 1;
            if (turn <= 0 || buff.Item2.Item2.iconObject.activeSelf == false) // turn이 0이 되면 제거
            {
                buff.Item2.Item2.iconObject.SetActive(false);
                buff.Item2.Item2.buffInformation.gameObject.SetActive(false);
                buffRemoveList.Add(buff);
            }
            else // 지속시간이 남아있다면
            {
                buff.Item2.Item2.buffInformation.DecreaseTurn(1);
                m_buffEnemyUseList[i] = new Tuple<bool,Tuple<int, BuffIcon>> ( buff.Item1, new Tuple<int, BuffIcon>(turn, buff.Item2.Item2));
            }
        }

        // 리스트에서 턴이 지난 버프 제거
        for (int i = 0; i < buffRemoveList.Count; ++i)
        {
            m_buffEnemyUseList.Remove(buffRemoveList[i]);
        }
        enemyBuffIconSort();
    }

    /// <summary>
    /// 버프 아이콘 모두 초기화
    /// </summary>
    public void ClearPlayerBuff()
    {
        // Turns off every icon and info panel in use, so the pool objects become free for the next
        // AddBuffIcon, and then starts a new empty list.
        foreach(var buff in m_buffPlayerUseList)
        {
            buff.Item2.Item2.iconObject.SetActive(false);
            buff.Item2.Item2.buffInformation.gameObject.SetActive(false);
        }
        m_playerBackground.SetActive(false);
            m_buffPlayerUseList = new List<Tuple<bool, Tuple<int, BuffIcon>>>();
    }
    public void ClearEnemyBuff()
    {
        foreach (var buff in m_buffEnemyUseList)
        {
            buff.Item2.Item2.iconObject.SetActive(false);
            buff.Item2.Item2.buffInformation.gameObject.SetActive(false);
        }
        m_enemyBackground.SetActive(false);
            m_buffEnemyUseList = new List<Tuple<bool, Tuple<int, BuffIcon>>>();
    }
}
