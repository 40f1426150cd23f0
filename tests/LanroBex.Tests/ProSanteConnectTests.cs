using System;
using System.Threading.Tasks;
using Xunit;

namespace LanroBex.Tests
{
    public class ProSanteConnectTests
    {
        /// <summary>
        /// CIBA as the dialog runs it: the authentication request (with the code shown to the
        /// user), polls answered "pending" until the user confirms, then the tokens; refresh and
        /// logout on that session. A second request for the same user while one is open is refused.
        /// </summary>
        [Fact]
        public async Task Ciba_AuthThenPollUntilTokens_ThenRefreshAndLogout()
        {
            TestEnv.Init();
            TestEnv.Psc.PendingPolls = 1;
            ProSanteConnect psc = ProSanteConnect.Instance;

            AuthResponse auth = await psc.ExtCibaAuthPost("810001234567", "42");
            Assert.False(string.IsNullOrEmpty(auth.auth_req_id));
            Assert.Equal(TestEnv.Psc.Interval + 1, auth.interval);
            Assert.Equal("42", TestEnv.Psc.LastBindingMessage);

            Exception twice = await Assert.ThrowsAsync<Exception>(() => psc.ExtCibaAuthPost("810001234567", "43"));
            Assert.StartsWith("Double tentative détectée", twice.Message);

            TokenResponse pending = await psc.TokenOpenIdCibaPost(auth.auth_req_id);
            Assert.Equal("authorization_pending", pending.error);
            Assert.False(psc.IsSessionOpened);

            TokenResponse tokens = await psc.TokenOpenIdCibaPost(auth.auth_req_id);
            Assert.Null(tokens.error);
            Assert.True(psc.IsSessionOpened);
            string access = psc.AccessToken;

            await psc.RefreshTokenPost();
            Assert.True(psc.IsSessionOpened);
            Assert.NotEqual(access, psc.AccessToken);

            Assert.True(await psc.Logout());
            Assert.False(psc.IsSessionOpened);
        }
    }
}
