/*
 * Tests the public tooltip context that wraps the core one. The wrapper reads tooltip and type
 * from the inner object, and each side holds a link to the other. Changes on the inner object are
 * passed on to the wrapper by property name. Changes the wrapper itself makes through
 * SetInnerProperty are not passed back, even when the setter throws.
 */
using System;
using System.Collections.Generic;
using Infragistics.Controls;
using Xunit;
using Core = Infragistics.Controls.Grids.Core;
using Public = Infragistics.Controls.Grids.Primitives;

namespace SpreadsheetCore.Tests
{
    public class SpreadsheetToolTipContextTests
    {
        private class ListeningContext : Public.SpreadsheetToolTipContext
        {
            internal readonly List<string> Notices = new List<string>();

            internal ListeningContext(Core.SpreadsheetToolTipContext impl) : base(impl)
            {
            }

            /// <summary>
            /// Records each property name forwarded from the inner object, so the test can see
            /// which changes got through.
            /// </summary>
            internal override void OnImplementation_PropertyChanged(string propertyName)
            {
                Notices.Add(propertyName);
            }
        }

        [Fact]
        public void WrapperShowsInnerToolTipAndLinksBothWays()
        {
            var inner = new Core.SpreadsheetToolTipContext();
            inner.ToolTip = "Visit the site";
            inner.ToolTipType = Core.SpreadsheetToolTipType.DataValidationInputMessage;

            var context = new Public.SpreadsheetToolTipContext(inner);

            Assert.Equal("Visit the site", context.ToolTip);
            Assert.Equal(Public.SpreadsheetToolTipType.DataValidationInputMessage, context.ToolTipType);
            // The wrapper exposes the inner object, and building the wrapper set the inner
            // object's ExternalObject back to it.
            Assert.Same(inner, ((IWidgetExternalObject)context).InternalObject);
            Assert.Same(context, inner.ExternalObject);
        }

        [Fact]
        public void InnerChangesReachWrapperExceptThoseItSetsItself()
        {
            var inner = new Core.SpreadsheetToolTipContext();
            var context = new ListeningContext(inner);

            inner.ToolTip = "first";
            // Set through the wrapper, so no notice is raised for "second".
            Public.SpreadsheetToolTipContext.SetInnerProperty(context, "second", (c, v) => c.Implementation.ToolTip = v, "ToolTip");
            // After this setter throws, notices must still flow, as "third" below shows.
            Assert.Throws<InvalidOperationException>(() => Public.SpreadsheetToolTipContext.SetInnerProperty(
                context, null, (c, v) => { throw new InvalidOperationException(); }, "ToolTip"));
            inner.ToolTip = "third";
            inner.ToolTipType = Core.SpreadsheetToolTipType.Comment;

            // The notices come from "first", "third" and the type change, in that order.
            Assert.Equal(new[] { "ToolTip", "ToolTip", "ToolTipType" }, context.Notices);
            Assert.Equal("third", context.ToolTip);
        }
    }
}
