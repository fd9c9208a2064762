/*
 * Wraps a list of 64-bit ids in recommendFriends, null until assigned.
 */
using System.Collections.Generic;

namespace WelriMex.Logic
{
    public class FriendRecommendResult
    {
        public List<ulong> recommendFriends;
    }
}
