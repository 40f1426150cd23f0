// Plain stand-in for the Pro Santé Connect sign-in service (OpenID Connect CIBA): it lets LanroBex's
// ProSanteConnect client and dialog run against 127.0.0.1. It checks the client's Basic credentials,
// opens one authentication request per login_hint, answers "authorization_pending" to the first
// polls (the user has not yet confirmed on the phone) and then issues tokens; refresh, userinfo and
// logout work on the tokens it issued. A login_hint listed in DeniedLogins is refused.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;

namespace ProSanteConnectStandIn
{
    public class ProSanteConnectServer : IDisposable
    {
        private class AuthRequest
        {
            public string LoginHint;
            public DateTime Expires;
            public int Polls;
        }

        private class Tokens
        {
            public string LoginHint, Access, Refresh, Id;
        }

        private readonly HttpListener listener = new HttpListener();
        private readonly Dictionary<string, AuthRequest> requests = new Dictionary<string, AuthRequest>();
        private readonly List<Tokens> tokens = new List<Tokens>();
        private readonly object sync = new object();
        private readonly string clientId, clientSecret;

        /// <summary>Polls answered "authorization_pending" before the tokens are issued.</summary>
        public int PendingPolls { get; set; } = 1;
        /// <summary>Poll interval (seconds) sent with the authentication request.</summary>
        public int Interval { get; set; } = 1;
        public int ExpiresIn { get; set; } = 120;
        public HashSet<string> DeniedLogins { get; } = new HashSet<string>();
        /// <summary>binding_message of the last authentication request (the code shown to the user).</summary>
        public string LastBindingMessage { get; private set; }
        public int Port { get; }

        public ProSanteConnectServer(int port, string clientId, string clientSecret)
        {
            Port = port;
            this.clientId = clientId;
            this.clientSecret = clientSecret;
            // The stub listens over plain HTTP on the loopback address only, whereas the real Pro
            // Santé Connect endpoints are served over HTTPS.
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        }

        public void Start()
        {
            listener.Start();
            new Thread(Loop) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            try { listener.Stop(); listener.Close(); } catch (Exception) { }
        }

        private void Loop()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (Exception) { return; }
                try { Handle(context); }
                catch (Exception ex) { Send(context.Response, 500, Json("error", "server_error", "error_description", ex.Message)); }
            }
        }

        private void Handle(HttpListenerContext context)
        {
            HttpListenerRequest request = context.Request;
            string path = request.Url.AbsolutePath.TrimEnd('/');
            NameValueCollection form = new NameValueCollection();
            if (request.HasEntityBody)
            {
                using (StreamReader reader = new StreamReader(request.InputStream, Encoding.UTF8))
                    form = HttpUtility.ParseQueryString(reader.ReadToEnd());
            }
            lock (sync)
            {
                if (path.EndsWith("/ext/ciba/auth") && request.HttpMethod == "POST")
                    Auth(context, form);
                else if (path.EndsWith("/token") && request.HttpMethod == "POST")
                    Token(context, form);
                else if (path.EndsWith("/userinfo"))
                    UserInfo(context);
                else if (path.EndsWith("/logout"))
                    Logout(context);
                else
                    Send(context.Response, 404, Json("error", "not_found"));
            }
        }

        private bool ClientAuthenticated(HttpListenerRequest request)
        {
            string expected = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(clientId + ":" + clientSecret));
            return request.Headers["Authorization"] == expected;
        }

        private void Auth(HttpListenerContext context, NameValueCollection form)
        {
            if (!ClientAuthenticated(context.Request))
            {
                Send(context.Response, 401, Json("error", "invalid_client", "error_description", "Invalid client credentials"));
                return;
            }
            string login = form["login_hint"];
            if (string.IsNullOrEmpty(login) || (form["scope"] ?? string.Empty).IndexOf("openid", StringComparison.Ordinal) < 0)
            {
                Send(context.Response, 400, Json("error", "invalid_request", "error_description", "login_hint and openid scope are required"));
                return;
            }
            foreach (AuthRequest open in requests.Values)
            {
                if (open.LoginHint == login && open.Expires > DateTime.UtcNow)
                {
                    Send(context.Response, 400, Json("error", "invalid_request", "error_description", "CIBA session already exist for this user"));
                    return;
                }
            }
            string id = Guid.NewGuid().ToString();
            requests[id] = new AuthRequest { LoginHint = login, Expires = DateTime.UtcNow.AddSeconds(ExpiresIn) };
            LastBindingMessage = form["binding_message"];
            Send(context.Response, 200, "{\"auth_req_id\":\"" + id + "\",\"expires_in\":" + ExpiresIn + ",\"interval\":" + Interval + "}");
        }

        private void Token(HttpListenerContext context, NameValueCollection form)
        {
            if (!ClientAuthenticated(context.Request))
            {
                Send(context.Response, 401, Json("error", "invalid_client"));
                return;
            }
            if (form["grant_type"] == "refresh_token")
            {
                Tokens old = tokens.Find(t => t.Refresh == form["refresh_token"]);
                if (old == null)
                {
                    Send(context.Response, 400, Json("error", "invalid_grant"));
                    return;
                }
                tokens.Remove(old);
                SendTokens(context, old.LoginHint);
                return;
            }
            AuthRequest auth;
            if (form["grant_type"] != "urn:openid:params:grant-type:ciba" || form["auth_req_id"] == null || !requests.TryGetValue(form["auth_req_id"], out auth))
            {
                Send(context.Response, 400, Json("error", "invalid_grant", "error_description", "Unknown auth_req_id"));
                return;
            }
            if (auth.Expires <= DateTime.UtcNow)
            {
                requests.Remove(form["auth_req_id"]);
                Send(context.Response, 400, Json("error", "expired_token", "error_description", "The authentication request has expired"));
                return;
            }
            if (DeniedLogins.Contains(auth.LoginHint))
            {
                requests.Remove(form["auth_req_id"]);
                Send(context.Response, 400, Json("error", "access_denied", "error_description", "The user refused the authentication"));
                return;
            }
            if (auth.Polls++ < PendingPolls)
            {
                Send(context.Response, 400, Json("error", "authorization_pending", "error_description", "The user has not yet confirmed"));
                return;
            }
            requests.Remove(form["auth_req_id"]);
            SendTokens(context, auth.LoginHint);
        }

        private void SendTokens(HttpListenerContext context, string login)
        {
            // The access, refresh and id tokens are only random hex strings. OpenID Connect
            // requires a real id_token to be a signed JWT, so client code that decodes or
            // validates the id_token gets no claims from this stub.
            Tokens issued = new Tokens { LoginHint = login, Access = Guid.NewGuid().ToString("N"), Refresh = Guid.NewGuid().ToString("N"), Id = Guid.NewGuid().ToString("N") };
            tokens.Add(issued);
            Send(context.Response, 200, Json("access_token", issued.Access, "refresh_token", issued.Refresh, "id_token", issued.Id, "token_type", "Bearer"));
        }

        private void UserInfo(HttpListenerContext context)
        {
            string bearer = context.Request.Headers["Authorization"] ?? string.Empty;
            Tokens owner = tokens.Find(t => "Bearer " + t.Access == bearer);
            if (owner == null)
                Send(context.Response, 401, Json("error", "invalid_token"));
            else
                Send(context.Response, 200, Json("sub", owner.LoginHint, "preferred_username", owner.LoginHint));
        }

        private void Logout(HttpListenerContext context)
        {
            tokens.RemoveAll(t => t.Id == context.Request.QueryString["id_token_hint"]);
            Send(context.Response, 200, "{}");
        }

        private static string Json(params string[] pairs)
        {
            StringBuilder sb = new StringBuilder("{");
            for (int i = 0; i < pairs.Length; i += 2)
                sb.Append(i == 0 ? "" : ",").Append('"').Append(pairs[i]).Append("\":\"").Append((pairs[i + 1] ?? string.Empty).Replace("\\", "\\\\").Replace("\"", "\\\"")).Append('"');
            return sb.Append('}').ToString();
        }

        private static void Send(HttpListenerResponse response, int status, string json)
        {
            byte[] body = Encoding.UTF8.GetBytes(json);
            response.StatusCode = status;
            response.ContentType = "application/json";
            response.ContentLength64 = body.Length;
            response.OutputStream.Write(body, 0, body.Length);
            response.Close();
        }

        /// <summary>
        /// ProSanteConnectServer [port] [clientId] [secret]: serves until Enter is pressed (or the
        /// process is stopped).
        /// </summary>
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8099;
            using (ProSanteConnectServer server = new ProSanteConnectServer(port, args.Length > 1 ? args[1] : "your-client-id", args.Length > 2 ? args[2] : "your-client-secret"))
            {
                server.Start();
                Console.WriteLine("Pro Santé Connect stand-in on http://127.0.0.1:" + port + "/");
                if (Console.IsInputRedirected)
                    Thread.Sleep(Timeout.Infinite);
                Console.ReadLine();
            }
        }
    }
}
