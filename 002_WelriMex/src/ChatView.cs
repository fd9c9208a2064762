/*
 * Holds a simple chat panel that appends each formatted message to one StringBuilder and writes
 * the whole accumulated text to the Text component after every addition. Awake adds one sample
 * item message when the object loads.
 */
using System.Text;

using UnityEngine;
using UnityEngine.UI;

public class ChatView : MonoBehaviour
{
    [SerializeField]
    InputField m_input;
    [SerializeField]
    Text m_textChat;
    [SerializeField]
    ScrollRect m_scrollView;
    [SerializeField]
    Button m_submitButton;
    StringBuilder messages = new StringBuilder();

    public void DisplayView(bool display)
    {
        gameObject.SetActive(display);
    }

    void Awake()
    {
        AddItemMessage("sample_user", null, "Cug");
    }

    public void AddMessage(string sender, string message)
    {
        // Wraps the sender in brackets in one color tag and the message in another, ending with a
        // newline; for example, ("a", "hi") appends "[a]: hi" with the tags around each part.
        addMessage(string.Format("<color=#ffffffff>[{0}]</color><color=#000000ff>: {1}</color>\n", sender, message));
    }

    public void AddItemMessage(string sender, DCClient.Data.ClientItem item, string message)
    {
        addMessage("\n\n\n<link methodname=OnClickLink linkid=sdkwo><color=red>cug</color></link> 제작에 성공하였습니다제작에 성공하였습니다제작에 성공하였습니다제작에 성공하였습니다제작에 성공하였습니다제작에 성공하였습니다제작에 성공하였습니다");
    }

    void addMessage(string text)
    {
        // The builder keeps every message added so far, so the displayed text only grows.
        messages.Append(text);
        m_textChat.text = messages.ToString();
    }

    public void OnClickLink(string linkID)
    {
    }

    public void OnClickSubmit()
    {

    }

    public void OnClickCloseView()
    {
        DisplayView(false);
    }
}
