/*
 * Checks Common's number conversion without any form. Each pair converts both ways, numbers
 * outside the mapping come back unchanged, and GetUpdatableContacts filters a contact list and
 * counts it.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace BulkPhoneNumbersUpdater.Tests
{
    public class ConversionRulesTests
    {
        /// <summary>
        /// Each prefix form (local 0, +20 and 0020) appears twice with different prefixes; the same
        /// call with oldToNew false must give the old number back.
        /// </summary>
        [Theory]
        [InlineData("0121234567", "01221234567")]
        [InlineData("01511234567", "01011234567")]
        [InlineData("+20141234567", "+201141234567")]
        [InlineData("+201521234567", "+201121234567")]
        [InlineData("0020181234567", "00201281234567")]
        [InlineData("00201501234567", "00201201234567")]
        public void EachPrefixFormConvertsBothWays(string oldNumber, string newNumber)
        {
            string converted;
            Assert.True(Common.CanPhoneNumberUpdated(oldNumber, true, out converted));
            Assert.Equal(newNumber, converted);
            Assert.True(Common.CanPhoneNumberUpdated(newNumber, false, out converted));
            Assert.Equal(oldNumber, converted);
        }

        [Theory]
        [InlineData("01234567", true)]      // too short
        [InlineData("0131234567", true)]    // no such prefix
        [InlineData("01221234567", true)]   // already in the new numbering
        [InlineData("0121234567", false)]   // already in the old numbering
        public void NumbersOutsideTheMappingStayAsTheyAre(string number, bool oldToNew)
        {
            string converted;
            // A false result still sets converted to the input, so a caller can use the value
            // either way.
            Assert.False(Common.CanPhoneNumberUpdated(number, oldToNew, out converted));
            Assert.Equal(number, converted);
            Assert.Equal(number, Common.GetModifiedPhoneNumber(number, oldToNew));
        }

        [Fact]
        public void UpdatableContactsAreThoseWhoseNumberConverts()
        {
            // c0 is old local and c3 is old +20, so both convert; c1 is already new and c2 is too
            // short. A null list gives an empty result with both counts 0.
            var contacts = new[] { "0121234567", "01221234567", "01234", "+20101234567" }
                .Select((number, i) => new Contact("c" + i, number, Common.GetModifiedPhoneNumber(number, true), i)).ToList();

            int total, updatable;
            var updatableContacts = Common.GetUpdatableContacts(contacts, true, out total, out updatable);

            Assert.Equal(new[] { "c0", "c3" }, updatableContacts.Select(c => c.Name));
            Assert.Equal(4, total);
            Assert.Equal(2, updatable);

            Assert.Empty(Common.GetUpdatableContacts(null, true, out total, out updatable));
            Assert.Equal(0, total + updatable);
        }
    }
}
