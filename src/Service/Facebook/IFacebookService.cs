/*
 * Wraps Facebook login and logout, the publish permission request, feed sharing, friend invites
 * and screenshot posting in one interface. Results come back through events rather than return
 * values; feed sharing and the publish permission result each carry a bool. Session state is read
 * through IsLoggedIn, Token, UserId, Permissions and IsPublishPermissionsGranted.
 */
namespace Planet.Service.Facebook
{
    using System;
    using System.Collections.Generic;

    using UnityEngine;

    public interface IFacebookService
    {
        event Action FacebookAlreadyLogin;

        event Action FacebookLoginFailed;

        event Action FacebookLoginSucceeded;

        event Action<bool> FeedShared;

        event Action<bool> PublishPermissionGranted;

        bool IsLoggedIn { get; }

        string Token { get; }

        string UserId { get; }

        IEnumerable<string> Permissions { get; }

        bool IsPublishPermissionsGranted { get; }

        void CallFacebookLoginForPublish();

        void FeedShare(Uri link, string linkName, Uri picture);

        void InviteFriends();

        void Login();

        void Logout();

        void PostScreenshotToFacebook(Texture2D texture, string message);

        void ResetSubscriptions();
    }
}
