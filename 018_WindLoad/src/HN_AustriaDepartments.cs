/*
 * Builds a fixed two-level table of Austrian regions and answers lookups on it. The table has nine
 * top-level HN_Department entries, and each one holds its own districts, which are HN_Department
 * objects too. The constructor creates the list and fills it straight away, so every lookup runs
 * on complete data and this class adds nothing later. GetCantonsList matches top-level ids only,
 * while GetCanton and GetDepartmentOfCanton search every district and return either the district
 * or its parent. Dispose passes disposal on to each top-level entry.
 */
using System;
using System.Collections.Generic;

namespace WindLoad
{
    /// <summary>
    /// Owns every HN_Department it creates: callers receive references into this table, not
    /// separate objects, so anything they change shows up in later lookups. Every lookup is a plain
    /// linear scan in insertion order, with no index or dictionary behind it, so the order in which
    /// FillData adds entries decides which one wins if two ever share an id.
    /// </summary>
    class HN_AustriaDepartments : IDisposable
    {
        /// <summary>
        /// Holds the top-level entries only; districts are reached through each entry's
        /// GetDistrictsList. Set to null here, it gets a real list in the constructor before
        /// anything else can read it.
        /// </summary>
        private List<HN_Department> m_departments = null;

        /// <summary>
        /// Takes no arguments and has no other path to build the table, so every instance holds the
        /// same data in the same order.
        /// </summary>
        public HN_AustriaDepartments()
        {
            // Must run before FillData, which calls m_departments.Add on every block; if the list
            // were still null, the first Add would throw NullReferenceException and construction
            // would fail.
            m_departments = new List<HN_Department>();
            // Called once here and nowhere else in this class, so calling it a second time would
            // add a duplicate set of every entry rather than refresh the data.
            FillData();
        }

        /// <summary>
        /// Hands out the internal list itself, not a copy, so a caller that adds, removes or
        /// reorders items changes what GetCanton, GetDepartmentOfCanton and Dispose see afterwards.
        /// </summary>
        public List<HN_Department> GetDepartmentsList()
        {
            return m_departments;
        }

        /// <summary>
        /// Compares the argument only against top-level ids 1 to 9. For example, 7 returns the
        /// Steiermark districts, but a district id such as 70017 matches nothing here and falls
        /// through to the empty list.
        /// </summary>
        public List<HN_Department> GetCantonsList(int departemnt_id)
        {
            // Stops at the first top-level entry whose id matches, so only that entry's districts
            // are returned.
            foreach (HN_Department department in m_departments)
            {
                if (department.GetId() == departemnt_id)
                {
                    // Returns whatever GetDistrictsList gives back for the matched entry; whether
                    // that is a copy or the live district list depends on HN_Department.
                    return department.GetDistrictsList();
                }
            }

            // When nothing matches, the caller gets a new empty list, not null, so it can loop
            // over the result without a null check. This list is not linked to the table, so
            // adding to it changes nothing stored here.
            return new List<HN_Department>();
        }

        /// <summary>
        /// Searches districts only, never the top-level entries themselves, so passing a top-level
        /// id such as 3 returns null even though an entry with that id exists.
        /// </summary>
        public HN_Department GetCanton(int canton_id)
        {
            // Walks top-level entries in insertion order (Wien first, Vorarlberg last) and, inside
            // each, its districts in the order FillData added them.
            foreach (HN_Department department in m_departments)
            {
                // Matches on id alone; district names and keys play no part in the search.
                foreach (var canton in department.GetDistrictsList())
                {
                    if (canton.GetId() == canton_id)
                    {
                        // Returns the district object stored in the table, so changes made through
                        // it are visible to every later lookup.
                        return canton;
                    }
                }
            }

            // Null means no district in any top-level entry has this id; callers must check for it
            // before using the result.
            return null;
        }

        /// <summary>
        /// Finds the parent by searching rather than by arithmetic on the id. Every id in the table
        /// follows the pattern parent id times 10000 plus a counter (70017 sits under 7), but this
        /// method does not depend on that pattern, so it keeps working if the numbering changes.
        /// </summary>
        public HN_Department GetDepartmentOfCanton(int canton_id)
        {
            foreach (HN_Department department in m_departments)
            {
                // Uses the same loop order as GetCanton, so for any given id both methods stop at
                // the same district and their results agree.
                foreach (var canton in department.GetDistrictsList())
                {
                    if (canton.GetId() == canton_id)
                    {
                        // Returns the outer loop's entry, not the matched district, so the caller
                        // gets the parent that holds it.
                        return department;
                    }
                }
            }

            // Null when the id belongs to no district; a top-level id also ends here, because
            // top-level entries are never compared against the argument.
            return null;
        }

        /// <summary>
        /// Builds each top-level entry in the same four steps: create it, add its districts, add it
        /// to m_departments, then move the shared local variable on to the next entry. Top-level
        /// entries get 0.0 as the fourth constructor argument, while each district gets its own
        /// non-zero value, so any code that reads that number should read it from districts.
        /// </summary>
        private void FillData()
        {
            // Wien
            HN_Department department = new HN_Department(1, "_Wien", "DEPARTMENT_Wien", 0.0);
            // District ids in this block start at 10001, following the parent id times 10000 plus
            // a counter pattern used in every block below; the pattern is only a convention, since
            // no lookup computes anything from it.
            department.AddDistricts(new HN_Department(10001, "_Bezirke 10, 11, 21, 22", "CANTON_Bezirke", 27.0));
            department.AddDistricts(new HN_Department(10002, "_Alle ubringen Bezirke", "CANTON_AlleBezirke", 25.1));
            // The entry is added only after all its districts are attached, so the list never
            // holds a half-filled entry even while FillData is still running.
            m_departments.Add(department);

            //Buergenland
            department = new HN_Department(2, "_Burgenland", "DEPARTMENT_Burgenland", 0.0);
            // The Burgenland block runs with no gaps from 20001 to 20012 and uses the same
            // argument order as above: id, display name with a leading underscore, key, then the
            // numeric value.
            department.AddDistricts(new HN_Department(20001, "_Andau", "CANTON_Andau", 25.1));
            department.AddDistricts(new HN_Department(20002, "_Bad Tatzmannsdorf", "CANTON_BadTatzmannsdorf", 23.4));
            department.AddDistricts(new HN_Department(20003, "_Eisenstadt", "CANTON_Eisenstadt", 24.6));
            department.AddDistricts(new HN_Department(20004, "_Güssing", "CANTON_Gussing", 23.6));
            department.AddDistricts(new HN_Department(20005, "_Jennersdorf", "CANTON_Jennersdorf", 22.4));
            department.AddDistricts(new HN_Department(20006, "_Mattersburg", "CANTON_Mattersburg", 22.4));
            department.AddDistricts(new HN_Department(20007, "_Neusiedl am See", "CANTON_Neusiedl", 25.1));
            department.AddDistricts(new HN_Department(20008, "_Oberpullendoprf", "CANTON_Oberpullendoprf", 23.1));
            department.AddDistricts(new HN_Department(20009, "_Oberwart", "CANTON_Oberwart", 22.8));
            department.AddDistricts(new HN_Department(20010, "_Pinkafeld", "CANTON_Pinkafeld", 22.6));
            department.AddDistricts(new HN_Department(20011, "_Rust am Neusiedler See", "CANTON_Rust", 24.4));
            department.AddDistricts(new HN_Department(20012, "_St. Michael im Burgenland", "CANTON_Michael", 23.9));
            // Add happens before the variable is reused, which matters: reassigning department to
            // a new entry first would leave this one out of the list entirely.
            m_departments.Add(department);

            //Kaernten
            department = new HN_Department(3, "_Kärnten", "DEPARTMENT_Karnten", 0.0);
            // Kärnten districts are numbered from 30001; several rows share the same numeric
            // value, and nothing here requires those values to be distinct or sorted.
            department.AddDistricts(new HN_Department(30001, "_Arnoldstein", "CANTON_Arnoldstein", 18.0));
            department.AddDistricts(new HN_Department(30002, "_Bad Kleinkirchheim", "CANTON_Kleinkirchheim", 23.1));
            department.AddDistricts(new HN_Department(30003, "_Bleiburg", "CANTON_Bleiburg", 17.6));
            department.AddDistricts(new HN_Department(30004, "_Eisenkappel", "CANTON_Eisenkappel", 17.6));
            department.AddDistricts(new HN_Department(30005, "_Feldkirchen in Kärnten", "CANTON_Feldkirchen", 17.6));
            department.AddDistricts(new HN_Department(30006, "_Ferlach", "CANTON_Ferlach", 17.6));
            department.AddDistricts(new HN_Department(30007, "_Friesach", "CANTON_Friesach", 17.6));
            department.AddDistricts(new HN_Department(30008, "_Gmünd an der Lieser", "CANTON_Gmund", 18.0));
            department.AddDistricts(new HN_Department(30009, "_Gurk", "CANTON_Gurk", 17.6));
            department.AddDistricts(new HN_Department(30010, "_Heiligenblut", "CANTON_Heiligenblut", 24.1));
            department.AddDistricts(new HN_Department(30011, "_Hermagor", "CANTON_Hermagor", 18.0));
            department.AddDistricts(new HN_Department(30012, "_Klegenfurt", "CANTON_Klegenfurt", 17.6));
            department.AddDistricts(new HN_Department(30013, "_Kötschach", "CANTON_Kotschach", 18.0));
            department.AddDistricts(new HN_Department(30014, "_Lavamünd", "CANTON_Lavamund", 18.0));
            department.AddDistricts(new HN_Department(30015, "_Mallnitz", "CANTON_Mallnitz", 23.2));
            department.AddDistricts(new HN_Department(30016, "_Millstatt", "CANTON_Millstatt", 20.2));
            department.AddDistricts(new HN_Department(30017, "_Naẞfeld", "CANTON_Nasfeld", 26.3));
            department.AddDistricts(new HN_Department(30018, "_Oberdrauburg", "CANTON_Oberdrauburg", 18.0));
            // The numbering goes straight from 30018 to 30020. Ids do not have to be contiguous,
            // so code must never work out a position in the list from an id or the other way
            // round.
            department.AddDistricts(new HN_Department(30020, "_Obervellach", "CANTON_Obervellach", 19.7));
            department.AddDistricts(new HN_Department(30021, "_Radenthein", "CANTON_Radenthein", 17.6));
            department.AddDistricts(new HN_Department(30022, "_Rennweg", "CANTON_Rennweg", 23.6));
            department.AddDistricts(new HN_Department(30023, "_St. Andrä im Lavanttal", "CANTON_Andra", 18.0));
            department.AddDistricts(new HN_Department(30024, "_St. Lorenzen im Lesachtal", "CANTON_Lorenzen", 22.6));
            department.AddDistricts(new HN_Department(30025, "_St. Veit an der Glan", "CANTON_Veit", 17.6));
            department.AddDistricts(new HN_Department(30026, "_Velden", "CANTON_Velden", 18.8));
            department.AddDistricts(new HN_Department(30027, "_Villach", "CANTON_Villach", 17.6));
            department.AddDistricts(new HN_Department(30028, "_Völkermarkt", "CANTON_Volkermarkt", 18.0));
            department.AddDistricts(new HN_Department(30029, "_Wolfsberg", "CANTON_Wolfsberg", 18.0));
            // After this Add the list holds three entries, in the same order that
            // GetDepartmentsList will later return them.
            m_departments.Add(department);

            //Niederoesterreich
            department = new HN_Department(4, "_Niederösterreich", "DEPARTMENT_Niederosterreich", 0.0);
            // Niederösterreich is the largest block here; district ids start at 40001 and carry on
            // with the same parent id times 10000 scheme.
            department.AddDistricts(new HN_Department(40001, "_Amstetten", "CANTON_Bollnas", 25.2));
            department.AddDistricts(new HN_Department(40002, "_Bad Vöslau", "CANTON_Voslau", 25.4));
            department.AddDistricts(new HN_Department(40003, "_Baden bei Wien", "CANTON_BadenWien", 25.5));
            department.AddDistricts(new HN_Department(40004, "_Deutsch-Wagram", "CANTON_DeutschW", 26.6));
            department.AddDistricts(new HN_Department(40005, "_Fischamend", "CANTON_Fischamend", 27.0));
            department.AddDistricts(new HN_Department(40006, "_Gänserndorf", "CANTON_Ganserndorf", 27.0));
            department.AddDistricts(new HN_Department(40007, "_Gmünd in Niederösterreich", "CANTON_GmundIm", 24.3));
            department.AddDistricts(new HN_Department(40008, "_Gross-Enzersdorf", "CANTON_GrossEnz", 27.0));
            department.AddDistricts(new HN_Department(40009, "_Gumpoldskirchen", "CANTON_Gumpoldskirchen", 25.2));
            // The numbering jumps from 40009 to 40011; as noted above, lookups go by id, so gaps
            // like this have no effect on them.
            department.AddDistricts(new HN_Department(40011, "_Hainburg", "CANTON_Hainburg", 25.5));
            department.AddDistricts(new HN_Department(40012, "_Hallabrunn", "CANTON_Hallabrunn", 23.9));
            department.AddDistricts(new HN_Department(40013, "_Horn", "CANTON_Horn", 24.3));
            department.AddDistricts(new HN_Department(40014, "_Klosterneuburg", "CANTON_Klosterneuburg", 25.4));
            department.AddDistricts(new HN_Department(40015, "_Krems an der Donau", "CANTON_Krems", 24.3));
            department.AddDistricts(new HN_Department(40016, "_Langenlois", "CANTON_Langenlois", 24.3));
            department.AddDistricts(new HN_Department(40017, "_Lilienfeld", "CANTON_Lilienfeld", 23.2));
            department.AddDistricts(new HN_Department(40018, "_Marchegg", "CANTON_Marchegg", 26.3));
            department.AddDistricts(new HN_Department(40019, "_Melk an der Donau", "CANTON_Melk", 24.4));
            department.AddDistricts(new HN_Department(40020, "_Mistelbach", "CANTON_Mistelbach", 24.4));
            department.AddDistricts(new HN_Department(40021, "_Mödling", "CANTON_Modling", 25.5));
            department.AddDistricts(new HN_Department(40022, "_Mönichkirchen", "CANTON_Monichkirchen", 26.6));
            department.AddDistricts(new HN_Department(40023, "_Neukirchen", "CANTON_Neukirchen", 26.5));
            department.AddDistricts(new HN_Department(40024, "_Perchtoldsdorf", "CANTON_Perchtoldsdorf", 25.1));
            department.AddDistricts(new HN_Department(40025, "_Pottenstein", "CANTON_Pottenstein", 25.1));
            department.AddDistricts(new HN_Department(40026, "_Poysdorf", "CANTON_Poysdorf", 23.9));
            department.AddDistricts(new HN_Department(40027, "_Puchberg am Schneeberg", "CANTON_Puchberg", 24.3));
            department.AddDistricts(new HN_Department(40028, "_Rezt", "CANTON_Rezt", 24.4));
            department.AddDistricts(new HN_Department(40029, "_Scheibbs", "CANTON_Scheibbs", 23.8));
            department.AddDistricts(new HN_Department(40030, "_Schwechat", "CANTON_Schwechat", 27.0));
            department.AddDistricts(new HN_Department(40031, "_Swmmering", "CANTON_Swmmering", 26.6));
            department.AddDistricts(new HN_Department(40032, "_Sollenau", "CANTON_Sollenau", 27.0));
            department.AddDistricts(new HN_Department(40033, "_St. Pölten", "CANTON_Polten", 25.8));
            department.AddDistricts(new HN_Department(40034, "_Stockerau", "CANTON_Stockerau", 25.4));
            department.AddDistricts(new HN_Department(40035, "_Ternitz", "CANTON_Ternitz", 25.2));
            department.AddDistricts(new HN_Department(40036, "_Traiskierchen", "CANTON_Traiskierchen", 25.8));
            department.AddDistricts(new HN_Department(40037, "_Tulln", "CANTON_Tulln", 26.3));
            department.AddDistricts(new HN_Department(40038, "_Waidhofen an der Thaya", "CANTON_Wadhofen", 23.6));
            department.AddDistricts(new HN_Department(40039, "_Waidhofen an der Ybbs", "CANTON_Waidhofen", 23.1));
            department.AddDistricts(new HN_Department(40040, "_Wilhelmsburg", "CANTON_Wilhelmsburg", 26.2));
            department.AddDistricts(new HN_Department(40041, "_Wolkersdorf", "CANTON_Wolkersdorf", 25.6));
            department.AddDistricts(new HN_Department(40042, "_Wr.Neustadt", "CANTON_WrNeustadt", 26.7));
            department.AddDistricts(new HN_Department(40043, "_Zistersdorf", "CANTON_Zistersdorf", 25.1));
            department.AddDistricts(new HN_Department(40044, "_Zwettl", "CANTON_Zwettl", 24.4));
            // Each block adds its own new top-level object, so every region's district list stays
            // separate even though the one local variable is reused for all of them.
            m_departments.Add(department);

            //Oberoesterreich
            department = new HN_Department(5, "_Oberössterreich", "DEPARTMENT_Oberossterreich", 0.0);
            // Oberösterreich districts are numbered 50001 to 50034 in a single run, with one later
            // id added at the end of the block.
            department.AddDistricts(new HN_Department(50001, "_Aigen im Mühlkreis", "CANTON_Aigen", 21.2));
            department.AddDistricts(new HN_Department(50002, "_Bad Goisern", "CANTON_Goisern", 20.2));
            department.AddDistricts(new HN_Department(50003, "_Bad Ischl", "CANTON_Ischl", 21.5));
            department.AddDistricts(new HN_Department(50004, "_Bad Leonfelden", "CANTON_Leonfelden", 22.1));
            department.AddDistricts(new HN_Department(50005, "_Braunau am Inn", "CANTON_Braunau", 25.8));
            department.AddDistricts(new HN_Department(50006, "_Ebensee", "CANTON_Ebensee", 23.8));
            department.AddDistricts(new HN_Department(50007, "_Eferding", "CANTON_Eferding", 25.8));
            department.AddDistricts(new HN_Department(50008, "_Enns", "CANTON_Enns", 25.2));
            department.AddDistricts(new HN_Department(50009, "_Freistadt", "CANTON_Freistadt", 21.4));
            department.AddDistricts(new HN_Department(50010, "_Gmunden", "CANTON_Gmunden", 24.4));
            department.AddDistricts(new HN_Department(50011, "_Gosau", "CANTON_Gosau", 23.1));
            department.AddDistricts(new HN_Department(50012, "_Grein", "CANTON_Grein", 24.6));
            department.AddDistricts(new HN_Department(50013, "_Grieskirchen", "CANTON_Grieskirchen", 25.1));
            department.AddDistricts(new HN_Department(50014, "_Grünau im Almtal", "CANTON_Grunau", 23.1));
            department.AddDistricts(new HN_Department(50015, "_Hallstatt", "CANTON_Hallstatt", 19.7));
            department.AddDistricts(new HN_Department(50016, "_Hinterstoder", "CANTON_Hinterstoder", 22.1));
            department.AddDistricts(new HN_Department(50017, "_Kremsmünster", "CANTON_Kremsmunster", 26.2));
            department.AddDistricts(new HN_Department(50018, "_Linz", "CANTON_Linz", 27.4));
            department.AddDistricts(new HN_Department(50019, "_Mattighofen", "CANTON_Mattighofen", 24.6));
            department.AddDistricts(new HN_Department(50020, "_Mondsee", "CANTON_Mondsee", 23.9));
            department.AddDistricts(new HN_Department(50021, "_Obertraun", "CANTON_Obertraun", 21.2));
            department.AddDistricts(new HN_Department(50022, "_Reichersberg am Inn", "CANTON_Reichersberg", 25.8));
            department.AddDistricts(new HN_Department(50023, "_Ried im Innkreis", "CANTON_Ried", 25.8));
            department.AddDistricts(new HN_Department(50024, "_Rohrbach im Mühlviertel", "CANTON_Rohrbachl", 22.2));
            department.AddDistricts(new HN_Department(50025, "_St.Wolfgang am Wolfgangsee", "CANTON_WolfgangWolfgangsee", 23.6));
            department.AddDistricts(new HN_Department(50026, "_Schärding", "CANTON_Scharding", 24.4));
            department.AddDistricts(new HN_Department(50027, "_Schwanenstadt", "CANTON_Schwanenstadt", 26.2));
            department.AddDistricts(new HN_Department(50028, "_Spital am Pyhrn", "CANTON_Spital", 23.1));
            department.AddDistricts(new HN_Department(50029, "_Steyr", "CANTON_Steyr", 24.6));
            department.AddDistricts(new HN_Department(50030, "_Traun", "CANTON_Traun", 28.3));
            department.AddDistricts(new HN_Department(50031, "_Vöcklabruck", "CANTON_Vocklabruck", 25.8));
            department.AddDistricts(new HN_Department(50032, "_Wels", "CANTON_Wels", 25.8));
            department.AddDistricts(new HN_Department(50033, "_Weyer", "CANTON_Weyer", 21.2));
            department.AddDistricts(new HN_Department(50034, "_Windischgarsten", "CANTON_Windischgarsten", 23.9));
            // This id lies outside the block's running sequence, yet its leading digit still
            // matches parent id 5, so it keeps to the same id pattern. Search order puts it last
            // among this region's districts.
            department.AddDistricts(new HN_Department(50045, "_Varberg", "CANTON_Varberg2", 25.0));
            m_departments.Add(department);            

            //Salzburg
            department = new HN_Department(6, "_Salzburg", "DEPARTMENT_Salzburg", 0.0);
            // Salzburg districts run from 60001 to 60027. The display name of 60020 matches the
            // name of its parent, but id-based lookups never confuse the two, because their ids
            // differ.
            department.AddDistricts(new HN_Department(60001, "_Abtenau", "CANTON_Abtenau", 23.1));
            department.AddDistricts(new HN_Department(60002, "_Bad Gastein", "CANTON_BadGastein", 23.4));
            department.AddDistricts(new HN_Department(60003, "_Bischofshofen", "CANTON_Bischofshofen", 24.0));
            department.AddDistricts(new HN_Department(60004, "_Fuschl am See", "CANTON_FuschlamSee", 23.9));
            department.AddDistricts(new HN_Department(60005, "_Golling", "CANTON_Golling", 24.4));
            department.AddDistricts(new HN_Department(60006, "_Hallein", "CANTON_Hallein", 23.4));
            department.AddDistricts(new HN_Department(60007, "_Kaprun", "CANTON_Kaprun", 24.3));
            department.AddDistricts(new HN_Department(60008, "_Krimml", "CANTON_Krimml", 25.1));
            department.AddDistricts(new HN_Department(60009, "_Lofer", "CANTON_Lofer", 24.3));
            department.AddDistricts(new HN_Department(60010, "_Mattsee", "CANTON_Mattsee", 25.1));
            department.AddDistricts(new HN_Department(60011, "_Mauterndorf", "CANTON_Mauterndorf", 21.2));
            department.AddDistricts(new HN_Department(60012, "_Mittersill", "CANTON_Mittersill", 23.1));
            department.AddDistricts(new HN_Department(60013, "_Mühlbach am Hochkönig", "CANTON_MuhlbachamHochkonig", 24.0));
            department.AddDistricts(new HN_Department(60014, "_Oberndorf bei Salzburg", "CANTON_OberndorfbetSa", 24.4));
            department.AddDistricts(new HN_Department(60015, "_Obertauern", "CANTON_Obertauern", 27.0));
            department.AddDistricts(new HN_Department(60016, "_Radstadt", "CANTON_Radstadt", 22.4));
            department.AddDistricts(new HN_Department(60017, "_Rauris", "CANTON_Rauris", 23.1));
            department.AddDistricts(new HN_Department(60018, "_Saalbach", "CANTON_Saalbach", 24.3));
            department.AddDistricts(new HN_Department(60019, "_Saalfelden", "CANTON_Saalfelden", 23.1));
            department.AddDistricts(new HN_Department(60020, "_Salzburg", "CANTON_Salzburg", 25.1));
            department.AddDistricts(new HN_Department(60021, "_St.Johann im Pongau", "CANTON_JohannPongau", 24.0));
            department.AddDistricts(new HN_Department(60022, "_Strobl", "CANTON_Strobl", 23.6));
            department.AddDistricts(new HN_Department(60023, "_Tamsweg", "CANTON_Tamsweg", 19.7));
            department.AddDistricts(new HN_Department(60024, "_Unken", "CANTON_Unken", 23.1));
            department.AddDistricts(new HN_Department(60025, "_Wagrain", "CANTON_Wagrain", 22.8));
            department.AddDistricts(new HN_Department(60026, "_Werfen", "CANTON_Werfen", 23.8));
            department.AddDistricts(new HN_Department(60027, "_Zell am See", "CANTON_ZellamSee", 23.1));
            // A district and its parent may share a display name, so any code that works by name
            // cannot rely on names being unique across both levels.
            m_departments.Add(department);

            //Steiermark
            department = new HN_Department(7, "_Steiermark", "DEPARTMENT_Steiermark", 0.0);
            // Steiermark districts are numbered from 70001; the usual argument order applies.
            department.AddDistricts(new HN_Department(70001, "_Admont", "CANTON_Admont", 21.6));
            department.AddDistricts(new HN_Department(70002, "_Bad Aussee", "CANTON_dAussee", 20.2));
            department.AddDistricts(new HN_Department(70003, "_Bad Gleichenberg", "CANTON_Gleichenberg", 21.6));
            department.AddDistricts(new HN_Department(70004, "_Bad Mitterndorf", "CANTON_BadMitterndorf", 23.1));
            department.AddDistricts(new HN_Department(70005, "_Bad Radkersburg", "CANTON_BadRadkersburg", 23.2));
            department.AddDistricts(new HN_Department(70006, "_Birkfeld", "CANTON_Birkfeld", 19.4));
            department.AddDistricts(new HN_Department(70007, "_Bruck an der Mur", "CANTON_Bruck", 20.4));
            department.AddDistricts(new HN_Department(70008, "_Deutschlandsberg", "CANTON_Deutschlandsberg", 21.5));
            department.AddDistricts(new HN_Department(70009, "_Eibiswald", "CANTON_Eibiswald", 19.7));
            department.AddDistricts(new HN_Department(70010, "_Eisenerz", "CANTON_Eisenerz", 19.2));
            department.AddDistricts(new HN_Department(70011, "_Feldbach", "CANTON_Feldbach", 21.8));
            // The sequence skips from 70011 to 70013, another gap that id-based lookups are not
            // affected by.
            department.AddDistricts(new HN_Department(70013, "_Friedberg", "CANTON_Friedberg", 21.3));
            department.AddDistricts(new HN_Department(70014, "_Frohnleiten", "CANTON_Frohnleiten", 21.9));
            department.AddDistricts(new HN_Department(70015, "_Fürstenfeld", "CANTON_Furstenfeld", 22.2));
            department.AddDistricts(new HN_Department(70016, "_Gleisdorf", "CANTON_Gleisdorf", 21.5));
            department.AddDistricts(new HN_Department(70017, "_Graz", "CANTON_Graz", 20.4));
            department.AddDistricts(new HN_Department(70018, "_Gröbming", "CANTON_Grobming", 21.3));
            department.AddDistricts(new HN_Department(70019, "_Hartberg", "CANTON_Hartberg", 21.6));
            department.AddDistricts(new HN_Department(70020, "_Hieflau", "CANTON_Hieflau", 19.2));
            department.AddDistricts(new HN_Department(70021, "_Judenburg", "CANTON_Judenburg", 20.4));
            department.AddDistricts(new HN_Department(70022, "_Kapfenberg", "CANTON_Kapfenberg", 20.4));
            department.AddDistricts(new HN_Department(70023, "_Knittelfeld", "CANTON_Knittelfeld", 20.6));
            department.AddDistricts(new HN_Department(70024, "_Köflach", "CANTON_Koflach", 21.5));
            department.AddDistricts(new HN_Department(70025, "_Leibnitz", "CANTON_Leibnitz", 22.0));
            department.AddDistricts(new HN_Department(70026, "_Leoben", "CANTON_Leoben", 20.4));
            department.AddDistricts(new HN_Department(70027, "_Liezen", "CANTON_Liezen", 22.4));
            department.AddDistricts(new HN_Department(70028, "_Mariazell", "CANTON_Mariazell", 20.7));
            department.AddDistricts(new HN_Department(70029, "_Murau", "CANTON_Murau", 20.4));
            department.AddDistricts(new HN_Department(70030, "_Mureck", "CANTON_Mureck", 22.4));
            department.AddDistricts(new HN_Department(70031, "_Mürzzuschlag", "CANTON_Murzzuschlag", 20.4));
            department.AddDistricts(new HN_Department(70032, "_Schladming", "CANTON_Schladming", 21.8));
            department.AddDistricts(new HN_Department(70033, "_Seckau", "CANTON_Seckau", 19.7));
            // The key strings do not all follow one format (this one contains dots); nothing in
            // this class reads keys, so their form only matters to code elsewhere.
            department.AddDistricts(new HN_Department(70034, "_St.Nikolai im Sölktal", "CANTON_St.NikolaiimSolktal", 24.4));
            department.AddDistricts(new HN_Department(70035, "_Stainz", "CANTON_Stainz", 21.5));
            department.AddDistricts(new HN_Department(70036, "_Trieben", "CANTON_Trieben", 22.6));
            department.AddDistricts(new HN_Department(70037, "_Voitsberg", "CANTON_Voitsberg", 21.1));
            department.AddDistricts(new HN_Department(70038, "_Wald am Schoberpass", "CANTON_WaldamSchoberpass", 23.4));
            department.AddDistricts(new HN_Department(70039, "_Weiz", "CANTON_Weiz", 20.8));
            department.AddDistricts(new HN_Department(70040, "_Wildon", "CANTON_Wildon", 21.3));
            department.AddDistricts(new HN_Department(70041, "_Zeltweg", "CANTON_Zeltweg", 24.0));
            // Seven top-level entries are in place after this Add.
            m_departments.Add(department);

            //Tirol 
            department = new HN_Department(8, "_Tirol", "DEPARTMENT_Tirol", 0.0);
            // Tirol districts run without gaps from 80001 to 80034.
            department.AddDistricts(new HN_Department(80001, "_Ehrwald", "CANTON_Ehrwald", 25.2));
            department.AddDistricts(new HN_Department(80002, "_Fulpmes", "CANTON_Fulpmes", 24.6));
            department.AddDistricts(new HN_Department(80003, "_Hall in Tirol", "CANTON_HallinTirol", 26.3));
            department.AddDistricts(new HN_Department(80004, "_Hintertux", "CANTON_Hintertux", 25.0));
            department.AddDistricts(new HN_Department(80005, "_Holzgau", "CANTON_Holzgau", 24.8));
            department.AddDistricts(new HN_Department(80006, "_Imst", "CANTON_Imst", 24.6));
            department.AddDistricts(new HN_Department(80007, "_Innsbruck", "CANTON_Innsbruck", 27.1));
            department.AddDistricts(new HN_Department(80008, "_Ischgl", "CANTON_Ischgl", 26.2));
            department.AddDistricts(new HN_Department(80009, "_Jenbach", "CANTON_Jenbach", 24.6));
            department.AddDistricts(new HN_Department(80010, "_Kitzbühel", "CANTON_Kitzbuhel", 24.3));
            department.AddDistricts(new HN_Department(80011, "_Kufstein", "CANTON_Kufstein", 25.1));
            department.AddDistricts(new HN_Department(80012, "_Landeck", "CANTON_Landeck", 24.6));
            department.AddDistricts(new HN_Department(80013, "_Lienz", "CANTON_Lienz", 21.2));
            department.AddDistricts(new HN_Department(80014, "_Matrei in Osttirol", "CANTON_MatreiinOsttirol", 22.5));
            department.AddDistricts(new HN_Department(80015, "_Mayrhofen", "CANTON_Mayrhofen", 25.1));
            department.AddDistricts(new HN_Department(80016, "_Obergurgl", "CANTON_Obergurgl", 27.6));
            department.AddDistricts(new HN_Department(80017, "_Pertisau", "CANTON_Pertisau", 25.0));
            department.AddDistricts(new HN_Department(80018, "_Reutte in Tirol", "CANTON_ReutteinTirol", 25.1));
            department.AddDistricts(new HN_Department(80019, "_St. Anton am Arlberg", "CANTON_StAntonArlberg", 25.2));
            department.AddDistricts(new HN_Department(80020, "_St.Christoph am Arlberg", "CANTON_StChristophArlberg", 25.2));
            department.AddDistricts(new HN_Department(80021, "_St.Jakob in Defereggen", "CANTON_StJakobDefereggen", 24.3));
            department.AddDistricts(new HN_Department(80022, "_St.Johann in Tirol", "CANTON_StJohannTirol", 25.1));
            department.AddDistricts(new HN_Department(80023, "_St.Leonhard im Pitztal", "CANTON_StLeonhardPitztal", 25.4));
            department.AddDistricts(new HN_Department(80024, "_Schwaz in Tirol", "CANTON_SchwazTirol", 25.1));
            department.AddDistricts(new HN_Department(80025, "_Seefeld in Tirol", "CANTON_Seefeld", 25.0));
            department.AddDistricts(new HN_Department(80026, "_Serfaus", "CANTON_Serfaus", 26.3));
            department.AddDistricts(new HN_Department(80027, "_Sillian", "CANTON_Sillian", 22.4));
            department.AddDistricts(new HN_Department(80028, "_Sölden", "CANTON_Solden", 26.2));
            department.AddDistricts(new HN_Department(80029, "_Steinach am Brenner", "CANTON_SteinachBrenner", 25.1));
            department.AddDistricts(new HN_Department(80030, "_Tannheim", "CANTON_Tannheim", 24.3));
            department.AddDistricts(new HN_Department(80031, "_Telfs", "CANTON_Telfs", 24.6));
            department.AddDistricts(new HN_Department(80032, "_Virgen", "CANTON_Virgen", 24.4));
            department.AddDistricts(new HN_Department(80033, "_Wörgl", "CANTON_Wrgl", 25.1));
            department.AddDistricts(new HN_Department(80034, "_Zell am Ziller", "CANTON_ZellYiller", 25.0));
            // Adding the eighth entry; Vorarlberg follows as the last one.
            m_departments.Add(department);

            //Vorarlberg
            department = new HN_Department(9, "_Vorarlberg", "DEPARTMENT_Vorarlberg", 0.0);
            // Vorarlberg districts run from 90001 to 90017. Because they are added last, these are
            // the final districts any lookup checks before it returns null or an empty list.
            department.AddDistricts(new HN_Department(90001, "_Bezau", "CANTON_Bezau", 23.2));
            department.AddDistricts(new HN_Department(90002, "_Bludenz", "CANTON_Bludenz", 24.3));
            department.AddDistricts(new HN_Department(90003, "_Bregenz", "CANTON_Bregenz", 25.5));
            department.AddDistricts(new HN_Department(90004, "_Dornbirn", "CANTON_Dornbirn", 24.4));
            department.AddDistricts(new HN_Department(90005, "_Egg bei Andelsbuch", "CANTON_EggAndelsbuch", 23.2));
            department.AddDistricts(new HN_Department(90006, "_Feldkirch", "CANTON_Feldkirch", 23.2));
            department.AddDistricts(new HN_Department(90007, "_Gargellen", "CANTON_Gargellen", 24.3));
            department.AddDistricts(new HN_Department(90008, "_Götzis", "CANTON_Gotzis", 23.4));
            department.AddDistricts(new HN_Department(90009, "_Hohenems", "CANTON_Hohenems", 25.1));
            department.AddDistricts(new HN_Department(90010, "_Langen am Arlberg", "CANTON_LangenArlberg", 24.3));
            department.AddDistricts(new HN_Department(90011, "_Lech", "CANTON_Lech", 24.8));
            department.AddDistricts(new HN_Department(90012, "_Lustenau", "CANTON_Lustenau", 24.9));
            department.AddDistricts(new HN_Department(90013, "_Mittelberg", "CANTON_Mittelberg", 24.3));
            department.AddDistricts(new HN_Department(90014, "_Partenen", "CANTON_Partenen", 24.6));
            department.AddDistricts(new HN_Department(90015, "_Schruns", "CANTON_Schruns", 21.9));
            department.AddDistricts(new HN_Department(90016, "_Warth", "CANTON_Warth", 25.2));
            department.AddDistricts(new HN_Department(90017, "_Zürs", "CANTON_Zurs", 25.5));
            // After this Add the list holds nine top-level entries, with ids 1 to 9 in ascending
            // order; GetCantonsList can find only these nine ids.
            m_departments.Add(department);
        }

        #region Dispose region

        /// <summary>
        /// Part of the standard IDisposable pattern: the disposing flag separates a call from
        /// Dispose() (true) from any finalizer path (false). This class defines no finalizer, so in
        /// the code shown only Dispose() calls it, and it always passes true.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // Work happens only when disposing is true, because the HN_Department objects are
            // managed objects that should not be touched from a finalizer; a call with false does
            // nothing.
            if (disposing)
            {
                // Goes over the top-level entries only; whatever happens to their districts is up
                // to HN_Department.Dispose. The list itself is neither cleared nor set to null, so
                // the lookup methods still work after disposal but return disposed objects.
                foreach (HN_Department department in m_departments)
                {
                    // The null-conditional operator skips any null item, which could appear if a
                    // caller added one through the list returned by GetDepartmentsList; FillData
                    // never adds null.
                    department?.Dispose();
                }
            }
        }

        /// <summary>
        /// The public entry point for using statements and explicit cleanup; calling it more than
        /// once calls Dispose on each entry again.
        /// </summary>
        public void Dispose()
        {
            // Passes true so that Dispose(bool) walks the list and disposes each top-level entry.
            Dispose(true);
            // Tells the garbage collector that no finalizer needs to run for this object, since
            // cleanup has already been done here; it is part of the standard pattern and also
            // covers a subclass that adds a finalizer.
            GC.SuppressFinalize(this);
        }

        #endregion //Dispose region
    }
}
