using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One line of the chat: the player's own message, another player's, or a notice that someone got
/// a monster card or equipment.
/// </summary>
public class UIChatCell : MonoBehaviour
{
    public enum ChatCellType
    {
        MyChat,
        OtherUserChat,
        MonsterCardGet,
        EquipmentGet,
    }

    [SerializeField] private Text m_textNickName;
    [SerializeField] private Text m_textMessage;
    [SerializeField] private GameObject m_objectMyChat;
    [SerializeField] private GameObject m_objectOtherUserChat;
    [SerializeField] private GameObject m_objectNotice;

    public ChatEntity chatEntity { get; private set; }

    public void SetCellType(ChatCellType type, ChatEntity entity)
    {
        chatEntity = entity;
        m_objectMyChat.SetActive(type == ChatCellType.MyChat);
        m_objectOtherUserChat.SetActive(type == ChatCellType.OtherUserChat);
        m_objectNotice.SetActive(type == ChatCellType.MonsterCardGet || type == ChatCellType.EquipmentGet);
        m_textNickName.text = entity.nickName;
        m_textMessage.text = entity.message;
    }
}
