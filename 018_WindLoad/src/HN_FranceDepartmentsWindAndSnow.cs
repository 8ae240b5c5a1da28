/*
 * Builds a fixed table of French departments and their cantons, each with numeric values, by
 * overriding FillData from HN_FranceDepartments. For each department it creates an HN_Department
 * held in the local d, passes canton records to d.AddDistricts, then adds d to the inherited
 * m_departments collection and reuses d for the next department. All data lives in constructor
 * calls, with nothing read from files or settings, so changing any value means editing a call
 * here. Departments are added in ascending order of their label, from 01 Ain through 2A, 2B and on
 * to 95 Val-d'Oise.
 */
using HColorSetting;
using System;
using System.Drawing.Design;

namespace WindLoad
{
    /// <summary>
    /// The class declares no fields of its own. Its only contribution is the FillData override, so
    /// all of its state ends up in the m_departments collection inherited from
    /// HN_FranceDepartments. Because it is internal, only code in the same assembly can create it.
    /// </summary>
    internal class HN_FranceDepartmentsWindAndSnow : HN_FranceDepartments
    {
        /// <summary>
        /// Does no work itself. The parameterless HN_FranceDepartments constructor runs first as
        /// the implicit base call, and the data is loaded by FillData rather than here.
        /// </summary>
        public HN_FranceDepartmentsWindAndSnow()
        {
        }

        /// <summary>
        /// Fills m_departments in one straight run of code. Each department is built as a parent
        /// HN_Department with zero values, its cantons are attached with AddDistricts, and the
        /// parent is then added. Calls take one, two or four doubles after the two strings. Every
        /// department call passes only 0.0, so all nonzero values sit on cantons. Across the canton
        /// rows the first number ranges from 1.0 to 4.0 and the second from 1.0 to 8.0. The method
        /// does not clear m_departments before adding.
        /// </summary>
        protected override void FillData()
        {
            // Ain uses the department form: id 1, display text, key, then 0.0 for both numbers.
            // Its canton ids are the department id times 10000 plus a running index, so the first
            // canton is 1 × 10000 + 1 = 10001.
            HN_Department d = new HN_Department(1, "__01 Ain", "DEPARTMENT_01AIN", 0.0, 0.0);
            // Canton rows in the longest form pass two small values followed by a pair of larger
            // ones. In every such row in this file, the third number is not greater than the
            // fourth, as in 184.0 then 211.0 here.
            d.AddDistricts(new HN_Department(10001, "__Bâgé-le-Châtel", "CANTON_BEGE-LE-CHATEL", 2.0, 2.0, 184.0, 211.0));
            d.AddDistricts(new HN_Department(10002, "__Chalamont", "CANTON_CHALAMONT", 2.0, 2.0, 269.0, 330.0));
            d.AddDistricts(new HN_Department(10003, "__Châtillon-sur-Chalaronne", "CANTON_CHATILLON-SUR-CHALARONNE", 2.0, 2.0, 215.0, 274.0));
            // Coligny has the widest pair in Ain, 199.0 to 575.0, a difference of 376. The values
            // are passed exactly as written; this method does not clamp or reorder them.
            d.AddDistricts(new HN_Department(10004, "__Coligny", "CANTON_COLIGNY", 2.0, 2.0, 199.0, 575.0));
            d.AddDistricts(new HN_Department(10005, "__Meximieux", "CANTON_MEXIMIEUX", 2.0, 2.0, 206.0, 310.0));
            d.AddDistricts(new HN_Department(10006, "__Miribel", "CANTON_MIRIBEL", 2.0, 2.0, 168.0, 314.0));
            d.AddDistricts(new HN_Department(10007, "__Montluel", "CANTON_Montluel", 2.0, 2.0, 192.0, 312.0));
            d.AddDistricts(new HN_Department(10008, "__Montrevel-en-Bresse", "CANTON_MONTREVEL-EN-BRESSE", 2.0, 2.0, 192.0, 220.0));
            d.AddDistricts(new HN_Department(10009, "__Pont-de-Vaux", "CANTON_PONT-DE-VAUX", 2.0, 2.0, 169.0, 204.0));
            // Pont-de-Veyle has the narrowest pair in Ain, 172.0 to 179.0, only 7 apart. The
            // leading 2.0 and 2.0 match the fourteen named cantons above it.
            d.AddDistricts(new HN_Department(10010, "__Pont-de-Veyle", "CANTON_PONT-DE-VEYLE", 2.0, 2.0, 172.0, 179.0));
            d.AddDistricts(new HN_Department(10011, "__Saint-Trivier-de-Courtes", "CANTON_SAINT-TRIVIERS-DE-COURTES", 2.0, 2.0, 184.0, 218.0));
            d.AddDistricts(new HN_Department(10012, "__Saint-Trivier-sur-Moignans", "CANTON_SAINT-TRIVIERS-SUR-MOIGNANS", 2.0, 2.0, 230.0, 289.0));
            d.AddDistricts(new HN_Department(10013, "__Thoissey", "CANTON_THOISSEY", 2.0, 2.0, 168.0, 178.0));
            d.AddDistricts(new HN_Department(10014, "__Trévoux", "CANTON_TREVOUX", 2.0, 2.0, 167.0, 256.0));
            d.AddDistricts(new HN_Department(10015, "__Villars-les-Dombes", "CANTON_VILLARS-LES-DOMBES", 2.0, 2.0, 263.0, 295.0));
            // Here Ain switches to the two-number form, with first number 1.0 instead of 2.0. No
            // pair follows, so these five cantons carry only the two leading values. What
            // HN_Department stores in place of the missing pair is decided by its own constructor,
            // not by this method.
            d.AddDistricts(new HN_Department(10017, "__Bourg-en-Bresse (tous cantons)", "CANTON_BOURG-EN-BRESSE", 1.0, 2.0));
            d.AddDistricts(new HN_Department(10018, "__Péronnas", "CANTON_PERONNAS", 1.0, 2.0));
            d.AddDistricts(new HN_Department(10019, "__Pont-d'Ain", "CANTON_PONT-D-AIN", 1.0, 2.0));
            d.AddDistricts(new HN_Department(10020, "__Reyrieux", "CANTON_REYRIEUX", 1.0, 2.0));
            d.AddDistricts(new HN_Department(10021, "__Viriat", "CANTON_VIRIAT", 1.0, 2.0));
            // This catch-all row has id 10016 but is passed after 10017 through 10021. That makes
            // it the last AddDistricts call for Ain, not the row with the highest id. Its second
            // number, 6.0, differs from the 2.0 on every named Ain canton.
            d.AddDistricts(new HN_Department(10016, "__Tous les autres cantons", "CANTON_TOUS LES AUTRES CANTONS", 1.0, 6.0));
            // Ain is handed to m_departments only after all its cantons are attached. Until this
            // call, d is the only local reference to the department, so reassigning d any earlier
            // would leave Ain out of m_departments.
            this.m_departments.Add(d);
            // Aisne canton ids follow department × 10000 + index, so 2 × 10000 + 2 = 20002 for
            // Aubenton. The named cantons 20002 to 20004 come first, and the catch-all 20001 is
            // attached last.
            d = new HN_Department(2, "__02 Aisne", "DEPARTMENT_02 AISNE", 0.0, 0.0);
            d.AddDistricts(new HN_Department(20002, "__Aubenton", "CANTON_AUBENTON", 2.0, 5.0));
            d.AddDistricts(new HN_Department(20003, "__la Capelle", "CANTON_LA_CAPELLE", 2.0, 5.0));
            d.AddDistricts(new HN_Department(20004, "__Hirson", "CANTON_HIRSON", 2.0, 5.0));
            // Aisne's catch-all keeps the first number 2.0 used by its named cantons but takes 1.0
            // as its second number, against 5.0 for Aubenton, la Capelle and Hirson.
            d.AddDistricts(new HN_Department(20001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0, 1.0));
            this.m_departments.Add(d);
            // Allier has a single canton row covering the whole department, so its block is
            // simply: construct, attach one row, add.
            d = new HN_Department(3, "__03 Allier", "DEPARTMENT_03 ALLIER", 0.0, 0.0);
            // The key CANTON_TOUS LES CANTONS appears in many departments. Only the numeric id
            // tells these rows apart; here it is 30001, which is 3 × 10000 + 1.
            d.AddDistricts(new HN_Department(30001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0, 2.0));
            this.m_departments.Add(d);
            // In Alpes-de-Haute-Provence, eight named cantons carry 1.0 and 5.0 plus a pair. The
            // catch-all at the end changes the first number to 2.0 and has no pair.
            d = new HN_Department(4, "__04 Alpes-de-Haute-Provence", "DEPARTMENT_04ALPES-DE-HAUTE-PROVENCE", 0.0, 0.0);
            d.AddDistricts(new HN_Department(40001, "__Annot", "CANTON_ANNOT", 1.0, 5.0, 599.0, 1638.0));
            // Barcelonnette's pair, 1115.0 and 2680.0, is among the largest in the file. Like
            // every value here it is a plain double literal, with no conversion or scaling applied
            // in this method.
            d.AddDistricts(new HN_Department(40002, "__Barcelonnette", "CANTON_BARCELONETTE", 1.0, 5.0, 1115.0, 2680.0));
            d.AddDistricts(new HN_Department(40003, "__Colmars", "CANTON_COLMARS", 1.0, 5.0, 1178.0, 2742.0));
            d.AddDistricts(new HN_Department(40004, "__Entrevaux", "CANTON_ENTREVAUX", 1.0, 5.0, 414.0, 1541.0));
            d.AddDistricts(new HN_Department(40005, "__Javie (la)", "CANTON_JAVIE (LA)", 1.0, 5.0, 752.0, 2186.0));
            d.AddDistricts(new HN_Department(40006, "__Lauzet-Ubaye (le)", "CANTON_LAUZET-UBAYE (LE)", 1.0, 5.0, 771.0, 2500.0));
            d.AddDistricts(new HN_Department(40007, "__Saint-André-les-Alpes", "CANTON_SAINT-ANDRE-LES-ALPES", 1.0, 5.0, 880.0, 1784.0));
            d.AddDistricts(new HN_Department(40008, "__Seyne", "CANTON_SEYNE", 1.0, 5.0, 1079.0, 2720.0));
            // In this department the catch-all takes first number 2.0 while the named cantons take
            // 1.0. Hautes-Alpes, next, uses the opposite: 2.0 for named cantons and 1.0 for the
            // rest.
            d.AddDistricts(new HN_Department(40009, "__Tous les autres cantons", "CANTON_TOUS LES AUTRES CANTONS", 2.0, 5.0));
            this.m_departments.Add(d);
            // Hautes-Alpes ids run 50001 to 50010 in the same order as the calls. Here the
            // catch-all has the highest id because it is both numbered and attached last.
            d = new HN_Department(5, "__05 Hautes-Alpes", "DEPARTMENT_05HAUTES-ALPES", 0.0, 0.0);
            d.AddDistricts(new HN_Department(50001, "__Aspres-sur-Buëch", "CANTON_ASPRES-SUR-BUECH", 2.0, 5.0, 727.0, 2063.0));
            d.AddDistricts(new HN_Department(50002, "__Barcillonnette", "CANTON_BARCILLONNETTE", 2.0, 5.0, 691.0, 1560.0));
            d.AddDistricts(new HN_Department(50003, "__Laragne-Montéglin", "CANTON_LARAGNE-MONTEGLIN", 2.0, 5.0, 544.0, 1240.0));
            d.AddDistricts(new HN_Department(50004, "__Orpierre", "CANTON_ORPIERRE", 2.0, 5.0, 619.0, 1323.0));
            d.AddDistricts(new HN_Department(50005, "__Ribiers", "CANTON_RIBIERS", 2.0, 5.0, 464.0, 1480.0));
            d.AddDistricts(new HN_Department(50006, "__Rosans", "CANTON_ROSANS", 2.0, 5.0, 532.0, 1563.0));
            d.AddDistricts(new HN_Department(50007, "__Serres", "CANTON_SERRES", 2.0, 5.0, 633.0, 1431.0));
            d.AddDistricts(new HN_Department(50008, "__Tallard", "CANTON_TALLARD", 2.0, 5.0, 570.0, 1121.0));
            d.AddDistricts(new HN_Department(50009, "__Veynes", "CANTON_VEYNES", 2.0, 5.0, 771.0, 1815.0));
            // The named cantons use 2.0 and 5.0 and this row uses 1.0 and 5.0. Only the first
            // number separates the rest of the department from the listed cantons.
            d.AddDistricts(new HN_Department(50010, "__Tous les autres cantons", "CANTON_TOUS LES AUTRES CANTONS", 1.0, 5.0));
            this.m_departments.Add(d);
            // Alpes-Maritimes mixes both canton forms. Six rows have a pair (60001 to 60006), five
            // rows have none (60007 to 60011), and the catch-all comes last.
            d = new HN_Department(6, "__06 Alpes-Maritimes", "DEPARTMENT_06ALPES-MARITIMES", 0.0, 0.0);
            d.AddDistricts(new HN_Department(60001, "__Guillaumes", "CANTON_Guillaumes", 1.0, 5.0, 679.0, 2582.0));
            d.AddDistricts(new HN_Department(60002, "__Puget-Théniers", "CANTON_PUGET-THENIERS", 1.0, 5.0, 353.0, 1436.0));
            d.AddDistricts(new HN_Department(60003, "__Saint-Étienne-de-Tinée", "CANTON_SAINT-ETIENNE-DE-TINEE", 1.0, 5.0, 949.0, 3027.0));
            // Saint-Martin-Vésubie has 3120.0 as its fourth number, the largest such value in the
            // file. Its third number, 715.0, keeps the ascending order of the pair.
            d.AddDistricts(new HN_Department(60004, "__Saint-Martin-Vésubie", "CANTON_SAINT-MARTIN-VESUBIE", 1.0, 5.0, 715.0, 3120.0));
            d.AddDistricts(new HN_Department(60005, "__Saint-Sauveur-sur-Tinée", "CANTON_SAINT-SAUVEUR-SUR-TINEE", 1.0, 5.0, 432.0, 2708.0));
            d.AddDistricts(new HN_Department(60006, "__Villars-sur-Var", "CANTON_VILLARS-SUR-VAR", 1.0, 5.0, 239.0, 1803.0));
            // From Breil-sur-Roya onward, the first number changes from 1.0 to 2.0 and the pair is
            // left out. The second number stays at 5.0.
            d.AddDistricts(new HN_Department(60007, "__Breil-sur-Roya", "CANTON_BREIL-SUR-ROYA", 2.0, 5.0));
            d.AddDistricts(new HN_Department(60008, "__Lantosque", "CANTON_LANTOSQUE", 2.0, 5.0));
            d.AddDistricts(new HN_Department(60009, "__Roquebillière", "CANTON_ROQUEBILLIERE", 2.0, 5.0));
            d.AddDistricts(new HN_Department(60010, "__Sospel", "CANTON_SOSPEL", 2.0, 5.0));
            d.AddDistricts(new HN_Department(60011, "__Tende", "CANTON_TENDE", 2.0, 5.0));
            // This catch-all has 2.0 as its second number, lower than the 5.0 given to every named
            // canton in Alpes-Maritimes.
            d.AddDistricts(new HN_Department(60012, "__Tous les autres cantons", "CANTON_TOUS LES AUTRES CANTONS", 2.0, 2.0));
            this.m_departments.Add(d);
            // Ardèche is a single catch-all row with 2.0 and 6.0, id 70001 = 7 × 10000 + 1.
            d = new HN_Department(7, "__07 Ardèche", "DEPARTMENT_07 ARDÈCHE", 0.0, 0.0);
            d.AddDistricts(new HN_Department(70001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0, 6.0));
            this.m_departments.Add(d);
            // Ardennes lists fourteen named cantons, all with 2.0 and 1.0, followed by a catch-all
            // with 2.0 and 5.0. Ids run 80001 to 80015, that is 8 × 10000 + index, in call order.
            d = new HN_Department(8, "__08 Ardennes", "DEPARTMENT_08 ARDENNES", 0.0, 0.0);
            d.AddDistricts(new HN_Department(80001, "__Asfeld", "CANTON_ASFELD", 2.0, 1.0));
            d.AddDistricts(new HN_Department(80002, "__Attigny", "CANTON_ATTIGNY", 2.0, 1.0));
            d.AddDistricts(new HN_Department(80003, "__Buzancy", "CANTON_BUZANCY", 2.0, 1.0));
            // Key strings do not follow one spelling style. This block joins words with
            // underscores, as in CANTON_CHATEAU_PORCIEN, while Ain uses hyphens. A key therefore
            // cannot be rebuilt from its display text by a single rule.
            d.AddDistricts(new HN_Department(80004, "__Château-Porcien", "CANTON_CHATEAU_PORCIEN", 2.0, 1.0));
            d.AddDistricts(new HN_Department(80005, "__Chaumont-Porcien", "CANTON_CHAUMONT", 2.0, 1.0));
            d.AddDistricts(new HN_Department(80006, "__Chesne (le)", "CANTON_CHESNE_LE", 2.0, 1.0));
            d.AddDistricts(new HN_Department(80007, "__Grandpré", "CANTON_GRANDPRE", 2.0, 1.0));
            d.AddDistricts(new HN_Department(80008, "__Juniville", "CANTON_JUNIVILLE", 2.0, 1.0));
            d.AddDistricts(new HN_Department(80009, "__Machault", "CANTON_MACHAULT", 2.0, 1.0));
            d.AddDistricts(new HN_Department(80010, "__Monthois", "CANTON_MONTHOIS", 2.0, 1.0));
            d.AddDistricts(new HN_Department(80011, "__Novion-Porcien", "CANTON_NOVION_PORCIEN", 2.0, 1.0));
            d.AddDistricts(new HN_Department(80012, "__Rethel", "CANTON_RETHEL", 2.0, 1.0));
            d.AddDistricts(new HN_Department(80013, "__Tourteron", "CANTON_TOURTERON", 2.0, 1.0));
            d.AddDistricts(new HN_Department(80014, "__Vouziers", "CANTON_VOUZIERS", 2.0, 1.0));
            // The catch-all is attached after all fourteen named rows. Its second value, 5.0,
            // differs from their 1.0.
            d.AddDistricts(new HN_Department(80015, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0, 5.0));
            this.m_departments.Add(d);
            // In Ariège, five named cantons share 2.0 and 6.0 and are numbered 90002 to 90006. The
            // catch-all, 90001, comes last with 2.0 and 2.0.
            d = new HN_Department(9, "__09 Ariège", "DEPARTMENT_09 ARIÈGE", 0.0, 0.0);
            d.AddDistricts(new HN_Department(90002, "__Ax-les-Thermes", "CANTON_AX_LES_THERMES", 2.0, 6.0));
            d.AddDistricts(new HN_Department(90003, "__Cabannes (Les)", "CANTON_CABANNES_LES", 2.0, 6.0));
            d.AddDistricts(new HN_Department(90004, "__Lavelanet", "CANTON_LAVELANET", 2.0, 6.0));
            d.AddDistricts(new HN_Department(90005, "__Mirepoix", "CANTON_MIREPOIX", 2.0, 6.0));
            d.AddDistricts(new HN_Department(90006, "__Quérigut", "CANTON_QUERIGUT", 2.0, 6.0));
            d.AddDistricts(new HN_Department(90001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0, 2.0));
            this.m_departments.Add(d);
            // Aube's single canton gets a six-digit id because 10 × 10000 + 1 = 100001. Ids
            // therefore differ in length between departments.
            d = new HN_Department(10, "__10 Aube", "DEPARTMENT_10 AUBE", 0.0, 0.0);
            d.AddDistricts(new HN_Department(100001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0, 1.0));
            this.m_departments.Add(d);
            // Aude is the first department built with only one number after the strings; every
            // department before it passes two. In C#, this call binds to the HN_Department
            // overload that takes one double. Aude's canton ids use 11 × 1000 + index, so Alaigne
            // is 11001.
            d = new HN_Department(11, "__11 Aude", "DEPARTMENT_11AUDE", 0.0);
            // Aude cantons all use 2.0 as the first number, while the second is 7.0 or 6.0
            // depending on the row: 7.0 for Alaigne, 6.0 for Belpech.
            d.AddDistricts(new HN_Department(11001, "__Alaigne", "CANTON_ALAIGNE", 2.0, 7.0, 244.0, 444.0));
            d.AddDistricts(new HN_Department(11002, "__Alzonne", "CANTON_ALZONNES", 2.0, 7.0, 108.0, 242.0));
            d.AddDistricts(new HN_Department(11003, "__Belpech", "CANTON_BELPECH", 2.0, 6.0, 228.0, 371.0));
            // Carcassonne is one row for all of its town cantons, with 2.0 and 7.0 and a pair from
            // 81.0 to 250.0.
            d.AddDistricts(new HN_Department(11004, "__Carcassonne (tous cantons)", "CANTON_CARCASSONNE (TOUS CANTONS)", 2.0, 7.0, 81.0, 250.0));
            d.AddDistricts(new HN_Department(11005, "__Castelnaudary (tous cantons)", "CANTON_CASTELNAUDARY (TOUS CANTONS)", 2.0, 6.0, 145.0, 215.0));
            d.AddDistricts(new HN_Department(11006, "__Chalabre", "CANTON_CHALABRE", 2.0, 7.0, 357.0, 646.0));
            d.AddDistricts(new HN_Department(11007, "__Conques-sur-Orbiel", "CANTON_CONQUES-SUR-ORBIEL", 2.0, 6.0, 101.0, 286.0));
            d.AddDistricts(new HN_Department(11008, "__Fanjeaux", "CANTON_FANJEAUX", 2.0, 6.0, 155.0, 395.0));
            d.AddDistricts(new HN_Department(11009, "__Limoux", "CANTON_LIMOUX", 2.0, 7.0, 156.0, 740.0));
            d.AddDistricts(new HN_Department(11010, "__Mas-Cabardès", "CANTON_MAS-CABARDES", 2.0, 7.0, 286.0, 945.0));
            d.AddDistricts(new HN_Department(11011, "__Montréal", "CANTON_MONTREAL", 2.0, 7.0, 117.0, 443.0));
            d.AddDistricts(new HN_Department(11012, "__Saissac", "CANTON_SAISSAC", 2.0, 7.0, 166.0, 742.0));
            // The curly apostrophe in Salles-sur-l’Hers appears in both the display text and the
            // key, so the key is not plain ASCII. An exact string comparison has to use that same
            // character.
            d.AddDistricts(new HN_Department(11013, "__Salles-sur-l’Hers", "CANTON_SALLES-SUR-L’HERS", 2.0, 6.0, 205.0, 335.0));
            // Aude's catch-all is the only row in the department with first number 3.0; the named
            // cantons all use 2.0. It keeps 7.0 as its second number and has no pair.
            d.AddDistricts(new HN_Department(11014, "__Tous les autres cantons", "CANTON_TOUS LES AUTRES CANTONS", 3.0, 7.0));
            this.m_departments.Add(d);
            // Aveyron is a single row with 2.0 and 2.0, id 12001 = 12 × 1000 + 1, following the
            // same scheme as Aude.
            d = new HN_Department(12, "__12 Aveyron", "DEPARTMENT_12 AVEYRON", 0.0, 0.0);
            d.AddDistricts(new HN_Department(12001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0, 2.0));
            this.m_departments.Add(d);
            // Bouches-du-Rhône is a single catch-all row with first number 3.0 and second number
            // 2.0.
            d = new HN_Department(13, "__13 Bouches-du-Rhône", "DEPARTMENT_13 BOUCHES-DU-RHÔNE", 0.0, 0.0);
            d.AddDistricts(new HN_Department(13001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 3.0, 2.0));
            this.m_departments.Add(d);
            // Calvados is a single catch-all row with 2.0 and 1.0, id 14001.
            d = new HN_Department(14, "__14 Calvados", "DEPARTMENT_14 CALVADOS", 0.0, 0.0);
            d.AddDistricts(new HN_Department(14001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0, 1.0));
            this.m_departments.Add(d);
            // Cantal, like Aude, is built with one number after the strings. Its named cantons use
            // 2.0 and 2.0 with pairs that start above 500, such as Massiac at 511.0 to 1005.0.
            d = new HN_Department(15, "__15 Cantal", "DEPARTMENT_15CANTAL", 0.0);
            d.AddDistricts(new HN_Department(15001, "__Allanche", "CANTON_ALLANCHE", 2.0, 2.0, 784.0, 1295.0));
            d.AddDistricts(new HN_Department(15002, "__Chaudes-Aigues", "CANTON_CHAUDES-AIGUES", 2.0, 2.0, 637.0, 1280.0));
            d.AddDistricts(new HN_Department(15003, "__Condat", "CANTON_CONDAT", 2.0, 2.0, 672.0, 1266.0));
            d.AddDistricts(new HN_Department(15004, "__Massiac", "CANTON_MASSIAC", 2.0, 2.0, 511.0, 1005.0));
            // Murat has the highest lower value in Cantal, 868.0, while its upper value of 1163.0
            // is below several neighbours, giving one of the narrower pairs in the block.
            d.AddDistricts(new HN_Department(15005, "__Murat", "CANTON_MURAT", 2.0, 2.0, 868.0, 1163.0));
            d.AddDistricts(new HN_Department(15006, "__Pierrefort", "CANTON_PIERREFORT", 2.0, 2.0, 730.0, 1115.0));
            d.AddDistricts(new HN_Department(15007, "__Ruynes-en-Margeride", "CANTON_RUYNES-EN-MARGERIDE", 2.0, 2.0, 724.0, 1371.0));
            d.AddDistricts(new HN_Department(15008, "__Saint-Flour (tous cantons)", "CANTON_SAINT-FLOUR (TOUS CANTONS)", 2.0, 2.0, 757.0, 1040.0));
            d.AddDistricts(new HN_Department(14009, "__Tous les autres cantons", "CANTON_TOUS LES AUTRES CANTONS", 1.0, 2.0));
            this.m_departments.Add(d);
            // Charente is a single row with 1.0 and 2.0, id 16001.
            d = new HN_Department(16, "__16 Charente", "DEPARTMENT_16 CHARENTE", 0.0, 0.0);
            d.AddDistricts(new HN_Department(16001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 1.0, 2.0));
            this.m_departments.Add(d);
            // In Charente-Maritime, the first three cantons start with 1.0 and the next eighteen
            // with 2.0, all with pairs. A catch-all with 3.0 follows. Ids run 17001 to 17022 in
            // call order.
            d = new HN_Department(17, "__17 Charente-Maritime", "DEPARTMENT_17CHARENTE-MARITIME", 0.0, 0.0);
            d.AddDistricts(new HN_Department(17001, "__Montendre", "CANTON_MONTENDRE", 1.0, 2.0, 44.0, 120.0));
            d.AddDistricts(new HN_Department(17002, "__Montguyon", "CANTON_MONTGUYON", 1.0, 2.0, 30.0, 121.0));
            d.AddDistricts(new HN_Department(17003, "__Montlieu-la-Garde", "CANTON_MONTLIEU-LA-GARDE", 1.0, 2.0, 52.0, 147.0));
            d.AddDistricts(new HN_Department(17004, "__Archiac", "CANTON_ARCHIAC", 2.0, 2.0, 48.0, 116.0));
            d.AddDistricts(new HN_Department(17005, "__Aulnay", "CANTON_AULNAY", 2.0, 2.0, 32.0, 107.0));
            d.AddDistricts(new HN_Department(17006, "__Burie", "CANTON_BURIE", 2.0, 2.0, 19.0, 103.0));
            d.AddDistricts(new HN_Department(17007, "__Cozes", "CANTON_COZES", 2.0, 2.0, 10.0, 59.0));
            d.AddDistricts(new HN_Department(17008, "__Gémozac", "CANTON_GEMOZAC", 2.0, 2.0, 17.0, 48.0));
            d.AddDistricts(new HN_Department(17009, "__Jonzac", "CANTON_JONZAC", 2.0, 2.0, 26.0, 87.0));
            d.AddDistricts(new HN_Department(17010, "__Loulay", "CANTON_LOULAY", 2.0, 2.0, 41.0, 92.0));
            d.AddDistricts(new HN_Department(17011, "__Matha", "CANTON_MATHA", 2.0, 2.0, 23.0, 68.0));
            d.AddDistricts(new HN_Department(17012, "__Mirambeau", "CANTON_MIRAMBEAU", 2.0, 2.0, 9.0, 108.0));
            d.AddDistricts(new HN_Department(17013, "__Pons", "CANTON_PONS", 2.0, 2.0, 8.0, 63.0));
            d.AddDistricts(new HN_Department(17014, "__Saintes (tous cantons)", "CANTON_SAINTES (TOUS CANTONS)", 2.0, 2.0, 2.0, 81.0));
            d.AddDistricts(new HN_Department(17015, "__Saint-Genis-de-Saintonge", "CANTON_SAINT-GENIS-DE-SAINTONGE", 2.0, 2.0, 20.0, 51.0));
            d.AddDistricts(new HN_Department(17016, "__Saint-Hilaire-de-Villefranche", "CANTON_SAINT-HILAIRE-DE-VILLEFRANCHE", 2.0, 2.0, 22.0, 95.0));
            d.AddDistricts(new HN_Department(17017, "__Saint-Jean-d’Angély", "CANTON_SAINT-JEAN-DANGELY", 2.0, 2.0, 8.0, 76.0));
            d.AddDistricts(new HN_Department(17018, "__Saint-Porchaire", "CANTON_SAINT-PORCHAIRE", 2.0, 2.0, 7.0, 54.0));
            // Saint-Savinien and Saujon start their pair at 0.0. That zero is passed like any
            // other value; nothing in this method treats a zero third number differently.
            d.AddDistricts(new HN_Department(17019, "__Saint-Savinien", "CANTON_SAINT-SAVINIEN", 2.0, 2.0, 0.0, 68.0));
            d.AddDistricts(new HN_Department(17020, "__Saujon", "CANTON_SAUJON", 2.0, 2.0, 0.0, 20.0));
            d.AddDistricts(new HN_Department(17021, "__Tonnay-Boutonne", "CANTON_TONNAY-BOUTONN", 2.0, 2.0, 2.0, 46.0));
            // The catch-all takes 3.0 as its first number, above both the 1.0 and 2.0 used by the
            // named rows. It keeps 2.0 as its second number.
            d.AddDistricts(new HN_Department(17022, "__Tous les autres cantons", "CANTON_TOUS LES AUTRES CANTONS", 3.0, 2.0));
            this.m_departments.Add(d);
            // Cher is a single row with 2.0 and 1.0, id 18001.
            d = new HN_Department(18, "__18 Cher", "DEPARTMENT_18 CHER", 0.0, 0.0);
            d.AddDistricts(new HN_Department(18001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0, 1.0));
            this.m_departments.Add(d);
            d = new HN_Department(191, "__19 Corrèze", "DEPARTMENT_19 CORRÈZE", 0.0, 0.0);
            d.AddDistricts(new HN_Department(19101, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 1.0, 2.0));
            this.m_departments.Add(d);
            d = new HN_Department(19, "__2A Corse-du-Sud", "DEPARTMENT_2ACORSE-DU-SUD", 0.0, 0.0);
            // First number 4.0 appears only in Corsica: in the five named rows here and in
            // Haute-Corse's catch-all below. Three of these five rows begin their pair at 0.0.
            d.AddDistricts(new HN_Department(19001, "__Bonifacio", "CANTON_BONIFACIO", 4.0, 2.0, 0.0, 340.0));
            d.AddDistricts(new HN_Department(19002, "__Figari", "CANTON_FIGARI", 4.0, 2.0, 0.0, 1366.0));
            d.AddDistricts(new HN_Department(19003, "__Levie", "CANTON_LEVIE", 4.0, 2.0, 152.0, 1366.0));
            d.AddDistricts(new HN_Department(19004, "__Porto-Vecchio", "CANTON_PORTO-VECCHIO", 4.0, 2.0, 0.0, 1316.0));
            d.AddDistricts(new HN_Department(19005, "__Serra-di-Scopamène", "CANTON_SERRA-DI-SCOPAMENE", 4.0, 2.0, 320.0, 1627.0));
            // Corse-du-Sud's catch-all uses 3.0, while its named cantons use 4.0. Haute-Corse
            // reverses this, with 3.0 for named rows and 4.0 for the rest.
            d.AddDistricts(new HN_Department(19006, "__Tous les autres cantons", "CANTON_TOUS LES AUTRES CANTONS", 3.0, 2.0));
            this.m_departments.Add(d);
            d = new HN_Department(20, "__2B Haute-Corse", "DEPARTMENT_2BHAUTE-CORSE", 0.0, 0.0);
            // Every named Haute-Corse canton starts its pair at 0.0; Calenzana's pair reaches
            // 2144.0. All four share 3.0 and 2.0 as leading values.
            d.AddDistricts(new HN_Department(200001, "__Belgodère", "CANTON_BELGODERE", 3.0, 2.0, 0.0, 811.0));
            d.AddDistricts(new HN_Department(200002, "__Calenzana", "CANTON_CALENZANA", 3.0, 2.0, 0.0, 2144.0));
            d.AddDistricts(new HN_Department(200003, "__Calvi", "CANTON_CALVI", 3.0, 2.0, 0.0, 700.0));
            d.AddDistricts(new HN_Department(200004, "__Île-Rousse (l’)", "CANTON_ILE-ROUSSE (L)", 3.0, 2.0, 0.0, 151.0));
            d.AddDistricts(new HN_Department(20005, "__Tous les autres cantons", "CANTON_TOUS LES AUTRES CANTONS", 4.0, 2.0));
            this.m_departments.Add(d);
            // Côte-d'Or has thirteen named cantons with 1.0 and 1.0 plus pairs, followed by a
            // catch-all with 2.0 and 1.0. Ids run 21001 to 21014 in call order.
            d = new HN_Department(21, "__21 Côte-d’Or", "DEPARTMENT_21COTE-DOR", 0.0, 0.0);
            d.AddDistricts(new HN_Department(21001, "__Auxonne", "CANTON_AUXONNE", 1.0, 1.0, 181.0, 211.0));
            d.AddDistricts(new HN_Department(21002, "__Chenôve", "CANTON_CHENÔVE", 1.0, 1.0, 238.0, 392.0));
            d.AddDistricts(new HN_Department(21003, "__Dijon (tous cantons)", "CANTON_DIJON (TOUS CANTONS)", 1.0, 1.0, 220.0, 410.0));
            d.AddDistricts(new HN_Department(21004, "__Fontaine-Française", "CANTON_FONTAINE-FRANÇAISE", 1.0, 1.0, 215.0, 287.0));
            d.AddDistricts(new HN_Department(21005, "__Fontaine-les-Dijon", "CANTON_FoNTAINE-LES-DIJON", 1.0, 1.0, 250.0, 337.0));
            d.AddDistricts(new HN_Department(21006, "__Genlis", "CANTON_Genlis", 1.0, 1.0, 193.0, 205.0));
            d.AddDistricts(new HN_Department(21007, "__Grancey-le-Château-Neuvelle", "CANTON_GRANCEY-LE-CHÂTEAU-NEUVELLE", 1.0, 1.0, 309.0, 493.0));
            d.AddDistricts(new HN_Department(21008, "__Is-sur-Tille", "CANTON_IS-SUR-TILLE", 1.0, 1.0, 262.0, 408.0));
            d.AddDistricts(new HN_Department(21009, "__Mirebeau-sur-Bèze", "CANTON_MIREBEAU-SUR-BÈZE", 1.0, 1.0, 193.0, 250.0));
            d.AddDistricts(new HN_Department(21010, "__Pontailler-sur-Saône", "CANTON_PONTAILLER-SUR-SAÔNE", 1.0, 1.0, 182.0, 226.0));
            // Saint-Jean-de-Losne has a pair only 3 apart, 179.0 to 182.0, the tightest range in
            // Côte-d'Or.
            d.AddDistricts(new HN_Department(21011, "__Saint-Jean-de-Losne", "CANTON_SAINT-JEAN-DE-LOSNE", 1.0, 1.0, 179.0, 182.0));
            d.AddDistricts(new HN_Department(21012, "__Saint-Seine-l’Abbaye", "CANTON_SAINT-SEINE-L’ABBAYE", 1.0, 1.0, 429.0, 570.0));
            d.AddDistricts(new HN_Department(21013, "__Selongey", "CANTON_SELONGEY", 1.0, 1.0, 278.0, 464.0));
            d.AddDistricts(new HN_Department(21014, "__Tous les autres cantons", "CANTON_TOUS LES AUTRES CANTONS", 2.0, 1.0));
            this.m_departments.Add(d);
            // Côtes-d'Armor is a single row with 3.0 and 1.0, one of the few single-row
            // departments whose first number is 3.0.
            d = new HN_Department(22, "__22 Côtes-d'Armor", "DEPARTMENT_22 CÔTES-D'ARMOR", 0.0, 0.0);
            d.AddDistricts(new HN_Department(22001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 3.0, 1.0));
            this.m_departments.Add(d);
            // Creuse and Dordogne, the next block, are each a single row with 1.0 and 2.0, ids
            // 23001 and 24001.
            d = new HN_Department(23, "__23 Creuse", "DEPARTMENT_23 CREUSE", 0.0, 0.0);
            d.AddDistricts(new HN_Department(23001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 1.0, 2.0));
            this.m_departments.Add(d);
            d = new HN_Department(24, "__24 Dordogne", "DEPARTMENT_24 DORDOGNE", 0.0, 0.0);
            d.AddDistricts(new HN_Department(24001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 1.0, 2.0));
            this.m_departments.Add(d);
            // Doubs has nineteen rows in three groups. First come rows with pairs and second
            // number 5.0 or 8.0. Then come rows without pairs using 3.0 or 8.0. The catch-all,
            // 25012, is attached last with 2.0 and 5.0.
            d = new HN_Department(25, "__25 Doubs", "DEPARTMENT_25DOUBS", 0.0, 0.0);
            d.AddDistricts(new HN_Department(25001, "__Audincourt", "CANTON_AUDINCOURT", 2.0, 5.0, 314.0, 417.0));
            d.AddDistricts(new HN_Department(25002, "__Clerval", "CANTON_CLERVAL", 2.0, 5.0, 274.0, 550.0));
            d.AddDistricts(new HN_Department(25003, "__Etupes", "CANTON_ETUPES", 2.0, 5.0, 319.0, 406.0));
            d.AddDistricts(new HN_Department(25004, "__Hérimoncourt", "CANTON_HÉRIMONCOURT", 2.0, 5.0, 350.0, 578.0));
            d.AddDistricts(new HN_Department(25005, "__Isle-sur-le-Doubs (l’)", "CANTON_ISLE-SUR-LE-DOUBS (L’)", 2.0, 5.0, 285.0, 500.0));
            // Maîche changes the second number to 8.0 and has the highest pair in Doubs, 729.0 to
            // 981.0.
            d.AddDistricts(new HN_Department(25006, "__Maîche", "CANTON_Maîche", 2.0, 8.0, 729.0, 981.0));
            d.AddDistricts(new HN_Department(25007, "__Montbéliard (tous cantons)", "CANTON_MONTBÉLIARD (TOUS CANTONS)", 2.0, 8.0, 311.0, 454.0));
            d.AddDistricts(new HN_Department(25008, "__Pont-de-Roide", "CANTON_PONT-DE-ROIDE", 2.0, 5.0, 344.0, 817.0));
            d.AddDistricts(new HN_Department(25009, "__Saint-Hippolyte", "CANTON_SAINT-HIPPOLYTE", 2.0, 8.0, 360.0, 760.0));
            d.AddDistricts(new HN_Department(25010, "__Sochaux", "CANTON_SOCHAUX", 2.0, 5.0, 317.0, 398.0));
            d.AddDistricts(new HN_Department(25011, "__Valentigney", "CANTON_VALENTIGNEY", 2.0, 5.0, 317.0, 440.0));
            // From Audeux onward the pair is dropped. The next four rows share 2.0 and 3.0, and
            // the three after them use 2.0 and 8.0.
            d.AddDistricts(new HN_Department(25013, "__Audeux", "CANTON_AUDEUX", 2.0, 3.0));
            d.AddDistricts(new HN_Department(25014, "__Besançon (tous cantons)", "CANTON_BESANCON_TOUS_CANTONS", 2.0, 3.0));
            d.AddDistricts(new HN_Department(25015, "__Boussières", "CANTON_BOUSSIERES", 2.0, 3.0));
            d.AddDistricts(new HN_Department(25016, "__Marchaux", "CANTON_MARCHAUX", 2.0, 3.0));
            d.AddDistricts(new HN_Department(25017, "__Morteau", "CANTON_MORTEAU", 2.0, 8.0));
            d.AddDistricts(new HN_Department(25018, "__Pierrefontaine-les-Varans", "CANTON_PIERREFONTAINE_LES_VARANS", 2.0, 8.0));
            d.AddDistricts(new HN_Department(25019, "__Russey (le)", "CANTON_RUSSEY_LE", 2.0, 8.0));
            d.AddDistricts(new HN_Department(25012, "__Tous les autres cantons", "CANTON_TOUS LES AUTRES CANTONS", 2.0, 5.0));
            this.m_departments.Add(d);
            // Drôme is a single row with 2.0 and 6.0. Eure, Eure-et-Loir and Finistère, below, are
            // each a single row with 2.0 and 1.0.
            d = new HN_Department(26, "__26 Drôme", "DEPARTMENT_26 DRÔME", 0.0, 0.0);
            d.AddDistricts(new HN_Department(26001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0, 6.0));
            this.m_departments.Add(d);
            d = new HN_Department(27, "__27 Eure", "DEPARTMENT_27 EURE", 0.0, 0.0);
            d.AddDistricts(new HN_Department(27001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0, 1.0));
            this.m_departments.Add(d);
            d = new HN_Department(28, "__28 Eure-et-Loir", "DEPARTMENT_28 EURE-ET-LOIR", 0.0, 0.0);
            d.AddDistricts(new HN_Department(28001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0, 1.0));
            this.m_departments.Add(d);
            d = new HN_Department(29, "__29 Finistère", "DEPARTMENT_29 FINISTÈRE", 0.0, 0.0);
            d.AddDistricts(new HN_Department(29001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0, 1.0));
            this.m_departments.Add(d);
            // In Gard, the named cantons take 3.0 and 4.0 with pairs, and the catch-all drops its
            // first number to 2.0 while keeping 4.0.
            d = new HN_Department(30, "__30 Gard", "DEPARTMENT_30GARD", 0.0, 0.0);
            // Aigues-Mortes has the lowest upper value of any pair in the file, 0.0 to 3.0.
            d.AddDistricts(new HN_Department(300001, "__Aigues-Mortes", "CANTON_AIGUES-MORTES", 3.0, 4.0, 0.0, 3.0));
            d.AddDistricts(new HN_Department(30002, "__Aimargues", "CANTON_AIMARGUES", 3.0, 4.0, 3.0, 13.0));
            d.AddDistricts(new HN_Department(30003, "__Aramon", "CANTON_ARAMON", 3.0, 4.0, 7.0, 155.0));
            d.AddDistricts(new HN_Department(30004, "__Beaucaire", "CANTON_BEAUCAIRE", 3.0, 4.0, 1.0, 156.0));
            d.AddDistricts(new HN_Department(30005, "__Bouillargues", "CANTON_BOUILLARGUES", 3.0, 4.0, 27.0, 84.0));
            d.AddDistricts(new HN_Department(30006, "__Saint-Gilles", "CANTON_SAINT-GILLES", 3.0, 4.0, 0.0, 116.0));
            d.AddDistricts(new HN_Department(30007, "__Marguerittes", "CANTON_MARGUERITTES", 3.0, 4.0, 41.0, 197.0));
            d.AddDistricts(new HN_Department(30008, "__Nîmes (tous cantons)", "CANTON_NÎMES (TOUS CANTONS)", 3.0, 4.0, 21.0, 215.0));
            // Quissac, id 30013, is attached between 30008 and 30009, so call order and id order
            // differ in this block as well.
            d.AddDistricts(new HN_Department(30013, "__Quissac", "CANTON_QUISSAC", 3.0, 4.0, 60.0, 472.0));
            d.AddDistricts(new HN_Department(30009, "__Saint-Mamert-du-Gard", "CANTON_SAINT-MAMERT-DU-GARD", 3.0, 4.0, 98.0, 214.0));
            d.AddDistricts(new HN_Department(30010, "__Sommières", "CANTON_SOMMIÈRES", 3.0, 4.0, 19.0, 106.0));
            d.AddDistricts(new HN_Department(30011, "__Vauvert", "CANTON_VAUVERT", 3.0, 4.0, 0.0, 97.0));
            d.AddDistricts(new HN_Department(30012, "__Tous les autres cantons", "CANTON_TOUS LES AUTRES CANTONS", 2.0, 4.0));
            this.m_departments.Add(d);
            // Haute-Garonne has eight named cantons with pairs, all at 2.0 and 2.0 except Revel at
            // 2.0 and 6.0. The catch-all has 1.0 and 2.0.
            d = new HN_Department(31, "__31 Haute-Garonne", "DEPARTMENT_31HAUTE-GARONNE", 0.0, 0.0);
            d.AddDistricts(new HN_Department(31001, "__Auterive", "CANTON_AUTERIVE", 2.0, 2.0, 165.0, 292.0));
            d.AddDistricts(new HN_Department(31002, "__Caraman", "CANTON_CARAMAN", 2.0, 2.0, 175.0, 294.0));
            d.AddDistricts(new HN_Department(31003, "__Cintegabelle", "CANTON_CINTEGABELLE", 2.0, 2.0, 185.0, 302.0));
            d.AddDistricts(new HN_Department(31004, "__Lanta", "CANTON_LANTA", 2.0, 2.0, 159.0, 275.0));
            d.AddDistricts(new HN_Department(31005, "__Montgiscard", "CANTON_MONTGISCARD", 2.0, 2.0, 153.0, 274.0));
            d.AddDistricts(new HN_Department(31006, "__Nailloux", "CANTON_NAILLOUX", 2.0, 2.0, 190.0, 292.0));
            // Revel is the only Haute-Garonne canton whose second number is 6.0, with a pair of
            // 179.0 to 381.0.
            d.AddDistricts(new HN_Department(31007, "__Revel", "CANTON_REVEL", 2.0, 6.0, 179.0, 381.0));
            d.AddDistricts(new HN_Department(31008, "__Villefranche-de-Lauragais", "CANTON_VILLEFRANCHE-DE-LAURAGAIS", 2.0, 2.0, 168.0, 256.0));
            d.AddDistricts(new HN_Department(31009, "__Tous les autres cantons", "CANTON_TOUS LES AUTRES CANTONS", 1.0, 2.0));
            this.m_departments.Add(d);
            // Gers is a single row with 1.0 and 2.0, id 32001.
            d = new HN_Department(32, "__32 Gers", "DEPARTMENT_32 GERS", 0.0, 0.0);
            d.AddDistricts(new HN_Department(32001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 1.0, 2.0));
            this.m_departments.Add(d);
            d = new HN_Department(33, "__33 Gironde", "DEPARTMENT_33GIRONDE", 0.0, 0.0);
            // Keys in this Gironde block keep mixed case and accents, as in
            // CANTON_Castelnau-de-Médoc, unlike the upper-case keys in most other blocks. The
            // named cantons share 2.0 and 2.0 with low pairs, and the catch-all has 1.0 and 2.0.
            d.AddDistricts(new HN_Department(33001, "__Castelnau-de-Médoc", "CANTON_Castelnau-de-Médoc", 2.0, 2.0, 14.0, 47.0));
            d.AddDistricts(new HN_Department(32002, "__Lesparre-Médoc", "CANTON_Lesparre-Médoc", 2.0, 2.0, 7.0, 34.0));
            d.AddDistricts(new HN_Department(32006, "__Pauillac", "CANTON_Pauillac", 2.0, 2.0, 0.0, 29.0));
            d.AddDistricts(new HN_Department(32003, "__Saint-Laurent-Médoc", "CANTON_Saint-Laurent-Médoc", 2.0, 2.0, 4.0, 41.0));
            d.AddDistricts(new HN_Department(32004, "__Saint-Vivien-de-Médoc", "CANTON_Saint-Vivien-de-Médoc", 2.0, 2.0, 0.0, 12.0));
            d.AddDistricts(new HN_Department(32005, "__Tous les autres cantons", "CANTON_TOUS LES AUTRES CANTONS", 1.0, 2.0));
            this.m_departments.Add(d);
            // Hérault has five named rows with 3.0 and 6.0 and no pairs. Its catch-all has 3.0 and
            // 4.0.
            d = new HN_Department(34, "__34 Hérault", "DEPARTMENT_34 HÉRAULT", 0.0, 0.0);
            d.AddDistricts(new HN_Department(34001, "__Béziers (tous cantons)", "CANTON_BEZIERS_TOUS_CANTONS", 3.0, 6.0));
            d.AddDistricts(new HN_Department(34002, "__Capestang", "CANTON_CAPESTANG", 3.0, 6.0));
            d.AddDistricts(new HN_Department(34003, "__Olonzac", "CANTON_OLONZAC", 3.0, 6.0));
            d.AddDistricts(new HN_Department(34004, "__Saint-Chinian", "CANTON_SAINT_CHINIAN", 3.0, 6.0));
            d.AddDistricts(new HN_Department(34005, "__Saint-Pons-de-Thomières", "CANTON_SAINT_PONS_DE_THOMIERES", 3.0, 6.0));
            d.AddDistricts(new HN_Department(34006, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 3.0, 4.0));
            this.m_departments.Add(d);
            // Ille-et-Vilaine, Indre and Indre-et-Loire are each a single row with 2.0 and 1.0.
            // Their ids are 35001, 36001 and 37001, each department × 1000 + 1.
            d = new HN_Department(35, "__35 Ille-et-Vilaine", "DEPARTMENT_35 ILLE-ET-VILAINE", 0.0, 0.0);
            d.AddDistricts(new HN_Department(35001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0, 1.0));
            this.m_departments.Add(d);
            d = new HN_Department(36, "__36 Indre", "DEPARTMENT_36 INDRE", 0.0, 0.0);
            d.AddDistricts(new HN_Department(36001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0, 1.0));
            this.m_departments.Add(d);
            d = new HN_Department(37, "__37 Indre-et-Loire", "DEPARTMENT_37 INDRE-ET-LOIRE", 0.0, 0.0);
            d.AddDistricts(new HN_Department(37001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0, 1.0));
            this.m_departments.Add(d);
            // Isère has three named cantons with 2.0 and 6.0 plus pairs, and a catch-all with 1.0
            // and 6.0. Only the first number differs between the two groups.
            d = new HN_Department(38, "__38 Isere", "DEPARTMENT_38ISERE", 0.0, 0.0);
            d.AddDistricts(new HN_Department(38001, "__Beaurepaire", "CANTON_BEAUREPAIRE", 2.0, 6.0, 225.0, 315.0));
            d.AddDistricts(new HN_Department(38002, "__Heyrieux", "CANTON_HEYRIEUX", 2.0, 6.0, 259.0, 381.0));
            d.AddDistricts(new HN_Department(38003, "__Saint-Jean-de-Bournay", "CANTON_SAINT-JEAN-DE-BOURNAY", 2.0, 6.0, 345.0, 511.0));
            d.AddDistricts(new HN_Department(38004, "__Tous les autres cantons", "CANTON_TOUS LES AUTRES CANTONS", 1.0, 6.0));
            this.m_departments.Add(d);
            // Jura has eight named cantons with 1.0 and 3.0 and no pairs. The catch-all, 39001, is
            // attached last with 1.0 and 5.0.
            d = new HN_Department(39, "__39 Jura", "DEPARTMENT_39 JURA", 0.0, 0.0);
            d.AddDistricts(new HN_Department(39002, "__Chaussin", "CANTON_CHAUSSIN", 1.0, 3.0));
            d.AddDistricts(new HN_Department(39003, "__Chemin", "CANTON_CHEMIN", 1.0, 3.0));
            d.AddDistricts(new HN_Department(39004, "__Dampierre", "CANTON_DAMPIERRE", 1.0, 3.0));
            d.AddDistricts(new HN_Department(39005, "__Dole (tous cantons)", "CANTON_DOLE_TOUS_CANTONS", 1.0, 3.0));
            d.AddDistricts(new HN_Department(39006, "__Gendrey", "CANTON_GENDREY", 1.0, 3.0));
            d.AddDistricts(new HN_Department(39007, "__Montbarrey", "CANTON_MONTBARREY", 1.0, 3.0));
            d.AddDistricts(new HN_Department(39008, "__Montmirey-le-Château", "CANTON_MONTMIREY_LE_CHATEAU", 1.0, 3.0));
            d.AddDistricts(new HN_Department(39009, "__Rochefort-sur-Nenon", "CANTON_ROCHEFORT_SUR_NENON", 1.0, 3.0));
            d.AddDistricts(new HN_Department(39001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 1.0, 5.0));
            this.m_departments.Add(d);
            // Landes has eleven named cantons with 2.0 and 2.0 and low pairs, followed by a
            // catch-all with 1.0 and 2.0.
            d = new HN_Department(40, "__40 Landes", "DEPARTMENT_40LANDES", 0.0, 0.0);
            d.AddDistricts(new HN_Department(400001, "__Amou", "CANTON_AMOU", 2.0, 2.0, 31.0, 147.0));
            d.AddDistricts(new HN_Department(400002, "__Castets", "CANTON_CASTETS", 2.0, 2.0, 23.0, 86.0));
            d.AddDistricts(new HN_Department(400003, "__Dax (tous cantons)", "CANTON_DAX (TOUS CANTONS)", 2.0, 2.0, 2.0, 46.0));
            d.AddDistricts(new HN_Department(400004, "__Montfort-en-Chalosse", "CANTON_MONTFORT-EN-CHALOSSE", 2.0, 2.0, 26.0, 108.0));
            d.AddDistricts(new HN_Department(400005, "__Mugron", "CANTON_MUGRON", 2.0, 2.0, 14.0, 111.0));
            d.AddDistricts(new HN_Department(400006, "__Peyrehorade", "CANTON_PEYREHORADE", 2.0, 2.0, 2.0, 140.0));
            d.AddDistricts(new HN_Department(400007, "__Pouillon", "CANTON_POUILLON", 2.0, 2.0, 18.0, 121.0));
            // Saint-Martin-de-Seignanx has a pair starting at 0.0 and reaching 72.0. Soustons,
            // below, has the same lower value.
            d.AddDistricts(new HN_Department(400008, "__Saint-Martin-de-Seignanx", "CANTON_SAINT-MARTIN-DE-SEIGNANX", 2.0, 2.0, 0.0, 72.0));
            d.AddDistricts(new HN_Department(400009, "__Saint-Vincent-de-Tyrosse", "CANTON_SAINT-VINCENT-DE-TYROSSE", 2.0, 2.0, 7.0, 61.0));
            d.AddDistricts(new HN_Department(40010, "__Soustons", "CANTON_SOUSTONS", 2.0, 2.0, 0.0, 62.0));
            d.AddDistricts(new HN_Department(40011, "__Tartas (tous cantons)", "CANTON_TARTAS (TOUS CANTONS)", 2.0, 2.0, 10.0, 68.0));
            d.AddDistricts(new HN_Department(40012, "__Tous les autres cantons", "CANTON_TOUS LES AUTRES CANTONS", 1.0, 2.0));
            this.m_departments.Add(d);
            // Loir-et-Cher, Loire and Haute-Loire are each a single row: 2.0 and 1.0 for the
            // first, 2.0 and 2.0 for the other two.
            d = new HN_Department(41, "__41 Loir-et-Cher", "DEPARTMENT_41 LOIR-ET-CHER", 0.0, 0.0);
            d.AddDistricts(new HN_Department(41001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0, 1.0));
            this.m_departments.Add(d);
            d = new HN_Department(42, "__42 Loire", "DEPARTMENT_42 LOIRE", 0.0, 0.0);
            d.AddDistricts(new HN_Department(42001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0, 2.0));
            this.m_departments.Add(d);
            d = new HN_Department(43, "__43 Haute-Loire", "DEPARTMENT_43 HAUTE-LOIRE", 0.0, 0.0);
            d.AddDistricts(new HN_Department(43001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0, 2.0));
            this.m_departments.Add(d);
            // Loire-Atlantique has fifteen named cantons with 2.0 and 1.0 plus pairs, then a
            // catch-all with 3.0 and 1.0.
            d = new HN_Department(44, "__44 Loire-Atlantique", "DEPARTMENT_44LOIRE-ATLANTIQUE", 0.0, 0.0);
            d.AddDistricts(new HN_Department(44001, "__Ancenis", "CANTON_ANCENIS", 2.0, 1.0, 5.0, 41.0));
            d.AddDistricts(new HN_Department(44002, "__Blain", "CANTON_BLAIN", 2.0, 1.0, 7.0, 44.0));
            // Châteaubriant's pair, 48.0 to 107.0, starts higher than any other Loire-Atlantique
            // canton.
            d.AddDistricts(new HN_Department(44003, "__Châteaubriant", "CANTON_CHÂTEAUBRIANT", 2.0, 1.0, 48.0, 107.0));
            d.AddDistricts(new HN_Department(44004, "__Derval", "CANTON_GUÉMENÉ-PENFAO", 2.0, 1.0, 8.0, 77.0));
            d.AddDistricts(new HN_Department(44015, "__Guémené-Penfao", "CANTON_Guémené-Penfao", 2.0, 1.0, 2.0, 83.0));
            d.AddDistricts(new HN_Department(44005, "__Ligné", "CANTON_LIGNÉ", 2.0, 1.0, 12.0, 72.0));
            d.AddDistricts(new HN_Department(44006, "__Moisdon-la-Rivière", "CANTON_MOISDON-LA-RIVIÈRE", 2.0, 1.0, 28.0, 79.0));
            d.AddDistricts(new HN_Department(44007, "__Nort-sur-Erdre", "CANTON_NORT-SUR-ERDRE", 2.0, 1.0, 2.0, 73.0));
            d.AddDistricts(new HN_Department(44008, "__Nozay", "CANTON_NOZAY", 2.0, 1.0, 13.0, 96.0));
            d.AddDistricts(new HN_Department(44009, "__Riaillé", "CANTON_RIAILLÉ", 2.0, 1.0, 17.0, 88.0));
            d.AddDistricts(new HN_Department(44010, "__Rougé", "CANTON_ROUGÉ", 2.0, 1.0, 39.0, 109.0));
            d.AddDistricts(new HN_Department(44011, "__Saint-Julien-de-Vouvantes", "CANTON_SAINT-JULIEN-DE-VOUVANTES", 2.0, 1.0, 47.0, 99.0));
            d.AddDistricts(new HN_Department(44012, "__Saint-Mars-la-Jaille", "CANTON_SAINT-MARC-LA-JAILLE", 2.0, 1.0, 22.0, 88.0));
            // Saint-Nicolas-de-Redon is the only canton in this department whose pair starts at
            // 0.0.
            d.AddDistricts(new HN_Department(44013, "__Saint-Nicolas-de-Redon", "CANTON_SAINT-NICOLAS-DE-REDON", 2.0, 1.0, 0.0, 73.0));
            d.AddDistricts(new HN_Department(44014, "__Varades", "CANTON_VARADES", 2.0, 1.0, 7.0, 74.0));
            d.AddDistricts(new HN_Department(44016, "__Tous les autres cantons", "CANTON_TOUS LES AUTRES CANTONS", 3.0, 1.0));
            this.m_departments.Add(d);
            // Loiret is a single row with 2.0 and 1.0. Lot and Lot-et-Garonne, below, each have a
            // single row with 1.0 and 2.0.
            d = new HN_Department(45, "__45 Loiret", "DEPARTMENT_45 LOIRET", 0.0, 0.0);
            d.AddDistricts(new HN_Department(45001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0, 1.0));
            this.m_departments.Add(d);
            d = new HN_Department(46, "__46 Lot", "DEPARTMENT_46 LOT", 0.0, 0.0);
            d.AddDistricts(new HN_Department(46001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 1.0, 2.0));
            this.m_departments.Add(d);
            d = new HN_Department(47, "__47 Lot-et-Garonne", "DEPARTMENT_47 LOT-ET-GARONNE", 0.0, 0.0);
            d.AddDistricts(new HN_Department(47001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 1.0, 2.0));
            this.m_departments.Add(d);
            // Lozère is a single row with 2.0 and 2.0. Maine-et-Loire, Manche, Marne, Haute-Marne
            // and Mayenne, below, each have 2.0 and 1.0.
            d = new HN_Department(48, "__48 Lozère", "DEPARTMENT_48 LOZÈRE", 0.0, 0.0);
            d.AddDistricts(new HN_Department(48001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0, 2.0));
            this.m_departments.Add(d);
            d = new HN_Department(49, "__49 Maine-et-Loire", "DEPARTMENT_49 MAINE-ET-LOIRE", 0.0, 0.0);
            d.AddDistricts(new HN_Department(49001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0, 1.0));
            this.m_departments.Add(d);
            // Manche's single canton id has six digits because 50 × 10000 + 1 = 500001.
            d = new HN_Department(50, "__50 Manche", "DEPARTMENT_50 MANCHE", 0.0, 0.0);
            d.AddDistricts(new HN_Department(500001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0, 1.0));
            this.m_departments.Add(d);
            d = new HN_Department(51, "__51 Marne", "DEPARTMENT_51 MARNE", 0.0, 0.0);
            d.AddDistricts(new HN_Department(51001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0, 1.0));
            this.m_departments.Add(d);
            d = new HN_Department(52, "__52 Haute-Marne", "DEPARTMENT_52 HAUTE-MARNE", 0.0, 0.0);
            d.AddDistricts(new HN_Department(52001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0, 1.0));
            this.m_departments.Add(d);
            d = new HN_Department(53, "__53 Mayenne", "DEPARTMENT_53 MAYENNE", 0.0, 0.0);
            d.AddDistricts(new HN_Department(53001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0, 1.0));
            this.m_departments.Add(d);
            // Meurthe-et-Moselle uses the one-number department form. Seven named cantons have 2.0
            // and 3.0 and two have 2.0 and 5.0, all without pairs. The catch-all, 54001, is
            // attached last with 2.0 and 1.0.
            d = new HN_Department(54, "__54 Meurthe-et-Moselle", "DEPARTMENT_54 MEURTHE-ET-MOSELLE", 0.0);
            d.AddDistricts(new HN_Department(54002, "__Arracourt", "CANTON_ARRACOURT", 2.0, 3.0));
            d.AddDistricts(new HN_Department(54003, "__Baccarat", "CANTON_BACCARAT", 2.0, 3.0));
            d.AddDistricts(new HN_Department(54004, "__Bayon", "CANTON_BAYON", 2.0, 3.0));
            d.AddDistricts(new HN_Department(54005, "__Blâmont", "CANTON_BLAMONT", 2.0, 3.0));
            d.AddDistricts(new HN_Department(54006, "__Gerbéviller", "CANTON_GERBEVILLER", 2.0, 3.0));
            d.AddDistricts(new HN_Department(54007, "__Haroué", "CANTON_HAROUE", 2.0, 3.0));
            d.AddDistricts(new HN_Department(54008, "__Lunéville (tous cantons)", "CANTON_LUNEVILLE_TOUS_CANTONS", 2.0, 3.0));
            // Badonviller and Cirey-sur-Vezouze raise the second number to 5.0, the only rows in
            // this department that do.
            d.AddDistricts(new HN_Department(54009, "__Badonviller", "CANTON_BADONVILLER", 2.0, 5.0));
            d.AddDistricts(new HN_Department(54010, "__Cirey-sur-Vezouze", "CANTON_CIREY_SUR_VEZOUZE", 2.0, 5.0));
            d.AddDistricts(new HN_Department(54001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0, 1.0));
            this.m_departments.Add(d);
            // Meuse has two named cantons with 2.0 and 5.0, and a catch-all, 55001, attached last
            // with 2.0 and 1.0.
            d = new HN_Department(55, "__55 Meuse", "DEPARTMENT_55 MEUSE", 0.0, 0.0);
            d.AddDistricts(new HN_Department(55002, "__Montmédy", "CANTON_MONTMEDY", 2.0, 5.0));
            d.AddDistricts(new HN_Department(55003, "__Stenay", "CANTON_STENAY", 2.0, 5.0));
            d.AddDistricts(new HN_Department(55001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0, 1.0));
            this.m_departments.Add(d);
            // Morbihan is a single row with 3.0 and 1.0, the same values as Côtes-d'Armor.
            d = new HN_Department(56, "__56 Morbihan", "DEPARTMENT_56 MORBIHAN", 0.0, 0.0);
            d.AddDistricts(new HN_Department(56001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 3.0, 1.0));
            this.m_departments.Add(d);
            // Moselle has seventeen rows with 2.0 and 3.0 (57001 to 57017) and four with 2.0 and
            // 5.0 (57018 to 57021). The catch-all, 57022, comes last with 2.0 and 1.0. Unlike
            // Meurthe-et-Moselle, the catch-all here also has the highest id.
            d = new HN_Department(57, "__57 Moselle", "DEPARTMENT_57 MOSELLE", 0.0, 0.0);
            d.AddDistricts(new HN_Department(57001, "__Albestroff", "CANTON_ALBESTROFF", 2.0, 3.0));
            d.AddDistricts(new HN_Department(57002, "__Behren-lès-Forbach", "CANTON_BEHREN_LES_FORBACH", 2.0, 3.0));
            d.AddDistricts(new HN_Department(57003, "__Château-Salins", "CANTON_CHATEAU_SALINS", 2.0, 3.0));
            d.AddDistricts(new HN_Department(57004, "__Dieuze", "CANTON_DIEUZE", 2.0, 3.0));
            d.AddDistricts(new HN_Department(57005, "__Fénétrange", "CANTON_FENETRANGE", 2.0, 3.0));
            d.AddDistricts(new HN_Department(57006, "__Forbach", "CANTON_FORBACH", 2.0, 3.0));
            d.AddDistricts(new HN_Department(57007, "__Freyming-Merlebach", "CANTON_FREYMING_MERLEBACH", 2.0, 3.0));
            d.AddDistricts(new HN_Department(57008, "__Grostenquin", "CANTON_GROSTENQUIN", 2.0, 3.0));
            d.AddDistricts(new HN_Department(57009, "__Réchicourt-le-Château", "CANTON_RECHICOURT_LE_CHATEAU", 2.0, 3.0));
            d.AddDistricts(new HN_Department(57010, "__Rohrbach-lès-Bitche", "CANTON_ROHRBACH_LES_BITCHE", 2.0, 3.0));
            d.AddDistricts(new HN_Department(57011, "__Saint-Avold (tous cantons)", "CANTON_SAINT_AVOLD_TOUS_CANTONS", 2.0, 3.0));
            d.AddDistricts(new HN_Department(57012, "__Sarralbe", "CANTON_SERRALBE", 2.0, 3.0));
            d.AddDistricts(new HN_Department(57013, "__Sarreguemines", "CANTON_SARREGUEMINES", 2.0, 3.0));
            d.AddDistricts(new HN_Department(57014, "__Sarreguemines-Campagne", "CANTON_SARREGUEMINES_CAMPAGNE", 2.0, 3.0));
            d.AddDistricts(new HN_Department(57015, "__Stiring-Wendel", "CANTON_STIRING_WENDEL", 2.0, 3.0));
            d.AddDistricts(new HN_Department(57016, "__Vic-sur-Seille", "CANTON_VIC_SUR_SEILLE", 2.0, 3.0));
            d.AddDistricts(new HN_Department(57017, "__Volmuster", "CANTON_VOLMUSTER", 2.0, 3.0));
            // From Bitche onward the second number changes from 3.0 to 5.0 for the last four named
            // cantons.
            d.AddDistricts(new HN_Department(57018, "__Bitche", "CANTON_BITCHE", 2.0, 5.0));
            d.AddDistricts(new HN_Department(57019, "__Lorquin", "CANTON_LORQUIN", 2.0, 5.0));
            d.AddDistricts(new HN_Department(57020, "__Phalsbourg", "CANTON_PHALSBOURG", 2.0, 5.0));
            d.AddDistricts(new HN_Department(57021, "__Sarrebourg", "CANTON_SARREBOURG", 2.0, 5.0));
            d.AddDistricts(new HN_Department(57022, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0, 1.0));
            this.m_departments.Add(d);
            // Nièvre is a single row with 2.0 and 1.0, id 58001.
            d = new HN_Department(58, "__58 Nièvre", "DEPARTMENT_58 NIÈVRE", 0.0, 0.0);
            d.AddDistricts(new HN_Department(58001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0, 1.0));
            this.m_departments.Add(d);
            // Nord has twenty-five named cantons with pairs. Most use 2.0 and 1.0;
            // Avesnes-sur-Helpe, Hautmont, Maubeuge, Solre-le-Château and Trélon use 2.0 and 5.0.
            // The catch-all has 3.0 and 1.0.
            d = new HN_Department(59, "__59 Nord", "DEPARTMENT_59NORD", 0.0, 0.0);
            d.AddDistricts(new HN_Department(59001, "__Arleux", "CANTON_ARLEUX", 2.0, 1.0, 32.0, 71.0));
            d.AddDistricts(new HN_Department(59002, "__Anzin", "CANTON_ANZIN", 2.0, 1.0, 18.0, 95.0));
            // Avesnes-sur-Helpe is the first Nord canton with second number 5.0. Its pair is 143.0
            // to 188.0.
            d.AddDistricts(new HN_Department(59003, "__Avesnes-sur-Helpe (tous cantons)", "CANTON_AVESNES-SUR-HELPE (TOUS CANTONS)", 2.0, 5.0, 143.0, 188.0));
            d.AddDistricts(new HN_Department(59004, "__Bavay", "CANTON_BAVAY", 2.0, 1.0, 108.0, 156.0));
            d.AddDistricts(new HN_Department(59005, "__Berlaimont", "CANTON_BERLAIMONT", 2.0, 1.0, 125.0, 172.0));
            d.AddDistricts(new HN_Department(59006, "__Bouchain", "CANTON_BOUCHAIN", 2.0, 1.0, 31.0, 100.0));
            d.AddDistricts(new HN_Department(59007, "__Cambrai (tous cantons)", "CANTON_CAMBRAI (TOUS CANTONS)", 2.0, 1.0, 41.0, 101.0));
            // Carnières has a pair of 1.0 to 5.0, much lower than its neighbours in Nord.
            d.AddDistricts(new HN_Department(59008, "__Carnières", "CANTON_CARNIÈRES", 2.0, 1.0, 1.0, 5.0));
            d.AddDistricts(new HN_Department(59009, "__Cateau-Cambrésis (le)", "CANTON_CATEAU-CAMBRÉSIS (LE)", 2.0, 1.0, 84.0, 157.0));
            d.AddDistricts(new HN_Department(59010, "__Clary", "CANTON_CLARY", 2.0, 1.0, 115.0, 152.0));
            d.AddDistricts(new HN_Department(59011, "__Condé-sur-l’Escaut", "CANTON_CONDÉ-SUR-L’ESCAUT", 2.0, 1.0, 10.0, 52.0));
            d.AddDistricts(new HN_Department(59012, "__Denain", "CANTON_DENAIN", 2.0, 1.0, 26.0, 115.0));
            d.AddDistricts(new HN_Department(59013, "__Douai (tous cantons)", "CANTON_DOUAI (TOUS CANTONS)", 2.0, 1.0, 16.0, 38.0));
            d.AddDistricts(new HN_Department(59014, "__Hautmont", "CANTON_HAUTMONT", 2.0, 5.0, 123.0, 184.0));
            d.AddDistricts(new HN_Department(59015, "__Landrecies", "CANTON_LANDRECIES", 2.0, 1.0, 130.0, 179.0));
            d.AddDistricts(new HN_Department(59016, "__Marchiennes", "CANTON_MARCHIENNES", 2.0, 1.0, 15.0, 21.0));
            d.AddDistricts(new HN_Department(59017, "__Marcoing", "CANTON_MARCOING", 2.0, 1.0, 51.0, 127.0));
            d.AddDistricts(new HN_Department(59018, "__Maubeuge (tous cantons)", "CANTON_MAUBEUGE (TOUS CANTONS)", 2.0, 5.0, 122.0, 167.0));
            d.AddDistricts(new HN_Department(59019, "__Solre-le-Château", "CANTON_SOLRE-LE-CHÂTEAU", 2.0, 5.0, 168.0, 236.0));
            d.AddDistricts(new HN_Department(59020, "__Orchies", "CANTON_ORCHIES", 2.0, 1.0, 22.0, 49.0));
            d.AddDistricts(new HN_Department(59021, "__Quesnoy (le) (tous cantons)", "CANTON_QUESNOY (LE) (TOUS CANTONS)", 2.0, 1.0, 82.0, 138.0));
            d.AddDistricts(new HN_Department(59022, "__Saint-Amand-les-Eaux (tous cantons)", "CANTON_SAINT-AMAND-LES-EAUX (TOUS CANTONS)", 2.0, 1.0, 14.0, 39.0));
            d.AddDistricts(new HN_Department(59023, "__Solesmes", "CANTON_SOLESMES", 2.0, 1.0, 62.0, 139.0));
            // Trélon has the highest pair in Nord, 170.0 to 251.0, and is one of the five rows
            // with second number 5.0.
            d.AddDistricts(new HN_Department(59024, "__Trélon", "CANTON_TRÉLON", 2.0, 5.0, 170.0, 251.0));
            d.AddDistricts(new HN_Department(59025, "__Valenciennes (tous cantons)", "CANTON_VALENCIENNES (TOUS CANTONS)", 2.0, 1.0, 17.0, 56.0));
            d.AddDistricts(new HN_Department(59026, "__Tous les autres cantons", "CANTON_TOUS LES AUTRES CANTONS", 3.0, 1.0));
            this.m_departments.Add(d);
            // Oise's single canton id is 600001 = 60 × 10000 + 1. Orne, below, uses 61001, so id
            // length differs between adjacent departments.
            d = new HN_Department(60, "__60 Oise", "DEPARTMENT_60 OISE", 0.0, 0.0);
            d.AddDistricts(new HN_Department(600001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0, 1.0));
            this.m_departments.Add(d);
            d = new HN_Department(61, "__61 Orne", "DEPARTMENT_61 ORNE", 0.0, 0.0);
            d.AddDistricts(new HN_Department(61001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0, 1.0));
            this.m_departments.Add(d);
            // Pas-de-Calais has five named cantons with 2.0 and 1.0 plus pairs, then a catch-all
            // with 3.0 and 1.0. Ids run 62001 to 62006 in call order.
            d = new HN_Department(62, "__62 Pas-de-Calais", "DEPARTMENT_62PAS-DE-CALAIS", 0.0, 0.0);
            d.AddDistricts(new HN_Department(62001, "__Bapaume", "CANTON_BAPAUME", 2.0, 1.0, 108.0, 137.0));
            d.AddDistricts(new HN_Department(62002, "__Bertincourt", "CANTON_BERTINCOURT", 2.0, 1.0, 92.0, 133.0));
            d.AddDistricts(new HN_Department(62003, "__Croisilles", "CANTON_CROISILLES", 2.0, 1.0, 64.0, 114.0));
            d.AddDistricts(new HN_Department(62004, "__Marquion", "CANTON_MARQUION", 2.0, 1.0, 43.0, 79.0));
            d.AddDistricts(new HN_Department(62005, "__Vitry-en-Artois", "CANTON_VITRY-EN-ARTOIS", 2.0, 1.0, 41.0, 72.0));
            d.AddDistricts(new HN_Department(62006, "__Tous les autres cantons", "CANTON_TOUS LES AUTRES CANTONS", 3.0, 1.0));
            this.m_departments.Add(d);
            // Puy-de-Dôme is a single row with 2.0 and 2.0, id 63001.
            d = new HN_Department(63, "__63 Puy-de-Dôme", "DEPARTMENT_63 PUY-DE-DÔME", 0.0, 0.0);
            d.AddDistricts(new HN_Department(63001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0, 2.0));
            this.m_departments.Add(d);
            // Pyrénées-Atlantiques is a single row with 2.0 and 2.0, id 64001.
            d = new HN_Department(64, "__64 PYRÉNÉES-ATLANTIQUES", "DEPARTMENT_64 PYRÉNÉES-ATLANTIQUES", 0.0, 0.0);
            d.AddDistricts(new HN_Department(64001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0, 2.0));
            this.m_departments.Add(d);
            // Hautes-Pyrénées is a single row with 1.0 and 1.0, id 65001.
            d = new HN_Department(65, "__65 Hautes-Pyrénées", "DEPARTMENT_65 HAUTES-PYRÉNÉES", 0.0, 0.0);
            d.AddDistricts(new HN_Department(65001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 1.0, 1.0));
            this.m_departments.Add(d);
            // Pyrénées-Orientales has three named cantons with 3.0 and 6.0. The catch-all, 66001,
            // is attached last with 3.0 and 7.0.
            d = new HN_Department(66, "__66 Pyrénées-Orientales", "DEPARTMENT_66 PYRÉNÉES-ORIENTALES", 0.0, 0.0);
            d.AddDistricts(new HN_Department(66002, "__Mont-Louis", "CANTON_MONT_LOUIS", 3.0, 6.0));
            d.AddDistricts(new HN_Department(66003, "__Olette", "CANTON_OLETTE", 3.0, 6.0));
            d.AddDistricts(new HN_Department(66004, "__Saillegouse", "CANTON_SAILLEGOUSE", 3.0, 6.0));
            d.AddDistricts(new HN_Department(66001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 3.0, 7.0));
            this.m_departments.Add(d);
            // Bas-Rhin has two named cantons with 2.0 and 3.0, followed by a catch-all that passes
            // only one number.
            d = new HN_Department(67, "__67 Bas-Rhin", "DEPARTMENT_67 BAS-RHIN", 0.0, 0.0);
            d.AddDistricts(new HN_Department(67002, "__Drulingen", "CANTON_DRULINGEN", 2.0, 3.0));
            d.AddDistricts(new HN_Department(67003, "__Sarre-Union", "CANTON_SARRE_UNION", 2.0, 3.0));
            // This is the only canton call in the file with a single number after the strings. It
            // binds to the same one-double HN_Department overload used for the Aude, Cantal,
            // Meurthe-et-Moselle and Var departments.
            d.AddDistricts(new HN_Department(67001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0));
            this.m_departments.Add(d);
            // Haut-Rhin is a single row with 2.0 and 5.0, and Rhône, below, a single row with 2.0
            // and 2.0.
            d = new HN_Department(68, "__68 Haut-Rhin", "DEPARTMENT_68 HAUT-RHIN", 0.0, 0.0);
            d.AddDistricts(new HN_Department(68001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0, 5.0));
            this.m_departments.Add(d);
            d = new HN_Department(69, "__69 Rhône", "DEPARTMENT_69 RHÔNE", 0.0, 0.0);
            d.AddDistricts(new HN_Department(69001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0, 2.0));
            this.m_departments.Add(d);
            d = new HN_Department(70, "__70 Haute-Saone", "DEPARTMENT_70LANDES", 0.0, 0.0);
            d.AddDistricts(new HN_Department(700001, "__Autrey-lès-Gray,", "CANTON_AUTREY-LES-GRAY", 1.0, 3.0, 192.0, 254.0));
            // The first eleven Haute-Saône rows carry 1.0 and 3.0 plus a pair. Champlitte's pair
            // is 208.0 to 379.0.
            d.AddDistricts(new HN_Department(70002, "__Champlitte", "CANTON_CHAMPLITTE", 1.0, 3.0, 208.0, 379.0));
            d.AddDistricts(new HN_Department(70003, "__Dampierre-sur-Salon", "CANTON_DAMPIERRE-SUR-SALON", 1.0, 3.0, 192.0, 270.0));
            d.AddDistricts(new HN_Department(70004, "__Fresne-Saint-Mamès", "CANTON_FRESNE-SAINT-MAMES", 1.0, 3.0, 200.0, 262.0));
            d.AddDistricts(new HN_Department(70005, "__Gray", "CANTON_GRAY", 1.0, 3.0, 187.0, 249.0));
            d.AddDistricts(new HN_Department(70006, "__Gy", "CANTON_GY", 1.0, 3.0, 198.0, 380.0));
            d.AddDistricts(new HN_Department(70007, "__Marnay", "CANTON_MARNAY", 1.0, 3.0, 189.0, 324.0));
            d.AddDistricts(new HN_Department(70008, "__Montbozon", "CANTON_MONTBOZON", 1.0, 3.0, 237.0, 319.0));
            d.AddDistricts(new HN_Department(70009, "__Pesmes", "CANTON_PESMES", 1.0, 3.0, 187.0, 291.0));
            d.AddDistricts(new HN_Department(70010, "__Rioz", "CANTON_RIOZ", 1.0, 3.0, 247.0, 402.0));
            d.AddDistricts(new HN_Department(70011, "__Scey-sur-Saône-et-Saint-Albin", "CANTON_SCEY-SUR-SAONE-ET-SAINT-ALBIN", 1.0, 3.0, 204.0, 354.0));
            // From Champagney onward, six rows use 2.0 and 5.0 without pairs, which changes both
            // leading values from the rows above.
            d.AddDistricts(new HN_Department(70013, "__Champagney", "CANTON_CHAMPAGNEY", 2.0, 5.0));
            d.AddDistricts(new HN_Department(70014, "__Faucogney-et-la-Mer", "CANTON_FAUCOGNEY_ET_LA_MER", 2.0, 5.0));
            d.AddDistricts(new HN_Department(70015, "__Héricourt", "CANTON_HERICOURT", 2.0, 5.0));
            d.AddDistricts(new HN_Department(70016, "__Lure (tous cantons)", "CANTON_LURE_TOUS_CANTONS", 2.0, 5.0));
            d.AddDistricts(new HN_Department(70017, "__Mélisey", "CANTON_MELISEY", 2.0, 5.0));
            d.AddDistricts(new HN_Department(70018, "__Villersexel", "CANTON_VILLERSEXEL", 2.0, 5.0));
            // The catch-all, 70012, is attached last with 2.0 and 3.0. Its first number matches
            // the second group and its second number matches the first.
            d.AddDistricts(new HN_Department(70012, "__Tous les autres cantons", "CANTON_TOUS LES AUTRES CANTONS", 2.0, 3.0));
            this.m_departments.Add(d);
            // Saône-et-Loire has eight named cantons with 2.0 and 3.0 and no pairs. The catch-all,
            // 71001, is attached last with 2.0 and 2.0.
            d = new HN_Department(71, "__71 Saône-et-Loire", "DEPARTMENT_71 SAÔNE-ET-LOIRE", 0.0, 0.0);
            d.AddDistricts(new HN_Department(71002, "__Beaurepaire-en-Bresse", "CANTON_BEAUREPAIRE_EN_BRESSE", 2.0, 3.0));
            d.AddDistricts(new HN_Department(71003, "__Cuiseaux", "CANTON_CUISEAUX", 2.0, 3.0));
            d.AddDistricts(new HN_Department(71004, "__Cuisery", "CANTON_CUISERY", 2.0, 3.0));
            d.AddDistricts(new HN_Department(71005, "__Louhans", "CANTON_LOUHANS", 2.0, 3.0));
            d.AddDistricts(new HN_Department(71006, "__Montpont-en-Bresse", "CANTON_MONTPONT_EN_BRESSE", 2.0, 3.0));
            d.AddDistricts(new HN_Department(71007, "__Montret Pierre-de-Bresse", "CANTON_MONTRET_PIERRE_DE_BRESSE", 2.0, 3.0));
            d.AddDistricts(new HN_Department(71008, "__Saint-Germain-du-Bois", "CANTON_SAINT_GETRMAIN_DU_BOIS", 2.0, 3.0));
            d.AddDistricts(new HN_Department(71009, "__Tournus", "CANTON_TOURNUS", 2.0, 3.0));
            d.AddDistricts(new HN_Department(71001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0, 2.0));
            this.m_departments.Add(d);
            // Sarthe is a single row with 2.0 and 1.0, id 72001.
            d = new HN_Department(72, "__72 Sarthe", "DEPARTMENT_72 SARTHE", 0.0, 0.0);
            d.AddDistricts(new HN_Department(72001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0, 1.0));
            this.m_departments.Add(d);
            // Savoie has eighteen named cantons, all with 1.0 and 8.0, and a catch-all, 73001,
            // attached last with 1.0 and 6.0.
            d = new HN_Department(73, "__73 Savoie", "DEPARTMENT_73 SAVOIE", 0.0, 0.0);
            d.AddDistricts(new HN_Department(73002, "__Aiguebelle", "CANTON_AIGUEBELLE", 1.0, 8.0));
            d.AddDistricts(new HN_Department(73003, "__Aime", "CANTON_AIME", 1.0, 8.0));
            d.AddDistricts(new HN_Department(73004, "__Albertville (tous cantons)", "CANTON_ALBERTVILLE_TOUS_CANTONS", 1.0, 8.0));
            d.AddDistricts(new HN_Department(73005, "__Beaufort", "CANTON_BEAUFORT", 1.0, 8.0));
            d.AddDistricts(new HN_Department(73006, "__Bourg-St-Maurice", "CANTON_BOURG_ST_MAURICE", 1.0, 8.0));
            d.AddDistricts(new HN_Department(73007, "__Bozel", "CANTON_BOZEL", 1.0, 8.0));
            d.AddDistricts(new HN_Department(73008, "__Châtelard (le)", "CANTON_CHATELARD_LE", 1.0, 8.0));
            d.AddDistricts(new HN_Department(73009, "__Chambre (la)", "CANTON_CHAMBRE_LA", 1.0, 8.0));
            d.AddDistricts(new HN_Department(73010, "__Chamoux-sur-Gelon", "CANTON_CHAMOUX_SUR_GELON", 1.0, 8.0));
            d.AddDistricts(new HN_Department(73011, "__Grésy-sur-Isère", "CANTON_GRESY_SUR_ISERE", 1.0, 8.0));
            d.AddDistricts(new HN_Department(73012, "__Lanslebourg-Mont-Cenis", "CANTON_LANSLEBOURG_MONT_CENIS", 1.0, 8.0));
            d.AddDistricts(new HN_Department(73013, "__Modane", "CANTON_MODANE", 1.0, 8.0));
            d.AddDistricts(new HN_Department(73014, "__Moutiers", "CANTON_MOUTIERS", 1.0, 8.0));
            d.AddDistricts(new HN_Department(73015, "__St-Jean-de-Maurienne", "CANTON_ST_JEAN_DE_MAURIENNE", 1.0, 8.0));
            d.AddDistricts(new HN_Department(73016, "__St-Michel-de-Maurienne", "CANTON_ST_MICHEL_DE_MAURIENNE", 1.0, 8.0));
            d.AddDistricts(new HN_Department(73017, "__St-Pierre-d’Albigny", "CANTON_ST_PIERRE_D_ALBIGNY", 1.0, 8.0));
            d.AddDistricts(new HN_Department(73018, "__Rochette (la)", "CANTON_ROCHETTE_LA", 1.0, 8.0));
            d.AddDistricts(new HN_Department(73019, "__Ugine", "CANTON_UGINE", 1.0, 8.0));
            d.AddDistricts(new HN_Department(73001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 1.0, 6.0));
            this.m_departments.Add(d);
            // Haute-Savoie has ten named cantons with 1.0 and 6.0, and a catch-all with 1.0 and
            // 8.0. This is the reverse of Savoie's split.
            d = new HN_Department(74, "__74 Haute-Savoie", "DEPARTMENT_74 HAUTE-SAVOIE", 0.0, 0.0);
            d.AddDistricts(new HN_Department(74002, "__Alby-sur-Chéran", "CANTON_ALBY_SUR_CHERAN", 1.0, 6.0));
            d.AddDistricts(new HN_Department(74003, "__Annemasse (tous cantons)", "CANTON_ANNEMASSE_TOUS_CANTONS", 1.0, 6.0));
            d.AddDistricts(new HN_Department(74004, "__Boëge", "CANTON_BOEGE", 1.0, 6.0));
            d.AddDistricts(new HN_Department(74005, "__Cruseilles", "CANTON_CRUSEILLES", 1.0, 6.0));
            d.AddDistricts(new HN_Department(74006, "__Frangy", "CANTON_FRANGRY", 1.0, 6.0));
            d.AddDistricts(new HN_Department(74007, "__Douvaine", "CANTON_DOUVAINE", 1.0, 6.0));
            d.AddDistricts(new HN_Department(74008, "__Reignier", "CANTON_REIGNIER", 1.0, 6.0));
            d.AddDistricts(new HN_Department(74009, "__Rumilly", "CANTON_RUMILLY", 1.0, 6.0));
            d.AddDistricts(new HN_Department(74010, "__St-Julien-en-Genevois", "CANTON_ST_JULIEN_EN_GENEVOIS", 1.0, 6.0));
            d.AddDistricts(new HN_Department(74011, "__Seyssel", "CANTON_SEYSSEL", 1.0, 6.0));
            d.AddDistricts(new HN_Department(74001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 1.0, 8.0));
            this.m_departments.Add(d);
            // Paris is a single row with 2.0 and 1.0, id 75001.
            d = new HN_Department(75, "__75 Paris", "DEPARTMENT_75 PARIS", 0.0, 0.0);
            d.AddDistricts(new HN_Department(75001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0, 1.0));
            this.m_departments.Add(d);
            // Seine-Maritime has nine named cantons with 1.0 and 1.0 plus pairs, then a catch-all
            // with 2.0 and 1.0.
            d = new HN_Department(76, "__76 Seine-Maritime", "DEPARTMENT_76SEINE-MARITIME", 0.0, 0.0);
            d.AddDistricts(new HN_Department(76001, "__Bacqueville-en-Caux", "CANTON_BACQUEVILLE-EN-CAUX", 1.0, 1.0, 45.0, 124.0));
            d.AddDistricts(new HN_Department(76002, "__Blangy-sur-Bresle", "CANTON_BLANGY-SUR-BRESLE", 1.0, 1.0, 42.0, 216.0));
            d.AddDistricts(new HN_Department(76003, "__Cany-Barville", "CANTON_CANY-BARVILLE", 1.0, 1.0, 10.0, 126.0));
            d.AddDistricts(new HN_Department(76004, "__Eu", "CANTON_EU", 1.0, 1.0, 2.0, 140.0));
            // Dieppe's pair starts at 0.0 and reaches 94.0, as does Saint-Valery-en-Caux's lower
            // value further down.
            d.AddDistricts(new HN_Department(76005, "__Dieppe (tous cantons)", "CANTON_DIEPPE (TOUS CANTONS)", 1.0, 1.0, 0.0, 94.0));
            d.AddDistricts(new HN_Department(76006, "__Envermeu", "CANTON_ENVERMEU", 1.0, 1.0, 24.0, 154.0));
            d.AddDistricts(new HN_Department(76007, "__Fontaine-le-Dun", "CANTON_FONTAINE-LE-DUN", 1.0, 1.0, 44.0, 100.0));
            d.AddDistricts(new HN_Department(76008, "__Offranville", "CANTON_OFFRANVILLE", 1.0, 1.0, 8.0, 92.0));
            d.AddDistricts(new HN_Department(76009, "__Saint-Valery-en-Caux", "CANTON_SAINT-VALERY-EN-CAUX", 1.0, 1.0, 0.0, 80.0));
            d.AddDistricts(new HN_Department(76010, "__Tous les autres cantons", "CANTON_TOUS LES AUTRES CANTONS", 2.0, 1.0));
            this.m_departments.Add(d);
            // Seine-et-Marne, Yvelines and Deux-Sèvres are each a single row with 2.0 and 1.0.
            d = new HN_Department(77, "__77 Seine-et-Marne", "DEPARTMENT_77 SEINE-ET-MARNE", 0.0, 0.0);
            d.AddDistricts(new HN_Department(77001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0, 1.0));
            this.m_departments.Add(d);
            d = new HN_Department(78, "__78 Yvelines", "DEPARTMENT_78 YVELINES", 0.0, 0.0);
            d.AddDistricts(new HN_Department(78001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0, 1.0));
            this.m_departments.Add(d);
            d = new HN_Department(79, "__79 Deux-Sèvres", "DEPARTMENT_79 DEUX-SÈVRES", 0.0, 0.0);
            d.AddDistricts(new HN_Department(79001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0, 1.0));
            this.m_departments.Add(d);
            // Somme canton ids use 80 × 10000 + index, giving 800001 through 800014. Thirteen
            // named cantons have 2.0 and 1.0, and the catch-all has 3.0 and 1.0.
            d = new HN_Department(80, "__80 Somme", "DEPARTMENT_80SOMME", 0.0, 0.0);
            d.AddDistricts(new HN_Department(800001, "__Ailly-sur-Noye", "CANTON_Ailly-sur-Noye", 2.0, 1.0, 43.0, 143.0));
            d.AddDistricts(new HN_Department(800002, "__Albert", "CANTON_Albert", 2.0, 1.0, 42.0, 121.0));
            d.AddDistricts(new HN_Department(800003, "__Bray-sur-Somme", "CANTON_Bray-sur-Somme", 2.0, 1.0, 32.0, 122.0));
            d.AddDistricts(new HN_Department(800004, "__Chaulnes", "CANTON_Chaulnes", 2.0, 1.0, 80.0, 104.0));
            d.AddDistricts(new HN_Department(800005, "__Combles", "CANTON_Combles", 2.0, 1.0, 83.0, 153.0));
            d.AddDistricts(new HN_Department(800006, "__Ham", "CANTON_Ham", 2.0, 1.0, 57.0, 84.0));
            d.AddDistricts(new HN_Department(800007, "__Montdidier", "CANTON_Montdidier", 2.0, 1.0, 55.0, 113.0));
            // Moreil uses the two-number form within a block where every other named canton has a
            // pair. Calls in one department do not all need the same form.
            d.AddDistricts(new HN_Department(800008, "__Moreil", "CANTON_Moreil", 2.0, 1.0));
            d.AddDistricts(new HN_Department(800009, "__Nesle", "CANTON_Nesle", 2.0, 1.0, 57.0, 82.0));
            d.AddDistricts(new HN_Department(800010, "__Péronne", "CANTON_Péronne", 2.0, 1.0, 47.0, 117.0));
            d.AddDistricts(new HN_Department(800011, "__Roisel", "CANTON_Roisel", 2.0, 1.0, 67.0, 142.0));
            d.AddDistricts(new HN_Department(800012, "__Rosières-en-Santerre", "CANTON_Rosières-en-Santerre", 2.0, 1.0, 70.0, 106.0));
            d.AddDistricts(new HN_Department(800013, "__Roye", "CANTON_Roye", 2.0, 1.0, 67.0, 96.0));
            d.AddDistricts(new HN_Department(800014, "__Tous les autres cantons", "CANTON_TOUS LES AUTRES CANTONS", 3.0, 1.0));
            this.m_departments.Add(d);
            // Tarn has eleven named cantons with 1.0 and 2.0 plus pairs, four with 2.0 and 6.0
            // without pairs, and a catch-all, 81014, attached last with 2.0 and 2.0.
            d = new HN_Department(81, "__81 Tarn", "DEPARTMENT_81TARN", 0.0, 0.0);
            d.AddDistricts(new HN_Department(81001, "__Cadalen", "CANTON_Cadalen", 1.0, 2.0, 163.0, 325.0));
            d.AddDistricts(new HN_Department(81002, "__Castelnau-de-Montmiral", "CANTON_Castelnau-de-Montmiral", 1.0, 2.0, 153.0, 485.0));
            d.AddDistricts(new HN_Department(81003, "__Cordes-sur-Ciel", "CANTON_Cordes-sur-Ciel", 1.0, 2.0, 159.0, 320.0));
            d.AddDistricts(new HN_Department(81004, "__Gaillac", "CANTON_Gaillac", 1.0, 2.0, 105.0, 288.0));
            d.AddDistricts(new HN_Department(81005, "__Graulhet", "CANTON_Graulhet", 1.0, 2.0, 126.0, 373.0));
            d.AddDistricts(new HN_Department(81006, "__Lavaur", "CANTON_Lavaur", 1.0, 2.0, 105.0, 274.0));
            d.AddDistricts(new HN_Department(81007, "__Lisle-sur-Tarn", "CANTON_Lisle-sur-Tarn", 1.0, 2.0, 95.0, 285.0));
            d.AddDistricts(new HN_Department(81008, "__Rabastens", "CANTON_Rabastens", 1.0, 2.0, 95.0, 252.0));
            d.AddDistricts(new HN_Department(81009, "__Saint-Paul-Cap-de-Joux", "CANTON_Saint-Paul-Cap-de-Joux", 1.0, 2.0, 127.0, 300.0));
            d.AddDistricts(new HN_Department(81010, "__Salvagnac", "CANTON_Salvagnac", 1.0, 2.0, 139.0, 280.0));
            d.AddDistricts(new HN_Department(81011, "__Vaour", "CANTON_Vaour", 1.0, 2.0, 240.0, 507.0));
            // From Dourgne onward the first number rises to 2.0 and the second to 6.0, and no pair
            // is given.
            d.AddDistricts(new HN_Department(81015, "__Dourgne", "CANTON_DOURGNE", 2.0, 6.0));
            d.AddDistricts(new HN_Department(81016, "__Labruguière", "CANTON_LABRUGUIERE", 2.0, 6.0));
            d.AddDistricts(new HN_Department(81017, "__Mazamet (tous cantons)", "CANTON_MAZAMET_TOUS_CANTONS", 2.0, 6.0));
            d.AddDistricts(new HN_Department(81018, "__Saint-Amans-Soult", "CANTON_SAINT_AMANS_SOULT", 2.0, 6.0));
            d.AddDistricts(new HN_Department(81014, "__Tous les autres cantons", "CANTON_TOUS LES AUTRES CANTONS", 2.0, 2.0));
            this.m_departments.Add(d);
            // Tarn-et-Garonne is a single row with 1.0 and 2.0, id 82001.
            d = new HN_Department(82, "__82 Tarn-et-Garonne", "DEPARTMENT_82 TARN-ET-GARONNE", 0.0, 0.0);
            d.AddDistricts(new HN_Department(82001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 1.0, 2.0));
            this.m_departments.Add(d);
            // Var uses the one-number department form. Twelve named cantons have 2.0 and 6.0, and
            // the catch-all, 83001, is attached last with 2.0 and 2.0.
            d = new HN_Department(83, "__83 Var", "DEPARTMENT_83 VAR", 0.0);
            d.AddDistricts(new HN_Department(83002, "__Barjols", "CANTON_BARJOLS", 2.0, 6.0));
            d.AddDistricts(new HN_Department(83003, "__Besse-sur-Issole", "CANTON_BESSE_SUR_ISSOLE", 2.0, 6.0));
            d.AddDistricts(new HN_Department(83004, "__Brignoles", "CANTON_BRIGNOLES", 2.0, 6.0));
            d.AddDistricts(new HN_Department(83005, "__Cotignac", "CANTON_COTIGNAC", 2.0, 6.0));
            d.AddDistricts(new HN_Department(83006, "__Fréjus", "CANTON_FREJUS", 2.0, 6.0));
            d.AddDistricts(new HN_Department(83007, "__Grimaud", "CANTON_GRIMAUD", 2.0, 6.0));
            d.AddDistricts(new HN_Department(83008, "__Lorgues", "CANTON_LORGUES", 2.0, 6.0));
            d.AddDistricts(new HN_Department(83009, "__Luc (Le)", "CANTON_LUC_LE", 2.0, 6.0));
            d.AddDistricts(new HN_Department(83010, "__Muy (le)", "CANTON_MUY_LE", 2.0, 6.0));
            d.AddDistricts(new HN_Department(83011, "__Saint-Maximin-la-Sainte-Baume", "CANTON_SAINT_MAXIMIN_LA_SAINTE_BAUME", 2.0, 6.0));
            d.AddDistricts(new HN_Department(83012, "__Saint-Raphaël", "CANTON_SAINT_RAPHAEL", 2.0, 6.0));
            d.AddDistricts(new HN_Department(83013, "__Saint-Tropez", "CANTON_SAINT_TROPEZ", 2.0, 6.0));
            d.AddDistricts(new HN_Department(83001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0, 2.0));
            this.m_departments.Add(d);
            // Vaucluse has one named canton, Valréas, with 2.0 and 6.0, and a catch-all with 2.0
            // and 4.0.
            d = new HN_Department(84, "__84 Vaucluse", "DEPARTMENT_84 VAUCLUSE", 0.0, 0.0);
            d.AddDistricts(new HN_Department(84002, "__Valréas", "CANTON_VALREAS", 2.0, 6.0));
            d.AddDistricts(new HN_Department(84001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0, 4.0));
            this.m_departments.Add(d);
            // Vendée is a single row with 3.0 and 1.0. Vienne, below, has 1.0 and 1.0, and
            // Haute-Vienne 1.0 and 2.0.
            d = new HN_Department(85, "__85 Vendée", "DEPARTMENT_85 VENDÉE", 0.0, 0.0);
            d.AddDistricts(new HN_Department(85001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 3.0, 1.0));
            this.m_departments.Add(d);
            d = new HN_Department(86, "__86 Vienne", "DEPARTMENT_86 VIENNE", 0.0, 0.0);
            d.AddDistricts(new HN_Department(86001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 1.0, 1.0));
            this.m_departments.Add(d);
            d = new HN_Department(87, "__87 Haute-Vienne", "DEPARTMENT_87 HAUTE-VIENNE", 0.0, 0.0);
            d.AddDistricts(new HN_Department(87001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 1.0, 2.0));
            this.m_departments.Add(d);
            // Vosges has seven named cantons with 2.0 and 2.0 (88002 to 88008) and twelve with 2.0
            // and 3.0 (88009 to 88020). The catch-all, 88001, is attached last with 2.0 and 6.0.
            d = new HN_Department(88, "__88 Vosges", "DEPARTMENT_88 VOSGES", 0.0, 0.0);
            d.AddDistricts(new HN_Department(88002, "__Bulgnéville", "CANTON_BULGNEVILLE", 2.0, 2.0));
            d.AddDistricts(new HN_Department(88003, "__Châtenois", "CANTON_CHATENOIS", 2.0, 2.0));
            d.AddDistricts(new HN_Department(88004, "__Coussey", "CANTON_COUSSEY", 2.0, 2.0));
            d.AddDistricts(new HN_Department(88005, "__Lamarche", "CANTON_LAMARCHE", 2.0, 2.0));
            d.AddDistricts(new HN_Department(88006, "__Mirecourt", "CANTON_MIRECOURT", 2.0, 2.0));
            d.AddDistricts(new HN_Department(88007, "__Neufchâteau", "CANTON_NEUFCHATEAU", 2.0, 2.0));
            d.AddDistricts(new HN_Department(88008, "__Vittel", "CANTON_VITTEL", 2.0, 2.0));
            // From Bains-les-Bains onward the second number rises from 2.0 to 3.0 for the
            // remaining named Vosges cantons.
            d.AddDistricts(new HN_Department(88009, "__Bains-les-Bains", "CANTON_BAINS_LES_BAINS", 2.0, 3.0));
            d.AddDistricts(new HN_Department(88010, "__Bruyères", "CANTON_BRUYERES", 2.0, 3.0));
            d.AddDistricts(new HN_Department(88011, "__Charmes", "CANTON_CHARMES", 2.0, 3.0));
            d.AddDistricts(new HN_Department(88012, "__Châtel-sur-Moselle", "CANTON_CHATEL_SUR_MOSELLE", 2.0, 3.0));
            d.AddDistricts(new HN_Department(88013, "__Darney", "CANTON_DARNEY", 2.0, 3.0));
            d.AddDistricts(new HN_Department(88014, "__Dompaire", "CANTON_DOMPAIRE", 2.0, 3.0));
            d.AddDistricts(new HN_Department(88015, "__Epinal (tous cantons)", "CANTON_EPINAL_TOUS_CANTONS", 2.0, 3.0));
            d.AddDistricts(new HN_Department(88016, "__Monthureux-sur-Saône", "CANTON_MONTHUREUX_SUR_SAONE", 2.0, 3.0));
            d.AddDistricts(new HN_Department(88017, "__Plombières-les-Bains", "CANTON_PLOMBIERES_LES_BAINS", 2.0, 3.0));
            d.AddDistricts(new HN_Department(88018, "__Rambervillers", "CANTON_RAMBERVILLERS", 2.0, 3.0));
            d.AddDistricts(new HN_Department(88019, "__Remiremont", "CANTON_REMIREMONT", 2.0, 3.0));
            d.AddDistricts(new HN_Department(88020, "__Xertigny", "CANTON_XERTIGNY", 2.0, 3.0));
            d.AddDistricts(new HN_Department(88001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0, 6.0));
            this.m_departments.Add(d);
            // Yonne is a single row with 2.0 and 1.0, id 89001.
            d = new HN_Department(89, "__89 Yonne", "DEPARTMENT_89 YONNE", 0.0, 0.0);
            d.AddDistricts(new HN_Department(89001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0, 1.0));
            this.m_departments.Add(d);
            // Territoire de Belfort's single canton id is 90 × 10000 + 1 = 900001. It carries 2.0
            // and 6.0.
            d = new HN_Department(90, "__90 Territoire de Belfort", "DEPARTMENT_90 TERRITOIRE DE BELFORT", 0.0, 0.0);
            d.AddDistricts(new HN_Department(900001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0, 6.0));
            this.m_departments.Add(d);
            // Essonne and the three departments after it are each a single row with 2.0 and 1.0,
            // with ids 91001, 92001, 93001 and 94001.
            d = new HN_Department(91, "__91 Essonne", "DEPARTMENT_91 ESSONNE", 0.0, 0.0);
            d.AddDistricts(new HN_Department(91001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0, 1.0));
            this.m_departments.Add(d);
            d = new HN_Department(92, "__92 Hauts-de-Seine", "DEPARTMENT_92 HAUTS-DE-SEINE", 0.0, 0.0);
            d.AddDistricts(new HN_Department(92001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0, 1.0));
            this.m_departments.Add(d);
            d = new HN_Department(93, "__93 Seine-Saint-Denis", "DEPARTMENT_93 Seine-Saint-Denis", 0.0, 0.0);
            d.AddDistricts(new HN_Department(93001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0, 1.0));
            this.m_departments.Add(d);
            d = new HN_Department(94, "__94 Val-de-Marne", "DEPARTMENT_94 VAL-DE-MARNE", 0.0, 0.0);
            d.AddDistricts(new HN_Department(94001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0, 1.0));
            this.m_departments.Add(d);
            // Val-d'Oise is the last department added. After this call m_departments holds every
            // department built in this method, in the order of the calls above.
            d = new HN_Department(95, "__95 Val-d'Oise", "DEPARTMENT_95 VAL-D'OISE", 0.0, 0.0);
            d.AddDistricts(new HN_Department(95001, "__Tous les cantons", "CANTON_TOUS LES CANTONS", 2.0, 1.0));
            this.m_departments.Add(d);
            // Keeps this instance reachable for the garbage collector at least until this point,
            // after all departments have been added to m_departments. The call has no other effect
            // on the data.
            GC.KeepAlive(this);
        }
    }
}
