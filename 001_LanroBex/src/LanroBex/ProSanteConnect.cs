/*
 * Runs a client-initiated backchannel (CIBA) OpenID Connect login against the ProSanteConnect
 * endpoint configured in the ini file, and keeps the resulting access, refresh and ID tokens on a
 * single lazily created instance. A caller first calls ExtCibaAuthPost to get an auth_req_id, then
 * polls TokenOpenIdCibaPost with it until tokens arrive. Once tokens arrive, RefreshTokenPost,
 * UserInfoGet and Logout work from them. IsSessionOpened is the shared gate, and every request can
 * optionally be written, with tokens masked, as JSON files to a log folder.
 */
using Bravizo.Utils;
using Newtonsoft.Json;
using RestSharp;
using System;
using System.Text;
using System.Windows.Forms;

namespace LanroBex
{
    public sealed class ProSanteConnect
    {
        /// <summary>
        /// Built once with the base URL from the ini file, so every resource path below ("/token",
        /// "/logout", …) is relative to that realm endpoint.
        /// </summary>
        private readonly RestClient client;
        /// <summary>
        /// Static but assigned only in the private constructor, which Lazy runs once, so later
        /// changes to the client id or secret in Context have no effect on it.
        /// </summary>
        private static string authorizationValue;


        /// <summary>
        /// Context values set before first use take precedence; the ini file is read only for
        /// whichever of client id and secret is still null or empty, with the last argument of
        /// Ini.GetString passed as the fallback.
        /// </summary>
        private ProSanteConnect()
        {
            client = new RestClient(Ini.GetString(Context.ConfigIniFile, "ProSanteConnect", "URL", "https://auth.esw.esante.gouv.fr/auth/realms/esante-wallet/protocol/openid-connect"));

            if (String.IsNullOrEmpty(Context.ProSanteConnect_ClientId))
            {
                Context.ProSanteConnect_ClientId = Ini.GetString(Context.ConfigIniFile, "ProSanteConnect", "clientId", "your-client-id");
            }
            if (String.IsNullOrEmpty(Context.ProSanteConnect_SecretId))
            {
                Context.ProSanteConnect_SecretId = Ini.GetString(Context.ConfigIniFile, "ProSanteConnect", "secretId", "your-client-secret");
            }

            // HTTP Basic credentials: for client id "a" and secret "b" the string "a:b" is UTF-8
            // encoded and Base64'd to "YTpi", giving "Basic YTpi".
            authorizationValue = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(string.Format("{0}:{1}", Context.ProSanteConnect_ClientId, Context.ProSanteConnect_SecretId)));
        }

        /// <summary>
        /// Lazy&lt;T&gt; with its default thread-safety mode runs the constructor at most once, on
        /// the first read of Instance.
        /// </summary>
        private static readonly Lazy<ProSanteConnect> lazy = new Lazy<ProSanteConnect>(() => { return new ProSanteConnect(); });
        public static ProSanteConnect Instance { get => lazy.Value; }
        public string AccessToken { get; private set; }
        public string RefreshToken { get; private set; }
        /// <summary>
        /// Kept only to be sent back as id_token_hint when logging out.
        /// </summary>
        private string Id_Token { get; set; }


        /// <summary>
        /// True only when both tokens are present; a token response without a refresh token
        /// therefore leaves the session closed.
        /// </summary>
        public bool IsSessionOpened => !String.IsNullOrEmpty(AccessToken) &&
                                       !String.IsNullOrEmpty(RefreshToken);


        /// <summary>
        /// Serializes resource, method and parameters to indented JSON for the log file, replacing
        /// the values of the Authorization header, refresh_token and id_token_hint with "***".
        /// </summary>
        private static String LogRequest(RestRequest request)
        {
            var parameters = new System.Collections.Generic.List<object>();
            foreach (var parameter in request.Parameters)
            {
                bool secret = parameter.Name == "Authorization" || parameter.Name == "refresh_token" || parameter.Name == "id_token_hint";
                parameters.Add(new { parameter.Name, Value = secret ? "***" : parameter.Value, parameter.Type });
            }
            return Newtonsoft.Json.JsonConvert.SerializeObject(new { request.Resource, request.Method, Parameters = parameters }, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Masks token values in the raw response body with a regex before logging, e.g.
        /// "access_token": "xyz" becomes "access_token":"***"; a null body stays null.
        /// </summary>
        private static String LogResponse(RestResponse response)
        {
            String content = response.Content == null ? null : System.Text.RegularExpressions.Regex.Replace(response.Content, "\"(access_token|refresh_token|id_token)\"\\s*:\\s*\"[^\"]*\"", "\"$1\":\"***\"");
            return Newtonsoft.Json.JsonConvert.SerializeObject(new { response.StatusCode, response.ResponseUri, response.ErrorMessage, Content = content }, Newtonsoft.Json.Formatting.Indented);
        }


        /// <summary>
        /// Starts a CIBA request for the given RPPS identifier; code is sent as binding_message so
        /// the user can match it on the phone. Throws unless the server returns an auth_req_id.
        /// </summary>
        public async System.Threading.Tasks.Task<AuthResponse> ExtCibaAuthPost(String rpps, String code)
        {
            try
            {
                var request = new RestRequest("/ext/ciba/auth", Method.Post);
                request.AddHeader("Authorization", authorizationValue);
                request.AddHeader("Content-Type", @"application/x-www-form-urlencoded");
                request.AddParameter("login_hint", rpps);
                request.AddParameter("scope", "openid scope_all");
                request.AddParameter("binding_message", code);

                // Logging settings are read again at each request and response; nothing is written
                // unless Log is 1 and LogFolder names an existing directory.
                if (Ini.GetInteger(Context.ConfigIniFile, "ProSanteConnect", "Log", 0) == 1)
                {
                    string logFolder = Ini.GetString(Context.ConfigIniFile, "ProSanteConnect", "LogFolder", String.Empty);
                    if (System.IO.Directory.Exists(logFolder))
                    {
                        bool logInclDate = Ini.GetInteger(Context.ConfigIniFile, "ProSanteConnect", "LogFileIncludeDate", 0) == 1;
                        // With LogFileIncludeDate set to 1 the name gets a yyyyMMddHHmmss
                        // timestamp and underscore before "request.json"; otherwise each call
                        // overwrites the same file.
                        System.IO.File.WriteAllText(System.IO.Path.Combine(logFolder, "PSC_ExtCibaAuth_POST_" + (logInclDate ? DateTime.Now.ToString("yyyyMMddHHmmss") + "_" : String.Empty) + "request.json"), LogRequest(request), System.Text.Encoding.UTF8);
                    }
                }

                var response = await client.ExecuteAsync(request);

                if (Ini.GetInteger(Context.ConfigIniFile, "ProSanteConnect", "Log", 0) == 1)
                {
                    string logFolder = Ini.GetString(Context.ConfigIniFile, "ProSanteConnect", "LogFolder", String.Empty);
                    if (System.IO.Directory.Exists(logFolder))
                    {
                        bool logInclDate = Ini.GetInteger(Context.ConfigIniFile, "ProSanteConnect", "LogFileIncludeDate", 0) == 1;
                        System.IO.File.WriteAllText(System.IO.Path.Combine(logFolder, "PSC_ExtCibaAuth_POST_" + (logInclDate ? DateTime.Now.ToString("yyyyMMddHHmmss") + "_" : String.Empty) + "response.json"), LogResponse(response), System.Text.Encoding.UTF8);
                        // Adds a one-second pause after writing the response log, only when
                        // logging is active.
                        await System.Threading.Tasks.Task.Delay(1000);
                    }
                }

                // A missing or empty auth_req_id, including a body that deserializes to null, is
                // treated as failure and the raw body is put in the exception message.
                var p = Newtonsoft.Json.JsonConvert.DeserializeObject<AuthResponse>(response.Content);
                if (string.IsNullOrEmpty(p?.auth_req_id))
                {
                    // This server message is mapped to a French prompt telling the user to wait
                    // two minutes before trying again.
                    if (response.Content.Contains("session already exist"))
                        throw new Exception("Double tentative détectée\r\nAttendez 2 mn avant de renouveler");
                    throw new Exception(response.Content);
                }
                // The returned polling interval is lengthened by one second; a server value of 5
                // makes the form wait 6 s before each token poll.
                p.interval += 1;
                return p;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// One poll of the token endpoint for a pending CIBA request; the form calls it repeatedly
        /// and reads access_token, refresh_token or error from the result.
        /// </summary>
        public async System.Threading.Tasks.Task<TokenResponse> TokenOpenIdCibaPost(String authReqId)
        {
            try
            {
                // Tokens are cleared before polling, so IsSessionOpened stays false until a poll
                // actually returns both tokens.
                ProSanteConnect.Instance.AccessToken = null;
                ProSanteConnect.Instance.RefreshToken = null;
                ProSanteConnect.Instance.Id_Token = null;

                var request = new RestRequest("/token", Method.Post);
                request.AddHeader("Authorization", authorizationValue);
                request.AddHeader("Content-Type", @"application/x-www-form-urlencoded");
                request.AddParameter("grant_type", "urn:openid:params:grant-type:ciba");
                request.AddParameter("auth_req_id", authReqId);

                if (Ini.GetInteger(Context.ConfigIniFile, "ProSanteConnect", "Log", 0) == 1)
                {
                    string logFolder = Ini.GetString(Context.ConfigIniFile, "ProSanteConnect", "LogFolder", String.Empty);
                    if (System.IO.Directory.Exists(logFolder))
                    {
                        bool logInclDate = Ini.GetInteger(Context.ConfigIniFile, "ProSanteConnect", "LogFileIncludeDate", 0) == 1;
                        System.IO.File.WriteAllText(System.IO.Path.Combine(logFolder, "PSC_TokenOpenIdCiba_POST_" + (logInclDate ? DateTime.Now.ToString("yyyyMMddHHmmss") + "_" : String.Empty) + "request.json"), LogRequest(request), System.Text.Encoding.UTF8);
                    }
                }

                var response = await client.ExecuteAsync(request);

                if (Ini.GetInteger(Context.ConfigIniFile, "ProSanteConnect", "Log", 0) == 1)
                {
                    string logFolder = Ini.GetString(Context.ConfigIniFile, "ProSanteConnect", "LogFolder", String.Empty);
                    if (System.IO.Directory.Exists(logFolder))
                    {
                        bool logInclDate = Ini.GetInteger(Context.ConfigIniFile, "ProSanteConnect", "LogFileIncludeDate", 0) == 1;
                        System.IO.File.WriteAllText(System.IO.Path.Combine(logFolder, "PSC_TokenOpenIdCiba_POST_" + (logInclDate ? DateTime.Now.ToString("yyyyMMddHHmmss") + "_" : String.Empty) + "response.json"), LogResponse(response), System.Text.Encoding.UTF8);
                        await System.Threading.Tasks.Task.Delay(1000);
                    }
                }

                // Tokens are copied as received: an "authorization_pending" or error response
                // leaves them null, so only a successful poll opens the session.
                var p = Newtonsoft.Json.JsonConvert.DeserializeObject<TokenResponse>(response.Content);
                ProSanteConnect.Instance.AccessToken = p.access_token;
                ProSanteConnect.Instance.RefreshToken = p.refresh_token;
                ProSanteConnect.Instance.Id_Token = p.id_token;
                return p;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns null without calling the server when no session is open; otherwise sends the
        /// access token as a Bearer header.
        /// </summary>
        private async System.Threading.Tasks.Task<UserInfoResponse> UserInfoGet()
        {
            try
            {
                if (!Instance.IsSessionOpened)
                    return null;

                var request = new RestRequest("/userinfo", Method.Get);
                request.AddHeader("Authorization", "Bearer " + Instance.AccessToken);

                if (Ini.GetInteger(Context.ConfigIniFile, "ProSanteConnect", "Log", 0) == 1)
                {
                    string logFolder = Ini.GetString(Context.ConfigIniFile, "ProSanteConnect", "LogFolder", String.Empty);
                    if (System.IO.Directory.Exists(logFolder))
                    {
                        bool logInclDate = Ini.GetInteger(Context.ConfigIniFile, "ProSanteConnect", "LogFileIncludeDate", 0) == 1;
                        System.IO.File.WriteAllText(System.IO.Path.Combine(logFolder, "PSC_UserInfo_GET_" + (logInclDate ? DateTime.Now.ToString("yyyyMMddHHmmss") + "_" : String.Empty) + "request.json"), LogRequest(request), System.Text.Encoding.UTF8);
                    }
                }

                var response = await client.ExecuteAsync(request);

                if (Ini.GetInteger(Context.ConfigIniFile, "ProSanteConnect", "Log", 0) == 1)
                {
                    string logFolder = Ini.GetString(Context.ConfigIniFile, "ProSanteConnect", "LogFolder", String.Empty);
                    if (System.IO.Directory.Exists(logFolder))
                    {
                        bool logInclDate = Ini.GetInteger(Context.ConfigIniFile, "ProSanteConnect", "LogFileIncludeDate", 0) == 1;
                        System.IO.File.WriteAllText(System.IO.Path.Combine(logFolder, "PSC_UserInfo_GET_" + (logInclDate ? DateTime.Now.ToString("yyyyMMddHHmmss") + "_" : String.Empty) + "response.json"), LogResponse(response), System.Text.Encoding.UTF8);
                        await System.Threading.Tasks.Task.Delay(1000);
                    }
                }

                return Newtonsoft.Json.JsonConvert.DeserializeObject<UserInfoResponse>(response.Content);
            }
            catch (Exception)
            {
                throw;
            }
        }



        /// <summary>
        /// Does nothing when no session is open; otherwise exchanges the current refresh token for
        /// new tokens using the same Basic client credentials.
        /// </summary>
        public async System.Threading.Tasks.Task RefreshTokenPost()
        {
            try
            {
                if (!Instance.IsSessionOpened)
                    return;

                var request = new RestRequest("/token", Method.Post);
                request.AddHeader("Authorization", authorizationValue);
                request.AddHeader("Content-Type", @"application/x-www-form-urlencoded");
                request.AddParameter("grant_type", "refresh_token");
                request.AddParameter("refresh_token", Instance.RefreshToken);

                if (Ini.GetInteger(Context.ConfigIniFile, "ProSanteConnect", "Log", 0) == 1)
                {
                    string logFolder = Ini.GetString(Context.ConfigIniFile, "ProSanteConnect", "LogFolder", String.Empty);
                    if (System.IO.Directory.Exists(logFolder))
                    {
                        bool logInclDate = Ini.GetInteger(Context.ConfigIniFile, "ProSanteConnect", "LogFileIncludeDate", 0) == 1;
                        System.IO.File.WriteAllText(System.IO.Path.Combine(logFolder, "PSC_RefrehToken_POST_" + (logInclDate ? DateTime.Now.ToString("yyyyMMddHHmmss") + "_" : String.Empty) + "request.json"), LogRequest(request), System.Text.Encoding.UTF8);
                    }
                }

                var response = await client.ExecuteAsync(request);

                if (Ini.GetInteger(Context.ConfigIniFile, "ProSanteConnect", "Log", 0) == 1)
                {
                    string logFolder = Ini.GetString(Context.ConfigIniFile, "ProSanteConnect", "LogFolder", String.Empty);
                    if (System.IO.Directory.Exists(logFolder))
                    {
                        bool logInclDate = Ini.GetInteger(Context.ConfigIniFile, "ProSanteConnect", "LogFileIncludeDate", 0) == 1;
                        System.IO.File.WriteAllText(System.IO.Path.Combine(logFolder, "PSC_RefrehToken_POST_" + (logInclDate ? DateTime.Now.ToString("yyyyMMddHHmmss") + "_" : String.Empty) + "response.json"), LogResponse(response), System.Text.Encoding.UTF8);
                        await System.Threading.Tasks.Task.Delay(1000);
                    }
                }

                // All three tokens are overwritten from the response, so a reply without tokens
                // closes the session.
                var p = Newtonsoft.Json.JsonConvert.DeserializeObject<TokenResponse>(response.Content);
                Instance.AccessToken = p.access_token;
                Instance.RefreshToken = p.refresh_token;
                Instance.Id_Token = p.id_token;

            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns false when no session is open; otherwise calls the logout endpoint and returns
        /// true without checking the response status.
        /// </summary>
        public async System.Threading.Tasks.Task<Boolean> Logout()
        {
            try
            {
                if (!Instance.IsSessionOpened)
                    return false;

                var request = new RestRequest("/logout", Method.Get);
                // Passed as a query parameter; LogRequest still masks it because it checks
                // parameter names, not their type.
                request.AddQueryParameter("id_token_hint", Instance.Id_Token);

                if (Ini.GetInteger(Context.ConfigIniFile, "ProSanteConnect", "Log", 0) == 1)
                {
                    string logFolder = Ini.GetString(Context.ConfigIniFile, "ProSanteConnect", "LogFolder", String.Empty);
                    if (System.IO.Directory.Exists(logFolder))
                    {
                        bool logInclDate = Ini.GetInteger(Context.ConfigIniFile, "ProSanteConnect", "LogFileIncludeDate", 0) == 1;
                        System.IO.File.WriteAllText(System.IO.Path.Combine(logFolder, "PSC_Logout_POST_" + (logInclDate ? DateTime.Now.ToString("yyyyMMddHHmmss") + "_" : String.Empty) + "request.json"), LogRequest(request), System.Text.Encoding.UTF8);
                    }
                }

                // Uses the synchronous Execute, so the calling thread waits for the server here.
                var response = client.Execute(request);


                // Local tokens are cleared regardless of how the server answered.
                Instance.AccessToken = null;
                Instance.RefreshToken = null;
                Instance.Id_Token = null;

                if (Ini.GetInteger(Context.ConfigIniFile, "ProSanteConnect", "Log", 0) == 1)
                {
                    string logFolder = Ini.GetString(Context.ConfigIniFile, "ProSanteConnect", "LogFolder", String.Empty);
                    if (System.IO.Directory.Exists(logFolder))
                    {
                        bool logInclDate = Ini.GetInteger(Context.ConfigIniFile, "ProSanteConnect", "LogFileIncludeDate", 0) == 1;
                        System.IO.File.WriteAllText(System.IO.Path.Combine(logFolder, "PSC_Logout_POST_" + (logInclDate ? DateTime.Now.ToString("yyyyMMddHHmmss") + "_" : String.Empty) + "response.json"), LogResponse(response), System.Text.Encoding.UTF8);
                        await System.Threading.Tasks.Task.Delay(1000);
                    }
                }

                return true;
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
