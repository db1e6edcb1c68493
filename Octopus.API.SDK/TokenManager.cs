using System;
using System.Collections.Generic;
using System.Net.Sockets;
using Octopus.API.SDK;
using Octopus.API.SDK.Util;

namespace Octopus.SDK
{
    /// <summary>
    /// Gets the access token from the token host and keeps it for the other API calls.
    /// </summary>
    public static class TokenManager
    {
        public static TokenData CachedToken { get; private set; }

        /// <summary>Whether the token host takes a connection within five seconds.</summary>
        public static bool IsConnectInternet()
        {
            try
            {
                var uri = new Uri(Constants.TokenBaseUrl);
                using (var client = new TcpClient())
                {
                    return client.ConnectAsync(uri.Host, uri.Port).Wait(5000) && client.Connected;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Asks for a token with the user's name and password, or the session id that stands for it.
        /// </summary>
        public static TokenData GetToken(string userName, string password)
        {
            var token = HttpHelper.PostForToken(Constants.TokenURL, new Dictionary<string, string>
            {
                { "grant_type", "password" },
                { "username", userName },
                { "password", password }
            });
            if (token == null || string.IsNullOrEmpty(token.Access_Token))
            {
                throw new AccessException(token?.Error_Description, token?.Error);
            }
            CachedToken = token;
            return token;
        }
    }
}
