/*
 * Tests profile helpers on JsonUser built from the nested profile shape: link, counts, bio links,
 * flags and the sensitive check. Nodes that are absent are expected to give false, empty strings
 * or empty lists rather than exceptions.
 */
using System;
using System.Collections.Generic;
using LibTwitterJsonData;
using Newtonsoft.Json;
using Xunit;

namespace LibTwitterJsonData.Tests
{
    public class UserTests
    {
        private static JsonUser User(string json)
        {
            return JsonConvert.DeserializeObject<JsonUser>(json);
        }

        [Fact]
        public void ProfileUrlCountsAndDetails()
        {
            var user = User("{'rest_id':'7','core':{'screen_name':'alice'},'action_counts':{'favorites_count':3},"
                + "'relationship_counts':{'followers':10,'following':4},'tweet_counts':{'tweets':20,'media_tweets':2},"
                + "'relationship_perspectives':{'following':true}}");
            Assert.Equal("https://x.com/alice", user.Url);
            // Each count is read twice, through a named property and a snake_case alias, and both
            // must match the nested node. The friends count comes from
            // relationship_counts.following.
            Assert.Equal(new[] { 3, 3, 10, 10, 4, 4, 20, 20, 2 }, new[] { user.FavouritesCount, user.favorites_count,
                user.FollowersCount, user.followers_count, user.FriendsCount, user.friends_count,
                user.StatusesCount, user.statuses_count, user.media_count });
            // LogDetails takes following from relationship_perspectives. followed_by is false
            // because that flag is absent, and two spaces come before followings.
            Assert.Equal("https://x.com/alice followers:10  followings:4 following:True followed_by:False status:20", user.LogDetails());
            // Without a screen name, Url throws MissingFieldException rather than building a link
            // with no handle.
            Assert.Throws<MissingFieldException>(() => User("{'core':{}}").Url);
        }

        [Fact]
        public void BioLinksAndEmptyListWithoutBio()
        {
            var user = User("{'profile_bio':{'entities':{'url':{'urls':[{'expanded_url':'https://a.example/'},{'expanded_url':'https://b.example/'}]}}}}");
            // GetUrls reads the expanded form of each bio link in order, and GetUrl returns the
            // first one.
            Assert.Equal(new List<string> { "https://a.example/", "https://b.example/" }, user.GetUrls());
            Assert.Equal("https://a.example/", user.GetUrl());
            Assert.Empty(User("{}").GetUrls());
            // With no bio, GetUrl returns an empty string.
            Assert.Equal("", User("{}").GetUrl());
        }

        [Fact]
        public void FlagsWithAndWithoutTheirNodes()
        {
            var user = User("{'privacy':{'protected':true},'relationship_perspectives':{'followed_by':true,'following':true},"
                + "'dm_permissions':{'can_dm':true},'verification':{'verified':true},'location':{'location':'Oslo'}}");
            Assert.True(user.Protected && user.FollowedBy && user.Following && user.CanDm && user.Verified);
            Assert.Equal("Oslo", user.Location);

            var bare = User("{}");
            // Each flag is false when its node is missing, and Location is empty.
            Assert.False(bare.Protected || bare.FollowedBy || bare.Following || bare.CanDm || bare.Verified);
            Assert.Equal("", bare.Location);
        }

        [Fact]
        public void SensitiveFromFlagOrInterstitialType()
        {
            Assert.True(User("{'possibly_sensitive':true}").IsSensitive);
            // Sensitivity comes from either the possibly_sensitive flag or an interstitial type of
            // sensitive_media. Other interstitial types do not count.
            Assert.True(User("{'profile_metadata':{'profile_interstitial_type':'sensitive_media'}}").IsSensitive);
            Assert.False(User("{'profile_metadata':{'profile_interstitial_type':'fake_account'}}").IsSensitive);
            Assert.False(User("{}").IsSensitive);
        }
    }
}
