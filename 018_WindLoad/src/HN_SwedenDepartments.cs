/*
 * Builds an in-memory two-level table of Swedish regions and their municipalities, then answers
 * lookups over it by numeric id. The constructor fills m_departments through FillData. Every
 * top-level entry and every child entry is an HN_Department, and the children are reached through
 * GetDistrictsList. GetCantonsList walks the top level only. GetCanton and GetDepartmentOfCanton
 * walk every child of every parent in insertion order and stop at the first id match. FillData is
 * private and only the constructor calls it, so the table is built once per instance, and Dispose
 * passes disposal on to each top-level entry.
 */
using System;
using System.Collections.Generic;

namespace WindLoad
{
    /// <summary>
    /// Owns the top-level entries in m_departments and is the only code here that creates them. It
    /// implements IDisposable so the entries can be disposed together with their owner. Children
    /// are not kept in a list of this class; they are stored inside their parent entries through
    /// AddDistricts. That is why every child lookup below has to go through a parent first.
    /// </summary>
    internal class HN_SwedenDepartments : IDisposable
    {
        /// <summary>
        /// Holds the top-level entries in the order FillData adds them, 21 in all after
        /// construction. It is assigned only in the constructor, but GetDepartmentsList hands out
        /// this same List object. A caller that adds or removes items therefore changes what every
        /// later lookup in this class sees.
        /// </summary>
        private List<HN_Department> m_departments;

        /// <summary>
        /// Construction does all the work: once it returns, the table is complete and no further
        /// setup call is needed before any lookup method is used.
        /// </summary>
        public HN_SwedenDepartments()
        {
            // The list must exist before FillData runs, because FillData calls m_departments.Add
            // for every region. Swapping these two lines would make the first Add throw a
            // NullReferenceException on the still-null field.
            m_departments = new List<HN_Department>();
            FillData();
        }

        /// <summary>
        /// Returns the field itself, not a copy, so the caller sees and can change the live list.
        /// For example, GetDepartmentsList()[0] is the Blekinge entry with id 1, because FillData
        /// adds it first, and GetDepartmentsList().Count is 21.
        /// </summary>
        public List<HN_Department> GetDepartmentsList() => m_departments;

        /// <summary>
        /// Looks a parent up by its own id and returns that parent's child list. When no parent
        /// matches, it returns a fresh empty list, so callers can iterate the result without a null
        /// check. For example, GetCantonsList(2) gives Dalarna's 15 entries and GetCantonsList(191)
        /// gives Västra Götaland's 49. GetCantonsList(10001) gives an empty list, because 10001 is
        /// a child id and child ids are never compared here.
        /// </summary>
        public List<HN_Department> GetCantonsList(int departemnt_id)
        {
            // Linear scan over the top level in insertion order. It stops at the first parent
            // whose id matches, so if a caller has added a second entry with an existing id, only
            // the earlier one is ever returned.
            foreach (var department_it in m_departments)
            {
                if (department_it.GetId() == departemnt_id)
                {
                    // Returns whatever GetDistrictsList gives back for the matched parent. Whether
                    // that is the parent's own list or a copy is decided inside HN_Department, so
                    // treat the result as possibly shared before modifying it.
                    return department_it.GetDistrictsList();
                }
            }
            // A new empty list is allocated on each miss, so two misses never share an object, and
            // adding items to the returned list has no effect on the table.
            return new List<HN_Department>();
        }

        /// <summary>
        /// Searches every child of every parent for the given id and returns the child itself, or
        /// null when nothing matches. Only the second level is compared. GetCanton(5) returns null,
        /// because 5 is Halland's parent id and no child uses it, while GetCanton(50002) returns
        /// the Halmstad entry.
        /// </summary>
        public HN_Department GetCanton(int canton_id)
        {
            foreach (var department_it in m_departments)
            {
                // Children are visited parent by parent in FillData order, 290 of them in total. A
                // miss therefore costs all 290 comparisons. A hit on 200013, the last child added,
                // takes just as many, while 10001, the first, takes one.
                foreach (var canton_it in department_it.GetDistrictsList())
                {
                    if (canton_it.GetId() == canton_id)
                    {
                        // The first matching child is returned at once. The child ids set up in
                        // FillData do not repeat, so with the data as built, the scan order does
                        // not change which entry is found.
                        return canton_it;
                    }
                }
            }
            // Here a miss is signalled by null rather than by the empty list GetCantonsList uses,
            // so callers must check the result before dereferencing it.
            return null;
        }

        /// <summary>
        /// Runs the same two-level scan as GetCanton but returns the parent that holds the matching
        /// child. For example, GetDepartmentOfCanton(100010) finds Kiruna under Norrbotten and
        /// returns the Norrbotten entry, id 10. Passing a parent id such as 10 returns null,
        /// because parent ids are not compared. Since both methods scan identically, a child found
        /// by GetCanton is placed by this method under the parent whose list it was found in.
        /// </summary>
        public HN_Department GetDepartmentOfCanton(int canton_id)
        {
            foreach (var department_it in m_departments)
            {
                foreach (var canton_it in department_it.GetDistrictsList())
                {
                    if (canton_it.GetId() == canton_id)
                    {
                        // The outer loop variable is returned, not canton_it, because the caller
                        // wants the parent whose child list produced the match.
                        return department_it;
                    }
                }
            }
            // Null on a miss, the same convention as GetCanton.
            return null;
        }

        /// <summary>
        /// Adds the 21 top-level entries in a fixed order, attaching each one's children before
        /// adding it. That order is the order GetDepartmentsList exposes and the order every lookup
        /// scans. Each entry gets four constructor arguments: a numeric id, a display name, a
        /// string that in most rows joins a DEPARTMENT_ or CANTON_ prefix to the name, and a
        /// number. That number is 0.0 on every parent and a whole value from 1.0 to 6.0 on every
        /// child.
        /// </summary>
        void FillData()
        {
            #region DEPARTMENT Blekinge (Blekinge län)

            // For parent ids 1 to 9, each child id is the parent id times 10000 plus a running
            // number. Blekinge, id 1, therefore has children 10001 to 10005, and Kronoberg, id 9,
            // has 90001 to 90008.
            HN_Department Blekinge = new HN_Department(1, "Blekinge", "DEPARTMENT_Blekinge", 0.0);
            // Children are attached to the parent object before the parent is placed in
            // m_departments. The table only becomes reachable once FillData and the constructor
            // have returned.
            Blekinge.AddDistricts(new HN_Department(10001, "Karlskrona", "CANTON_Karlskrona", 4.0));
            Blekinge.AddDistricts(new HN_Department(10002, "Karlshamn", "CANTON_Karlshamn", 4.0));
            Blekinge.AddDistricts(new HN_Department(10003, "Olofström", "CANTON_Olofström", 4.0));
            Blekinge.AddDistricts(new HN_Department(10004, "Ronneby", "CANTON_Ronneby", 4.0));
            Blekinge.AddDistricts(new HN_Department(10005, "Sölvesborg", "CANTON_Sölvesborg", 5.0));

            // The parent is added after its children. No lookup can run in between, so this order
            // has no visible effect, and the same pattern repeats for every region below.
            m_departments.Add(Blekinge);
            #endregion

            #region DEPARTMENT Dalarna (Dalarnas län)

            // Dalarna's 15 children carry values from 2.0 to 6.0. The last argument is set child
            // by child, not once per region, and the parent's own 0.0 plays no part in the
            // children's values.
            HN_Department Dalarna = new HN_Department(2, "Dalarna", "DEPARTMENT_Dalarna", 0.0);
            Dalarna.AddDistricts(new HN_Department(20001, "Avesta", "CANTON_Avesta", 3.0));
            Dalarna.AddDistricts(new HN_Department(20002, "Borlänge", "CANTON_Borlänge", 2.0));
            Dalarna.AddDistricts(new HN_Department(20003, "Falun", "CANTON_Falun", 3.0));
            Dalarna.AddDistricts(new HN_Department(20004, "Gagnef", "CANTON_Gagnef", 2.0));
            Dalarna.AddDistricts(new HN_Department(20005, "Hedemora", "CANTON_Hedemora", 3.0));
            Dalarna.AddDistricts(new HN_Department(20006, "Leksand", "CANTON_Leksand", 2.0));
            Dalarna.AddDistricts(new HN_Department(20007, "Ludvika", "CANTON_Ludvika", 2.0));
            Dalarna.AddDistricts(new HN_Department(20008, "Malung", "CANTON_Malung", 2.0));
            Dalarna.AddDistricts(new HN_Department(20009, "Mora", "CANTON_Mora", 2.0));
            Dalarna.AddDistricts(new HN_Department(20010, "Orsa", "CANTON_Orsa", 2.0));
            Dalarna.AddDistricts(new HN_Department(20011, "Rättvik", "CANTON_Rättvik", 3.0));
            Dalarna.AddDistricts(new HN_Department(20012, "Smedjebacken", "CANTON_Smedjebacken", 2.0));
            Dalarna.AddDistricts(new HN_Department(20013, "Säter", "CANTON_Säter", 2.0));
            Dalarna.AddDistricts(new HN_Department(20014, "Vansbro", "CANTON_Vansbro", 2.0));
            // Älvdalen's 6.0 is the only value above 3.0 among Dalarna's children.
            Dalarna.AddDistricts(new HN_Department(20015, "Älvdalen", "CANTON_Älvdalen", 6.0));

            m_departments.Add(Dalarna);
            #endregion

            #region DEPARTMENT Gotland (Gotlands län)

            // Gotland gets a single child whose display name equals the parent's. The two stay
            // distinct for lookups because the parent is id 3 and the child is 30001. GetCanton(3)
            // returns null, while GetCanton(30001) returns the child.
            HN_Department Gotland = new HN_Department(3, "Gotland", "DEPARTMENT_Gotland", 0.0);
            Gotland.AddDistricts(new HN_Department(30001, "Gotland", "CANTON_Gotland", 4.0));

            m_departments.Add(Gotland);
            #endregion

            #region DEPARTMENT Gävleborg (Gävleborgs län)

            // Gävleborg's ten children, 40001 to 40010, all carry 3.0.
            HN_Department Gävleborg = new HN_Department(4, "Gävleborg", "DEPARTMENT_Gävleborg", 0.0);
            Gävleborg.AddDistricts(new HN_Department(40001, "Bollnäs", "CANTON_Bollnäs", 3.0));
            Gävleborg.AddDistricts(new HN_Department(40002, "Gävle", "CANTON_Gävle", 3.0));
            Gävleborg.AddDistricts(new HN_Department(40003, "Hofors", "CANTON_Hofors", 3.0));
            Gävleborg.AddDistricts(new HN_Department(40004, "Hudiksvall", "CANTON_Hudiksvall", 3.0));
            Gävleborg.AddDistricts(new HN_Department(40005, "Ljusdal", "CANTON_Ljusdal", 3.0));
            Gävleborg.AddDistricts(new HN_Department(40006, "Nordanstig", "CANTON_Nordanstig", 3.0));
            Gävleborg.AddDistricts(new HN_Department(40007, "Ockelbo", "CANTON_Ockelbo", 3.0));
            Gävleborg.AddDistricts(new HN_Department(40008, "Ovanåker", "CANTON_Ovanåker", 3.0));
            Gävleborg.AddDistricts(new HN_Department(40009, "Sandviken", "CANTON_Sandviken", 3.0));
            Gävleborg.AddDistricts(new HN_Department(40010, "Söderhamn", "CANTON_Söderhamn", 3.0));

            m_departments.Add(Gävleborg);
            #endregion

            #region DEPARTMENT Halland (Hallands län)

            // Halland's six children, 50001 to 50006, all carry 5.0.
            HN_Department Halland = new HN_Department(5, "Halland", "DEPARTMENT_Halland", 0.0);
            Halland.AddDistricts(new HN_Department(50001, "Falkenberg", "CANTON_Falkenberg", 5.0));
            Halland.AddDistricts(new HN_Department(50002, "Halmstad", "CANTON_Halmstad", 5.0));
            Halland.AddDistricts(new HN_Department(50003, "Hylte", "CANTON_Hylte", 5.0));
            Halland.AddDistricts(new HN_Department(50004, "Kungsbacka", "CANTON_Kungsbacka", 5.0));
            Halland.AddDistricts(new HN_Department(50005, "Laholm", "CANTON_Laholm", 5.0));
            Halland.AddDistricts(new HN_Department(50006, "Varberg", "CANTON_Varberg", 5.0));

            m_departments.Add(Halland);
            #endregion

            #region DEPARTMENT Jämtland (Jämtlands län)

            // Jämtland's eight children, 60001 to 60008, carry values from 3.0 to 6.0.
            HN_Department Jämtland = new HN_Department(6, "Jämtland", "DEPARTMENT_Jämtland", 0.0);
            Jämtland.AddDistricts(new HN_Department(60001, "Berg", "CANTON_Berg", 4.0));
            Jämtland.AddDistricts(new HN_Department(60002, "Bräcke", "CANTON_Bräcke", 3.0));
            Jämtland.AddDistricts(new HN_Department(60003, "Härjedalen", "CANTON_Härjedalen", 5.0));
            Jämtland.AddDistricts(new HN_Department(60004, "Krokom", "CANTON_Krokom", 5.0));
            Jämtland.AddDistricts(new HN_Department(60005, "Ragunda", "CANTON_Ragunda", 3.0));
            Jämtland.AddDistricts(new HN_Department(60006, "Strömsund", "CANTON_Strömsund", 6.0));
            Jämtland.AddDistricts(new HN_Department(60007, "Åre", "CANTON_Åre", 6.0));
            Jämtland.AddDistricts(new HN_Department(60008, "Östersund", "CANTON_Östersund", 3.0));

            m_departments.Add(Jämtland);
            #endregion

            #region DEPARTMENT Jönköping (Jönköpings län)

            // Jönköping's 13 children, 70001 to 70013, all carry 4.0. Child 70006 shares the
            // parent's display name but not its id.
            HN_Department Jönköping = new HN_Department(7, "Jönköping", "DEPARTMENT_Jönköping", 0.0);
            Jönköping.AddDistricts(new HN_Department(70001, "Aneby", "CANTON_Aneby", 4.0));
            Jönköping.AddDistricts(new HN_Department(70002, "Eksjö", "CANTON_Eksjö", 4.0));
            Jönköping.AddDistricts(new HN_Department(70003, "Gislaved", "CANTON_Gislaved", 4.0));
            Jönköping.AddDistricts(new HN_Department(70004, "Gnosjö", "CANTON_Gnosjö", 4.0));
            Jönköping.AddDistricts(new HN_Department(70005, "Habo", "CANTON_Habo", 4.0));
            Jönköping.AddDistricts(new HN_Department(70006, "Jönköping", "CANTON_Jönköping", 4.0));
            Jönköping.AddDistricts(new HN_Department(70007, "Mullsjö", "CANTON_Mullsjö", 4.0));
            Jönköping.AddDistricts(new HN_Department(70008, "Nässjö", "CANTON_Nässjö", 4.0));
            Jönköping.AddDistricts(new HN_Department(70009, "Sävsjö", "CANTON_Sävsjö", 4.0));
            Jönköping.AddDistricts(new HN_Department(70010, "Tranås", "CANTON_Tranås", 4.0));
            Jönköping.AddDistricts(new HN_Department(70011, "Vaggeryd", "CANTON_Vaggeryd", 4.0));
            Jönköping.AddDistricts(new HN_Department(70012, "Vetlanda", "CANTON_Vetlanda", 4.0));
            Jönköping.AddDistricts(new HN_Department(70013, "Värnamo", "CANTON_Värnamo", 4.0));

            m_departments.Add(Jönköping);
            #endregion

            #region DEPARTMENT Kalmar (Kalmar län)

            // Kalmar's 12 children, 80001 to 80012, all carry 4.0. Child 80005 repeats the
            // parent's display name, as in Jönköping.
            HN_Department Kalmar = new HN_Department(8, "Kalmar", "DEPARTMENT_Kalmar", 0.0);
            Kalmar.AddDistricts(new HN_Department(80001, "Borgholm", "CANTON_Borgholm", 4.0));
            Kalmar.AddDistricts(new HN_Department(80002, "Emmaboda", "CANTON_Emmaboda", 4.0));
            Kalmar.AddDistricts(new HN_Department(80003, "Hultsfred", "CANTON_Hultsfred", 4.0));
            Kalmar.AddDistricts(new HN_Department(80004, "Högsby", "CANTON_Högsby", 4.0));
            Kalmar.AddDistricts(new HN_Department(80005, "Kalmar", "CANTON_Kalmar", 4.0));
            Kalmar.AddDistricts(new HN_Department(80006, "Mönsterås", "CANTON_Mönsterås", 4.0));
            Kalmar.AddDistricts(new HN_Department(80007, "Nybro", "CANTON_Nybro", 4.0));
            Kalmar.AddDistricts(new HN_Department(80008, "Oskarshamn", "CANTON_Oskarshamn", 4.0));
            Kalmar.AddDistricts(new HN_Department(80009, "Torsås", "CANTON_Torsås", 4.0));
            Kalmar.AddDistricts(new HN_Department(80010, "Vimmerby", "CANTON_Vimmerby", 4.0));
            Kalmar.AddDistricts(new HN_Department(80011, "Västervik", "CANTON_Västervik", 4.0));
            Kalmar.AddDistricts(new HN_Department(80012, "Mörbylånga", "CANTON_Mörbylånga", 4.0));

            m_departments.Add(Kalmar);
            #endregion

            #region DEPARTMENT Kronoberg (Kronobergs län)

            // Kronoberg's eight children, 90001 to 90008, mix 4.0 and 5.0.
            HN_Department Kronoberg = new HN_Department(9, "Kronoberg", "DEPARTMENT_Kronoberg", 0.0);
            Kronoberg.AddDistricts(new HN_Department(90001, "Alvesta", "CANTON_Alvesta", 4.0));
            Kronoberg.AddDistricts(new HN_Department(90002, "Lessebo", "CANTON_Lessebo", 4.0));
            Kronoberg.AddDistricts(new HN_Department(90003, "Ljungby", "CANTON_Ljungby", 5.0));
            Kronoberg.AddDistricts(new HN_Department(90004, "Markaryd", "CANTON_Markaryd", 5.0));
            Kronoberg.AddDistricts(new HN_Department(90005, "Tingsryd", "CANTON_Tingsryd", 4.0));
            Kronoberg.AddDistricts(new HN_Department(90006, "Uppvidinge", "CANTON_Uppvidinge", 4.0));
            Kronoberg.AddDistricts(new HN_Department(90007, "Växjö", "CANTON_Växjö", 4.0));
            Kronoberg.AddDistricts(new HN_Department(90008, "Älmhult", "CANTON_Älmhult", 5.0));

            m_departments.Add(Kronoberg);
            #endregion

            #region DEPARTMENT Norrbotten (Norrbottens län)

            // Parent id 10 keeps the times-10000 rule, so its children start at 100001 and need
            // six digits. They stay distinct from Blekinge's 10001 to 10005, because 100001 and
            // 10001 are different integers and lookups compare whole ids.
            HN_Department Norrbotten = new HN_Department(10, "Norrbotten", "DEPARTMENT_Norrbotten", 0.0);
            Norrbotten.AddDistricts(new HN_Department(100001, "Pajala", "CANTON_Pajala", 2.0));
            Norrbotten.AddDistricts(new HN_Department(100002, "Övertorneå", "CANTON_Övertorneå", 2.0));
            Norrbotten.AddDistricts(new HN_Department(100003, "Överkalix", "CANTON_Överkalix", 2.0));
            Norrbotten.AddDistricts(new HN_Department(100004, "Boden", "CANTON_Boden", 2.0));
            Norrbotten.AddDistricts(new HN_Department(100005, "Kalix", "CANTON_Kalix", 2.0));
            Norrbotten.AddDistricts(new HN_Department(100006, "Haparanda", "CANTON_Haparanda", 2.0));
            // Älvsbyn here and Piteå two lines below carry 1.0, the smallest child value anywhere
            // in the table.
            Norrbotten.AddDistricts(new HN_Department(100007, "Älvsbyn", "CANTON_Älvsbyn", 1.0));
            Norrbotten.AddDistricts(new HN_Department(100008, "Luleå", "CANTON_Luleå", 2.0));
            Norrbotten.AddDistricts(new HN_Department(100009, "Piteå", "CANTON_Piteå", 1.0));
            // Kiruna through Arjeplog carry 6.0, while their neighbours in the same region carry
            // 1.0 or 2.0.
            Norrbotten.AddDistricts(new HN_Department(100010, "Kiruna", "CANTON_Kiruna", 6.0));
            Norrbotten.AddDistricts(new HN_Department(100011, "Gällivare", "CANTON_Gällivare", 6.0));
            Norrbotten.AddDistricts(new HN_Department(100012, "Jokkmokk", "CANTON_Jokkmokk", 6.0));
            Norrbotten.AddDistricts(new HN_Department(100013, "Arjeplog", "CANTON_Arjeplog", 6.0));
            Norrbotten.AddDistricts(new HN_Department(100014, "Arvidsjaur", "CANTON_Arvidsjaur", 2.0));

            m_departments.Add(Norrbotten);
            #endregion

            #region DEPARTMENT Skania (Skåne län)

            // From parent id 11, the child id rule becomes parent id times 1000 plus a running
            // number, giving 11001 to 11033 here. Because the multiplier differs between regions,
            // a child's parent cannot be recovered by one division. For example, 11001 / 10000
            // gives 1, which is Blekinge's id rather than Skania's 11, so GetDepartmentOfCanton
            // scans instead of computing.
            HN_Department Skania = new HN_Department(11, "Skania", "DEPARTMENT_Skania", 0.0);
            Skania.AddDistricts(new HN_Department(11001, "Bjuv", "CANTON_Bjuv", 6.0));
            Skania.AddDistricts(new HN_Department(11002, "Bromölla", "CANTON_Bromölla", 5.0));
            Skania.AddDistricts(new HN_Department(11003, "Burlöv", "CANTON_Burlöv", 6.0));
            Skania.AddDistricts(new HN_Department(11004, "Båstad", "CANTON_Båstad", 5.0));
            Skania.AddDistricts(new HN_Department(11005, "Eslöv", "CANTON_Eslöv", 6.0));
            Skania.AddDistricts(new HN_Department(11006, "Helsingborg", "CANTON_Helsingborg", 6.0));
            Skania.AddDistricts(new HN_Department(11007, "Hässleholm", "CANTON_Hässleholm", 5.0));
            Skania.AddDistricts(new HN_Department(11008, "Höganäs", "CANTON_Höganäs", 6.0));
            Skania.AddDistricts(new HN_Department(11009, "Hörby", "CANTON_Hörby", 5.0));
            Skania.AddDistricts(new HN_Department(11010, "Höör", "CANTON_Höör", 5.0));
            Skania.AddDistricts(new HN_Department(11011, "Klippan", "CANTON_Klippan", 5.0));
            Skania.AddDistricts(new HN_Department(11012, "Kristianstad", "CANTON_Kristianstad", 5.0));
            Skania.AddDistricts(new HN_Department(11013, "Kävlinge", "CANTON_Kävlinge", 6.0));
            Skania.AddDistricts(new HN_Department(11014, "Landskrona", "CANTON_Landskrona", 6.0));
            Skania.AddDistricts(new HN_Department(11015, "Lomma", "CANTON_Lomma", 6.0));
            Skania.AddDistricts(new HN_Department(11016, "Lund", "CANTON_Lund", 6.0));
            Skania.AddDistricts(new HN_Department(11017, "Malmö", "CANTON_Malmö", 6.0));
            Skania.AddDistricts(new HN_Department(11018, "Osby", "CANTON_Osby", 5.0));
            Skania.AddDistricts(new HN_Department(11019, "Perstorp", "CANTON_Perstorp", 5.0));
            Skania.AddDistricts(new HN_Department(11020, "Simrishamn", "CANTON_Simrishamn", 6.0));
            Skania.AddDistricts(new HN_Department(11021, "Sjöbo", "CANTON_Sjöbo", 6.0));
            Skania.AddDistricts(new HN_Department(11022, "Skurup", "CANTON_Skurup", 6.0));
            Skania.AddDistricts(new HN_Department(11023, "Staffanstorp", "CANTON_Staffanstorp", 6.0));
            Skania.AddDistricts(new HN_Department(11024, "Svalöv", "CANTON_Svalöv", 6.0));
            Skania.AddDistricts(new HN_Department(11025, "Svedala", "CANTON_Svedala", 6.0));
            Skania.AddDistricts(new HN_Department(11026, "Tomelilla", "CANTON_Tomelilla", 6.0));
            Skania.AddDistricts(new HN_Department(11027, "Trelleborg", "CANTON_Trelleborg", 6.0));
            Skania.AddDistricts(new HN_Department(11028, "Vellinge", "CANTON_Vellinge", 6.0));
            Skania.AddDistricts(new HN_Department(11029, "Ystad", "CANTON_Ystad", 6.0));
            Skania.AddDistricts(new HN_Department(11030, "Åstorp", "CANTON_Åstorp", 5.0));
            Skania.AddDistricts(new HN_Department(11031, "Ängelholm", "CANTON_Ängelholm", 5.0));
            Skania.AddDistricts(new HN_Department(11032, "Örkelljunga", "CANTON_Örkelljunga", 5.0));
            Skania.AddDistricts(new HN_Department(11033, "Östra Göinge", "CANTON_Östra Göinge", 5.0));

            m_departments.Add(Skania);
            #endregion

            #region DEPARTMENT Stockholm (Stockholms län)

            // Stockholm's 26 children, 12001 to 12026, all carry 4.0.
            HN_Department Stockholm = new HN_Department(12, "Stockholm", "DEPARTMENT_Stockholm", 0.0);
            Stockholm.AddDistricts(new HN_Department(12001, "Botkyrka", "CANTON_Botkyrka", 4.0));
            Stockholm.AddDistricts(new HN_Department(12002, "Danderyd", "CANTON_Danderyd", 4.0));
            Stockholm.AddDistricts(new HN_Department(12003, "Ekerö", "CANTON_Ekerö", 4.0));
            Stockholm.AddDistricts(new HN_Department(12004, "Haninge", "CANTON_Haninge", 4.0));
            Stockholm.AddDistricts(new HN_Department(12005, "Huddinge", "CANTON_Huddinge", 4.0));
            Stockholm.AddDistricts(new HN_Department(12006, "Järfälla", "CANTON_Järfälla", 4.0));
            Stockholm.AddDistricts(new HN_Department(12007, "Lidingö", "CANTON_Lidingö", 4.0));
            Stockholm.AddDistricts(new HN_Department(12008, "Nacka", "CANTON_Nacka", 4.0));
            Stockholm.AddDistricts(new HN_Department(12009, "Norrtälje", "CANTON_Norrtälje", 4.0));
            Stockholm.AddDistricts(new HN_Department(12010, "Nykvarn", "CANTON_Nykvarn", 4.0));
            Stockholm.AddDistricts(new HN_Department(12011, "Nynäshamn", "CANTON_Nynäshamn", 4.0));
            Stockholm.AddDistricts(new HN_Department(12012, "Salem", "CANTON_Salem", 4.0));
            Stockholm.AddDistricts(new HN_Department(12013, "Sigtuna", "CANTON_Sigtuna", 4.0));
            Stockholm.AddDistricts(new HN_Department(12014, "Sollentuna", "CANTON_Sollentuna", 4.0));
            Stockholm.AddDistricts(new HN_Department(12015, "Solna", "CANTON_Solna", 4.0));
            Stockholm.AddDistricts(new HN_Department(12016, "Stockholm", "CANTON_Sztokholm", 4.0));
            Stockholm.AddDistricts(new HN_Department(12017, "Sundbyberg", "CANTON_Sundbyberg", 4.0));
            Stockholm.AddDistricts(new HN_Department(12018, "Södertälje", "CANTON_Södertälje", 4.0));
            Stockholm.AddDistricts(new HN_Department(12019, "Tyresö", "CANTON_Tyresö", 4.0));
            Stockholm.AddDistricts(new HN_Department(12020, "Täby", "CANTON_Täby", 4.0));
            Stockholm.AddDistricts(new HN_Department(12021, "Upplands-Bro", "CANTON_Upplands-Bro", 4.0));
            Stockholm.AddDistricts(new HN_Department(12022, "Upplands Väsby", "CANTON_Upplands Väsby", 4.0));
            Stockholm.AddDistricts(new HN_Department(12023, "Vallentuna", "CANTON_Vallentuna", 4.0));
            Stockholm.AddDistricts(new HN_Department(12024, "Vaxholm", "CANTON_Vaxholm", 4.0));
            Stockholm.AddDistricts(new HN_Department(12025, "Värmdö", "CANTON_Värmdö", 4.0));
            Stockholm.AddDistricts(new HN_Department(12026, "Österåker", "CANTON_Österåker", 4.0));

            m_departments.Add(Stockholm);
            #endregion

            #region DEPARTMENT Södermanland (Södermanlands län)

            // Södermanland's nine children, 13001 to 13009, carry 3.0 or 4.0.
            HN_Department Södermanland = new HN_Department(13, "Södermanland", "DEPARTMENT_Södermanland", 0.0);
            Södermanland.AddDistricts(new HN_Department(13001, "Eskilstuna", "CANTON_Eskilstuna", 3.0));
            Södermanland.AddDistricts(new HN_Department(13002, "Flen", "CANTON_Flen", 4.0));
            Södermanland.AddDistricts(new HN_Department(13003, "Gnesta", "CANTON_Gnesta", 4.0));
            Södermanland.AddDistricts(new HN_Department(13004, "Katrineholm", "CANTON_Katrineholm", 4.0));
            Södermanland.AddDistricts(new HN_Department(13005, "Nyköping", "CANTON_Nyköping", 4.0));
            Södermanland.AddDistricts(new HN_Department(13006, "Oxelösund", "CANTON_Oxelösund", 4.0));
            Södermanland.AddDistricts(new HN_Department(13007, "Strängnäs", "CANTON_Strängnäs", 3.0));
            Södermanland.AddDistricts(new HN_Department(13008, "Trosa", "CANTON_Trosa", 4.0));
            Södermanland.AddDistricts(new HN_Department(13009, "Vingåker", "CANTON_Vingåker", 4.0));

            m_departments.Add(Södermanland);
            #endregion

            #region DEPARTMENT Uppsala (Uppsala län)

            // Uppsala's children are not added in name order. Their ids, 14001 to 14007, follow
            // the call order, so name order and id order differ here.
            HN_Department Uppsala = new HN_Department(14, "Uppsala", "DEPARTMENT_Uppsala", 0.0);
            Uppsala.AddDistricts(new HN_Department(14001, "Älvkarleby", "CANTON_Älvkarleby", 3.0));
            Uppsala.AddDistricts(new HN_Department(14002, "Tierp", "CANTON_Tierp", 4.0));
            Uppsala.AddDistricts(new HN_Department(14003, "Östhammar", "CANTON_Östhammar", 4.0));
            Uppsala.AddDistricts(new HN_Department(14004, "Uppsala", "CANTON_Uppsala", 4.0));
            Uppsala.AddDistricts(new HN_Department(14005, "Enköping", "CANTON_Enköping", 3.0));
            Uppsala.AddDistricts(new HN_Department(14006, "Håbo", "CANTON_Håbo", 3.0));
            Uppsala.AddDistricts(new HN_Department(14007, "Knivsta", "CANTON_Knivsta", 4.0));

            m_departments.Add(Uppsala);
            #endregion

            #region DEPARTMENT Värmland (Värmlands län)

            // Värmland's 16 children start at 15001 and carry values from 2.0 to 4.0.
            HN_Department Värmland = new HN_Department(15, "Värmland", "DEPARTMENT_Värmland", 0.0);
            Värmland.AddDistricts(new HN_Department(15001, "Arvika", "CANTON_Arvika", 3.0));
            Värmland.AddDistricts(new HN_Department(15002, "Eda", "CANTON_Eda", 3.0));
            Värmland.AddDistricts(new HN_Department(15003, "Filipstad", "CANTON_Filipstad", 3.0));
            Värmland.AddDistricts(new HN_Department(15004, "Forshaga", "CANTON_Forshaga", 3.0));
            Värmland.AddDistricts(new HN_Department(15005, "Grums", "CANTON_Grums", 3.0));
            Värmland.AddDistricts(new HN_Department(15006, "Hagfors", "CANTON_Hagfors", 2.0));
            Värmland.AddDistricts(new HN_Department(15007, "Hammarö", "CANTON_Hammarö", 3.0));
            Värmland.AddDistricts(new HN_Department(15008, "Karlstad", "CANTON_Karlstad", 3.0));
            Värmland.AddDistricts(new HN_Department(15009, "Kil", "CANTON_Kil", 3.0));
            // The running number jumps from 15009 to 15011. Lookups compare ids by equality, so
            // GetCanton(15010) simply returns null, and nothing depends on the sequence being
            // unbroken.
            Värmland.AddDistricts(new HN_Department(15011, "Kristinehamn", "CANTON_Kristinehamn", 3.0));
            Värmland.AddDistricts(new HN_Department(15012, "Munkfors", "CANTON_Munkfors", 3.0));
            Värmland.AddDistricts(new HN_Department(15013, "Storfors", "CANTON_Storfors", 3.0));
            Värmland.AddDistricts(new HN_Department(15014, "Sunne", "CANTON_Sunne", 2.0));
            Värmland.AddDistricts(new HN_Department(15015, "Säffle", "CANTON_Säffle", 4.0));
            Värmland.AddDistricts(new HN_Department(15016, "Torsby", "CANTON_Torsby", 2.0));
            Värmland.AddDistricts(new HN_Department(15017, "Årjäng", "CANTON_Årjäng", 3.0));

            m_departments.Add(Värmland);
            #endregion

            #region DEPARTMENT Västerbotten (Västerbottens län)

            // Västerbotten's 15 children, 16001 to 16015, carry values from 2.0 to 5.0.
            HN_Department Västerbotten = new HN_Department(16, "Västerbotten", "DEPARTMENT_Västerbotten", 0.0);
            Västerbotten.AddDistricts(new HN_Department(16001, "Norsjö", "CANTON_Norsjö", 2.0));
            Västerbotten.AddDistricts(new HN_Department(16002, "Robertsfors", "CANTON_Robertsfors", 2.0));
            Västerbotten.AddDistricts(new HN_Department(16003, "Skellefteå", "CANTON_Skellefteå", 2.0));
            Västerbotten.AddDistricts(new HN_Department(16004, "Umeå", "CANTON_Umeå", 2.0));
            Västerbotten.AddDistricts(new HN_Department(16005, "Vindeln", "CANTON_Vindeln", 3.0));
            Västerbotten.AddDistricts(new HN_Department(16006, "Vännäs", "CANTON_Vännäs", 2.0));
            Västerbotten.AddDistricts(new HN_Department(16007, "Dorotea", "CANTON_Dorotea", 4.0));
            Västerbotten.AddDistricts(new HN_Department(16008, "Lycksele", "CANTON_Lycksele", 3.0));
            Västerbotten.AddDistricts(new HN_Department(16009, "Malå", "CANTON_Malå", 2.0));
            Västerbotten.AddDistricts(new HN_Department(16010, "Sorsele", "CANTON_Sorsele", 5.0));
            Västerbotten.AddDistricts(new HN_Department(16011, "Storuman", "CANTON_Storuman", 5.0));
            Västerbotten.AddDistricts(new HN_Department(16012, "Vilhelmina", "CANTON_Vilhelmina", 4.0));
            Västerbotten.AddDistricts(new HN_Department(16013, "Åsele", "CANTON_Åsele", 3.0));
            Västerbotten.AddDistricts(new HN_Department(16014, "Bjurholm", "CANTON_Bjurholm", 2.0));
            Västerbotten.AddDistricts(new HN_Department(16015, "Nordmaling", "CANTON_Nordmaling", 2.0));

            m_departments.Add(Västerbotten);
            #endregion

            #region DEPARTMENT Västernorrland (Västernorrlands län)

            // Västernorrland's seven children, 17001 to 17007, carry 2.0 or 3.0.
            HN_Department Västernorrland = new HN_Department(17, "Västernorrland", "DEPARTMENT_Västernorrland", 0.0);
            Västernorrland.AddDistricts(new HN_Department(17001, "Härnösand", "CANTON_Härnösand", 2.0));
            Västernorrland.AddDistricts(new HN_Department(17002, "Kramfors", "CANTON_Kramfors", 2.0));
            Västernorrland.AddDistricts(new HN_Department(17003, "Sollefteå", "CANTON_Sollefteå", 3.0));
            Västernorrland.AddDistricts(new HN_Department(17004, "Sundsvall", "CANTON_Sundsvall", 3.0));
            Västernorrland.AddDistricts(new HN_Department(17005, "Timrå", "CANTON_Timrå", 2.0));
            Västernorrland.AddDistricts(new HN_Department(17006, "Ånge", "CANTON_Ånge", 3.0));
            Västernorrland.AddDistricts(new HN_Department(17007, "Örnsköldsvik", "CANTON_Örnsköldsvik", 2.0));

            m_departments.Add(Västernorrland);
            #endregion

            #region DEPARTMENT Västmanland (Västmanlands län)

            // Västmanland's 11 children, 18001 to 18011, all carry 3.0.
            HN_Department Västmanland = new HN_Department(18, "Västmanland", "DEPARTMENT_Västmanland", 0.0);
            Västmanland.AddDistricts(new HN_Department(18001, "Arboga", "CANTON_Arboga", 3.0));
            Västmanland.AddDistricts(new HN_Department(18002, "Fagersta", "CANTON_Fagersta", 3.0));
            Västmanland.AddDistricts(new HN_Department(18003, "Hallstahammar", "CANTON_Hallstahammar", 3.0));
            Västmanland.AddDistricts(new HN_Department(18004, "Heby", "CANTON_Heby", 3.0));
            Västmanland.AddDistricts(new HN_Department(18005, "Kungsör", "CANTON_Kungsör", 3.0));
            Västmanland.AddDistricts(new HN_Department(18006, "Köping", "CANTON_Köping", 3.0));
            Västmanland.AddDistricts(new HN_Department(18007, "Norberg", "CANTON_Norberg", 3.0));
            Västmanland.AddDistricts(new HN_Department(18008, "Sala", "CANTON_Sala", 3.0));
            Västmanland.AddDistricts(new HN_Department(18009, "Skinnskatteberg", "CANTON_Skinnskatteberg", 3.0));
            Västmanland.AddDistricts(new HN_Department(18010, "Surahammar", "CANTON_Surahammar", 3.0));
            Västmanland.AddDistricts(new HN_Department(18011, "Västerås", "CANTON_Västerås", 3.0));

            m_departments.Add(Västmanland);
            #endregion

            #region DEPARTMENT Västra Götaland (Västra Götalands län)

            // This region uses parent id 191 rather than the next number in sequence. Its children
            // use parent id times 100 plus a running number, 19101 to 19150. These stay apart from
            // Örebro, whose parent id is 19 and whose children are 19001 to 19012, added next.
            // GetCantonsList(19) therefore returns Örebro's children and GetCantonsList(191)
            // returns this region's.
            HN_Department VästraGötaland = new HN_Department(191, "Västra Götaland", "DEPARTMENT_Västra Götaland", 0.0);
            VästraGötaland.AddDistricts(new HN_Department(19101, "Ale", "CANTON_Ale", 5.0));
            VästraGötaland.AddDistricts(new HN_Department(19102, "Alingsås", "CANTON_Alingsås", 5.0));
            VästraGötaland.AddDistricts(new HN_Department(19103, "Bengtsfors", "CANTON_Bengtsfors", 4.0));
            VästraGötaland.AddDistricts(new HN_Department(19104, "Bollebygd", "CANTON_Bollebygd", 5.0));
            VästraGötaland.AddDistricts(new HN_Department(19105, "Borås", "CANTON_Borås", 5.0));
            VästraGötaland.AddDistricts(new HN_Department(19106, "Dals-Ed", "CANTON_Dals-Ed", 4.0));
            VästraGötaland.AddDistricts(new HN_Department(19107, "Essunga", "CANTON_Essunga", 5.0));
            VästraGötaland.AddDistricts(new HN_Department(19108, "Falköping", "CANTON_Falköping", 4.0));
            VästraGötaland.AddDistricts(new HN_Department(19109, "Färgelanda", "CANTON_Färgelanda", 5.0));
            VästraGötaland.AddDistricts(new HN_Department(19110, "Grästorp", "CANTON_Grästorp", 4.0));
            VästraGötaland.AddDistricts(new HN_Department(19111, "Gullspång", "CANTON_Gullspång", 4.0));
            VästraGötaland.AddDistricts(new HN_Department(19112, "Götene", "CANTON_Götene", 4.0));
            VästraGötaland.AddDistricts(new HN_Department(19113, "Göteborg", "CANTON_Göteborg", 5.0));
            VästraGötaland.AddDistricts(new HN_Department(19114, "Herrljunga", "CANTON_Herrljunga", 5.0));
            VästraGötaland.AddDistricts(new HN_Department(19115, "Hjo", "CANTON_Hjo", 4.0));
            VästraGötaland.AddDistricts(new HN_Department(19116, "Härryda", "CANTON_Härryda", 5.0));
            VästraGötaland.AddDistricts(new HN_Department(19117, "Karlsborg", "CANTON_Karlsborg", 4.0));
            VästraGötaland.AddDistricts(new HN_Department(19118, "Kungälv", "CANTON_Kungälv", 5.0));
            VästraGötaland.AddDistricts(new HN_Department(19119, "Lerum", "CANTON_Lerum", 5.0));
            VästraGötaland.AddDistricts(new HN_Department(19120, "Lilla Edet", "CANTON_Lilla Edet", 5.0));
            VästraGötaland.AddDistricts(new HN_Department(19121, "Lysekil", "CANTON_Lysekil", 5.0));
            VästraGötaland.AddDistricts(new HN_Department(19122, "Mariestad", "CANTON_Mariestad", 4.0));
            VästraGötaland.AddDistricts(new HN_Department(19123, "Mark", "CANTON_Mark", 5.0));
            VästraGötaland.AddDistricts(new HN_Department(19124, "Mellerud", "CANTON_Mellerud", 4.0));
            VästraGötaland.AddDistricts(new HN_Department(19125, "Munkedal", "CANTON_Munkedal", 5.0));
            VästraGötaland.AddDistricts(new HN_Department(19126, "Mölndal", "CANTON_Mölndal", 5.0));
            VästraGötaland.AddDistricts(new HN_Department(19127, "Orust", "CANTON_Orust", 5.0));
            VästraGötaland.AddDistricts(new HN_Department(19128, "Partille", "CANTON_Partille", 5.0));
            // The running number jumps from 19128 to 19130. As with Värmland, GetCanton(19129)
            // returns null.
            VästraGötaland.AddDistricts(new HN_Department(19130, "Skara", "CANTON_Skara", 4.0));
            VästraGötaland.AddDistricts(new HN_Department(19131, "Skövde", "CANTON_Skövde", 4.0));
            VästraGötaland.AddDistricts(new HN_Department(19132, "Sotenäs", "CANTON_Sotenäs", 5.0));
            VästraGötaland.AddDistricts(new HN_Department(19133, "Stenungsund", "CANTON_Stenungsund", 5.0));
            VästraGötaland.AddDistricts(new HN_Department(19134, "Strömstad", "CANTON_Strömstad", 4.0));
            VästraGötaland.AddDistricts(new HN_Department(19135, "Svenljunga", "CANTON_Svenljunga", 5.0));
            VästraGötaland.AddDistricts(new HN_Department(19136, "Tanum", "CANTON_Tanum", 5.0));
            VästraGötaland.AddDistricts(new HN_Department(19137, "Tibro", "CANTON_Tibro", 4.0));
            VästraGötaland.AddDistricts(new HN_Department(19138, "Tidaholm", "CANTON_Tidaholm", 4.0));
            VästraGötaland.AddDistricts(new HN_Department(19139, "Tjörn", "CANTON_Tjörn", 6.0));
            VästraGötaland.AddDistricts(new HN_Department(19140, "Tranemo", "CANTON_Tranemo", 4.0));
            VästraGötaland.AddDistricts(new HN_Department(19141, "Trollhättan", "CANTON_Trollhättan", 5.0));
            VästraGötaland.AddDistricts(new HN_Department(19142, "Töreboda", "CANTON_Töreboda", 4.0));
            VästraGötaland.AddDistricts(new HN_Department(19143, "Uddevalla", "CANTON_Uddevalla", 5.0));
            VästraGötaland.AddDistricts(new HN_Department(19144, "Ulricehamn", "CANTON_Ulricehamn", 5.0));
            VästraGötaland.AddDistricts(new HN_Department(19145, "Vara", "CANTON_Vara", 4.0));
            VästraGötaland.AddDistricts(new HN_Department(19146, "Vårgårda", "CANTON_Vårgårda", 5.0));
            VästraGötaland.AddDistricts(new HN_Department(19147, "Vänersborg", "CANTON_Vänersborg", 5.0));
            VästraGötaland.AddDistricts(new HN_Department(19148, "Åmål", "CANTON_Åmål", 4.0));
            // Öckerö and Tjörn are the only children of this region carrying 6.0.
            VästraGötaland.AddDistricts(new HN_Department(19149, "Öckerö", "CANTON_Öckerö", 6.0));
            VästraGötaland.AddDistricts(new HN_Department(19150, "Lidköping", "CANTON_Lidköping", 4.0));

            m_departments.Add(VästraGötaland);
            #endregion

            #region DEPARTMENT Örebro (Örebro län)

            // Örebro's parent id 19 lies between 18 and 20, but the entry is added after id 191.
            // List position and id order therefore differ from here on, and code that needs a
            // region by id must search rather than index into GetDepartmentsList.
            HN_Department Örebro = new HN_Department(19, "Örebro", "DEPARTMENT_Örebro", 0.0);
            Örebro.AddDistricts(new HN_Department(19001, "Ljusnarsberg", "CANTON_Ljusnarsberg", 2.0));
            Örebro.AddDistricts(new HN_Department(19002, "Hällefors", "CANTON_Hällefors", 3.0));
            Örebro.AddDistricts(new HN_Department(19003, "Lindesberg", "CANTON_Lindesberg", 2.0));
            Örebro.AddDistricts(new HN_Department(19004, "Nora", "CANTON_Nora", 3.0));
            Örebro.AddDistricts(new HN_Department(19005, "Karlskoga", "CANTON_Karlskoga", 3.0));
            Örebro.AddDistricts(new HN_Department(19006, "Örebro", "CANTON_Örebro", 3.0));
            Örebro.AddDistricts(new HN_Department(19007, "Lekeberg", "CANTON_Lekeberg", 3.0));
            Örebro.AddDistricts(new HN_Department(19008, "Degerfors", "CANTON_Degerfors", 3.0));
            Örebro.AddDistricts(new HN_Department(19009, "Kumla", "CANTON_Kumla", 3.0));
            Örebro.AddDistricts(new HN_Department(19010, "Laxå", "CANTON_Laxå", 4.0));
            Örebro.AddDistricts(new HN_Department(19011, "Askersund", "CANTON_Askersund", 4.0));
            Örebro.AddDistricts(new HN_Department(19012, "Hallsberg", "CANTON_Hallsberg", 3.0));

            m_departments.Add(Örebro);
            #endregion

            #region DEPARTMENT Östergötland (Östergötlands län)

            // Parent id 20 returns to the times-10000 rule, so its children run from 200001 to
            // 200013. They stay distinct from Dalarna's 20001 to 20015.
            HN_Department Östergötland = new HN_Department(20, "Östergötland", "DEPARTMENT_Östergötland", 0.0);
            Östergötland.AddDistricts(new HN_Department(200001, "Boxholm", "CANTON_Boxholm", 4.0));
            Östergötland.AddDistricts(new HN_Department(200002, "Finspång", "CANTON_Finspång", 4.0));
            Östergötland.AddDistricts(new HN_Department(200003, "Kinda", "CANTON_Kinda", 4.0));
            Östergötland.AddDistricts(new HN_Department(200004, "Linköping", "CANTON_Linköping", 4.0));
            Östergötland.AddDistricts(new HN_Department(200005, "Mjölby", "CANTON_Mjölby", 4.0));
            Östergötland.AddDistricts(new HN_Department(200006, "Motala", "CANTON_Motala", 4.0));
            Östergötland.AddDistricts(new HN_Department(200007, "Norrköping", "CANTON_Norrköping", 4.0));
            Östergötland.AddDistricts(new HN_Department(200008, "Söderköping", "CANTON_Söderköping", 4.0));
            Östergötland.AddDistricts(new HN_Department(200009, "Vadstena", "CANTON_Vadstena", 4.0));
            Östergötland.AddDistricts(new HN_Department(200010, "Valdemarsvik", "CANTON_Valdemarsvik", 4.0));
            Östergötland.AddDistricts(new HN_Department(200011, "Ydre", "CANTON_Ydre", 4.0));
            Östergötland.AddDistricts(new HN_Department(200012, "Åtvidaberg", "CANTON_Åtvidaberg", 4.0));
            Östergötland.AddDistricts(new HN_Department(200013, "Ödeshög", "CANTON_Ödeshög", 4.0));

            // This is the last Add, leaving 21 parents holding 290 children. Östergötland is
            // therefore the final entry of GetDepartmentsList and the last one every miss has to
            // scan.
            m_departments.Add(Östergötland);
            #endregion
        }

        /// <summary>
        /// Follows the usual dispose pattern. disposing is true when called through Dispose(), and
        /// only then are the contained entries disposed. With false, the value a finalizer would
        /// pass, this class does nothing, since other managed objects should not be touched from a
        /// finalizer. The method is protected virtual so a derived class can add its own cleanup
        /// and then call this one.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Each top-level entry is disposed in list order. Children are reached only
                // through their parents, so whether they are disposed as well is decided inside
                // HN_Department.Dispose.
                foreach (var department_it in m_departments)
                {
                    // The null-conditional call skips null items. FillData never adds one, but the
                    // list is reachable through GetDepartmentsList, so a caller could.
                    department_it?.Dispose();
                }
            }
        }

        /// <summary>
        /// Public entry point. It routes through Dispose(true) so the disposal steps live in one
        /// overridable method.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Tells the runtime not to run a finalizer for this object, since disposal has just
            // been done. Nothing records that disposal happened, so a second Dispose call repeats
            // the loop over the same entries.
            GC.SuppressFinalize(this);
        }

    }

}
