namespace Presentation.StaticConstruction
{
    // Sections of the translation table and the ids of the texts that the static construction
    // forms name. Ids that the other forms of the section already use for the same text are
    // reused; the others lie past them, and read their default text until the table holds them.

    public enum TranslationProject
    {
        STT_CSR,
        STT_GLOBAL,
    }

    public static class TranslationStaticConstruction
    {
        public enum STT_CSR
        {
            LABEL_NOT_NUMBER = 184,
            GROUP_EDGES = 1001,
            LABEL_TOP = 1002,
            LABEL_BOTTOM = 1003,
            GROUP_INTERMEDIATE = 1004,
            LABEL_PANEL_NUMBER = 1005,
            LABEL_NUMBER = 1006,
            LABEL_NONE = 1007,
            LABEL_MOBILE = 1008,
            LABEL_FIXED = 1009,
            LABEL_SUPPORT_TYPE = 1010,
            LABEL_DISTANCES = 1011,
            LABEL_GREATER_THEN_BEAMSIZE = 1012,
        }
    }

    public static class TranslationGlobal
    {
        public enum STT_GLOBAL
        {
            LABEL_VALUE_TOO_SMALL = 185,
        }
    }
}
