/*
 * Checks three entity rules through their public members: privilege lookup in a comma-delimited
 * Authority list, with the admin account granted everything even with an empty list; the birthday
 * test, which needs the enable flag and today's month and day; and parsing of an activity rule's
 * XML attributes into typed properties.
 */
using System;
using Data.Entity;
using Xunit;

namespace iMS.Tests
{
    public class EntityRuleTests
    {
        [Fact]
        public void PrivilegeIsGrantedByAuthorityListOrToAdmin()
        {
            ModelUser clerk = new ModelUser { Account = "clerk", Authority = ",FormMemberList,MemModify," };
            Assert.True(clerk.HasPrivilege("MemModify"));
            // The check matches whole entries and not substrings: "Mem" is only the start of
            // "MemModify", and it must be refused.
            Assert.False(clerk.HasPrivilege("Mem"));
            Assert.False(clerk.HasPrivilege("FormCommodityList"));
            // With Authority never set, a non-admin account must simply lack the privilege,
            // without throwing.
            Assert.False(new ModelUser { Account = "clerk" }.HasPrivilege("MemModify"));
            Assert.True(new ModelUser { Account = "admin", Authority = "" }.HasPrivilege("FormCommodityList"));
        }

        [Fact]
        public void BirthdayNeedsTheDayAndTheSetting()
        {
            ModelMember member = new ModelMember { EnableBirthday = 1, Birthday = DateTime.Today.AddYears(-30) };
            Assert.True(member.IsBirthDay());
            member.Birthday = DateTime.Today.AddYears(-30).AddDays(1);
            Assert.False(member.IsBirthDay());
            Assert.False(new ModelMember { EnableBirthday = 0, Birthday = DateTime.Today }.IsBirthDay());
        }

        [Fact]
        public void ActivityRuleReadsItsXmlRule()
        {
            // The attribute values are strings in the XML, so ParseXmlRule must convert them: the
            // assertions compare with the int 1 and the decimals 100m and 20.5m.
            ModelActivityRule rule = new ModelActivityRule { Rule = "<rule RuleType=\"1\" Reach=\"100\" Gave=\"20.5\" IsDouble=\"1\"/>" };
            rule.ParseXmlRule();
            Assert.Equal(1, rule.RuleType);
            Assert.Equal(100m, rule.Reach);
            Assert.Equal(20.5m, rule.Gave);
            Assert.Equal(1, rule.IsDouble);
        }
    }
}
