/*
 * Builds an in-memory, two-level table of French departments and their cantons and answers lookups
 * on it by numeric id. The constructor creates the list and calls FillData. FillData builds each
 * department as an HN_Department, attaches its cantons as child HN_Department objects through
 * AddDistricts, and appends the department to m_departments. The lookup methods then scan that
 * list in order: by department id to get a child list, or through every child list to find a
 * canton id, returning the first match. Departments and cantons share one type and differ only by
 * where they sit in the tree. Dispose passes disposal on to each stored department.
 */
using System;
using System.Collections.Generic;

namespace WindLoad {
    /// <summary>
    /// Owns the whole department-and-canton tree. An instance is fully populated when its
    /// constructor returns, because FillData runs from the constructor rather than on the first
    /// lookup. Every lookup afterwards reads the same fixed data.
    /// </summary>
    internal class HN_FranceDepartments : IDisposable {
        /// <summary>
        /// Holds the top-level entries in the order FillData appends them; each entry reaches its
        /// cantons through GetDistrictsList. The field is protected so an overriding FillData can
        /// fill or extend it. GetDepartmentsList hands out this same list object, not a copy.
        /// </summary>
        protected List<HN_Department> m_departments;

        /// <summary>
        /// The list must exist before FillData runs, because FillData calls Add on it. If the two
        /// lines were swapped, the first Add would throw NullReferenceException.
        /// </summary>
        public HN_FranceDepartments() {
            m_departments = new List<HN_Department>();
            // FillData is virtual, so a derived override runs here, before the derived constructor
            // body. Derived field initializers have already run at this point, but fields that the
            // derived constructor body assigns are not yet set.
            FillData();
        }

        #region Methods

        #region Public

        /// <summary>
        /// Returns the internal List itself. Anything a caller adds, removes or reorders therefore
        /// changes what GetCantonsList, GetCanton and GetDepartmentOfCanton search, and what
        /// DisposeManagedResources later disposes.
        /// </summary>
        public List<HN_Department> GetDepartmentsList() {
            return m_departments;
        }

        /// <summary>
        /// Matches the department's numeric id, not the number shown in its label.
        /// GetCantonsList(19) returns the six Corse-du-Sud entries, while the Corrèze department
        /// labelled 19 has to be asked for with 191. The loop returns at the first department whose
        /// id matches, so with duplicate ids later departments would be unreachable here.
        /// </summary>
        public List<HN_Department> GetCantonsList(int departemnt_id) {
            foreach(HN_Department item in m_departments) {
                if(item.GetId() == departemnt_id) {
                    // Passes on whatever list GetDistrictsList returns; this method makes no copy
                    // of its own, so a caller holding the result sees the same children the canton
                    // lookups walk.
                    List<HN_Department> list = item.GetDistrictsList();
                    // GC.KeepAlive(this) keeps this instance reachable up to this point of the
                    // call. It does nothing for the returned list, which the caller now references
                    // on its own.
                    GC.KeepAlive(this);
                    return list;
                }
            }
            GC.KeepAlive(this);
            // An unknown id yields a new empty list rather than null, so a caller can iterate or
            // bind the result without a null check. For example, GetCantonsList(96) finds no
            // department and returns Count 0. GetCanton and GetDepartmentOfCanton return null on a
            // miss instead.
            return new List<HN_Department>();
        }

        /// <summary>
        /// Searches only the child lists and never the departments themselves. GetCanton(19)
        /// therefore returns null even though a department has id 19, because no canton uses that
        /// id. The scan is linear over every canton of every department in FillData order and
        /// returns the first match, so canton ids have to be distinct across the whole tree for a
        /// result to be unambiguous.
        /// </summary>
        public HN_Department GetCanton(int canton_id) {
            foreach(HN_Department item in m_departments) {
                // GetDistrictsList is called once per department on every lookup. No index is
                // kept, so the cost grows with the total number of cantons: a canton near the end,
                // such as a Val-d'Oise entry, is found only after almost every other child has
                // been compared.
                foreach(HN_Department obj in item.GetDistrictsList()) {
                    if(obj.GetId() == canton_id) {
                        GC.KeepAlive(this);
                        return obj;
                    }
                }
            }
            // Reached when no child of any department has the id, including when a department id
            // is passed. This path returns without GC.KeepAlive, and callers must check for null
            // before using the result.
            return null;
        }

        /// <summary>
        /// Uses the same traversal as GetCanton but returns the outer loop's department instead of
        /// the matched child. A canton id need not share its department's prefix.
        /// GetDepartmentOfCanton(32002) returns the department with id 33, because that is where
        /// 32002 is attached, even though the department with id 32 holds 32001.
        /// </summary>
        public HN_Department GetDepartmentOfCanton(int canton_id) {
            foreach(HN_Department item in m_departments) {
                foreach(HN_Department obj in item.GetDistrictsList()) {
                    // Returning item rather than obj is the only difference from GetCanton; both
                    // stop at the first child whose id matches.
                    if(obj.GetId() == canton_id) {
                        GC.KeepAlive(this);
                        return item;
                    }
                }
            }
            // Returns null for any id that no department lists among its children. A department id
            // such as 1 also gives null here, because only child ids are compared.
            return null;
        }

        #endregion

        #region Protected

        /// <summary>
        /// Builds the fixed table. Each block creates one department, attaches its cantons with
        /// AddDistricts in the order they should be listed, then appends the department. That
        /// insertion order is the order GetDepartmentsList and GetCantonsList return. Every
        /// department uses the four-argument constructor with 0.0, while cantons use overloads with
        /// one, two or three trailing numbers. Display names start with two underscores and keys
        /// with DEPARTMENT_ or CANTON_; the lookups here never read them, only ids. An override can
        /// supply a different table or call base.FillData() and then extend m_departments.
        /// </summary>
        protected virtual void FillData() {
            // Ain (id 1) gets 21 entries: 10001 to 10015 with three trailing numbers led by 2.0,
            // 10017 to 10021 with two, and the one-number catch-all 10016. Together they cover
            // every id from 10001 to 10021 without a gap.
            HN_Department department = new HN_Department(1, "__01 Ain", "DEPARTMENT_01AIN", 0.0);
            department.AddDistricts(new HN_Department(10001, "__Bâgé-le-Châtel", "CANTON_BEGE-LE-CHATEL", 2.0, 184.0, 211.0));
            department.AddDistricts(new HN_Department(10002, "__Chalamont", "CANTON_CHALAMONT", 2.0, 269.0, 330.0));
            department.AddDistricts(new HN_Department(10003, "__Châtillon-sur-Chalaronne", "CANTON_CHATILLON-SUR-CHALARONNE", 2.0, 215.0, 274.0));
            department.AddDistricts(new HN_Department(10004, "__Coligny", "CANTON_COLIGNY", 2.0, 199.0, 575.0));
            department.AddDistricts(new HN_Department(10005, "__Meximieux", "CANTON_MEXIMIEUX", 2.0, 206.0, 310.0));
            department.AddDistricts(new HN_Department(10006, "__Miribel", "CANTON_MIRIBEL", 2.0, 168.0, 314.0));
            department.AddDistricts(new HN_Department(10007, "__Montluel", "CANTON_Montluel", 2.0, 192.0, 312.0));
            department.AddDistricts(new HN_Department(10008, "__Montrevel-en-Bresse", "CANTON_MONTREVEL-EN-BRESSE", 2.0, 192.0, 220.0));
            department.AddDistricts(new HN_Department(10009, "__Pont-de-Vaux", "CANTON_PONT-DE-VAUX", 2.0, 169.0, 204.0));
            department.AddDistricts(new HN_Department(10010, "__Pont-de-Veyle", "CANTON_PONT-DE-VEYLE", 2.0, 172.0, 179.0));
            department.AddDistricts(new HN_Department(10011, "__Saint-Trivier-de-Courtes", "CANTON_SAINT-TRIVIERS-DE-COURTES", 2.0, 184.0, 218.0));
            department.AddDistricts(new HN_Department(10012, "__Saint-Trivier-sur-Moignans", "CANTON_SAINT-TRIVIERS-SUR-MOIGNANS", 2.0, 230.0, 289.0));
            department.AddDistricts(new HN_Department(10013, "__Thoissey", "CANTON_THOISSEY", 2.0, 168.0, 178.0));
            department.AddDistricts(new HN_Department(10014, "__Trévoux", "CANTON_TREVOUX", 2.0, 167.0, 256.0));
            department.AddDistricts(new HN_Department(10015, "__Villars-les-Dombes", "CANTON_VILLARS-LES-DOMBES", 2.0, 263.0, 295.0));
            // These five cantons pass two numbers, 1.0 and 2.0, instead of three, so
            // HN_Department's two-number overload builds them. The argument count differs within
            // one department, so it is chosen per canton.
            department.AddDistricts(new HN_Department(10017, "__Bourg-en-Bresse (tous cantons)", "CANTON_BOURG-EN-BRESSE", 1.0, 2.0));
            department.AddDistricts(new HN_Department(10018, "__Péronnas", "CANTON_PERONNAS", 1.0, 2.0));
            department.AddDistricts(new HN_Department(10019, "__Pont-d'Ain", "CANTON_PONT-D-AIN", 1.0, 2.0));
            department.AddDistricts(new HN_Department(10020, "__Reyrieux", "CANTON_REYRIEUX", 1.0, 2.0));
            department.AddDistricts(new HN_Department(10021, "__Viriat", "CANTON_VIRIAT", 1.0, 2.0));
            // The catch-all is added last, so it ends the list from GetCantonsList(1) even though
            // its id 10016 is lower than the 10017 to 10021 entries above it.
            department.AddDistricts(new HN_Department(10016, "__Tous les autres cantons", "CANTON_TOUS LES AUTRES CANTONS", 1.0));
            // Ain becomes element 0 of the list that GetDepartmentsList returns; every later block
            // appends after it in file order.
            m_departments.Add(department);
            // Aisne (id 2) lists three named cantons through the two-number overload with 2.0 and
            // 5.0, then the catch-all 20001. The resulting list order is 20002, 20003, 20004,
            // 20001, so an id does not tell its position.
            HN_Department department2 = new HN_Department(2, "__02 Aisne", "DEPARTMENT_02 AISNE", 0.0);
            department2.AddDistricts(new HN_Department(20002, "__Aubenton", "CANTON_AUBENTON", 2.0, 5.0));
            department2.AddDistricts(new HN_Department(20003, "__la Capelle", "CANTON_LA_CAPELLE", 2.0, 5.0));
            department2.AddDistricts(new HN_Department(20004, "__Hirson", "CANTON_HIRSON", 2.0, 5.0));
            department2.AddDistricts(new HN_Department(20001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0));
            m_departments.Add(department2);
            // Allier (id 3) has only the catch-all 30001, so GetCantonsList(3) returns one
            // element. Gard later uses the six-digit 300001, which is a different number and does
            // not collide.
            HN_Department department3 = new HN_Department(3, "__03 Allier", "DEPARTMENT_03 ALLIER", 0.0);
            department3.AddDistricts(new HN_Department(30001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0));
            m_departments.Add(department3);
            // Id 4 has eight three-number cantons, 40001 to 40008, led by 1.0, and a catch-all
            // 40009 with 2.0: nine entries in all. Landes later uses 400001 to 400009 and starts
            // its five-digit ids at 40010, so the two departments stay distinct.
            HN_Department department4 = new HN_Department(4, "__04 Alpes-de-Haute-Provence", "DEPARTMENT_04ALPES-DE-HAUTE-PROVENCE", 0.0);
            department4.AddDistricts(new HN_Department(40001, "__Annot", "CANTON_ANNOT", 1.0, 599.0, 1638.0));
            department4.AddDistricts(new HN_Department(40002, "__Barcelonnette", "CANTON_BARCELONETTE", 1.0, 1115.0, 2680.0));
            department4.AddDistricts(new HN_Department(40003, "__Colmars", "CANTON_COLMARS", 1.0, 1178.0, 2742.0));
            department4.AddDistricts(new HN_Department(40004, "__Entrevaux", "CANTON_ENTREVAUX", 1.0, 414.0, 1541.0));
            department4.AddDistricts(new HN_Department(40005, "__Javie (la)", "CANTON_JAVIE (LA)", 1.0, 752.0, 2186.0));
            department4.AddDistricts(new HN_Department(40006, "__Lauzet-Ubaye (le)", "CANTON_LAUZET-UBAYE (LE)", 1.0, 771.0, 2500.0));
            department4.AddDistricts(new HN_Department(40007, "__Saint-André-les-Alpes", "CANTON_SAINT-ANDRE-LES-ALPES", 1.0, 880.0, 1784.0));
            department4.AddDistricts(new HN_Department(40008, "__Seyne", "CANTON_SEYNE", 1.0, 1079.0, 2720.0));
            department4.AddDistricts(new HN_Department(40009, "__Tous les autres cantons", "CANTON_TOUS LES AUTRES CANTONS", 2.0));
            m_departments.Add(department4);
            // Id 5 has nine three-number cantons, 50001 to 50009, led by 2.0, then the catch-all
            // 50010 with 1.0. Manche's only canton is 500001, so GetCanton(50001) lands here and
            // GetCanton(500001) in Manche.
            HN_Department department5 = new HN_Department(5, "__05 Hautes-Alpes", "DEPARTMENT_05HAUTES-ALPES", 0.0);
            department5.AddDistricts(new HN_Department(50001, "__Aspres-sur-Buëch", "CANTON_ASPRES-SUR-BUECH", 2.0, 727.0, 2063.0));
            department5.AddDistricts(new HN_Department(50002, "__Barcillonnette", "CANTON_BARCILLONNETTE", 2.0, 691.0, 1560.0));
            department5.AddDistricts(new HN_Department(50003, "__Laragne-Montéglin", "CANTON_LARAGNE-MONTEGLIN", 2.0, 544.0, 1240.0));
            department5.AddDistricts(new HN_Department(50004, "__Orpierre", "CANTON_ORPIERRE", 2.0, 619.0, 1323.0));
            department5.AddDistricts(new HN_Department(50005, "__Ribiers", "CANTON_RIBIERS", 2.0, 464.0, 1480.0));
            department5.AddDistricts(new HN_Department(50006, "__Rosans", "CANTON_ROSANS", 2.0, 532.0, 1563.0));
            department5.AddDistricts(new HN_Department(50007, "__Serres", "CANTON_SERRES", 2.0, 633.0, 1431.0));
            department5.AddDistricts(new HN_Department(50008, "__Tallard", "CANTON_TALLARD", 2.0, 570.0, 1121.0));
            department5.AddDistricts(new HN_Department(50009, "__Veynes", "CANTON_VEYNES", 2.0, 771.0, 1815.0));
            department5.AddDistricts(new HN_Department(50010, "__Tous les autres cantons", "CANTON_TOUS LES AUTRES CANTONS", 1.0));
            m_departments.Add(department5);
            // Id 6 has six three-number cantons, 60001 to 60006, led by 1.0, then the catch-all
            // 60007 with 2.0. Oise's single canton is 600001, so the two ranges do not meet.
            HN_Department department6 = new HN_Department(6, "__06 Alpes-Maritimes", "DEPARTMENT_06ALPES-MARITIMES", 0.0);
            department6.AddDistricts(new HN_Department(60001, "__Guillaumes", "CANTON_Guillaumes", 1.0, 679.0, 2582.0));
            department6.AddDistricts(new HN_Department(60002, "__Puget-Théniers", "CANTON_PUGET-THENIERS", 1.0, 353.0, 1436.0));
            department6.AddDistricts(new HN_Department(60003, "__Saint-Étienne-de-Tinée", "CANTON_SAINT-ETIENNE-DE-TINEE", 1.0, 949.0, 3027.0));
            department6.AddDistricts(new HN_Department(60004, "__Saint-Martin-Vésubie", "CANTON_SAINT-MARTIN-VESUBIE", 1.0, 715.0, 3120.0));
            department6.AddDistricts(new HN_Department(60005, "__Saint-Sauveur-sur-Tinée", "CANTON_SAINT-SAUVEUR-SUR-TINEE", 1.0, 432.0, 2708.0));
            department6.AddDistricts(new HN_Department(60006, "__Villars-sur-Var", "CANTON_VILLARS-SUR-VAR", 1.0, 239.0, 1803.0));
            department6.AddDistricts(new HN_Department(60007, "__Tous les autres cantons", "CANTON_TOUS LES AUTRES CANTONS", 2.0));
            m_departments.Add(department6);
            // Ardèche (id 7) holds only 70001 with 2.0. Haute-Saone later starts at 700001 and
            // continues from 70002, so 70001 belongs to this department alone.
            HN_Department department7 = new HN_Department(7, "__07 Ardèche", "DEPARTMENT_07 ARDÈCHE", 0.0);
            department7.AddDistricts(new HN_Department(70001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0));
            m_departments.Add(department7);
            // Ardennes (id 8) holds only 80001. Somme begins with 800001 and continues from 80002,
            // so GetDepartmentOfCanton(80001) returns this department.
            HN_Department department8 = new HN_Department(8, "__08 Ardennes", "DEPARTMENT_08 ARDENNES", 0.0);
            department8.AddDistricts(new HN_Department(80001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0));
            m_departments.Add(department8);
            // Ariège (id 9) has a single catch-all, 90001. It is distinct from Territoire de
            // Belfort's 900001, which has one more digit.
            HN_Department department9 = new HN_Department(9, "__09 Ariège", "DEPARTMENT_09 ARIÈGE", 0.0);
            department9.AddDistricts(new HN_Department(90001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0));
            m_departments.Add(department9);
            // Aube (id 10) uses the six-digit 100001 for its only canton, following the id × 1000
            // + 1 pattern: 10 × 1000 + 1 = 10001 would clash with Ain, and the extra digit avoids
            // that.
            HN_Department department10 = new HN_Department(10, "__10 Aube", "DEPARTMENT_10 AUBE", 0.0);
            department10.AddDistricts(new HN_Department(100001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0));
            m_departments.Add(department10);
            // Aude (id 11) has thirteen three-number cantons, 11001 to 11013, led by 2.0, then a
            // catch-all 11014 with 3.0: fourteen entries.
            HN_Department department11 = new HN_Department(11, "__11 Aude", "DEPARTMENT_11AUDE", 0.0);
            department11.AddDistricts(new HN_Department(11001, "__Alaigne", "CANTON_ALAIGNE", 2.0, 244.0, 444.0));
            department11.AddDistricts(new HN_Department(11002, "__Alzonne", "CANTON_ALZONNES", 2.0, 108.0, 242.0));
            department11.AddDistricts(new HN_Department(11003, "__Belpech", "CANTON_BELPECH", 2.0, 228.0, 371.0));
            department11.AddDistricts(new HN_Department(11004, "__Carcassonne (tous cantons)", "CANTON_CARCASSONNE (TOUS CANTONS)", 2.0, 81.0, 250.0));
            department11.AddDistricts(new HN_Department(11005, "__Castelnaudary (tous cantons)", "CANTON_CASTELNAUDARY (TOUS CANTONS)", 2.0, 145.0, 215.0));
            department11.AddDistricts(new HN_Department(11006, "__Chalabre", "CANTON_CHALABRE", 2.0, 357.0, 646.0));
            department11.AddDistricts(new HN_Department(11007, "__Conques-sur-Orbiel", "CANTON_CONQUES-SUR-ORBIEL", 2.0, 101.0, 286.0));
            department11.AddDistricts(new HN_Department(11008, "__Fanjeaux", "CANTON_FANJEAUX", 2.0, 155.0, 395.0));
            department11.AddDistricts(new HN_Department(11009, "__Limoux", "CANTON_LIMOUX", 2.0, 156.0, 740.0));
            department11.AddDistricts(new HN_Department(11010, "__Mas-Cabardès", "CANTON_MAS-CABARDES", 2.0, 286.0, 945.0));
            department11.AddDistricts(new HN_Department(11011, "__Montréal", "CANTON_MONTREAL", 2.0, 117.0, 443.0));
            department11.AddDistricts(new HN_Department(11012, "__Saissac", "CANTON_SAISSAC", 2.0, 166.0, 742.0));
            department11.AddDistricts(new HN_Department(11013, "__Salles-sur-l’Hers", "CANTON_SALLES-SUR-L’HERS", 2.0, 205.0, 335.0));
            department11.AddDistricts(new HN_Department(11014, "__Tous les autres cantons", "CANTON_TOUS LES AUTRES CANTONS", 3.0));
            m_departments.Add(department11);
            // Aveyron (id 12) has one catch-all, 12001 with 2.0, so GetCantonsList(12).Count is 1.
            HN_Department department12 = new HN_Department(12, "__12 Aveyron", "DEPARTMENT_12 AVEYRON", 0.0);
            department12.AddDistricts(new HN_Department(12001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0));
            m_departments.Add(department12);
            // Bouches-du-Rhône (id 13) has a single catch-all, 13001, built with 3.0 rather than
            // the 2.0 that most one-canton departments pass.
            HN_Department department13 = new HN_Department(13, "__13 Bouches-du-Rhône", "DEPARTMENT_13 BOUCHES-DU-RHÔNE", 0.0);
            department13.AddDistricts(new HN_Department(13001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 3.0));
            m_departments.Add(department13);
            // Calvados (id 14) holds only 14001. Cantal's catch-all below uses 14009, so a 14xxx
            // id can belong to either department, and only GetDepartmentOfCanton tells which.
            HN_Department department14 = new HN_Department(14, "__14 Calvados", "DEPARTMENT_14 CALVADOS", 0.0);
            department14.AddDistricts(new HN_Department(14001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0));
            m_departments.Add(department14);
            // Cantal (id 15) has eight three-number cantons, 15001 to 15008, led by 2.0, and a
            // catch-all with id 14009 and 1.0: nine entries. GetDepartmentOfCanton(14009)
            // therefore returns this department, id 15, not Calvados.
            HN_Department department15 = new HN_Department(15, "__15 Cantal", "DEPARTMENT_15CANTAL", 0.0);
            department15.AddDistricts(new HN_Department(15001, "__Allanche", "CANTON_ALLANCHE", 2.0, 784.0, 1295.0));
            department15.AddDistricts(new HN_Department(15002, "__Chaudes-Aigues", "CANTON_CHAUDES-AIGUES", 2.0, 637.0, 1280.0));
            department15.AddDistricts(new HN_Department(15003, "__Condat", "CANTON_CONDAT", 2.0, 672.0, 1266.0));
            department15.AddDistricts(new HN_Department(15004, "__Massiac", "CANTON_MASSIAC", 2.0, 511.0, 1005.0));
            department15.AddDistricts(new HN_Department(15005, "__Murat", "CANTON_MURAT", 2.0, 868.0, 1163.0));
            department15.AddDistricts(new HN_Department(15006, "__Pierrefort", "CANTON_PIERREFORT", 2.0, 730.0, 1115.0));
            department15.AddDistricts(new HN_Department(15007, "__Ruynes-en-Margeride", "CANTON_RUYNES-EN-MARGERIDE", 2.0, 724.0, 1371.0));
            department15.AddDistricts(new HN_Department(15008, "__Saint-Flour (tous cantons)", "CANTON_SAINT-FLOUR (TOUS CANTONS)", 2.0, 757.0, 1040.0));
            department15.AddDistricts(new HN_Department(14009, "__Tous les autres cantons", "CANTON_TOUS LES AUTRES CANTONS", 1.0));
            m_departments.Add(department15);
            // Charente (id 16) has a single catch-all, 16001, with 1.0.
            HN_Department department16 = new HN_Department(16, "__16 Charente", "DEPARTMENT_16 CHARENTE", 0.0);
            department16.AddDistricts(new HN_Department(16001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 1.0));
            m_departments.Add(department16);
            // Charente-Maritime (id 17) gets 22 entries: 17001 to 17003 led by 1.0, 17004 to 17021
            // led by 2.0, and the catch-all 17022 with 3.0. The leading value changes inside one
            // department, so it is set per canton, not per department.
            HN_Department department17 = new HN_Department(17, "__17 Charente-Maritime", "DEPARTMENT_17CHARENTE-MARITIME", 0.0);
            department17.AddDistricts(new HN_Department(17001, "__Montendre", "CANTON_MONTENDRE", 1.0, 44.0, 120.0));
            department17.AddDistricts(new HN_Department(17002, "__Montguyon", "CANTON_MONTGUYON", 1.0, 30.0, 121.0));
            department17.AddDistricts(new HN_Department(17003, "__Montlieu-la-Garde", "CANTON_MONTLIEU-LA-GARDE", 1.0, 52.0, 147.0));
            department17.AddDistricts(new HN_Department(17004, "__Archiac", "CANTON_ARCHIAC", 2.0, 48.0, 116.0));
            department17.AddDistricts(new HN_Department(17005, "__Aulnay", "CANTON_AULNAY", 2.0, 32.0, 107.0));
            department17.AddDistricts(new HN_Department(17006, "__Burie", "CANTON_BURIE", 2.0, 19.0, 103.0));
            department17.AddDistricts(new HN_Department(17007, "__Cozes", "CANTON_COZES", 2.0, 10.0, 59.0));
            department17.AddDistricts(new HN_Department(17008, "__Gémozac", "CANTON_GEMOZAC", 2.0, 17.0, 48.0));
            department17.AddDistricts(new HN_Department(17009, "__Jonzac", "CANTON_JONZAC", 2.0, 26.0, 87.0));
            department17.AddDistricts(new HN_Department(17010, "__Loulay", "CANTON_LOULAY", 2.0, 41.0, 92.0));
            department17.AddDistricts(new HN_Department(17011, "__Matha", "CANTON_MATHA", 2.0, 23.0, 68.0));
            department17.AddDistricts(new HN_Department(17012, "__Mirambeau", "CANTON_MIRAMBEAU", 2.0, 9.0, 108.0));
            department17.AddDistricts(new HN_Department(17013, "__Pons", "CANTON_PONS", 2.0, 8.0, 63.0));
            department17.AddDistricts(new HN_Department(17014, "__Saintes (tous cantons)", "CANTON_SAINTES (TOUS CANTONS)", 2.0, 2.0, 81.0));
            department17.AddDistricts(new HN_Department(17015, "__Saint-Genis-de-Saintonge", "CANTON_SAINT-GENIS-DE-SAINTONGE", 2.0, 20.0, 51.0));
            department17.AddDistricts(new HN_Department(17016, "__Saint-Hilaire-de-Villefranche", "CANTON_SAINT-HILAIRE-DE-VILLEFRANCHE", 2.0, 22.0, 95.0));
            department17.AddDistricts(new HN_Department(17017, "__Saint-Jean-d’Angély", "CANTON_SAINT-JEAN-DANGELY", 2.0, 8.0, 76.0));
            department17.AddDistricts(new HN_Department(17018, "__Saint-Porchaire", "CANTON_SAINT-PORCHAIRE", 2.0, 7.0, 54.0));
            // Saint-Savinien and Saujon pass 0.0 as their second number, so a zero there is
            // ordinary data in this table and not a marker for a missing value.
            department17.AddDistricts(new HN_Department(17019, "__Saint-Savinien", "CANTON_SAINT-SAVINIEN", 2.0, 0.0, 68.0));
            department17.AddDistricts(new HN_Department(17020, "__Saujon", "CANTON_SAUJON", 2.0, 0.0, 20.0));
            department17.AddDistricts(new HN_Department(17021, "__Tonnay-Boutonne", "CANTON_TONNAY-BOUTONN", 2.0, 2.0, 46.0));
            department17.AddDistricts(new HN_Department(17022, "__Tous les autres cantons", "CANTON_TOUS LES AUTRES CANTONS", 3.0));
            m_departments.Add(department17);
            // Cher (id 18) has a single catch-all, 18001, with 2.0.
            HN_Department department18 = new HN_Department(18, "__18 Cher", "DEPARTMENT_18 CHER", 0.0);
            department18.AddDistricts(new HN_Department(18001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0));
            m_departments.Add(department18);
            // Corrèze takes id 191, not 19, and its canton is 19101. Id 19 goes to Corse-du-Sud
            // next, so a lookup with 19 reaches Corse-du-Sud and this department needs 191.
            HN_Department department19 = new HN_Department(191, "__19 Corrèze", "DEPARTMENT_19 CORRÈZE", 0.0);
            department19.AddDistricts(new HN_Department(19101, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 1.0));
            m_departments.Add(department19);
            // Corse-du-Sud, labelled 2A, takes id 19. It has five three-number cantons, 19001 to
            // 19005, led by 4.0, then the catch-all 19006 with 3.0: six entries. Several second
            // values are 0.0, for example Bonifacio with 0.0 and 340.0.
            HN_Department department20 = new HN_Department(19, "__2A Corse-du-Sud", "DEPARTMENT_2ACORSE-DU-SUD", 0.0);
            department20.AddDistricts(new HN_Department(19001, "__Bonifacio", "CANTON_BONIFACIO", 4.0, 0.0, 340.0));
            department20.AddDistricts(new HN_Department(19002, "__Figari", "CANTON_FIGARI", 4.0, 0.0, 1366.0));
            department20.AddDistricts(new HN_Department(19003, "__Levie", "CANTON_LEVIE", 4.0, 152.0, 1366.0));
            department20.AddDistricts(new HN_Department(19004, "__Porto-Vecchio", "CANTON_PORTO-VECCHIO", 4.0, 0.0, 1316.0));
            department20.AddDistricts(new HN_Department(19005, "__Serra-di-Scopamène", "CANTON_SERRA-DI-SCOPAMENE", 4.0, 320.0, 1627.0));
            department20.AddDistricts(new HN_Department(19006, "__Tous les autres cantons", "CANTON_TOUS LES AUTRES CANTONS", 3.0));
            m_departments.Add(department20);
            // Haute-Corse, labelled 2B, takes id 20. Its named cantons use six-digit ids 200001 to
            // 200004 with 3.0, while the catch-all is the five-digit 20005 with 4.0. Aisne stops
            // at 20004, so 20005 does not collide.
            HN_Department department21 = new HN_Department(20, "__2B Haute-Corse", "DEPARTMENT_2BHAUTE-CORSE", 0.0);
            department21.AddDistricts(new HN_Department(200001, "__Belgodère", "CANTON_BELGODERE", 3.0, 0.0, 811.0));
            department21.AddDistricts(new HN_Department(200002, "__Calenzana", "CANTON_CALENZANA", 3.0, 0.0, 2144.0));
            department21.AddDistricts(new HN_Department(200003, "__Calvi", "CANTON_CALVI", 3.0, 0.0, 700.0));
            department21.AddDistricts(new HN_Department(200004, "__Île-Rousse (l’)", "CANTON_ILE-ROUSSE (L)", 3.0, 0.0, 151.0));
            department21.AddDistricts(new HN_Department(20005, "__Tous les autres cantons", "CANTON_TOUS LES AUTRES CANTONS", 4.0));
            m_departments.Add(department21);
            // Côte-d'Or (id 21) has thirteen three-number cantons, 21001 to 21013, led by 1.0, and
            // a catch-all 21014 with 2.0. From here to the end, each department's id equals the
            // number in its label.
            HN_Department department22 = new HN_Department(21, "__21 Côte-d’Or", "DEPARTMENT_21COTE-DOR", 0.0);
            department22.AddDistricts(new HN_Department(21001, "__Auxonne", "CANTON_AUXONNE", 1.0, 181.0, 211.0));
            department22.AddDistricts(new HN_Department(21002, "__Chenôve", "CANTON_CHENÔVE", 1.0, 238.0, 392.0));
            department22.AddDistricts(new HN_Department(21003, "__Dijon (tous cantons)", "CANTON_DIJON (TOUS CANTONS)", 1.0, 220.0, 410.0));
            department22.AddDistricts(new HN_Department(21004, "__Fontaine-Française", "CANTON_FONTAINE-FRANÇAISE", 1.0, 215.0, 287.0));
            department22.AddDistricts(new HN_Department(21005, "__Fontaine-les-Dijon", "CANTON_FoNTAINE-LES-DIJON", 1.0, 250.0, 337.0));
            department22.AddDistricts(new HN_Department(21006, "__Genlis", "CANTON_Genlis", 1.0, 193.0, 205.0));
            department22.AddDistricts(new HN_Department(21007, "__Grancey-le-Château-Neuvelle", "CANTON_GRANCEY-LE-CHÂTEAU-NEUVELLE", 1.0, 309.0, 493.0));
            department22.AddDistricts(new HN_Department(21008, "__Is-sur-Tille", "CANTON_IS-SUR-TILLE", 1.0, 262.0, 408.0));
            department22.AddDistricts(new HN_Department(21009, "__Mirebeau-sur-Bèze", "CANTON_MIREBEAU-SUR-BÈZE", 1.0, 193.0, 250.0));
            department22.AddDistricts(new HN_Department(21010, "__Pontailler-sur-Saône", "CANTON_PONTAILLER-SUR-SAÔNE", 1.0, 182.0, 226.0));
            department22.AddDistricts(new HN_Department(21011, "__Saint-Jean-de-Losne", "CANTON_SAINT-JEAN-DE-LOSNE", 1.0, 179.0, 182.0));
            department22.AddDistricts(new HN_Department(21012, "__Saint-Seine-l’Abbaye", "CANTON_SAINT-SEINE-L’ABBAYE", 1.0, 429.0, 570.0));
            department22.AddDistricts(new HN_Department(21013, "__Selongey", "CANTON_SELONGEY", 1.0, 278.0, 464.0));
            department22.AddDistricts(new HN_Department(21014, "__Tous les autres cantons", "CANTON_TOUS LES AUTRES CANTONS", 2.0));
            m_departments.Add(department22);
            // Côtes-d'Armor (id 22) has one catch-all, 22001, with 3.0.
            HN_Department department23 = new HN_Department(22, "__22 Côtes-d'Armor", "DEPARTMENT_22 CÔTES-D'ARMOR", 0.0);
            department23.AddDistricts(new HN_Department(22001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 3.0));
            m_departments.Add(department23);
            // Creuse (id 23) has a single catch-all, 23001, with 1.0.
            HN_Department department24 = new HN_Department(23, "__23 Creuse", "DEPARTMENT_23 CREUSE", 0.0);
            department24.AddDistricts(new HN_Department(23001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 1.0));
            m_departments.Add(department24);
            // Dordogne (id 24) has a single catch-all, 24001, with 1.0.
            HN_Department department25 = new HN_Department(24, "__24 Dordogne", "DEPARTMENT_24 DORDOGNE", 0.0);
            department25.AddDistricts(new HN_Department(24001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 1.0));
            m_departments.Add(department25);
            // Doubs (id 25) has eleven three-number cantons, 25001 to 25011, and a catch-all
            // 25012, all led by 2.0: twelve entries. Here the catch-all shares the named cantons'
            // leading value.
            HN_Department department26 = new HN_Department(25, "__25 Doubs", "DEPARTMENT_25DOUBS", 0.0);
            department26.AddDistricts(new HN_Department(25001, "__Audincourt", "CANTON_AUDINCOURT", 2.0, 314.0, 417.0));
            department26.AddDistricts(new HN_Department(25002, "__Clerval", "CANTON_CLERVAL", 2.0, 274.0, 550.0));
            department26.AddDistricts(new HN_Department(25003, "__Etupes", "CANTON_ETUPES", 2.0, 319.0, 406.0));
            department26.AddDistricts(new HN_Department(25004, "__Hérimoncourt", "CANTON_HÉRIMONCOURT", 2.0, 350.0, 578.0));
            department26.AddDistricts(new HN_Department(25005, "__Isle-sur-le-Doubs (l’)", "CANTON_ISLE-SUR-LE-DOUBS (L’)", 2.0, 285.0, 500.0));
            department26.AddDistricts(new HN_Department(25006, "__Maîche", "CANTON_Maîche", 2.0, 729.0, 981.0));
            department26.AddDistricts(new HN_Department(25007, "__Montbéliard (tous cantons)", "CANTON_MONTBÉLIARD (TOUS CANTONS)", 2.0, 311.0, 454.0));
            department26.AddDistricts(new HN_Department(25008, "__Pont-de-Roide", "CANTON_PONT-DE-ROIDE", 2.0, 344.0, 817.0));
            department26.AddDistricts(new HN_Department(25009, "__Saint-Hippolyte", "CANTON_SAINT-HIPPOLYTE", 2.0, 360.0, 760.0));
            department26.AddDistricts(new HN_Department(25010, "__Sochaux", "CANTON_SOCHAUX", 2.0, 317.0, 398.0));
            department26.AddDistricts(new HN_Department(25011, "__Valentigney", "CANTON_VALENTIGNEY", 2.0, 317.0, 440.0));
            department26.AddDistricts(new HN_Department(25012, "__Tous les autres cantons", "CANTON_TOUS LES AUTRES CANTONS", 2.0));
            m_departments.Add(department26);
            // Drôme (26) through Finistère (29) each hold one catch-all whose id is department id
            // × 1000 + 1, all with 2.0. For example, 26 gives 26001.
            HN_Department department27 = new HN_Department(26, "__26 Drôme", "DEPARTMENT_26 DRÔME", 0.0);
            department27.AddDistricts(new HN_Department(26001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0));
            m_departments.Add(department27);
            HN_Department department28 = new HN_Department(27, "__27 Eure", "DEPARTMENT_27 EURE", 0.0);
            department28.AddDistricts(new HN_Department(27001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0));
            m_departments.Add(department28);
            HN_Department department29 = new HN_Department(28, "__28 Eure-et-Loir", "DEPARTMENT_28 EURE-ET-LOIR", 0.0);
            department29.AddDistricts(new HN_Department(28001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0));
            m_departments.Add(department29);
            HN_Department department30 = new HN_Department(29, "__29 Finistère", "DEPARTMENT_29 FINISTÈRE", 0.0);
            department30.AddDistricts(new HN_Department(29001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0));
            m_departments.Add(department30);
            // Gard (id 30) has twelve three-number cantons led by 3.0 plus a catch-all 30012 with
            // 2.0: thirteen entries. Ids do not follow list order. The six-digit 300001 comes
            // first, and 30013 sits between 30008 and 30009, so GetCantonsList(30) returns Quissac
            // before Saint-Mamert-du-Gard.
            HN_Department department31 = new HN_Department(30, "__30 Gard", "DEPARTMENT_30GARD", 0.0);
            department31.AddDistricts(new HN_Department(300001, "__Aigues-Mortes", "CANTON_AIGUES-MORTES", 3.0, 0.0, 3.0));
            department31.AddDistricts(new HN_Department(30002, "__Aimargues", "CANTON_AIMARGUES", 3.0, 3.0, 13.0));
            department31.AddDistricts(new HN_Department(30003, "__Aramon", "CANTON_ARAMON", 3.0, 7.0, 155.0));
            department31.AddDistricts(new HN_Department(30004, "__Beaucaire", "CANTON_BEAUCAIRE", 3.0, 1.0, 156.0));
            department31.AddDistricts(new HN_Department(30005, "__Bouillargues", "CANTON_BOUILLARGUES", 3.0, 27.0, 84.0));
            department31.AddDistricts(new HN_Department(30006, "__Saint-Gilles", "CANTON_SAINT-GILLES", 3.0, 0.0, 116.0));
            department31.AddDistricts(new HN_Department(30007, "__Marguerittes", "CANTON_MARGUERITTES", 3.0, 41.0, 197.0));
            department31.AddDistricts(new HN_Department(30008, "__Nîmes (tous cantons)", "CANTON_NÎMES (TOUS CANTONS)", 3.0, 21.0, 215.0));
            department31.AddDistricts(new HN_Department(30013, "__Quissac", "CANTON_QUISSAC", 3.0, 60.0, 472.0));
            department31.AddDistricts(new HN_Department(30009, "__Saint-Mamert-du-Gard", "CANTON_SAINT-MAMERT-DU-GARD", 3.0, 98.0, 214.0));
            department31.AddDistricts(new HN_Department(30010, "__Sommières", "CANTON_SOMMIÈRES", 3.0, 19.0, 106.0));
            department31.AddDistricts(new HN_Department(30011, "__Vauvert", "CANTON_VAUVERT", 3.0, 0.0, 97.0));
            department31.AddDistricts(new HN_Department(30012, "__Tous les autres cantons", "CANTON_TOUS LES AUTRES CANTONS", 2.0));
            m_departments.Add(department31);
            // Haute-Garonne (id 31) has eight three-number cantons, 31001 to 31008, led by 2.0,
            // and a catch-all 31009 with 1.0: nine entries.
            HN_Department department32 = new HN_Department(31, "__31 Haute-Garonne", "DEPARTMENT_31HAUTE-GARONNE", 0.0);
            department32.AddDistricts(new HN_Department(31001, "__Auterive", "CANTON_AUTERIVE", 2.0, 165.0, 292.0));
            department32.AddDistricts(new HN_Department(31002, "__Caraman", "CANTON_CARAMAN", 2.0, 175.0, 294.0));
            department32.AddDistricts(new HN_Department(31003, "__Cintegabelle", "CANTON_CINTEGABELLE", 2.0, 185.0, 302.0));
            department32.AddDistricts(new HN_Department(31004, "__Lanta", "CANTON_LANTA", 2.0, 159.0, 275.0));
            department32.AddDistricts(new HN_Department(31005, "__Montgiscard", "CANTON_MONTGISCARD", 2.0, 153.0, 274.0));
            department32.AddDistricts(new HN_Department(31006, "__Nailloux", "CANTON_NAILLOUX", 2.0, 190.0, 292.0));
            department32.AddDistricts(new HN_Department(31007, "__Revel", "CANTON_REVEL", 2.0, 179.0, 381.0));
            department32.AddDistricts(new HN_Department(31008, "__Villefranche-de-Lauragais", "CANTON_VILLEFRANCHE-DE-LAURAGAIS", 2.0, 168.0, 256.0));
            department32.AddDistricts(new HN_Department(31009, "__Tous les autres cantons", "CANTON_TOUS LES AUTRES CANTONS", 1.0));
            m_departments.Add(department32);
            // Gers (id 32) holds only 32001 with 1.0. The other 3200x ids belong to Gironde below,
            // so GetDepartmentOfCanton(32003) returns Gironde, not Gers.
            HN_Department department33 = new HN_Department(32, "__32 Gers", "DEPARTMENT_32 GERS", 0.0);
            department33.AddDistricts(new HN_Department(32001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 1.0));
            m_departments.Add(department33);
            // Gironde (id 33) gets six entries: 33001, then 32002, 32006, 32003, 32004 with three
            // numbers led by 2.0, and the catch-all 32005 with 1.0. Only the first canton carries
            // this department's prefix.
            HN_Department department34 = new HN_Department(33, "__33 Gironde", "DEPARTMENT_33GIRONDE", 0.0);
            department34.AddDistricts(new HN_Department(33001, "__Castelnau-de-Médoc", "CANTON_Castelnau-de-Médoc", 2.0, 14.0, 47.0));
            department34.AddDistricts(new HN_Department(32002, "__Lesparre-Médoc", "CANTON_Lesparre-Médoc", 2.0, 7.0, 34.0));
            department34.AddDistricts(new HN_Department(32006, "__Pauillac", "CANTON_Pauillac", 2.0, 0.0, 29.0));
            department34.AddDistricts(new HN_Department(32003, "__Saint-Laurent-Médoc", "CANTON_Saint-Laurent-Médoc", 2.0, 4.0, 41.0));
            department34.AddDistricts(new HN_Department(32004, "__Saint-Vivien-de-Médoc", "CANTON_Saint-Vivien-de-Médoc", 2.0, 0.0, 12.0));
            department34.AddDistricts(new HN_Department(32005, "__Tous les autres cantons", "CANTON_TOUS LES AUTRES CANTONS", 1.0));
            m_departments.Add(department34);
            // Hérault (id 34) has one catch-all, 34001, with 3.0.
            HN_Department department35 = new HN_Department(34, "__34 Hérault", "DEPARTMENT_34 HÉRAULT", 0.0);
            department35.AddDistricts(new HN_Department(34001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 3.0));
            m_departments.Add(department35);
            // Ille-et-Vilaine (35), Indre (36) and Indre-et-Loire (37) each hold a single
            // catch-all, 35001, 36001 and 37001, all with 2.0.
            HN_Department department36 = new HN_Department(35, "__35 Ille-et-Vilaine", "DEPARTMENT_35 ILLE-ET-VILAINE", 0.0);
            department36.AddDistricts(new HN_Department(35001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0));
            m_departments.Add(department36);
            HN_Department department37 = new HN_Department(36, "__36 Indre", "DEPARTMENT_36 INDRE", 0.0);
            department37.AddDistricts(new HN_Department(36001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0));
            m_departments.Add(department37);
            HN_Department department38 = new HN_Department(37, "__37 Indre-et-Loire", "DEPARTMENT_37 INDRE-ET-LOIRE", 0.0);
            department38.AddDistricts(new HN_Department(37001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0));
            m_departments.Add(department38);
            // Isère (id 38) has three named cantons, 38001 to 38003, with three numbers led by
            // 2.0, and a catch-all 38004 with 1.0: four entries.
            HN_Department department39 = new HN_Department(38, "__38 Isere", "DEPARTMENT_38ISERE", 0.0);
            department39.AddDistricts(new HN_Department(38001, "__Beaurepaire", "CANTON_BEAUREPAIRE", 2.0, 225.0, 315.0));
            department39.AddDistricts(new HN_Department(38002, "__Heyrieux", "CANTON_HEYRIEUX", 2.0, 259.0, 381.0));
            department39.AddDistricts(new HN_Department(38003, "__Saint-Jean-de-Bournay", "CANTON_SAINT-JEAN-DE-BOURNAY", 2.0, 345.0, 511.0));
            department39.AddDistricts(new HN_Department(38004, "__Tous les autres cantons", "CANTON_TOUS LES AUTRES CANTONS", 1.0));
            m_departments.Add(department39);
            // Jura (id 39) has a single catch-all, 39001, with 1.0.
            HN_Department department40 = new HN_Department(39, "__39 Jura", "DEPARTMENT_39 JURA", 0.0);
            department40.AddDistricts(new HN_Department(39001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 1.0));
            m_departments.Add(department40);
            // Landes (id 40) has nine cantons with six-digit ids 400001 to 400009, then 40010 and
            // 40011, all with three numbers led by 2.0, then the catch-all 40012 with 1.0: twelve
            // entries. The five-digit ids begin at 40010, just past the last id used for
            // department 4.
            HN_Department department41 = new HN_Department(40, "__40 Landes", "DEPARTMENT_40LANDES", 0.0);
            department41.AddDistricts(new HN_Department(400001, "__Amou", "CANTON_AMOU", 2.0, 31.0, 147.0));
            department41.AddDistricts(new HN_Department(400002, "__Castets", "CANTON_CASTETS", 2.0, 23.0, 86.0));
            department41.AddDistricts(new HN_Department(400003, "__Dax (tous cantons)", "CANTON_DAX (TOUS CANTONS)", 2.0, 2.0, 46.0));
            department41.AddDistricts(new HN_Department(400004, "__Montfort-en-Chalosse", "CANTON_MONTFORT-EN-CHALOSSE", 2.0, 26.0, 108.0));
            department41.AddDistricts(new HN_Department(400005, "__Mugron", "CANTON_MUGRON", 2.0, 14.0, 111.0));
            department41.AddDistricts(new HN_Department(400006, "__Peyrehorade", "CANTON_PEYREHORADE", 2.0, 2.0, 140.0));
            department41.AddDistricts(new HN_Department(400007, "__Pouillon", "CANTON_POUILLON", 2.0, 18.0, 121.0));
            department41.AddDistricts(new HN_Department(400008, "__Saint-Martin-de-Seignanx", "CANTON_SAINT-MARTIN-DE-SEIGNANX", 2.0, 0.0, 72.0));
            department41.AddDistricts(new HN_Department(400009, "__Saint-Vincent-de-Tyrosse", "CANTON_SAINT-VINCENT-DE-TYROSSE", 2.0, 7.0, 61.0));
            department41.AddDistricts(new HN_Department(40010, "__Soustons", "CANTON_SOUSTONS", 2.0, 0.0, 62.0));
            department41.AddDistricts(new HN_Department(40011, "__Tartas (tous cantons)", "CANTON_TARTAS (TOUS CANTONS)", 2.0, 10.0, 68.0));
            department41.AddDistricts(new HN_Department(40012, "__Tous les autres cantons", "CANTON_TOUS LES AUTRES CANTONS", 1.0));
            m_departments.Add(department41);
            // Loir-et-Cher (41), Loire (42) and Haute-Loire (43) each hold one catch-all, 41001,
            // 42001 and 43001, with 2.0.
            HN_Department department42 = new HN_Department(41, "__41 Loir-et-Cher", "DEPARTMENT_41 LOIR-ET-CHER", 0.0);
            department42.AddDistricts(new HN_Department(41001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0));
            m_departments.Add(department42);
            HN_Department department43 = new HN_Department(42, "__42 Loire", "DEPARTMENT_42 LOIRE", 0.0);
            department43.AddDistricts(new HN_Department(42001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0));
            m_departments.Add(department43);
            HN_Department department44 = new HN_Department(43, "__43 Haute-Loire", "DEPARTMENT_43 HAUTE-LOIRE", 0.0);
            department44.AddDistricts(new HN_Department(43001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0));
            m_departments.Add(department44);
            // Loire-Atlantique (id 44) gets sixteen entries: 44001 to 44004, then 44015, then
            // 44005 to 44014, all three-number and led by 2.0, and the catch-all 44016 with 3.0.
            // Because of insertion order, 44015 is the fifth child despite its id.
            HN_Department department45 = new HN_Department(44, "__44 Loire-Atlantique", "DEPARTMENT_44LOIRE-ATLANTIQUE", 0.0);
            department45.AddDistricts(new HN_Department(44001, "__Ancenis", "CANTON_ANCENIS", 2.0, 5.0, 41.0));
            department45.AddDistricts(new HN_Department(44002, "__Blain", "CANTON_BLAIN", 2.0, 7.0, 44.0));
            department45.AddDistricts(new HN_Department(44003, "__Châteaubriant", "CANTON_CHÂTEAUBRIANT", 2.0, 48.0, 107.0));
            department45.AddDistricts(new HN_Department(44004, "__Derval", "CANTON_GUÉMENÉ-PENFAO", 2.0, 8.0, 77.0));
            department45.AddDistricts(new HN_Department(44015, "__Guémené-Penfao", "CANTON_Guémené-Penfao", 2.0, 2.0, 83.0));
            department45.AddDistricts(new HN_Department(44005, "__Ligné", "CANTON_LIGNÉ", 2.0, 12.0, 72.0));
            department45.AddDistricts(new HN_Department(44006, "__Moisdon-la-Rivière", "CANTON_MOISDON-LA-RIVIÈRE", 2.0, 28.0, 79.0));
            department45.AddDistricts(new HN_Department(44007, "__Nort-sur-Erdre", "CANTON_NORT-SUR-ERDRE", 2.0, 2.0, 73.0));
            department45.AddDistricts(new HN_Department(44008, "__Nozay", "CANTON_NOZAY", 2.0, 13.0, 96.0));
            department45.AddDistricts(new HN_Department(44009, "__Riaillé", "CANTON_RIAILLÉ", 2.0, 17.0, 88.0));
            department45.AddDistricts(new HN_Department(44010, "__Rougé", "CANTON_ROUGÉ", 2.0, 39.0, 109.0));
            department45.AddDistricts(new HN_Department(44011, "__Saint-Julien-de-Vouvantes", "CANTON_SAINT-JULIEN-DE-VOUVANTES", 2.0, 47.0, 99.0));
            department45.AddDistricts(new HN_Department(44012, "__Saint-Mars-la-Jaille", "CANTON_SAINT-MARC-LA-JAILLE", 2.0, 22.0, 88.0));
            department45.AddDistricts(new HN_Department(44013, "__Saint-Nicolas-de-Redon", "CANTON_SAINT-NICOLAS-DE-REDON", 2.0, 0.0, 73.0));
            department45.AddDistricts(new HN_Department(44014, "__Varades", "CANTON_VARADES", 2.0, 7.0, 74.0));
            department45.AddDistricts(new HN_Department(44016, "__Tous les autres cantons", "CANTON_TOUS LES AUTRES CANTONS", 3.0));
            m_departments.Add(department45);
            // Loiret (id 45) holds one catch-all, 45001, with 2.0.
            HN_Department department46 = new HN_Department(45, "__45 Loiret", "DEPARTMENT_45 LOIRET", 0.0);
            department46.AddDistricts(new HN_Department(45001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0));
            m_departments.Add(department46);
            // Lot (46) and Lot-et-Garonne (47) each hold one catch-all with 1.0: 46001 and 47001.
            HN_Department department47 = new HN_Department(46, "__46 Lot", "DEPARTMENT_46 LOT", 0.0);
            department47.AddDistricts(new HN_Department(46001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 1.0));
            m_departments.Add(department47);
            HN_Department department48 = new HN_Department(47, "__47 Lot-et-Garonne", "DEPARTMENT_47 LOT-ET-GARONNE", 0.0);
            department48.AddDistricts(new HN_Department(47001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 1.0));
            m_departments.Add(department48);
            // Lozère (48) and Maine-et-Loire (49) each hold one catch-all with 2.0: 48001 and
            // 49001.
            HN_Department department49 = new HN_Department(48, "__48 Lozère", "DEPARTMENT_48 LOZÈRE", 0.0);
            department49.AddDistricts(new HN_Department(48001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0));
            m_departments.Add(department49);
            HN_Department department50 = new HN_Department(49, "__49 Maine-et-Loire", "DEPARTMENT_49 MAINE-ET-LOIRE", 0.0);
            department50.AddDistricts(new HN_Department(49001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0));
            m_departments.Add(department50);
            // Manche (id 50) uses the six-digit 500001, because 50001 already belongs to
            // department 5.
            HN_Department department51 = new HN_Department(50, "__50 Manche", "DEPARTMENT_50 MANCHE", 0.0);
            department51.AddDistricts(new HN_Department(500001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0));
            m_departments.Add(department51);
            // Marne (51) through Nièvre (58) each hold one catch-all with id department × 1000 +
            // 1. All use 2.0 except Morbihan (56), which uses 3.0.
            HN_Department department52 = new HN_Department(51, "__51 Marne", "DEPARTMENT_51 MARNE", 0.0);
            department52.AddDistricts(new HN_Department(51001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0));
            m_departments.Add(department52);
            HN_Department department53 = new HN_Department(52, "__52 Haute-Marne", "DEPARTMENT_52 HAUTE-MARNE", 0.0);
            department53.AddDistricts(new HN_Department(52001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0));
            m_departments.Add(department53);
            HN_Department department54 = new HN_Department(53, "__53 Mayenne", "DEPARTMENT_53 MAYENNE", 0.0);
            department54.AddDistricts(new HN_Department(53001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0));
            m_departments.Add(department54);
            HN_Department department55 = new HN_Department(54, "__54 Meurthe-et-Moselle", "DEPARTMENT_54 MEURTHE-ET-MOSELLE", 0.0);
            department55.AddDistricts(new HN_Department(54001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0));
            m_departments.Add(department55);
            HN_Department department56 = new HN_Department(55, "__55 Meuse", "DEPARTMENT_55 MEUSE", 0.0);
            department56.AddDistricts(new HN_Department(55001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0));
            m_departments.Add(department56);
            // Morbihan's catch-all 56001 is built with 3.0, unlike the 2.0 of its neighbours in
            // this run.
            HN_Department department57 = new HN_Department(56, "__56 Morbihan", "DEPARTMENT_56 MORBIHAN", 0.0);
            department57.AddDistricts(new HN_Department(56001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 3.0));
            m_departments.Add(department57);
            HN_Department department58 = new HN_Department(57, "__57 Moselle", "DEPARTMENT_57 MOSELLE", 0.0);
            department58.AddDistricts(new HN_Department(57001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0));
            m_departments.Add(department58);
            HN_Department department59 = new HN_Department(58, "__58 Nièvre", "DEPARTMENT_58 NIÈVRE", 0.0);
            department59.AddDistricts(new HN_Department(58001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0));
            m_departments.Add(department59);
            // Nord (id 59) is the largest block: twenty-five named cantons, 59001 to 59025, with
            // three numbers led by 2.0, and the catch-all 59026 with 3.0, for twenty-six entries.
            // GetCanton reaches these only after scanning every child of departments 1 to 58.
            HN_Department department60 = new HN_Department(59, "__59 Nord", "DEPARTMENT_59NORD", 0.0);
            department60.AddDistricts(new HN_Department(59001, "__Arleux", "CANTON_ARLEUX", 2.0, 32.0, 71.0));
            department60.AddDistricts(new HN_Department(59002, "__Anzin", "CANTON_ANZIN", 2.0, 18.0, 95.0));
            department60.AddDistricts(new HN_Department(59003, "__Avesnes-sur-Helpe (tous cantons)", "CANTON_AVESNES-SUR-HELPE (TOUS CANTONS)", 2.0, 143.0, 188.0));
            department60.AddDistricts(new HN_Department(59004, "__Bavay", "CANTON_BAVAY", 2.0, 108.0, 156.0));
            department60.AddDistricts(new HN_Department(59005, "__Berlaimont", "CANTON_BERLAIMONT", 2.0, 125.0, 172.0));
            department60.AddDistricts(new HN_Department(59006, "__Bouchain", "CANTON_BOUCHAIN", 2.0, 31.0, 100.0));
            department60.AddDistricts(new HN_Department(59007, "__Cambrai (tous cantons)", "CANTON_CAMBRAI (TOUS CANTONS)", 2.0, 41.0, 101.0));
            department60.AddDistricts(new HN_Department(59008, "__Carnières", "CANTON_CARNIÈRES", 2.0, 1.0, 5.0));
            department60.AddDistricts(new HN_Department(59009, "__Cateau-Cambrésis (le)", "CANTON_CATEAU-CAMBRÉSIS (LE)", 2.0, 84.0, 157.0));
            department60.AddDistricts(new HN_Department(59010, "__Clary", "CANTON_CLARY", 2.0, 115.0, 152.0));
            department60.AddDistricts(new HN_Department(59011, "__Condé-sur-l’Escaut", "CANTON_CONDÉ-SUR-L’ESCAUT", 2.0, 10.0, 52.0));
            department60.AddDistricts(new HN_Department(59012, "__Denain", "CANTON_DENAIN", 2.0, 26.0, 115.0));
            department60.AddDistricts(new HN_Department(59013, "__Douai (tous cantons)", "CANTON_DOUAI (TOUS CANTONS)", 2.0, 16.0, 38.0));
            department60.AddDistricts(new HN_Department(59014, "__Hautmont", "CANTON_HAUTMONT", 2.0, 123.0, 184.0));
            department60.AddDistricts(new HN_Department(59015, "__Landrecies", "CANTON_LANDRECIES", 2.0, 130.0, 179.0));
            department60.AddDistricts(new HN_Department(59016, "__Marchiennes", "CANTON_MARCHIENNES", 2.0, 15.0, 21.0));
            department60.AddDistricts(new HN_Department(59017, "__Marcoing", "CANTON_MARCOING", 2.0, 51.0, 127.0));
            department60.AddDistricts(new HN_Department(59018, "__Maubeuge (tous cantons)", "CANTON_MAUBEUGE (TOUS CANTONS)", 2.0, 122.0, 167.0));
            department60.AddDistricts(new HN_Department(59019, "__Solre-le-Château", "CANTON_SOLRE-LE-CHÂTEAU", 2.0, 168.0, 236.0));
            department60.AddDistricts(new HN_Department(59020, "__Orchies", "CANTON_ORCHIES", 2.0, 22.0, 49.0));
            department60.AddDistricts(new HN_Department(59021, "__Quesnoy (le) (tous cantons)", "CANTON_QUESNOY (LE) (TOUS CANTONS)", 2.0, 82.0, 138.0));
            department60.AddDistricts(new HN_Department(59022, "__Saint-Amand-les-Eaux (tous cantons)", "CANTON_SAINT-AMAND-LES-EAUX (TOUS CANTONS)", 2.0, 14.0, 39.0));
            department60.AddDistricts(new HN_Department(59023, "__Solesmes", "CANTON_SOLESMES", 2.0, 62.0, 139.0));
            department60.AddDistricts(new HN_Department(59024, "__Trélon", "CANTON_TRÉLON", 2.0, 170.0, 251.0));
            department60.AddDistricts(new HN_Department(59025, "__Valenciennes (tous cantons)", "CANTON_VALENCIENNES (TOUS CANTONS)", 2.0, 17.0, 56.0));
            department60.AddDistricts(new HN_Department(59026, "__Tous les autres cantons", "CANTON_TOUS LES AUTRES CANTONS", 3.0));
            m_departments.Add(department60);
            // Oise (id 60) uses the six-digit 600001, because 60001 already belongs to department
            // 6.
            HN_Department department61 = new HN_Department(60, "__60 Oise", "DEPARTMENT_60 OISE", 0.0);
            department61.AddDistricts(new HN_Department(600001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0));
            m_departments.Add(department61);
            // Orne (id 61) has a single catch-all, 61001, with 2.0.
            HN_Department department62 = new HN_Department(61, "__61 Orne", "DEPARTMENT_61 ORNE", 0.0);
            department62.AddDistricts(new HN_Department(61001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0));
            m_departments.Add(department62);
            // Pas-de-Calais (id 62) has five named cantons, 62001 to 62005, with three numbers led
            // by 2.0, and a catch-all 62006 with 3.0: six entries.
            HN_Department department63 = new HN_Department(62, "__62 Pas-de-Calais", "DEPARTMENT_62PAS-DE-CALAIS", 0.0);
            department63.AddDistricts(new HN_Department(62001, "__Bapaume", "CANTON_BAPAUME", 2.0, 108.0, 137.0));
            department63.AddDistricts(new HN_Department(62002, "__Bertincourt", "CANTON_BERTINCOURT", 2.0, 92.0, 133.0));
            department63.AddDistricts(new HN_Department(62003, "__Croisilles", "CANTON_CROISILLES", 2.0, 64.0, 114.0));
            department63.AddDistricts(new HN_Department(62004, "__Marquion", "CANTON_MARQUION", 2.0, 43.0, 79.0));
            department63.AddDistricts(new HN_Department(62005, "__Vitry-en-Artois", "CANTON_VITRY-EN-ARTOIS", 2.0, 41.0, 72.0));
            department63.AddDistricts(new HN_Department(62006, "__Tous les autres cantons", "CANTON_TOUS LES AUTRES CANTONS", 3.0));
            m_departments.Add(department63);
            // Puy-de-Dôme (63) and Pyrénées-Atlantiques (64) each hold one catch-all with 2.0:
            // 63001 and 64001.
            HN_Department department64 = new HN_Department(63, "__63 Puy-de-Dôme", "DEPARTMENT_63 PUY-DE-DÔME", 0.0);
            department64.AddDistricts(new HN_Department(63001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0));
            m_departments.Add(department64);
            HN_Department department65 = new HN_Department(64, "__64 PYRÉNÉES-ATLANTIQUES", "DEPARTMENT_64 PYRÉNÉES-ATLANTIQUES", 0.0);
            department65.AddDistricts(new HN_Department(64001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0));
            m_departments.Add(department65);
            // Hautes-Pyrénées (65) uses 1.0 and Pyrénées-Orientales (66) uses 3.0 for their single
            // catch-alls, 65001 and 66001.
            HN_Department department66 = new HN_Department(65, "__65 Hautes-Pyrénées", "DEPARTMENT_65 HAUTES-PYRÉNÉES", 0.0);
            department66.AddDistricts(new HN_Department(65001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 1.0));
            m_departments.Add(department66);
            HN_Department department67 = new HN_Department(66, "__66 Pyrénées-Orientales", "DEPARTMENT_66 PYRÉNÉES-ORIENTALES", 0.0);
            department67.AddDistricts(new HN_Department(66001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 3.0));
            m_departments.Add(department67);
            // Bas-Rhin (67), Haut-Rhin (68) and Rhône (69) each hold one catch-all with 2.0:
            // 67001, 68001 and 69001.
            HN_Department department68 = new HN_Department(67, "__67 Bas-Rhin", "DEPARTMENT_67 BAS-RHIN", 0.0);
            department68.AddDistricts(new HN_Department(67001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0));
            m_departments.Add(department68);
            HN_Department department69 = new HN_Department(68, "__68 Haut-Rhin", "DEPARTMENT_68 HAUT-RHIN", 0.0);
            department69.AddDistricts(new HN_Department(68001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0));
            m_departments.Add(department69);
            HN_Department department70 = new HN_Department(69, "__69 Rhône", "DEPARTMENT_69 RHÔNE", 0.0);
            department70.AddDistricts(new HN_Department(69001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0));
            m_departments.Add(department70);
            // Haute-Saone (id 70) gets twelve entries: 700001, then 70002 to 70011, all
            // three-number and led by 1.0, and the catch-all 70012 with 2.0. The five-digit 70001
            // is Ardèche's, so this department's first canton uses six digits.
            HN_Department department71 = new HN_Department(70, "__70 Haute-Saone", "DEPARTMENT_70LANDES", 0.0);
            department71.AddDistricts(new HN_Department(700001, "__Autrey-lès-Gray,", "CANTON_AUTREY-LES-GRAY,", 1.0, 192.0, 254.0));
            department71.AddDistricts(new HN_Department(70002, "__Champlitte", "CANTON_CHAMPLITTE", 1.0, 208.0, 379.0));
            department71.AddDistricts(new HN_Department(70003, "__Dampierre-sur-Salon", "CANTON_DAMPIERRE-SUR-SALON", 1.0, 192.0, 270.0));
            department71.AddDistricts(new HN_Department(70004, "__Fresne-Saint-Mamès", "CANTON_FRESNE-SAINT-MAMES", 1.0, 200.0, 262.0));
            department71.AddDistricts(new HN_Department(70005, "__Gray", "CANTON_GRAY", 1.0, 187.0, 249.0));
            department71.AddDistricts(new HN_Department(70006, "__Gy", "CANTON_GY", 1.0, 198.0, 380.0));
            department71.AddDistricts(new HN_Department(70007, "__Marnay", "CANTON_MARNAY", 1.0, 189.0, 324.0));
            department71.AddDistricts(new HN_Department(70008, "__Montbozon", "CANTON_MONTBOZON", 1.0, 237.0, 319.0));
            department71.AddDistricts(new HN_Department(70009, "__Pesmes", "CANTON_PESMES", 1.0, 187.0, 291.0));
            department71.AddDistricts(new HN_Department(70010, "__Rioz", "CANTON_RIOZ", 1.0, 247.0, 402.0));
            department71.AddDistricts(new HN_Department(70011, "__Scey-sur-Saône-et-Saint-Albin", "CANTON_SCEY-SUR-SAONE-ET-SAINT-ALBIN", 1.0, 204.0, 354.0));
            department71.AddDistricts(new HN_Department(70012, "__Tous les autres cantons", "CANTON_TOUS LES AUTRES CANTONS", 2.0));
            m_departments.Add(department71);
            // Saône-et-Loire (71) and Sarthe (72) each hold one catch-all with 2.0: 71001 and
            // 72001.
            HN_Department department72 = new HN_Department(71, "__71 Saône-et-Loire", "DEPARTMENT_71 SAÔNE-ET-LOIRE", 0.0);
            department72.AddDistricts(new HN_Department(71001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0));
            m_departments.Add(department72);
            HN_Department department73 = new HN_Department(72, "__72 Sarthe", "DEPARTMENT_72 SARTHE", 0.0);
            department73.AddDistricts(new HN_Department(72001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0));
            m_departments.Add(department73);
            // Savoie (73) and Haute-Savoie (74) each hold one catch-all with 1.0: 73001 and 74001.
            HN_Department department74 = new HN_Department(73, "__73 Savoie", "DEPARTMENT_73 SAVOIE", 0.0);
            department74.AddDistricts(new HN_Department(73001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 1.0));
            m_departments.Add(department74);
            HN_Department department75 = new HN_Department(74, "__74 Haute-Savoie", "DEPARTMENT_74 HAUTE-SAVOIE", 0.0);
            department75.AddDistricts(new HN_Department(74001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 1.0));
            m_departments.Add(department75);
            // Paris (id 75) has a single catch-all, 75001, with 2.0.
            HN_Department department76 = new HN_Department(75, "__75 Paris", "DEPARTMENT_75 PARIS", 0.0);
            department76.AddDistricts(new HN_Department(75001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0));
            m_departments.Add(department76);
            // Seine-Maritime (id 76) has nine named cantons, 76001 to 76009, with three numbers
            // led by 1.0, and a catch-all 76010 with 2.0: ten entries.
            HN_Department department77 = new HN_Department(76, "__76 Seine-Maritime", "DEPARTMENT_76SEINE-MARITIME", 0.0);
            department77.AddDistricts(new HN_Department(76001, "__Bacqueville-en-Caux", "CANTON_BACQUEVILLE-EN-CAUX", 1.0, 45.0, 124.0));
            department77.AddDistricts(new HN_Department(76002, "__Blangy-sur-Bresle", "CANTON_BLANGY-SUR-BRESLE", 1.0, 42.0, 216.0));
            department77.AddDistricts(new HN_Department(76003, "__Cany-Barville", "CANTON_CANY-BARVILLE", 1.0, 10.0, 126.0));
            department77.AddDistricts(new HN_Department(76004, "__Eu", "CANTON_EU", 1.0, 2.0, 140.0));
            department77.AddDistricts(new HN_Department(76005, "__Dieppe (tous cantons)", "CANTON_DIEPPE (TOUS CANTONS)", 1.0, 0.0, 94.0));
            department77.AddDistricts(new HN_Department(76006, "__Envermeu", "CANTON_ENVERMEU", 1.0, 24.0, 154.0));
            department77.AddDistricts(new HN_Department(76007, "__Fontaine-le-Dun", "CANTON_FONTAINE-LE-DUN", 1.0, 44.0, 100.0));
            department77.AddDistricts(new HN_Department(76008, "__Offranville", "CANTON_OFFRANVILLE", 1.0, 8.0, 92.0));
            department77.AddDistricts(new HN_Department(76009, "__Saint-Valery-en-Caux", "CANTON_SAINT-VALERY-EN-CAUX", 1.0, 0.0, 80.0));
            department77.AddDistricts(new HN_Department(76010, "__Tous les autres cantons", "CANTON_TOUS LES AUTRES CANTONS", 2.0));
            m_departments.Add(department77);
            // Seine-et-Marne (77), Yvelines (78) and Deux-Sèvres (79) each hold one catch-all with
            // 2.0: 77001, 78001 and 79001.
            HN_Department department78 = new HN_Department(77, "__77 Seine-et-Marne", "DEPARTMENT_77 SEINE-ET-MARNE", 0.0);
            department78.AddDistricts(new HN_Department(77001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0));
            m_departments.Add(department78);
            HN_Department department79 = new HN_Department(78, "__78 Yvelines", "DEPARTMENT_78 YVELINES", 0.0);
            department79.AddDistricts(new HN_Department(78001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0));
            m_departments.Add(department79);
            HN_Department department80 = new HN_Department(79, "__79 Deux-Sèvres", "DEPARTMENT_79 DEUX-SÈVRES", 0.0);
            department80.AddDistricts(new HN_Department(79001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0));
            m_departments.Add(department80);
            // Somme (id 80) gets fourteen entries: 800001, then 80002 to 80013 led by 2.0, and the
            // catch-all 80014 with 3.0. The six-digit first id keeps clear of Ardennes' 80001.
            HN_Department department81 = new HN_Department(80, "__80 Somme", "DEPARTMENT_80SOMME", 0.0);
            department81.AddDistricts(new HN_Department(800001, "__Ailly-sur-Noye", "CANTON_Ailly-sur-Noye", 2.0, 43.0, 143.0));
            department81.AddDistricts(new HN_Department(80002, "__Albert", "CANTON_Albert", 2.0, 42.0, 121.0));
            department81.AddDistricts(new HN_Department(80003, "__Bray-sur-Somme", "CANTON_Bray-sur-Somme", 2.0, 32.0, 122.0));
            department81.AddDistricts(new HN_Department(80004, "__Chaulnes", "CANTON_Chaulnes", 2.0, 80.0, 104.0));
            department81.AddDistricts(new HN_Department(80005, "__Combles", "CANTON_Combles", 2.0, 83.0, 153.0));
            department81.AddDistricts(new HN_Department(80006, "__Ham", "CANTON_Ham", 2.0, 57.0, 84.0));
            department81.AddDistricts(new HN_Department(80007, "__Montdidier", "CANTON_Montdidier", 2.0, 55.0, 113.0));
            // Moreil passes only 2.0 and so uses the one-number overload, the same form as the
            // catch-alls, while its neighbours pass three numbers.
            department81.AddDistricts(new HN_Department(80008, "__Moreil", "CANTON_Moreil", 2.0));
            department81.AddDistricts(new HN_Department(80009, "__Nesle", "CANTON_Nesle", 2.0, 57.0, 82.0));
            department81.AddDistricts(new HN_Department(80010, "__Péronne", "CANTON_Péronne", 2.0, 47.0, 117.0));
            department81.AddDistricts(new HN_Department(80011, "__Roisel", "CANTON_Roisel", 2.0, 67.0, 142.0));
            department81.AddDistricts(new HN_Department(80012, "__Rosières-en-Santerre", "CANTON_Rosières-en-Santerre", 2.0, 70.0, 106.0));
            department81.AddDistricts(new HN_Department(80013, "__Roye", "CANTON_Roye", 2.0, 67.0, 96.0));
            department81.AddDistricts(new HN_Department(80014, "__Tous les autres cantons", "CANTON_TOUS LES AUTRES CANTONS", 3.0));
            m_departments.Add(department81);
            // Tarn (id 81) has eleven named cantons, 81001 to 81011, with three numbers led by
            // 1.0, and a catch-all with id 81014 and 2.0: twelve entries. The ids 81012 and 81013
            // are not assigned, so GetCanton returns null for them.
            HN_Department department82 = new HN_Department(81, "__81 Tarn", "DEPARTMENT_81TARN", 0.0);
            department82.AddDistricts(new HN_Department(81001, "__Cadalen", "CANTON_Cadalen", 1.0, 163.0, 325.0));
            department82.AddDistricts(new HN_Department(81002, "__Castelnau-de-Montmiral", "CANTON_Castelnau-de-Montmiral", 1.0, 153.0, 485.0));
            department82.AddDistricts(new HN_Department(81003, "__Cordes-sur-Ciel", "CANTON_Cordes-sur-Ciel", 1.0, 159.0, 320.0));
            department82.AddDistricts(new HN_Department(81004, "__Gaillac", "CANTON_Gaillac", 1.0, 105.0, 288.0));
            department82.AddDistricts(new HN_Department(81005, "__Graulhet", "CANTON_Graulhet", 1.0, 126.0, 373.0));
            department82.AddDistricts(new HN_Department(81006, "__Lavaur", "CANTON_Lavaur", 1.0, 105.0, 274.0));
            department82.AddDistricts(new HN_Department(81007, "__Lisle-sur-Tarn", "CANTON_Lisle-sur-Tarn", 1.0, 95.0, 285.0));
            department82.AddDistricts(new HN_Department(81008, "__Rabastens", "CANTON_Rabastens", 1.0, 95.0, 252.0));
            department82.AddDistricts(new HN_Department(81009, "__Saint-Paul-Cap-de-Joux", "CANTON_Saint-Paul-Cap-de-Joux", 1.0, 127.0, 300.0));
            department82.AddDistricts(new HN_Department(81010, "__Salvagnac", "CANTON_Salvagnac", 1.0, 139.0, 280.0));
            department82.AddDistricts(new HN_Department(81011, "__Vaour", "CANTON_Vaour", 1.0, 240.0, 507.0));
            department82.AddDistricts(new HN_Department(81014, "__Tous les autres cantons", "CANTON_TOUS LES AUTRES CANTONS", 2.0));
            m_departments.Add(department82);
            // Tarn-et-Garonne (id 82) has a single catch-all, 82001, with 1.0.
            HN_Department department83 = new HN_Department(82, "__82 Tarn-et-Garonne", "DEPARTMENT_82 TARN-ET-GARONNE", 0.0);
            department83.AddDistricts(new HN_Department(82001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 1.0));
            m_departments.Add(department83);
            // Var (83) and Vaucluse (84) each hold one catch-all with 2.0: 83001 and 84001.
            HN_Department department84 = new HN_Department(83, "__83 Var", "DEPARTMENT_83 VAR", 0.0);
            department84.AddDistricts(new HN_Department(83001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0));
            m_departments.Add(department84);
            HN_Department department85 = new HN_Department(84, "__84 Vaucluse", "DEPARTMENT_84 VAUCLUSE", 0.0);
            department85.AddDistricts(new HN_Department(84001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0));
            m_departments.Add(department85);
            // Vendée (id 85) has a single catch-all, 85001, built with 3.0.
            HN_Department department86 = new HN_Department(85, "__85 Vendée", "DEPARTMENT_85 VENDÉE", 0.0);
            department86.AddDistricts(new HN_Department(85001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 3.0));
            m_departments.Add(department86);
            // Vienne (86) and Haute-Vienne (87) each hold one catch-all with 1.0: 86001 and 87001.
            HN_Department department87 = new HN_Department(86, "__86 Vienne", "DEPARTMENT_86 VIENNE", 0.0);
            department87.AddDistricts(new HN_Department(86001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 1.0));
            m_departments.Add(department87);
            HN_Department department88 = new HN_Department(87, "__87 Haute-Vienne", "DEPARTMENT_87 HAUTE-VIENNE", 0.0);
            department88.AddDistricts(new HN_Department(87001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 1.0));
            m_departments.Add(department88);
            // Vosges (88) and Yonne (89) each hold one catch-all with 2.0: 88001 and 89001.
            HN_Department department89 = new HN_Department(88, "__88 Vosges", "DEPARTMENT_88 VOSGES", 0.0);
            department89.AddDistricts(new HN_Department(88001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0));
            m_departments.Add(department89);
            HN_Department department90 = new HN_Department(89, "__89 Yonne", "DEPARTMENT_89 YONNE", 0.0);
            department90.AddDistricts(new HN_Department(89001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0));
            m_departments.Add(department90);
            // Territoire de Belfort (id 90) uses the six-digit 900001, because 90001 already
            // belongs to Ariège.
            HN_Department department91 = new HN_Department(90, "__90 Territoire de Belfort", "DEPARTMENT_90 TERRITOIRE DE BELFORT", 0.0);
            department91.AddDistricts(new HN_Department(900001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0));
            m_departments.Add(department91);
            // Essonne (91) through Val-d'Oise (95) each hold one catch-all with id department ×
            // 1000 + 1 and 2.0. Val-d'Oise is the last element, so its 95001 is the last id
            // GetCanton compares.
            HN_Department department92 = new HN_Department(91, "__91 Essonne", "DEPARTMENT_91 ESSONNE", 0.0);
            department92.AddDistricts(new HN_Department(91001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0));
            m_departments.Add(department92);
            HN_Department department93 = new HN_Department(92, "__92 Hauts-de-Seine", "DEPARTMENT_92 HAUTS-DE-SEINE", 0.0);
            department93.AddDistricts(new HN_Department(92001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0));
            m_departments.Add(department93);
            HN_Department department94 = new HN_Department(93, "__93 Seine-Saint-Denis", "DEPARTMENT_93 Seine-Saint-Denis", 0.0);
            department94.AddDistricts(new HN_Department(93001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0));
            m_departments.Add(department94);
            HN_Department department95 = new HN_Department(94, "__94 Val-de-Marne", "DEPARTMENT_94 VAL-DE-MARNE", 0.0);
            department95.AddDistricts(new HN_Department(94001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0));
            m_departments.Add(department95);
            HN_Department department96 = new HN_Department(95, "__95 Val-d'Oise", "DEPARTMENT_95 VAL-D'OISE", 0.0);
            department96.AddDistricts(new HN_Department(95001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0));
            m_departments.Add(department96);
            // Keeps this instance reachable until the whole table has been built and appended.
            GC.KeepAlive(this);
        }

        #endregion

        #endregion

        #region IDisposable

        /// <summary>
        /// Disposes each stored department through the IDisposable interface. The explicit cast
        /// requires HN_Department to implement IDisposable; otherwise it throws
        /// InvalidCastException. Only the top-level departments are disposed here, and whatever
        /// happens to their cantons is up to HN_Department.Dispose.
        /// </summary>
        private void DisposeManagedResources() {
            // Walks the live list, so departments a caller added through GetDepartmentsList are
            // disposed too. m_departments is not cleared afterwards, and the lookups still walk
            // the disposed objects.
            foreach(HN_Department item in m_departments) {
                // Null entries are skipped rather than throwing, which matters only if a caller
                // has put a null into the list returned by GetDepartmentsList.
                if(item != null) {
                    ((IDisposable)item).Dispose();
                }
            }
            // Keeps this instance reachable until every department has been disposed.
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Follows the usual dispose pattern. Only the disposing == true branch does any work, and
        /// a derived class that overrides this method should call the base version so the
        /// departments still get disposed.
        /// </summary>
        protected virtual void Dispose(bool disposing) {
            // Managed objects are touched only when the call comes from Dispose(); with false,
            // nothing is released.
            if(disposing) {
                DisposeManagedResources();
            }
        }

        /// <summary>
        /// Public entry point: releases the departments through Dispose(true). Calling it twice
        /// disposes every department a second time, because no flag records that disposal already
        /// happened.
        /// </summary>
        public void Dispose() {
            Dispose(true);
            // Tells the runtime not to run a finalizer for this object, since its cleanup has
            // already been done.
            GC.SuppressFinalize(this);
            // Keeps this instance reachable until SuppressFinalize has returned.
            GC.KeepAlive(this);
        }

        #endregion
    }
}
