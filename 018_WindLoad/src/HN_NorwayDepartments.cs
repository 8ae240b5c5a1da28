/*
 * Builds a fixed table of 19 parent records, each holding its child records with an id, name,
 * reference key and wind speed, and answers lookups on it. The constructor fills the table through
 * FillData, so it is complete before any lookup runs. GetCantonsList matches parent ids, while
 * GetCanton and GetDepartmentOfCanton scan child ids in insertion order and return the first hit
 * or null. Parents carry speed 0, so only child records hold usable speeds. Dispose walks the tree
 * and disposes parents and then their children.
 */
using System;
using System.Collections.Generic;

namespace WindLoad
{
    /// <summary>
    /// Owns the parent records it creates in FillData; its Dispose passes disposal on to them, and
    /// each of them passes it on to its own children.
    /// </summary>
    internal class HN_NorwayDepartments : IDisposable
    {
        /// <summary>
        /// Parent records in the order FillData adds them; this order is the order
        /// GetDepartmentsList returns and the order every lookup searches.
        /// </summary>
        private List<HN_Department> m_departments;

        /// <summary>
        /// The list must exist before FillData runs, because FillData appends to it; swapping the
        /// two lines would throw a NullReferenceException on the first Add.
        /// </summary>
        public HN_NorwayDepartments()
        {
            m_departments = new List<HN_Department>();
            // Only this constructor calls FillData, because the method is private, so each
            // instance holds exactly one copy of the table; a second call would append every
            // parent again, and lookups would still return the first copy.
            FillData();
        }

        /// <summary>
        /// Disposes each parent, and through it that parent's children, in list order; null entries
        /// are skipped, and the list keeps its records after disposal.
        /// </summary>
        private void DisposeDepartments()
        {
            foreach (HN_Department current in m_departments)
            {
                current?.Dispose();
            }
            // GC.KeepAlive keeps this instance reachable until the loop has finished.
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Returns the live internal list, not a copy, so callers that add, remove or reorder items
        /// change what the lookups below see.
        /// </summary>
        public List<HN_Department> GetDepartmentsList()
        {
            return m_departments;
        }

        /// <summary>
        /// Matches the argument against parent ids and returns that parent's child list. For
        /// example, 2 gives the live list of the 15 Aust-Agder children. An id with no match, such
        /// as 99, gives a new empty list instead of null.
        /// </summary>
        public List<HN_Department> GetCantonsList(int departemnt_id)
        {
            foreach (HN_Department department in m_departments)
            {
                // Compares only parent ids; a child id such as 20003 matches no parent and falls
                // through to the empty-list result.
                if (department.GetId() != departemnt_id) continue;
                // This is the parent's own list, so changes made by the caller are stored in the
                // table.
                var result = department.GetDistrictsList();
                GC.KeepAlive(this);
                return result;
            }
            GC.KeepAlive(this);
            // A fresh list on each miss, so adding to it changes nothing stored and callers can
            // iterate without a null check.
            return new List<HN_Department>();
        }

        /// <summary>
        /// Searches every parent's children in order and returns the first child whose id matches.
        /// For example, 20003 passes all 22 Akershus children, then hits the third Aust-Agder
        /// child, Arendal, whose GetWindSpeed gives 7. Parent ids are not checked, so 3 (Buskerud's
        /// own id) returns null.
        /// </summary>
        public HN_Department GetCanton(int canton_id)
        {
            foreach (HN_Department deptartment in m_departments)
            {
                foreach (HN_Department district in deptartment.GetDistrictsList())
                {
                    // Compares child ids only, and the first match in insertion order wins.
                    if (district.GetId() == canton_id)
                    {
                        GC.KeepAlive(this);
                        return district;
                    }
                }
            }
            // Null when no child has the id; callers must check before calling GetWindSpeed or
            // GetName on the result.
            return null;
        }

        /// <summary>
        /// Runs the same nested scan as GetCanton but returns the parent that holds the matching
        /// child. For example, 20003 returns the Aust-Agder record, and 11001 returns the Oslo
        /// parent, id 11.
        /// </summary>
        public HN_Department GetDepartmentOfCanton(int canton_id)
        {
            foreach (HN_Department department in m_departments)
            {
                foreach (HN_Department district in department.GetDistrictsList())
                {
                    if (district.GetId() == canton_id)
                    {
                        GC.KeepAlive(this);
                        // Returns the outer loop variable, the parent, not the matched child.
                        return department;
                    }
                }
            }
            // Null when no child matches, just as GetCanton returns null for the same id.
            return null;
        }

        /// <summary>
        /// Appends the 19 parents in a fixed order and gives each its children before adding it to
        /// the table. Parents pass 0 as their speed, and each child passes its own whole-number
        /// speed as the fourth argument, which GetWindSpeed returns as a double. Names can repeat
        /// across parents, such as Nes, Os, Sande, Herøy, Bø and Våler, but their reference strings
        /// carry a parent suffix, so ids and references, not names, tell such children apart.
        /// </summary>
        private void FillData()
        {
            // Akershus
            HN_Department akershus = new HN_Department(1, "Akershus", "DEPARTMENT_Akershus", 0);

            // 22 children with ids 10001 to 10022; all have speed 3 except Vestby, which has 5.
            akershus.AddDistricts(new HN_Department(10001, "Asker", "CANTON_Asker", 3));
            akershus.AddDistricts(new HN_Department(10002, "Aurskog-Høland", "CANTON_Aurskog-Høland", 3));
            akershus.AddDistricts(new HN_Department(10003, "Bærum", "CANTON_Bærum", 3));
            akershus.AddDistricts(new HN_Department(10004, "Eidsvoll", "CANTON_Eidsvoll", 3));
            akershus.AddDistricts(new HN_Department(10005, "Enebakk", "CANTON_Enebakk", 3));
            akershus.AddDistricts(new HN_Department(10006, "Fet", "CANTON_Fet", 3));
            akershus.AddDistricts(new HN_Department(10007, "Frogn", "CANTON_Frogn", 3));
            akershus.AddDistricts(new HN_Department(10008, "Gjerdrum", "CANTON_Gjerdrum", 3));
            akershus.AddDistricts(new HN_Department(10009, "Hurdal", "CANTON_Hurdal", 3));
            akershus.AddDistricts(new HN_Department(10010, "Lørenskog", "CANTON_Lørenskog", 3));
            akershus.AddDistricts(new HN_Department(10011, "Nannestad", "CANTON_Nannestad", 3));
            akershus.AddDistricts(new HN_Department(10012, "Nes", "CANTON_Nes_Akershus", 3));
            akershus.AddDistricts(new HN_Department(10013, "Nesodden", "CANTON_Nesodden", 3));
            akershus.AddDistricts(new HN_Department(10014, "Nittedal", "CANTON_Nittedal", 3));
            akershus.AddDistricts(new HN_Department(10015, "Oppegård", "CANTON_Oppegård", 3));
            akershus.AddDistricts(new HN_Department(10016, "Rælingen", "CANTON_Rælingen", 3));
            akershus.AddDistricts(new HN_Department(10017, "Skedsmo", "CANTON_Skedsmo", 3));
            akershus.AddDistricts(new HN_Department(10018, "Ski", "CANTON_Ski", 3));
            akershus.AddDistricts(new HN_Department(10019, "Sørum", "CANTON_Sørum", 3));
            akershus.AddDistricts(new HN_Department(10020, "Ullensaker", "CANTON_Ullensaker", 3));
            akershus.AddDistricts(new HN_Department(10021, "Vestby", "CANTON_Vestby", 5));
            akershus.AddDistricts(new HN_Department(10022, "Ås", "CANTON_Ås", 3));

            // The parent goes into the table only after its children are attached; the order of
            // the Add calls below sets lookup order.
            m_departments.Add(akershus);

            // Aust-Agder
            HN_Department aust_agder = new HN_Department(2, "Aust-Agder", "DEPARTMENT_Aust-Agder", 0);

            // 15 children with ids 20001 to 20015 and speeds of either 5 or 7; for example, Risør
            // has 7 and Gjerstad has 5.
            aust_agder.AddDistricts(new HN_Department(20001, "Risør", "CANTON_Risør", 7));
            aust_agder.AddDistricts(new HN_Department(20002, "Grimstad", "CANTON_Grimstad", 7));
            aust_agder.AddDistricts(new HN_Department(20003, "Arendal", "CANTON_Arendal", 7));
            aust_agder.AddDistricts(new HN_Department(20004, "Gjerstad", "CANTON_Gjerstad", 5));
            aust_agder.AddDistricts(new HN_Department(20005, "Vegårshei", "CANTON_Vegårshei", 5));
            aust_agder.AddDistricts(new HN_Department(20006, "Tvedestrand", "CANTON_Tvedestrand", 7));
            aust_agder.AddDistricts(new HN_Department(20007, "Froland", "CANTON_Froland", 5));
            aust_agder.AddDistricts(new HN_Department(20008, "Lillesand", "CANTON_Lillesand", 7));
            aust_agder.AddDistricts(new HN_Department(20009, "Birkenes", "CANTON_Birkenes", 5));
            aust_agder.AddDistricts(new HN_Department(20010, "Åmli", "CANTON_Åmli", 5));
            aust_agder.AddDistricts(new HN_Department(20011, "Iveland", "CANTON_Iveland", 5));
            aust_agder.AddDistricts(new HN_Department(20012, "Evje og Homnes", "CANTON_Evje og Homnes", 5));
            aust_agder.AddDistricts(new HN_Department(20013, "Bygland", "CANTON_Bygland", 5));
            aust_agder.AddDistricts(new HN_Department(20014, "Valle", "CANTON_Valle", 5));
            aust_agder.AddDistricts(new HN_Department(20015, "Bykle", "CANTON_Bykle", 5));

            // Second parent in the table, so its children are searched after all Akershus
            // children.
            m_departments.Add(aust_agder);

            // Buskerud
            HN_Department buskerud = new HN_Department(3, "Buskerud", "DEPARTMENT_Buskerud", 0);

            // 21 children with speed 3, except Hemsedal, Ål, Hol, Hurum and Nore og Uvdal, which
            // have 5. Nes here uses the reference CANTON_Nes_Buskerud, while the Akershus Nes uses
            // CANTON_Nes_Akershus.
            buskerud.AddDistricts(new HN_Department(30001, "Drammen", "CANTON_Drammen", 3));
            buskerud.AddDistricts(new HN_Department(30002, "Kongsberg", "CANTON_Kongsberg", 3));
            buskerud.AddDistricts(new HN_Department(30003, "Ringerike", "CANTON_Ringerike", 3));
            buskerud.AddDistricts(new HN_Department(30004, "Hole", "CANTON_Hole", 3));
            buskerud.AddDistricts(new HN_Department(30005, "Flå", "CANTON_Flå", 3));
            buskerud.AddDistricts(new HN_Department(30006, "Nes", "CANTON_Nes_Buskerud", 3));
            buskerud.AddDistricts(new HN_Department(30007, "Gol", "CANTON_Gol", 3));
            buskerud.AddDistricts(new HN_Department(30008, "Hemsedal", "CANTON_Hemsedal", 5));
            buskerud.AddDistricts(new HN_Department(30009, "Ål", "CANTON_Ål", 5));
            buskerud.AddDistricts(new HN_Department(30010, "Hol", "CANTON_Hol", 5));
            buskerud.AddDistricts(new HN_Department(30011, "Sigdal", "CANTON_Sigdal", 3));
            buskerud.AddDistricts(new HN_Department(30012, "Krødsherad", "CANTON_Krødsherad", 3));
            buskerud.AddDistricts(new HN_Department(30013, "Modum", "CANTON_Modum", 3));
            buskerud.AddDistricts(new HN_Department(30014, "Øvre Eiker", "CANTON_Øvre Eiker", 3));
            buskerud.AddDistricts(new HN_Department(30015, "Nedre Eiker", "CANTON_Nedre Eiker", 3));
            buskerud.AddDistricts(new HN_Department(30016, "Lier", "CANTON_Lier", 3));
            buskerud.AddDistricts(new HN_Department(30017, "Røyken", "CANTON_Røyken", 3));
            buskerud.AddDistricts(new HN_Department(30018, "Hurum", "CANTON_Hurum", 5));
            buskerud.AddDistricts(new HN_Department(30019, "Flesberg", "CANTON_Flesberg", 3));
            buskerud.AddDistricts(new HN_Department(30020, "Rollag", "CANTON_Rollag", 3));
            buskerud.AddDistricts(new HN_Department(30021, "Nore og Uvdal", "CANTON_Nore og Uvdal", 5));

            // Third parent in the table, with id 3.
            m_departments.Add(buskerud);

            // Finnmark
            HN_Department finnmark = new HN_Department(4, "Finnmark", "DEPARTMENT_04Finnmark", 0);

            // 19 children with speeds from 5 (Kautokeino, Karasjok) to 11 (Vardø, Hasvik, Måsøy,
            // Nordkapp, Gamvik, Berlevåg); the ids of the last ten run from 400010 to 400019.
            finnmark.AddDistricts(new HN_Department(40001, "Vardø", "CANTON_Vardø", 11));
            finnmark.AddDistricts(new HN_Department(40002, "Vadsø", "CANTON_Vadsø", 10));
            finnmark.AddDistricts(new HN_Department(40003, "Hammerfest", "CANTON_Hammerfest", 10));
            finnmark.AddDistricts(new HN_Department(40004, "Kautokeino", "CANTON_Kautokeino", 5));
            finnmark.AddDistricts(new HN_Department(40005, "Alta", "CANTON_Alta", 9));
            finnmark.AddDistricts(new HN_Department(40006, "Loppa", "CANTON_Loppa", 10));
            finnmark.AddDistricts(new HN_Department(40007, "Hasvik", "CANTON_Hasvik", 11));
            finnmark.AddDistricts(new HN_Department(40008, "Kvalsund", "CANTON_Kvalsund", 10));
            finnmark.AddDistricts(new HN_Department(40009, "Måsøy", "CANTON_Måsøy", 11));
            finnmark.AddDistricts(new HN_Department(400010, "Nordkapp", "CANTON_Nordkapp", 11));
            finnmark.AddDistricts(new HN_Department(400011, "Porsanger", "CANTON_Porsanger", 8));
            finnmark.AddDistricts(new HN_Department(400012, "Karasjok", "CANTON_Karasjok", 5));
            finnmark.AddDistricts(new HN_Department(400013, "Lebesby", "CANTON_Lebesby", 10));
            finnmark.AddDistricts(new HN_Department(400014, "Gamvik", "CANTON_Gamvik", 11));
            finnmark.AddDistricts(new HN_Department(400015, "Berlevåg", "CANTON_Berlevåg", 11));
            finnmark.AddDistricts(new HN_Department(400016, "Tana", "CANTON_Tana", 8));
            finnmark.AddDistricts(new HN_Department(400017, "Nesseby", "CANTON_Nesseby", 8));
            finnmark.AddDistricts(new HN_Department(400018, "Båtsfjord", "CANTON_Båtsfjord", 10));
            finnmark.AddDistricts(new HN_Department(400019, "Sør-Varanger", "CANTON_Sør-Varanger", 10));

            // Fourth parent in the table, with id 4; GetCantonsList(4) returns these 19 children.
            m_departments.Add(finnmark);

            // Hedmark
            HN_Department hedmark = new HN_Department(5, "Hedmark", "DEPARTMENT_05Hedmark", 0);

            // 21 children; the first 16 (Kongsvinger to Engerdal) have speed 3, and Tolga, Tynset,
            // Alvdal, Folldal and Os have 5.
            hedmark.AddDistricts(new HN_Department(50001, "Kongsvinger", "CANTON_Kongsvinger", 3));
            hedmark.AddDistricts(new HN_Department(50002, "Hamar", "CANTON_Hamar", 3));
            hedmark.AddDistricts(new HN_Department(50003, "Ringsaker", "CANTON_Ringsaker", 3));
            hedmark.AddDistricts(new HN_Department(50004, "Løten", "CANTON_Løten", 3));
            hedmark.AddDistricts(new HN_Department(50005, "Stange", "CANTON_Stange", 3));
            hedmark.AddDistricts(new HN_Department(50006, "Nord-Odal", "CANTON_Nord-Odal", 3));
            hedmark.AddDistricts(new HN_Department(50007, "Sør-Odal", "CANTON_Sør-Odal", 3));
            hedmark.AddDistricts(new HN_Department(50008, "Eidskog", "CANTON_Eidskog", 3));
            hedmark.AddDistricts(new HN_Department(50009, "Grue", "CANTON_Grue", 3));
            hedmark.AddDistricts(new HN_Department(50010, "Åsnes", "CANTON_Åsnes", 3));
            hedmark.AddDistricts(new HN_Department(50011, "Våler", "CANTON_Våler_Hedmark", 3));
            hedmark.AddDistricts(new HN_Department(50012, "Elverum", "CANTON_Elverum", 3));
            hedmark.AddDistricts(new HN_Department(50013, "Åmot", "CANTON_Åmot", 3));
            hedmark.AddDistricts(new HN_Department(50014, "Stor-Elvdal", "CANTON_Stor-Elvdal", 3));
            hedmark.AddDistricts(new HN_Department(50015, "Rendalen", "CANTON_Rendalen", 3));
            hedmark.AddDistricts(new HN_Department(50016, "Engerdal", "CANTON_Engerdal", 3));
            hedmark.AddDistricts(new HN_Department(50017, "Tolga", "CANTON_Tolga", 5));
            hedmark.AddDistricts(new HN_Department(50018, "Tynset", "CANTON_Tynset", 5));
            hedmark.AddDistricts(new HN_Department(50019, "Alvdal", "CANTON_Alvdal", 5));
            hedmark.AddDistricts(new HN_Department(50020, "Folldal", "CANTON_Folldal", 5));
            hedmark.AddDistricts(new HN_Department(50021, "Os", "CANTON_Os_Hedmark", 5));

            // Fifth parent in the table, with id 5.
            m_departments.Add(hedmark);

            // Hordaland
            HN_Department hordaland = new HN_Department(6, "Hordaland", "DEPARTMENT_06Hordaland", 0);

            // 33 children with ids 60001 to 60033 and speeds from 5 to 11; Fedje has the highest,
            // 11, and Øygarden has 10.
            hordaland.AddDistricts(new HN_Department(60001, "Bergen", "CANTON_Bergen", 7));
            hordaland.AddDistricts(new HN_Department(60002, "Etne", "CANTON_Etne", 5));
            hordaland.AddDistricts(new HN_Department(60003, "Sveio", "CANTON_Sveio", 7));
            hordaland.AddDistricts(new HN_Department(60004, "Bømlo", "CANTON_Bømlo", 9));
            hordaland.AddDistricts(new HN_Department(60005, "Stord", "CANTON_Stord", 7));
            hordaland.AddDistricts(new HN_Department(60006, "Fitjar", "CANTON_Fitjar", 7));
            hordaland.AddDistricts(new HN_Department(60007, "Tysnes", "CANTON_Tysnes", 7));
            hordaland.AddDistricts(new HN_Department(60008, "Kvinnherad", "CANTON_Kvinnherad", 7));
            hordaland.AddDistricts(new HN_Department(60009, "Jondal", "CANTON_Jondal", 7));
            hordaland.AddDistricts(new HN_Department(60010, "Odda", "CANTON_Odda", 7));
            hordaland.AddDistricts(new HN_Department(60011, "Ullensvang", "CANTON_Ullensvang", 7));
            hordaland.AddDistricts(new HN_Department(60012, "Eidfjord", "CANTON_Eidfjord", 7));
            hordaland.AddDistricts(new HN_Department(60013, "Ulvik", "CANTON_Ulvik", 5));
            hordaland.AddDistricts(new HN_Department(60014, "Granvin", "CANTON_Granvin", 5));
            hordaland.AddDistricts(new HN_Department(60015, "Voss", "CANTON_Voss", 5));
            hordaland.AddDistricts(new HN_Department(60016, "Kvam", "CANTON_Kvam", 5));
            hordaland.AddDistricts(new HN_Department(60017, "Fusa", "CANTON_Fusa", 7));
            hordaland.AddDistricts(new HN_Department(60018, "Samnanger", "CANTON_Samnanger", 5));
            hordaland.AddDistricts(new HN_Department(60019, "Os", "CANTON_Os_Hordaland", 7));
            hordaland.AddDistricts(new HN_Department(60020, "Austevoll", "CANTON_Austevoll", 9));
            hordaland.AddDistricts(new HN_Department(60021, "Sund", "CANTON_Sund", 9));
            hordaland.AddDistricts(new HN_Department(60022, "Fjell", "CANTON_Fjell", 9));
            hordaland.AddDistricts(new HN_Department(60023, "Askøy", "CANTON_Askøy", 7));
            hordaland.AddDistricts(new HN_Department(60024, "Vaksdal", "CANTON_Vaksdal", 5));
            hordaland.AddDistricts(new HN_Department(60025, "Modalen", "CANTON_Modalen", 5));
            hordaland.AddDistricts(new HN_Department(60026, "Osterøy", "CANTON_Osterøy", 6));
            hordaland.AddDistricts(new HN_Department(60027, "Meland", "CANTON_Meland", 7));
            hordaland.AddDistricts(new HN_Department(60028, "Øygarden", "CANTON_Øygarden", 10));
            hordaland.AddDistricts(new HN_Department(60029, "Radøy", "CANTON_Radøy", 8));
            hordaland.AddDistricts(new HN_Department(60030, "Lindås", "CANTON_Lindås", 7));
            hordaland.AddDistricts(new HN_Department(60031, "Austrheim", "CANTON_Austrheim", 9));
            hordaland.AddDistricts(new HN_Department(60032, "Fedje", "CANTON_Fedje", 11));
            hordaland.AddDistricts(new HN_Department(60033, "Masfjorden", "CANTON_Masfjorden", 7));

            // Sixth parent in the table, with id 6.
            m_departments.Add(hordaland);

            // Møre og Romsdal
            HN_Department more = new HN_Department(7, "Møre og Romsdal", "DEPARTMENT_Møre og Romsdal", 0);

            // 36 children with ids 70001 to 70036 and speeds from 6 (Surnadal, Rindal) to 12
            // (Sandøy); most have values between 9 and 11.
            more.AddDistricts(new HN_Department(70001, "Molde", "CANTON_Molde", 10));
            more.AddDistricts(new HN_Department(70002, "Kristiansund", "CANTON_Kristiansund", 11));
            more.AddDistricts(new HN_Department(70003, "Ålesund", "CANTON_Ålesund", 10));
            more.AddDistricts(new HN_Department(70004, "Vanylven", "CANTON_Vanylven", 11));
            more.AddDistricts(new HN_Department(70005, "Sande", "CANTON_Sande_Møre", 11));
            more.AddDistricts(new HN_Department(70006, "Herøy", "CANTON_Herøy_Møre", 11));
            more.AddDistricts(new HN_Department(70007, "Ulstein", "CANTON_Ulstein", 11));
            more.AddDistricts(new HN_Department(70008, "Hareid", "CANTON_Hareid", 10));
            more.AddDistricts(new HN_Department(70009, "Volda", "CANTON_Volda", 9));
            more.AddDistricts(new HN_Department(70010, "Ørsta", "CANTON_Ørsta", 9));
            more.AddDistricts(new HN_Department(70011, "Ørskog", "CANTON_Ørskog", 9));
            more.AddDistricts(new HN_Department(70012, "Norddal", "CANTON_Norddal", 7));
            more.AddDistricts(new HN_Department(70013, "Stranda", "CANTON_Stranda", 7));
            more.AddDistricts(new HN_Department(70014, "Stordal", "CANTON_Stordal", 7));
            more.AddDistricts(new HN_Department(70015, "Sykkylven", "CANTON_Sykkylven", 9));
            more.AddDistricts(new HN_Department(70016, "Skodje", "CANTON_Skodje", 10));
            more.AddDistricts(new HN_Department(70017, "Sula", "CANTON_Sula", 10));
            more.AddDistricts(new HN_Department(70018, "Giske", "CANTON_Giske", 11));
            more.AddDistricts(new HN_Department(70019, "Haram", "CANTON_Haram", 11));
            more.AddDistricts(new HN_Department(70020, "Vestnes", "CANTON_Vestnes", 9));
            more.AddDistricts(new HN_Department(70021, "Rauma", "CANTON_Rauma", 9));
            more.AddDistricts(new HN_Department(70022, "Nesset", "CANTON_Nesset", 7));
            more.AddDistricts(new HN_Department(70023, "Midsund", "CANTON_Midsund", 11));
            more.AddDistricts(new HN_Department(70024, "Sandøy", "CANTON_Sandøy", 12));
            more.AddDistricts(new HN_Department(70025, "Aukra", "CANTON_Aukra", 11));
            more.AddDistricts(new HN_Department(70026, "Fræna", "CANTON_Fræna", 11));
            more.AddDistricts(new HN_Department(70027, "Eide", "CANTON_Eide", 10));
            more.AddDistricts(new HN_Department(70028, "Averøy", "CANTON_Averøy", 11));
            more.AddDistricts(new HN_Department(70029, "Gjemmes", "CANTON_Gjemmes", 9));
            more.AddDistricts(new HN_Department(70030, "Tingvoli", "CANTON_Tingvoll", 9));
            more.AddDistricts(new HN_Department(70031, "Sunndal", "CANTON_Sunndal", 8));
            more.AddDistricts(new HN_Department(70032, "Surnadal", "CANTON_Surnadal", 6));
            more.AddDistricts(new HN_Department(70033, "Rindal", "CANTON_Rindal", 6));
            more.AddDistricts(new HN_Department(70034, "Aure", "CANTON_Aure", 11));
            more.AddDistricts(new HN_Department(70035, "Halsa", "CANTON_Halsa", 10));
            more.AddDistricts(new HN_Department(70036, "Smøla", "CANTON_Smøla", 11));

            // Seventh parent in the table, with id 7.
            m_departments.Add(more);

            // Nord-Trøndelag
            HN_Department nordtronderlag = new HN_Department(8, "Nord-Trøndelag", "DEPARTMENT_Nord-Trøndelag", 0);

            // 24 children with speeds from 5 (Lierne) to 11 (Vikna); most have 7.
            nordtronderlag.AddDistricts(new HN_Department(80001, "Steinkjer", "CANTON_Steinkjer", 7));
            nordtronderlag.AddDistricts(new HN_Department(80002, "Namsos", "CANTON_Namsos", 7));
            nordtronderlag.AddDistricts(new HN_Department(80003, "Meråker", "CANTON_Meråker", 6));
            nordtronderlag.AddDistricts(new HN_Department(80004, "Stjørdal", "CANTON_Stjørdal", 7));
            nordtronderlag.AddDistricts(new HN_Department(80005, "Frosta", "CANTON_Frosta", 7));
            nordtronderlag.AddDistricts(new HN_Department(80006, "Leksvik", "CANTON_Leksvik", 7));
            nordtronderlag.AddDistricts(new HN_Department(80007, "Levanger", "CANTON_Levanger", 7));
            nordtronderlag.AddDistricts(new HN_Department(80008, "Verdal", "CANTON_Verdal", 7));
            nordtronderlag.AddDistricts(new HN_Department(80009, "Mosvik", "CANTON_Mosvik", 7));
            nordtronderlag.AddDistricts(new HN_Department(80010, "Verran", "CANTON_Verran", 7));
            nordtronderlag.AddDistricts(new HN_Department(80011, "Namdalseid", "CANTON_Namdalseid", 7));
            nordtronderlag.AddDistricts(new HN_Department(80012, "Inderøy", "CANTON_Inderøy", 7));
            nordtronderlag.AddDistricts(new HN_Department(80013, "Snåsa", "CANTON_Snåsa", 6));
            nordtronderlag.AddDistricts(new HN_Department(80014, "Lierne", "CANTON_Lierne", 5));
            nordtronderlag.AddDistricts(new HN_Department(80015, "Røyrvik", "CANTON_Røyrvik", 6));
            nordtronderlag.AddDistricts(new HN_Department(80016, "Namsskogan", "CANTON_Namsskogan", 7));
            nordtronderlag.AddDistricts(new HN_Department(80017, "Grong", "CANTON_Grong", 7));
            nordtronderlag.AddDistricts(new HN_Department(80018, "Høylandet", "CANTON_Høylandet", 7));
            nordtronderlag.AddDistricts(new HN_Department(80019, "Overhalla", "CANTON_Overhalla", 7));
            nordtronderlag.AddDistricts(new HN_Department(80020, "Fosnes", "CANTON_Fosnes", 10));
            nordtronderlag.AddDistricts(new HN_Department(80021, "Flatanger", "CANTON_Flatanger", 10));
            nordtronderlag.AddDistricts(new HN_Department(80022, "Vikna", "CANTON_Vikna", 11));
            nordtronderlag.AddDistricts(new HN_Department(80023, "Nærøy", "CANTON_Nærøy", 10));
            nordtronderlag.AddDistricts(new HN_Department(80024, "Leka", "CANTON_Leka", 10));

            // Eighth parent in the table, with id 8.
            m_departments.Add(nordtronderlag);

            // Nordland
            HN_Department nordland = new HN_Department(9, "Nordland", "DEPARTMENT_Nordland", 0);

            // 44 children, the largest group, with speeds from 7 to 12; Træna, Andøy, Moskenes,
            // Røst and Værøy have 12. Herøy and Bø carry the suffix _Nordland in their references.
            nordland.AddDistricts(new HN_Department(90001, "Bodø", "CANTON_Bodø", 11));
            nordland.AddDistricts(new HN_Department(90003, "Narvik", "CANTON_Narvik", 9));
            nordland.AddDistricts(new HN_Department(90004, "Bindal", "CANTON_Bindal", 11));
            nordland.AddDistricts(new HN_Department(90005, "Sømna", "CANTON_Sømna", 11));
            nordland.AddDistricts(new HN_Department(90006, "Brønnøy", "CANTON_Brønnøy", 10));
            nordland.AddDistricts(new HN_Department(90007, "Vega", "CANTON_Vega", 11));
            nordland.AddDistricts(new HN_Department(90008, "Vevelstad", "CANTON_Vevelstad", 9));
            nordland.AddDistricts(new HN_Department(90009, "Herøy", "CANTON_Herøy_Nordland", 11));
            nordland.AddDistricts(new HN_Department(90010, "Alstahaug", "CANTON_Alstahaug", 11));
            nordland.AddDistricts(new HN_Department(90011, "Leirfjord", "CANTON_Leirfjord", 11));
            nordland.AddDistricts(new HN_Department(90012, "Vefsn", "CANTON_Vefsn", 9));
            nordland.AddDistricts(new HN_Department(90013, "Grane", "CANTON_Grane", 7));
            nordland.AddDistricts(new HN_Department(90014, "Hattfjelldal", "CANTON_Hattfjelldal", 7));
            nordland.AddDistricts(new HN_Department(90015, "Dønna", "CANTON_Dønna", 11));
            nordland.AddDistricts(new HN_Department(90016, "Nesna", "CANTON_Nesna", 11));
            nordland.AddDistricts(new HN_Department(90017, "Hemnes", "CANTON_Hemnes", 7));
            nordland.AddDistricts(new HN_Department(90018, "Rana", "CANTON_Rana", 7));
            nordland.AddDistricts(new HN_Department(90019, "Lurøy", "CANTON_Lurøy", 11));
            nordland.AddDistricts(new HN_Department(90020, "Træna", "CANTON_Træna", 12));
            nordland.AddDistricts(new HN_Department(90021, "Rødøy", "CANTON_Rødøy", 10));
            nordland.AddDistricts(new HN_Department(90022, "Meløy", "CANTON_Meløy", 10));
            nordland.AddDistricts(new HN_Department(90023, "Gildeskål", "CANTON_Gildeskål", 10));
            nordland.AddDistricts(new HN_Department(90024, "Beiarn", "CANTON_Beiarn", 7));
            nordland.AddDistricts(new HN_Department(90025, "Saltdal", "CANTON_Saltdal", 7));
            nordland.AddDistricts(new HN_Department(90026, "Fauske", "CANTON_Fauske", 7));
            nordland.AddDistricts(new HN_Department(90027, "Sørfold", "CANTON_Sørfold", 7));
            nordland.AddDistricts(new HN_Department(90028, "Steigen", "CANTON_Steigen", 10));
            nordland.AddDistricts(new HN_Department(90029, "Hamarøy", "CANTON_Hamarøy", 9));
            nordland.AddDistricts(new HN_Department(90030, "Tysfjord", "CANTON_Tysfjord", 8));
            nordland.AddDistricts(new HN_Department(90031, "Lødingen", "CANTON_Lødingen", 10));
            nordland.AddDistricts(new HN_Department(90032, "Tjeldsund", "CANTON_Tjeldsund", 8));
            nordland.AddDistricts(new HN_Department(90033, "Evenes", "CANTON_Evenes", 7));
            nordland.AddDistricts(new HN_Department(90034, "Andøy", "CANTON_Andøy", 12));
            nordland.AddDistricts(new HN_Department(90035, "Ballangen", "CANTON_Ballangen", 8));
            nordland.AddDistricts(new HN_Department(90036, "Bø", "CANTON_Bø_Nordland", 10));
            nordland.AddDistricts(new HN_Department(90037, "Flakstad", "CANTON_Flakstad", 11));
            nordland.AddDistricts(new HN_Department(90038, "Hadsel", "CANTON_Hadsel", 10));
            nordland.AddDistricts(new HN_Department(90039, "Moskenes", "CANTON_Moskenes", 12));
            nordland.AddDistricts(new HN_Department(90040, "Røst", "CANTON_Røst", 12));
            nordland.AddDistricts(new HN_Department(90041, "Sortland", "CANTON_Sortland", 9));
            nordland.AddDistricts(new HN_Department(90042, "Værøy", "CANTON_Værøy", 12));
            nordland.AddDistricts(new HN_Department(90043, "Vestvågøy", "CANTON_Vestvågøyt", 11));
            nordland.AddDistricts(new HN_Department(90044, "Vågan", "CANTON_Vågan", 10));
            nordland.AddDistricts(new HN_Department(90045, "Øksnes", "CANTON_Øksnes", 10));

            // Ninth parent in the table, with id 9; a child id such as 90040 (Røst) resolves here,
            // to speed 12.
            m_departments.Add(nordland);

            // Oppland
            HN_Department oppland = new HN_Department(10, "Oppland", "DEPARTMENT_Oppland", 0);

            // 26 children with ids 10101 to 10126 and speeds from 3 to 6; Lesja and Skjåk have 6,
            // Vågå has 4, and Dovre and Lom have 5.
            oppland.AddDistricts(new HN_Department(10101, "Lillehammer", "CANTON_Lillehammer", 3));
            oppland.AddDistricts(new HN_Department(10102, "Gjøvik", "CANTON_Gjøvik", 3));
            oppland.AddDistricts(new HN_Department(10103, "Dovre", "CANTON_Dovre", 5));
            oppland.AddDistricts(new HN_Department(10104, "Lesja", "CANTON_Lesja", 6));
            oppland.AddDistricts(new HN_Department(10105, "Skjåk", "CANTON_Skjåk", 6));
            oppland.AddDistricts(new HN_Department(10106, "Lom", "CANTON_Lom", 5));
            oppland.AddDistricts(new HN_Department(10107, "Vågå", "CANTON_Vågå", 4));
            oppland.AddDistricts(new HN_Department(10108, "Nord-Fron", "CANTON_Nord-Fron", 3));
            oppland.AddDistricts(new HN_Department(10109, "Sel", "CANTON_Sel", 3));
            oppland.AddDistricts(new HN_Department(10110, "Sør-Fron", "CANTON_Sør-Fron", 3));
            oppland.AddDistricts(new HN_Department(10111, "Ringebu", "CANTON_Ringebu", 3));
            oppland.AddDistricts(new HN_Department(10112, "Øyer", "CANTON_Øyer", 3));
            oppland.AddDistricts(new HN_Department(10113, "Gausdal", "CANTON_Gausdal", 3));
            oppland.AddDistricts(new HN_Department(10114, "Østre Toten", "CANTON_Østre Toten", 3));
            oppland.AddDistricts(new HN_Department(10115, "Vestre Toten", "CANTON_Vestre Toten", 3));
            oppland.AddDistricts(new HN_Department(10116, "Jevnaker", "CANTON_Jevnaker", 3));
            oppland.AddDistricts(new HN_Department(10117, "Lunner", "CANTON_Lunner", 3));
            oppland.AddDistricts(new HN_Department(10118, "Gran", "CANTON_Gran", 3));
            oppland.AddDistricts(new HN_Department(10119, "Søndre Land", "CANTON_Søndre Land", 3));
            oppland.AddDistricts(new HN_Department(10120, "Nordre Land", "CANTON_Nordre Land", 3));
            oppland.AddDistricts(new HN_Department(10121, "Sør-Aurdal", "CANTON_Sør-Aurdal", 3));
            oppland.AddDistricts(new HN_Department(10122, "Vestre Slidre", "CANTON_Vestre Slidre", 3));
            oppland.AddDistricts(new HN_Department(10123, "Øystre Slidre", "CANTON_Øystre Slidre", 3));
            oppland.AddDistricts(new HN_Department(10124, "Vang", "CANTON_Vang", 3));
            oppland.AddDistricts(new HN_Department(10125, "Nord-Aurdal", "CANTON_Nord-Aurdal", 3));
            oppland.AddDistricts(new HN_Department(10126, "Etnedal", "CANTON_Etnedal", 3));

            // Tenth parent in the table, with id 10; GetCantonsList(10) matches this parent, not a
            // child.
            m_departments.Add(oppland);

            // Oslo
            HN_Department oslo = new HN_Department(11, "Oslo", "DEPARTMENT_Oslo", 0);

            // The only parent with a single child: child id 11001, speed 3, with the same name as
            // its parent.
            oslo.AddDistricts(new HN_Department(11001, "Oslo", "CANTON_Oslo", 3));

            // Eleventh parent in the table, with id 11.
            m_departments.Add(oslo);

            // Rogaland
            HN_Department rogaland = new HN_Department(12, "Rogaland", "DEPARTMENT_Rogaland", 0);

            // 26 children with speeds from 5 to 11; Karmøy and Utsira have 11, and Hjelmeland,
            // Suldal, Sauda and Vindafjord have 5.
            rogaland.AddDistricts(new HN_Department(12001, "Eigersund", "CANTON_Eigersund", 8));
            rogaland.AddDistricts(new HN_Department(12002, "Sandnes", "CANTON_Sandnes", 7));
            rogaland.AddDistricts(new HN_Department(12003, "Stavanger", "CANTON_Stavanger", 7));
            rogaland.AddDistricts(new HN_Department(12004, "Haugesund", "CANTON_Haugesund", 9));
            rogaland.AddDistricts(new HN_Department(12005, "Sokndal", "CANTON_Sokndal", 8));
            rogaland.AddDistricts(new HN_Department(12006, "Lund", "CANTON_Lund_Rogaland", 7));
            rogaland.AddDistricts(new HN_Department(12007, "Bjerkreim", "CANTON_Bjerkreim", 7));
            rogaland.AddDistricts(new HN_Department(12008, "Hå", "CANTON_Hå", 10));
            rogaland.AddDistricts(new HN_Department(12009, "Klepp", "CANTON_Klepp", 9));
            rogaland.AddDistricts(new HN_Department(12010, "Time", "CANTON_Time", 9));
            rogaland.AddDistricts(new HN_Department(12011, "Gjesdal", "CANTON_Gjesdal", 7));
            rogaland.AddDistricts(new HN_Department(12012, "Sola", "CANTON_Sola", 9));
            rogaland.AddDistricts(new HN_Department(12013, "Randaberg", "CANTON_Randaberg", 9));
            rogaland.AddDistricts(new HN_Department(12014, "Forsand", "CANTON_Forsand", 7));
            rogaland.AddDistricts(new HN_Department(12015, "Strand", "CANTON_Strand", 7));
            rogaland.AddDistricts(new HN_Department(12016, "Hjelmeland", "CANTON_Hjelmeland", 5));
            rogaland.AddDistricts(new HN_Department(12017, "Suldal", "CANTON_Suldal", 5));
            rogaland.AddDistricts(new HN_Department(12018, "Sauda", "CANTON_Sauda", 5));
            rogaland.AddDistricts(new HN_Department(12019, "Finnøy", "CANTON_Finnøy", 7));
            rogaland.AddDistricts(new HN_Department(12020, "Rennesøy", "CANTON_Rennesøy", 9));
            rogaland.AddDistricts(new HN_Department(12021, "Kvitsøy", "CANTON_Kvitsøy", 10));
            rogaland.AddDistricts(new HN_Department(12022, "Bokn", "CANTON_Bokn", 9));
            rogaland.AddDistricts(new HN_Department(12023, "Tysvær", "CANTON_Tysvær", 7));
            rogaland.AddDistricts(new HN_Department(12024, "Karmøy", "CANTON_Karmøy", 11));
            rogaland.AddDistricts(new HN_Department(12025, "Utsira", "CANTON_Utsira", 11));
            rogaland.AddDistricts(new HN_Department(12026, "Vindafjord", "CANTON_Vindafjord", 5));

            // Twelfth parent in the table, with id 12.
            m_departments.Add(rogaland);

            // Sogn og Fjordane
            HN_Department sogn = new HN_Department(13, "Sogn og Fjordane", "DEPARTMENT_Sogn og Fjordane", 0);

            // 26 children with speeds from 5 to 12; Vågsøy and Selje have 12, and Solund and
            // Bremanger have 10.
            sogn.AddDistricts(new HN_Department(13001, "Flora", "CANTON_Flora", 9));
            sogn.AddDistricts(new HN_Department(13002, "Gulen", "CANTON_Gulen", 9));
            sogn.AddDistricts(new HN_Department(13003, "Solund", "CANTON_Solund", 10));
            sogn.AddDistricts(new HN_Department(13004, "Hyllestad", "CANTON_Hyllestad", 7));
            sogn.AddDistricts(new HN_Department(13005, "Høyanger", "CANTON_Høyanger", 7));
            sogn.AddDistricts(new HN_Department(13006, "Vik", "CANTON_Vik", 5));
            sogn.AddDistricts(new HN_Department(13007, "Balestrand", "CANTON_Balestrand", 5));
            sogn.AddDistricts(new HN_Department(13008, "Leikanger", "CANTON_Leikanger", 5));
            sogn.AddDistricts(new HN_Department(13009, "Sogndal", "CANTON_Sogndal", 5));
            sogn.AddDistricts(new HN_Department(13010, "Aurland", "CANTON_Aurland", 6));
            sogn.AddDistricts(new HN_Department(13011, "Lærdal", "CANTON_Lærdal", 7));
            sogn.AddDistricts(new HN_Department(13012, "Årdal", "CANTON_Årdal", 5));
            sogn.AddDistricts(new HN_Department(13013, "Luster", "CANTON_Luster", 5));
            sogn.AddDistricts(new HN_Department(13014, "Askvoll", "CANTON_Askvoll", 9));
            sogn.AddDistricts(new HN_Department(13015, "Fjaler", "CANTON_Fjaler", 7));
            sogn.AddDistricts(new HN_Department(13016, "Gaular", "CANTON_Gaular", 7));
            sogn.AddDistricts(new HN_Department(13017, "Jølster", "CANTON_Jølster", 5));
            sogn.AddDistricts(new HN_Department(13018, "Førde", "CANTON_Førde", 7));
            sogn.AddDistricts(new HN_Department(13019, "Naustdal", "CANTON_Naustdal", 7));
            sogn.AddDistricts(new HN_Department(13020, "Bremanger", "CANTON_Bremanger", 10));
            sogn.AddDistricts(new HN_Department(13021, "Vågsøy", "CANTON_Vågsøy", 12));
            sogn.AddDistricts(new HN_Department(13022, "Selje", "CANTON_Selje", 12));
            sogn.AddDistricts(new HN_Department(13023, "Eid", "CANTON_Eid", 7));
            sogn.AddDistricts(new HN_Department(13024, "Hornindal", "CANTON_Hornindal", 7));
            sogn.AddDistricts(new HN_Department(13025, "Gloppen", "CANTON_Gloppen", 7));
            sogn.AddDistricts(new HN_Department(13026, "Stryn", "CANTON_Stryn", 5));

            // Thirteenth parent in the table, with id 13.
            m_departments.Add(sogn);

            // Sør-Trøndelag
            HN_Department sortronderlag = new HN_Department(14, "Sør-Trøndelag", "DEPARTMENT_Sør-Trøndelag", 0);

            // 25 children with speeds from 6 to 11; Hitra, Frøya and Ørland have 11, and Trondheim
            // has 7.
            sortronderlag.AddDistricts(new HN_Department(14001, "Trondheim", "CANTON_Trondheim", 7));
            sortronderlag.AddDistricts(new HN_Department(14002, "Hemne", "CANTON_Hemne", 9));
            sortronderlag.AddDistricts(new HN_Department(14003, "Snillfjord", "CANTON_Snillfjord", 8));
            sortronderlag.AddDistricts(new HN_Department(14004, "Hitra", "CANTON_Hitra", 11));
            sortronderlag.AddDistricts(new HN_Department(14005, "Frøya", "CANTON_Frøya", 11));
            sortronderlag.AddDistricts(new HN_Department(14006, "Ørland", "CANTON_Ørland", 11));
            sortronderlag.AddDistricts(new HN_Department(14007, "Agdenes", "CANTON_Agdenes", 8));
            sortronderlag.AddDistricts(new HN_Department(14008, "Rissa", "CANTON_Rissa", 8));
            sortronderlag.AddDistricts(new HN_Department(14009, "Bjugn", "CANTON_Bjugn", 10));
            sortronderlag.AddDistricts(new HN_Department(14010, "Åfjord", "CANTON_Åfjord", 10));
            sortronderlag.AddDistricts(new HN_Department(14011, "Roan", "CANTON_Roan", 10));
            sortronderlag.AddDistricts(new HN_Department(14012, "Osen", "CANTON_Osen", 10));
            sortronderlag.AddDistricts(new HN_Department(14013, "Oppdal", "CANTON_Oppdal", 7));
            sortronderlag.AddDistricts(new HN_Department(14014, "Rennebu", "CANTON_Rennebu", 7));
            sortronderlag.AddDistricts(new HN_Department(14015, "Meldal", "CANTON_Meldal", 6));
            sortronderlag.AddDistricts(new HN_Department(14016, "Orkdal", "CANTON_Orkdal", 6));
            sortronderlag.AddDistricts(new HN_Department(14017, "Røros", "CANTON_Røros", 6));
            sortronderlag.AddDistricts(new HN_Department(14018, "Holtålen", "CANTON_Holtålen", 6));
            sortronderlag.AddDistricts(new HN_Department(14019, "Midtre Gauldal", "CANTON_Midtre Gauldal", 6));
            sortronderlag.AddDistricts(new HN_Department(14020, "Melhus", "CANTON_Melhus", 6));
            sortronderlag.AddDistricts(new HN_Department(14021, "Skaun", "CANTON_Skaun", 6));
            sortronderlag.AddDistricts(new HN_Department(14022, "Klæbu", "CANTON_Klæbu", 6));
            sortronderlag.AddDistricts(new HN_Department(14023, "Malvik", "CANTON_Malvik", 7));
            sortronderlag.AddDistricts(new HN_Department(14024, "Selbu", "CANTON_Selbu", 6));
            sortronderlag.AddDistricts(new HN_Department(14025, "Tydal", "CANTON_Tydal", 6));

            // Fourteenth parent in the table, with id 14.
            m_departments.Add(sortronderlag);

            // Telemark
            HN_Department telemark = new HN_Department(15, "Telemark", "DEPARTMENT_Telemark", 0);

            // 18 children with speeds from 3 to 5; Porsgrunn and Bamble have 4, and Kragerø, Tinn,
            // Fyresdal, Tokke and Vinje have 5.
            telemark.AddDistricts(new HN_Department(15001, "Porsgrunn", "CANTON_Porsgrunn", 4));
            telemark.AddDistricts(new HN_Department(15002, "Skien", "CANTON_Skien", 3));
            telemark.AddDistricts(new HN_Department(15003, "Notodden", "CANTON_Notodden", 3));
            telemark.AddDistricts(new HN_Department(15004, "Silijan", "CANTON_Silijan", 3));
            telemark.AddDistricts(new HN_Department(15005, "Bamble", "CANTON_Bamble", 4));
            telemark.AddDistricts(new HN_Department(15006, "Kragerø", "CANTON_Kragerø", 5));
            telemark.AddDistricts(new HN_Department(15007, "Drangedal", "CANTON_Drangedal", 3));
            telemark.AddDistricts(new HN_Department(15008, "Nome", "CANTON_Nome", 3));
            telemark.AddDistricts(new HN_Department(15009, "Bø", "CANTON_Bø_Telemark", 3));
            telemark.AddDistricts(new HN_Department(15010, "Sauherad", "CANTON_Sauherad", 3));
            telemark.AddDistricts(new HN_Department(15011, "Tinn", "CANTON_Tinn", 5));
            telemark.AddDistricts(new HN_Department(15012, "Hjartdal", "CANTON_Hjartdal", 3));
            telemark.AddDistricts(new HN_Department(15013, "Seljord", "CANTON_Seljord", 3));
            telemark.AddDistricts(new HN_Department(15014, "Kviteseid", "CANTON_Kviteseid", 3));
            telemark.AddDistricts(new HN_Department(15015, "Nissedal", "CANTON_Nissedal", 3));
            telemark.AddDistricts(new HN_Department(15016, "Fyresdal", "CANTON_Fyresdal", 5));
            telemark.AddDistricts(new HN_Department(15017, "Tokke", "CANTON_Tokke", 5));
            telemark.AddDistricts(new HN_Department(15018, "Vinje", "CANTON_Vinje", 5));

            // Fifteenth parent in the table, with id 15.
            m_departments.Add(telemark);

            // Troms
            HN_Department troms = new HN_Department(16, "Troms", "DEPARTMENT_Troms", 0);

            // 25 children with speeds from 5 to 11; Berg and Torsken have 11, and Bardu, Målselv
            // and Storfjord have 5.
            troms.AddDistricts(new HN_Department(16001, "Balsfjord", "CANTON_Balsfjord", 7));
            troms.AddDistricts(new HN_Department(16002, "Bardu", "CANTON_Bardu", 5));
            troms.AddDistricts(new HN_Department(16003, "Berg", "CANTON_Berg_Troms", 11));
            troms.AddDistricts(new HN_Department(16004, "Bjarkøy", "CANTON_Bjarkøy", 9));
            troms.AddDistricts(new HN_Department(16005, "Dyrøy", "CANTON_Dyrøy", 8));
            troms.AddDistricts(new HN_Department(16006, "Harstad", "CANTON_Harstad", 8));
            troms.AddDistricts(new HN_Department(16007, "Ibestad", "CANTON_Ibestad", 7));
            troms.AddDistricts(new HN_Department(16008, "Kåfjord", "CANTON_Kåfjord", 6));
            troms.AddDistricts(new HN_Department(16009, "Karlsøy", "CANTON_Karlsøy", 10));
            troms.AddDistricts(new HN_Department(16010, "Kvæfjord", "CANTON_Kvæfjord", 9));
            troms.AddDistricts(new HN_Department(16011, "Kvænangen", "CANTON_Kvænangen", 9));
            troms.AddDistricts(new HN_Department(16012, "Lavangen", "CANTON_Lavangen", 7));
            troms.AddDistricts(new HN_Department(16013, "Lenvik", "CANTON_Lenvik", 8));
            troms.AddDistricts(new HN_Department(16014, "Lyngen", "CANTON_Lyngen", 7));
            troms.AddDistricts(new HN_Department(16015, "Målselv", "CANTON_Målselv", 5));
            troms.AddDistricts(new HN_Department(16016, "Nordreisa", "CANTON_Nordreisa", 8));
            troms.AddDistricts(new HN_Department(16017, "Salangen", "CANTON_Salangen", 7));
            troms.AddDistricts(new HN_Department(16018, "Skånland", "CANTON_Skånland", 7));
            troms.AddDistricts(new HN_Department(16019, "Skjervøy", "CANTON_Skjervøy", 9));
            troms.AddDistricts(new HN_Department(16020, "Sørreisa", "CANTON_Sørreisa", 7));
            troms.AddDistricts(new HN_Department(16021, "Storfjord", "CANTON_Storfjord", 5));
            troms.AddDistricts(new HN_Department(16022, "Torsken", "CANTON_Torsken", 11));
            troms.AddDistricts(new HN_Department(16023, "Tranøy", "CANTON_Tranøy", 8));
            troms.AddDistricts(new HN_Department(16024, "Tromsø", "CANTON_Tromsø", 8));
            troms.AddDistricts(new HN_Department(16025, "Gratangen", "CANTON_Gratangen", 7));

            // Sixteenth parent in the table, with id 16.
            m_departments.Add(troms);

            // Vest-Agder
            HN_Department vest_agder = new HN_Department(17, "Vest-Agder", "DEPARTMENT_Vest-Agder", 0);

            // 15 children with speeds from 5 to 9; Mandal, Farsund and Lindesnes have 9.
            vest_agder.AddDistricts(new HN_Department(17001, "Kristiansand", "CANTON_Krinstiansand", 7));
            vest_agder.AddDistricts(new HN_Department(17002, "Mandal", "CANTON_Mandal", 9));
            vest_agder.AddDistricts(new HN_Department(17003, "Farsund", "CANTON_Farsund", 9));
            vest_agder.AddDistricts(new HN_Department(17004, "Flekkefjord", "CANTON_Flekkefjord", 7));
            vest_agder.AddDistricts(new HN_Department(17005, "Vennesla", "CANTON_Vennesla", 5));
            vest_agder.AddDistricts(new HN_Department(17006, "Songdalen", "CANTON_Songdalen", 5));
            vest_agder.AddDistricts(new HN_Department(17007, "Søgne", "CANTON_Søgne", 7));
            vest_agder.AddDistricts(new HN_Department(17008, "Marnardal", "CANTON_Marnardal", 5));
            vest_agder.AddDistricts(new HN_Department(17009, "Åseral", "CANTON_Åseral", 5));
            vest_agder.AddDistricts(new HN_Department(17010, "Audnedal", "CANTON_Audnedal", 5));
            vest_agder.AddDistricts(new HN_Department(17011, "Lindesnes", "CANTON_Lindesnes", 9));
            vest_agder.AddDistricts(new HN_Department(17012, "Lyngdal", "CANTON_Lyngdal", 7));
            vest_agder.AddDistricts(new HN_Department(17013, "Hægebostad", "CANTON_Hægebostad", 5));
            vest_agder.AddDistricts(new HN_Department(17014, "Kvinesdal", "CANTON_Kvinesdal", 5));
            vest_agder.AddDistricts(new HN_Department(17015, "Sirdal", "CANTON_Sirdal", 5));

            // Seventeenth parent in the table, with id 17.
            m_departments.Add(vest_agder);

            // Vestfold
            HN_Department vestfold = new HN_Department(18, "Vestfold", "DEPARTMENT_Vestfold", 0);

            // 14 children with speeds from 3 to 7; Tjøme has 7, Larvik has 6, and Hof and Lardal
            // have 3.
            vestfold.AddDistricts(new HN_Department(18001, "Horten", "CANTON_Horten", 4));
            vestfold.AddDistricts(new HN_Department(18002, "Holmestrand", "CANTON_Holmestrand", 4));
            vestfold.AddDistricts(new HN_Department(18003, "Tønsberg", "CANTON_Tønsberg", 5));
            vestfold.AddDistricts(new HN_Department(18004, "Sandefjord", "CANTON_Sandefjord", 5));
            vestfold.AddDistricts(new HN_Department(18005, "Larvik", "CANTON_Larvik", 6));
            vestfold.AddDistricts(new HN_Department(18006, "Svelvik", "CANTON_Svelvik", 4));
            vestfold.AddDistricts(new HN_Department(18007, "Sande", "CANTON_Sande_Vestfold", 4));
            vestfold.AddDistricts(new HN_Department(18008, "Hof", "CANTON_Hof", 3));
            vestfold.AddDistricts(new HN_Department(18009, "Re", "CANTON_Re", 4));
            vestfold.AddDistricts(new HN_Department(18010, "Andebu", "CANTON_Andebu", 4));
            vestfold.AddDistricts(new HN_Department(18011, "Stokke", "CANTON_Stokke", 5));
            vestfold.AddDistricts(new HN_Department(18012, "Nøtterøy", "CANTON_Nøtterøy", 5));
            vestfold.AddDistricts(new HN_Department(18013, "Tjøme", "CANTON_Tjøme", 7));
            vestfold.AddDistricts(new HN_Department(18014, "Lardal", "CANTON_Lardal", 3));

            // Eighteenth parent in the table, with id 18.
            m_departments.Add(vestfold);

            // Østfold
            HN_Department ostfold = new HN_Department(19, "Østfold", "DEPARTMENT_Østfold", 0);

            // 18 children with speeds from 3 to 8; Hvaler has 8 and Fredrikstad has 7. Their ids
            // run from 19001 to 19019, with no child using 19015.
            ostfold.AddDistricts(new HN_Department(19001, "Halden", "CANTON_Halden", 5));
            ostfold.AddDistricts(new HN_Department(19002, "Moss", "CANTON_Moss", 5));
            ostfold.AddDistricts(new HN_Department(19003, "Sarpsborg", "CANTON_Sarpsborg", 5));
            ostfold.AddDistricts(new HN_Department(19004, "Fredrikstad", "CANTON_Fredrikstad", 7));
            ostfold.AddDistricts(new HN_Department(19005, "Hvaler", "CANTON_Hvaler", 8));
            ostfold.AddDistricts(new HN_Department(19006, "Aremark", "CANTON_Aremark", 3));
            ostfold.AddDistricts(new HN_Department(19007, "Marker", "CANTON_Marker", 3));
            ostfold.AddDistricts(new HN_Department(19008, "Rømskog", "CANTON_Rømskog", 3));
            ostfold.AddDistricts(new HN_Department(19009, "Trøgstad", "CANTON_Trøgstad", 3));
            ostfold.AddDistricts(new HN_Department(19010, "Spydeberg", "CANTON_Spydeberg", 3));
            ostfold.AddDistricts(new HN_Department(19011, "Askim", "CANTON_Askim", 3));
            ostfold.AddDistricts(new HN_Department(19012, "Eidsberg", "CANTON_Eidsberg", 3));
            ostfold.AddDistricts(new HN_Department(19013, "Skiptvet", "CANTON_Skiptvet", 3));
            ostfold.AddDistricts(new HN_Department(19014, "Rakkestad", "CANTON_Rakkestad", 3));
            ostfold.AddDistricts(new HN_Department(19016, "Råde", "CANTON_Råde", 5));
            ostfold.AddDistricts(new HN_Department(19017, "Rygge", "CANTON_Rygge", 5));
            ostfold.AddDistricts(new HN_Department(19018, "Våler", "CANTON_Våler_Østfold", 5));
            ostfold.AddDistricts(new HN_Department(19019, "Hobøl", "CANTON_Hobøl", 3));

            // Last parent in the table, with id 19, so its children are the last ones a child-id
            // scan reaches.
            m_departments.Add(ostfold);

            // GC.KeepAlive keeps this instance reachable until every Add above has run.
            GC.KeepAlive(this);
        }

        /// <summary>
        /// When disposing is true, walks the tree through DisposeDepartments; when it is false,
        /// nothing is done.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                DisposeDepartments();
            }
        }

        /// <summary>
        /// Can be called more than once; each call walks the whole tree again, because there is no
        /// disposed flag.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // GC.SuppressFinalize removes this instance from finalization after the tree has been
            // disposed.
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
