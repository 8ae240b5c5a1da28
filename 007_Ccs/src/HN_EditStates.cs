// The answers and modes of editing a record, as the manager, the records and the main window name
// them: one meaning under several names shares one value.

/// <summary>The end of an edit: left valid (saved, exited or quit), cancelled by the user, or refused by the validation.</summary>
public enum E_EDIT_VALID
{
    VALID, VALID_STANDARD = VALID,
    EDIT_VALID_SAVE,
    EDIT_VALID_EXIT,
    EDIT_VALID_QUIT,
    VALID_CANCEL,
    VALID_ERROR, EV_ERROR_ON_VALIDATION = VALID_ERROR, ev_Invalid = VALID_ERROR,
}

/// <summary>How a new record is made: empty or default, as a copy, pasted, read from a file, ...</summary>
public enum E_OBJECT_CREATION_MODE
{
    E_OCM_DEFAULT,
    E_OCM_EMPTY,
    E_OCM_COPY, OCM_COPY = E_OCM_COPY,
    E_OCM_PASTE,
    E_OCM_FROMFILE, OCM_FROM_FILE = E_OCM_FROMFILE,
    E_OCM_ASCII,
    E_OCM_WYSIWYG,
    E_OBJECT_CREATION_MODE_SELECTED,
    OCM_GENERATION,
    OCM_STANDARD_FROM_SEQUENCE,
}
