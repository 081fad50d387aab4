/*
 * Checks that a session value stored outside any web request can be read back and that an unset
 * key gives null, and that VB colour values hold red in the low byte: 0x00FF8040 gives R 0x40, G
 * 0x80, B 0xFF, and converting back drops the alpha of 128.
 */
using System.Drawing;
using LanveDor;
using SOLRELIO.GalreVik.Common;
using Xunit;

namespace SOLRELIO.GalreVik.Tests
{
    public class CommonAndColorTests
    {
        [Fact]
        public void SessionValueOutsideRequestGoesToAppDomain()
        {
            GlobalContext.SetSessionItem("test.user", "marie");
            Assert.Equal("marie", GlobalContext.GetSessionItem("test.user"));
            Assert.Null(GlobalContext.GetSessionItem("test.never-set"));
        }

        [Fact]
        public void VbColorKeepsRedInLowByte()
        {
            var c = DpColorEx.FromVbColor(0x00FF8040);
            Assert.Equal(new[] { 0x40, 0x80, 0xFF }, new int[] { c.R, c.G, c.B });
            Assert.Equal(0x00FF8040, Color.FromArgb(128, 0x40, 0x80, 0xFF).ToVbColor());
        }
    }
}
