/*
 * Checks a Route's round trip through the database. After saving, reading it by its guid gives the
 * same fields back and its owner's tree list holds it. After deleting, reading it returns null.
 */
using System;
using System.Collections;
using CommonLibrary;
using FieldDiary.Tests;
using Xunit;

namespace FieldDiaryData.Tests
{
    public class RouteTests
    {
        [Fact]
        public void RouteIsSavedListedUnderItsOwnerAndDeleted()
        {
            // The database starts empty, so the owner's list below holds this route alone and
            // items[0] must be it.
            TestDb.Fresh();
            Route route = new Route();
            route.RouteName = "Along the river";
            route.OwnerGuid = Guid.NewGuid();
            route.OwnerType = "Location";
            route.RouteLength = 2.5f;
            route.LengthUnits = "km";
            Assert.True(route.SaveRoute());

            Route read = Route.GetRoute(route.RouteGuid);
            Assert.Equal("Along the river", read.RouteName);
            Assert.Equal(2.5f, read.RouteLength);
            // BiotopeGuid is never set here, so this only checks that the value the saved route
            // holds comes back unchanged.
            Assert.Equal(route.BiotopeGuid, read.BiotopeGuid);
            ArrayList items = Route.GetAllRoutesByOwnerForTree(route.OwnerGuid);
            Assert.Equal(route.RouteGuid, ((TreeItem)items[0]).ItemTag.ItemGuid);

            Assert.True(Route.DeleteRoute(route.RouteGuid));
            Assert.Null(Route.GetRoute(route.RouteGuid));
        }
    }
}
