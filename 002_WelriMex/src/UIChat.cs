/*
 * Runs a chat window that shows incoming chat entries in a recycled set of at most 30 cells inside
 * a scroll view. Initialize subscribes to the chat service's received event and Dispose
 * unsubscribes. Display replays entries buffered in UIMain.recentChatEntityList. Channel changes
 * disconnect from the current channel path, store the new index, rebuild the path and register
 * listening, then park all cells in m_cellStore for reuse. OnClickChatEnter checks length, send
 * interval and recent repeats before it builds and sends an entry.
 */
using WelriMex.Data;
using WelriMex.Logic;
using PelbeLor.Library;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UIChat : UIBase
{
    [SerializeField]
    Text m_textChanel;
    [SerializeField]
    GameObject m_objectChatCellPrefab;
    [SerializeField]
    List<GameObject> m_objectChatCellPrefabList;
    [SerializeField]
    Transform m_cellStore;
    [SerializeField]
    ScrollRect m_scrollRect;
    [SerializeField]
    InputField m_inputField;
    /// <summary>
    /// Every cell created so far, in creation order; once it holds 30 cells, m_objectListIndex
    /// points at the next one to recycle.
    /// </summary>
    List<GameObject> m_objectList = new List<GameObject>();
    int m_objectListIndex;

    [SerializeField]
    GameObject m_popupChangeChanel;
    [SerializeField]
    InputField m_chanelInputField;
    string m_stringChanel;
    string m_chatMessage;

    long recentCHatTimeStamp;

    public override void Initialize()
    {
        m_textChanel.text = string.Format("채널 : {0}", TMonoSingleton<UIManager>.Instance.CurrentChatChanelIndex);
        TMonoSingleton<UIManager>.Instance.FireBaseChatting.OnChatReceived += onChattingReceived;
        m_isInitialized = true;
    }


    public override void Dispose()
    {
        TMonoSingleton<UIManager>.Instance.FireBaseChatting.OnChatReceived -= onChattingReceived;
    }

    public override void Open()
    {
        checkInitialize();
        m_scrollRect.verticalNormalizedPosition = 0;
    }

    public override void Display(int type = 0)
    {
        base.Display(type);

        // Runs after base.Display so that, if that shows the object, the replayed entries pass the
        // active check in onChattingReceived.
        checkRecentChat();
    }

    public override void Close()
    {
        gameObject.SetActive(false);

        SendClosedEvent();
    }

    public override UIType GetUIType()
    {
        return UIType.kChat;
    }

    public override bool OnBackPressed()
    {
        // The back action first closes the channel popup if it is open and reports the press as
        // handled.
        if(m_popupChangeChanel.activeSelf)
        {
            OnClickChangeChanelExit();
            return true;
        }

        return base.OnBackPressed();
    }

    // recentChatEntityList의 리스트 데이터를 현재 출력해주기
    private void checkRecentChat()
    {
        // Each buffered entry is shown in order, and the buffer is then cleared so that the
        // entries are not replayed on the next Display.
        if (UIMain.recentChatEntityList.Count != 0)
        {
            foreach (ChatEntity chat in UIMain.recentChatEntityList)
            {
                onChattingReceived(chat);
            }
            UIMain.recentChatEntityList.Clear();
        }
    }

    private void onChattingReceived(ChatEntity entity)
    {
        // Entries that arrive while the window is hidden are dropped here, and notices are never
        // shown.
        if (!gameObject.activeSelf) return;

        if (entity.chatType == ChatType.kNotice)
        {
            return;
        }

        UIChatCell chatCell;        
        
        // A cell is found in one of three ways. If a cell is parked in m_cellStore, the first one
        // is moved into the content. Otherwise a new one is created while the content holds fewer
        // than 30. Otherwise the oldest cell is reused in round-robin order.
        if(m_cellStore.childCount != 0)
        {
            chatCell = m_cellStore.GetChild(0).GetComponent<UIChatCell>();
            // Cells in the store were parked there by the channel-change callbacks from
            // m_objectList, so they are not added to the list a second time.
            chatCell.gameObject.transform.parent = m_scrollRect.content;
        }
        else if(m_cellStore.childCount == 0 && m_scrollRect.content.childCount < 30)
        {
            chatCell = InstantiationHelper.Instantiate<UIChatCell>(m_objectChatCellPrefab, m_scrollRect.content, false);
            m_objectList.Add(chatCell.gameObject);
        }
        else
        {
            
            // The reused cell is moved to the bottom. For example, with 30 cells, index 0 is
            // reused first, then 1, and after 29 the index wraps back to 0.
            m_objectList[m_objectListIndex].transform.SetAsLastSibling();
            chatCell = m_objectList[m_objectListIndex++].GetComponent<UIChatCell>();
            
            if(m_objectListIndex >= 30)
            {
                m_objectListIndex = 0;
            }
        }        

        if (entity.chatType == ChatType.kUserChat)
        {
            // A user chat counts as the player's own when its uid matches the current user's uid.
            chatCell.SetCellType(entity.uid == TMonoSingleton<UserManager>.Instance.UserProperty.uid ? UIChatCell.ChatCellType.MyChat : UIChatCell.ChatCellType.OtherUserChat, entity);
        }
        else if(entity.chatType == ChatType.kMonsterCardGet)
        {
            chatCell.SetCellType(UIChatCell.ChatCellType.MonsterCardGet, entity);
        }
        else if (entity.chatType == ChatType.kEquipmentGet)
        {
            chatCell.SetCellType(UIChatCell.ChatCellType.EquipmentGet, entity);
        }

        if(gameObject.activeSelf)
        {
            // ScrollView sets the scroll to the bottom (normalized position 0) after a 0.1 second
            // delay instead of right away in this frame.
            StartCoroutine(ScrollView());
        }
    }

    IEnumerator ScrollView()
    {
        yield return new WaitForSeconds(0.1f);
        m_scrollRect.verticalNormalizedPosition = 0;
    }

    public void OnClickChanelChangeButton()
    {
        m_popupChangeChanel.SetActive(true);

        m_chanelInputField.keyboardType = TouchScreenKeyboardType.NumberPad;
    }

    public void endEventChanelChange()
    {
        m_stringChanel = m_chanelInputField.text;
    }

    public void OnClickChangeRandomChanel()
    {
        UIIndicator.Display(true);
        int index = TMonoSingleton<UIManager>.Instance.CurrentChatChanelIndex;
        // Draws channels until the result differs from the current index, so a random change
        // always moves to another channel.
        while(index == TMonoSingleton<UIManager>.Instance.CurrentChatChanelIndex)
        {
            index = RandomUtility.GenerateRange(1, 11);
            m_textChanel.text = string.Format("채널 : {0}", index);
        }
        UIIndicator.Display(false);

        // Disconnects using the current hierarchy path before the index changes, because
        // changeChanel rebuilds the path from the new index.
        TMonoSingleton<UIManager>.Instance.FireBaseChatting.disconnect(TMonoSingleton<UIManager>.Instance.ChatChanelHierarchy);
        TMonoSingleton<UIManager>.Instance.CurrentChatChanelIndex = index;

        
        changeChanel((bool done) =>
        {
            // Parks every cell in m_cellStore so the new channel's messages reuse them from the
            // first one.
            foreach (var obj in m_objectList)
            {
                obj.transform.parent = m_cellStore.transform;
            }
            m_chanelInputField.text = string.Empty;
            OnClickChangeChanelExit();
        });
    }

    public void OnClickChangeChanel()
    {
        int index = 0;
        // Only a whole number from 1 to 10 is accepted. Choosing the current channel does nothing,
        // and a value outside that range shows an error message.
        if(int.TryParse(m_stringChanel, out index))
        {
            if(null != m_stringChanel)
            {
                if(index > 0 && index < 11)
                {
                    if(index == TMonoSingleton<UIManager>.Instance.CurrentChatChanelIndex)
                    {
                    }
                    else
                    {
                        TMonoSingleton<UIManager>.Instance.FireBaseChatting.disconnect(TMonoSingleton<UIManager>.Instance.ChatChanelHierarchy);
                        TMonoSingleton<UIManager>.Instance.CurrentChatChanelIndex = index;


                        changeChanel((bool done) => 
                        {
                            foreach (var obj in m_objectList)
                            {
                                obj.transform.parent = m_cellStore.transform;
                            }
                            m_textChanel.text = string.Format("채널 : {0}", TMonoSingleton<UIManager>.Instance.CurrentChatChanelIndex);
                            m_chanelInputField.text = string.Empty;
                            OnClickChangeChanelExit();
                        });
                    }
                }
                else
                {
                    TMonoSingleton<UIDescriptionText>.Instance.AddMessage(TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString("message_notcorrectchanelnumber"));
                }
            }
        }
    }

    private void changeChanel(Action<bool> done)
    {
        // Element 1 of the hierarchy is replaced with the channel name; for example, index 3 gives
        // "chanel3". The recycle index is reset because all cells are about to be parked.
        TMonoSingleton<UIManager>.Instance.ChatChanelHierarchy[1] = string.Format("chanel{0}", TMonoSingleton<UIManager>.Instance.CurrentChatChanelIndex);
        m_objectListIndex = 0;
        // The callback is called straight away with the result of registerListening.
        done(TMonoSingleton<UIManager>.Instance.FireBaseChatting.registerListening(TMonoSingleton<UIManager>.Instance.ChatChanelHierarchy));
    }

    public void OnClickChangeChanelExit()
    {
        m_popupChangeChanel.SetActive(false);
    }

    public void endEditText()
    {
        // The text is captured when editing ends, and OnClickChatEnter checks and sends this
        // captured value.
        m_chatMessage = m_inputField.text;
    }

    public void OnClickChatEnter()
    {
        // An empty field refocuses the input instead of sending.
        if(string.IsNullOrEmpty( m_inputField.text ))
        {
            m_inputField.ActivateInputField();
            return;
        }

        if (m_chatMessage.Length > TMonoSingleton<LogicDataManager>.Instance.GlobalValueDataStorage.GlobalValueData.chat_message_limit_length)
        {
            TMonoSingleton<UIDescriptionText>.Instance.AddMessage(TMonoSingleton<LogicDataManager>.Instance.StringBagStorage.GetString("message_chattoolong"));
            return;
        }

        // Sending is blocked until chat_message_limit_time has passed since the last send,
        // measured in Unix timestamp units.
        if (TimeUtility.GetUnixTimestamp(System.DateTime.UtcNow) - recentCHatTimeStamp < TMonoSingleton<LogicDataManager>.Instance.GlobalValueDataStorage.GlobalValueData.chat_message_limit_time)
        {
            return;
        }

        // Skips the send if any cell in m_objectList shows the same message stamped within
        // chat_message_repeat_time of now.
        GameObject repeatChat = m_objectList.Find(obj =>
        {
            return obj.GetComponent<UIChatCell>().chatEntity.message == m_chatMessage && TimeUtility.GetUnixTimestamp(System.DateTime.UtcNow) - obj.GetComponent<UIChatCell>().chatEntity.timeStamp < TMonoSingleton<LogicDataManager>.Instance.GlobalValueDataStorage.GlobalValueData.chat_message_repeat_time;
        } );
        if( repeatChat != null)
        {
            return;
        }
        m_inputField.text = string.Empty;

        ChatEntity entity = new ChatEntity();
        entity.chatType = ChatType.kUserChat;
        entity.uid = TMonoSingleton<UserManager>.Instance.UserProperty.uid;
        entity.dataId = TMonoSingleton<UserManager>.Instance.UserMonsterCardBag.GetMonsterCardDataId(TMonoSingleton<UserManager>.Instance.ProfileMonsterCardId);
        entity.nickName = TMonoSingleton<UserManager>.Instance.UserProperty.name;
        // The message is passed through the bad-word filter before it is sent.
        entity.message = CommonDCUILogic.BadWordFilter.FilterProhibitableWords(m_chatMessage);
        entity.timeStamp = TimeUtility.GetUnixTimestamp(System.DateTime.UtcNow);
        // Records the send time, which the interval check above uses on the next send.
        recentCHatTimeStamp = entity.timeStamp;
        TMonoSingleton<UIManager>.Instance.FireBaseChatting.sendChat(TMonoSingleton<UIManager>.Instance.ChatChanelHierarchy, entity);
        m_chatMessage = string.Empty;
    }
}
