/*
 * Models a user profile whose JSON splits data into nested parts: core holds name, handle and
 * creation date, while separate objects carry counts, bio, avatar, banner, privacy and
 * relationship flags. Flat properties under both snake_case and PascalCase names read through to
 * those parts. Boolean and location accessors return false or "" when their part is missing, but
 * counts, description, Username, LogDetails and GetAvatarURL dereference their parts directly and
 * throw if absent. Url builds the profile link from Config.BASE_URL and the handle, and
 * JsonTweet.Url builds on it.
 */
using LibUtil;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace LibTwitterJsonData
{
    public class JsonUser
    {
        public string description { get { return profile_bio.description; } }

        public int media_count => tweet_counts.media_tweets;

        /// <summary>
        /// Each pair of count names reads the same nested number, e.g. FollowersCount and
        /// followers_count both return relationship_counts.followers.
        /// </summary>
        public int FavouritesCount => action_counts.favorites_count;
        public int favorites_count => action_counts.favorites_count; 
        public int FollowersCount => relationship_counts.followers;
        public int followers_count => relationship_counts.followers; 
        public int statuses_count => tweet_counts.tweets; 
        public int StatusesCount => tweet_counts.tweets;
        public int FriendsCount => relationship_counts.following; 
        public int friends_count => relationship_counts.following; 

        /// <summary>
        /// Defaults to "" so ID is not null when the key is absent.
        /// </summary>
        public string rest_id { get; set; } = "";

        public string ID => rest_id; 


        public string Log()
        {
            return Username + " " + rest_id;
        }

        public bool possibly_sensitive { get; set; }

        /// <summary>
        /// Returns the expanded form of each bio link; a missing link chain or any exception during
        /// the read gives an empty list.
        /// </summary>
        public List<string> GetUrls()
        {
            try
            {
                if (this.profile_bio?.entities != null && this.profile_bio.entities.url != null && this.profile_bio.entities.url.urls != null)
                {
                    return this.profile_bio.entities.url.urls.Select(x => x.expanded_url).ToList();
                }
            }
            catch
            {
            }
            return new List<string>();
        }
        public string GetUrl()
        {
            var linkUrls = GetUrls();
            // Returns the first link, or "" when there is none.
            return linkUrls == null || linkUrls.Count == 0 ? "" : linkUrls[0];
        }

        /// <summary>
        /// Null when no banner was given.
        /// </summary>
        public string profile_banner_url { get { return banner?.image_url; } }
        public Banner banner { get; set; }

        public bool has_graduated_access { get; set; }
        public bool is_blue_verified { get; set; }

        public bool Suspended { get; set; }

        public ProfileBio profile_bio { get; set; }
        public string profile_description_language { get; set; } = "";

        public TweetCounts tweet_counts { get; set; }
        public RelationshipCounts relationship_counts { get; set; }
        public ActionCounts action_counts { get; set; }

        public string Url
        {
            get
            {
                // Empty handles throw MissingFieldException; otherwise the handle is joined onto
                // Config.BASE_URL with LibUtil.UtilWWW.JoinUrls.
                if (string.IsNullOrEmpty(Username))
                    throw new MissingFieldException("user_details doesn't contain screen_name - cannot build URL");
                return LibUtil.UtilWWW.JoinUrls(Config.BASE_URL, Username);
            }
        }

        public string Username
        {
            get
            {
                // Requires core; its properties default to "", so a core object lacking
                // screen_name yields "" and makes Url throw.
                return core.screen_name;
            }
        }
        public string Name
        {
            get
            {
                return core.name;
            }
        }

        public string CreatedAt { get { return core.created_at; } }

        /// <summary>
        /// Missing privacy reads as not protected; FollowedBy through Verified below follow the
        /// same pattern, giving false or "".
        /// </summary>
        public bool Protected { get {
                if (privacy == null)
                    return false;
                return privacy.is_protected; 
            } }

        public bool FollowedBy { get {
                return this.relationship_perspectives != null && relationship_perspectives.followed_by; } }
        public bool Following { get {
                return this.relationship_perspectives != null && relationship_perspectives.following; } }
        public bool CanDm { get {
                if (dm_permissions == null)
                    return false;
                return dm_permissions.can_dm; } }
        public bool CanMediaTag { get {
                if (media_permissions == null)
                    return false;
                return media_permissions.can_media_tag; } }
        public string Location { get {
                if (location == null)
                    return "";
                return location.location; } }
        public bool Verified { get {
                if (verification == null)
                    return false;
                return verification.verified; } }

        public string screen_name => Username;

        public CoreProfile core { get; set; }
        public VerificationProfle verification { get; set; }
        public PrivacyProfile privacy { get; set; }
        public MediaPermissionsProfile media_permissions { get; set; }
        public DmPermissionsProfile dm_permissions { get; set; }
        public LocationProfile location { get; set; }
        public RelationshipPerspectivesProfile relationship_perspectives { get; set; }


        //Appears as {"profile_interstitial_type":"sensitive_media"}
        public bool IsSensitive
        {
            get
            {
                // possibly_sensitive wins first; otherwise only the exact interstitial type
                // "sensitive_media" counts, and any other value is not sensitive.
                if (possibly_sensitive)
                    return true;
                if (profile_metadata != null && profile_metadata.profile_interstitial_type != null)
                {
                    //no probably containing it (e.g. warning -hate...) 
                    if (profile_metadata.profile_interstitial_type == "sensitive_media")
                        return true; 
                }
                return false;
            }
        }


        public ProfileMetadata profile_metadata { get; set; }
   
        public string LogDetails()
        {
            // Unlike the flag properties, this reads relationship_counts,
            // relationship_perspectives and tweet_counts without null checks and also calls Url,
            // so any missing part throws.
            return string.Format("{0} followers:{1}  followings:{2} following:{3} followed_by:{4} status:{5}",
                 this.Url,
                 relationship_counts.followers,
                 relationship_counts.following,
                 relationship_perspectives.following,
                 relationship_perspectives.followed_by,
                 tweet_counts.tweets
                );
        }

        private decimal activity = -1; 
        private decimal followRatio = -1;

        public Avatar avatar { get; set; }

        public string GetAvatarURL()
        {
            // Requires avatar; a missing avatar throws NullReferenceException.
            return avatar.image_url;
                    
        }
    }
        
    public class Avatar
    {
        public string image_url { get; set; }
    }

    public class Banner
    {
        public string image_url { get; set; }
    }

    public class PrivacyProfile
    {
        /// <summary>
        /// The JSON key is the C# keyword protected, so this attribute maps it to a legal property
        /// name.
        /// </summary>
        [JsonProperty("protected")]
        public bool is_protected { get; set; }        
    }

    public class ProfileMetadata
    {
        public string profile_interstitial_type { get; set;}
    }

    public class RelationshipPerspectivesProfile
    {
        /// <summary>
        /// following and followed_by feed Following, FollowedBy and LogDetails; blocked_by has no
        /// accessor on JsonUser.
        /// </summary>
        public bool following { get; set; }
        public bool followed_by { get; set; }
        public bool blocked_by { get; set; }

    }

    public class MediaPermissionsProfile
    {
        public bool can_media_tag { get; set; } 
    }

    public class LocationProfile
    {
        /// <summary>
        /// Defaults to "", so Location returns "" both when this part or its key is missing.
        /// </summary>
        public string location { get; set; } = "";
    }

    public class DmPermissionsProfile
    {
        public bool can_dm { get; set; }
    }

    public class VerificationProfle
    {
        public bool verified { get; set; }
    }
    public class CoreProfile
    {
        public string created_at { get; set; } = "";
        public string name { get; set; } = "";
        public string screen_name { get; set; } = "";
    }


    public class ActionCounts
    {
        public int favorites_count { get; set; }
 
    }

    public class ProfileBio
    {
        public string description { get; set; }
        public EntitiesUser entities { get; set; }
    }

    public class TweetCounts
    {
        public int media_tweets { get; set; }
        public int tweets { get; set; }
    }

    public class RelationshipCounts
    {
        public int followers { get; set; }
        public int following { get; set; }
    }
    public class EntitiesUser
    {
        public UrlUser url { get; set; }
    }

    public class UrlUser
    {
        /// <summary>
        /// List behind GetUrls; when it is null GetUrls returns an empty list.
        /// </summary>
        public List<UrlsUser> urls { get; set; }
    }

    public class UrlsUser
    {
        public string display_url { get; set; } = "";
        /// <summary>
        /// Default "" means a link with no expanded_url appears in GetUrls as an empty string.
        /// </summary>
        public string expanded_url { get; set; } = "";
    }
}
