/*
 * Builds a fixed two-level catalogue of sixteen top-level region entries, each holding its own
 * list of district entries, and answers id lookups over it. The constructor creates the list and
 * fills it once, and after that the class only reads it. Lookups scan linearly and compare the ids
 * returned by GetId. Department queries walk the outer list only. District queries walk every
 * department's district list in turn and stop at the first match. Disposal forwards to each
 * top-level entry through IDisposable and leaves the list in place.
 */
using System;
using System.Collections.Generic;

namespace WindLoad
{
    /// <summary>
    /// Both levels use HN_Department, so a top-level entry and a district share one type. They are
    /// told apart only by which list holds them and, in FillData, by id range and by a fourth
    /// constructor argument of 0 for top-level entries.
    /// </summary>
    internal class HN_GermanDepartments : IDisposable
    {
        /// <summary>
        /// Holds the top-level entries in insertion order; districts are reached only through each
        /// entry's GetDistrictsList and are never stored here directly. The order set in FillData
        /// is what GetDepartmentsList exposes and what decides which entry a scan meets first.
        /// </summary>
        private List<HN_Department> m_departments;
        /// <summary>
        /// The list must exist before FillData runs, because FillData adds to it; swapping the two
        /// lines would throw a NullReferenceException on the first Add. Each instance therefore
        /// starts fully populated and builds its own separate set of entries.
        /// </summary>
        public HN_GermanDepartments()
        {
            m_departments = new List<HN_Department>();
            FillData();
        }

        /// <summary>
        /// Disposes only the top-level entries held directly in m_departments and does not walk
        /// their district lists. The list is not cleared, so the getters still return the same
        /// objects after disposal.
        /// </summary>
        private void DisposeDepartments()
        {
            foreach (HN_Department department in m_departments)
            {
                // FillData adds no null entries, so this check only matters if a null reaches the
                // list through the reference that GetDepartmentsList hands out.
                if (department != null)
                {
                    ((IDisposable)department).Dispose();
                }
            }
        }

        /// <summary>
        /// Returns the field itself rather than a copy, so adding, removing or reordering items
        /// through the result changes what every later lookup and Dispose in this class sees.
        /// </summary>
        public List<HN_Department> GetDepartmentsList()
        {
            return m_departments;
        }

        /// <summary>
        /// Linear scan over the top-level entries by id, where the first match returns that entry's
        /// district list. For example 3 yields the 43 Niedersachsen districts and 2 a one-element
        /// list. An id with no match, such as 0 or a district id like 10000, gives a new empty list
        /// rather than null, so callers can iterate the result without a null check.
        /// </summary>
        public List<HN_Department> GetDistrictList(int departemnt_id)
        {
            foreach (HN_Department department in m_departments)
            {
                if (department.GetId() == departemnt_id)
                {
                    // Returns whatever GetDistrictsList gives back for the first matching id; a
                    // later entry with the same id would never be reached.
                    return department.GetDistrictsList();
                }
            }
            // A fresh list on every miss, so changes a caller makes to it affect nothing stored
            // here.
            return new List<HN_Department>();
        }

        /// <summary>
        /// Searches districts only, department by department in list order, and returns the first
        /// district whose id matches. Top-level ids are never compared, so with the FillData data
        /// GetDistrict(3) returns null while GetDistrict(90029) returns the München (WZ2) entry
        /// held by id 9. A miss visits every district of all sixteen entries.
        /// </summary>
        public HN_Department GetDistrict(int district_id)
        {
            foreach (HN_Department department in m_departments)
            {
                // GetDistrictsList is called once per outer step. The return inside the inner loop
                // leaves the whole method at the first hit, so later departments are not searched.
                foreach (HN_Department district in department.GetDistrictsList())
                {
                    if (district.GetId() == district_id)
                    {
                        // First match in list order wins. In the FillData data each district id
                        // occurs once, so the order only decides the result if duplicate ids are
                        // added later.
                        return district;
                    }
                }
            }
            // Null signals an unknown id, so callers must check the result before using it.
            return null;
        }

        /// <summary>
        /// Runs the same nested scan as GetDistrict but returns the outer entry that holds the
        /// match. For example 160019 is found in the last list and gives the entry with id 16,
        /// while 10000 stops in the first list and gives id 1. The parent is not derived from the
        /// number, so this keeps working for ids that do not follow the FillData numbering.
        /// </summary>
        public HN_Department GetDepartmentOfDistrict(int district_id)
        {
            foreach (HN_Department department in m_departments)
            {
                foreach (HN_Department district in department.GetDistrictsList())
                {
                    if (district.GetId() == district_id)
                    {
                        return department;
                    }
                }
            }
            // Returns null when no district in any list has the id, including when a top-level id
            // such as 5 is passed.
            return null;
        }

        /// <summary>
        /// Runs once, from the constructor. Each block creates one top-level entry with fourth
        /// argument 0, attaches its districts one call at a time, then appends the entry to
        /// m_departments, so list order follows the blocks. District ids are the parent id times
        /// 10000 plus a running index: 10000 to 10016 under 1, 20001 under 2, 100000 under 10, and
        /// 160000 to 160023 under 16. The index is not always contiguous (30012, 50007, 90015 and
        /// 90034 are absent), and no lookup here depends on it being so.
        /// </summary>
        private void FillData()
        {
            // Where a label carries an "(WZ n)" suffix, the fourth argument equals n, from 1 to 4,
            // while top-level entries pass 0. A place that appears under several of these values
            // gets one entry per value, each with its own id, as Ostholstein does here with 10006,
            // 10007 and 10008.
            HN_Department schleswig_holstein = new HN_Department(1, "__Schleswig - Holstein", "DEPARTMENT_SCHLESWIG-HOLSTEIN", 0);
            schleswig_holstein.AddDistricts(new HN_Department(10000, "__Dithmarschen (WZ4)", "DISTRICT_DITHMARSCHEN (WZ4)", 4));
            schleswig_holstein.AddDistricts(new HN_Department(10001, "__Herzogtum Lauenburg (WZ2)", "DISTRICT_HERZOGTUM LAUENBURG (WZ2)", 2));
            schleswig_holstein.AddDistricts(new HN_Department(10002, "__Kiel (WZ2)", "DISTRICT_KIEL (WZ2)", 2));
            schleswig_holstein.AddDistricts(new HN_Department(10003, "__Lübeck (WZ2)", "DISTRICT_LÜBECK (WZ2)", 2));
            schleswig_holstein.AddDistricts(new HN_Department(10004, "__Neumünster (WZ2)", "DISTRICT_NEUMÜNSTER (WZ2)", 2));
            schleswig_holstein.AddDistricts(new HN_Department(10005, "__Nordfriesland (WZ4)", "DISTRICT_NORDFRIESLAND (WZ4)", 4));
            schleswig_holstein.AddDistricts(new HN_Department(10006, "__Ostholstein (WZ2)", "DISTRICT_OSTHOLSTEIN (WZ2)", 2));
            schleswig_holstein.AddDistricts(new HN_Department(10007, "__Ostholstein (WZ3)", "DISTRICT_OSTHOLSTEIN (WZ3)", 3));
            schleswig_holstein.AddDistricts(new HN_Department(10008, "__Ostholstein (WZ4)", "DISTRICT_OSTHOLSTEIN (WZ4)", 4));
            schleswig_holstein.AddDistricts(new HN_Department(10009, "__Pinneberg (WZ3)", "DISTRICT_PINNEBERG (WZ3)", 3));
            schleswig_holstein.AddDistricts(new HN_Department(10010, "__Plön (WZ2)", "DISTRICT_PLÖN (WZ2)", 2));
            schleswig_holstein.AddDistricts(new HN_Department(10011, "__Rendsburg-Eckernförde (WZ3)", "DISTRICT_RENDSBURG-ECKERNFÖRDE (WZ3)", 3));
            schleswig_holstein.AddDistricts(new HN_Department(10012, "__Schleswig-Flensburg (WZ3)", "DISTRICT_SCHLESWIG-FLENSBURG (WZ3)", 3));
            schleswig_holstein.AddDistricts(new HN_Department(10013, "__Schleswig-Flensburg (WZ4)", "DISTRICT_SCHLESWIG-FLENSBURG (WZ4)", 4));
            schleswig_holstein.AddDistricts(new HN_Department(10014, "__Segeberg (WZ2)", "DISTRICT_SEGEBERG (WZ2)", 2));
            schleswig_holstein.AddDistricts(new HN_Department(10015, "__Steinburg (WZ3)", "DISTRICT_STEINBURG (WZ3)", 3));
            schleswig_holstein.AddDistricts(new HN_Department(10016, "__Stormarn (WZ2)", "DISTRICT_STORMARN (WZ2)", 2));

            // First position in the list, so district lookups check these 17 districts, 10000 to
            // 10016, before any others.
            m_departments.Add(schleswig_holstein);

            // This entry, like Hessen, Saarland, Berlin, Brandenburg, Sachsen and Sachsen-Anhalt
            // below, holds a single district, so GetDistrictList on its id returns a one-element
            // list.
            HN_Department hamburg = new HN_Department(2, "__Hamburg", "DEPARTMENT_HAMBURG", 0);
            // The index starts at 1 here, giving 20001 rather than 20000; Bremen below does the
            // same with 40001 and 40002.
            hamburg.AddDistricts(new HN_Department(20001, "__Hamburg", "DISTRICT_HAMBURG (WZ2)", 2));

            m_departments.Add(hamburg);

            // The largest block is 43 districts with ids from 30000 to 30043, skipping 30012.
            // Values 2, 3 and 4 dominate, and 1 appears only from 30035 onward.
            HN_Department niedersachen = new HN_Department(3, "__Niedersachsen", "DEPARTMENT_NIEDERSACHSEN", 0);
            niedersachen.AddDistricts(new HN_Department(30000, "__Aurich (WZ4)", "DISTRICT_AURICH (WZ4)", 4));
            niedersachen.AddDistricts(new HN_Department(30001, "__Wittmund (WZ4)", "DISTRICT_WITTMUND (WZ4)", 4));
            niedersachen.AddDistricts(new HN_Department(30002, "__Friesland (WZ4)", "DISTRICT_FRIESLAND (WZ4)", 4));
            niedersachen.AddDistricts(new HN_Department(30003, "__Cuxhaven (WZ4)", "DISTRICT_CUXHAVEN (WZ4)", 4));
            niedersachen.AddDistricts(new HN_Department(30004, "__Emden (WZ4)", "DISTRICT_EMDEN (WZ4)", 4));
            niedersachen.AddDistricts(new HN_Department(30005, "__Wilhelmshaven (WZ3)", "DISTRICT_WILHELMSHAVEN (WZ3)", 3));
            niedersachen.AddDistricts(new HN_Department(30006, "__Wesermarsch (WZ3)", "DISTRICT_WESERMARSCH (WZ3)", 3));
            niedersachen.AddDistricts(new HN_Department(30007, "__Wesermarsch", "DISTRICT_WESERMARSCH", 4));
            niedersachen.AddDistricts(new HN_Department(30008, "__Stade (WZ3)", "DISTRICT_STADE (WZ3)", 3));
            niedersachen.AddDistricts(new HN_Department(30009, "__Stade (WZ4)", "DISTRICT_STADE (WZ4)", 4));
            niedersachen.AddDistricts(new HN_Department(30010, "__Leer (WZ3)", "DISTRICT_LEER (WZ3)", 3));
            niedersachen.AddDistricts(new HN_Department(30011, "__Ammerland (WZ3)", "DISTRICT_AMMERLAND (WZ3)", 3));
            niedersachen.AddDistricts(new HN_Department(30013, "__Osterholz (WZ3)", "DISTRICT_OSTERHOLZ (WZ3)", 3));
            niedersachen.AddDistricts(new HN_Department(30014, "__Oldenburg (WZ3)", "DISTRICT_OLDENBURG (WZ3)", 3));
            niedersachen.AddDistricts(new HN_Department(30015, "__Delmenhorst (WZ3)", "DISTRICT_DELMENHORST (WZ3)", 3));
            niedersachen.AddDistricts(new HN_Department(30016, "__Rotenburg Wümme (WZ3)", "DISTRICT_ROTENBURG WÜMME (WZ3)", 3));
            niedersachen.AddDistricts(new HN_Department(30017, "__Rotenburg Wümme (WZ4)", "DISTRICT_ROTENBURG WÜMME (WZ4)", 4));
            niedersachen.AddDistricts(new HN_Department(30018, "__Emsland (WZ2)", "DISTRICT_EMSLAND (WZ2)", 2));
            niedersachen.AddDistricts(new HN_Department(30019, "__Grafschaft Bentheim (WZ2)", "DISTRICT_GRAFSCHAFT BENTHEIM (WZ2)", 2));
            niedersachen.AddDistricts(new HN_Department(30020, "__Cloppenburg (WZ2)", "DISTRICT_CLOPPENBURG (WZ2)", 2));
            niedersachen.AddDistricts(new HN_Department(30021, "__Vechta (WZ2)", "DISTRICT_VECHTA (WZ2)", 2));
            niedersachen.AddDistricts(new HN_Department(30022, "__Diepholz (WZ2)", "DISTRICT_DIEPHOLZ (WZ2)", 2));
            niedersachen.AddDistricts(new HN_Department(30023, "__Verden (WZ2)", "DISTRICT_VERDEN (WZ2)", 2));
            niedersachen.AddDistricts(new HN_Department(30024, "__Harburg (WZ2)", "DISTRICT_HARBURG (WZ2)", 2));
            niedersachen.AddDistricts(new HN_Department(30025, "__Lüneburg (WZ2)", "DISTRICT_LÜNEBURG (WZ2)", 2));
            niedersachen.AddDistricts(new HN_Department(30026, "__Soltau-Fallingbostel (WZ2)", "DISTRICT_SOLTAU-FALLINGBOSTEL (WZ2)", 2));
            niedersachen.AddDistricts(new HN_Department(30027, "__Uelzen (WZ2)", "DISTRICT_UELZEN (WZ2)", 2));
            niedersachen.AddDistricts(new HN_Department(30028, "__Lüchow-Dannenberg (WZ2)", "DISTRICT_LÜCHOW-DANNENBERG (WZ2)", 2));
            niedersachen.AddDistricts(new HN_Department(30029, "__Celle (WZ2)", "DISTRICT_CELLE (WZ2)", 2));
            niedersachen.AddDistricts(new HN_Department(30030, "__Nienburg (WZ2)", "DISTRICT_NIENBURG (WZ2)", 2));
            niedersachen.AddDistricts(new HN_Department(30031, "__Hannover (WZ2)", "DISTRICT_HANNOVER (WZ2)", 2));
            niedersachen.AddDistricts(new HN_Department(30032, "__Gifhorn (WZ2)", "DISTRICT_GIFHORN (WZ2)", 2));
            niedersachen.AddDistricts(new HN_Department(30033, "__Peine (WZ2)", "DISTRICT_PEINE (WZ2)", 2));
            niedersachen.AddDistricts(new HN_Department(30034, "__Helmstedt (WZ2)", "DISTRICT_HELMSTEDT (WZ2)", 2));
            // Osnabrück, Schaumburg and Hildesheim each appear twice, with values 1 and 2 under
            // adjacent ids. Each row is a separate entry that a lookup finds only by its own id.
            niedersachen.AddDistricts(new HN_Department(30035, "__Osnabrück (WZ1)", "DISTRICT_OSNABRÜCK (WZ1)", 1));
            niedersachen.AddDistricts(new HN_Department(30036, "__Osnabrück (WZ2)", "DISTRICT_OSNABRÜCK (WZ2)", 2));
            niedersachen.AddDistricts(new HN_Department(30037, "__Schaumburg (WZ1)", "DISTRICT_SCHAUMBURG (WZ1)", 1));
            niedersachen.AddDistricts(new HN_Department(30038, "__Schaumburg (WZ2)", "DISTRICT_SCHAUMBURG (WZ2)", 2));
            niedersachen.AddDistricts(new HN_Department(30039, "__Hildesheim (WZ1)", "DISTRICT_HILDESHEIM (WZ1)", 1));
            niedersachen.AddDistricts(new HN_Department(30040, "__Hildesheim (WZ2)", "DISTRICT_HILDESHEIM (WZ2)", 2));
            niedersachen.AddDistricts(new HN_Department(30041, "__Holzminden (WZ1)", "DISTRICT_HOLZMINDEN (WZ1)", 1));
            niedersachen.AddDistricts(new HN_Department(30042, "__Northeim (WZ1)", "DISTRICT_NORTHEIM (WZ1)", 1));
            niedersachen.AddDistricts(new HN_Department(30043, "__Göttingen (WZ1)", "DISTRICT_GÖTTINGEN (WZ1)", 1));

            m_departments.Add(niedersachen);

            HN_Department bremen = new HN_Department(4, "__Bremen", "DEPARTMENT_BREMEN", 0);
            bremen.AddDistricts(new HN_Department(40001, "__Bremen (WZ3)", "DISTRICT_BREMEN (WZ3)", 3));
            bremen.AddDistricts(new HN_Department(40002, "__Bremerhaven (WZ4)", "DISTRICT_BREMERHAVEN (WZ4)", 4));

            m_departments.Add(bremen);

            // Ids run from 50000 to 50034 without 50007, so GetDistrictList(5) returns 34 entries
            // in the order added. Every value in this block is 1 or 2.
            HN_Department nordrhein_westfalen = new HN_Department(5, "__Nordrhein-Westfalen", "DEPARTMENT_NORDRHEIN-WESTFALEN", 0);
            nordrhein_westfalen.AddDistricts(new HN_Department(50000, "__Münster (WZ1)", "DISTRICT_MÜNSTER (WZ1)", 1));
            nordrhein_westfalen.AddDistricts(new HN_Department(50001, "__Münster (WZ2)", "DISTRICT_MÜNSTER (WZ2)", 2));
            nordrhein_westfalen.AddDistricts(new HN_Department(50002, "__Steinfur (WZ2)", "DISTRICT_STEINFUR (WZ2)", 2));
            nordrhein_westfalen.AddDistricts(new HN_Department(50003, "__Borken (WZ1)", "DISTRICT_BORKEN (WZ1)", 1));
            nordrhein_westfalen.AddDistricts(new HN_Department(50004, "__Coesfeld (WZ1)", "DISTRICT_COESFELD (WZ1)", 1));
            nordrhein_westfalen.AddDistricts(new HN_Department(50005, "__Warendorf (WZ1)", "DISTRICT_WARENDORF (WZ1)", 1));
            nordrhein_westfalen.AddDistricts(new HN_Department(50006, "__Münster (WZ1)", "DISTRICT_MÜNSTER (WZ1)", 1));
            nordrhein_westfalen.AddDistricts(new HN_Department(50008, "__Mettmann (WZ1)", "DISTRICT_METTMANN (WZ1)", 1));
            nordrhein_westfalen.AddDistricts(new HN_Department(50009, "__Oberhausen (WZ1)", "DISTRICT_OBERHAUSEN (WZ1)", 1));
            nordrhein_westfalen.AddDistricts(new HN_Department(50010, "__Duisburg (WZ1)", "DISTRICT_DUISBURG (WZ1)", 1));
            nordrhein_westfalen.AddDistricts(new HN_Department(50011, "__Essen (WZ1)", "DISTRICT_ESSEN (WZ1)", 1));
            nordrhein_westfalen.AddDistricts(new HN_Department(50012, "__Mühlheim (WZ1)", "DISTRICT_MÜHLHEIM (WZ1)", 1));
            nordrhein_westfalen.AddDistricts(new HN_Department(50013, "__Düsseldorf (WZ1)", "DISTRICT_DÜSSELDORF (WZ1)", 1));
            nordrhein_westfalen.AddDistricts(new HN_Department(50014, "__Solingen (WZ1)", "DISTRICT_SOLINGEN (WZ1)", 1));
            nordrhein_westfalen.AddDistricts(new HN_Department(50015, "__Wuppertal (WZ1)", "DISTRICT_WUPPERTAL (WZ1)", 1));
            nordrhein_westfalen.AddDistricts(new HN_Department(50016, "__Remscheid (WZ1)", "DISTRICT_REMSCHEID (WZ1)", 1));
            nordrhein_westfalen.AddDistricts(new HN_Department(50017, "__Kleve (WZ2)", "DISTRICT_KLEVE (WZ2)", 2));
            nordrhein_westfalen.AddDistricts(new HN_Department(50018, "__Wesel (WZ2)", "DISTRICT_WESEL (WZ2)", 2));
            nordrhein_westfalen.AddDistricts(new HN_Department(50019, "__Viersen (WZ2)", "DISTRICT_VIERSEN (WZ2)", 2));
            nordrhein_westfalen.AddDistricts(new HN_Department(50020, "__Neuss (WZ2)", "DISTRICT_NEUSS (WZ2)", 2));
            nordrhein_westfalen.AddDistricts(new HN_Department(50021, "__Krefeld (WZ2)", "DISTRICT_KREFELD (WZ2)", 2));
            nordrhein_westfalen.AddDistricts(new HN_Department(50022, "__Mönchengladbach (WZ2)", "DISTRICT_MÖNCHENGLADBACH (WZ2)", 2));
            nordrhein_westfalen.AddDistricts(new HN_Department(50023, "__Detmold (WZ2)", "DISTRICT_DETMOLD (WZ2)", 2));
            nordrhein_westfalen.AddDistricts(new HN_Department(50024, "__Herford (WZ1)", "DISTRICT_HERFORD (WZ1)", 1));
            nordrhein_westfalen.AddDistricts(new HN_Department(50025, "__Lippe (WZ1)", "DISTRICT_LIPPE (WZ1)", 1));
            nordrhein_westfalen.AddDistricts(new HN_Department(50026, "__Paderborn (WZ1)", "DISTRICT_PADERBORN (WZ1)", 1));
            nordrhein_westfalen.AddDistricts(new HN_Department(50027, "__Höxter (WZ1)", "DISTRICT_HÖXTER (WZ1)", 1));
            nordrhein_westfalen.AddDistricts(new HN_Department(50028, "__Bielefeld (WZ1)", "DISTRICT_BIELEFELD (WZ1)", 1));
            nordrhein_westfalen.AddDistricts(new HN_Department(50029, "__Gütersloh (WZ1)", "DISTRICT_GÜTERSLOH (WZ1)", 1));
            nordrhein_westfalen.AddDistricts(new HN_Department(50030, "__Gütersloh (WZ2)", "DISTRICT_GÜTERSLOH (WZ2)", 2));
            nordrhein_westfalen.AddDistricts(new HN_Department(50031, "__Minden-Lübbecke (WZ2)", "DISTRICT_MINDEN-LÜBBECKE (WZ2)", 2));
            nordrhein_westfalen.AddDistricts(new HN_Department(50032, "__Arnsberg (WZ1)", "DISTRICT_ARNSBERG (WZ1)", 1));
            nordrhein_westfalen.AddDistricts(new HN_Department(50033, "__Köln (WZ1)", "DISTRICT_KÖLN (WZ1)", 1));
            nordrhein_westfalen.AddDistricts(new HN_Department(50034, "__Köln (WZ2)", "DISTRICT_KÖLN (WZ2)", 2));

            m_departments.Add(nordrhein_westfalen);

            // The only district here carries value 1, so every lookup under id 6 yields that
            // single entry, 60000.
            HN_Department hessen = new HN_Department(6, "__Hessen", "DEPARTMENT_HESSEN", 0);
            hessen.AddDistricts(new HN_Department(60000, "__Hessen (WZ1)", "DISTRICT_HESSEN (WZ1)", 1));

            m_departments.Add(hessen);

            // This block has 16 districts, 70000 to 70015. Six places are added first with value 1
            // (70003 to 70006, 70008, 70009) and later with value 2 (70010 to 70015), so the two
            // entries for a place are not adjacent in the list.
            HN_Department rhl_pfalz = new HN_Department(7, "__Rheinland-Pfalz", "DEPARTMENT_RHEINLAND-PFALZ", 0);
            rhl_pfalz.AddDistricts(new HN_Department(70000, "__Ahrweiler (WZ2)", "DISTRICT_AHRWEILER (WZ2)", 2));
            rhl_pfalz.AddDistricts(new HN_Department(70001, "__Daun (WZ2)", "DISTRICT_DAUN (WZ2)", 2));
            rhl_pfalz.AddDistricts(new HN_Department(70002, "__Bitburg-Prüm (WZ2)", "DISTRICT_BITBURG-PRÜM (WZ2)", 2));
            rhl_pfalz.AddDistricts(new HN_Department(70003, "__Cochem-Zell (WZ1)", "DISTRICT_COCHEM-ZELL (WZ1)", 1));
            rhl_pfalz.AddDistricts(new HN_Department(70004, "__Bernkastel-Wittlich (WZ1)", "DISTRICT_BERNKASTEL-WITTLICH (WZ1)", 1));
            rhl_pfalz.AddDistricts(new HN_Department(70005, "__Trier-Saarburg (WZ1)", "DISTRICT_TRIER-SAARBURG (WZ1)", 1));
            rhl_pfalz.AddDistricts(new HN_Department(70006, "__Trier (WZ1)", "DISTRICT_TRIER (WZ1)", 1));
            rhl_pfalz.AddDistricts(new HN_Department(70007, "__Rheinland-Pfalz (WZ2)", "DISTRICT_RHEINLAND-PFALZ (WZ2)", 2));
            rhl_pfalz.AddDistricts(new HN_Department(70008, "__Mayen-Koblenz (WZ1)", "DISTRICT_MAYEN-KOBLENZ (WZ1)", 1));
            rhl_pfalz.AddDistricts(new HN_Department(70009, "__Koblenz (WZ1)", "DISTRICT_KOBLENZ (WZ1)", 1));
            rhl_pfalz.AddDistricts(new HN_Department(70010, "__Cochem-Zell (WZ2)", "DISTRICT_COCHEM-ZELL (WZ2)", 2));
            rhl_pfalz.AddDistricts(new HN_Department(70011, "__Bernkastel-Wittlich (WZ2)", "DISTRICT_BERNKASTEL-WITTLICH (WZ2)", 2));
            rhl_pfalz.AddDistricts(new HN_Department(70012, "__Trier-Saarburg (WZ2)", "DISTRICT_TRIER-SAARBURG (WZ2)", 2));
            rhl_pfalz.AddDistricts(new HN_Department(70013, "__Trier (WZ2)", "DISTRICT_TRIER (WZ2)", 2));
            rhl_pfalz.AddDistricts(new HN_Department(70014, "__Mayen-Koblenz (WZ2)", "DISTRICT_MAYEN-KOBLENZ (WZ2)", 2));
            rhl_pfalz.AddDistricts(new HN_Department(70015, "__Koblenz (WZ2)", "DISTRICT_KOBLENZ (WZ2)", 2));
            m_departments.Add(rhl_pfalz);

            // This block has 13 districts, 80000 to 80012, with value 1 up to 80007 and value 2
            // from there on.
            HN_Department bad_wurt = new HN_Department(8, "__Baden-Württemberg", "DEPARTMENT_BADEN-WÜRTTEMBERG", 0);
            bad_wurt.AddDistricts(new HN_Department(80000, "__Karlsruhe (WZ1)", "DISTRICT_KARLSRUHE (WZ1)", 1));
            bad_wurt.AddDistricts(new HN_Department(80001, "__Stuttgart (WZ1)", "DISTRICT_STUTTGART (WZ1)", 1));
            bad_wurt.AddDistricts(new HN_Department(80002, "__Freiburg (WZ1)", "DISTRICT_FREIBURG (WZ1)", 1));
            bad_wurt.AddDistricts(new HN_Department(80003, "__Tübingen (WZ1)", "DISTRICT_TÜBINGEN (WZ1)", 1));
            bad_wurt.AddDistricts(new HN_Department(80004, "__Reutlingen (WZ1)", "DISTRICT_REUTLINGEN (WZ1)", 1));
            bad_wurt.AddDistricts(new HN_Department(80005, "__Zollernalbkreis (WZ1)", "DISTRICT_ZOLLERNALBKREIS (WZ1)", 1));
            bad_wurt.AddDistricts(new HN_Department(80006, "__StadtUlm (WZ1)", "DISTRICT_STADTULM (WZ1)", 1));
            bad_wurt.AddDistricts(new HN_Department(80007, "__Alb-Donau-Kreis (WZ1)", "DISTRICT_ALB-DONAU-KREIS (WZ1)", 1));
            bad_wurt.AddDistricts(new HN_Department(80008, "__Alb-Donau-Kreis (WZ2)", "DISTRICT_ALB-DONAU-KREIS (WZ2)", 2));
            bad_wurt.AddDistricts(new HN_Department(80009, "__Sigmaringen (WZ2)", "DISTRICT_SIGMARINGEN (WZ2)", 2));
            bad_wurt.AddDistricts(new HN_Department(80010, "__Biberach (WZ2)", "DISTRICT_BIBERACH (WZ2)", 2));
            bad_wurt.AddDistricts(new HN_Department(80011, "__Ravensburg (WZ2)", "DISTRICT_RAVENSBURG (WZ2)", 2));
            bad_wurt.AddDistricts(new HN_Department(80012, "__Bodenseekreis (WZ2)", "DISTRICT_BODENSEEKREIS (WZ2)", 2));

            m_departments.Add(bad_wurt);

            // This block has 41 districts, 90000 to 90042 without 90015 and 90034, and uses only
            // values 1 and 2. Several places, such as Oberallgäu, Weilheim-Schongau, Miesbach,
            // Traunstein and Rosenheim, appear as a value 1 and value 2 pair under adjacent ids.
            HN_Department bayern = new HN_Department(9, "__Bayern", "DEPARTMENT_BAYERN", 0);
            bayern.AddDistricts(new HN_Department(90000, "__Unterfranken (WZ1)", "DISTRICT_UNTERFRANKEN (WZ1)", 1));
            bayern.AddDistricts(new HN_Department(90001, "__Oberfranken (WZ1)", "DISTRICT_OBERFRANKEN (WZ1)", 1));
            bayern.AddDistricts(new HN_Department(90002, "__Mittelfranken (WZ1)", "DISTRICT_MITTELFRANKEN (WZ1)", 1));
            bayern.AddDistricts(new HN_Department(90003, "__Niederbayern (WZ1)", "DISTRICT_NIEDERBAYERN (WZ1)", 1));
            bayern.AddDistricts(new HN_Department(90004, "__Oberpfalz (WZ1)", "DISTRICT_OBERPFALZ (WZ1)", 1));
            bayern.AddDistricts(new HN_Department(90005, "__Schwaben (WZ1)", "DISTRICT_SCHWABEN (WZ1)", 1));
            bayern.AddDistricts(new HN_Department(90006, "__Donau-Ries (WZ1)", "DISTRICT_DONAU-RIES (WZ1)", 1));
            bayern.AddDistricts(new HN_Department(90007, "__Dillingen a. d. Donau (WZ1)", "DISTRICT_DILLINGEN A. D. DONAU (WZ1)", 1));
            bayern.AddDistricts(new HN_Department(90008, "__Neu-Ulm (WZ2)", "DISTRICT_NEU-ULM (WZ2)", 2));
            bayern.AddDistricts(new HN_Department(90009, "__Augsburg (WZ2)", "DISTRICT_AUGSBURG (WZ2)", 2));
            bayern.AddDistricts(new HN_Department(90010, "__Aichach-Friedberg (WZ2)", "DISTRICT_AICHACH-FRIEDBERG (WZ2)", 2));
            bayern.AddDistricts(new HN_Department(90011, "__Unterallgäu (WZ2)", "DISTRICT_UNTERALLGÄU (WZ2)", 2));
            bayern.AddDistricts(new HN_Department(90012, "__Lindau (Bodensee) (WZ2)", "DISTRICT_LINDAU (BODENSEE) (WZ2)", 2));
            bayern.AddDistricts(new HN_Department(90013, "__Memmingen (WZ2)", "DISTRICT_MEMMINGEN (WZ2)", 2));
            bayern.AddDistricts(new HN_Department(90014, "__Kaufbeuren (WZ2)", "DISTRICT_KAUFBEUREN (WZ2)", 2));
            bayern.AddDistricts(new HN_Department(90016, "__Oberallgäu (WZ1)", "DISTRICT_OBERALLGÄU (WZ1)", 1));
            bayern.AddDistricts(new HN_Department(90017, "__Oberallgäu (WZ2)", "DISTRICT_OBERALLGÄU (WZ2)", 2));
            bayern.AddDistricts(new HN_Department(90018, "__Oberbayern (WZ1)", "DISTRICT_OBERBAYERN (WZ1)", 1));
            bayern.AddDistricts(new HN_Department(90019, "__Eichstätt (WZ1)", "DISTRICT_EICHSTÄTT (WZ1)", 1));
            bayern.AddDistricts(new HN_Department(90020, "__Freising (WZ1)", "DISTRICT_FREISING (WZ1)", 1));
            bayern.AddDistricts(new HN_Department(90021, "__Neuburg-Schrobenhausen (WZ1)", "DISTRICT_NEUBURG-SCHROBENHAUSEN (WZ1)", 1));
            bayern.AddDistricts(new HN_Department(90022, "__Erding (WZ1)", "DISTRICT_ERDING (WZ1)", 1));
            bayern.AddDistricts(new HN_Department(90023, "__Pfaffenhofen a. d. Ilm (WZ1)", "DISTRICT_PFAFFENHOFEN A. D. ILM (WZ1)", 1));
            bayern.AddDistricts(new HN_Department(90024, "__Berchtesgadener Land (WZ1)", "DISTRICT_BERCHTESGADENER LAND (WZ1)", 1));
            bayern.AddDistricts(new HN_Department(90025, "__Garmisch-Partenkirchen (WZ1)", "DISTRICT_GARMISCH-PARTENKIRCHEN (WZ1)", 1));
            bayern.AddDistricts(new HN_Department(90026, "__Altötting (WZ1)", "DISTRICT_ALTÖTTING (WZ1)", 1));
            bayern.AddDistricts(new HN_Department(90027, "__Ingolstadt (WZ1)", "DISTRICT_INGOLSTADT (WZ1)", 1));
            bayern.AddDistricts(new HN_Department(90028, "__Dachau (WZ2)", "DISTRICT_DACHAU (WZ2)", 2));
            bayern.AddDistricts(new HN_Department(90029, "__München (WZ2)", "DISTRICT_MÜNCHEN (WZ2)", 2));
            bayern.AddDistricts(new HN_Department(90030, "__Fürstenfeldbruck (WZ2)", "DISTRICT_FÜRSTENFELDBRUCK (WZ2)", 2));
            bayern.AddDistricts(new HN_Department(90031, "__Landsberg am Lech (WZ2)", "DISTRICT_LANDSBERG AM LECH (WZ2)", 2));
            bayern.AddDistricts(new HN_Department(90032, "__Ebersberg (WZ2)", "DISTRICT_EBERSBERG (WZ2)", 2));
            bayern.AddDistricts(new HN_Department(90033, "__Starnberg (WZ2)", "DISTRICT_STARNBERG (WZ2)", 2));
            bayern.AddDistricts(new HN_Department(90035, "__Weilheim-Schongau (WZ1)", "DISTRICT_WEILHEIM-SCHONGAU (WZ1)", 1));
            bayern.AddDistricts(new HN_Department(90036, "__Weilheim-Schongau (WZ2)", "DISTRICT_WEILHEIM-SCHONGAU (WZ2)", 2));
            bayern.AddDistricts(new HN_Department(90037, "__Miesbach (WZ1)", "DISTRICT_MIESBACH (WZ1)", 1));
            bayern.AddDistricts(new HN_Department(90038, "__Miesbach (WZ2)", "DISTRICT_MIESBACH (WZ2)", 2));
            bayern.AddDistricts(new HN_Department(90039, "__Traunstein (WZ1)", "DISTRICT_TRAUNSTEIN (WZ1)", 1));
            bayern.AddDistricts(new HN_Department(90040, "__Traunstein (WZ2)", "DISTRICT_TRAUNSTEIN (WZ2)", 2));
            bayern.AddDistricts(new HN_Department(90041, "__Rosenheim (WZ1)", "DISTRICT_ROSENHEIM (WZ1)", 1));
            bayern.AddDistricts(new HN_Department(90042, "__Rosenheim (WZ2)", "DISTRICT_ROSENHEIM (WZ2)", 2));

            m_departments.Add(bayern);

            // From id 10 on, district ids gain a digit (10 × 10000 = 100000), so the id width
            // differs between the first nine entries and the last seven.
            HN_Department saarland = new HN_Department(10, "__Saarland", "DEPARTMENT_SAARLAND", 0);
            saarland.AddDistricts(new HN_Department(100000, "__Saarland (WZ1)", "DISTRICT_Saarland (WZ1)", 1));

            m_departments.Add(saarland);

            HN_Department berlin = new HN_Department(11, "__Berlin", "DEPARTMENT_BERLIN", 0);
            berlin.AddDistricts(new HN_Department(110000, "__Berlin (WZ2)", "DISTRICT_Berlin (WZ2)", 2));

            m_departments.Add(berlin);

            HN_Department brandenburg = new HN_Department(12, "__Brandenburg", "DEPARTMENT_BRANDENBURG", 0);
            brandenburg.AddDistricts(new HN_Department(120000, "__Brandenburg (WZ2)", "DISTRICT_Brandenburg (WZ2)", 2));

            m_departments.Add(brandenburg);

            // This block has 19 districts, 130000 to 130018, using only values 2 and 3;
            // Nordwestmecklenburg is the one place listed under both.
            HN_Department mecklenburg_vorpommern = new HN_Department(13, "__Mecklenburg-Vorpommern", "DEPARTMENT_MECKLENBURG-VORPOMMERN", 0);
            mecklenburg_vorpommern.AddDistricts(new HN_Department(130000, "__Nordwestmecklenburg (WZ2)", "DISTRICT_NORDWESTMECKLENBURG (WZ2)", 2));
            mecklenburg_vorpommern.AddDistricts(new HN_Department(130001, "__Nordwestmecklenburg (WZ3)", "DISTRICT_NORDWESTMECKLENBURG (WZ3)", 3));
            mecklenburg_vorpommern.AddDistricts(new HN_Department(130002, "__Bad Doberan (WZ3)", "DISTRICT_BAD DOBERAN (WZ3)", 3));
            mecklenburg_vorpommern.AddDistricts(new HN_Department(130003, "__Nordvorpommern (WZ3)", "DISTRICT_NORDVORPOMMERN (WZ3)", 3));
            mecklenburg_vorpommern.AddDistricts(new HN_Department(130004, "__Wismar (WZ3)", "DISTRICT_WISMAR (WZ3)", 3));
            mecklenburg_vorpommern.AddDistricts(new HN_Department(130005, "__Rostock (WZ3)", "DISTRICT_ROSTOCK (WZ3)", 3));
            mecklenburg_vorpommern.AddDistricts(new HN_Department(130006, "__Stralsund (WZ3)", "DISTRICT_STRALSUND (WZ3)", 3));
            mecklenburg_vorpommern.AddDistricts(new HN_Department(130007, "__Rügen (WZ3)", "DISTRICT_RÜGEN (WZ3)", 3));
            mecklenburg_vorpommern.AddDistricts(new HN_Department(130008, "__Ludwigslust (WZ2)", "DISTRICT_LUDWIGSLUST (WZ2)", 2));
            mecklenburg_vorpommern.AddDistricts(new HN_Department(130009, "__Parchim (WZ2)", "DISTRICT_PARCHIM (WZ2)", 2));
            mecklenburg_vorpommern.AddDistricts(new HN_Department(130010, "__Müritz (WZ2)", "DISTRICT_MÜRITZ (WZ2)", 2));
            mecklenburg_vorpommern.AddDistricts(new HN_Department(130011, "__Mecklenburg-Strelitz (WZ2)", "DISTRICT_MECKLENBURG-STRELITZ (WZ2)", 2));
            mecklenburg_vorpommern.AddDistricts(new HN_Department(130012, "__Güstrow (WZ2)", "DISTRICT_GÜSTROW (WZ2)", 2));
            mecklenburg_vorpommern.AddDistricts(new HN_Department(130013, "__Demmin (WZ2)", "DISTRICT_DEMMIN (WZ2)", 2));
            mecklenburg_vorpommern.AddDistricts(new HN_Department(130014, "__Ostvorpommern (WZ2)", "DISTRICT_OSTVORPOMMERN (WZ2)", 2));
            mecklenburg_vorpommern.AddDistricts(new HN_Department(130015, "__Uecker-Randow (WZ2)", "DISTRICT_UECKER-RANDOW (WZ2)", 2));
            mecklenburg_vorpommern.AddDistricts(new HN_Department(130016, "__Greifswald (WZ2)", "DISTRICT_GREIFSWALD (WZ2)", 2));
            mecklenburg_vorpommern.AddDistricts(new HN_Department(130017, "__Neubrandenburg (WZ2)", "DISTRICT_NEUBRANDENBURG (WZ2)", 2));
            mecklenburg_vorpommern.AddDistricts(new HN_Department(130018, "__Schwerin (WZ2)", "DISTRICT_SCHWERIN (WZ2)", 2));

            m_departments.Add(mecklenburg_vorpommern);

            HN_Department sachsen = new HN_Department(14, "__Sachsen", "DEPARTMENT_SACHSEN", 0);
            sachsen.AddDistricts(new HN_Department(140000, "__Sachsen (WZ2)", "DISTRICT_SACHSEN (WZ2)", 2));

            m_departments.Add(sachsen);

            HN_Department sachsen_anhalt = new HN_Department(15, "__Sachsen-Anhalt", "DEPARTMENT_SACHSEN-ANHALT", 0);
            sachsen_anhalt.AddDistricts(new HN_Department(150000, "__Sachsen-Anhal (WZ2)", "DISTRICT_SACHSEN-ANHAL (WZ2)", 2));

            m_departments.Add(sachsen_anhalt);

            // This is the last block, with 24 districts from 160000 to 160023. A failed district
            // lookup only returns null after scanning these.
            HN_Department thuringen = new HN_Department(16, "__Thüringen", "DEPARTMENT_THÜRINGEN", 0);
            thuringen.AddDistricts(new HN_Department(160000, "__Schmalkalden-Meiningen (WZ1)", "DISTRICT_SCHMALKALDEN-MEININGEN (WZ1)", 1));
            thuringen.AddDistricts(new HN_Department(160001, "__Hildburghausen (WZ1)", "DISTRICT_HILDBURGHAUSEN (WZ1)", 1));
            thuringen.AddDistricts(new HN_Department(160002, "__Sonneberg (WZ1)", "DISTRICT_SONNEBERG (WZ1)", 1));
            thuringen.AddDistricts(new HN_Department(160003, "__Suhl (WZ1)", "DISTRICT_SUHL (WZ1)", 1));
            thuringen.AddDistricts(new HN_Department(160004, "__Wartburg (WZ1)", "DISTRICT_WARTBURG (WZ1)", 1));
            thuringen.AddDistricts(new HN_Department(160005, "__Wartburg (WZ2)", "DISTRICT_WARTBURG (WZ2)", 2));
            thuringen.AddDistricts(new HN_Department(160006, "__Eichsfeld (WZ2)", "DISTRICT_EICHSFELD (WZ2)", 2));
            thuringen.AddDistricts(new HN_Department(160007, "__Nordhausen (WZ2)", "DISTRICT_NORDHAUSEN (WZ2)", 2));
            thuringen.AddDistricts(new HN_Department(160008, "__Unstrut-Hainich-Kreis (WZ2)", "DISTRICT_UNSTRUT-HAINICH-KREIS (WZ2)", 2));
            thuringen.AddDistricts(new HN_Department(160009, "__Kyffhäuserkreis (WZ2)", "DISTRICT_KYFFHÄUSERKREIS (WZ2)", 2));
            thuringen.AddDistricts(new HN_Department(160010, "__Sömmerda (WZ2)", "DISTRICT_SÖMMERDA (WZ2)", 2));
            thuringen.AddDistricts(new HN_Department(160011, "__Gotha (WZ2)", "DISTRICT_GOTHA (WZ2)", 2));
            thuringen.AddDistricts(new HN_Department(160012, "__Ilmkreis (WZ2)", "DISTRICT_ILMKREIS (WZ2)", 2));
            thuringen.AddDistricts(new HN_Department(160013, "__Weimarer Land (WZ2)", "DISTRICT_WEIMARER LAND (WZ2)", 2));
            thuringen.AddDistricts(new HN_Department(160014, "__Greiz (WZ2)", "DISTRICT_GREIZ (WZ2)", 2));
            thuringen.AddDistricts(new HN_Department(160015, "__Saale-Holzland-Kreis (WZ2)", "DISTRICT_SAALE-HOLZLAND-KREIS (WZ2)", 2));
            thuringen.AddDistricts(new HN_Department(160016, "__Saalfeld-Rudolstad (WZ2)", "DISTRICT_SAALFELD-RUDOLSTAD (WZ2)", 2));
            thuringen.AddDistricts(new HN_Department(160017, "__Altenburger Land (WZ2)", "DISTRICT_ALTENBURGER LAND (WZ2)", 2));
            thuringen.AddDistricts(new HN_Department(160018, "__Saale-Orla-Kreis (WZ2)", "DISTRICT_SAALE-ORLA-KREIS (WZ2)", 2));
            thuringen.AddDistricts(new HN_Department(160019, "__Erfurt (WZ2)", "DISTRICT_ERFURT (WZ2)", 2));
            thuringen.AddDistricts(new HN_Department(160020, "__Weimar (WZ2)", "DISTRICT_WEIMAR (WZ2)", 2));
            thuringen.AddDistricts(new HN_Department(160021, "__Jena (WZ2)", "DISTRICT_JENA (WZ2)", 2));
            thuringen.AddDistricts(new HN_Department(160022, "__Gera (WZ2)", "DISTRICT_GERA (WZ2)", 2));
            thuringen.AddDistricts(new HN_Department(160023, "__Eisenach (WZ2)", "DISTRICT_EISENACH (WZ2)", 2));

            // After this Add the list holds 16 entries with ids 1 to 16 in ascending order.
            m_departments.Add(thuringen);
        }

        #region IDisposable Members

        /// <summary>
        /// With disposing set to true, the call comes from Dispose() and the department entries are
        /// released. With false, as a finalizer in a derived class would pass, nothing is done,
        /// because managed objects must not be touched on that path. Being protected and virtual,
        /// it lets a derived class add its own cleanup and call this base version.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                DisposeDepartments();
            }
        }

        /// <summary>
        /// Calls the core overload with true, then SuppressFinalize so the garbage collector skips
        /// any finalizer for this object. No flag records that disposal happened, so a second call
        /// runs Dispose on every department again.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        #endregion
    }
}
