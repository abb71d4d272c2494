using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Welsaren.Tests.Screens;

namespace Welsaren.Tests
{
    /// <summary>
    /// Room allotment (RoomAllotment) opened as the help centre opens it (Tag "allotmentInner", a
    /// window of its own): its Close closes it without a message.
    /// </summary>
    [Collection("Start")]
    public class HelpCentreRoomAllotmentTests
    {
        StartFixture start;

        public HelpCentreRoomAllotmentTests(StartFixture fixture)
        {
            start = fixture;
        }

        [Fact]
        public void CloseClosesTheScreenOpenedFromTheHelpCentre()
        {
            Assert.Equal("Y", start.startResult);
            RoomAllotment f = null;
            List<string> boxes = answering(() =>
            {
                f = new RoomAllotment { Tag = "allotmentInner" };
                f.Show();
                get<Button>(f, "cmdClose").PerformClick();
            });
            Assert.Empty(boxes);
            Assert.True(f.IsDisposed);
        }
    }
}
