/*
 * Checks the kernel's translation layer against a translate.txt catalogue written beside the test
 * binaries: lookups by section and number, parameter filling, the recording of lookups that
 * Extract hands back, the translate labels that wrapper types declare, and the CSV export of
 * recorded categories. WithCatalogue swaps the catalogue in for one test and puts the earlier
 * content back afterwards. The last test changes export flags on the shared user configuration and
 * writes the old values back at its end.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Kernel.dotnet;
using Kernel.dotnet.wrapper;
using Xunit;
using KernelTranslation = Kernel.dotnet.Translation.Translation;

namespace Tests.KernelParts
{
    public class KernelTests
    {
        // The catalogue that the program reads beside itself (translate.txt), written for one test.
        private static void WithCatalogue(string text, Action test)
        {
            // The file lives in the app domain's base directory, where the program reads it, not
            // in a temporary folder.
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "translate.txt");
            // A null here records that no catalogue existed, so the finally block deletes the file
            // instead of rewriting it.
            string saved = File.Exists(file) ? File.ReadAllText(file) : null;
            File.WriteAllText(file, text);
            // Setting the write time one second ahead gives this catalogue a later timestamp than
            // one written by a previous test within the same second.
            File.SetLastWriteTimeUtc(file, DateTime.UtcNow.AddSeconds(1));
            // The test runs inside try, so the old catalogue comes back even when an assertion
            // throws.
            try { test(); }
            finally
            {
                if (saved != null) File.WriteAllText(file, saved); else File.Delete(file);
            }
        }

        [Fact]
        public void Translation_TakesTheCataloguesTextElseTheDefault_AndFillsParameters()
        {
            WithCatalogue("[KERNELTEST]\n5, \"Pane @(1) of @(2)\"\n[OTHER]\n6, \"Elsewhere\"\n", () =>
            {
                // @(1) and @(2) in the catalogue text take the first and second parameter, so "2"
                // and "3" give "Pane 2 of 3".
                Assert.Equal("Pane 2 of 3", KernelTranslation.Get("KERNELTEST", 5, "__Pane", new[] { "2", "3" }));
                // a number the section lacks (6 stands in another section) gives the default, filled too
                Assert.Equal("__Frame 4", KernelTranslation.Get("KERNELTEST", 6, "__Frame @(1)", new[] { "4" }));
                // With no entry 7 and no parameters, the default string comes back exactly as
                // given.
                Assert.Equal("__Missing", KernelTranslation.Get("KERNELTEST", 7, "__Missing"));
            });
        }

        [Fact]
        public void Localization_TranslatesItsContext_AndRecordsEachLookup()
        {
            WithCatalogue("[LOCTEST]\n3, \"{0} panes\"\n4, \"Door\"\n", () =>
            {
                // Record starts collecting lookups; Extract below returns them as CategoryRecord
                // entries, one per section.
                HN_Localization.Record();
                var localization = new HN_Localization("LOCTEST");
                // Here the catalogue text uses a {0} placeholder, filled with 2, unlike the @(n)
                // form that Translation.Get fills.
                Assert.Equal("2 panes", localization.Translate(3, "__{0} panes", 2));
                Assert.Equal("__Sash", localization.Translate(9, "__Sash"));
                // SearchID goes the other way, from a catalogue text to its number in the
                // context's section.
                Assert.Equal(4, localization.SearchID("Door"));
                Assert.Equal("Door", HN_Localization.Translate("LOCTEST", 4, "__Door"));
                // Only one occurrence of 4 is recorded, although both SearchID and the static
                // Translate touched that entry.
                CategoryRecord record = HN_Localization.Extract().Find(c => c.CategoryName == "LOCTEST");
                Assert.Equal(1, record.Translations[3].Occurrences);
                // A number the catalogue lacks is recorded with "<???>" as its catalogue text.
                Assert.Equal("<???>", record.Translations[9].TranslateTxtTranslation);
                Assert.Equal(1, record.Translations[4].Occurrences);
            });
        }

        [Fact]
        public void Localization_MadeBeforeRecording_StillTranslatesWhileRecording()
        {
            WithCatalogue("[LOCEARLY]\n3, \"Door\"\n", () =>
            {
                HN_Localization.Extract();
                // The context is built after an Extract and before Record, that is, outside any
                // recording; it must still translate and fall back once recording starts.
                var localization = new HN_Localization("LOCEARLY");
                HN_Localization.Record();
                Assert.Equal("Door", localization.Translate(3, "__Door"));
                Assert.Equal("__Sash", localization.Translate(9, "__Sash"));
                HN_Localization.Extract();
            });
        }

        [Fact]
        public void ContextAttributes_GiveTheLabelsTheWrappersDeclare()
        {
            // The Choice wrapper declares its number and label; a class that declares none, like
            // this test class, gives null.
            ContextClass label = ContextClass.CreateFrom(typeof(Choice));
            Assert.Equal(875, label.TranslateID);
            Assert.Equal("Choice", label.DefaultLabel);
            // A property carries its own number and default label, read from its PropertyInfo.
            ContextProperty description = ContextProperty.CreateFrom(typeof(Choice).GetProperty("Description"));
            Assert.Equal(43, description.TranslateID);
            Assert.Equal("Description", description.DefaultLabel);
            Assert.Null(ContextClass.CreateFrom(typeof(KernelTests)));
        }

        [Fact]
        public void CsvWriter_WritesQuotedRows_DiffsInTheFallbackColumn_AndHidesUnusedIds()
        {
            // The quotes in the category name show the escaping: each inner quote is doubled and
            // the whole field is quoted.
            CategoryRecord category = new CategoryRecord("Frame \"A\"");
            category.AddRecord(10, "Door");
            category.AddRecord(11, "Window");
            // Two lookups of 10 with differing fallbacks: its row shows the count 2 and "Door",
            // and "__Porte" goes on an extra row with empty leading columns; 11, never looked up,
            // gets no row with true passed.
            category.AddOccurrence(10, "__Door");
            category.AddOccurrence(10, "__Porte");
            string file = Path.GetTempFileName();
            try
            {
                // The output path is static state of the writer and is set before Write.
                CsvWriter.SetOutputPath(file);
                CsvWriter.Write(new List<CategoryRecord> { category }, true);
                string[] lines = File.ReadAllLines(file);
                Assert.Equal(new[]
                {
                    "sep=;",
                    "Category;TranslationID;Nb Occurrences;TranslateTxtTranslation;Fallback Translation",
                    "\"Frame \"\"A\"\"\";10;2;\"Door\"",
                    ";;;;\"__Porte\";",
                }, lines);
            }
            finally
            {
                File.Delete(file);
            }
        }

        // The drawing export's DXF flag is its own: clearing it leaves the TXT (print) flag set.
        [Fact]
        public void DxfConfiguration_KeepsTheDxfFlagApartFromTheTxtFlag()
        {
            // The configuration is one shared instance, so the current flags are saved here and
            // written back after the check.
            H_DxfConfigPtr config = HN_UserConfiguration.GetInstance().GetDxfConfiguration();
            bool print = config.BatchPrintFlag, dxf = config.BatchDxfFlag;
            config.BatchPrintFlag = true;
            // Clearing the DXF flag must leave the print flag as it was just set.
            config.BatchDxfFlag = false;
            Assert.True(config.BatchPrintFlag);
            config.BatchPrintFlag = print;
            config.BatchDxfFlag = dxf;
        }
    }
}
