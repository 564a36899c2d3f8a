/*
 * Checks the login that TestSession.Start performs: the first-run administrator becomes
 * BelteTixMain's current user with a positive login record id, while a wrong password returns no
 * user and shows exactly one message.
 */
using System.Collections.Generic;
using Xunit;

namespace BelteTix.Tests
{
    public class LoginTests
    {
        [Fact]
        public void The_first_run_administrator_logs_in_and_becomes_the_user()
        {
            TestSession.Start();
            Assert.Equal(TestSession.AdminCode, BelteTixMain.bizimUser.UserCode);
            Assert.True(BelteTixMain.loginInfoId > 0);
        }

        [Fact]
        public void A_wrong_password_is_refused_and_leaves_no_user()
        {
            TestSession.Start();
            var messages = new List<string>();
            Assert.Null(TestSession.LogIn(TestSession.AdminCode, "wrong", messages));
            Assert.Single(messages);
        }
    }
}
