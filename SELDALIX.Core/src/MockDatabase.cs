/*
 * Builds sample data in memory without touching storage. GetAreas returns a tree of Area objects,
 * with customers at the top and facilities, buildings and floors below them. Two of its customers
 * get a randomly sized subtree from the private GetAreas(Area), and four more have fixed shapes.
 * Every child is linked to its parent through both ParentArea and ParentAreaId. GetAssetsToSend
 * returns a fixed list of pending asset operations.
 */
using SELDALIX.Core.Model;
using SELDALIX.Core.Model.Enums;
using SELDALIX.Core.Util;
using System;
using System.Collections.Generic;


namespace SELDALIX.Core
{
    public static class MockDatabase
    {
        /// <summary>
        /// Source label passed to Log.Debug by every log call in this class.
        /// </summary>
        static readonly String TAG = "MockDatabase";

        /// <summary>
        /// Only writes a debug line; it neither builds nor stores any data.
        /// </summary>
        public static void PreloadMock()
        {

            Log.Debug(TAG, "PreloadMock");
        }

        /// <summary>
        /// Returns six top-level areas on every call: two generated companies followed by four
        /// fixed shapes. Apart from the fixed ones in FacilityOnlyAreaAWS, all Ids are new GUIDs on
        /// each call, so two calls never share these areas.
        /// </summary>
        public static List<Area> GetAreas()
        {
            List<Area> areas = new List<Area>();

            // Runs for i = 0 and 1, which gives "Cpy Street 0" and "Cpy Street 1".
            for (int i = 0; i < 2; i++)
            {
                Area a;
              
                a = new Area
                {
                    Id = Guid.NewGuid().ToString(),
                    AreaType = "CUSTOMER",
                    ContactPerson = "Doe, Jane",
                    Address = "Cpy Street " + i.ToString()
                };
                // Set after the initializer because it is built from the first four characters of
                // the new Id. For example, an Id beginning "3f2a" gives "3f2a Company 0".
                a.Name =  a.Id.Substring(0,4)  + " Company " + i.ToString();
                // Name must already be set here, because GetAreas(Area) writes c.Name into its log
                // line.
                a.Areas = GetAreas(a);
                areas.Add(a);
            }

            // Appended after the generated companies, so these fixed shapes always sit at indices
            // 2 to 5 of the result.
            areas.Add(FacilityOnlyArea());
            areas.Add(CustomerOnlyArea());
            areas.Add(SingleChoiceArea());
            areas.Add(FacilityOnlyAreaAWS());
            return areas;
        }

        /// <summary>
        /// Builds a customer with exactly one facility child that points back to it through
        /// ParentArea and ParentAreaId.
        /// </summary>
        private static Area FacilityOnlyArea()
        {
            Area p;
            p= new Area
            {
                Id = Guid.NewGuid().ToString(),
                AreaType = "CUSTOMER",
                ContactPerson = "Doe, Jane",
                Address = "100 Sample Ave.\nSpringfield, XX 00001"
            };
            p.Name =  "Cust With Single Facility";
            p.Areas.Add(new Area
            {
                Name = "Only Facility",
                Id = Guid.NewGuid().ToString(),
                AreaType = "FACILITY",
                ParentArea = p,
                ParentAreaId = p.Id,
                Address = "200 Sample Road\nRiverton, XX 00002",
                Areas = new List<Area>()
            });
            return p;
        }
        /// <summary>
        /// Same shape as FacilityOnlyArea, but with fixed Ids instead of new GUIDs, so this
        /// customer and its facility keep the same Ids on every call.
        /// </summary>
        private static Area FacilityOnlyAreaAWS()
        {
            Area p;
            p= new Area
            {
                Id = "Customer-80ccb877908f4814a0ed80d56ede5c76",
                AreaType = "CUSTOMER",
                ContactPerson = "Doe, Jane",
                Address = "100 Sample Ave.\nSpringfield, XX 00001"
            };
            p.Name =  "AWS_Test";
            p.Areas.Add(new Area
            {
                Name = "Only Facility",
                Id = "Area-cffafbd269c240bfba1a6c668c1b76bb",
                AreaType = "FACILITY",
                ParentArea = p,
                ParentAreaId = p.Id,
                Address = "200 Sample Road\nRiverton, XX 00002",
                Areas = new List<Area>()
            });
            return p;
        }
        /// <summary>
        /// Builds a customer without adding any child areas.
        /// </summary>
        private static Area CustomerOnlyArea()
        {
            return new Area
            {
                Id = Guid.NewGuid().ToString(),
                Name = "Micro Offices Ltd.",
                AreaType = "CUSTOMER",
                ContactPerson = "Doe, Jane",
                Address = "300 Sample Drive\nLakeside, XX 00003"
            };

        }
        /// <summary>
        /// Builds a chain of four levels, each with exactly one child: customer, facility, building
        /// and floor.
        /// </summary>
        private static Area SingleChoiceArea()
        {
            Area a, b, c, d;
            a = new Area
            {
                Id = Guid.NewGuid().ToString(),
                AreaType = "CUSTOMER",
                ContactPerson = "Doe, Jane",
                Address = "400 Sample St.\nHillview, XX 00004",
                Name = "Three Layer Company"
            };
            // Each level is created from its finished parent, so its ParentAreaId matches. The
            // generic name and type from BuildArea are then replaced.
            b = BuildArea(a);
            b.Name = "Facility Alpha";
            b.AreaType = "FACILITY";
            a.Areas.Add(b);
            c = BuildArea(b);
            c.Name = "Building A";
            c.AreaType = "BUILDING";
            b.Areas.Add(c);
            d = BuildArea(c);
            d.Name = "Floor 1";
            d.AreaType = "FLOOR";
            c.Areas.Add(d);
            return a;
        }

        /// <summary>
        /// Creates a blank child linked to the given parent. Name and Address take the first four
        /// characters of the parent Id, so Substring throws if that Id is shorter; the GUID strings
        /// used here have 36 characters.
        /// </summary>
        private static Area BuildArea(Area ParentArea)
        {
            return new Area
            {
                Name = ParentArea.Id.Substring(0, 4) + "-Area",
                Id = Guid.NewGuid().ToString(),
                AreaType = "Area",
                ParentArea = ParentArea,
                ParentAreaId = ParentArea.Id,
                Address = "Street " + ParentArea.Id.Substring(0, 4),
                Areas = new List<Area>()
            };
        }

        /// <summary>
        /// Generates a random subtree under c, with facilities, then buildings, then floors, each
        /// linked to its parent.
        /// </summary>
        static List<Area> GetAreas(Area c)
        {
            List<Area> areas = new List<Area>();
            // Next(5) + 1 gives 1 to 5, and the loop starts at 1 and stops before cnt, so it makes
            // 0 to 4 facilities. For example, cnt = 3 gives "Area 1" and "Area 2".
            int cnt = (new System.Random()).Next(5) + 1;
            Log.Debug(TAG, "Creating " + cnt.ToString() + " for " + c.Name);
            for (int i = 1; i < cnt; i++)
            {
                // Writes the same text as PreloadMock once for each facility.
                Log.Debug(TAG, "PreloadMock");
                Area newArea = new Area
                {
                    Name = "Area " + i.ToString(),
                    Id = Guid.NewGuid().ToString(),
                    AreaType = "FACILITY",
                    ParentArea = c,
                    ParentAreaId = c.Id,
                    Address = "Street " + i.ToString() + " " + c.Id.Substring(0, 4),
                    Areas = new List<Area>()
                };
                // numb is 1 to 10, which gives 0 to 9 buildings. Names use numb, not the count, so
                // with numb = 4 the last one is "SubArea 3 of 4".
                int numb = new System.Random().Next(10) + 1;
                for (int j = 1; j < numb; j++)
                {
                    Area subArea = new Area
                    {
                        ParentArea = newArea,
                        ParentAreaId = newArea.Id,
                        Name = "SubArea " + j.ToString() + " of " + numb.ToString(),
                        AreaType = "BUILDING",
                        Id = Guid.NewGuid().ToString(),
                        Areas = new List<Area>()
                    };
                    // k is 1 to 3, which gives 0 to 2 floors per building. Floors get no AreaType.
                    int k = new System.Random().Next(3) + 1;
                    for (int l = 1; l < k; l++)
                    {
                        Area floorArea = new Area
                        {
                            ParentArea = subArea,
                            ParentAreaId = subArea.Id,
                            Name = "Floor no " + l.ToString(),
                            Id = Guid.NewGuid().ToString(),
                            Areas = new List<Area>()
                        };
                        subArea.Areas.Add(floorArea);
                    }
                    newArea.Areas.Add(subArea);
                }

                areas.Add(newArea);
            }

            return areas;
        }


        /// <summary>
        /// Returns a new list on each call: three ADD entries with positions, owning area "1" and a
        /// device type, and one REMOVE entry that carries only a sensor Id and a monitor Id.
        /// </summary>
        public static List<AssetToSend> GetAssetsToSend()
        {
            return new List<AssetToSend>
            {
                new AssetToSend(){ Operation = Operation.ADD, X=1, Y=2, Comment="Debug dummy mock asset", SensorId="0202", MonitorId="23230", OwningAreaId="1", DeviceType="TYPE1"},
                new AssetToSend(){ Operation = Operation.ADD, X=1, Y=2, Comment="2Debug dummy mock asset", SensorId="0202", MonitorId="23230", OwningAreaId="1", DeviceType="TYPE1"},
                new AssetToSend(){ Operation = Operation.ADD, X=12, Y=22, Comment="Debug dummy mock asset", SensorId="0202", MonitorId="23230", OwningAreaId="1", DeviceType="TYPE1"},
                new AssetToSend(){ Operation = Operation.REMOVE, SensorId="2120202", MonitorId="21323230"}
            };
        }
    }


}
