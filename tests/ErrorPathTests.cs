/*
 * Drives the api into failure in four ways: AutoCAD quits mid-test, the session is closed, the
 * drawing is not open, or the drawing index is out of range. Calls then return defaults instead of
 * throwing: false, 0, empty strings, NaN coordinates and colour -1. Where a test checks trace, it
 * finds a message naming the failed call or the missing AutoCAD.
 */
using System;
using Xunit;

namespace PellaNex.Tests
{
    public class ErrorPathTests : DrawingTest
    {
        private string name, layer_name;
        private double n, e, h;
        private int color;

        [Fact]
        public void WithAutoCADNotRunningCallsGiveDefaultsAndAreTraced()
        {
            // Created while the session still works, so the later Point_Get asks for a real id and
            // fails only because AutoCAD is gone.
            long point = api.Point_Create(hSession, "SURVEY", 1, 2, 3);
            bool active, aecc_support, current;
            acad.Quit();

            api.Application_IsAcadApplicationActive(out active, out aecc_support);
            api.Application_GetDrawingName(0, out name, out current);
            api.Point_Get(hSession, point, out name, out layer_name, out n, out e, out h, out color);

            Assert.False(api.Application_Initialize() || active || aecc_support || current);
            Assert.Equal((0, 0L, 0), (api.Application_GetDrawingsCount(), api.Application_GetWindowHandle(), api.Session_Open("Survey.dwg")));
            Assert.Equal((string.Empty, string.Empty, double.NaN, -1), (name, layer_name, n, color));
            Assert.Contains("AutoCAD is not running", trace.ToString());
        }

        [Fact]
        public void ASessionOnADrawingThatIsNotOpenIsRefused()
        {
            Assert.Equal(0, api.Session_Open("Bridge.dwg"));
            // Session_Open refuses with 0, while the fixture's session on the open Survey.dwg got
            // a positive handle.
            Assert.True(hSession > 0);
        }

        [Fact]
        public void OnAClosedSessionCallsGiveDefaultsAndAreTraced()
        {
            int units;
            long point = api.Point_Create(hSession, "SURVEY", 1, 2, 3);
            // Units are set to 4 before closing, so reading 0 afterwards shows the default came
            // back rather than the stored value.
            api.Settings_SetDistanceUnits(hSession, 4);
            api.Session_Close(hSession);

            api.Settings_GetDistanceUnits(hSession, out units);
            api.Point_Get(hSession, point, out name, out layer_name, out n, out e, out h, out color);

            Assert.Equal((0, string.Empty, double.NaN, -1), (units, layer_name, n, color));
            Assert.Contains("Settings_GetDistanceUnits failed", trace.ToString());
            Assert.Contains("Point_Get failed", trace.ToString());
        }

        [Fact]
        public void ACallThatFailsInAutoCADIsTracedAndGivesDefaults()
        {
            bool current;

            // Only Survey.dwg is open, so index 5 lies past the end of the drawing list.
            api.Application_GetDrawingName(5, out name, out current);

            Assert.Equal((string.Empty, false), (name, current));
            Assert.Contains("Application_GetDrawingName failed", trace.ToString());
        }
    }
}
