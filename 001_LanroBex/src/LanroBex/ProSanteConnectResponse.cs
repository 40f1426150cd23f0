/*
 * Data shapes Json.NET fills from the CIBA start response and the token endpoint response.
 */
using System;

namespace LanroBex
{
    public class AuthResponse
    {
        public String auth_req_id { get; set; }
        public int expires_in { get; set; }
        public int interval { get; set; }
    }

    public class TokenResponse
    {
        public String error { get; set; }
        public String error_description { get; set; }
        public String access_token { get; set; }
        public String refresh_token { get; set; }
        public String id_token { get; set; }
    }
}
