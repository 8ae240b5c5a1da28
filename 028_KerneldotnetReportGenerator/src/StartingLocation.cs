/*
 * Holds a named starting location with a translation ID and its entry points. The constructor
 * always appends the global script folder to those entry points.
 */
using System.Collections.Generic;

namespace Kernel.dotnet.ReportGenerator {
    public class StartingLocation
    {
        private List<string> _entryPoints;
        public string Name { get; private set; }
        public int TranslationID { get; private set; }

        public StartingLocation(string name, int id, List<string> entryPoints)
        {
            Name = name;
            TranslationID = id;
            _entryPoints = entryPoints;
            // The caller's list is modified in place, so passing the same list to two locations
            // adds "Global" twice.
            _entryPoints.Add(Script.GLOBAL_SCRIPT_FOLDER_NAME);

        }
        /// <summary>
        /// Yields lazily from the live list, so entries added to the list before enumeration also
        /// appear.
        /// </summary>
        public IEnumerable<string> GetEntryPoints()
        {
            foreach(string entry in _entryPoints) {
                yield return entry;
            }
        }
    }
}
