/*
 * Keeps the local mailbox as a list of PostInfo with new posts at the front, plus a queue of posts
 * whose popup should be shown. Posts arrive in two ways. RequestPostData fetches the box from the
 * server and merges it. While RegisterEvents(true) is in effect, any successful network reply that
 * carries newPosts is merged through the same AddAndUpdatePost. ReceivePost claims posts on the
 * server and, on success, removes them locally and applies the reward.
 */
using System;
using System.Collections.Generic;
using WelriMex.Logic;
using WelriMex.Data;
using WelriMex.Network;
using DCProtobuf;
using DCProtobuf.Serializer;
using PelbeLor.Library;
using UnityEngine;

public class UserPostBag
{
    private List<PostInfo> m_postBox;
    public List<PostInfo> PostBox
    { 
        get { return m_postBox; }
        set { m_postBox = value; }
    }

    /// <summary>
    /// AddAndUpdatePost adds at most one post for each distinct popup value.
    /// </summary>
    public List<PostInfo> ShoudDisplayingPopupPostList;

    public UserPostBag()
    {
        m_postBox = new List<PostInfo>();
        ShoudDisplayingPopupPostList = new List<PostInfo>();
    }

    /// <summary>
    /// Must be called again with false to unsubscribe; while subscribed, the network event holds
    /// this instance's handler.
    /// </summary>
    public void RegisterEvents(bool enable)
    {
        if (enable)
        {
			NetworkManager.OnRequestMessageReceiveSuccessed += newPostData;
        }
        else
        {
			NetworkManager.OnRequestMessageReceiveSuccessed -= newPostData;
        }
    }

    /// <summary>
    /// The popup-check event fires once after the whole batch, and only when the reply carried a
    /// newPosts list.
    /// </summary>
    private void newPostData(RequestResult result)
    {
		if (result.newPosts == null)
			return;

		for (int i = 0; i < result.newPosts.Count; ++i)
		{
			AddAndUpdatePost(result.newPosts[i]);
		}

        DCEvent.FireUpCheckPopupMailEvent();
    }

    /// <summary>
    /// Collects the indices of posts whose expiry is now or past, then removes them from the
    /// highest index down so the lower indices stay valid: indices [1, 3] remove 3, then 1.
    /// </summary>
    private void checkPostExpiredRoutine()
    {
        List<int> removePostList = new List<int>();
        for (int i = 0; i < m_postBox.Count; ++i)
        {
            TimeSpan timeSpan = TimeUtility.GetTimeFromTimestamp(m_postBox[i].expireDateTimestamp) - DateTime.UtcNow;

            if (timeSpan.TotalSeconds <= 0)
            {
                removePostList.Add(i);
            }
        }

        for (int i = removePostList.Count - 1; i >= 0; --i)
            RemovePostAt(removePostList[i]);
    }

    /// <summary>
    /// A new postId goes to the front and, when sendNewPostEvent is set, queues its popup and fires
    /// the new-mail event. A known postId is replaced by the given post, which moves it to the end
    /// and fires nothing.
    /// </summary>
    public void AddAndUpdatePost(PostInfo post, bool sendNewPostEvent = true)
    {
        PostInfo targetPost = m_postBox.Find(postInfo => (postInfo.postId == post.postId));

        if (targetPost == null)
        {
            if (m_postBox.Count > 0)
                m_postBox.Insert(0, post);
            else
                m_postBox.Add(post);

            if (sendNewPostEvent)
            {
                if (!string.IsNullOrEmpty(post.popup))
                {
                    PostInfo matchDataId = ShoudDisplayingPopupPostList.Find(info => (info.popup == post.popup));
                    if (matchDataId == null)
                        ShoudDisplayingPopupPostList.Add(post);
                }

                DCEvent.FireUpArrivedNewMailEvent(post);
            }
        }
        else
        {
            // replace
            m_postBox.Remove(targetPost);
            m_postBox.Add(post);
        }
    }

    public void RemovePost(PostInfo post)
    {
        m_postBox.Remove(post);
    }

    public void RemovePost(ulong postId)
    {
        PostInfo postInfo = m_postBox.Find(info => (postId == info.postId));

        if (postInfo != null)
            m_postBox.Remove(postInfo);
    }

    public void RemovePostAt(int index)
    {
        m_postBox.RemoveAt(index);
    }

    public void RemoveAll()
    {
        m_postBox.Clear();
    }

    /// <summary>
    /// On success each listed id is removed locally, including ids not in the box; on error the box
    /// is unchanged. taskDone gets an empty string and the reward on success, or the error text and
    /// null on failure.
    /// </summary>
    public void ReceivePost(List<ulong> postIds, Action<string, RewardResultInfo> taskDone)
    {
        UIIndicator.Display(true);


        PostBoxReceiveRequest request = new PostBoxReceiveRequest();
        request.posts = postIds;
		TMonoSingleton<NetworkManager>.Instance.RequestMessage<PostBoxReceiveRequest, PostBoxReceiveResult>(request,
      postBoxReceiveResult =>
      {

          for (int i = 0; i < postIds.Count; ++i)
          {
              RemovePost(postIds[i]);
          }

          TMonoSingleton<UserManager>.Instance.AddReward(postBoxReceiveResult.rewardResult, false);

          taskDone.Invoke(string.Empty, postBoxReceiveResult.rewardResult);

          UIIndicator.Display(false);
      },
	  error =>
      {
          taskDone.Invoke(error.ToString(), null);

          UIIndicator.Display(false);
      });
    }

    /// <summary>
    /// Expired posts are purged before the server list is merged. The merge keeps local posts
    /// missing from the reply, and every newly added post fires the new-mail event.
    /// </summary>
    public void RequestPostData(Action<string> taskDone)
    {
        UIIndicator.Display(true);

        PostBoxDataRequest request = new PostBoxDataRequest();

        TMonoSingleton<NetworkManager>.Instance.RequestMessage<PostBoxDataRequest, PostBoxDataResult>(request,
           postBoxDataResult =>
           {
               checkPostExpiredRoutine();
               if (postBoxDataResult.postList != null)
               {
                for (int i = 0; i < postBoxDataResult.postList.Count; ++i)
                    AddAndUpdatePost(postBoxDataResult.postList[i]);
               }

               taskDone.Invoke(string.Empty);

               UIIndicator.Display(false);
           },
       error =>
         {
             taskDone.Invoke(error.ToString());

             UIIndicator.Display(false);
         });
    }
}
