/*
 * Checks that MapTo copies the values of properties that share a name and type on both objects and
 * leaves a target-only property untouched. The assembly attribute turns off parallel runs for
 * every test class in this assembly, so tests that reset TestSession and the static BelteTixMain
 * lists never overlap.
 */
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BelteTix.Tests
{
    public class RenlatorExtensionsTests
    {
        class Source { public string Voucher { get; set; } public int Count { get; set; } public string OnlyHere { get; set; } }
        class Target { public string Voucher { get; set; } public int Count { get; set; } public string OnlyThere { get; set; } }

        [Fact]
        public void MapTo_copies_properties_of_the_same_name_and_leaves_the_others()
        {
            // OnlyThere starts as "kept"; Source has no such property, so it must survive the
            // copy.
            var target = new Target { OnlyThere = "kept" };
            new Source { Voucher = "V-1", Count = 3, OnlyHere = "x" }.MapTo(target);
            Assert.Equal("V-1", target.Voucher);
            Assert.Equal(3, target.Count);
            Assert.Equal("kept", target.OnlyThere);
        }
    }
}
